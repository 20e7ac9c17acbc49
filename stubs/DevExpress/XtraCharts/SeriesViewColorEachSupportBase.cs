// Stands in for DevExpress.XtraCharts.SeriesViewColorEachSupportBase: a series view that can give each point its own palette colour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class SeriesViewColorEachSupportBase : SeriesViewBase
	{
		public bool ColorEach { get; set; }

		/// <summary>The X axis the series is drawn against (null: the diagram's primary one).</summary>
		public AxisXBase AxisX { get; set; }

		/// <summary>The Y axis the series is drawn against (null: the diagram's primary one).</summary>
		public AxisYBase AxisY { get; set; }

		/// <summary>The pane the series is drawn in (null: the diagram's default pane).</summary>
		public XYDiagramPaneBase Pane { get; set; }
	}
}
