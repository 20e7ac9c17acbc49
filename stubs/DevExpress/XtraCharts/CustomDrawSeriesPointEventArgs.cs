// Stands in for DevExpress.XtraCharts.CustomDrawSeriesPointEventArgs: the arguments of ChartControl.CustomDrawSeriesPoint: the point, its colour and its label text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class CustomDrawSeriesPointEventArgs : CustomDrawSeriesEventArgsBase
	{
		internal CustomDrawSeriesPointEventArgs(Series series, SeriesPoint point, DrawOptions seriesDrawOptions, DrawOptions legendDrawOptions, string labelText)
			: base(series, seriesDrawOptions, legendDrawOptions)
		{
			SeriesPoint = point;
			LabelText = labelText;
			SecondLabelText = string.Empty;
		}

		public SeriesPoint SeriesPoint { get; private set; }
		public string LabelText { get; set; }
		public string SecondLabelText { get; set; }
	}
}
