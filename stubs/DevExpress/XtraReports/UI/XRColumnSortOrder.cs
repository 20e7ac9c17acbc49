// Stands in for DevExpress.XtraReports.UI.XRColumnSortOrder: the order of a group field.
namespace DevExpress.XtraReports.UI
{
	public enum XRColumnSortOrder
	{
		None = 0,
		Ascending = 1,
		Descending = 2
	}
}
