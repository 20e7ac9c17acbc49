// Stands in for DevExpress.XtraCharts.Legend: the chart's legend: a box naming each series (or pie slice) beside its colour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class Legend : ChartElement
	{
		public Legend()
		{
			Visible = true;
			Visibility = DefaultBoolean.Default;
			AlignmentHorizontal = LegendAlignmentHorizontal.RightOutside;
			AlignmentVertical = LegendAlignmentVertical.Top;
			Direction = LegendDirection.TopToBottom;
			Border = new RectangularBorder();
			Shadow = new Shadow();
			Font = new Font("Tahoma", 8F);
			MarkerSize = new Size(20, 16);
			TextVisible = true;
			MarkerVisible = true;
			Name = "Default Legend";
			Padding = new RectangleIndents(2);
			Margins = new RectangleIndents(5);
		}

		public string Name { get; set; }
		public bool Visible { get; set; }
		public DefaultBoolean Visibility { get; set; }
		public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
		public LegendAlignmentVertical AlignmentVertical { get; set; }
		public LegendDirection Direction { get; set; }
		public bool EquallySpacedItems { get; set; }
		public RectangularBorder Border { get; private set; }
		public Shadow Shadow { get; private set; }
		public Font Font { get { return FFont; } set { FFont = value ?? ChartElement.DefaultElementFont; } } // no font: the default
		private Font FFont = ChartElement.DefaultElementFont;
		public Color TextColor { get; set; }
		public Color BackColor { get; set; }
		public Size MarkerSize { get; set; }
		public bool MarkerVisible { get; set; }
		public bool TextVisible { get; set; }
		public int TextOffset { get; set; }
		public int HorizontalIndent { get; set; }
		public int VerticalIndent { get; set; }
		public RectangleIndents Padding { get; private set; }
		public RectangleIndents Margins { get; private set; }

		internal bool Shown { get { return Visibility == DefaultBoolean.Default ? Visible : Visibility == DefaultBoolean.True; } }
	}
}
