// Stands in for DevExpress.XtraReports.UI.ReportFooterBand: the band printed once at the end of its report.
namespace DevExpress.XtraReports.UI
{
	public partial class ReportFooterBand : Band
	{
	}
}
