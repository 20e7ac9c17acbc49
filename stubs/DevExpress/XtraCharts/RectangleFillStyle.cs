// Stands in for DevExpress.XtraCharts.RectangleFillStyle: the fill of a bar or slice.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class RectangleFillStyle : FillStyleBase
	{
	}
}
