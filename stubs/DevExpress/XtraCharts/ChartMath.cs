// Part of the stand-in for DevExpress.XtraCharts: number helpers of the chart drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	internal static class ChartMath
	{
		internal static double ToDouble(object v)
		{
			if (v == null) return double.NaN;
			if (v is DateTime d) return d.ToOADate();
			if (v is IConvertible)
			{
				try { return Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture); }
				catch (FormatException) { }
				catch (InvalidCastException) { }
				double r;
				if (double.TryParse(v.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out r)) return r;
			}
			return double.NaN;
		}

		internal static bool IsNumeric(object v)
		{
			return v is double || v is float || v is int || v is long || v is decimal || v is short || v is byte || v is uint || v is ulong;
		}

		/// <summary>A round step that splits <paramref name="range"/> into about <paramref name="count"/> parts.</summary>
		internal static double NiceStep(double range, int count)
		{
			if (range <= 0 || double.IsNaN(range) || double.IsInfinity(range)) return 1D;
			double raw = range / Math.Max(1, count);
			double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			double n = raw / mag;
			double step = n < 1.5 ? 1 : n < 3 ? 2 : n < 7 ? 5 : 10;
			return step * mag;
		}
	}
}
