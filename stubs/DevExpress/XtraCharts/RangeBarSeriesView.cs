// Stands in for DevExpress.XtraCharts.RangeBarSeriesView: the base of range bar views: each bar spans from its point's first value to its second.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class RangeBarSeriesView : BarSeriesView
	{
		protected RangeBarSeriesView()
		{
			MinValueMarker = new Marker();
			MaxValueMarker = new Marker();
			MinValueMarkerVisibility = DefaultBoolean.False;
			MaxValueMarkerVisibility = DefaultBoolean.False;
		}

		public Marker MinValueMarker { get; private set; }
		public Marker MaxValueMarker { get; private set; }
		public DefaultBoolean MinValueMarkerVisibility { get; set; }
		public DefaultBoolean MaxValueMarkerVisibility { get; set; }
		internal override SeriesLabelBase CreateLabel() { return new RangeBarSeriesLabel(); }
	}
}
