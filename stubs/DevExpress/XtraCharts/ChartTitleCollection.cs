// Stands in for DevExpress.XtraCharts.ChartTitleCollection: the titles of a chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class ChartTitleCollection : ChartCollectionBase
	{
		internal ChartTitleCollection(IChartHost host) { OwnerHost = host; }

		public ChartTitle this[int index] { get { return (ChartTitle)List[index]; } }
		public int Add(ChartTitle title) { return List.Add(title); }
		public void AddRange(ChartTitle[] titles) { foreach (ChartTitle t in titles) List.Add(t); }
		public void Remove(ChartTitle title) { if (List.Contains(title)) List.Remove(title); }
	}
}
