// Stands in for DevExpress.XtraCharts.PaneLayoutDirection: the direction the panes of an XY diagram follow.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum PaneLayoutDirection
	{
		Vertical = 0,
		Horizontal = 1
	}
}
