// Stands in for DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs and CustomDisplayTextEventHandler: lets a
// handler give the text an editor shows for a value.
using System;

namespace DevExpress.XtraEditors.Controls
{
	public partial class CustomDisplayTextEventArgs : EventArgs
	{
		public CustomDisplayTextEventArgs(object value, string displayText)
		{
			Value = value;
			DisplayText = displayText;
		}

		public object Value { get; private set; }
		public string DisplayText { get; set; }
	}

	public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}
