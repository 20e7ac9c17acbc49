// Stands in for DevExpress.XtraCharts.NumericFormat: how a number is written in a chart label.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum NumericFormat
	{
		General = 0,
		Scientific,
		FixedPoint,
		Currency,
		Percent,
		Number
	}
}
