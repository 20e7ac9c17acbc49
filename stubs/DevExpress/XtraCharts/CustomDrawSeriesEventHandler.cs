// Stands in for DevExpress.XtraCharts.CustomDrawSeriesEventHandler: the handler of ChartControl.CustomDrawSeries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public delegate void CustomDrawSeriesEventHandler(object sender, CustomDrawSeriesEventArgs e);
}
