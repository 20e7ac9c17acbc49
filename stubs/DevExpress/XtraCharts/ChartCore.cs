// Part of the stand-in for DevExpress.XtraCharts: the model a chart control and a report chart share (series, diagram, legend, titles, palettes) and its GDI+ drawing and hit testing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	internal sealed partial class ChartCore
	{
		internal sealed class PointInfo
		{
			internal SeriesPoint Point;
			internal Color Color;
			internal string Label;
			internal string LegendText;
			internal double Percent;
		}

		internal sealed class SeriesInfo
		{
			internal Series Series;
			internal Color Color;
			internal string LegendText;
			internal bool LegendMarkerVisible = true;
			internal List<PointInfo> Points = new List<PointInfo>();
		}

		internal sealed class HitRegion
		{
			internal GraphicsPath Path;
			internal RectangleF Rect;
			internal Series Series;
			internal SeriesPoint Point;
			internal object Element;
		}

		private readonly IChartHost FHost;
		private Diagram FDiagram;
		internal readonly List<HitRegion> Regions = new List<HitRegion>();

		internal ChartCore(IChartHost host)
		{
			FHost = host;
			Series = new SeriesCollection(host);
			SeriesTemplate = new SeriesBase { OwnerHost = host };
			Legend = new Legend { OwnerHost = host };
			Titles = new ChartTitleCollection(host);
			PaletteRepository = new PaletteRepository();
			CrosshairOptions = new CrosshairOptions();
			BackColor = Color.White;
			EmptyChartText = string.Empty;
		}

		internal SeriesCollection Series;
		internal SeriesBase SeriesTemplate;
		internal Legend Legend;
		internal ChartTitleCollection Titles;
		internal PaletteRepository PaletteRepository;
		internal CrosshairOptions CrosshairOptions;
		internal string PaletteName;
		internal string AppearanceName;
		internal bool SideBySideEqualBarWidth = true;
		internal int SideBySideBarDistanceFixed = 1;
		internal double SideBySideBarDistance;
		internal Color BackColor;
		internal string EmptyChartText;
		internal BackgroundImage BackImage;

		internal Action<CustomDrawSeriesEventArgs> CustomDrawSeries;
		internal Action<CustomDrawSeriesPointEventArgs> CustomDrawSeriesPoint;
		internal Action<CustomDrawAxisLabelEventArgs> CustomDrawAxisLabel;

		/// <summary>The diagram; when none was set, one that suits the series (a simple diagram for pies, else an XY diagram).</summary>
		internal Diagram Diagram
		{
			get
			{
				if (FDiagram == null)
				{
					bool pie = false;
					foreach (Series s in Series) if (s.View is PieSeriesView) { pie = true; break; }
					Diagram = pie ? (Diagram)new SimpleDiagram() : new XYDiagram();
				}
				return FDiagram;
			}
			set
			{
				FDiagram = value;
				if (FDiagram != null) FDiagram.OwnerHost = FHost;
			}
		}

		internal Palette ActivePalette
		{
			get
			{
				Palette p = PaletteRepository[PaletteName];
				return p ?? ChartPalettes.Default;
			}
		}

		/// <summary>The colour of the series at <paramref name="index"/>: its view's colour, else the palette's.</summary>
		internal Color GetSeriesColor(Series s, int index)
		{
			if (s != null && !s.View.Color.IsEmpty) return s.View.Color;
			return ActivePalette.GetColor(index);
		}

		#region Texts

		internal static string FormatValue(double v, string fmt)
		{
			if (string.IsNullOrEmpty(fmt)) return v.ToString("G");
			try { return v.ToString(fmt); }
			catch (FormatException) { return v.ToString("G"); }
		}

		/// <summary>Fills a pattern: {A} argument, {V} value (or {V1}, {V2}), {VP} percent, {S} series name, with optional :format.</summary>
		internal static string FillPattern(string pattern, Series s, SeriesPoint p, double percent)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			int i = 0;
			while (i < pattern.Length)
			{
				int open = pattern.IndexOf('{', i);
				if (open < 0) { sb.Append(pattern, i, pattern.Length - i); break; }
				int close = pattern.IndexOf('}', open);
				if (close < 0) { sb.Append(pattern, i, pattern.Length - i); break; }
				sb.Append(pattern, i, open - i);
				string token = pattern.Substring(open + 1, close - open - 1);
				string name = token, fmt = null;
				int colon = token.IndexOf(':');
				if (colon >= 0) { name = token.Substring(0, colon); fmt = token.Substring(colon + 1); }
				switch (name)
				{
					case "A": sb.Append(p == null ? string.Empty : (fmt != null && ChartMath.IsNumeric(p.ArgumentObject) ? FormatValue(p.NumericalArgument, fmt) : p.Argument)); break;
					case "V":
					case "V1":
					case "VMin": sb.Append(p == null ? string.Empty : FormatValue(p.GetValue(0), fmt)); break;
					case "V2":
					case "VMax": sb.Append(p == null ? string.Empty : FormatValue(p.GetValue(1), fmt)); break;
					case "VP": sb.Append(fmt != null ? FormatValue(percent, fmt) : (percent * 100).ToString("0.##") + "%"); break;
					case "S": sb.Append(s == null ? string.Empty : s.Name); break;
					default: sb.Append('{').Append(token).Append('}'); break;
				}
				i = close + 1;
			}
			return sb.ToString();
		}

		/// <summary>The label text of a point, from the label's TextPattern or else its point options.</summary>
		internal static string LabelText(Series s, SeriesPoint p, double percent)
		{
			SeriesLabelBase label = s.Label;
			if (!string.IsNullOrEmpty(label.TextPattern)) return FillPattern(label.TextPattern, s, p, percent);
			PointOptions po = label.PointOptions ?? s.PointOptions;
			string value;
			if (p.Values.Length == 0) value = string.Empty;
			else if (po is PiePointOptions pie && (pie.PercentOptions.ValueAsPercent && po.ValueNumericOptions.Format == NumericFormat.Percent))
				value = po.ValueNumericOptions.Write(percent);
			else if (po.ValueNumericOptions.Format == NumericFormat.Percent && s.View is PieSeriesView)
				value = po.ValueNumericOptions.Write(percent);
			else
			{
				value = po.ValueNumericOptions.Write(p.GetValue(0));
				if (p.Values.Length > 1 && s.View is RangeBarSeriesView) value += " - " + po.ValueNumericOptions.Write(p.GetValue(1));
			}
			// the pattern's {V} is the value as the numeric options write it
			if (!string.IsNullOrEmpty(po.Pattern)) return FillPattern(po.Pattern.Replace("{V}", value), s, p, percent);
			switch (po.PointView)
			{
				case PointView.Argument: return p.Argument;
				case PointView.ArgumentAndValues: return p.Argument + po.Separator + value;
				case PointView.SeriesName: return s.Name;
				default: return value;
			}
		}

		internal static string SeriesLegendText(Series s)
		{
			if (!string.IsNullOrEmpty(s.LegendText)) return s.LegendText;
			if (!string.IsNullOrEmpty(s.LegendTextPattern)) return FillPattern(s.LegendTextPattern, s, null, 0D);
			return s.Name;
		}

		#endregion

		/// <summary>Colours and texts of every visible series and point, after the custom-draw handlers had their say.</summary>
		internal List<SeriesInfo> Prepare()
		{
			List<SeriesInfo> list = new List<SeriesInfo>();
			Palette pal = ActivePalette;
			int index = 0;
			foreach (Series s in Series)
			{
				int seriesIndex = index++;
				if (!s.Visible) continue;
				SeriesInfo si = new SeriesInfo { Series = s, Color = GetSeriesColor(s, seriesIndex), LegendText = SeriesLegendText(s) };
				DrawOptions sdo = MakeDrawOptions(s, si.Color);
				CustomDrawSeriesEventArgs se = new CustomDrawSeriesEventArgs(s, sdo, MakeDrawOptions(s, si.Color)) { LegendText = si.LegendText };
				if (CustomDrawSeries != null) CustomDrawSeries(se);
				si.Color = sdo.Color;
				si.LegendText = se.LegendText;
				si.LegendMarkerVisible = se.LegendMarkerVisible;
				double total = 0D;
				foreach (SeriesPoint p in s.Points) if (p.Values.Length > 0 && p.Values[0] > 0) total += p.Values[0];
				bool colorEach = s.View is SeriesViewColorEachSupportBase ce && ce.ColorEach;
				int pi = 0;
				foreach (SeriesPoint p in s.Points)
				{
					Color c = !p.Color.IsEmpty ? p.Color : colorEach ? pal.GetColor(pi) : si.Color;
					double percent = total > 0 && p.Values.Length > 0 ? Math.Max(0D, p.Values[0]) / total : 0D;
					string labelText = LabelText(s, p, percent);
					string legend = s.View is PieSeriesView ? (!string.IsNullOrEmpty(s.LegendTextPattern) ? FillPattern(s.LegendTextPattern, s, p, percent) : p.Argument) : si.LegendText;
					DrawOptions pdo = MakeDrawOptions(s, c);
					CustomDrawSeriesPointEventArgs pe = new CustomDrawSeriesPointEventArgs(s, p, pdo, MakeDrawOptions(s, c), labelText) { LegendText = legend };
					if (CustomDrawSeriesPoint != null) CustomDrawSeriesPoint(pe);
					si.Points.Add(new PointInfo { Point = p, Color = pdo.Color, Label = pe.LabelText, LegendText = pe.LegendText, Percent = percent });
					pi++;
				}
				list.Add(si);
			}
			return list;
		}

		private static DrawOptions MakeDrawOptions(Series s, Color c)
		{
			SeriesViewBase v = s.View;
			if (v is RangeBarSeriesView rb) return new RangeBarDrawOptions { Color = c, FillStyle = rb.FillStyle, Border = rb.Border };
			if (v is BarSeriesView b) return new BarDrawOptions { Color = c, FillStyle = b.FillStyle, Border = b.Border };
			if (v is PieSeriesView p) return new PieDrawOptions { Color = c, FillStyle = p.FillStyle, Border = p.Border };
			if (v is LineSeriesView l) return new LineDrawOptions { Color = c, LineStyle = l.LineStyle, Marker = l.LineMarkerOptions };
			if (v is PointSeriesView pt) return new PointDrawOptions { Color = c, Marker = pt.PointMarkerOptions };
			return new DrawOptions { Color = c };
		}

		/// <summary>Draws the chart into <paramref name="bounds"/>.</summary>
		internal void Draw(Graphics g, Rectangle bounds)
		{
			foreach (HitRegion r in Regions) if (r.Path != null) r.Path.Dispose();
			Regions.Clear();
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			using (Brush b = new SolidBrush(BackColor.IsEmpty || BackColor.A == 0 ? Color.White : BackColor)) g.FillRectangle(b, bounds);
			if (BackImage != null) BackImage.Draw(g, bounds);
			RectangleF rect = new RectangleF(bounds.X + 4, bounds.Y + 4, Math.Max(1, bounds.Width - 8), Math.Max(1, bounds.Height - 8));
			rect = DrawTitles(g, rect);
			List<SeriesInfo> infos = Prepare();
			Diagram d = Diagram;
			bool pie = d is SimpleDiagram || (infos.Count > 0 && infos.TrueForAll(i => i.Series.View is PieSeriesView));
			List<KeyValuePair<string, Color>> items = LegendItems(infos, pie);
			RectangleF legendRect = RectangleF.Empty;
			if (Legend.Shown && items.Count > 0) rect = PlaceLegend(g, rect, items, out legendRect);
			if (infos.Count == 0 && !string.IsNullOrEmpty(EmptyChartText))
			{
				using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				using (Font f = new Font("Tahoma", 10F))
					g.DrawString(EmptyChartText, f, Brushes.Gray, rect, sf);
			}
			else if (pie) DrawPies(g, rect, infos, d as SimpleDiagram);
			else if (d is XYDiagram xy) DrawXY(g, rect, infos, xy);
			if (!legendRect.IsEmpty) DrawLegend(g, legendRect, items);
		}

		#region Titles and legend

		private RectangleF DrawTitles(Graphics g, RectangleF rect)
		{
			foreach (ChartTitle t in Titles)
			{
				if (!t.Shown || string.IsNullOrEmpty(t.Text)) continue;
				// The title wraps to the chart's width whenever it is too long, whatever its
				// WordWrap says, unlike DevExpress, where WordWrap decides whether a title's text
				// wraps.
				SizeF sz = g.MeasureString(t.Text, t.Font, (int)rect.Width);
				float h = sz.Height + t.Indent;
				// Any dock other than Bottom, Left and Right included, lays the title across the
				// top in this stub, unlike DevExpress, which puts a Left or Right title on that
				// side of the chart.
				bool bottom = t.Dock == ChartTitleDockStyle.Bottom;
				RectangleF tr = new RectangleF(rect.X, bottom ? rect.Bottom - h : rect.Y, rect.Width, h);
				using (StringFormat sf = new StringFormat { Alignment = t.Alignment, LineAlignment = StringAlignment.Center })
				using (Brush b = new SolidBrush(t.TextColor.IsEmpty ? Color.Black : t.TextColor))
					g.DrawString(t.Text, t.Font, b, tr, sf);
				Regions.Add(new HitRegion { Rect = tr, Element = t });
				rect = bottom ? new RectangleF(rect.X, rect.Y, rect.Width, rect.Height - h) : new RectangleF(rect.X, rect.Y + h, rect.Width, rect.Height - h);
			}
			return rect;
		}

		private List<KeyValuePair<string, Color>> LegendItems(List<SeriesInfo> infos, bool pie)
		{
			List<KeyValuePair<string, Color>> items = new List<KeyValuePair<string, Color>>();
			if (pie)
			{
				if (infos.Count > 0 && infos[0].Series.ShowInLegend)
					foreach (PointInfo p in infos[0].Points) items.Add(new KeyValuePair<string, Color>(p.LegendText ?? string.Empty, p.Color));
				return items;
			}
			foreach (SeriesInfo s in infos)
				if (s.Series.ShowInLegend && !string.IsNullOrEmpty(s.LegendText))
					items.Add(new KeyValuePair<string, Color>(s.LegendText, s.LegendMarkerVisible ? s.Color : Color.Empty));
			return items;
		}

		private bool LegendHorizontal
		{
			get
			{
				return Legend.Direction == LegendDirection.LeftToRight || Legend.Direction == LegendDirection.RightToLeft
					|| Legend.AlignmentVertical == LegendAlignmentVertical.TopOutside || Legend.AlignmentVertical == LegendAlignmentVertical.BottomOutside;
			}
		}

		private SizeF LegendItemSize(Graphics g, string text)
		{
			SizeF t = g.MeasureString(text, Legend.Font);
			return new SizeF(Legend.MarkerSize.Width + 4 + t.Width + 8, Math.Max(Legend.MarkerSize.Height, t.Height) + 2);
		}

		private RectangleF PlaceLegend(Graphics g, RectangleF rect, List<KeyValuePair<string, Color>> items, out RectangleF legendRect)
		{
			float w = 0, h = 0;
			bool horizontal = LegendHorizontal;
			float rowW = 0, rowH = 0;
			foreach (KeyValuePair<string, Color> it in items)
			{
				SizeF s = LegendItemSize(g, it.Key);
				if (horizontal)
				{
					if (rowW + s.Width > rect.Width - 8 && rowW > 0) { w = Math.Max(w, rowW); h += rowH; rowW = 0; rowH = 0; }
					rowW += s.Width; rowH = Math.Max(rowH, s.Height);
				}
				else { w = Math.Max(w, s.Width); h += s.Height; }
			}
			if (horizontal) { w = Math.Max(w, rowW); h += rowH; }
			w += Legend.Padding.Left + Legend.Padding.Right + 4; h += Legend.Padding.Top + Legend.Padding.Bottom + 4;
			w = Math.Min(w, rect.Width); h = Math.Min(h, rect.Height);
			float x, y;
			switch (Legend.AlignmentHorizontal)
			{
				case LegendAlignmentHorizontal.LeftOutside:
				case LegendAlignmentHorizontal.Left: x = rect.X; break;
				case LegendAlignmentHorizontal.Center: x = rect.X + (rect.Width - w) / 2; break;
				default: x = rect.Right - w; break;
			}
			switch (Legend.AlignmentVertical)
			{
				case LegendAlignmentVertical.TopOutside:
				case LegendAlignmentVertical.Top: y = rect.Y; break;
				case LegendAlignmentVertical.Center: y = rect.Y + (rect.Height - h) / 2; break;
				default: y = rect.Bottom - h; break;
			}
			legendRect = new RectangleF(x, y, w, h);
			if (Legend.AlignmentHorizontal == LegendAlignmentHorizontal.RightOutside && Legend.AlignmentVertical != LegendAlignmentVertical.TopOutside && Legend.AlignmentVertical != LegendAlignmentVertical.BottomOutside)
				return new RectangleF(rect.X, rect.Y, rect.Width - w - 4, rect.Height);
			if (Legend.AlignmentHorizontal == LegendAlignmentHorizontal.LeftOutside && Legend.AlignmentVertical != LegendAlignmentVertical.TopOutside && Legend.AlignmentVertical != LegendAlignmentVertical.BottomOutside)
				return new RectangleF(rect.X + w + 4, rect.Y, rect.Width - w - 4, rect.Height);
			if (Legend.AlignmentVertical == LegendAlignmentVertical.TopOutside)
				return new RectangleF(rect.X, rect.Y + h + 4, rect.Width, rect.Height - h - 4);
			if (Legend.AlignmentVertical == LegendAlignmentVertical.BottomOutside)
				return new RectangleF(rect.X, rect.Y, rect.Width, rect.Height - h - 4);
			return rect;
		}

		private void DrawLegend(Graphics g, RectangleF lr, List<KeyValuePair<string, Color>> items)
		{
			using (Brush bg = new SolidBrush(Legend.BackColor.IsEmpty ? Color.FromArgb(230, Color.White) : Legend.BackColor)) g.FillRectangle(bg, lr);
			if (Legend.Border.Shown)
				using (Pen p = new Pen(Legend.Border.Color.IsEmpty ? Color.Gray : Legend.Border.Color)) g.DrawRectangle(p, lr.X, lr.Y, lr.Width, lr.Height);
			Regions.Add(new HitRegion { Rect = lr, Element = Legend });
			float x0 = lr.X + 2 + Legend.Padding.Left;
			float x = x0, y = lr.Y + 2 + Legend.Padding.Top, rowH = 0;
			bool horizontal = LegendHorizontal;
			using (Brush tb = new SolidBrush(Legend.TextColor.IsEmpty ? Color.Black : Legend.TextColor))
				foreach (KeyValuePair<string, Color> it in items)
				{
					SizeF s = LegendItemSize(g, it.Key);
					if (horizontal && x + s.Width > lr.Right && x > x0) { x = x0; y += rowH; rowH = 0; }
					if (y + s.Height > lr.Bottom + 1) break;
					if (!it.Value.IsEmpty && Legend.MarkerVisible)
						using (Brush mb = new SolidBrush(it.Value))
							g.FillRectangle(mb, x, y + (s.Height - Legend.MarkerSize.Height) / 2 + 2, Legend.MarkerSize.Width, Math.Max(4, Legend.MarkerSize.Height - 4));
					g.DrawString(it.Key, Legend.Font, tb, x + Legend.MarkerSize.Width + 4, y + 1);
					if (horizontal) { x += s.Width; rowH = Math.Max(rowH, s.Height); }
					else y += s.Height;
				}
		}

		#endregion

		#region Pies

		private void DrawPies(Graphics g, RectangleF rect, List<SeriesInfo> infos, SimpleDiagram sd)
		{
			List<SeriesInfo> pies = infos.FindAll(i => i.Series.View is PieSeriesView);
			if (pies.Count == 0) return;
			int dim = Math.Max(1, sd != null ? sd.Dimension : 3);
			bool vertical = sd != null && sd.LayoutDirection == LayoutDirection.Vertical;
			int cols = vertical ? (pies.Count + dim - 1) / dim : Math.Min(dim, pies.Count);
			int rows = vertical ? Math.Min(dim, pies.Count) : (pies.Count + dim - 1) / dim;
			float cw = rect.Width / cols, ch = rect.Height / rows;
			for (int i = 0; i < pies.Count; i++)
			{
				int c = vertical ? i / dim : i % dim;
				int r = vertical ? i % dim : i / dim;
				DrawPie(g, new RectangleF(rect.X + c * cw, rect.Y + r * ch, cw, ch), pies[i]);
			}
		}

		private void DrawPie(Graphics g, RectangleF cell, SeriesInfo si)
		{
			Series s = si.Series;
			PieSeriesLabel label = s.Label as PieSeriesLabel;
			bool labels = s.LabelsShown;
			bool outside = labels && label != null && label.Position != PieSeriesLabelPosition.Inside;
			float margin = outside ? Math.Min(cell.Width, cell.Height) * 0.22F : 6F;
			float room = Math.Min(cell.Width, cell.Height);
			float d = Math.Max(4F, room - 2 * margin);
			PieSeriesView pv = s.View as PieSeriesView;
			if (pv != null && pv.MinAllowedSizePercentage > 0) d = Math.Max(d, (float)(room * Math.Min(100D, pv.MinAllowedSizePercentage) / 100D));
			RectangleF pr = new RectangleF(cell.X + (cell.Width - d) / 2, cell.Y + (cell.Height - d) / 2, d, d);
			double total = 0;
			foreach (PointInfo p in si.Points) if (p.Point.Values.Length > 0 && p.Point.Values[0] > 0) total += p.Point.Values[0];
			if (total <= 0)
			{
				using (Pen pen = new Pen(Color.LightGray)) g.DrawEllipse(pen, pr);
				return;
			}
			PieSeriesView view = (PieSeriesView)s.View;
			float start = -90F;
			PointF center = new PointF(pr.X + d / 2, pr.Y + d / 2);
			foreach (PointInfo p in si.Points)
			{
				double v = p.Point.Values.Length > 0 ? Math.Max(0D, p.Point.Values[0]) : 0D;
				float sweep = (float)(v / total * 360D);
				if (sweep <= 0) continue;
				GraphicsPath path = new GraphicsPath();
				if (sweep >= 359.99F) path.AddEllipse(pr); else path.AddPie(pr.X, pr.Y, pr.Width, pr.Height, start, sweep);
				using (Brush b = view.FillStyle.MakeBrush(p.Color, pr)) g.FillPath(b, path);
				using (Pen pen = new Pen(view.Border.Color.IsEmpty ? Color.White : view.Border.Color, 1F)) g.DrawPath(pen, path);
				Regions.Add(new HitRegion { Path = path, Rect = pr, Series = s, Point = p.Point });
				if (labels && !string.IsNullOrEmpty(p.Label))
				{
					double mid = (start + sweep / 2) * Math.PI / 180D;
					Font f = label != null ? label.Font : new Font("Tahoma", 8F);
					SizeF ts = g.MeasureString(p.Label, f);
					PointF at;
					if (!outside) at = new PointF(center.X + (float)(Math.Cos(mid) * d * 0.3) - ts.Width / 2, center.Y + (float)(Math.Sin(mid) * d * 0.3) - ts.Height / 2);
					else
					{
						PointF edge = new PointF(center.X + (float)(Math.Cos(mid) * d / 2), center.Y + (float)(Math.Sin(mid) * d / 2));
						PointF far = new PointF(center.X + (float)(Math.Cos(mid) * (d / 2 + 12)), center.Y + (float)(Math.Sin(mid) * (d / 2 + 12)));
						if (label == null || label.LineVisibility != DefaultBoolean.False)
							using (Pen lp = new Pen(label != null && !label.LineColor.IsEmpty ? label.LineColor : p.Color)) g.DrawLine(lp, edge, far);
						at = new PointF(Math.Cos(mid) >= 0 ? far.X + 2 : far.X - ts.Width - 2, far.Y - ts.Height / 2);
					}
					using (Brush tb = new SolidBrush(label != null && !label.TextColor.IsEmpty ? label.TextColor : Color.Black))
						g.DrawString(p.Label, f, tb, at);
				}
				start += sweep;
			}
		}

		#endregion
	}
}
