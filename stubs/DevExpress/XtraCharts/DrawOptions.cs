// Stands in for DevExpress.XtraCharts.DrawOptions: the colour a series (or point) is drawn with; CustomDraw handlers may change it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class DrawOptions
	{
		public Color Color { get; set; }
	}
}
