// Stands in for DevExpress.XtraCharts.SeriesSelectionMode: what a click on a series selects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum SeriesSelectionMode
	{
		Point = 0,
		Series = 1,
		Argument = 2
	}
}
