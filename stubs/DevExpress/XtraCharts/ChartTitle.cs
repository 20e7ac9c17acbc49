// Stands in for DevExpress.XtraCharts.ChartTitle: a title over (or beside) the chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class ChartTitle : Title
	{
		public ChartTitle()
		{
			Visible = true;
			Visibility = DefaultBoolean.Default;
			Dock = ChartTitleDockStyle.Top;
			Alignment = StringAlignment.Center;
			Font = new Font("Tahoma", 12F);
			Text = string.Empty;
			Indent = 5;
		}

		public DefaultBoolean Visibility { get; set; }
		public ChartTitleDockStyle Dock { get; set; }
		public StringAlignment Alignment { get; set; }
		public bool WordWrap { get; set; }
		public int Indent { get; set; }

		internal bool Shown { get { return Visibility == DefaultBoolean.Default ? Visible : Visibility == DefaultBoolean.True; } }
	}
}
