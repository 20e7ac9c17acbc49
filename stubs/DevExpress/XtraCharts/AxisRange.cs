// Stands in for DevExpress.XtraCharts.AxisRange: the span of an axis (the older single range of an axis).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class AxisRange : Range
	{
	}
}
