// Stands in for DevExpress.XtraEditors.Controls.OpenLinkEventArgs and OpenLinkEventHandler: a hyperlink editor is
// about to open its link; a handler may change the link or handle the opening itself.
using System;

namespace DevExpress.XtraEditors.Controls
{
	public partial class OpenLinkEventArgs : EventArgs
	{
		public OpenLinkEventArgs(object editValue)
		{
			EditValue = editValue;
		}

		public object EditValue { get; set; }
		public bool Handled { get; set; }
	}

	public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}
