// Stands in for DevExpress.XtraCharts.AxisBase: the base of chart axes: range, title, labels, grid, constant lines and strips.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class AxisBase : ChartElement
	{
		protected AxisBase()
		{
			Name = string.Empty;
			Title = new AxisTitle { OwnerElement = this };
			Label = new AxisLabel { OwnerElement = this };
			Range = new AxisRange { OwnerElement = this };
			WholeRange = new WholeRange { OwnerElement = this };
			VisualRange = new VisualRange { OwnerElement = this };
			Tickmarks = new Tickmarks();
			GridLines = new GridLines();
			NumericScaleOptions = new NumericScaleOptions();
			DateTimeScaleOptions = new DateTimeScaleOptions();
			ConstantLines = new ConstantLineCollection(this);
			Strips = new StripCollection(this);
			CustomLabels = new CustomAxisLabelCollection(this);
			Visible = true;
			Visibility = DefaultBoolean.Default;
			Color = Color.FromArgb(140, 140, 140);
			Thickness = 1;
			InterlacedColor = Color.FromArgb(245, 245, 245);
		}

		public string Name { get; set; }
		public AxisTitle Title { get; private set; }
		public AxisLabel Label { get; private set; }
		public AxisRange Range { get; private set; }
		public WholeRange WholeRange { get; private set; }
		public VisualRange VisualRange { get; private set; }
		public Tickmarks Tickmarks { get; private set; }
		public GridLines GridLines { get; private set; }
		public NumericScaleOptions NumericScaleOptions { get; private set; }
		public DateTimeScaleOptions DateTimeScaleOptions { get; private set; }
		public ConstantLineCollection ConstantLines { get; private set; }
		public StripCollection Strips { get; private set; }
		public CustomAxisLabelCollection CustomLabels { get; private set; }
		public bool Interlaced { get; set; }
		public Color InterlacedColor { get; set; }
		public Color Color { get; set; }
		public int Thickness { get; set; }
		public bool Visible { get; set; }
		public DefaultBoolean Visibility { get; set; }
		public bool Reverse { get; set; }
		public AxisAlignment Alignment { get; set; }
		public string VisibleInPanesSerializable { get; set; }
		public object Tag { get; set; }

		internal bool Shown { get { return Visibility == DefaultBoolean.Default ? Visible : Visibility == DefaultBoolean.True; } }

		/// <summary>The span this axis is fixed to (VisualRange, WholeRange or Range, first that is fixed).</summary>
		internal bool TryGetFixedRange(out double min, out double max)
		{
			if (VisualRange.TryGetFixed(out min, out max)) return true;
			if (WholeRange.TryGetFixed(out min, out max)) return true;
			return Range.TryGetFixed(out min, out max);
		}
	}
}
