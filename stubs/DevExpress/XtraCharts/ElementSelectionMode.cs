// Stands in for DevExpress.XtraCharts.ElementSelectionMode: how many chart elements can be selected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum ElementSelectionMode
	{
		None = 0,
		Single = 1,
		Multiple = 2,
		Extended = 3
	}
}
