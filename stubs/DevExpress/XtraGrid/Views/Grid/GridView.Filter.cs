// Part of the stand-in for DevExpress.XtraGrid.Views.Grid.GridView: the drop-down list of a column's filter values
// ((All), (Custom), (Blanks), (Non blanks) and each distinct value shown), raised through ShowFilterPopupListBox
// so a handler may change the list; the value picked goes through the list's EditValueChanging and becomes the
// column's filter, the view's filter switched on. (Custom) asks for an operator and a value.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
	public partial class GridView
	{
		public const string FilterAllText = "(All)";
		public const string FilterCustomText = "(Custom)";
		public const string FilterBlanksText = "(Blanks)";
		public const string FilterNonBlanksText = "(Non blanks)";

		/// <summary>Builds the column's list of filter values and raises ShowFilterPopupListBox.</summary>
		public RepositoryItemComboBox CreateFilterPopupList(GridColumn column)
		{
			var box = new RepositoryItemComboBox();
			box.Items.Add(FilterAllText);
			box.Items.Add(FilterCustomText);
			box.Items.Add(FilterBlanksText);
			box.Items.Add(FilterNonBlanksText);
			var texts = Enumerable.Range(0, ListSourceRowCount).Select(i => GetListDisplayText(i, column))
				.Where(t => !string.IsNullOrEmpty(t)).Distinct().OrderBy(t => t, StringComparer.CurrentCulture);
			foreach (var t in texts) box.Items.Add(t);
			ShowFilterPopupListBox?.Invoke(this, new FilterPopupListBoxEventArgs(column, box));
			return box;
		}

		/// <summary>Shows the column's filter values under its header; the one picked filters the column.</summary>
		public void ShowFilterPopup(GridColumn column)
		{
			if (column == null || GridControl == null) return;
			var box = CreateFilterPopupList(column);
			var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None, Width = Math.Max(160, column.Width), Font = GridControl.Font };
			foreach (object item in box.Items) list.Items.Add(item);
			list.Height = Math.Min(300, Math.Max(1, list.Items.Count) * list.ItemHeight + 4);
			var host = new ToolStripControlHost(list) { AutoSize = false, Size = list.Size, Margin = Padding.Empty, Padding = Padding.Empty };
			var drop = new ToolStripDropDown { Padding = Padding.Empty };
			drop.Items.Add(host);
			drop.Closed += DevExpress.XtraEditors.PopupBaseEdit.LetKeyboardGo;
			// a pick, Escape or a click elsewhere leaves the keys with the grid (not with the hidden list)
			drop.Closed += (s, e) => { if (e.CloseReason == ToolStripDropDownCloseReason.CloseCalled || e.CloseReason == ToolStripDropDownCloseReason.Keyboard || e.CloseReason == ToolStripDropDownCloseReason.AppClicked) GridControl.Focus(); };
			Action pick = () =>
			{
				object picked = list.SelectedItem;
				drop.Close();
				if (picked != null) ApplyFilterPick(column, box, picked);
			};
			list.MouseClick += (s, e) => pick();
			list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) pick(); };
			// Up, Down and Return go to the list (not to the drop-down, which would move among its items and close unpicked)
			drop.PreviewKeyDown += (s, e) => { if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter) e.IsInputKey = true; };
			var header = GridControl.GetViewColumnHeaderBounds(this, column);
			drop.Show(GridControl, header.IsEmpty ? new Point(0, 0) : new Point(header.Left, header.Bottom));
			list.Focus();
		}

		private void ApplyFilterPick(GridColumn column, RepositoryItemComboBox box, object picked)
		{
			string text = string.Concat(picked);
			bool custom = text == FilterCustomText;
			if (custom)
			{
				var criteria = AskCustomFilter(column);
				// the keys go back to the grid after the dialog, as after a pick in the list
				GridControl.Focus();
				if (ReferenceEquals(criteria, null)) return;
				column.FilterInfoSilently(new ColumnFilterInfo(criteria));
			}
			var before = column.FilterInfo;
			var changing = new ChangingEventArgs(column.FilterInfo.Value, picked);
			box.RaiseEditValueChanging(box, changing);
			if (changing.Cancel) return;
			// a pick in the list filters the rows even where the view's filter was switched off (ActiveFilterEnabled)
			FActiveFilterEnabled = true;
			if (custom) { OnFilterChanged(); return; }
			string field = "[" + (column.FieldName.Length > 0 ? column.FieldName : column.Name) + "]";
			if (text == FilterAllText)
				column.FilterInfo = ColumnFilterInfo.Empty;
			else if (text == FilterBlanksText || text == FilterNonBlanksText)
			{
				// a filter the list's handler set for the pick stays (the lab writes its own for its measure columns)
				if (ReferenceEquals(column.FilterInfo, before))
					column.FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, null, text == FilterBlanksText ? field + " Is Null Or " + field + " = ''" : field + " Is Not Null And " + field + " <> ''", text);
				else
					OnFilterChanged();
			}
			else if (column.FilterInfo.Type != ColumnFilterType.Custom || !Equals(column.FilterInfo.Value, changing.NewValue))
				column.FilterInfo = new ColumnFilterInfo(ColumnFilterType.Value, changing.NewValue,
					CriteriaOperator.ToString(new BinaryOperator(new OperandProperty(field.Trim('[', ']')), new OperandValue(string.Concat(changing.NewValue)), BinaryOperatorType.Equal)),
					string.Concat(changing.NewValue));
		}

		/// <summary>Asks for an operator and a value for a column; null when cancelled.</summary>
		private CriteriaOperator AskCustomFilter(GridColumn column)
		{
			using (var form = new Form { Text = "Custom Filter - " + column.GetCaption(), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 80), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
			{
				var op = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(8, 10), Width = 110 };
				var names = new[] { "equals", "does not equal", "is greater than", "is greater than or equal to", "is less than", "is less than or equal to", "is like" };
				var types = new[] { BinaryOperatorType.Equal, BinaryOperatorType.NotEqual, BinaryOperatorType.Greater, BinaryOperatorType.GreaterOrEqual, BinaryOperatorType.Less, BinaryOperatorType.LessOrEqual, BinaryOperatorType.Like };
				op.Items.AddRange(names);
				op.SelectedIndex = 0;
				var value = new TextBox { Location = new Point(126, 10), Width = 186 };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, 46) };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 46) };
				form.Controls.AddRange(new Control[] { op, value, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				if (form.ShowDialog(GridControl) != DialogResult.OK) return null;
				string field = column.FieldName.Length > 0 ? column.FieldName : column.Name;
				return new BinaryOperator(new OperandProperty(field), new OperandValue(value.Text), types[op.SelectedIndex]);
			}
		}
	}
}
