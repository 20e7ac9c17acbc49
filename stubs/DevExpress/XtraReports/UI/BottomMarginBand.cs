// Stands in for DevExpress.XtraReports.UI.BottomMarginBand: the band printed in the bottom margin of every page.
namespace DevExpress.XtraReports.UI
{
	public partial class BottomMarginBand : Band
	{
	}
}
