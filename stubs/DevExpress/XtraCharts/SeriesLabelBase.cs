// Stands in for DevExpress.XtraCharts.SeriesLabelBase: the labels of a series' points: text pattern, colours, border, connector line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class SeriesLabelBase : ChartElement
	{
		protected SeriesLabelBase()
		{
			Border = new RectangularBorder();
			Border.Visible = false;
			Shadow = new Shadow();
			LineVisibility = DefaultBoolean.Default;
			LineVisible = true;
			LineLength = 10;
			TextPattern = string.Empty;
			PointOptions = new PointOptions();
			ResolveOverlappingMode = ResolveOverlappingMode.None;
			Font = new Font("Tahoma", 8F);
		}

		/// <summary>The label's pattern: {A} argument, {V} value, {VP} percent, {S} series name, with formats like {V:F2}.</summary>
		public string TextPattern { get; set; }
		public bool Visible { get; set; }
		public Font Font { get { return FFont; } set { FFont = value ?? ChartElement.DefaultElementFont; } } // no font: the default
		private Font FFont = ChartElement.DefaultElementFont;
		public Color TextColor { get; set; }
		public Color BackColor { get; set; }
		public Color LineColor { get; set; }
		public int LineLength { get; set; }
		public bool LineVisible { get; set; }
		public DefaultBoolean LineVisibility { get; set; }
		public RectangularBorder Border { get; private set; }
		public Shadow Shadow { get; private set; }
		public bool Antialiasing { get; set; }
		public bool EnableAntialiasing { get; set; }
		public ResolveOverlappingMode ResolveOverlappingMode { get; set; }
		public int MaxWidth { get; set; }
		public int MaxLineCount { get; set; }
		public TextOrientation TextOrientation { get; set; }

		/// <summary>The legacy options that say what the label shows when it has no TextPattern.</summary>
		public PointOptions PointOptions { get; set; }
	}
}
