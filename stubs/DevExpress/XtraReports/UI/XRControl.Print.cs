// Part of the stand-in for DevExpress.XtraReports.UI.XRControl: what a control leaves on a page
// when it prints (its values at that moment).
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
	public partial class XRControl
	{
		internal virtual PrintedItem Snapshot(RectangleF bounds)
		{
			return new PrintedItem
			{
				Source = this,
				Bounds = bounds,
				Text = GetPrintText(),
				Font = Font,
				ForeColor = ForeColor,
				BackColor = BackColor,
				BorderColor = BorderColor,
				Borders = Borders,
				BorderWidth = BorderWidth,
				TextAlignment = TextAlignment,
				Padding = Padding,
				Dpi = Dpi,
				Wrap = WordWrap || Multiline
			};
		}
	}

	public partial class XRPictureBox
	{
		internal override PrintedItem Snapshot(RectangleF bounds)
		{
			PrintedItem i = base.Snapshot(bounds);
			i.Image = Image;
			i.Sizing = Sizing;
			return i;
		}
	}

	public partial class XRPageInfo
	{
		internal override PrintedItem Snapshot(RectangleF bounds)
		{
			PrintedItem i = base.Snapshot(bounds);
			i.PageInfo = this;
			return i;
		}
	}
}
