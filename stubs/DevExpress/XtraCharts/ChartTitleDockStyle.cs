// Stands in for DevExpress.XtraCharts.ChartTitleDockStyle: the side of the chart a title stands on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum ChartTitleDockStyle
	{
		Top = 0,
		Bottom = 1,
		Left = 2,
		Right = 3
	}
}
