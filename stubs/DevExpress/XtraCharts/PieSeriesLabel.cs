// Stands in for DevExpress.XtraCharts.PieSeriesLabel: the labels of pie slices: inside, outside or in two columns beside the pie.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PieSeriesLabel : SeriesLabelBase
	{
		public PieSeriesLabel() { PointOptions = new PiePointOptions(); }

		public PieSeriesLabelPosition Position { get; set; }
	}
}
