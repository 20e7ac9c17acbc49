// Stands in for DevExpress.XtraCharts.Axis2D: an axis of a two-dimensional diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class Axis2D : AxisBase
	{
	}
}
