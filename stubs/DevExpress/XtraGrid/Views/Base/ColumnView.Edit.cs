// Part of the stand-in for DevExpress.XtraGrid.Views.Base.ColumnView: the display text of a cell through the
// column's repository editor.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	public partial class ColumnView
	{
		/// <summary>The text the column's editor shows for a value (with the column's display format when it has one).</summary>
		protected bool TryEditorDisplayText(GridColumn column, object value, out string text)
		{
			text = null;
			var edit = column.ColumnEdit;
			if (edit == null) return false;
			text = edit.GetDisplayText(column.DisplayFormat.IsEmpty ? null : column.DisplayFormat, value) ?? string.Empty;
			return true;
		}
	}
}
