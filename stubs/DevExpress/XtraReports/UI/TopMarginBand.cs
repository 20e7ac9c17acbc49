// Stands in for DevExpress.XtraReports.UI.TopMarginBand: the band printed in the top margin of every page.
namespace DevExpress.XtraReports.UI
{
	public partial class TopMarginBand : Band
	{
	}
}
