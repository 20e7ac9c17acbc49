// Stands in for DevExpress.XtraCharts.AxisAlignment: the side of the pane an axis stands on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum AxisAlignment
	{
		Near = 0,
		Far = 1,
		Zero = 2
	}
}
