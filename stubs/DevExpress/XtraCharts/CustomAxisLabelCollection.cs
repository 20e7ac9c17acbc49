// Stands in for DevExpress.XtraCharts.CustomAxisLabelCollection: the custom labels of an axis; when it has any, the axis shows only them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class CustomAxisLabelCollection : ChartCollectionBase
	{
		internal CustomAxisLabelCollection(ChartElement owner) { OwnerElement = owner; }

		public CustomAxisLabel this[int index] { get { return (CustomAxisLabel)List[index]; } }
		public int Add(CustomAxisLabel label) { return List.Add(label); }
		public void AddRange(CustomAxisLabel[] labels) { foreach (CustomAxisLabel l in labels) List.Add(l); }
	}
}
