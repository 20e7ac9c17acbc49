// Stands in for DevExpress.XtraCharts.PercentOptions: whether a pie value shows as its percent of the whole.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PercentOptions : ChartElement
	{
		public PercentOptions() { ValueAsPercent = true; PercentageAccuracy = 2; }

		public bool ValueAsPercent { get; set; }
		public int PercentageAccuracy { get; set; }
	}
}
