// Stands in for DevExpress.XtraCharts.XYDiagramPaneBase: a pane of an XY diagram: a plot area with its own background and size.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class XYDiagramPaneBase : ChartElement
	{
		protected XYDiagramPaneBase()
		{
			Name = string.Empty;
			BackColor = Color.Empty;
			BorderVisible = true;
			BorderColor = Color.FromArgb(180, 180, 180);
			Weight = 1D;
			Visible = true;
			FillStyle = new RectangleFillStyle();
		}

		public string Name { get; set; }
		public Color BackColor { get; set; }
		public bool BorderVisible { get; set; }
		public Color BorderColor { get; set; }
		public PaneSizeMode SizeMode { get; set; }
		public int SizeInPixels { get; set; }
		public double Weight { get; set; }
		public bool Visible { get; set; }
		public RectangleFillStyle FillStyle { get; private set; }
		public DefaultBoolean EnableAxisXScrolling { get; set; }
		public DefaultBoolean EnableAxisYScrolling { get; set; }
		public DefaultBoolean EnableAxisXZooming { get; set; }
		public DefaultBoolean EnableAxisYZooming { get; set; }
		public object Tag { get; set; }

		public override string ToString() { return Name; }
	}
}
