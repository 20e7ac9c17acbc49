// Stands in for DevExpress.XtraCharts.RangeBarLabelKind: which ends of a range bar get labels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum RangeBarLabelKind
	{
		TwoLabels = 0,
		OneLabel = 1,
		MaxValueLabel = 2,
		MinValueLabel = 3
	}
}
