// Stands in for DevExpress.XtraCharts.AxisX: the primary argument axis of an XY diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class AxisX : AxisXBase
	{
	}
}
