// Stands in for DevExpress.XtraCharts.PolygonFillStyle: the fill of a marker.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PolygonFillStyle : FillStyleBase
	{
	}
}
