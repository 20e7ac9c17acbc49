// Stands in for DevExpress.XtraCharts.SideBySideBarSeriesView: bars standing side by side, one per series, at each argument.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SideBySideBarSeriesView : BarSeriesView
	{
		internal override ViewType Kind { get { return ViewType.SideBySideBar; } }
	}
}
