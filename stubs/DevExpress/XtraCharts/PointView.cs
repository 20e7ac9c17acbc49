// Stands in for DevExpress.XtraCharts.PointView: which parts of a point a label shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum PointView
	{
		Values = 0,
		Argument = 1,
		ArgumentAndValues = 2,
		SeriesName = 3,
		Undefined = 4
	}
}
