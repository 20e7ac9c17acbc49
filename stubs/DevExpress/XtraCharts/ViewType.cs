// Stands in for DevExpress.XtraCharts.ViewType: the kinds of series views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	/// <summary>
	/// Member values differ from the DevExpress enum's.
	/// </summary>
	public enum ViewType
	{
		Bar = 0,
		StackedBar,
		FullStackedBar,
		Pie,
		Doughnut,
		Point,
		Line,
		StepLine,
		Spline,
		Area,
		RangeBar,
		SideBySideRangeBar,
		OverlappedRangeBar,
		SideBySideBar
	}
}
