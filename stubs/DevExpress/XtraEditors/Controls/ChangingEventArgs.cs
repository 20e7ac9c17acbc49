// Stands in for DevExpress.XtraEditors.Controls.ChangingEventArgs and ChangingEventHandler: an editor's value is
// about to change; a handler may cancel the change.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
	public partial class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue) : this(oldValue, newValue, false) { }

		public ChangingEventArgs(object oldValue, object newValue, bool cancel) : base(cancel)
		{
			OldValue = oldValue;
			NewValue = newValue;
		}

		public object OldValue { get; private set; }
		public object NewValue { get; set; }
	}

	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}
