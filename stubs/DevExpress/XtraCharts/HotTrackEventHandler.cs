// Stands in for DevExpress.XtraCharts.HotTrackEventHandler: the handler of ObjectHotTracked and ObjectSelected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);
}
