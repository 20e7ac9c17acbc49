// Stands in for DevExpress.XtraCharts.PaletteEntry: one colour (and its second, gradient colour) of a palette.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PaletteEntry
	{
		public PaletteEntry(Color color) : this(color, color) { }

		public PaletteEntry(Color color, Color color2)
		{
			Color = color;
			Color2 = color2;
		}

		public Color Color { get; set; }
		public Color Color2 { get; set; }
	}
}
