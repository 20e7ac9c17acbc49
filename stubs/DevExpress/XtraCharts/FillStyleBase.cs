// Stands in for DevExpress.XtraCharts.FillStyleBase: the fill of a chart shape.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class FillStyleBase : ChartElement
	{
		protected FillStyleBase()
		{
			FillMode = FillMode.Solid;
			Options = new HatchFillOptions();
		}

		public FillMode FillMode { get; set; }

		/// <summary>The options of the fill mode (the hatch style and second colour for Hatch).</summary>
		public FillOptionsBase Options { get; set; }

		/// <summary>A brush filling <paramref name="rect"/> with <paramref name="color"/> as this style says.</summary>
		internal Brush MakeBrush(Color color, RectangleF rect)
		{
			if (FillMode == FillMode.Hatch)
			{
				HatchFillOptions h = Options as HatchFillOptions;
				return new HatchBrush(h != null ? h.HatchStyle : HatchStyle.BackwardDiagonal, color, h != null && !h.Color2.IsEmpty ? h.Color2 : Color.White);
			}
			if (FillMode == FillMode.Gradient && rect.Width > 0 && rect.Height > 0)
				return new LinearGradientBrush(rect, System.Windows.Forms.ControlPaint.Light(color), color, LinearGradientMode.Vertical);
			return new SolidBrush(color);
		}
	}
}
