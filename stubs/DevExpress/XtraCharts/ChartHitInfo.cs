// Stands in for DevExpress.XtraCharts.ChartHitInfo: what lies at a point of the chart: series, point, axis, legend, title, diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class ChartHitInfo
	{
		internal ChartHitInfo(Point hitPoint) { HitPoint = hitPoint; }

		public Point HitPoint { get; private set; }
		public Series Series { get; internal set; }
		public SeriesPoint SeriesPoint { get; internal set; }
		public AxisBase Axis { get; internal set; }
		public ChartTitle ChartTitle { get; internal set; }
		public Legend Legend { get; internal set; }
		public Diagram Diagram { get; internal set; }
		public XYDiagramPaneBase Pane { get; internal set; }
		public ConstantLine ConstantLine { get; internal set; }
		public AxisLabelItemBase AxisLabelItem { get; internal set; }

		/// <summary>The innermost element hit (point's series, axis, title, legend or diagram).</summary>
		public object HitObject
		{
			get
			{
				if (Series != null) return Series;
				if (ConstantLine != null) return ConstantLine;
				if (Axis != null) return Axis;
				if (ChartTitle != null) return ChartTitle;
				if (Legend != null) return Legend;
				if (Pane != null) return Pane;
				if (Diagram != null) return Diagram;
				return null;
			}
		}
	}
}
