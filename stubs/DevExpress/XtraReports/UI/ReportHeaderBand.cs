// Stands in for DevExpress.XtraReports.UI.ReportHeaderBand: the band printed once at the start of its report.
namespace DevExpress.XtraReports.UI
{
	public partial class ReportHeaderBand : Band
	{
	}
}
