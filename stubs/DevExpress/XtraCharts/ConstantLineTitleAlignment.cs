// Stands in for DevExpress.XtraCharts.ConstantLineTitleAlignment: where a constant line's title stands along it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum ConstantLineTitleAlignment
	{
		Near = 0,
		Far = 1,
		Center = 2
	}
}
