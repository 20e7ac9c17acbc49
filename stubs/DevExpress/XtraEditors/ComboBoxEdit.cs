// Stands in for DevExpress.XtraEditors.ComboBoxEdit: a text editor with a drop-down list of items; the edit value is
// the picked item (or the typed text).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class ComboBoxEdit : PopupBaseEdit
	{
		private int FLastIndex = -1;

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;

		/// <summary>The index of the item that is the edit value, or -1.</summary>
		public int SelectedIndex
		{
			get { return IndexOfValue(EditValue); }
			set
			{
				ComboBoxItemCollection items = Properties.Items;
				EditValue = value >= 0 && value < items.Count ? ItemToValue(items[value]) : null;
			}
		}

		public object SelectedItem
		{
			get
			{
				int i = SelectedIndex;
				return i >= 0 ? Properties.Items[i] : null;
			}
			set { EditValue = value == null ? null : ItemToValue(value); }
		}

		/// <summary>The edit value an item stands for (the item itself here).</summary>
		protected virtual object ItemToValue(object item) { return item; }

		protected virtual int IndexOfValue(object value)
		{
			if (value == null) return -1;
			ComboBoxItemCollection items = Properties.Items;
			int i = items.IndexOf(value);
			if (i >= 0) return i;
			string text = value.ToString();
			for (int k = 0; k < items.Count; k++)
				if (items[k] != null && items[k].ToString() == text) return k;
			return -1;
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			int index = SelectedIndex;
			if (index == FLastIndex) return;
			FLastIndex = index;
			Properties.RaiseSelectedIndexChanged(this);
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			Properties.RaiseSelectedValueChanged(this);
			SelectedValueChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The items in the order the list shows them.</summary>
		protected List<object> GetShownItems()
		{
			List<object> list = new List<object>(Properties.Items);
			if (Properties.Sorted) list.Sort((a, b) => string.Compare(ItemText(a), ItemText(b), StringComparison.CurrentCultureIgnoreCase));
			return list;
		}

		/// <summary>The text of an item in the list.</summary>
		protected virtual string ItemText(object item) { return item == null ? string.Empty : item.ToString(); }

		protected virtual int ItemImageIndex(object item) { return -1; }

		protected virtual object ListImages { get { return null; } }

		protected override Control CreatePopupContent()
		{
			PopupListBox list = new PopupListBox(this);
			list.GetText = ItemText;
			list.GetImageIndex = ItemImageIndex;
			return list;
		}

		protected override void OnBeforeShowPopup(Control content)
		{
			PopupListBox list = (PopupListBox)content;
			list.Images = ListImages;
			if (Properties.AppearanceDropDown.Options.UseFont) list.Font = Properties.AppearanceDropDown.GetFont(); else list.Font = Font;
			list.BeginUpdate();
			try
			{
				list.Items.Clear();
				foreach (object o in GetShownItems()) list.Items.Add(o);
			}
			finally { list.EndUpdate(); }
			int i = SelectedIndex;
			list.SelectedIndex = i >= 0 ? list.Items.IndexOf(Properties.Items[i]) : -1;
		}

		protected override Size CalcPopupSize(Control content)
		{
			PopupListBox list = (PopupListBox)content;
			int rows = Math.Max(1, Math.Min(list.Items.Count, Math.Max(1, Properties.DropDownRows)));
			Size s = new Size(Width, rows * list.ItemHeight + 4);
			Size min = Properties.PopupFormMinSize;
			return new Size(Math.Max(s.Width, min.Width), Math.Max(s.Height, min.Height));
		}

		protected override object GetPopupResultValue()
		{
			PopupListBox list = PopupContent as PopupListBox;
			if (list == null || list.SelectedIndex < 0) return EditValue;
			return ItemToValue(list.SelectedItem);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || IsPopupOpen || Properties.ReadOnly || e.Modifiers != Keys.None) return;
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
			{
				List<object> shown = GetShownItems();
				if (shown.Count == 0) return;
				int i = SelectedIndex >= 0 ? shown.IndexOf(Properties.Items[SelectedIndex]) : -1;
				i = e.KeyCode == Keys.Down ? Math.Min(shown.Count - 1, i + 1) : Math.Max(0, i - 1);
				SetEditValue(ItemToValue(shown[i]), true);
				e.Handled = true;
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			if (Properties.CycleOnDblClick && Properties.TextEditStyle != TextEditStyles.Standard && !Properties.ReadOnly && !IsPopupOpen)
			{
				List<object> shown = GetShownItems();
				if (shown.Count > 0)
				{
					int i = SelectedIndex >= 0 ? shown.IndexOf(Properties.Items[SelectedIndex]) : -1;
					SetEditValue(ItemToValue(shown[(i + 1) % shown.Count]), true);
				}
			}
			base.OnDoubleClick(e);
		}
	}
}
