// Stands in for DevExpress.XtraCharts.ScaleType: how a series reads its arguments or values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum ScaleType
	{
		Qualitative = 0,
		Numerical = 1,
		DateTime = 2,
		Auto = 3
	}
}
