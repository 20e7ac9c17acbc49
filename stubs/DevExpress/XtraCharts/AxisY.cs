// Stands in for DevExpress.XtraCharts.AxisY: the primary value axis of an XY diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class AxisY : AxisYBase
	{
	}
}
