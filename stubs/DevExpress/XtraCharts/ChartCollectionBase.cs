// Stands in for DevExpress.XtraCharts.ChartCollectionBase: the base of the chart's collections; adding an item makes the collection's owner its owner and redraws the chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class ChartCollectionBase : CollectionBase
	{
		internal ChartElement OwnerElement;
		internal IChartHost OwnerHost;
		private int FUpdateCount;

		protected void Changed()
		{
			if (FUpdateCount > 0) return;
			if (OwnerHost != null) OwnerHost.OnChartChanged();
			else if (OwnerElement != null) OwnerElement.Changed();
		}

		public bool Contains(object item) { return List.Contains(item); }

		public void BeginUpdate() { FUpdateCount++; }

		public void EndUpdate()
		{
			if (FUpdateCount > 0) FUpdateCount--;
			Changed();
		}

		protected override void OnInsertComplete(int index, object value)
		{
			ChartElement e = value as ChartElement;
			if (e != null)
			{
				if (OwnerHost != null) e.OwnerHost = OwnerHost; else e.OwnerElement = OwnerElement;
			}
			Changed();
		}

		protected override void OnRemoveComplete(int index, object value) { Changed(); }
		protected override void OnClearComplete() { Changed(); }
		protected override void OnSetComplete(int index, object oldValue, object newValue) { OnInsertComplete(index, newValue); }
	}
}
