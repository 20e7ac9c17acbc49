// Stands in for DevExpress.XtraCharts.PiePointOptions: how a pie label writes a point; values may show as percents of the pie.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PiePointOptions : PointOptions
	{
		public PiePointOptions() { PercentOptions = new PercentOptions(); }

		public PercentOptions PercentOptions { get; private set; }
	}
}
