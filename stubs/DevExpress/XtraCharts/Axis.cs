// Stands in for DevExpress.XtraCharts.Axis: an axis of an XY diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class Axis : Axis2D
	{
	}
}
