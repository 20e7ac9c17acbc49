// Stands in for DevExpress.XtraCharts.CustomDrawSeriesEventArgs: the arguments of ChartControl.CustomDrawSeries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class CustomDrawSeriesEventArgs : CustomDrawSeriesEventArgsBase
	{
		internal CustomDrawSeriesEventArgs(Series series, DrawOptions seriesDrawOptions, DrawOptions legendDrawOptions)
			: base(series, seriesDrawOptions, legendDrawOptions) { }
	}
}
