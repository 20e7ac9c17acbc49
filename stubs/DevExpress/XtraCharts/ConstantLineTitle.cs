// Stands in for DevExpress.XtraCharts.ConstantLineTitle: the title of a constant line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class ConstantLineTitle : ChartElement
	{
		public ConstantLineTitle()
		{
			Visible = true;
			Font = new Font("Tahoma", 8F);
			Text = string.Empty;
		}

		public string Text { get; set; }
		public Font Font { get; set; }
		public Color TextColor { get; set; }
		public bool Visible { get; set; }
		public bool ShowBelowLine { get; set; }
		public ConstantLineTitleAlignment Alignment { get; set; }
		public bool Antialiasing { get; set; }
	}
}
