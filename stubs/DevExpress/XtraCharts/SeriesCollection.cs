// Stands in for DevExpress.XtraCharts.SeriesCollection: the series of a chart, found by index or name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SeriesCollection : ChartCollectionBase
	{
		internal SeriesCollection(IChartHost host) { OwnerHost = host; }

		public Series this[int index] { get { return (Series)List[index]; } }

		public Series this[string name]
		{
			get
			{
				foreach (Series s in List) if (s.Name == name) return s;
				return null;
			}
		}

		public int Add(Series series) { return List.Add(series); }

		public void AddRange(Series[] series)
		{
			BeginUpdate();
			foreach (Series s in series) List.Add(s);
			EndUpdate();
		}

		public void Insert(int index, Series series) { List.Insert(index, series); }
		public void Remove(Series series) { if (List.Contains(series)) List.Remove(series); }
		public bool Contains(Series series) { return List.Contains(series); }
		public int IndexOf(Series series) { return List.IndexOf(series); }

		public Series[] ToArray()
		{
			Series[] a = new Series[Count];
			InnerList.CopyTo(a);
			return a;
		}
	}
}
