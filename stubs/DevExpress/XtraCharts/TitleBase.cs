// Stands in for DevExpress.XtraCharts.TitleBase: the base of chart texts (titles and axis labels): font, colour, visibility.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class TitleBase : ChartElement
	{
		public Font Font { get { return FFont; } set { FFont = value ?? ChartElement.DefaultElementFont; } } // no font: the default
		private Font FFont = ChartElement.DefaultElementFont;
		public Color TextColor { get; set; }
		public bool Visible { get; set; }
		public bool Antialiasing { get; set; }
		public DefaultBoolean EnableAntialiasing { get; set; }
	}
}
