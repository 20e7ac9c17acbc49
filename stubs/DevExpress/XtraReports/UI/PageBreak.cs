// Stands in for DevExpress.XtraReports.UI.PageBreak: where a band starts a new page.
namespace DevExpress.XtraReports.UI
{
	public enum PageBreak
	{
		None = 0,
		BeforeBand = 1,
		BeforeBandExceptFirstEntry = 2,
		AfterBand = 3,
		AfterBandExceptLastEntry = 4
	}
}
