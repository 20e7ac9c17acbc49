// Stands in for DevExpress.XtraCharts.AxisYBase: the base of Y (value) axes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class AxisYBase : Axis
	{
		protected AxisYBase() { GridLines.Visible = true; }
	}
}
