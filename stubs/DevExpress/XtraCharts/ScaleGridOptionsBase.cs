// Stands in for DevExpress.XtraCharts.ScaleGridOptionsBase: how an axis places its grid: automatically or every GridSpacing units.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class ScaleGridOptionsBase : ChartElement
	{
		protected ScaleGridOptionsBase()
		{
			AutoGrid = true;
			GridSpacing = 1D;
		}

		public bool AutoGrid { get; set; }
		public double GridSpacing { get; set; }
	}
}
