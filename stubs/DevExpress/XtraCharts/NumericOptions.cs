// Stands in for DevExpress.XtraCharts.NumericOptions: how a chart label writes numbers: format and precision.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class NumericOptions : ChartElement
	{
		public NumericOptions() { Precision = 2; }

		public NumericFormat Format { get; set; }
		public int Precision { get; set; }

		internal string Write(double v)
		{
			string p = Precision.ToString(System.Globalization.CultureInfo.InvariantCulture);
			switch (Format)
			{
				case NumericFormat.FixedPoint: return v.ToString("F" + p);
				case NumericFormat.Number: return v.ToString("N" + p);
				case NumericFormat.Percent: return v.ToString("P" + p);
				case NumericFormat.Currency: return v.ToString("C" + p);
				case NumericFormat.Scientific: return v.ToString("E" + p);
				default: return v.ToString("G");
			}
		}
	}
}
