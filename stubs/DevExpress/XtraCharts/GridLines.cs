// Stands in for DevExpress.XtraCharts.GridLines: the grid lines an axis draws across its pane.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class GridLines : ChartElement
	{
		public GridLines()
		{
			Color = Color.FromArgb(222, 222, 222);
			LineStyle = new LineStyle();
		}

		public bool Visible { get; set; }
		public bool MinorVisible { get; set; }
		public Color Color { get; set; }
		public LineStyle LineStyle { get; private set; }
	}
}
