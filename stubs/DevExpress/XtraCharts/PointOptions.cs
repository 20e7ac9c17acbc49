// Stands in for DevExpress.XtraCharts.PointOptions: how a label writes a point: what it shows and how numbers look.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PointOptions : ChartElement
	{
		public PointOptions()
		{
			PointView = PointView.Values;
			ValueNumericOptions = new NumericOptions();
			ArgumentNumericOptions = new NumericOptions();
			Pattern = string.Empty;
			Separator = ": ";
		}

		public PointView PointView { get; set; }
		public NumericOptions ValueNumericOptions { get; private set; }
		public NumericOptions ArgumentNumericOptions { get; private set; }
		public string Pattern { get; set; }
		public string Separator { get; set; }
	}
}
