// Stands in for DevExpress.XtraCharts.ConstantLine: a line across the pane at a fixed axis value, with a title.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class ConstantLine : ChartElement
	{
		public ConstantLine() : this(string.Empty) { }

		public ConstantLine(string name) : this(name, 0D) { }

		public ConstantLine(string name, object axisValue)
		{
			Name = name;
			AxisValue = axisValue;
			Visible = true;
			Color = Color.Red;
			LineStyle = new LineStyle();
			Title = new ConstantLineTitle();
			Title.Text = name;
			ShowInLegend = true;
		}

		public string Name { get; set; }
		public object AxisValue { get; set; }
		public bool Visible { get; set; }
		public Color Color { get; set; }
		public LineStyle LineStyle { get; private set; }
		public ConstantLineTitle Title { get; private set; }
		public bool ShowInLegend { get; set; }
		public string LegendText { get; set; }
		public object Tag { get; set; }
	}
}
