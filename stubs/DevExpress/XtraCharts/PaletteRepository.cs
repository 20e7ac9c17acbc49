// Stands in for DevExpress.XtraCharts.PaletteRepository: the named palettes of a chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class PaletteRepository : IEnumerable
	{
		private readonly Dictionary<string, Palette> FPalettes = new Dictionary<string, Palette>();

		public void Add(string name, Palette palette) { FPalettes[name] = palette; }
		public bool ContainsKey(string name) { return name != null && FPalettes.ContainsKey(name); }
		public void Remove(string name) { FPalettes.Remove(name); }
		public int Count { get { return FPalettes.Count; } }

		public Palette this[string name]
		{
			get { Palette p; return name != null && FPalettes.TryGetValue(name, out p) ? p : null; }
		}

		public IEnumerator GetEnumerator() { return FPalettes.Values.GetEnumerator(); }
	}
}
