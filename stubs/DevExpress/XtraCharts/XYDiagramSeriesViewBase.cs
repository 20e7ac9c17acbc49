// Stands in for DevExpress.XtraCharts.XYDiagramSeriesViewBase: a series view drawn on an XY diagram, against an X and a Y axis in a pane.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class XYDiagramSeriesViewBase : SeriesViewColorEachSupportBase
	{
	}
}
