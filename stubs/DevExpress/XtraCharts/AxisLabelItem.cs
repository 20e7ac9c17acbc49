// Stands in for DevExpress.XtraCharts.AxisLabelItem: one label along an axis.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class AxisLabelItem : AxisLabelItemBase
	{
		internal AxisLabelItem(AxisBase axis, object axisValue, string text, Color textColor, Font font) : base(axis, axisValue, text, textColor, font) { }
	}
}
