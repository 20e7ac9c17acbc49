// Stands in for DevExpress.XtraEditors.LookUpEdit: an editor whose value is the key of a row of its data source; it
// shows the row's display field and lists the rows in columns in its popup.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class LookUpEdit : PopupBaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

		/// <summary>The data source row of the current value, or null.</summary>
		public object GetSelectedDataRow() { return Properties.GetDataSourceRowByKeyValue(EditValue); }

		public int ItemIndex
		{
			get { return Properties.GetDataSourceRowIndex(EditValue); }
			set
			{
				IList rows = Properties.GetRows();
				EditValue = value >= 0 && value < rows.Count ? Properties.GetRowValue(rows[value], Properties.ValueMember) : null;
			}
		}

		public object GetColumnValue(string fieldName)
		{
			return Properties.GetRowValue(GetSelectedDataRow(), fieldName);
		}

		protected override object ParseEditText(string text)
		{
			// text no row shows, an emptied box too, keeps the value (a cleared box sets no null unless null input is allowed)
			return Properties.GetKeyValueByDisplayText(text) ?? EditValue;
		}

		/// <summary>
		/// Typed text that no row shows goes to ProcessNewValue when the editor is left (or Enter validates
		/// it); when a handler took it, the row that now shows DisplayValue is chosen.
		/// </summary>
		private void ProcessTypedText()
		{
			string text = MaskBox.Text;
			if (string.IsNullOrEmpty(text) || MaskBox.ReadOnly || Properties.GetKeyValueByDisplayText(text) != null) return;
			ProcessNewValueEventArgs e = new ProcessNewValueEventArgs(text);
			Properties.RaiseProcessNewValue(this, e);
			if (!e.Handled) return;
			object key = Properties.GetKeyValueByDisplayText(Convert.ToString(e.DisplayValue));
			if (key != null) EditValue = key;
		}

		protected override void OnLeave(EventArgs e)
		{
			ProcessTypedText();
			base.OnLeave(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			ProcessTypedText();
			base.OnValidating(e);
		}

		private sealed class LookUpList : ListView
		{
			public LookUpList(LookUpEdit owner)
			{
				View = View.Details;
				FullRowSelect = true;
				MultiSelect = false;
				HideSelection = false;
				GridLines = true;
				ItemActivate += (s, e) => owner.ClosePopup();
				MouseUp += (s, e) => { if (e.Button == MouseButtons.Left && GetItemAt(e.X, e.Y) != null) owner.ClosePopup(); };
			}

			protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Enter || base.IsInputKey(keyData); }
		}

		protected override Control CreatePopupContent() { return new LookUpList(this); }

		protected override void OnBeforeShowPopup(Control content)
		{
			LookUpList list = (LookUpList)content;
			RepositoryItemLookUpEdit p = Properties;
			List<LookUpColumnInfo> columns = p.GetShownColumns();
			list.BeginUpdate();
			try
			{
				list.Columns.Clear();
				list.Items.Clear();
				list.HeaderStyle = p.ShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
				foreach (LookUpColumnInfo c in columns)
				{
					HorizontalAlignment a = c.Alignment == DevExpress.Utils.HorzAlignment.Far ? HorizontalAlignment.Right
						: c.Alignment == DevExpress.Utils.HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
					list.Columns.Add(c.Caption, Math.Max(c.Width, 40), a);
				}
				foreach (object row in p.GetRows())
				{
					ListViewItem item = new ListViewItem(columns.Count > 0 ? columns[0].GetDisplayText(p.GetRowValue(row, columns[0].FieldName)) : Convert.ToString(row));
					for (int i = 1; i < columns.Count; i++) item.SubItems.Add(columns[i].GetDisplayText(p.GetRowValue(row, columns[i].FieldName)));
					item.Tag = row;
					list.Items.Add(item);
				}
				int index = ItemIndex;
				if (index >= 0 && index < list.Items.Count)
				{
					list.Items[index].Selected = true;
					list.Items[index].Focused = true;
					list.EnsureVisible(index);
				}
			}
			finally { list.EndUpdate(); }
		}

		protected override Size CalcPopupSize(Control content)
		{
			LookUpList list = (LookUpList)content;
			list.Font = Font; // measured and shown in the editor's font (hosted in the popup it would take the popup's)
			int rowHeight = list.Items.Count > 0 ? list.GetItemRect(0).Height : Font.Height + 4;
			int rows = Math.Max(1, Math.Min(Math.Max(list.Items.Count, 1), Properties.DropDownRows));
			// each column as wide as its longest text, and room for the scroll bar when not all rows show
			int width = 4 + (list.Items.Count > rows ? SystemInformation.VerticalScrollBarWidth : 0);
			foreach (ColumnHeader c in list.Columns)
			{
				foreach (ListViewItem item in list.Items) c.Width = Math.Max(c.Width, TextRenderer.MeasureText(item.SubItems[c.Index].Text, list.Font).Width + 12);
				width += c.Width;
			}
			width = Math.Max(Width, Properties.PopupWidth > 0 ? Properties.PopupWidth : width);
			int height = rows * rowHeight + (Properties.ShowHeader ? rowHeight + 4 : 0) + 6;
			Size min = Properties.PopupFormMinSize;
			return new Size(Math.Max(width, min.Width), Math.Max(height, min.Height));
		}

		protected override object GetPopupResultValue()
		{
			LookUpList list = PopupContent as LookUpList;
			if (list == null || list.SelectedItems.Count == 0) return EditValue;
			return Properties.GetRowValue(list.SelectedItems[0].Tag, Properties.ValueMember);
		}
	}
}
