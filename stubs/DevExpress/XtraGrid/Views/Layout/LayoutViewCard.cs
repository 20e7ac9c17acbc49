// Stands in for DevExpress.XtraGrid.Views.Layout.LayoutViewCard: the template group of a layout view's card, a
// layout group whose items are the card's fields.
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
	public partial class LayoutViewCard : LayoutControlGroup
	{
	}
}
