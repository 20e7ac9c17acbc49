// Stands in for DevExpress.XtraCharts.Marker: the marker drawn at a point: kind, size, colour, fill.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class Marker : ChartElement
	{
		public Marker()
		{
			Size = 8;
			Kind = MarkerKind.Circle;
			Visible = true;
			BorderVisible = true;
			FillStyle = new PolygonFillStyle();
		}

		public int Size { get; set; }
		public MarkerKind Kind { get; set; }
		public Color Color { get; set; }
		public Color BorderColor { get; set; }
		public bool BorderVisible { get; set; }
		public bool Visible { get; set; }
		public PolygonFillStyle FillStyle { get; private set; }
	}
}
