// Stands in for DevExpress.XtraCharts.Series: a named set of points drawn by its view (bars, lines, points, pie, range bars).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class Series : SeriesBase
	{
		public Series()
		{
			Points = new SeriesPointCollection(this);
			Name = string.Empty;
		}

		public Series(string name, ViewType viewType) : this()
		{
			Name = name;
			View = SeriesViewBase.Create(viewType);
		}

		public string Name { get; set; }
		public object Tag { get; set; }
		public string LegendText { get; set; }
		public object DataSource { get; set; }
		public SeriesPointCollection Points { get; private set; }

		public override string ToString() { return Name; }
	}
}
