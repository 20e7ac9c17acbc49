// Stands in for DevExpress.XtraCharts.ControlCoordinatesVisibility: whether a mapped point lies in its pane.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum ControlCoordinatesVisibility
	{
		Visible = 0,
		Hidden = 1,
		Undefined = 2
	}
}
