// Stands in for DevExpress.XtraCharts.AxisLabel: the labels along an axis: pattern, number format, font, angle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class AxisLabel : TitleBase
	{
		public AxisLabel()
		{
			Visible = true;
			Visibility = DefaultBoolean.Default;
			Font = new Font("Tahoma", 8F);
			NumericOptions = new NumericOptions { Format = NumericFormat.General };
			ResolveOverlappingOptions = new AxisLabelResolveOverlappingOptions();
			TextPattern = string.Empty;
		}

		public DefaultBoolean Visibility { get; set; }
		public string TextPattern { get; set; }
		public NumericOptions NumericOptions { get; private set; }
		public int Angle { get; set; }
		public int MaxWidth { get; set; }
		public int MaxLineCount { get; set; }
		public StringAlignment TextAlignment { get; set; }

		/// <summary>Text put after each label's value.</summary>
		public string EndText { get; set; }

		/// <summary>Text put before each label's value.</summary>
		public string BeginText { get; set; }
		public AxisLabelResolveOverlappingOptions ResolveOverlappingOptions { get; private set; }

		internal bool Shown { get { return Visibility == DefaultBoolean.Default ? Visible : Visibility == DefaultBoolean.True; } }
	}
}
