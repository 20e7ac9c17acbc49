// Stands in for the event arguments and handlers of DevExpress.XtraGrid.Views.Base: focused row and column changes,
// custom-drawn cells, unbound column data, custom display text, custom sorting and row filtering, cell value changes,
// and CellToolTipInfo (the object a tool tip names for a cell).
using System;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
	public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
	public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
	public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
	public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
	public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
	public delegate void RowEventHandler(object sender, RowEventArgs e);

	public partial class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
		{
			PrevFocusedRowHandle = prevFocusedRowHandle;
			FocusedRowHandle = focusedRowHandle;
		}

		public int PrevFocusedRowHandle { get; private set; }
		public int FocusedRowHandle { get; private set; }
	}

	public partial class FocusedColumnChangedEventArgs : EventArgs
	{
		public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn)
		{
			PrevFocusedColumn = prevFocusedColumn;
			FocusedColumn = focusedColumn;
		}

		public GridColumn PrevFocusedColumn { get; private set; }
		public GridColumn FocusedColumn { get; private set; }
	}

	public partial class RowEventArgs : EventArgs
	{
		public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
		public int RowHandle { get; private set; }
	}

	public partial class RowObjectEventArgs : RowEventArgs
	{
		public RowObjectEventArgs(int rowHandle, object row) : base(rowHandle) { Row = row; }
		public object Row { get; private set; }
	}

	/// <summary>A cell about to be painted: set DisplayText or Appearance to change it, or paint it yourself and set Handled.</summary>
	public partial class RowCellCustomDrawEventArgs : EventArgs
	{
		public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle,
			GridColumn column, object cellValue, string displayText)
		{
			Cache = cache;
			Bounds = bounds;
			Appearance = appearance;
			RowHandle = rowHandle;
			Column = column;
			CellValue = cellValue;
			DisplayText = displayText;
		}

		public GraphicsCache Cache { get; private set; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public Rectangle Bounds { get; private set; }
		public AppearanceObject Appearance { get; private set; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public object CellValue { get; private set; }
		public string DisplayText { get; set; }
		public bool Handled { get; set; }

		/// <summary>Paints the cell the standard way now (background and text), then marks it handled.</summary>
		public void DefaultDraw()
		{
			Appearance.FillRectangle(Cache, Bounds);
			Appearance.DrawString(Cache, DisplayText ?? string.Empty, Rectangle.Inflate(Bounds, -2, 0));
			Handled = true;
		}
	}

	/// <summary>Asks for (IsGetData) or hands over (IsSetData) the value of an unbound column in one data-source row.</summary>
	public partial class CustomColumnDataEventArgs : EventArgs
	{
		public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
		{
			Column = column;
			ListSourceRowIndex = listSourceRowIndex;
			Row = row;
			Value = value;
			IsGetData = isGetData;
		}

		public GridColumn Column { get; private set; }
		public int ListSourceRowIndex { get; private set; }
		public object Row { get; private set; }
		public object Value { get; set; }
		public bool IsGetData { get; private set; }
		public bool IsSetData { get { return !IsGetData; } }
	}

	public partial class CustomColumnDisplayTextEventArgs : EventArgs
	{
		public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, int rowHandle, object value, string displayText)
		{
			Column = column;
			ListSourceRowIndex = listSourceRowIndex;
			RowHandle = rowHandle;
			Value = value;
			DisplayText = displayText;
		}

		public GridColumn Column { get; private set; }
		public int ListSourceRowIndex { get; private set; }
		public int RowHandle { get; private set; }
		public object Value { get; private set; }
		public string DisplayText { get; set; }
	}

	/// <summary>Compares two rows for a column whose SortMode is Custom: set Result (-1, 0, 1) and Handled.</summary>
	public partial class CustomColumnSortEventArgs : EventArgs
	{
		public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, int listSourceRowIndex1,
			int listSourceRowIndex2, object rowObject1, object rowObject2, ColumnSortOrder sortOrder)
		{
			Column = column;
			Value1 = value1;
			Value2 = value2;
			ListSourceRowIndex1 = listSourceRowIndex1;
			ListSourceRowIndex2 = listSourceRowIndex2;
			RowObject1 = rowObject1;
			RowObject2 = rowObject2;
			SortOrder = sortOrder;
		}

		public GridColumn Column { get; private set; }
		public object Value1 { get; private set; }
		public object Value2 { get; private set; }
		public int ListSourceRowIndex1 { get; private set; }
		public int ListSourceRowIndex2 { get; private set; }
		public object RowObject1 { get; private set; }
		public object RowObject2 { get; private set; }
		public ColumnSortOrder SortOrder { get; private set; }
		public int Result { get; set; }
		public bool Handled { get; set; }
	}

	/// <summary>Lets a handler decide whether a data-source row is shown: set Visible and Handled.</summary>
	public partial class RowFilterEventArgs : EventArgs
	{
		public RowFilterEventArgs(int listSourceRow, bool visible)
		{
			ListSourceRow = listSourceRow;
			Visible = visible;
		}

		public int ListSourceRow { get; private set; }
		public bool Visible { get; set; }
		public bool Handled { get; set; }
	}

	public partial class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
		{
			RowHandle = rowHandle;
			Column = column;
			Value = value;
		}

		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public object Value { get; private set; }
	}

	/// <summary>The object a tool tip is shown for: one cell of a view (row handle and column) with an optional name.</summary>
	public partial class CellToolTipInfo
	{
		public CellToolTipInfo(int rowHandle, GridColumn column, object cellName)
		{
			RowHandle = rowHandle;
			Column = column;
			CellName = cellName;
		}

		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public object CellName { get; private set; }

		public override bool Equals(object obj)
		{
			var other = obj as CellToolTipInfo;
			return other != null && other.RowHandle == RowHandle && other.Column == Column && Equals(other.CellName, CellName);
		}

		public override int GetHashCode()
		{
			return RowHandle ^ (Column == null ? 0 : Column.GetHashCode()) ^ (CellName == null ? 0 : CellName.GetHashCode());
		}
	}
}
