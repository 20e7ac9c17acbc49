// Stands in for the painter of DevExpress.Sparkline.Core: turns a series of numbers into a small line or bar chart
// inside a cell, with the highlighted points and markers its view asks for. Also reads a cell value (a list of
// numbers, or text of numbers separated by commas or semicolons) into that series.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace DevExpress.Sparkline.Core
{
	public partial class SparklinePainter
	{
		private readonly SparklineViewBase FView;

		public SparklinePainter(SparklineViewBase view)
		{
			FView = view;
		}

		/// <summary>The numbers of a value: an enumerable of numbers, or text with numbers separated by , ; or spaces.</summary>
		public static IList<double> ToValues(object value)
		{
			var result = new List<double>();
			if (value == null || value is DBNull) return result;
			var text = value as string;
			if (text != null)
			{
				foreach (var part in text.Split(new[] { ',', ';', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
				{
					double d;
					if (double.TryParse(part, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) result.Add(d);
				}
				return result;
			}
			var items = value as IEnumerable;
			if (items == null) items = new[] { value };
			foreach (object item in items)
			{
				if (item == null || item is DBNull) continue;
				try { result.Add(Convert.ToDouble(item, CultureInfo.InvariantCulture)); }
				catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { }
			}
			return result;
		}

		public void Draw(Graphics g, Rectangle bounds, IList<double> values)
		{
			if (values == null || values.Count == 0 || bounds.Width < 4 || bounds.Height < 4) return;
			var area = Rectangle.Inflate(bounds, -3, -3);
			double min = values.Min(), max = values.Max();
			double span = max - min;
			Func<int, PointF> point = i => new PointF(
				values.Count == 1 ? area.X + area.Width / 2f : area.X + (float)i * area.Width / (values.Count - 1),
				span == 0 ? area.Y + area.Height / 2f : area.Bottom - (float)((values[i] - min) / span * area.Height));
			var state = g.Save();
			try
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				if (FView.Type == SparklineViewType.Bar || FView.Type == SparklineViewType.WinLoss)
				{
					float w = Math.Max(1f, (float)area.Width / values.Count - 1);
					using (var brush = new SolidBrush(FView.Color))
						for (int i = 0; i < values.Count; i++)
						{
							float h = span == 0 ? area.Height / 2f : (float)((values[i] - min) / span * area.Height);
							g.FillRectangle(brush, area.X + i * (float)area.Width / values.Count, area.Bottom - Math.Max(1f, h), w, Math.Max(1f, h));
						}
					return;
				}
				var line = FView as LineSparklineView;
				var points = Enumerable.Range(0, values.Count).Select(point).ToArray();
				using (var pen = new Pen(FView.Color, line == null ? 1 : line.LineWidth))
					if (points.Length > 1) g.DrawLines(pen, points);
				if (line != null && line.ShowMarkers)
					foreach (var p in points) Mark(g, p, line.MarkerColor, line.MarkerSize);
				int minIndex = values.IndexOf(min), maxIndex = values.IndexOf(max);
				if (FView.HighlightStartPoint) Mark(g, points[0], FView.StartPointColor, 5);
				if (FView.HighlightEndPoint) Mark(g, points[points.Length - 1], FView.EndPointColor, 5);
				if (FView.HighlightMinPoint) Mark(g, points[minIndex], FView.MinPointColor, 5);
				if (FView.HighlightMaxPoint) Mark(g, points[maxIndex], FView.MaxPointColor, 5);
			}
			finally
			{
				g.Restore(state);
			}
		}

		private static void Mark(Graphics g, PointF p, Color color, int size)
		{
			using (var brush = new SolidBrush(color))
				g.FillEllipse(brush, p.X - size / 2f, p.Y - size / 2f, size, size);
		}
	}
}
