// Stands in for DevExpress.XtraCharts.PieDrawOptions: how a pie slice is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PieDrawOptions : DrawOptions
	{
		public RectangleFillStyle FillStyle { get; set; }
		public RectangularBorder Border { get; set; }
	}
}
