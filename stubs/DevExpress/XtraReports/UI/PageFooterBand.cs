// Stands in for DevExpress.XtraReports.UI.PageFooterBand: the band printed at the bottom of every page.
namespace DevExpress.XtraReports.UI
{
	public partial class PageFooterBand : Band
	{
	}
}
