// Stands in for DevExpress.XtraCharts.LineStyle: the style of a line: thickness and dash style.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class LineStyle : ChartElement
	{
		public LineStyle()
		{
			Thickness = 1;
			DashStyle = DashStyle.Solid;
		}

		public int Thickness { get; set; }
		public DashStyle DashStyle { get; set; }
		public LineJoin LineJoin { get; set; }
	}
}
