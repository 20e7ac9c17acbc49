// Stands in for DevExpress.XtraCharts.FillOptionsBase: the options of a fill mode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class FillOptionsBase : ChartElement
	{
		public Color Color2 { get; set; }
	}
}
