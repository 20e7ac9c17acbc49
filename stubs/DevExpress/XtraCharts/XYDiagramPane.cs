// Stands in for DevExpress.XtraCharts.XYDiagramPane: an added pane of an XY diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class XYDiagramPane : XYDiagramPaneBase
	{
		public XYDiagramPane() { }

		public XYDiagramPane(string name) { Name = name; }
	}
}
