// Stands in for DevExpress.XtraCharts.SecondaryAxisX: an extra argument axis of an XY diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SecondaryAxisX : AxisXBase
	{
		public SecondaryAxisX() { }

		public SecondaryAxisX(string name) { Name = name; }
	}
}
