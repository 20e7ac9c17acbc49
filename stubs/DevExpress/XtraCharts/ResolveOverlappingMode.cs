// Stands in for DevExpress.XtraCharts.ResolveOverlappingMode: how overlapping labels are moved apart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum ResolveOverlappingMode
	{
		None = 0,
		Default = 1,
		HideOverlapped = 2,
		JustifyAroundPoint = 3,
		JustifyAllAroundPoint = 4
	}
}
