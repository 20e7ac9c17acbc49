// Stands in for DevExpress.XtraCharts.Shadow: the shadow of a chart part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class Shadow : ChartElement
	{
		public bool Visible { get; set; }
		public Color Color { get; set; }
		public int Size { get; set; }
	}
}
