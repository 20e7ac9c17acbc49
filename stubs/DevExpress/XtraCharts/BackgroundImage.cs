// Stands in for DevExpress.XtraCharts.BackgroundImage: a chart part's background picture, stretched or tiled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class BackgroundImage : ChartElement
	{
		public Image Image { get; set; }
		public bool Stretch { get; set; }

		internal void Draw(Graphics g, RectangleF r)
		{
			if (Image == null) return;
			if (Stretch) g.DrawImage(Image, r);
			else using (TextureBrush b = new TextureBrush(Image)) g.FillRectangle(b, r);
		}
	}
}
