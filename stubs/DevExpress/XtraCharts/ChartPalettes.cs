// Part of the stand-in for DevExpress.XtraCharts: the built-in palette used when a chart names none of its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	internal static class ChartPalettes
	{
		internal static readonly Palette Default = new Palette("Default", PaletteScaleMode.Repeat, new PaletteEntry[]
		{
			new PaletteEntry(Color.FromArgb(79, 129, 189)), new PaletteEntry(Color.FromArgb(192, 80, 77)),
			new PaletteEntry(Color.FromArgb(155, 187, 89)), new PaletteEntry(Color.FromArgb(128, 100, 162)),
			new PaletteEntry(Color.FromArgb(75, 172, 198)), new PaletteEntry(Color.FromArgb(247, 150, 70)),
			new PaletteEntry(Color.FromArgb(44, 77, 117)), new PaletteEntry(Color.FromArgb(119, 44, 42)),
			new PaletteEntry(Color.FromArgb(95, 117, 48)), new PaletteEntry(Color.FromArgb(77, 59, 98))
		});
	}
}
