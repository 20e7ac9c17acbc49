// Part of the stand-in for DevExpress.XtraReports: one laid-out page of a report document, a list
// of printed controls with their page bounds (report units) and the values they had when printed.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	internal sealed class PrintedItem
	{
		internal RectangleF Bounds;
		internal string Text;
		internal Font Font;
		internal Color ForeColor;
		internal Color BackColor;
		internal Color BorderColor;
		internal BorderSide Borders;
		internal float BorderWidth;
		internal TextAlignment TextAlignment;
		internal PaddingInfo Padding;
		internal float Dpi;
		internal bool Wrap;
		internal Image Image;
		internal ImageSizeMode Sizing;
		internal XRPageInfo PageInfo;
		internal XRControl Source;

		internal void Draw(Graphics g, int pageNumber, int pageCount)
		{
			ReportPainter.DrawBackground(g, BackColor, Bounds);
			if (Image != null)
			{
				XRPictureBox.DrawImage(g, Image, Sizing, Bounds);
			}
			string text = PageInfo != null ? PageInfo.FormatPage(pageNumber, pageCount) : Text;
			if (!string.IsNullOrEmpty(text))
				ReportPainter.DrawText(g, text, Font, ForeColor, TextAlignment, Padding.ToRectangle(Bounds, Dpi), Wrap);
			ReportPainter.DrawBorders(g, Borders, BorderColor, BorderWidth, Bounds);
		}
	}

	public sealed partial class ReportPage
	{
		internal readonly List<PrintedItem> Items = new List<PrintedItem>();

		internal ReportPage(SizeF size)
		{
			Size = size;
		}

		/// <summary>The page size in report units (hundredths of an inch).</summary>
		public SizeF Size { get; private set; }

		/// <summary>Draws the page with its top left corner at the origin of <paramref name="g"/>, in report units.</summary>
		internal void Draw(Graphics g, int pageNumber, int pageCount)
		{
			foreach (PrintedItem item in Items) item.Draw(g, pageNumber, pageCount);
		}

		/// <summary>The page as a bitmap at 100 dpi (one pixel per report unit) times <paramref name="zoom"/>.</summary>
		internal Bitmap ToBitmap(int pageNumber, int pageCount, float zoom)
		{
			Bitmap bmp = new Bitmap(System.Math.Max(1, (int)(Size.Width * zoom)), System.Math.Max(1, (int)(Size.Height * zoom)));
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				g.PageUnit = GraphicsUnit.Pixel;
				g.ScaleTransform(zoom, zoom);
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				Draw(g, pageNumber, pageCount);
			}
			return bmp;
		}

		/// <summary>The texts of the page, top to bottom and left to right.</summary>
		internal string ToText(int pageNumber, int pageCount)
		{
			List<PrintedItem> l = new List<PrintedItem>(Items);
			l.Sort((a, b) => a.Bounds.Top != b.Bounds.Top ? a.Bounds.Top.CompareTo(b.Bounds.Top) : a.Bounds.Left.CompareTo(b.Bounds.Left));
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			float lastTop = float.MinValue;
			foreach (PrintedItem i in l)
			{
				string text = i.PageInfo != null ? i.PageInfo.FormatPage(pageNumber, pageCount) : i.Text;
				if (string.IsNullOrEmpty(text)) continue;
				if (sb.Length > 0) sb.Append(System.Math.Abs(i.Bounds.Top - lastTop) < 1F ? "\t" : System.Environment.NewLine);
				sb.Append(text);
				lastTop = i.Bounds.Top;
			}
			return sb.ToString();
		}
	}
}
