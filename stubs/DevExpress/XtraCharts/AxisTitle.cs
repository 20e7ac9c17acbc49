// Stands in for DevExpress.XtraCharts.AxisTitle: the title of an axis.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class AxisTitle : Title
	{
		public AxisTitle()
		{
			Text = string.Empty;
			Font = new Font("Tahoma", 9F);
			Visibility = DefaultBoolean.Default;
			Alignment = StringAlignment.Center;
		}

		public DefaultBoolean Visibility { get; set; }
		public StringAlignment Alignment { get; set; }

		internal bool Shown
		{
			get { return Visibility == DefaultBoolean.True || (Visibility == DefaultBoolean.Default && (Visible || !string.IsNullOrEmpty(Text))); }
		}
	}
}
