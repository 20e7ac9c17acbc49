// Stands in for DevExpress.XtraEditors.Controls.ClosedEventArgs, CloseUpEventArgs, PopupCloseMode and their handlers:
// a popup editor's popup was closed (and with which value).
using System;


namespace DevExpress.XtraEditors.Controls
{
	public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

	public partial class ClosedEventArgs : EventArgs
	{
		public ClosedEventArgs(PopupCloseMode closeMode)
		{
			CloseMode = closeMode;
		}

		public PopupCloseMode CloseMode { get; private set; }
	}

	public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

	public partial class CloseUpEventArgs : EventArgs
	{
		public CloseUpEventArgs(object value) : this(value, true, PopupCloseMode.Normal) { }

		public CloseUpEventArgs(object value, bool acceptValue) : this(value, acceptValue, PopupCloseMode.Normal) { }

		public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode)
		{
			Value = value;
			AcceptValue = acceptValue;
			CloseMode = closeMode;
		}

		public object Value { get; set; }
		public bool AcceptValue { get; set; }
		public PopupCloseMode CloseMode { get; private set; }
	}

	public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
}
