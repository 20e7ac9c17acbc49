// Stands in for DevExpress.XtraCharts.LineSeriesView: points joined by a line in argument order, with markers when MarkerVisibility is on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class LineSeriesView : XYDiagramSeriesViewBase
	{
		public LineSeriesView()
		{
			LineMarkerOptions = new Marker();
			LineStyle = new LineStyle();
			MarkerVisibility = DefaultBoolean.Default;
		}

		public Marker LineMarkerOptions { get; private set; }
		public LineStyle LineStyle { get; private set; }
		public DefaultBoolean MarkerVisibility { get; set; }
		internal override ViewType Kind { get { return ViewType.Line; } }
		internal override SeriesLabelBase CreateLabel() { return new PointSeriesLabel(); }
	}
}
