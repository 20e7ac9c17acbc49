// Stands in for DevExpress.XtraCharts.RangeBarSeriesLabel: the labels of range bars.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class RangeBarSeriesLabel : SeriesLabelBase
	{
		public RangeBarLabelKind Kind { get; set; }
		public int Indent { get; set; }
	}
}
