// Stands in for DevExpress.XtraCharts.CustomDrawAxisLabelEventArgs: the arguments of ChartControl.CustomDrawAxisLabel: the label to draw.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class CustomDrawAxisLabelEventArgs : EventArgs
	{
		internal CustomDrawAxisLabelEventArgs(AxisLabelItemBase item) { Item = item; }

		public AxisLabelItemBase Item { get; private set; }
	}
}
