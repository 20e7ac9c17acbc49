// Stands in for DevExpress.XtraCharts.FillMode: how a chart shape is filled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum FillMode
	{
		Empty = 0,
		Solid = 1,
		Gradient = 2,
		Hatch = 3
	}
}
