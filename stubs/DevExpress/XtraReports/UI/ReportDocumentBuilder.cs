// Part of the stand-in for DevExpress.XtraReports: lays a report out into pages. Bands print in
// report order (report header, then per data row the group headers, the detail band and the detail
// reports by Level, then group footers and the report footer), each raising BeforePrint/AfterPrint;
// page headers, footers and margin bands print on every page. Controls keep their bounds, grow to
// their text when CanGrow, push the controls under them down, and stack when they have no bounds.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraReports.UI
{
	internal sealed class ReportDocumentBuilder
	{
		private sealed class Laid
		{
			internal XRControl Control;
			internal RectangleF Rect;
			internal List<Laid> Children = new List<Laid>();
		}

		private readonly XtraReport FReport;
		private readonly List<ReportPage> FPages = new List<ReportPage>();
		private readonly Graphics FGraphics = ReportPainter.MeasureGraphics;
		private ReportPage FPage;
		private float FY, FPageStartY, FLimit, FLeft, FWidth;
		private SizeF FPageSize;
		private Margins FMargins;
		private readonly HashSet<Band> FEntered = new HashSet<Band>();

		internal ReportDocumentBuilder(XtraReport report)
		{
			FReport = report;
		}

		internal List<ReportPage> Build()
		{
			FPageSize = FReport.PageSizeF;
			FMargins = FReport.Margins;
			FLeft = FMargins.Left;
			FWidth = Math.Max(10F, FPageSize.Width - FMargins.Left - FMargins.Right);
			if (!FReport.RaiseBeforePrint()) return FPages;
			NewPage();
			PrintReport(FReport);
			FinishPage();
			FReport.RaiseAfterPrint();
			return FPages;
		}

		#region Pages

		private void NewPage()
		{
			if (FPage != null) FinishPage();
			FPage = new ReportPage(FPageSize);
			FPages.Add(FPage);
			foreach (TopMarginBand b in FReport.Bands.OfType<TopMarginBand>())
				PlaceFixed(b, 0F, FMargins.Top);
			FY = FMargins.Top;
			float footer = 0F;
			foreach (PageFooterBand b in FReport.Bands.OfType<PageFooterBand>())
				if (b.Visible) footer += Math.Max(b.HeightF, LayoutBand(b, false).Rect.Height);
			FLimit = FPageSize.Height - FMargins.Bottom - footer;
			foreach (PageHeaderBand b in FReport.Bands.OfType<PageHeaderBand>())
				PrintBand(b, false);
			FPageStartY = FY;
		}

		private void FinishPage()
		{
			float y = FLimit;
			foreach (PageFooterBand b in FReport.Bands.OfType<PageFooterBand>())
			{
				if (!b.Visible || !b.DoBeforePrint()) continue;
				Laid l = LayoutBand(b, true);
				float h = Math.Max(b.HeightF, l.Rect.Height);
				Emit(l.Children, FLeft, y);
				y += h;
				b.DoAfterPrint();
			}
			foreach (BottomMarginBand b in FReport.Bands.OfType<BottomMarginBand>())
				PlaceFixed(b, FPageSize.Height - FMargins.Bottom, FMargins.Bottom);
		}

		private void PlaceFixed(Band b, float top, float height)
		{
			if (!b.Visible || b.Controls.Count == 0 || !b.DoBeforePrint()) return;
			Laid l = LayoutBand(b, true);
			Emit(l.Children, FLeft, top);
			b.DoAfterPrint();
		}

		#endregion

		#region Report order

		private void PrintReport(XtraReportBase rep)
		{
			foreach (ReportHeaderBand b in rep.Bands.OfType<ReportHeaderBand>()) PrintBand(b, true);

			List<GroupHeaderBand> groups = rep.Bands.OfType<GroupHeaderBand>();
			List<GroupFooterBand> footers = rep.Bands.OfType<GroupFooterBand>();
			List<DetailBand> details = rep.Bands.OfType<DetailBand>();
			List<DetailReportBand> subs = rep.Bands.OfType<DetailReportBand>();
			subs.Sort((a, b) => a.Level.CompareTo(b.Level));

			List<object> rows = rep.GetDataRows();
			bool bound = rows != null;
			if (!bound) rows = new List<object> { null };
			List<string> fields = new List<string>();
			foreach (GroupHeaderBand g in groups)
				foreach (GroupField f in g.GroupFields) fields.Add(f.FieldName);
			if (bound && fields.Count > 0) SortRows(rows, groups);

			string prevKey = null;
			for (int i = 0; i < rows.Count; i++)
			{
				rep.SetCurrentRow(i, rows[i], bound ? rows.Count : 0);
				// All group fields are joined into one key here, so every group header prints
				// again when any one field changes, and every group footer prints when the key of
				// the next row differs. This is unlike DevExpress, where each group header and
				// footer band follows only its own fields, and an outer group does not restart
				// when only an inner field changes.
				string key = GroupKey(rows[i], fields);
				if (i == 0 || key != prevKey)
					foreach (GroupHeaderBand g in groups) PrintBand(g, true);
				foreach (DetailBand d in details) PrintBand(d, true);
				foreach (DetailReportBand s in subs)
				{
					if (!s.Visible || !s.DoBeforePrint()) continue;
					PrintReport(s);
					s.DoAfterPrint();
				}
				string nextKey = i + 1 < rows.Count ? GroupKey(rows[i + 1], fields) : null;
				if (i + 1 == rows.Count || nextKey != key)
					foreach (GroupFooterBand g in footers) PrintBand(g, true);
				prevKey = key;
			}

			foreach (ReportFooterBand b in rep.Bands.OfType<ReportFooterBand>()) PrintBand(b, true);
			rep.SetCurrentRow(-1, null, 0);
		}

		private static string GroupKey(object row, List<string> fields)
		{
			if (fields.Count == 0) return string.Empty;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (string f in fields) sb.Append(Convert.ToString(XtraReportBase.ReadField(row, f))).Append('\u0001');
			return sb.ToString();
		}

		private static void SortRows(List<object> rows, List<GroupHeaderBand> groups)
		{
			List<GroupField> fields = new List<GroupField>();
			foreach (GroupHeaderBand g in groups) fields.AddRange(g.GroupFields);
			List<KeyValuePair<int, object>> keyed = new List<KeyValuePair<int, object>>();
			for (int i = 0; i < rows.Count; i++) keyed.Add(new KeyValuePair<int, object>(i, rows[i]));
			keyed.Sort((a, b) =>
			{
				foreach (GroupField f in fields)
				{
					if (f.SortOrder == XRColumnSortOrder.None) continue;
					int c = System.Collections.Comparer.Default.Compare(Comparable(XtraReportBase.ReadField(a.Value, f.FieldName)), Comparable(XtraReportBase.ReadField(b.Value, f.FieldName)));
					if (c != 0) return f.SortOrder == XRColumnSortOrder.Descending ? -c : c;
				}
				return a.Key.CompareTo(b.Key);
			});
			for (int i = 0; i < rows.Count; i++) rows[i] = keyed[i].Value;
		}

		private static object Comparable(object v)
		{
			return v == null || v is DBNull ? null : (v is IComparable ? v : v.ToString());
		}

		#endregion

		#region Bands

		private void PrintBand(Band band, bool paged)
		{
			if (!band.Visible) return;
			if (!band.DoBeforePrint() || !band.Visible) return;
			bool first = FEntered.Add(band);
			if (paged && (band.PageBreak == PageBreak.BeforeBand || band.PageBreak == PageBreak.BeforeBandExceptFirstEntry && !first) && FY > FPageStartY)
				NewPage();
			Laid l = LayoutBand(band, true);
			float h = Math.Max(band.HeightF, l.Rect.Height);
			if (paged && FY + h > FLimit && FY > FPageStartY && band.KeepTogether)
				NewPage();
			if (paged && FY + h > FLimit)
			{
				// Taller than what is left (and not kept together): its controls flow onto the next pages.
				float shift = FY;
				l.Children.Sort((a, b) => a.Rect.Top.CompareTo(b.Rect.Top));
				foreach (Laid c in l.Children)
				{
					float top = shift + c.Rect.Top;
					if (top + c.Rect.Height > FLimit && top > FPageStartY && c.Rect.Height <= FLimit - FPageStartY)
					{
						NewPage();
						shift = FPageStartY - c.Rect.Top;
					}
					Emit(new List<Laid> { c }, FLeft, shift);
				}
				FY = shift + h;
			}
			else
			{
				Emit(l.Children, FLeft, FY);
				FY += h;
			}
			// Only AfterBand starts a new page after the band here. AfterBandExceptLastEntry is
			// not acted on in this stub, unlike DevExpress, which breaks the page after each
			// printing of such a band except the last.
			if (paged && band.PageBreak == PageBreak.AfterBand) NewPage();
			band.DoAfterPrint();
		}

		private sealed class BandLayout
		{
			internal float Height;
			internal List<Laid> Children;
		}

		private BandLayout LayoutBandCore(XRControl container, float width, bool raise)
		{
			List<Laid> children = new List<Laid>();
			float h = LayoutChildren(container, width, children, raise);
			return new BandLayout { Height = h, Children = children };
		}

		private Laid LayoutBand(Band band, bool raise)
		{
			BandLayout bl = LayoutBandCore(band, FWidth, raise);
			return new Laid { Control = band, Rect = new RectangleF(0, 0, FWidth, bl.Height), Children = bl.Children };
		}

		/// <summary>Lays the visible children of <paramref name="container"/> out; returns the height they take.</summary>
		private float LayoutChildren(XRControl container, float width, List<Laid> result, bool raise)
		{
			List<XRControl> kids = new List<XRControl>();
			foreach (XRControl c in container.Controls) kids.Add(c);
			// Stable order by top, so growth pushes down what lies below.
			List<KeyValuePair<int, XRControl>> ordered = new List<KeyValuePair<int, XRControl>>();
			for (int i = 0; i < kids.Count; i++) ordered.Add(new KeyValuePair<int, XRControl>(i, kids[i]));
			ordered.Sort((a, b) => a.Value.TopF != b.Value.TopF ? a.Value.TopF.CompareTo(b.Value.TopF) : a.Key.CompareTo(b.Key));

			List<KeyValuePair<float, float>> growths = new List<KeyValuePair<float, float>>();
			float bottom = 0F;
			float prevBottom = 0F;
			bool any = false;
			foreach (KeyValuePair<int, XRControl> kv in ordered)
			{
				XRControl c = kv.Value;
				if (!c.Visible) continue;
				if (raise && (!c.DoBeforePrint() || !c.Visible)) continue;
				bool noBounds = c.LocationF.IsEmpty && c.SizeF.IsEmpty;
				float shift = 0F;
				foreach (KeyValuePair<float, float> g in growths)
					if (g.Key <= c.TopF + 0.5F) shift += g.Value;
				float x = c.LeftF;
				float y = noBounds && any ? prevBottom : c.TopF + shift;
				float w = c.WidthF > 0 ? c.WidthF : Math.Max(1F, width - x);
				Laid l = new Laid { Control = c };
				float h = LayoutControl(c, w, l, raise);
				l.Rect = new RectangleF(x, y, w, h);
				result.Add(l);
				if (c.HeightF > 0 && h > c.HeightF) growths.Add(new KeyValuePair<float, float>(c.BottomF, h - c.HeightF));
				prevBottom = y + h;
				bottom = Math.Max(bottom, prevBottom);
				any = true;
				if (raise) c.DoAfterPrint();
			}
			return bottom;
		}

		/// <summary>Lays one control (and what it holds) out at <paramref name="width"/>; returns its height.</summary>
		private float LayoutControl(XRControl c, float width, Laid l, bool raise)
		{
			float own = c.HeightF;
			if (c is XRTable table)
			{
				float y = 0F;
				int n = table.Rows.Count;
				foreach (XRControl rc in table.Controls)
				{
					XRTableRow row = rc as XRTableRow;
					if (row == null || !row.Visible) continue;
					float rh = row.HeightF > 0 ? row.HeightF : (own > 0 && n > 0 ? own / n : 0F);
					row.ArrangeCells(width, rh);
					Laid lr = new Laid { Control = row };
					float need = rh;
					foreach (XRControl cell in row.Controls)
					{
						if (!cell.Visible) continue;
						if (raise && (!cell.DoBeforePrint() || !cell.Visible)) continue;
						Laid lc = new Laid { Control = cell };
						float ch = LayoutControl(cell, cell.WidthF, lc, raise);
						lc.Rect = new RectangleF(cell.LeftF, 0F, cell.WidthF, ch);
						lr.Children.Add(lc);
						need = Math.Max(need, ch);
						if (raise) cell.DoAfterPrint();
					}
					foreach (Laid lc in lr.Children) lc.Rect.Height = need;
					lr.Rect = new RectangleF(0F, y, width, need);
					l.Children.Add(lr);
					y += need;
				}
				return Math.Max(y, c.CanGrow ? 0F : own);
			}
			if (c is XRSubreport sub)
			{
				float h = sub.ReportSource != null ? LayoutSubreport(sub.ReportSource, width, l) : 0F;
				return c.CanGrow ? Math.Max(own, h) : own;
			}
			if (c.Controls.Count > 0)
			{
				float inner = LayoutChildren(c, width, l.Children, raise);
				return own <= 0 || (c.CanGrow && inner > own) ? inner : own;
			}
			float m = c.MeasureContentHeight(FGraphics, width);
			if (own <= 0) return m;
			if (c.CanGrow && m > own) return m;
			if (c.CanShrink && m < own) return m;
			return own;
		}

		/// <summary>Stacks the bands of a subreport (report header, rows, report footer) at <paramref name="width"/>.</summary>
		private float LayoutSubreport(XtraReport rep, float width, Laid l)
		{
			// Only the report header, detail and report footer bands of the source report are laid
			// out here. Its group, page and detail report bands are left out, unlike DevExpress,
			// which prints a subreport's source with all of its bands.
			if (!rep.RaiseBeforePrint()) return 0F;
			float y = 0F;
			Action<Band> add = b =>
			{
				if (!b.Visible || !b.DoBeforePrint() || !b.Visible) return;
				List<Laid> kids = new List<Laid>();
				float h = Math.Max(b.HeightF, LayoutChildren(b, width, kids, true));
				Laid lb = new Laid { Control = b, Rect = new RectangleF(0F, y, width, h), Children = kids };
				l.Children.Add(lb);
				y += h;
				b.DoAfterPrint();
			};
			foreach (ReportHeaderBand b in rep.Bands.OfType<ReportHeaderBand>()) add(b);
			List<object> rows = rep.GetDataRows();
			bool bound = rows != null;
			if (!bound) rows = new List<object> { null };
			for (int i = 0; i < rows.Count; i++)
			{
				rep.SetCurrentRow(i, rows[i], bound ? rows.Count : 0);
				foreach (DetailBand b in rep.Bands.OfType<DetailBand>()) add(b);
			}
			foreach (ReportFooterBand b in rep.Bands.OfType<ReportFooterBand>()) add(b);
			rep.SetCurrentRow(-1, null, 0);
			rep.RaiseAfterPrint();
			return y;
		}

		#endregion

		/// <summary>Puts laid-out controls on the current page, offset by (<paramref name="x"/>, <paramref name="y"/>).</summary>
		private void Emit(List<Laid> items, float x, float y)
		{
			foreach (Laid l in items)
			{
				RectangleF r = new RectangleF(l.Rect.X + x, l.Rect.Y + y, l.Rect.Width, l.Rect.Height);
				if (!(l.Control is Band)) FPage.Items.Add(l.Control.Snapshot(r));
				Emit(l.Children, r.X, r.Y);
			}
		}
	}
}
