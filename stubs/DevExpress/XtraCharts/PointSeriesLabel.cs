// Stands in for DevExpress.XtraCharts.PointSeriesLabel: the labels of points and lines, above each point.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PointSeriesLabel : SeriesLabelBase
	{
		public int Angle { get; set; }
	}
}
