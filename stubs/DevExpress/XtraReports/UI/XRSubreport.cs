// Stands in for DevExpress.XtraReports.UI.XRSubreport: a place in a band where another report
// (its ReportSource) prints, laid out at the subreport's position and width.
namespace DevExpress.XtraReports.UI
{
	public partial class XRSubreport : XRControl
	{
		public XtraReport ReportSource { get; set; }

		internal override string GetPrintText()
		{
			return string.Empty;
		}
	}
}
