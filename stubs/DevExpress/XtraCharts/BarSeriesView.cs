// Stands in for DevExpress.XtraCharts.BarSeriesView: the base of bar views: bar width (a share of the argument's slot), fill and border.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class BarSeriesView : XYDiagramSeriesViewBase
	{
		protected BarSeriesView()
		{
			BarWidth = 0.6D;
			FillStyle = new RectangleFillStyle();
			Border = new RectangularBorder();
		}

		public double BarWidth { get; set; }
		public RectangleFillStyle FillStyle { get; set; }
		public RectangularBorder Border { get; set; }
	}
}
