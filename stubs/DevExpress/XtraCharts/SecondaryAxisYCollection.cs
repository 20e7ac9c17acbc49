// Stands in for DevExpress.XtraCharts.SecondaryAxisYCollection: the extra value axes of an XY diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SecondaryAxisYCollection : ChartCollectionBase
	{
		internal SecondaryAxisYCollection(ChartElement owner) { OwnerElement = owner; }

		public SecondaryAxisY this[int index] { get { return (SecondaryAxisY)List[index]; } }
		public SecondaryAxisY this[string name] { get { foreach (SecondaryAxisY a in List) if (a.Name == name) return a; return null; } }
		public int Add(SecondaryAxisY axis) { return List.Add(axis); }
		public void AddRange(SecondaryAxisY[] axes) { foreach (SecondaryAxisY a in axes) List.Add(a); }
		public void Remove(SecondaryAxisY axis) { if (List.Contains(axis)) List.Remove(axis); }
		public int IndexOf(SecondaryAxisY axis) { return List.IndexOf(axis); }
	}
}
