using DevExpress.XtraTab;

namespace Quest.Tuning.Common
{
    /// <summary>The tab control of the program's views (the DevExpress tab control as the designers place it).</summary>
    public partial class DevExpressTabControl : XtraTabControl
    {
    }
}
