// Stands in for DevExpress.XtraCharts.BarDrawOptions: how a bar is drawn: colour, fill and border.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class BarDrawOptions : DrawOptions
	{
		public RectangleFillStyle FillStyle { get; set; }
		public RectangularBorder Border { get; set; }
	}
}
