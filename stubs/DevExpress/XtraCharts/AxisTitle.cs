// Stands in for DevExpress.XtraCharts.AxisTitle: the title of an axis.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class AxisTitle : ChartElement
	{
		public AxisTitle()
		{
			Text = string.Empty;
			Font = new Font("Tahoma", 9F);
			Visibility = DefaultBoolean.Default;
			Alignment = StringAlignment.Center;
		}

		public string Text { get; set; }
		public Font Font { get; set; }
		public Color TextColor { get; set; }
		public bool Visible { get; set; }
		public DefaultBoolean Visibility { get; set; }
		public StringAlignment Alignment { get; set; }
		public bool Antialiasing { get; set; }
		public DefaultBoolean EnableAntialiasing { get; set; }

		internal bool Shown
		{
			get { return Visibility == DefaultBoolean.True || (Visibility == DefaultBoolean.Default && (Visible || !string.IsNullOrEmpty(Text))); }
		}
	}
}
