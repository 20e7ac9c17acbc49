// Stands in for DevExpress.XtraCharts.BarSeriesLabelPosition: where a bar label stands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum BarSeriesLabelPosition
	{
		Top = 0,
		Center = 1,
		TopInside = 2,
		BottomInside = 3,
		Auto = 4
	}
}
