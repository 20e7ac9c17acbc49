// Stands in for DevExpress.XtraGrid.Columns.GridColumnSortInfo and GridColumnSortInfoCollection: the columns a view
// sorts its rows by, in order of precedence, each with its direction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
	public partial class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
		{
			if (column == null) throw new ArgumentNullException("column");
			Column = column;
			SortOrder = sortOrder == ColumnSortOrder.None ? ColumnSortOrder.Ascending : sortOrder;
		}

		public GridColumnSortInfo(GridColumn column) : this(column, ColumnSortOrder.Ascending) { }

		public GridColumn Column { get; private set; }
		public ColumnSortOrder SortOrder { get; internal set; }
	}

	public partial class GridColumnSortInfoCollection : CollectionBase, IEnumerable<GridColumnSortInfo>
	{
		private readonly ColumnView FView;
		private int FLock;

		public GridColumnSortInfoCollection(ColumnView view)
		{
			FView = view;
		}

		public GridColumnSortInfo this[int index] { get { return (GridColumnSortInfo)List[index]; } }

		/// <summary>The sort entry of a column; null when the column does not sort.</summary>
		public GridColumnSortInfo this[GridColumn column]
		{
			get { return InnerList.Cast<GridColumnSortInfo>().FirstOrDefault(i => i.Column == column); }
		}

		public int IndexOf(GridColumn column)
		{
			for (int i = 0; i < InnerList.Count; i++)
				if (((GridColumnSortInfo)InnerList[i]).Column == column) return i;
			return -1;
		}

		public int Add(GridColumnSortInfo info)
		{
			if (info == null) return -1;
			int old = IndexOf(info.Column);
			if (old >= 0) InnerList.RemoveAt(old);
			int index = InnerList.Add(info);
			Changed();
			return index;
		}

		public int Add(GridColumn column, ColumnSortOrder sortOrder)
		{
			return Add(new GridColumnSortInfo(column, sortOrder));
		}

		public void AddRange(GridColumnSortInfo[] infos)
		{
			if (infos == null) return;
			FLock++;
			try { foreach (var i in infos) Add(i); }
			finally { FLock--; }
			Changed();
		}

		public void Remove(GridColumn column)
		{
			int index = IndexOf(column);
			if (index < 0) return;
			InnerList.RemoveAt(index);
			Changed();
		}

		/// <summary>Removes every sort entry (the view then shows its rows in data-source order).</summary>
		public void ClearSorting()
		{
			if (InnerList.Count == 0) return;
			InnerList.Clear();
			Changed();
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			Changed();
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			Changed();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			Changed();
		}

		internal void SetColumnSort(GridColumn column, ColumnSortOrder order)
		{
			int index = IndexOf(column);
			if (order == ColumnSortOrder.None)
			{
				if (index >= 0) { InnerList.RemoveAt(index); Changed(); }
				return;
			}
			if (index >= 0) ((GridColumnSortInfo)InnerList[index]).SortOrder = order;
			else InnerList.Add(new GridColumnSortInfo(column, order));
			Changed();
		}

		internal void MoveColumn(GridColumn column, int newIndex)
		{
			int index = IndexOf(column);
			if (newIndex < 0)
			{
				if (index >= 0) { InnerList.RemoveAt(index); Changed(); }
				return;
			}
			GridColumnSortInfo info;
			if (index >= 0) { info = (GridColumnSortInfo)InnerList[index]; InnerList.RemoveAt(index); }
			else info = new GridColumnSortInfo(column, ColumnSortOrder.Ascending);
			InnerList.Insert(Math.Min(newIndex, InnerList.Count), info);
			Changed();
		}

		internal void RemoveColumnSilently(GridColumn column)
		{
			int index = IndexOf(column);
			if (index >= 0) InnerList.RemoveAt(index);
		}

		private void Changed()
		{
			if (FLock == 0 && FView != null) FView.OnSortChanged();
		}

		public new IEnumerator<GridColumnSortInfo> GetEnumerator()
		{
			return InnerList.Cast<GridColumnSortInfo>().ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
