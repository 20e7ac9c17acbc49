// Stands in for DevExpress.XtraCharts.MarkerKind: the shape of a point marker.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum MarkerKind
	{
		Square = 0,
		Diamond,
		Triangle,
		InvertedTriangle,
		Circle,
		Plus,
		Cross,
		Star,
		Pentagon,
		Hexagon
	}
}
