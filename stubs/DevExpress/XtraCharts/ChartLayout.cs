// Part of the stand-in for DevExpress.XtraCharts: the geometry of an XY diagram's last drawing: panes and the scales of their axes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	internal sealed class ChartLayout
	{
		internal sealed class PaneGeometry
		{
			internal XYDiagramPaneBase Pane;
			internal RectangleF Plot;
			internal Dictionary<AxisBase, AxisScale> X = new Dictionary<AxisBase, AxisScale>();
			internal Dictionary<AxisBase, AxisScale> Y = new Dictionary<AxisBase, AxisScale>();
		}

		internal readonly List<PaneGeometry> Panes = new List<PaneGeometry>();
		internal XYDiagram Diagram;

		internal ControlCoordinates ToPoint(object argument, object value, AxisXBase axisX, AxisYBase axisY)
		{
			AxisBase ax = (AxisBase)axisX ?? Diagram.AxisX, ay = (AxisBase)axisY ?? Diagram.AxisY;
			foreach (PaneGeometry pg in Panes)
			{
				AxisScale sx, sy;
				if (!pg.X.TryGetValue(ax, out sx) || !pg.Y.TryGetValue(ay, out sy)) continue;
				float px = sx.ToPixel(sx.Coord(argument)), py = sy.ToPixel(sy.Coord(value));
				bool inside = pg.Plot.Contains(px, py) || (px >= pg.Plot.Left - 0.5F && px <= pg.Plot.Right + 0.5F && py >= pg.Plot.Top - 0.5F && py <= pg.Plot.Bottom + 0.5F);
				return new ControlCoordinates(new Point((int)Math.Round(px), (int)Math.Round(py)), inside ? ControlCoordinatesVisibility.Visible : ControlCoordinatesVisibility.Hidden);
			}
			return new ControlCoordinates(Point.Empty, ControlCoordinatesVisibility.Undefined);
		}
	}
}
