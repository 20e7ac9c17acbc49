// Stands in for DevExpress.XtraCharts.VisualRange: the span an axis shows now.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class VisualRange : Range
	{
	}
}
