// Stands in for DevExpress.XtraCharts.XYDiagramDefaultPane: the first pane of an XY diagram.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class XYDiagramDefaultPane : XYDiagramPaneBase
	{
		public XYDiagramDefaultPane() { Name = "Default Pane"; }
	}
}
