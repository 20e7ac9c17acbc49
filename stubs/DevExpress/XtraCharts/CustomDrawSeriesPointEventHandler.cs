// Stands in for DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler: the handler of ChartControl.CustomDrawSeriesPoint.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);
}
