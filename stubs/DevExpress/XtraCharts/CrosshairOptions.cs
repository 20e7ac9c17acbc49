// Stands in for DevExpress.XtraCharts.CrosshairOptions: the options of the crosshair cursor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class CrosshairOptions : ChartElement
	{
		public bool ShowArgumentLabels { get; set; }
		public bool ShowValueLabels { get; set; }
		public bool ShowCrosshairLabels { get; set; }
		public bool HighlightPoints { get; set; }
	}
}
