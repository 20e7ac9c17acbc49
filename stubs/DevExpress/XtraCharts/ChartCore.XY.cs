// Part of the stand-in for DevExpress.XtraCharts: the drawing of XY diagrams: panes, axes, grid, constant lines, bars, range bars, lines and points.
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
		private static AxisXBase AxisXOf(SeriesInfo si, XYDiagram d) { XYDiagramSeriesViewBase v = si.Series.View as XYDiagramSeriesViewBase; return v != null && v.AxisX != null ? v.AxisX : d.AxisX; }
		private static AxisYBase AxisYOf(SeriesInfo si, XYDiagram d) { XYDiagramSeriesViewBase v = si.Series.View as XYDiagramSeriesViewBase; return v != null && v.AxisY != null ? v.AxisY : d.AxisY; }
		private static XYDiagramPaneBase PaneOf(SeriesInfo si, XYDiagram d) { XYDiagramSeriesViewBase v = si.Series.View as XYDiagramSeriesViewBase; return v != null && v.Pane != null ? v.Pane : d.DefaultPane; }

		private void DrawXY(Graphics g, RectangleF rect, List<SeriesInfo> infos, XYDiagram d)
		{
			ChartLayout layout = new ChartLayout { Diagram = d };
			List<XYDiagramPaneBase> panes = new List<XYDiagramPaneBase> { d.DefaultPane };
			foreach (XYDiagramPane p in d.Panes) if (p.Visible) panes.Add(p);
			// Pane sizes by weight (or fixed pixels), along the pane direction.
			bool horizontal = d.PaneLayoutDirection == PaneLayoutDirection.Horizontal;
			float total = horizontal ? rect.Width : rect.Height;
			float gaps = d.PaneDistance * (panes.Count - 1);
			float fixedPx = 0; double weights = 0;
			foreach (XYDiagramPaneBase p in panes)
				if (p.SizeMode == PaneSizeMode.UseSizeInPixels) fixedPx += p.SizeInPixels; else weights += p.Weight > 0 ? p.Weight : 1;
			float free = Math.Max(0, total - gaps - fixedPx);
			float pos = horizontal ? rect.X : rect.Y;
			foreach (XYDiagramPaneBase p in panes)
			{
				float size = p.SizeMode == PaneSizeMode.UseSizeInPixels ? p.SizeInPixels : (float)(free * ((p.Weight > 0 ? p.Weight : 1) / Math.Max(weights, 1e-9)));
				RectangleF pr = horizontal ? new RectangleF(pos, rect.Y, size, rect.Height) : new RectangleF(rect.X, pos, rect.Width, size);
				pos += size + d.PaneDistance;
				List<SeriesInfo> mine = infos.FindAll(si => si.Series.View is XYDiagramSeriesViewBase && PaneOf(si, d) == p);
				layout.Panes.Add(DrawPane(g, pr, p, mine, d, p == d.DefaultPane));
			}
			d.LastLayout = layout;
			Regions.Add(new HitRegion { Rect = rect, Element = d });
		}

		private AxisScale MakeScale(AxisBase axis, IEnumerable<SeriesInfo> series, bool isX, bool bars)
		{
			AxisScale sc = new AxisScale { Axis = axis };
			double min = double.MaxValue, max = double.MinValue;
			if (isX)
			{
				bool numeric = true, any = false;
				foreach (SeriesInfo si in series)
					foreach (PointInfo p in si.Points)
					{
						any = true;
						object a = p.Point.ArgumentObject;
						if (!(ChartMath.IsNumeric(a) || a is DateTime) || si.Series.ArgumentScaleType == ScaleType.Qualitative) numeric = false;
					}
				if (!any && axis.CustomLabels.Count > 0) numeric = true;
				if (!numeric)
				{
					sc.Qualitative = true;
					foreach (SeriesInfo si in series)
						foreach (PointInfo p in si.Points)
							if (!sc.Categories.Contains(p.Point.Argument)) sc.Categories.Add(p.Point.Argument);
					min = -0.5; max = Math.Max(0, sc.Categories.Count - 1) + 0.5;
				}
				else
				{
					foreach (SeriesInfo si in series)
						foreach (PointInfo p in si.Points)
						{
							double v = p.Point.NumericalArgument;
							if (double.IsNaN(v)) continue;
							min = Math.Min(min, v); max = Math.Max(max, v);
						}
					if (min > max) { min = 0; max = 1; }
					double margin = bars ? 0.5 : (max > min ? (max - min) * 0.02 : 0.5);
					min -= margin; max += margin;
				}
			}
			else
			{
				foreach (SeriesInfo si in series)
					foreach (PointInfo p in si.Points)
						foreach (double v in p.Point.Values)
						{
							if (double.IsNaN(v) || double.IsInfinity(v)) continue;
							min = Math.Min(min, v); max = Math.Max(max, v);
						}
				foreach (ConstantLine cl in axis.ConstantLines)
				{
					double v = ChartMath.ToDouble(cl.AxisValue);
					if (cl.Visible && !double.IsNaN(v)) { min = Math.Min(min, v); max = Math.Max(max, v); }
				}
				if (min > max) { min = 0; max = 1; }
				if (bars) { min = Math.Min(0, min); max = Math.Max(0, max); }
				if (max <= min) max = min + 1;
				double step = ChartMath.NiceStep(max - min, 5);
				max = Math.Ceiling(max / step) * step;
				min = Math.Floor(min / step) * step;
				if (max <= min) max = min + step;
			}
			double fmin, fmax;
			if (axis.TryGetFixedRange(out fmin, out fmax)) { min = fmin; max = fmax; }
			sc.Min = min; sc.Max = max;
			foreach (Range r in new Range[] { axis.Range, axis.WholeRange, axis.VisualRange }) { r.ActualMin = min; r.ActualMax = max; }
			return sc;
		}

		private IEnumerable<double> Ticks(AxisScale sc)
		{
			if (sc.Qualitative)
			{
				for (int i = 0; i < sc.Categories.Count; i++) yield return i;
				yield break;
			}
			ScaleGridOptionsBase grid = sc.Axis.NumericScaleOptions;
			double step = !grid.AutoGrid && grid.GridSpacing > 0 ? grid.GridSpacing : ChartMath.NiceStep(sc.Max - sc.Min, Math.Max(2, (int)(Math.Abs(sc.To - sc.From) / 60)));
			if ((sc.Max - sc.Min) / step > 200) step = ChartMath.NiceStep(sc.Max - sc.Min, 10);
			double start = Math.Ceiling(sc.Min / step - 1e-9) * step;
			for (double v = start; v <= sc.Max + step * 1e-6; v += step) yield return Math.Abs(v) < step * 1e-9 ? 0D : v;
		}

		private string AxisText(AxisScale sc, double v)
		{
			if (sc.Qualitative)
			{
				int i = (int)Math.Round(v);
				return i >= 0 && i < sc.Categories.Count ? sc.Categories[i] : string.Empty;
			}
			AxisLabel l = sc.Axis.Label;
			if (!string.IsNullOrEmpty(l.TextPattern))
			{
				SeriesPoint p = new SeriesPoint(v, v);
				return FillPattern(l.TextPattern, null, p, 0D);
			}
			return (l.BeginText ?? string.Empty) + (l.NumericOptions.Format == NumericFormat.General ? v.ToString("G6") : l.NumericOptions.Write(v)) + (l.EndText ?? string.Empty);
		}

		private string RaiseAxisLabel(AxisBase axis, object value, string text, ref Color color, Font font)
		{
			if (CustomDrawAxisLabel == null) return text;
			AxisLabelItem item = new AxisLabelItem(axis, value, text, color, font);
			CustomDrawAxisLabel(new CustomDrawAxisLabelEventArgs(item));
			color = item.TextColor;
			return item.Text;
		}

		private ChartLayout.PaneGeometry DrawPane(Graphics g, RectangleF pr, XYDiagramPaneBase pane, List<SeriesInfo> series, XYDiagram d, bool isDefault)
		{
			ChartLayout.PaneGeometry pg = new ChartLayout.PaneGeometry { Pane = pane };
			// The axes of this pane: those its series use, or the primary ones.
			List<AxisBase> xs = new List<AxisBase>(), ys = new List<AxisBase>();
			foreach (SeriesInfo si in series)
			{
				AxisBase ax = AxisXOf(si, d), ay = AxisYOf(si, d);
				if (!xs.Contains(ax)) xs.Add(ax);
				if (!ys.Contains(ay)) ys.Add(ay);
			}
			if (xs.Count == 0) xs.Add(d.AxisX);
			if (ys.Count == 0) ys.Add(d.AxisY);
			Func<AxisBase, bool> barsOn = a => series.Exists(si => si.Series.View is BarSeriesView && (AxisXOf(si, d) == a || AxisYOf(si, d) == a));

			// Room for the labels and titles around the plot.
			float left = 0, right = 0, bottom = 0, top = 6;
			foreach (AxisBase ay in ys)
			{
				if (!ay.Shown) continue;
				float w = 45 + (ay.Title.Shown && !string.IsNullOrEmpty(ay.Title.Text) ? 18 : 0);
				if (ay.Alignment == AxisAlignment.Far) right += w; else left += w;
			}
			foreach (AxisBase ax in xs)
				if (ax.Shown) bottom += 20 + TitleHeight(g, ax, pr.Width - left - Math.Max(right, 8));
			if (right == 0) right = 8;
			// room above the bars for the labels that stand on top of them
			top += TopLabelsHeight(g, series);
			RectangleF plot = new RectangleF(pr.X + left, pr.Y + top, Math.Max(10, pr.Width - left - right), Math.Max(10, pr.Height - top - bottom));
			pg.Plot = plot;

			foreach (AxisBase ax in xs)
			{
				AxisScale sc = MakeScale(ax, series.FindAll(si => AxisXOf(si, d) == ax), true, barsOn(ax));
				sc.From = plot.Left; sc.To = plot.Right;
				pg.X[ax] = sc;
			}
			foreach (AxisBase ay in ys)
			{
				AxisScale sc = MakeScale(ay, series.FindAll(si => AxisYOf(si, d) == ay), false, barsOn(ay));
				sc.From = plot.Bottom; sc.To = plot.Top;
				pg.Y[ay] = sc;
			}

			// Background, interlacing, strips, grid.
			Color back = pane.BackColor.IsEmpty ? Color.White : pane.BackColor;
			using (Brush b = new SolidBrush(back)) g.FillRectangle(b, plot);
			GraphicsState st = g.Save();
			g.SetClip(plot);
			foreach (AxisScale sc in pg.Y.Values)
			{
				List<double> ticks = new List<double>(Ticks(sc));
				if (sc.Axis.Interlaced)
					using (Brush ib = new SolidBrush(sc.Axis.InterlacedColor))
						for (int i = 0; i + 1 < ticks.Count; i += 2)
						{
							float y1 = sc.ToPixel(ticks[i]), y2 = sc.ToPixel(ticks[i + 1]);
							g.FillRectangle(ib, plot.Left, Math.Min(y1, y2), plot.Width, Math.Abs(y2 - y1));
						}
				foreach (Strip s in sc.Axis.Strips)
				{
					if (!s.Visible) continue;
					float y1 = sc.ToPixel(ChartMath.ToDouble(s.MinLimit)), y2 = sc.ToPixel(ChartMath.ToDouble(s.MaxLimit));
					using (Brush sb = new SolidBrush(s.Color)) g.FillRectangle(sb, plot.Left, Math.Min(y1, y2), plot.Width, Math.Abs(y2 - y1));
				}
				if (sc.Axis.GridLines.Visible && sc.Axis.Shown)
					using (Pen gp = new Pen(sc.Axis.GridLines.Color))
						foreach (double t in ticks) { float y = sc.ToPixel(t); g.DrawLine(gp, plot.Left, y, plot.Right, y); }
			}
			// X axes get strips and grid lines but no interlacing here, whereas DevExpress also
			// shades alternate bands for an X axis whose Interlaced is set.
			foreach (AxisScale sc in pg.X.Values)
			{
				foreach (Strip s in sc.Axis.Strips)
				{
					if (!s.Visible) continue;
					float x1 = sc.ToPixel(sc.Coord(s.MinLimit)), x2 = sc.ToPixel(sc.Coord(s.MaxLimit));
					using (Brush sb = new SolidBrush(s.Color)) g.FillRectangle(sb, Math.Min(x1, x2), plot.Top, Math.Abs(x2 - x1), plot.Height);
				}
				if (sc.Axis.GridLines.Visible && sc.Axis.Shown)
					using (Pen gp = new Pen(sc.Axis.GridLines.Color))
						foreach (double t in Ticks(sc)) { float x = sc.ToPixel(t); g.DrawLine(gp, x, plot.Top, x, plot.Bottom); }
			}

			Regions.Add(new HitRegion { Rect = plot, Element = pane });
			DrawSeries(g, series, pg, d);
			DrawConstantLines(g, pg, plot);
			g.Restore(st);
			if (pane.BorderVisible)
				using (Pen bp = new Pen(pane.BorderColor.IsEmpty ? Color.Gray : pane.BorderColor)) g.DrawRectangle(bp, plot.X, plot.Y, plot.Width, plot.Height);
			DrawAxes(g, pg, plot, pr);
			return pg;
		}

		private void DrawAxes(Graphics g, ChartLayout.PaneGeometry pg, RectangleF plot, RectangleF pr)
		{
			float yOff = plot.Bottom;
			foreach (AxisScale sc in pg.X.Values)
			{
				AxisBase a = sc.Axis;
				if (!a.Shown) continue;
				using (Pen ap = new Pen(a.Color, a.Thickness)) g.DrawLine(ap, plot.Left, yOff, plot.Right, yOff);
				if (a.Label.Shown)
					foreach (double t in LabelValues(sc))
					{
						Color c = a.Label.TextColor.IsEmpty ? Color.DimGray : a.Label.TextColor;
						string text = CustomLabelText(sc, t) ?? AxisText(sc, t);
						text = RaiseAxisLabel(a, sc.Qualitative ? (object)text : t, text, ref c, a.Label.Font);
						float x = sc.ToPixel(t);
						if (a.Tickmarks.Visible) using (Pen tp = new Pen(a.Color)) g.DrawLine(tp, x, yOff, x, yOff + 3);
						SizeF ts = g.MeasureString(text, a.Label.Font);
						using (Brush tb = new SolidBrush(c)) g.DrawString(text, a.Label.Font, tb, x - ts.Width / 2, yOff + 3);
					}
				float next = yOff + 20;
				float titleHeight = TitleHeight(g, a, plot.Width);
				if (titleHeight > 0)
				{
					using (StringFormat sf = new StringFormat { Alignment = a.Title.Alignment })
					using (Brush tb = new SolidBrush(a.Title.TextColor.IsEmpty ? Color.Black : a.Title.TextColor))
						g.DrawString(a.Title.Text, a.Title.Font, tb, new RectangleF(plot.Left, next, plot.Width, titleHeight), sf);
					next += titleHeight;
				}
				Regions.Add(new HitRegion { Rect = new RectangleF(plot.Left, yOff, plot.Width, next - yOff), Element = a });
				yOff = next;
			}
			float leftX = plot.Left, rightX = plot.Right;
			foreach (AxisScale sc in pg.Y.Values)
			{
				AxisBase a = sc.Axis;
				if (!a.Shown) continue;
				bool far = a.Alignment == AxisAlignment.Far;
				float x = far ? rightX : leftX;
				using (Pen ap = new Pen(a.Color, a.Thickness)) g.DrawLine(ap, x, plot.Top, x, plot.Bottom);
				if (a.Label.Shown)
					foreach (double t in LabelValues(sc))
					{
						Color c = a.Label.TextColor.IsEmpty ? Color.DimGray : a.Label.TextColor;
						string text = CustomLabelText(sc, t) ?? AxisText(sc, t);
						text = RaiseAxisLabel(a, t, text, ref c, a.Label.Font);
						float y = sc.ToPixel(t);
						SizeF ts = g.MeasureString(text, a.Label.Font);
						if (a.Tickmarks.Visible) using (Pen tp = new Pen(a.Color)) g.DrawLine(tp, far ? x : x - 3, y, far ? x + 3 : x, y);
						using (Brush tb = new SolidBrush(c)) g.DrawString(text, a.Label.Font, tb, far ? x + 4 : x - 4 - ts.Width, y - ts.Height / 2);
					}
				if (a.Title.Shown && !string.IsNullOrEmpty(a.Title.Text))
				{
					GraphicsState st = g.Save();
					float tx = far ? x + 45 : x - 45 - 16;
					g.TranslateTransform(tx + (far ? 0 : 16), plot.Top + plot.Height / 2);
					g.RotateTransform(far ? 90 : -90);
					using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
					using (Brush tb = new SolidBrush(a.Title.TextColor.IsEmpty ? Color.Black : a.Title.TextColor))
						g.DrawString(a.Title.Text, a.Title.Font, tb, new RectangleF(-plot.Height / 2, 0, plot.Height, 18), sf);
					g.Restore(st);
				}
				float w = 45 + (a.Title.Shown && !string.IsNullOrEmpty(a.Title.Text) ? 18 : 0);
				Regions.Add(new HitRegion { Rect = far ? new RectangleF(x, plot.Top, w, plot.Height) : new RectangleF(x - w, plot.Top, w, plot.Height), Element = a });
				if (far) rightX += w; else leftX -= w;
			}
		}

		/// <summary>The height an X axis title takes (all its lines, wrapped to aWidth), 0 without one.</summary>
		private static float TitleHeight(Graphics g, AxisBase a, float aWidth)
		{
			if (!a.Title.Shown || string.IsNullOrEmpty(a.Title.Text)) return 0;
			return Math.Max(18, (float)Math.Ceiling(g.MeasureString(a.Title.Text, a.Title.Font, (int)Math.Max(10, aWidth)).Height));
		}

		/// <summary>The height of the tallest label drawn above a bar of these series.</summary>
		private static float TopLabelsHeight(Graphics g, List<SeriesInfo> series)
		{
			float h = 0;
			foreach (SeriesInfo si in series)
			{
				if (!(si.Series.View is BarSeriesView) || !si.Series.LabelsShown || LabelInside(si.Series.Label)) continue;
				foreach (PointInfo p in si.Points)
					if (!string.IsNullOrEmpty(p.Label)) h = Math.Max(h, LabelSize(g, si.Series.Label, p.Label).Height + 3);
			}
			return h;
		}

		private static bool LabelInside(SeriesLabelBase label)
		{
			SideBySideBarSeriesLabel bar = label as SideBySideBarSeriesLabel;
			return bar != null && (bar.Position == BarSeriesLabelPosition.Center || bar.Position == BarSeriesLabelPosition.TopInside);
		}

		/// <summary>The size a label takes on the chart: turned labels stand on end.</summary>
		private static SizeF LabelSize(Graphics g, SeriesLabelBase label, string text)
		{
			SizeF ts = g.MeasureString(text, label.Font ?? new Font("Tahoma", 8F));
			return label.TextOrientation == TextOrientation.Horizontal ? ts : new SizeF(ts.Height, ts.Width);
		}

		private IEnumerable<double> LabelValues(AxisScale sc)
		{
			if (sc.Axis.CustomLabels.Count > 0)
			{
				foreach (CustomAxisLabel cl in sc.Axis.CustomLabels)
					if (cl.Visible) yield return sc.Coord(cl.AxisValue);
				yield break;
			}
			foreach (double t in Ticks(sc)) yield return t;
		}

		private static string CustomLabelText(AxisScale sc, double t)
		{
			foreach (CustomAxisLabel cl in sc.Axis.CustomLabels)
				if (cl.Visible && Math.Abs(sc.Coord(cl.AxisValue) - t) < 1e-9) return cl.Name;
			return null;
		}

		private void DrawConstantLines(Graphics g, ChartLayout.PaneGeometry pg, RectangleF plot)
		{
			Action<ConstantLine, PointF, PointF, bool> draw = (cl, a, b, vertical) =>
			{
				using (Pen p = new Pen(cl.Color, Math.Max(1, cl.LineStyle.Thickness)))
				{
					p.DashStyle = cl.LineStyle.DashStyle == DashStyle.Dash ? System.Drawing.Drawing2D.DashStyle.Dash
						: cl.LineStyle.DashStyle == DashStyle.Dot ? System.Drawing.Drawing2D.DashStyle.Dot
						: cl.LineStyle.DashStyle == DashStyle.DashDot ? System.Drawing.Drawing2D.DashStyle.DashDot
						: cl.LineStyle.DashStyle == DashStyle.DashDotDot ? System.Drawing.Drawing2D.DashStyle.DashDotDot : System.Drawing.Drawing2D.DashStyle.Solid;
					g.DrawLine(p, a, b);
				}
				if (cl.Title.Visible && !string.IsNullOrEmpty(cl.Title.Text))
				{
					SizeF ts = g.MeasureString(cl.Title.Text, cl.Title.Font);
					float tx, ty;
					if (vertical)
					{
						tx = a.X + 2;
						ty = cl.Title.Alignment == ConstantLineTitleAlignment.Far ? plot.Top + 2 : plot.Bottom - ts.Height - 2;
					}
					else
					{
						tx = cl.Title.Alignment == ConstantLineTitleAlignment.Near ? plot.Left + 2 : plot.Right - ts.Width - 2;
						ty = cl.Title.ShowBelowLine ? a.Y + 1 : a.Y - ts.Height - 1;
					}
					using (Brush tb = new SolidBrush(cl.Title.TextColor.IsEmpty ? cl.Color : cl.Title.TextColor)) g.DrawString(cl.Title.Text, cl.Title.Font, tb, tx, ty);
				}
				Regions.Add(new HitRegion { Rect = vertical ? new RectangleF(a.X - 3, plot.Top, 6, plot.Height) : new RectangleF(plot.Left, a.Y - 3, plot.Width, 6), Element = cl });
			};
			foreach (AxisScale sc in pg.Y.Values)
				foreach (ConstantLine cl in sc.Axis.ConstantLines)
				{
					if (!cl.Visible) continue;
					float y = sc.ToPixel(sc.Coord(cl.AxisValue));
					if (float.IsNaN(y)) continue;
					draw(cl, new PointF(plot.Left, y), new PointF(plot.Right, y), false);
				}
			foreach (AxisScale sc in pg.X.Values)
				foreach (ConstantLine cl in sc.Axis.ConstantLines)
				{
					if (!cl.Visible) continue;
					float x = sc.ToPixel(sc.Coord(cl.AxisValue));
					if (float.IsNaN(x)) continue;
					draw(cl, new PointF(x, plot.Top), new PointF(x, plot.Bottom), true);
				}
		}

		private void DrawSeries(Graphics g, List<SeriesInfo> series, ChartLayout.PaneGeometry pg, XYDiagram d)
		{
			// Side-by-side bars share each argument's slot; count them per X axis.
			Dictionary<AxisBase, List<SeriesInfo>> sideBySide = new Dictionary<AxisBase, List<SeriesInfo>>();
			foreach (SeriesInfo si in series)
			{
				if (!(si.Series.View is SideBySideBarSeriesView) && !(si.Series.View is SideBySideRangeBarSeriesView)) continue;
				AxisBase ax = AxisXOf(si, d);
				if (!sideBySide.ContainsKey(ax)) sideBySide[ax] = new List<SeriesInfo>();
				sideBySide[ax].Add(si);
			}
			foreach (SeriesInfo si in series)
			{
				AxisScale sx = pg.X[AxisXOf(si, d)], sy = pg.Y[AxisYOf(si, d)];
				SeriesViewBase view = si.Series.View;
				if (view is BarSeriesView bar)
				{
					List<SeriesInfo> group;
					int count = 1, index = 0;
					if (sideBySide.TryGetValue(AxisXOf(si, d), out group) && group.Contains(si)) { count = group.Count; index = group.IndexOf(si); }
					float slot = sx.UnitPixels * MinArgumentDistance(sx, si);
					float width = (float)(slot * (bar.BarWidth > 0 ? bar.BarWidth : 0.6));
					// Side-by-side bars keep SideBySideBarDistanceFixed pixels between them.
					float gap = count > 1 ? Math.Min(SideBySideBarDistanceFixed, width / (count * 4F)) : 0F;
					float each = (width - gap * (count - 1)) / count;
					foreach (PointInfo p in si.Points)
					{
						if (p.Point.IsEmpty || p.Point.Values.Length == 0) continue;
						double c = sx.Coord(p.Point.ArgumentObject);
						if (double.IsNaN(c) || c < 0 && sx.Qualitative) continue;
						float cx = sx.ToPixel(c);
						float x = cx - width / 2 + index * (each + gap);
						double v0, v1;
						if (view is RangeBarSeriesView) { v0 = p.Point.GetValue(0); v1 = p.Point.Values.Length > 1 ? p.Point.GetValue(1) : v0; }
						else { v0 = Math.Max(sy.Min, Math.Min(0D, sy.Max)); v1 = p.Point.GetValue(0); }
						float y0 = sy.ToPixel(v0), y1 = sy.ToPixel(v1);
						RectangleF r = new RectangleF(x, Math.Min(y0, y1), Math.Max(1F, each), Math.Max(1F, Math.Abs(y1 - y0)));
						using (Brush b = bar.FillStyle.MakeBrush(p.Color, r)) g.FillRectangle(b, r);
						if (bar.Border.Shown && (!bar.Border.Color.IsEmpty || bar.Border.Thickness > 1))
							using (Pen bp = new Pen(bar.Border.Color.IsEmpty ? ControlDark(p.Color) : bar.Border.Color, bar.Border.Thickness)) g.DrawRectangle(bp, r.X, r.Y, r.Width, r.Height);
						Regions.Add(new HitRegion { Rect = r, Series = si.Series, Point = p.Point });
						if (si.Series.LabelsShown && !string.IsNullOrEmpty(p.Label))
							DrawPointLabel(g, si.Series.Label, p.Label, new PointF(r.X + r.Width / 2, r.Top), p.Color, LabelInside(si.Series.Label) ? r : RectangleF.Empty);
					}
				}
				else if (view is LineSeriesView || view is PointSeriesView)
				{
					List<KeyValuePair<PointF, PointInfo>> pts = new List<KeyValuePair<PointF, PointInfo>>();
					foreach (PointInfo p in si.Points)
					{
						if (p.Point.IsEmpty || p.Point.Values.Length == 0) continue;
						double c = sx.Coord(p.Point.ArgumentObject);
						if (double.IsNaN(c) || c < 0 && sx.Qualitative) continue;
						pts.Add(new KeyValuePair<PointF, PointInfo>(new PointF(sx.ToPixel(c), sy.ToPixel(p.Point.GetValue(0))), p));
					}
					Marker marker;
					bool markers;
					if (view is LineSeriesView lv)
					{
						pts.Sort((a, b) => a.Key.X.CompareTo(b.Key.X));
						if (pts.Count > 1)
							using (Pen lp = new Pen(si.Color, Math.Max(1, lv.LineStyle.Thickness))) g.DrawLines(lp, pts.ConvertAll(kv => kv.Key).ToArray());
						marker = lv.LineMarkerOptions;
						markers = lv.MarkerVisibility != DefaultBoolean.False && marker.Visible;
					}
					else
					{
						marker = ((PointSeriesView)view).PointMarkerOptions;
						markers = true;
					}
					foreach (KeyValuePair<PointF, PointInfo> kv in pts)
					{
						float s = Math.Max(3, marker.Size);
						RectangleF mr = new RectangleF(kv.Key.X - s / 2, kv.Key.Y - s / 2, s, s);
						if (markers) DrawMarker(g, marker, mr, marker.Color.IsEmpty ? kv.Value.Color : marker.Color);
						Regions.Add(new HitRegion { Rect = RectangleF.Inflate(mr, 2, 2), Series = si.Series, Point = kv.Value.Point });
						if (si.Series.LabelsShown && !string.IsNullOrEmpty(kv.Value.Label))
							DrawPointLabel(g, si.Series.Label, kv.Value.Label, new PointF(kv.Key.X, mr.Top), kv.Value.Color, RectangleF.Empty);
					}
				}
			}
		}

		/// <summary>The smallest distance between two arguments of the series (1 for categories).</summary>
		private static float MinArgumentDistance(AxisScale sx, SeriesInfo si)
		{
			if (sx.Qualitative) return 1F;
			List<double> args = new List<double>();
			foreach (PointInfo p in si.Points) { double v = p.Point.NumericalArgument; if (!double.IsNaN(v)) args.Add(v); }
			args.Sort();
			double min = double.MaxValue;
			for (int i = 1; i < args.Count; i++) if (args[i] - args[i - 1] > 1e-9) min = Math.Min(min, args[i] - args[i - 1]);
			return min == double.MaxValue ? 1F : (float)min;
		}

		private static void DrawMarker(Graphics g, Marker m, RectangleF r, Color c)
		{
			using (Brush b = m.FillStyle.MakeBrush(c, r))
			using (Pen p = new Pen(m.BorderColor.IsEmpty ? ControlDark(c) : m.BorderColor))
			{
				PointF[] poly = null;
				float cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
				switch (m.Kind)
				{
					case MarkerKind.Square: g.FillRectangle(b, r); if (m.BorderVisible) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height); return;
					case MarkerKind.Diamond: poly = new[] { new PointF(cx, r.Top), new PointF(r.Right, cy), new PointF(cx, r.Bottom), new PointF(r.Left, cy) }; break;
					case MarkerKind.Triangle: poly = new[] { new PointF(cx, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) }; break;
					case MarkerKind.InvertedTriangle: poly = new[] { new PointF(r.Left, r.Top), new PointF(r.Right, r.Top), new PointF(cx, r.Bottom) }; break;
					default: g.FillEllipse(b, r); if (m.BorderVisible) g.DrawEllipse(p, r); return;
				}
				g.FillPolygon(b, poly);
				if (m.BorderVisible) g.DrawPolygon(p, poly);
			}
		}

		private static Color ControlDark(Color c)
		{
			return Color.FromArgb(c.A, c.R * 3 / 4, c.G * 3 / 4, c.B * 3 / 4);
		}

		private static void DrawPointLabel(Graphics g, SeriesLabelBase label, string text, PointF anchor, Color pointColor, RectangleF inside)
		{
			Font f = label.Font ?? new Font("Tahoma", 8F);
			SizeF ts = LabelSize(g, label, text);
			bool topInside = (label as SideBySideBarSeriesLabel)?.Position == BarSeriesLabelPosition.TopInside;
			RectangleF r = inside.IsEmpty
				? new RectangleF(anchor.X - ts.Width / 2, anchor.Y - ts.Height - 3, ts.Width, ts.Height)
				: new RectangleF(inside.X + (inside.Width - ts.Width) / 2, topInside ? inside.Y + 3 : inside.Y + (inside.Height - ts.Height) / 2, ts.Width, ts.Height);
			if (!label.BackColor.IsEmpty) using (Brush bb = new SolidBrush(label.BackColor)) g.FillRectangle(bb, r);
			if (label.Border.Shown && !label.Border.Color.IsEmpty) using (Pen bp = new Pen(label.Border.Color)) g.DrawRectangle(bp, r.X, r.Y, r.Width, r.Height);
			using (Brush tb = new SolidBrush(label.TextColor.IsEmpty ? Color.Black : label.TextColor))
			{
				if (label.TextOrientation == TextOrientation.Horizontal) { g.DrawString(text, f, tb, r.Location); return; }
				// a turned label is drawn along the bar, reading upwards (or downwards)
				GraphicsState st = g.Save();
				bool up = label.TextOrientation == TextOrientation.BottomToTop;
				g.TranslateTransform(up ? r.Left : r.Right, up ? r.Bottom : r.Top);
				g.RotateTransform(up ? -90 : 90);
				g.DrawString(text, f, tb, 0, 0);
				g.Restore(st);
			}
		}

		/// <summary>What lies at <paramref name="p"/> in the last drawing.</summary>
		internal ChartHitInfo HitTest(Point p)
		{
			ChartHitInfo hi = new ChartHitInfo(p);
			for (int i = Regions.Count - 1; i >= 0; i--)
			{
				HitRegion r = Regions[i];
				bool hit = r.Path != null ? r.Path.IsVisible(p) : r.Rect.Contains(p);
				if (!hit) continue;
				if (r.Series != null && hi.Series == null) { hi.Series = r.Series; hi.SeriesPoint = r.Point; }
				else if (r.Element is ConstantLine cl && hi.ConstantLine == null) hi.ConstantLine = cl;
				else if (r.Element is AxisBase ax && hi.Axis == null) hi.Axis = ax;
				else if (r.Element is ChartTitle ct && hi.ChartTitle == null) hi.ChartTitle = ct;
				else if (r.Element is Legend lg && hi.Legend == null) hi.Legend = lg;
				else if (r.Element is Diagram dg && hi.Diagram == null) hi.Diagram = dg;
				else if (r.Element is XYDiagramPaneBase pn && hi.Pane == null) hi.Pane = pn;
			}
			if (hi.Series != null && hi.Diagram == null) hi.Diagram = Diagram;
			return hi;
		}
	}
}
