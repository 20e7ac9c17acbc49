// Part of the stand-in for DevExpress.XtraEditors (no DevExpress type of its own): the list a combo box editor
// shows in its popup; it draws each item with its image, and a click or Enter picks the item.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	internal sealed class PopupListBox : ListBox
	{
		private readonly PopupBaseEdit FOwner;

		public PopupListBox(PopupBaseEdit owner)
		{
			FOwner = owner;
			BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			IntegralHeight = false;
			DrawMode = DrawMode.OwnerDrawFixed;
			ItemHeight = Math.Max(Font.Height + 2, 18);
		}

		/// <summary>Gives the text and image index of an item.</summary>
		public Func<object, string> GetText { get; set; }
		public Func<object, int> GetImageIndex { get; set; }
		public object Images { get; set; }

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			ItemHeight = Math.Max(Font.Height + 2, 18);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0 || e.Index >= Items.Count) return;
			object item = Items[e.Index];
			Rectangle r = e.Bounds;
			int index = GetImageIndex == null ? -1 : GetImageIndex(item);
			Image img = ImageCollection.GetImageListImage(Images, index);
			if (Images != null)
			{
				if (img != null) e.Graphics.DrawImage(img, r.X + 2, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
				int w = img != null ? img.Width : 16;
				r = new Rectangle(r.X + w + 4, r.Y, r.Width - w - 4, r.Height);
			}
			string text = GetText != null ? GetText(item) : Convert.ToString(item);
			TextRenderer.DrawText(e.Graphics, text, e.Font, r, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
			e.DrawFocusRectangle();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int i = IndexFromPoint(e.Location);
			if (i >= 0 && i != SelectedIndex) SelectedIndex = i;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left && IndexFromPoint(e.Location) >= 0) FOwner.ClosePopup();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.Enter || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter) { e.Handled = true; FOwner.ClosePopup(); }
			else if (e.KeyCode == Keys.Escape) { e.Handled = true; FOwner.CancelPopup(); }
		}
	}
}
