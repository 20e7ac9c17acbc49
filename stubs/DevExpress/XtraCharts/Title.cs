// Stands in for DevExpress.XtraCharts.Title: a chart text with its own text (chart, axis and constant line titles).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public abstract partial class Title : TitleBase
	{
		public string Text { get; set; }
	}
}
