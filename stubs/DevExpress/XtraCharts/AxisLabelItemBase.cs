// Stands in for DevExpress.XtraCharts.AxisLabelItemBase: one label along an axis, as its custom-draw handler sees it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class AxisLabelItemBase
	{
		internal AxisLabelItemBase(AxisBase axis, object axisValue, string text, Color textColor, Font font)
		{
			Axis = axis;
			AxisValue = axisValue;
			Text = text;
			TextColor = textColor;
			Font = font;
		}

		public AxisBase Axis { get; private set; }
		public object AxisValue { get; private set; }
		public string Text { get; set; }
		public Color TextColor { get; set; }
		public Font Font { get { return FFont; } set { FFont = value ?? ChartElement.DefaultElementFont; } } // no font: the default
		private Font FFont = ChartElement.DefaultElementFont;
	}
}
