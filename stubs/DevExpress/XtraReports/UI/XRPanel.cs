// Stands in for DevExpress.XtraReports.UI.XRPanel: a report container that prints its child
// controls inside its bounds and grows to hold them.
namespace DevExpress.XtraReports.UI
{
	public partial class XRPanel : XRControl
	{
		public XRPanel()
		{
			CanGrow = true;
		}

		internal override string GetPrintText()
		{
			return string.Empty;
		}
	}
}
