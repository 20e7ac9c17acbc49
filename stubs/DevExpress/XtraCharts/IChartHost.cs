// Part of the stand-in for DevExpress.XtraCharts: what holds a chart model: a chart control or a report chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	internal interface IChartHost
	{
		ChartCore Core { get; }
		void OnChartChanged();
	}
}
