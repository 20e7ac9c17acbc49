// Stands in for DevExpress.XtraCharts.PointDrawOptions: how a point marker is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PointDrawOptions : DrawOptions
	{
		public Marker Marker { get; set; }
	}
}
