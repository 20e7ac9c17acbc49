// Stands in for DevExpress.XtraCharts.PointSeriesView: points drawn as markers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PointSeriesView : XYDiagramSeriesViewBase
	{
		public PointSeriesView()
		{
			PointMarkerOptions = new Marker();
		}

		public Marker PointMarkerOptions { get; private set; }
		internal override ViewType Kind { get { return ViewType.Point; } }
		internal override SeriesLabelBase CreateLabel() { return new PointSeriesLabel(); }
	}
}
