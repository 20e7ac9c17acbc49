// Part of the stand-in for DevExpress.XtraReports: the GDI+ drawing that report controls share
// (text in a box with an alignment, borders, background). Report units are hundredths of an inch,
// drawn one unit to one pixel at 100 dpi.
using System;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	internal static class ReportPainter
	{
		private static Graphics FMeasureGraphics;

		/// <summary>A graphics object for measuring text, in report units (1 unit = 1 pixel).</summary>
		internal static Graphics MeasureGraphics
		{
			get
			{
				if (FMeasureGraphics == null)
				{
					Bitmap bmp = new Bitmap(1, 1);
					bmp.SetResolution(100F, 100F);
					FMeasureGraphics = Graphics.FromImage(bmp);
					FMeasureGraphics.PageUnit = GraphicsUnit.Pixel;
				}
				return FMeasureGraphics;
			}
		}

		internal static StringFormat MakeFormat(TextAlignment align, bool wrap)
		{
			StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
			sf.FormatFlags &= ~StringFormatFlags.LineLimit;
			if (!wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
			sf.Trimming = StringTrimming.None;
			string name = align.ToString();
			// Any alignment name that ends in Justify gets Near here, so justified text prints
			// left-aligned in this stub, unlike DevExpress, which spreads the lines of such text
			// to both edges.
			sf.Alignment = name.EndsWith("Center") ? StringAlignment.Center : name.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Near;
			sf.LineAlignment = name.StartsWith("Middle") ? StringAlignment.Center : name.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Near;
			return sf;
		}

		internal static void DrawText(Graphics g, string text, Font font, Color color, TextAlignment align, RectangleF rect, bool wrap)
		{
			if (string.IsNullOrEmpty(text) || rect.Width <= 0 || rect.Height <= 0) return;
			using (StringFormat sf = MakeFormat(align, wrap))
			using (Brush b = new SolidBrush(color.IsEmpty ? Color.Black : color))
				g.DrawString(text, font, b, rect, sf);
		}

		internal static SizeF MeasureText(Graphics g, string text, Font font, float width, bool wrap)
		{
			if (string.IsNullOrEmpty(text)) return SizeF.Empty;
			using (StringFormat sf = MakeFormat(TextAlignment.TopLeft, wrap))
			{
				SizeF sz = g.MeasureString(text, font, wrap ? new SizeF(width, 100000F) : new SizeF(100000F, 100000F), sf);
				return new SizeF((float)Math.Ceiling(sz.Width) + 1F, (float)Math.Ceiling(sz.Height) + 1F);
			}
		}

		internal static void DrawBackground(Graphics g, Color color, RectangleF rect)
		{
			if (color.IsEmpty || color.A == 0) return;
			using (Brush b = new SolidBrush(color)) g.FillRectangle(b, rect);
		}

		internal static void DrawBorders(Graphics g, BorderSide sides, Color color, float width, RectangleF r)
		{
			if (sides == BorderSide.None || width <= 0) return;
			using (Pen p = new Pen(color.IsEmpty ? Color.Black : color, width))
			{
				if ((sides & BorderSide.Left) != 0) g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom);
				if ((sides & BorderSide.Top) != 0) g.DrawLine(p, r.Left, r.Top, r.Right, r.Top);
				if ((sides & BorderSide.Right) != 0) g.DrawLine(p, r.Right, r.Top, r.Right, r.Bottom);
				if ((sides & BorderSide.Bottom) != 0) g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Bottom);
			}
		}
	}
}
