// Stands in for DevExpress.XtraCharts.ControlCoordinates: a point of the chart control, and whether it lies in the pane.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class ControlCoordinates
	{
		public ControlCoordinates(Point point, ControlCoordinatesVisibility visibility)
		{
			Point = point;
			Visibility = visibility;
		}

		public Point Point { get; private set; }
		public ControlCoordinatesVisibility Visibility { get; private set; }
	}
}
