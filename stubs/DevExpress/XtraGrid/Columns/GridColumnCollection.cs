// Stands in for DevExpress.XtraGrid.Columns.GridColumnCollection: the columns of a grid view, found by index,
// field name or column name; adding or removing a column joins it to or parts it from the view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
	public partial class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
	{
		private readonly ColumnView FView;

		public GridColumnCollection(ColumnView view)
		{
			FView = view;
		}

		public ColumnView View { get { return FView; } }

		public GridColumn this[int index] { get { return (GridColumn)List[index]; } }

		/// <summary>The column with this field name, else the one with this name; null when none.</summary>
		public GridColumn this[string fieldName]
		{
			get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); }
		}

		public GridColumn ColumnByFieldName(string fieldName)
		{
			foreach (GridColumn c in List)
				if (string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)) return c;
			foreach (GridColumn c in List)
				if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
			return null;
		}

		public GridColumn ColumnByName(string columnName)
		{
			foreach (GridColumn c in List)
				if (string.Equals(c.Name, columnName, StringComparison.Ordinal)) return c;
			return null;
		}

		public GridColumn Add()
		{
			var column = new GridColumn();
			Add(column);
			return column;
		}

		public GridColumn Add(GridColumn column)
		{
			if (column == null || List.Contains(column)) return column;
			List.Add(column);
			return column;
		}

		public GridColumn AddField(string fieldName)
		{
			var column = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
			Add(column);
			return column;
		}

		public GridColumn AddVisible(string fieldName)
		{
			var column = AddField(fieldName);
			column.Visible = true;
			return column;
		}

		public GridColumn AddVisible(string fieldName, string caption)
		{
			var column = AddVisible(fieldName);
			column.Caption = caption;
			return column;
		}

		public void AddRange(GridColumn[] columns)
		{
			if (columns == null) return;
			if (FView != null) FView.BeginDataUpdate();
			try
			{
				foreach (var c in columns) if (c != null && !List.Contains(c)) List.Add(c);
			}
			finally
			{
				if (FView != null) FView.EndDataUpdate();
			}
		}

		public void Insert(int index, GridColumn column)
		{
			if (column == null || List.Contains(column)) return;
			List.Insert(Math.Max(0, Math.Min(index, Count)), column);
		}

		public void Remove(GridColumn column)
		{
			if (column != null && List.Contains(column)) List.Remove(column);
		}

		public bool Contains(GridColumn column) { return List.Contains(column); }
		public int IndexOf(GridColumn column) { return List.IndexOf(column); }

		internal void Move(GridColumn column, int index)
		{
			if (!List.Contains(column)) return;
			InnerList.Remove(column);
			InnerList.Insert(Math.Max(0, Math.Min(index, InnerList.Count)), column);
			if (FView != null) FView.OnColumnLayoutChanged(column);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			if (FView != null) FView.OnColumnAdded((GridColumn)value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			if (FView != null) FView.OnColumnRemoved((GridColumn)value);
		}

		protected override void OnClear()
		{
			base.OnClear();
			FCleared = InnerList.Cast<GridColumn>().ToList();
			if (FView != null) FView.BeginDataUpdate();
		}

		private List<GridColumn> FCleared;

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			if (FView != null && FCleared != null)
			{
				foreach (var c in FCleared) FView.OnColumnRemoved(c);
				FView.EndDataUpdate();
			}
			FCleared = null;
		}

		public new IEnumerator<GridColumn> GetEnumerator()
		{
			return InnerList.Cast<GridColumn>().ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
