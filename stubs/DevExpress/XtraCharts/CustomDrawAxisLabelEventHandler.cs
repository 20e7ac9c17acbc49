// Stands in for DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler: the handler of ChartControl.CustomDrawAxisLabel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public delegate void CustomDrawAxisLabelEventHandler(object sender, CustomDrawAxisLabelEventArgs e);
}
