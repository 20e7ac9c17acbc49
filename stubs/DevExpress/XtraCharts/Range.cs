// Stands in for DevExpress.XtraCharts.Range: the span of an axis: automatic (from the data) or from MinValue to MaxValue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class Range : ChartElement
	{
		private object FMin, FMax;

		public Range()
		{
			Auto = true;
			AutoSideMargins = true;
		}

		public bool Auto { get; set; }
		public bool AutoSideMargins { get; set; }
		public double SideMarginsValue { get; set; }

		/// <summary>The span the axis had when last drawn (what an automatic range reports).</summary>
		internal double ActualMin = double.NaN, ActualMax = double.NaN;

		/// <summary>The lower end: the one set, else the one the last drawing used.</summary>
		public object MinValue
		{
			get { return FMin ?? (object)(double.IsNaN(ActualMin) ? 0D : ActualMin); }
			set { FMin = AsNumber(value); Auto = false; Changed(); }
		}

		/// <summary>The upper end: the one set, else the one the last drawing used.</summary>
		public object MaxValue
		{
			get { return FMax ?? (object)(double.IsNaN(ActualMax) ? 1D : ActualMax); }
			set { FMax = AsNumber(value); Auto = false; Changed(); }
		}

		/// <summary>A number set as an end is kept as a double, as the axis reads it back.</summary>
		private static object AsNumber(object v)
		{
			return v is IConvertible && !(v is string) && !(v is DateTime) ? Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture) : v;
		}

		public string MinValueSerializable
		{
			get { return Convert.ToString(FMin, System.Globalization.CultureInfo.InvariantCulture); }
			set { MinValue = ParseSerializable(value); }
		}

		public string MaxValueSerializable
		{
			get { return Convert.ToString(FMax, System.Globalization.CultureInfo.InvariantCulture); }
			set { MaxValue = ParseSerializable(value); }
		}

		private static object ParseSerializable(string s)
		{
			double d;
			if (double.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d)) return d;
			return s;
		}

		public void SetMinMaxValues(object minValue, object maxValue)
		{
			FMin = minValue;
			FMax = maxValue;
			Auto = false;
			Changed();
		}

		public void SetInternalMinMaxValues(double min, double max)
		{
			SetMinMaxValues(min, max);
		}

		/// <summary>The fixed span, when this range is not automatic and both ends are numbers.</summary>
		internal bool TryGetFixed(out double min, out double max)
		{
			min = ChartMath.ToDouble(FMin);
			max = ChartMath.ToDouble(FMax);
			return !Auto && !double.IsNaN(min) && !double.IsNaN(max) && max > min;
		}
	}
}
