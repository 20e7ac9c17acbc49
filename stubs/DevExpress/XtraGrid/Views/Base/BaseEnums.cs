// Stands in for DevExpress.XtraGrid.Views.Base.GridAnimationType and ShowButtonModeEnum: whether a view animates
// its focused item, and when cell editor buttons are shown.
namespace DevExpress.XtraGrid.Views.Base
{
	public enum GridAnimationType
	{
		Default,
		AnimateAllContent,
		AnimateFocusedItem,
		NeverAnimate
	}

	public enum ShowButtonModeEnum
	{
		Default,
		ShowAlways,
		ShowForFocusedRow,
		ShowForFocusedCell,
		ShowOnlyInEditor
	}
}
