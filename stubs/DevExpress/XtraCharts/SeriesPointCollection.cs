// Stands in for DevExpress.XtraCharts.SeriesPointCollection: the points of a series.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SeriesPointCollection : ChartCollectionBase
	{
		internal SeriesPointCollection(Series owner) { OwnerElement = owner; }

		public SeriesPoint this[int index] { get { return (SeriesPoint)List[index]; } }

		public int Add(SeriesPoint point) { return List.Add(point); }

		public void AddRange(SeriesPoint[] points)
		{
			BeginUpdate();
			foreach (SeriesPoint p in points) List.Add(p);
			EndUpdate();
		}

		public void Insert(int index, SeriesPoint point) { List.Insert(index, point); }
		public void Remove(SeriesPoint point) { if (List.Contains(point)) List.Remove(point); }
		public bool Contains(SeriesPoint point) { return List.Contains(point); }
		public int IndexOf(SeriesPoint point) { return List.IndexOf(point); }

		public SeriesPoint[] ToArray()
		{
			SeriesPoint[] a = new SeriesPoint[Count];
			InnerList.CopyTo(a);
			return a;
		}
	}
}
