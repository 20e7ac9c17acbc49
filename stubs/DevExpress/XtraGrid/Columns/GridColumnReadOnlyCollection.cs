// Stands in for DevExpress.XtraGrid.Columns.GridColumnReadOnlyCollection: a list of a view's columns (its sorted
// columns) that answers null for a position it does not have.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Columns
{
	public partial class GridColumnReadOnlyCollection : IEnumerable<GridColumn>
	{
		private readonly List<GridColumn> FColumns;

		public GridColumnReadOnlyCollection(IEnumerable<GridColumn> columns)
		{
			FColumns = new List<GridColumn>(columns);
		}

		public int Count { get { return FColumns.Count; } }

		public GridColumn this[int index] { get { return index >= 0 && index < FColumns.Count ? FColumns[index] : null; } }

		public bool Contains(GridColumn column) { return FColumns.Contains(column); }
		public int IndexOf(GridColumn column) { return FColumns.IndexOf(column); }

		public IEnumerator<GridColumn> GetEnumerator() { return FColumns.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
