// Stands in for DevExpress.XtraCharts.SecondaryAxisXCollection: the extra argument axes of an XY diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SecondaryAxisXCollection : ChartCollectionBase
	{
		internal SecondaryAxisXCollection(ChartElement owner) { OwnerElement = owner; }

		public SecondaryAxisX this[int index] { get { return (SecondaryAxisX)List[index]; } }
		public SecondaryAxisX this[string name] { get { foreach (SecondaryAxisX a in List) if (a.Name == name) return a; return null; } }
		public int Add(SecondaryAxisX axis) { return List.Add(axis); }
		public void AddRange(SecondaryAxisX[] axes) { foreach (SecondaryAxisX a in axes) List.Add(a); }
		public void Remove(SecondaryAxisX axis) { if (List.Contains(axis)) List.Remove(axis); }
		public int IndexOf(SecondaryAxisX axis) { return List.IndexOf(axis); }
	}
}
