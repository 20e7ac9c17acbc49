// Stands in for DevExpress.XtraCharts.BorderBase: the border of a chart part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class BorderBase : ChartElement
	{
		protected BorderBase()
		{
			Visible = true;
			Thickness = 1;
			Visibility = DefaultBoolean.Default;
		}

		public Color Color { get; set; }
		public int Thickness { get; set; }
		public bool Visible { get; set; }
		public DefaultBoolean Visibility { get; set; }

		internal bool Shown { get { return Visibility == DefaultBoolean.Default ? Visible : Visibility == DefaultBoolean.True; } }
	}
}
