// Stands in for DevExpress.XtraReports.UI.DetailReportBand: a nested report inside a report, with
// its own bands and data source, printed after its parent's detail band in the order of Level.
namespace DevExpress.XtraReports.UI
{
	public partial class DetailReportBand : XtraReportBase
	{
		public int Level { get; set; }
	}
}
