// Stands in for DevExpress.XtraCharts.TextOrientation: the direction of label text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum TextOrientation
	{
		Horizontal = 0,
		TopToBottom = 1,
		BottomToTop = 2
	}
}
