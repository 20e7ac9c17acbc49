// Stands in for DevExpress.XtraEditors.Controls.ButtonPressedEventArgs and ButtonPressedEventHandler: which editor
// button was pressed or clicked.
using System;

namespace DevExpress.XtraEditors.Controls
{
	public partial class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button)
		{
			Button = button;
		}

		public EditorButton Button { get; private set; }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
