// Stands in for DevExpress.XtraCharts.PaletteScaleMode: how a palette gives colours when there are more items than colours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum PaletteScaleMode
	{
		Repeat = 0,
		Extrapolate = 1
	}
}
