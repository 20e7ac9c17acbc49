// Stands in for DevExpress.XtraCharts.LayoutDirection: the direction pies follow in a simple diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum LayoutDirection
	{
		Horizontal = 0,
		Vertical = 1
	}
}
