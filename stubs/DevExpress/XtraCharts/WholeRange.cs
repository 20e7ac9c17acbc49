// Stands in for DevExpress.XtraCharts.WholeRange: the whole span an axis can show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class WholeRange : Range
	{
	}
}
