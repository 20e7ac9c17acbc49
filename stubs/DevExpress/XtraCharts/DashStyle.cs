// Stands in for DevExpress.XtraCharts.DashStyle: the dash pattern of a chart line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum DashStyle
	{
		Empty = 0,
		Solid,
		Dash,
		Dot,
		DashDot,
		DashDotDot
	}
}
