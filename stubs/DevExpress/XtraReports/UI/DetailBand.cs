// Stands in for DevExpress.XtraReports.UI.DetailBand: the band printed once for each data row of its report.
namespace DevExpress.XtraReports.UI
{
	public partial class DetailBand : Band
	{
	}
}
