// Stands in for DevExpress.XtraCharts.CustomDrawSeriesEventArgsBase: what a chart hands its custom-draw handlers: the series and how it is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class CustomDrawSeriesEventArgsBase : EventArgs
	{
		internal CustomDrawSeriesEventArgsBase(Series series, DrawOptions seriesDrawOptions, DrawOptions legendDrawOptions)
		{
			Series = series;
			SeriesDrawOptions = seriesDrawOptions;
			LegendDrawOptions = legendDrawOptions;
			LegendMarkerVisible = true;
			LegendTextVisible = true;
		}

		public Series Series { get; private set; }
		public DrawOptions SeriesDrawOptions { get; private set; }
		public DrawOptions LegendDrawOptions { get; private set; }
		public string LegendText { get; set; }
		public bool LegendMarkerVisible { get; set; }
		public bool LegendTextVisible { get; set; }
	}
}
