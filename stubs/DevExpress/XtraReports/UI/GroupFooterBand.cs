// Stands in for DevExpress.XtraReports.UI.GroupFooterBand: the band printed after the detail rows of each group.
namespace DevExpress.XtraReports.UI
{
	public partial class GroupFooterBand : Band
	{
	}
}
