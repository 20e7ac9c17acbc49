// Stands in for DevExpress.XtraCharts.PieSeriesView: a pie: one slice per point, sized by its value, each in its own palette colour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PieSeriesView : SeriesViewColorEachSupportBase
	{
		public PieSeriesView()
		{
			ColorEach = true;
			Border = new RectangularBorder();
			FillStyle = new RectangleFillStyle();
		}

		public RectangularBorder Border { get; private set; }
		public RectangleFillStyle FillStyle { get; private set; }

		/// <summary>The smallest pie diameter, as a percent of the room it has.</summary>
		public double MinAllowedSizePercentage { get; set; }
		public bool RuntimeExploding { get; set; }
		internal override ViewType Kind { get { return ViewType.Pie; } }
		internal override SeriesLabelBase CreateLabel() { return new PieSeriesLabel(); }
	}
}
