// Stands in for DevExpress.XtraCharts.ChartElement: the base of chart parts; it knows the part that holds it, so a change reaches the chart and redraws it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class ChartElement : ISupportInitialize, IDisposable
	{
		internal ChartElement OwnerElement;
		/// <summary>The font of a title, label or legend given none.</summary>
		internal static readonly System.Drawing.Font DefaultElementFont = new System.Drawing.Font("Tahoma", 8.25F);
		internal IChartHost OwnerHost;

		internal IChartHost Host
		{
			get
			{
				ChartElement e = this;
				while (e != null)
				{
					if (e.OwnerHost != null) return e.OwnerHost;
					e = e.OwnerElement;
				}
				return null;
			}
		}

		/// <summary>Tells the chart holding this part to draw again.</summary>
		internal void Changed()
		{
			IChartHost h = Host;
			if (h != null) h.OnChartChanged();
		}

		public virtual void BeginInit() { }
		public virtual void EndInit() { Changed(); }
		public virtual void Dispose() { }
	}
}
