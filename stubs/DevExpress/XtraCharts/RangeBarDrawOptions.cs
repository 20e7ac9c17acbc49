// Stands in for DevExpress.XtraCharts.RangeBarDrawOptions: how a range bar is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class RangeBarDrawOptions : BarDrawOptions
	{
	}
}
