// Stands in for DevExpress.XtraCharts.SideBySideRangeBarSeriesView: range bars of the series standing side by side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SideBySideRangeBarSeriesView : RangeBarSeriesView
	{
		internal override ViewType Kind { get { return ViewType.SideBySideRangeBar; } }
	}
}
