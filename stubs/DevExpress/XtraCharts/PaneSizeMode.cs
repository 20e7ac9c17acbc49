// Stands in for DevExpress.XtraCharts.PaneSizeMode: how a pane's size is given.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum PaneSizeMode
	{
		UseWeight = 0,
		UseSizeInPixels = 1
	}
}
