using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>The popup container editor of the program's views (the DevExpress one as the designers place it).</summary>
    public partial class DevExpressPopupContainerEdit : PopupContainerEdit
    {
    }
}
