// Stands in for DevExpress.Utils.Drawing.GraphicsCache: a Graphics with cached brushes and pens, handed to
// custom-draw events.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
	public partial class GraphicsCache : IDisposable
	{
		private readonly Dictionary<Color, SolidBrush> FBrushes = new Dictionary<Color, SolidBrush>();
		private readonly Dictionary<KeyValuePair<Color, float>, Pen> FPens = new Dictionary<KeyValuePair<Color, float>, Pen>();
		private Graphics FGraphics;
		private readonly PaintEventArgs FPaintArgs;

		public GraphicsCache(Graphics g)
		{
			FGraphics = g;
		}

		public GraphicsCache(PaintEventArgs e)
		{
			FPaintArgs = e;
			FGraphics = e.Graphics;
		}

		public Graphics Graphics { get { return FGraphics; } set { FGraphics = value; } }

		public PaintEventArgs PaintArgs { get { return FPaintArgs; } }

		public SolidBrush GetSolidBrush(Color color)
		{
			SolidBrush b;
			if (!FBrushes.TryGetValue(color, out b))
			{
				b = new SolidBrush(color);
				FBrushes[color] = b;
			}
			return b;
		}

		public Pen GetPen(Color color) { return GetPen(color, 1f); }

		public Pen GetPen(Color color, float width)
		{
			KeyValuePair<Color, float> key = new KeyValuePair<Color, float>(color, width);
			Pen p;
			if (!FPens.TryGetValue(key, out p))
			{
				p = new Pen(color, width);
				FPens[key] = p;
			}
			return p;
		}

		public void FillRectangle(Brush brush, Rectangle rect) { FGraphics.FillRectangle(brush, rect); }
		public void FillRectangle(Brush brush, RectangleF rect) { FGraphics.FillRectangle(brush, rect); }
		public void FillRectangle(Color color, Rectangle rect) { FGraphics.FillRectangle(GetSolidBrush(color), rect); }
		public void DrawRectangle(Pen pen, Rectangle rect) { FGraphics.DrawRectangle(pen, rect); }
		public void DrawLine(Pen pen, Point p1, Point p2) { FGraphics.DrawLine(pen, p1, p2); }
		public void DrawImage(Image image, Rectangle rect) { if (image != null) FGraphics.DrawImage(image, rect); }
		public void DrawImage(Image image, Point location) { if (image != null) FGraphics.DrawImage(image, location); }
		public void DrawImage(Image image, int x, int y) { if (image != null) FGraphics.DrawImage(image, x, y); }

		public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format)
		{
			if (text == null) return;
			FGraphics.DrawString(text, font, brush, rect, format);
		}

		public void DrawString(string text, Font font, Brush brush, RectangleF rect, StringFormat format)
		{
			if (text == null) return;
			FGraphics.DrawString(text, font, brush, rect, format);
		}

		public void DrawString(string text, Font font, Brush brush, Rectangle rect)
		{
			if (text == null) return;
			FGraphics.DrawString(text, font, brush, rect);
		}

		public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth)
		{
			return FGraphics.MeasureString(text ?? string.Empty, font, maxWidth <= 0 ? int.MaxValue : maxWidth, format);
		}

		public void Dispose()
		{
			foreach (SolidBrush b in FBrushes.Values) b.Dispose();
			foreach (Pen p in FPens.Values) p.Dispose();
			FBrushes.Clear();
			FPens.Clear();
		}
	}
}
