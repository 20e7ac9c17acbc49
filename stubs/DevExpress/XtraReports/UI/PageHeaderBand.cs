// Stands in for DevExpress.XtraReports.UI.PageHeaderBand: the band printed at the top of every page.
namespace DevExpress.XtraReports.UI
{
	public partial class PageHeaderBand : Band
	{
	}
}
