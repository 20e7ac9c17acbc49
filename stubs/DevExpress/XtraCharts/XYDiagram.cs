// Stands in for DevExpress.XtraCharts.XYDiagram: the diagram of bars, lines, points and range bars: an X axis, a Y axis, secondary axes and panes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class XYDiagram : XYDiagram2D
	{
		public XYDiagram()
		{
			AxisX = new AxisX { OwnerElement = this };
			AxisY = new AxisY { OwnerElement = this };
			SecondaryAxesX = new SecondaryAxisXCollection(this);
			SecondaryAxesY = new SecondaryAxisYCollection(this);
		}

		public AxisX AxisX { get; private set; }
		public AxisY AxisY { get; private set; }
		public SecondaryAxisXCollection SecondaryAxesX { get; private set; }
		public SecondaryAxisYCollection SecondaryAxesY { get; private set; }
	}
}
