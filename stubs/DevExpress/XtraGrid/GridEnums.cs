// Stands in for DevExpress.XtraGrid.ColumnFilterMode and ColumnSortMode: whether a grid column filters and sorts
// its rows by their values, by their display text, or (sorting) through the view's CustomColumnSort event.
namespace DevExpress.XtraGrid
{
	public enum ColumnFilterMode
	{
		Value,
		DisplayText
	}

	public enum ColumnSortMode
	{
		Default,
		Value,
		DisplayText,
		Custom
	}
}
