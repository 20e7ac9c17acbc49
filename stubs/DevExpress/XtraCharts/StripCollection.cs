// Stands in for DevExpress.XtraCharts.StripCollection: the strips of an axis.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class StripCollection : ChartCollectionBase
	{
		internal StripCollection(ChartElement owner) { OwnerElement = owner; }

		public Strip this[int index] { get { return (Strip)List[index]; } }
		public int Add(Strip strip) { return List.Add(strip); }
		public void AddRange(Strip[] strips) { foreach (Strip s in strips) List.Add(s); }
	}
}
