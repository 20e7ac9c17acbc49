// Stands in for DevExpress.XtraCharts.HotTrackEventArgs: the arguments of ObjectHotTracked and ObjectSelected: the element under the mouse; Cancel keeps it from being highlighted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class HotTrackEventArgs : EventArgs
	{
		internal HotTrackEventArgs(object obj, object additionalObject, ChartHitInfo hitInfo)
		{
			Object = obj;
			AdditionalObject = additionalObject;
			HitInfo = hitInfo;
		}

		public object Object { get; private set; }
		public object AdditionalObject { get; private set; }
		public ChartHitInfo HitInfo { get; private set; }
		public bool Cancel { get; set; }
	}
}
