// Stands in for DevExpress.XtraEditors.Controls.ItemCheckEventArgs and ItemCheckEventHandler: an item of a checked
// list box was checked or unchecked.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
	public partial class ItemCheckEventArgs : EventArgs
	{
		public ItemCheckEventArgs(int index, CheckState state)
		{
			Index = index;
			State = state;
		}

		public int Index { get; private set; }
		public CheckState State { get; private set; }
	}

	public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

	public partial class ItemCheckingEventArgs : System.ComponentModel.CancelEventArgs
	{
		public ItemCheckingEventArgs(int index, CheckState newValue, CheckState oldValue)
		{
			Index = index;
			NewValue = newValue;
			OldValue = oldValue;
		}

		public int Index { get; private set; }
		public CheckState NewValue { get; set; }
		public CheckState OldValue { get; private set; }
	}

	public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);
}
