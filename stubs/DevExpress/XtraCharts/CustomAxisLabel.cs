// Stands in for DevExpress.XtraCharts.CustomAxisLabel: a label of the caller's own at a value of an axis.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class CustomAxisLabel : ChartElement
	{
		public CustomAxisLabel() : this(string.Empty, 0D) { }

		public CustomAxisLabel(string name) : this(name, 0D) { }

		public CustomAxisLabel(string name, object axisValue)
		{
			Name = name;
			AxisValue = axisValue;
			Visible = true;
		}

		public string Name { get; set; }
		public object AxisValue { get; set; }
		public bool Visible { get; set; }
		public Color TextColor { get; set; }
	}
}
