// Stands in for DevExpress.XtraCharts.HatchFillOptions: the hatch style of a hatched fill.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class HatchFillOptions : FillOptionsBase
	{
		public HatchFillOptions() { HatchStyle = HatchStyle.BackwardDiagonal; }

		public HatchStyle HatchStyle { get; set; }
	}
}
