// Stands in for DevExpress.XtraCharts.OverlappedRangeBarSeriesView: range bars of all series drawn over each other at the same place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class OverlappedRangeBarSeriesView : RangeBarSeriesView
	{
		internal override ViewType Kind { get { return ViewType.OverlappedRangeBar; } }
	}
}
