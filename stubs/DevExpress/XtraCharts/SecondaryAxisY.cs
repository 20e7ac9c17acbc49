// Stands in for DevExpress.XtraCharts.SecondaryAxisY: an extra value axis of an XY diagram (drawn on the far side by default).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SecondaryAxisY : AxisYBase
	{
		public SecondaryAxisY() { Alignment = AxisAlignment.Far; GridLines.Visible = false; }

		public SecondaryAxisY(string name) : this() { Name = name; }
	}
}
