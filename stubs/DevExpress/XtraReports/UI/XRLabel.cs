// Stands in for DevExpress.XtraReports.UI.XRLabel: a report text box that prints its Text in its
// bounds with its font, colours, alignment, borders and padding.
namespace DevExpress.XtraReports.UI
{
	public partial class XRLabel : XRControl
	{
		public XRLabel()
		{
			WordWrap = true;
		}

		/// <summary>How an empty value prints; SuppressAndShrink lets the label take no height.</summary>
		public ValueSuppressType ProcessNullValues { get; set; }

		internal protected override float MeasureContentHeight(System.Drawing.Graphics g, float width)
		{
			if (string.IsNullOrEmpty(GetPrintText()) && ProcessNullValues == ValueSuppressType.SuppressAndShrink) return 0F;
			return base.MeasureContentHeight(g, width);
		}
	}
}
