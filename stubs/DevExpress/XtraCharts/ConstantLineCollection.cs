// Stands in for DevExpress.XtraCharts.ConstantLineCollection: the constant lines of an axis.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class ConstantLineCollection : ChartCollectionBase
	{
		internal ConstantLineCollection(ChartElement owner) { OwnerElement = owner; }

		public ConstantLine this[int index] { get { return (ConstantLine)List[index]; } }
		public int Add(ConstantLine line) { return List.Add(line); }
		public void AddRange(ConstantLine[] lines) { foreach (ConstantLine l in lines) List.Add(l); }
		public void Remove(ConstantLine line) { if (List.Contains(line)) List.Remove(line); }
	}
}
