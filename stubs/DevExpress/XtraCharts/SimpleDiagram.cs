// Stands in for DevExpress.XtraCharts.SimpleDiagram: the diagram of pie series: one pie per series, laid out in a row or column.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SimpleDiagram : Diagram
	{
		public SimpleDiagram() { Dimension = 3; }

		public int Dimension { get; set; }
		public LayoutDirection LayoutDirection { get; set; }
		public bool EqualPieSize { get; set; }
		public System.Windows.Forms.Padding Margins { get; set; }
	}
}
