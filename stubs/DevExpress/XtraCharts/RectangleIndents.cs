// Stands in for DevExpress.XtraCharts.RectangleIndents: the indents (padding or margins) of a chart part on each side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class RectangleIndents : ChartElement
	{
		public RectangleIndents() { }

		public RectangleIndents(int all) { All = all; }

		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }

		public int All
		{
			get { return Left == Right && Right == Top && Top == Bottom ? Left : -1; }
			set { Left = Right = Top = Bottom = value; }
		}

		internal System.Drawing.RectangleF Apply(System.Drawing.RectangleF r)
		{
			return new System.Drawing.RectangleF(r.X + Left, r.Y + Top, Math.Max(1F, r.Width - Left - Right), Math.Max(1F, r.Height - Top - Bottom));
		}
	}
}
