// Stands in for DevExpress.XtraReports.UI.ValueSuppressType: whether a repeated value is printed
// again in consecutive detail rows.
namespace DevExpress.XtraReports.UI
{
	public enum ValueSuppressType
	{
		Leave = 0,
		Suppress = 1,
		SuppressAndShrink = 2,
		MergeByValue = 3,
		MergeByTag = 4
	}
}
