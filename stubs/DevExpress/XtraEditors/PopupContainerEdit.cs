// Stands in for DevExpress.XtraEditors.PopupContainerEdit: an editor whose popup is a PopupContainerControl; the
// value the popup gives comes from QueryResultValue.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class PopupContainerEdit : PopupBaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

		protected override Control CreatePopupContent()
		{
			PopupContainerControl c = Properties.PopupControl;
			if (c == null) return null;
			c.OwnerEdit = this;
			c.Visible = true;
			return c;
		}

		public override void ShowPopup()
		{
			// the container may have changed since the last popup
			PopupContainerControl c = Properties.PopupControl;
			if (c != null && PopupContent != c) ReplacePopupContent(CreatePopupContent());
			base.ShowPopup();
		}

		protected override void OnBeforeShowPopup(Control content)
		{
			((PopupContainerControl)content).OwnerEdit = this;
		}

		protected override Size CalcPopupSize(Control content)
		{
			Size s = content.Size;
			if (!Properties.PopupFormSize.IsEmpty) s = Properties.PopupFormSize;
			Size min = Properties.PopupFormMinSize;
			if (Properties.UsePopupControlMinSize) min = new Size(Math.Max(min.Width, content.MinimumSize.Width), Math.Max(min.Height, content.MinimumSize.Height));
			return new Size(Math.Max(s.Width, min.Width), Math.Max(s.Height, min.Height));
		}

		protected override object GetPopupResultValue()
		{
			return Properties.RaiseQueryResultValue(this, EditValue);
		}

		protected override bool EditsWhileOpen { get { return true; } }

		protected override bool IsDropDownButton(EditorButton button)
		{
			return base.IsDropDownButton(button) || Properties.Buttons.IndexOf(button) == 0;
		}
	}
}
