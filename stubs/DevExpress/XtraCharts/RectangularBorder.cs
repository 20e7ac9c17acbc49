// Stands in for DevExpress.XtraCharts.RectangularBorder: the border of a rectangular chart part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class RectangularBorder : BorderBase
	{
	}
}
