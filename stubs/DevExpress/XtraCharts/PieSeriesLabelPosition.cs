// Stands in for DevExpress.XtraCharts.PieSeriesLabelPosition: where pie labels stand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum PieSeriesLabelPosition
	{
		Outside = 0,
		Inside = 1,
		Radial = 2,
		Tangent = 3,
		TwoColumns = 4
	}
}
