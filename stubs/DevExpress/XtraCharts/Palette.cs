// Stands in for DevExpress.XtraCharts.Palette: a named list of colours given to series (or pie slices) in turn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class Palette : ChartElement
	{
		private readonly List<PaletteEntry> FEntries = new List<PaletteEntry>();

		public Palette(string name) : this(name, PaletteScaleMode.Repeat, new PaletteEntry[0]) { }

		public Palette(string name, PaletteScaleMode scaleMode) : this(name, scaleMode, new PaletteEntry[0]) { }

		public Palette(string name, PaletteScaleMode scaleMode, PaletteEntry[] entries)
		{
			Name = name;
			ScaleMode = scaleMode;
			if (entries != null) FEntries.AddRange(entries);
		}

		public Palette(string name, PaletteEntry[] entries) : this(name, PaletteScaleMode.Repeat, entries) { }

		public string Name { get; private set; }
		public PaletteScaleMode ScaleMode { get; set; }
		public int Count { get { return FEntries.Count; } }
		public PaletteEntry this[int index] { get { return FEntries[index]; } }

		public void Add(Color color) { FEntries.Add(new PaletteEntry(color)); }
		public void Add(PaletteEntry entry) { FEntries.Add(entry); }
		public void Clear() { FEntries.Clear(); }

		/// <summary>The colour for item <paramref name="index"/> (repeating the list).</summary>
		internal Color GetColor(int index)
		{
			if (FEntries.Count == 0) return ChartPalettes.Default.GetColor(index);
			// ScaleMode is never read here, so with Extrapolate this stub still wraps round the
			// list, whereas DevExpress makes new colours past the list's end.
			return FEntries[((index % FEntries.Count) + FEntries.Count) % FEntries.Count].Color;
		}
	}
}
