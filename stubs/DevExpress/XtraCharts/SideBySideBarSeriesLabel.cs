// Stands in for DevExpress.XtraCharts.SideBySideBarSeriesLabel: the labels of bars, above (or in) each bar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SideBySideBarSeriesLabel : SeriesLabelBase
	{
		public BarSeriesLabelPosition Position { get; set; }
		public int Indent { get; set; }
	}
}
