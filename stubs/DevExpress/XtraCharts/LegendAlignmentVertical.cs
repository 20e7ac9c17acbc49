// Stands in for DevExpress.XtraCharts.LegendAlignmentVertical: where the legend stands up and down the chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum LegendAlignmentVertical
	{
		TopOutside = 0,
		Top = 1,
		Center = 2,
		Bottom = 3,
		BottomOutside = 4
	}
}
