// Stands in for DevExpress.XtraEditors.PopupContainerControl: a panel whose controls a popup container editor shows
// as its popup.
using System.Drawing;

namespace DevExpress.XtraEditors
{
	public partial class PopupContainerControl : PanelControl
	{
		public PopupContainerControl()
		{
			BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			Visible = false;
		}

		/// <summary>The editor that shows this control in its popup now (or last).</summary>
		public PopupContainerEdit OwnerEdit { get; internal set; }

		/// <summary>Closes the popup of the owning editor, taking its value.</summary>
		public void ClosePopup()
		{
			OwnerEdit?.ClosePopup();
		}
	}
}
