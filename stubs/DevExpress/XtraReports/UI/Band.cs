// Stands in for DevExpress.XtraReports.UI.Band: a horizontal strip of a report (header, detail,
// footer, margin) that holds report controls and prints them once per occasion of its kind.
namespace DevExpress.XtraReports.UI
{
	public abstract partial class Band : XRControl
	{
		protected Band()
		{
			HeightF = 0F;
		}

		public PageBreak PageBreak { get; set; }

		internal override string GetPrintText()
		{
			return string.Empty;
		}
	}
}
