// Stands in for DevExpress.XtraCharts.AxisLabelResolveOverlappingOptions: how overlapping axis labels are moved apart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class AxisLabelResolveOverlappingOptions : ChartElement
	{
		public AxisLabelResolveOverlappingOptions() { AllowHide = true; }

		public bool AllowStagger { get; set; }
		public bool AllowRotate { get; set; }
		public bool AllowHide { get; set; }
	}
}
