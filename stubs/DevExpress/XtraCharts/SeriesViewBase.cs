// Stands in for DevExpress.XtraCharts.SeriesViewBase: the base of series views: how a series draws (colour, and the kind of view).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class SeriesViewBase : ChartElement
	{
		private Color FColor = Color.Empty;

		public Color Color
		{
			get { return FColor; }
			set { FColor = value; Changed(); }
		}

		public Series Series { get { return OwnerElement as Series; } }

		internal abstract ViewType Kind { get; }

		internal virtual SeriesLabelBase CreateLabel() { return new SideBySideBarSeriesLabel(); }

		/// <summary>
		/// Doughnut gives a pie view, StepLine and Spline a line view, Area a bar view; DevExpress
		/// has its own view for each.
		/// </summary>
		internal static SeriesViewBase Create(ViewType type)
		{
			switch (type)
			{
				case ViewType.Pie: return new PieSeriesView();
				case ViewType.Doughnut: return new PieSeriesView();
				case ViewType.Point: return new PointSeriesView();
				case ViewType.Line:
				case ViewType.StepLine:
				case ViewType.Spline: return new LineSeriesView();
				case ViewType.RangeBar:
				case ViewType.SideBySideRangeBar: return new SideBySideRangeBarSeriesView();
				case ViewType.OverlappedRangeBar: return new OverlappedRangeBarSeriesView();
				default: return new SideBySideBarSeriesView();
			}
		}
	}
}
