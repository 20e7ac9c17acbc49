// Stands in for DevExpress.XtraCharts.Strip: a band across the pane between two axis values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class Strip : ChartElement
	{
		public Strip() : this(string.Empty, 0D, 0D) { }

		public Strip(string name, object minValue, object maxValue)
		{
			Name = name;
			MinLimit = minValue;
			MaxLimit = maxValue;
			Visible = true;
			Color = Color.FromArgb(60, Color.Gray);
		}

		public string Name { get; set; }
		public object MinLimit { get; set; }
		public object MaxLimit { get; set; }
		public bool Visible { get; set; }
		public Color Color { get; set; }
	}
}
