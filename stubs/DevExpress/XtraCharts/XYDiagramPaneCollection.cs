// Stands in for DevExpress.XtraCharts.XYDiagramPaneCollection: the added panes of an XY diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class XYDiagramPaneCollection : ChartCollectionBase
	{
		internal XYDiagramPaneCollection(ChartElement owner) { OwnerElement = owner; }

		public XYDiagramPane this[int index] { get { return (XYDiagramPane)List[index]; } }
		public XYDiagramPane this[string name] { get { foreach (XYDiagramPane p in List) if (p.Name == name) return p; return null; } }
		public int Add(XYDiagramPane pane) { return List.Add(pane); }
		public void AddRange(XYDiagramPane[] panes) { foreach (XYDiagramPane p in panes) List.Add(p); }
		public void Remove(XYDiagramPane pane) { if (List.Contains(pane)) List.Remove(pane); }
		public int IndexOf(XYDiagramPane pane) { return List.IndexOf(pane); }
	}
}
