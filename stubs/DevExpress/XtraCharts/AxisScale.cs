// Part of the stand-in for DevExpress.XtraCharts: how one axis maps its values to pixels in one pane: numeric span or categories.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	internal sealed class AxisScale
	{
		internal AxisBase Axis;
		internal bool Qualitative;
		internal List<string> Categories = new List<string>();
		internal double Min, Max;
		internal float From, To;

		/// <summary>The axis coordinate of an argument or value (a category's index for qualitative axes).</summary>
		internal double Coord(object v)
		{
			if (Qualitative)
			{
				int i = Categories.IndexOf(Convert.ToString(v is IFormattable f ? f.ToString(null, System.Globalization.CultureInfo.CurrentCulture) : v));
				return i;
			}
			return ChartMath.ToDouble(v);
		}

		internal float ToPixel(double c)
		{
			if (Max <= Min) return From;
			double t = (c - Min) / (Max - Min);
			if (Axis != null && Axis.Reverse) t = 1 - t;
			return (float)(From + t * (To - From));
		}

		/// <summary>Pixels per axis unit (absolute).</summary>
		internal float UnitPixels { get { return Max > Min ? Math.Abs((To - From) / (float)(Max - Min)) : Math.Abs(To - From); } }
	}
}
