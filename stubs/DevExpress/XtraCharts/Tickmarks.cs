// Stands in for DevExpress.XtraCharts.Tickmarks: the tick marks of an axis.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class Tickmarks : ChartElement
	{
		public Tickmarks()
		{
			Visible = true;
			MinorVisible = true;
			Length = 5;
			Thickness = 1;
		}

		public bool Visible { get; set; }
		public bool MinorVisible { get; set; }
		public int Length { get; set; }
		public int Thickness { get; set; }
	}
}
