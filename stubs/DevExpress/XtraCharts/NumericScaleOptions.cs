// Stands in for DevExpress.XtraCharts.NumericScaleOptions: the grid of a numeric axis.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class NumericScaleOptions : ScaleGridOptionsBase
	{
	}
}
