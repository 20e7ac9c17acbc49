// Stands in for DevExpress.XtraCharts.XYDiagram2D: a two-dimensional diagram with axes and panes; it maps values to points of the chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class XYDiagram2D : Diagram
	{
		protected XYDiagram2D()
		{
			DefaultPane = new XYDiagramDefaultPane { OwnerElement = this };
			Panes = new XYDiagramPaneCollection(this);
			PaneDistance = 10;
		}

		public XYDiagramDefaultPane DefaultPane { get; private set; }
		public XYDiagramPaneCollection Panes { get; private set; }
		public PaneLayoutDirection PaneLayoutDirection { get; set; }
		public int PaneDistance { get; set; }
		public System.Windows.Forms.Padding Margins { get; set; }
		public bool EnableAxisXScrolling { get; set; }
		public bool EnableAxisYScrolling { get; set; }
		public bool EnableAxisXZooming { get; set; }
		public bool EnableAxisYZooming { get; set; }

		/// <summary>The geometry of the last drawing, for mapping values to points.</summary>
		internal ChartLayout LastLayout;

		/// <summary>The point of the chart where (<paramref name="argument"/>, <paramref name="value"/>) was last drawn on these axes.</summary>
		public ControlCoordinates DiagramToPoint(object argument, object value, Axis2D axisX, Axis2D axisY)
		{
			ChartLayout l = LastLayout;
			if (l == null) return new ControlCoordinates(Point.Empty, ControlCoordinatesVisibility.Undefined);
			return l.ToPoint(argument, value, axisX as AxisXBase, axisY as AxisYBase);
		}

		public ControlCoordinates DiagramToPoint(object argument, object value)
		{
			return DiagramToPoint(argument, value, null, null);
		}

	}
}
