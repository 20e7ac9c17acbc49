// Stands in for DevExpress.XtraCharts.ConstantLineTitle: the title of a constant line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class ConstantLineTitle : Title
	{
		public ConstantLineTitle()
		{
			Visible = true;
			Font = new Font("Tahoma", 8F);
			Text = string.Empty;
		}

		public bool ShowBelowLine { get; set; }
		public ConstantLineTitleAlignment Alignment { get; set; }
	}
}
