// Stands in for DevExpress.XtraCharts.Diagram: the base of chart diagrams (the area series draw on).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class Diagram : ChartElement
	{
		public object Tag { get; set; }
	}
}
