// Stands in for DevExpress.XtraReports.UI.XRTableRow: a row of a report table; it places its
// cells side by side across the table's width.
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
	public partial class XRTableRow : XRControl
	{
		public XRTableRow()
		{
			Cells = new XRTableCellCollection(this);
			Weight = 1D;
		}

		public XRTableCellCollection Cells { get; private set; }

		/// <summary>The share of the table's height this row takes when rows have no height of their own.</summary>
		public double Weight { get; set; }

		public XRTable Table { get { return Parent as XRTable; } }

		internal override bool ArrangesChildren { get { return true; } }

		/// <summary>
		/// Sets each cell's bounds inside a row <paramref name="width"/> wide: cells keep their own
		/// widths when they all have one, otherwise the width is shared by their weights.
		/// </summary>
		internal void ArrangeCells(float width, float height)
		{
			int n = Controls.Count;
			if (n == 0) return;
			bool ownWidths = true;
			float total = 0F;
			double weights = 0D;
			foreach (XRControl c in Controls)
			{
				if (c.WidthF <= 0F) ownWidths = false;
				total += c.WidthF;
				weights += (c is XRTableCell cell && cell.Weight > 0) ? cell.Weight : 1D;
			}
			float x = 0F;
			foreach (XRControl c in Controls)
			{
				float w;
				if (ownWidths)
					w = total > width && total > 0 ? c.WidthF * width / total : c.WidthF;
				else
					w = (float)(width * (((c is XRTableCell cell && cell.Weight > 0) ? cell.Weight : 1D) / weights));
				c.BoundsF = new RectangleF(x, 0F, w, height);
				x += w;
			}
		}
	}
}
