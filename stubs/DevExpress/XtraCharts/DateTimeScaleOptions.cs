// Stands in for DevExpress.XtraCharts.DateTimeScaleOptions: the grid of a date-time axis.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class DateTimeScaleOptions : ScaleGridOptionsBase
	{
	}
}
