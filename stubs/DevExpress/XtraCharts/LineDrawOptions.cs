// Stands in for DevExpress.XtraCharts.LineDrawOptions: how a line and its markers are drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class LineDrawOptions : PointDrawOptions
	{
		public LineStyle LineStyle { get; set; }
	}
}
