using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>The captioned group box of the program's views (the DevExpress group control as the designers place it).</summary>
    public partial class DevExpressGroupControl : GroupControl
    {
    }
}
