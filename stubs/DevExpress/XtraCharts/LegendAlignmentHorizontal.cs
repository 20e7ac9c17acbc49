// Stands in for DevExpress.XtraCharts.LegendAlignmentHorizontal: where the legend stands across the chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum LegendAlignmentHorizontal
	{
		LeftOutside = 0,
		Left = 1,
		Center = 2,
		Right = 3,
		RightOutside = 4
	}
}
