// Stands in for DevExpress.XtraCharts.AxisXBase: the base of X (argument) axes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class AxisXBase : Axis
	{
	}
}
