// Stands in for DevExpress.Data.ColumnSortOrder: the direction a grid or tree-list column sorts its rows in.
namespace DevExpress.Data
{
	public enum ColumnSortOrder
	{
		None,
		Ascending,
		Descending
	}
}
