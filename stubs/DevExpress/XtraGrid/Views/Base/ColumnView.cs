// Stands in for DevExpress.XtraGrid.Views.Base.ColumnView: a view whose rows come from a data source (a DataTable,
// a DataView, a DataSet with a data member, a list) and whose cells are its columns. It keeps the rows it shows, in
// order, as row handles 0..RowCount-1 after filtering (column filters, the view filter, the find text,
// CustomRowFilter) and sorting (SortInfo, CustomColumnSort); reads and writes cell values (bound fields or
// CustomUnboundColumnData), turns them into display text (DisplayFormat, CustomColumnDisplayText), keeps the
// focused row and column and the selected rows, and raises the events of each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	public partial class ColumnView : BaseView
	{
		private readonly GridColumnCollection FColumns;
		private readonly List<GridColumn> FVisibleColumns = new List<GridColumn>();
		private readonly GridColumnSortInfoCollection FSortInfo;
		private readonly ViewFilter FActiveFilter;
		private object FDataSource;
		private string FDataMember = string.Empty;
		private IList FList;
		private IBindingList FBindingList;
		private PropertyDescriptorCollection FProperties = new PropertyDescriptorCollection(null);
		private List<int> FRows = new List<int>();
		private int[] FRowHandleByListIndex = new int[0];
		private int FFocusedRowHandle = GridControl.InvalidRowHandle;
		private GridColumn FFocusedColumn;
		// the selected rows and the focused row are kept as data-source items, so they stay with their rows when rows
		// before them are added or removed
		private readonly HashSet<object> FSelected = new HashSet<object>(ItemComparer.Instance);
		private object FFocusedItem;
		private Dictionary<object, int> FHandleByItem = new Dictionary<object, int>(ItemComparer.Instance);

		private sealed class ItemComparer : IEqualityComparer<object>
		{
			public static readonly ItemComparer Instance = new ItemComparer();
			bool IEqualityComparer<object>.Equals(object x, object y) { return ReferenceEquals(x, y); }
			int IEqualityComparer<object>.GetHashCode(object obj) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj); }
		}

		/// <summary>The view's row handle of a data-source item; InvalidRowHandle when it is not shown.</summary>
		private int HandleOfItem(object item)
		{
			int handle;
			return item != null && FHandleByItem.TryGetValue(item, out handle) ? handle : GridControl.InvalidRowHandle;
		}
		private CriteriaOperator FViewFilterCriteria;
		internal bool FActiveFilterEnabled = true;
		private string FFindFilterText = string.Empty;
		private int FSortLock;
		private int FDataLock;
		private int FSelectionLock;
		private bool FSelectionChangedPending;
		private bool FDataPending;

		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event FocusedColumnChangedEventHandler FocusedColumnChanged;
		public event SelectionChangedEventHandler SelectionChanged;
		public event CustomColumnDataEventHandler CustomUnboundColumnData;
		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
		public event CustomColumnSortEventHandler CustomColumnSort;
		public event RowFilterEventHandler CustomRowFilter;
		public event CellValueChangedEventHandler CellValueChanged;
		public event CellValueChangedEventHandler CellValueChanging;
		public event EventHandler ColumnFilterChanged;
		public event EventHandler StartSorting;
		public event EventHandler EndSorting;
		public event EventHandler RowCountChanged;
		public event DragObjectDropEventHandler DragObjectDrop;
		public event CancelEventHandler ShowingEditor;
		public event EventHandler ShownEditor;
		public event EventHandler HiddenEditor;

		public ColumnView()
		{
			FColumns = new GridColumnCollection(this);
			FSortInfo = new GridColumnSortInfoCollection(this);
			FActiveFilter = new ViewFilter(this);
		}

		public ColumnView(GridControl ownerGrid) : this()
		{
			GridControl = ownerGrid;
		}

		internal override void CopyEventsTo(BaseView target)
		{
			base.CopyEventsTo(target);
			var view = target as ColumnView;
			if (view == null) return;
			view.FocusedRowChanged += FocusedRowChanged;
			view.FocusedColumnChanged += FocusedColumnChanged;
			view.SelectionChanged += SelectionChanged;
			view.CustomUnboundColumnData += CustomUnboundColumnData;
			view.CustomColumnDisplayText += CustomColumnDisplayText;
			view.CustomColumnSort += CustomColumnSort;
			view.CustomRowFilter += CustomRowFilter;
			view.CellValueChanged += CellValueChanged;
			view.CellValueChanging += CellValueChanging;
			view.ColumnFilterChanged += ColumnFilterChanged;
			view.DragObjectDrop += DragObjectDrop;
			view.StartSorting += StartSorting;
			view.EndSorting += EndSorting;
			view.ShowingEditor += ShowingEditor;
			view.ShownEditor += ShownEditor;
			view.HiddenEditor += HiddenEditor;
		}

		#region columns

		public GridColumnCollection Columns { get { return FColumns; } }

		/// <summary>The visible columns in their visible order.</summary>
		public ReadOnlyCollection<GridColumn> VisibleColumns { get { return FVisibleColumns.AsReadOnly(); } }

		internal void OnColumnAdded(GridColumn column)
		{
			column.SetView(this);
			int pending = column.PendingVisibleIndex;
			if (pending >= 0 && !FVisibleColumns.Contains(column))
			{
				// columns added together keep the order of the visible indexes they were given
				int at = FVisibleColumns.Count;
				for (int i = 0; i < FVisibleColumns.Count; i++)
				{
					int other = FVisibleColumns[i].PendingVisibleIndex;
					if (other > pending) { at = i; break; }
				}
				FVisibleColumns.Insert(at, column);
			}
			if (column.PendingSortOrder != ColumnSortOrder.None && FSortInfo[column] == null)
				FSortInfo.SetColumnSort(column, column.PendingSortOrder);
			OnColumnDataChanged(column);
		}

		internal void OnColumnRemoved(GridColumn column)
		{
			FVisibleColumns.Remove(column);
			FSortInfo.RemoveColumnSilently(column);
			if (FFocusedColumn == column) FFocusedColumn = null;
			column.SetView(null);
			OnColumnDataChanged(column);
		}

		internal void SetColumnVisibleIndex(GridColumn column, int index)
		{
			FVisibleColumns.Remove(column);
			if (index >= 0) FVisibleColumns.Insert(Math.Min(index, FVisibleColumns.Count), column);
			else column.SetPendingVisibleIndex(-1);
			for (int i = 0; i < FVisibleColumns.Count; i++) FVisibleColumns[i].SetPendingVisibleIndex(i);
			LayoutChanged();
		}

		internal void RaiseDragObjectDrop(object dragObject, int index)
		{
			DragObjectDrop?.Invoke(this, new DragObjectDropEventArgs(dragObject, new DevExpress.XtraGrid.Dragging.PositionInfo(index)));
		}

		internal void OnColumnLayoutChanged(GridColumn column)
		{
			LayoutChanged();
		}

		internal void OnColumnDataChanged(GridColumn column)
		{
			RefreshRows();
		}

		/// <summary>Creates a visible column for each field of the data source (the columns there were are removed).</summary>
		public virtual void PopulateColumns()
		{
			BeginDataUpdate();
			try { PopulateColumnsCore(); }
			finally { EndDataUpdate(); }
		}

		private void PopulateColumnsCore()
		{
			FColumns.Clear();
			foreach (PropertyDescriptor p in FProperties)
			{
				if (!p.IsBrowsable) continue;
				var column = new GridColumn { FieldName = p.Name, Name = "col" + p.Name, Caption = p.DisplayName };
				column.VisibleIndex = FColumns.Count;
				FColumns.Add(column);
			}
		}

		public virtual void PopulateColumns(DataTable table)
		{
			SetDataSourceCore(table, string.Empty);
			PopulateColumns();
		}

		internal virtual void BestFitColumn(GridColumn column)
		{
			if (GridControl != null) GridControl.BestFitColumn(this, column);
		}

		public GridColumn FocusedColumn
		{
			get { return FFocusedColumn; }
			set
			{
				if (FFocusedColumn == value) return;
				var prev = FFocusedColumn;
				FFocusedColumn = value;
				if (GridControl != null) GridControl.OnViewFocusMoved(this);
				FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
			}
		}

		#endregion

		#region data source

		/// <summary>The list the view shows (the data source resolved with the grid's data member).</summary>
		public object DataSource { get { return FList; } }

		internal void SetDataSourceCore(object dataSource, string dataMember)
		{
			if (FBindingList != null) FBindingList.ListChanged -= OnListChanged;
			FDataSource = dataSource;
			FDataMember = dataMember ?? string.Empty;
			FList = null;
			FBindingList = null;
			FProperties = new PropertyDescriptorCollection(null);
			if (dataSource != null)
			{
				// A source of lists (a DataSet) bound with no data member shows its first list (its first table).
				var source = dataSource as IListSource;
				if (FDataMember.Length == 0 && source != null && source.ContainsListCollection)
				{
					PropertyDescriptorCollection lists = ListBindingHelper.GetListItemProperties(dataSource);
					if (lists.Count > 0) FDataMember = lists[0].Name;
				}
				// A data member the source does not hold (a table bound by itself after its DataSet) binds the source.
				object list = ListBindingHelper.GetListItemProperties(dataSource).Find(FDataMember, true) != null || FDataMember.Length == 0
					? ListBindingHelper.GetList(dataSource, FDataMember) : ListBindingHelper.GetList(dataSource);
				FList = list as IList;
				if (FList == null && list is IEnumerable) FList = ((IEnumerable)list).Cast<object>().ToList();
				if (FList == null && list != null) FList = new ArrayList { list };
				if (FList != null)
				{
					FProperties = ListBindingHelper.GetListItemProperties(FList);
					FBindingList = FList as IBindingList;
					if (FBindingList != null) FBindingList.ListChanged += OnListChanged;
				}
			}
			FSelected.Clear();
			if (FColumns.Count == 0 && FProperties.Count > 0)
			{
				// the rows are read once below, after every column is in
				FDataLock++;
				try { PopulateColumnsCore(); }
				finally { FDataLock--; FDataPending = false; }
			}
			int prev = FFocusedRowHandle;
			FFocusedRowHandle = GridControl.InvalidRowHandle;
			RefreshRowsCore();
			FFocusedRowHandle = RowCount > 0 ? GetVisibleRowHandle(0) : GridControl.InvalidRowHandle;
			FFocusedItem = GetRow(FFocusedRowHandle);
			if (FFocusedRowHandle >= 0 && !IsMultiSelectMode) FSelected.Add(FFocusedItem);
			RaiseDataSourceChanged();
			LayoutChanged();
			if (prev != FFocusedRowHandle || FFocusedRowHandle >= 0) RaiseFocusedRowChanged(prev, FFocusedRowHandle);
		}

		private void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
				|| e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
				FProperties = ListBindingHelper.GetListItemProperties(FList);
			// a changed item is shown at once, but filtered and sorted anew only after the work that changed it, so a value
			// changed and changed back within that work (a status cleared and set again) moves no row and not the focus
			if (e.ListChangedType != ListChangedType.ItemChanged || GridControl == null || !GridControl.IsHandleCreated) RefreshRows();
			else
			{
				LayoutChanged();
				GridControl.BeginInvoke(new Action(RefreshRows));
			}
			OnDataSourceListChanged(e);
		}

		/// <summary>Called after the view has taken in a change of its data-source list (rows added, removed, changed).</summary>
		protected virtual void OnDataSourceListChanged(ListChangedEventArgs e) { Invalidate(); }

		internal PropertyDescriptor GetFieldDescriptor(string fieldName)
		{
			if (string.IsNullOrEmpty(fieldName)) return null;
			return FProperties.Find(fieldName, false) ?? FProperties.Find(fieldName, true);
		}

		/// <summary>The number of rows of the data source (before filtering).</summary>
		public int ListSourceRowCount { get { return FList == null ? 0 : FList.Count; } }

		public void BeginDataUpdate()
		{
			FDataLock++;
			BeginUpdate();
		}

		public void EndDataUpdate()
		{
			if (FDataLock > 0 && --FDataLock == 0 && FDataPending) RefreshRows();
			EndUpdate();
		}

		public virtual void BeginSort()
		{
			FSortLock++;
			BeginUpdate();
		}

		public virtual void EndSort()
		{
			if (FSortLock > 0 && --FSortLock == 0 && FDataPending) RefreshRows();
			EndUpdate();
		}

		protected override void OnEndInit()
		{
			if (FDataPending) RefreshRows();
			base.OnEndInit();
		}

		/// <summary>Re-reads the data source and re-applies filters and sorting, keeping the focused row where it can.</summary>
		public override void RefreshData()
		{
			RefreshRows();
		}

		internal void OnSortChanged()
		{
			StartSorting?.Invoke(this, EventArgs.Empty);
			RefreshRows();
			EndSorting?.Invoke(this, EventArgs.Empty);
		}

		internal void OnFilterChanged()
		{
			RefreshRows();
			FActiveFilter.RaiseChanged();
			ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
		}

		private void RefreshRows()
		{
			if (FDataLock > 0 || FSortLock > 0 || IsLoading) { FDataPending = true; return; }
			FDataPending = false;
			int prevHandle = FFocusedRowHandle;
			object prevItem = FFocusedItem;
			int prevCount = FRows.Count;
			RefreshRowsCore();
			int newHandle = HandleOfItem(FFocusedItem);
			if (newHandle == GridControl.InvalidRowHandle && RowCount > 0)
				newHandle = prevHandle >= 0 && FRows.Count > 0 ? Math.Min(prevHandle, FRows.Count - 1)
					: IsGroupRow(prevHandle) ? prevHandle : GetVisibleRowHandle(0);
			FFocusedRowHandle = newHandle;
			FFocusedItem = GetRow(newHandle);
			if (!IsMultiSelectMode)
			{
				FSelected.Clear();
				if (newHandle >= 0) FSelected.Add(FFocusedItem);
			}
			LayoutChanged();
			if (prevCount != FRows.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
			// another row in the focused one's place (that row filtered out or gone) is a focus change too
			if (newHandle != prevHandle || !ReferenceEquals(FFocusedItem, prevItem)) RaiseFocusedRowChanged(prevHandle, newHandle);
		}

		private void RefreshRowsCore()
		{
			var rows = new List<int>();
			int count = ListSourceRowCount;
			CriteriaOperator criteria = FActiveFilterEnabled ? FActiveFilter.Criteria : null;
			var findColumns = string.IsNullOrEmpty(FFindFilterText) ? null : FVisibleColumns.ToList();
			for (int i = 0; i < count; i++)
			{
				bool visible = true;
				if (!ReferenceEquals(criteria, null))
				{
					int index = i;
					visible = criteria.Fit(name => GetFilterValue(index, name));
				}
				if (visible && findColumns != null)
					visible = findColumns.Any(c => GetListDisplayText(i, c).IndexOf(FFindFilterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
				if (CustomRowFilter != null)
				{
					var e = new RowFilterEventArgs(i, visible);
					CustomRowFilter(this, e);
					if (e.Handled) visible = e.Visible;
				}
				if (visible) rows.Add(i);
			}
			var sort = FSortInfo.ToList();
			if (sort.Count > 0)
			{
				var keys = new Dictionary<GridColumnSortInfo, object[]>();
				foreach (var s in sort)
				{
					var values = new object[count];
					bool byText = s.Column.SortMode == ColumnSortMode.DisplayText;
					foreach (int r in rows) values[r] = byText ? (object)GetListDisplayText(r, s.Column) : GetListSourceRowCellValue(r, s.Column);
					keys[s] = values;
				}
				var array = rows.ToArray();
				MergeSort(array, (a, b) =>
				{
					foreach (var s in sort)
					{
						int result = CompareRows(s, keys[s], a, b);
						if (result != 0) return s.SortOrder == ColumnSortOrder.Descending ? -result : result;
					}
					return a.CompareTo(b);
				});
				rows = array.ToList();
			}
			FRows = rows;
			FRowHandleByListIndex = new int[count];
			for (int i = 0; i < count; i++) FRowHandleByListIndex[i] = GridControl.InvalidRowHandle;
			for (int h = 0; h < rows.Count; h++) FRowHandleByListIndex[rows[h]] = h;
			FHandleByItem = new Dictionary<object, int>(ItemComparer.Instance);
			for (int h = 0; h < rows.Count; h++)
			{
				object item = FList[rows[h]];
				if (item != null && !FHandleByItem.ContainsKey(item)) FHandleByItem[item] = h;
			}
			FSelected.RemoveWhere(item => !FHandleByItem.ContainsKey(item));
			BuildGroups();
		}

		private int CompareRows(GridColumnSortInfo s, object[] values, int a, int b)
		{
			if (s.Column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
			{
				var e = new CustomColumnSortEventArgs(s.Column, values[a], values[b], a, b, FList[a], FList[b], s.SortOrder);
				CustomColumnSort(this, e);
				if (e.Handled) return e.Result;
			}
			return CompareValues(values[a], values[b]);
		}

		internal static int CompareValues(object x, object y)
		{
			bool nx = x == null || x is DBNull, ny = y == null || y is DBNull;
			if (nx || ny) return nx == ny ? 0 : (nx ? -1 : 1);
			if (x is string && y is string) return string.Compare((string)x, (string)y, StringComparison.CurrentCulture);
			if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
			try
			{
				return Convert.ToDecimal(x, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(y, CultureInfo.InvariantCulture));
			}
			catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
			{
				return string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.CurrentCulture);
			}
		}

		/// <summary>A stable sort (equal rows keep their data-source order).</summary>
		private static void MergeSort(int[] items, Comparison<int> comparison)
		{
			if (items.Length < 2) return;
			var buffer = new int[items.Length];
			for (int width = 1; width < items.Length; width *= 2)
			{
				for (int lo = 0; lo < items.Length; lo += 2 * width)
				{
					int mid = Math.Min(lo + width, items.Length), hi = Math.Min(lo + 2 * width, items.Length);
					int i = lo, j = mid, k = lo;
					while (i < mid && j < hi) buffer[k++] = comparison(items[j], items[i]) < 0 ? items[j++] : items[i++];
					while (i < mid) buffer[k++] = items[i++];
					while (j < hi) buffer[k++] = items[j++];
				}
				Array.Copy(buffer, items, items.Length);
			}
		}

		private object GetFilterValue(int listIndex, string name)
		{
			var column = FColumns.ColumnByFieldName(name) ?? FColumns.ColumnByName(name);
			if (column == null) return GetListFieldValue(listIndex, name);
			if (column.FilterMode == ColumnFilterMode.DisplayText) return GetListDisplayText(listIndex, column);
			return GetListSourceRowCellValue(listIndex, column);
		}

		#endregion

		#region filtering

		/// <summary>The view's own filter (besides the column filters), as criteria text.</summary>
		public string ActiveFilterString
		{
			get { return CriteriaOperator.ToString(FActiveFilter.Criteria); }
			set { ActiveFilterCriteria = CriteriaOperator.Parse(value); }
		}

		/// <summary>Setting it replaces the column filters and the view filter with this criterion.</summary>
		public CriteriaOperator ActiveFilterCriteria
		{
			get { return FActiveFilter.Criteria; }
			set
			{
				foreach (var c in FColumns) c.FilterInfoSilently(ColumnFilterInfo.Empty);
				FViewFilterCriteria = value;
				OnFilterChanged();
			}
		}

		internal CriteriaOperator ViewFilterCriteria { get { return FViewFilterCriteria; } }

		public ViewFilter ActiveFilter { get { return FActiveFilter; } }

		public bool ActiveFilterEnabled
		{
			get { return FActiveFilterEnabled; }
			set
			{
				if (FActiveFilterEnabled == value) return;
				FActiveFilterEnabled = value;
				OnFilterChanged();
			}
		}

		/// <summary>Shows only the rows whose visible cells contain this text (case-insensitive).</summary>
		public string FindFilterText
		{
			get { return FFindFilterText; }
			set
			{
				value = value ?? string.Empty;
				if (FFindFilterText == value) return;
				FFindFilterText = value;
				RefreshRows();
			}
		}

		public void ApplyFindFilter(string text) { FindFilterText = text; }

		/// <summary>Opens the grid's search box above the view.</summary>
		public void ShowFindPanel()
		{
			if (GridControl != null && GridControl.MainView == this) GridControl.ShowFindPanel(this);
		}

		/// <summary>Closes the search box and clears the find text.</summary>
		public void HideFindPanel()
		{
			if (GridControl != null && GridControl.MainView == this) GridControl.HideFindPanel(this);
			else FindFilterText = string.Empty;
		}

		public bool IsFindPanelVisible { get { return GridControl != null && GridControl.MainView == this && GridControl.IsFindPanelVisible; } }

		public void ClearColumnsFilter()
		{
			foreach (var c in FColumns) c.FilterInfoSilently(ColumnFilterInfo.Empty);
			FViewFilterCriteria = null;
			OnFilterChanged();
		}

		public int FilteredColumnsCount { get { return FActiveFilter.FilteredColumns.Count; } }

		#endregion

		#region sorting

		public GridColumnSortInfoCollection SortInfo { get { return FSortInfo; } }

		/// <summary>The sorted columns in order of precedence.</summary>
		public GridColumnReadOnlyCollection SortedColumns
		{
			get { return new GridColumnReadOnlyCollection(FSortInfo.Select(s => s.Column)); }
		}

		public void ClearSorting() { FSortInfo.ClearSorting(); }

		#endregion

		#region rows and values

		/// <summary>The rows shown: data rows and group rows, without the rows of collapsed groups.</summary>
		public override int RowCount { get { return FGroups.Count == 0 ? FRows.Count : FVisibleRows.Count; } }

		/// <summary>The data rows that pass the filters.</summary>
		public int DataRowCount { get { return FRows.Count; } }

		/// <summary>A data row (0 .. DataRowCount-1) or a group row (-1, -2, ...).</summary>
		public bool IsValidRowHandle(int rowHandle)
		{
			return rowHandle >= 0 ? rowHandle < FRows.Count : rowHandle != GridControl.InvalidRowHandle && -rowHandle - 1 < FGroups.Count;
		}

		public bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < FRows.Count; }

		/// <summary>True for the handle of a group row (a negative handle naming a group).</summary>
		public bool IsGroupRow(int rowHandle) { return rowHandle < 0 && IsValidRowHandle(rowHandle); }

		public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }

		/// <summary>The index in the data source of the row with this handle; -1 for an invalid handle.</summary>
		public int GetDataSourceRowIndex(int rowHandle)
		{
			return IsDataRow(rowHandle) ? FRows[rowHandle] : -1;
		}

		/// <summary>The handle of the data-source row with this index; InvalidRowHandle when it is filtered out.</summary>
		public int GetRowHandle(int dataSourceRowIndex)
		{
			if (dataSourceRowIndex < 0 || dataSourceRowIndex >= FRowHandleByListIndex.Length) return GridControl.InvalidRowHandle;
			return FRowHandleByListIndex[dataSourceRowIndex];
		}

		/// <summary>The place of a row among the rows shown; -1 when it is not shown (filtered out, or in a collapsed group).</summary>
		public int GetVisibleIndex(int rowHandle)
		{
			if (FGroups.Count == 0) return IsDataRow(rowHandle) ? rowHandle : -1;
			int index;
			return FVisibleIndexByHandle.TryGetValue(rowHandle, out index) ? index : -1;
		}

		public int GetVisibleRowHandle(int rowVisibleIndex)
		{
			if (rowVisibleIndex < 0 || rowVisibleIndex >= RowCount) return GridControl.InvalidRowHandle;
			return FGroups.Count == 0 ? rowVisibleIndex : FVisibleRows[rowVisibleIndex];
		}

		/// <summary>The visible index after this one; InvalidRowHandle past the last row.</summary>
		public int GetNextVisibleRow(int rowVisibleIndex)
		{
			return rowVisibleIndex + 1 < RowCount ? Math.Max(0, rowVisibleIndex + 1) : GridControl.InvalidRowHandle;
		}

		public int GetPrevVisibleRow(int rowVisibleIndex)
		{
			return rowVisibleIndex - 1 >= 0 && rowVisibleIndex - 1 < RowCount ? rowVisibleIndex - 1 : GridControl.InvalidRowHandle;
		}

		/// <summary>The data-source item of a row (a DataRowView for a table); null for an invalid handle.</summary>
		public object GetRow(int rowHandle)
		{
			return IsDataRow(rowHandle) ? FList[FRows[rowHandle]] : null;
		}

		public DataRow GetDataRow(int rowHandle)
		{
			return AsDataRow(GetRow(rowHandle));
		}

		private static DataRow AsDataRow(object item)
		{
			var view = item as DataRowView;
			if (view != null) return view.Row;
			return item as DataRow;
		}

		public object GetFocusedRow() { return GetRow(FFocusedRowHandle); }
		public DataRow GetFocusedDataRow() { return GetDataRow(FFocusedRowHandle); }

		public object GetRowCellValue(int rowHandle, GridColumn column)
		{
			if (IsGroupRow(rowHandle)) return GetGroupCellValue(rowHandle, column);
			int index = GetDataSourceRowIndex(rowHandle);
			return index < 0 || column == null ? null : GetListSourceRowCellValue(index, column);
		}

		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			int index = GetDataSourceRowIndex(rowHandle);
			if (index < 0) return null;
			var column = FColumns.ColumnByFieldName(fieldName);
			return column != null ? GetListSourceRowCellValue(index, column) : GetListFieldValue(index, fieldName);
		}

		public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FFocusedRowHandle, column); }
		public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FFocusedRowHandle, fieldName); }

		/// <summary>The value of the focused cell.</summary>
		public object FocusedValue { get { return GetRowCellValue(FFocusedRowHandle, FFocusedColumn); } }

		public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column)
		{
			if (FList == null || listSourceRowIndex < 0 || listSourceRowIndex >= FList.Count || column == null) return null;
			if (column.IsUnbound)
			{
				if (CustomUnboundColumnData == null) return null;
				var e = new CustomColumnDataEventArgs(column, listSourceRowIndex, FList[listSourceRowIndex], null, true);
				CustomUnboundColumnData(this, e);
				return e.Value;
			}
			return GetListFieldValue(listSourceRowIndex, column.FieldName);
		}

		public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName)
		{
			var column = FColumns.ColumnByFieldName(fieldName);
			return column != null ? GetListSourceRowCellValue(listSourceRowIndex, column) : GetListFieldValue(listSourceRowIndex, fieldName);
		}

		private object GetListFieldValue(int listIndex, string fieldName)
		{
			if (FList == null || listIndex < 0 || listIndex >= FList.Count) return null;
			object item = FList[listIndex];
			var prop = GetFieldDescriptor(fieldName);
			if (prop != null) return prop.GetValue(item);
			var row = AsDataRow(item);
			if (row != null && row.Table.Columns.Contains(fieldName)) return row[fieldName];
			return null;
		}

		/// <summary>Writes a cell: a bound field of the data source, or an unbound column through CustomUnboundColumnData.</summary>
		public virtual void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			int index = GetDataSourceRowIndex(rowHandle);
			if (index < 0 || column == null) return;
			object item = FList[index];
			if (column.IsUnbound)
			{
				CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, index, item, value, false));
			}
			else
			{
				var prop = GetFieldDescriptor(column.FieldName);
				if (prop == null || prop.IsReadOnly) return;
				prop.SetValue(item, ConvertForField(value, prop.PropertyType));
				var rowView = item as DataRowView;
				if (rowView != null && rowView.IsEdit) rowView.EndEdit();
			}
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
			InvalidateRow(rowHandle);
		}

		public void SetRowCellValue(int rowHandle, string fieldName, object value)
		{
			var column = FColumns.ColumnByFieldName(fieldName);
			if (column != null) { SetRowCellValue(rowHandle, column, value); return; }
			int index = GetDataSourceRowIndex(rowHandle);
			var prop = GetFieldDescriptor(fieldName);
			if (index < 0 || prop == null || prop.IsReadOnly) return;
			prop.SetValue(FList[index], ConvertForField(value, prop.PropertyType));
			InvalidateRow(rowHandle);
		}

		public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FFocusedRowHandle, column, value); }
		public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FFocusedRowHandle, fieldName, value); }
		public void SetFocusedValue(object value) { SetRowCellValue(FFocusedRowHandle, FFocusedColumn, value); }

		private static object ConvertForField(object value, Type type)
		{
			if (value == null || value is DBNull) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? DBNull.Value : null;
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			if (target.IsInstanceOfType(value) || target == typeof(object)) return value;
			try { return Convert.ChangeType(value, target, CultureInfo.CurrentCulture); }
			catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException) { return value; }
		}

		public string GetRowCellDisplayText(int rowHandle, GridColumn column)
		{
			if (IsGroupRow(rowHandle)) return column != null && column == GetGroupColumn(rowHandle) ? GetGroupRowDisplayText(rowHandle) : string.Empty;
			int index = GetDataSourceRowIndex(rowHandle);
			return index < 0 || column == null ? string.Empty : GetListDisplayText(index, column, rowHandle);
		}

		public string GetRowCellDisplayText(int rowHandle, string fieldName)
		{
			return GetRowCellDisplayText(rowHandle, FColumns.ColumnByFieldName(fieldName));
		}

		public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(FFocusedRowHandle, column); }
		public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(FFocusedRowHandle, fieldName); }
		public string GetFocusedDisplayText() { return GetRowCellDisplayText(FFocusedRowHandle, FFocusedColumn); }

		internal string GetListDisplayText(int listIndex, GridColumn column)
		{
			return GetListDisplayText(listIndex, column, GetRowHandle(listIndex));
		}

		private string GetListDisplayText(int listIndex, GridColumn column, int rowHandle)
		{
			object value = GetListSourceRowCellValue(listIndex, column);
			string text = FormatCellValue(column, value);
			if (CustomColumnDisplayText != null)
			{
				var e = new CustomColumnDisplayTextEventArgs(column, listIndex, rowHandle, value, text);
				CustomColumnDisplayText(this, e);
				text = e.DisplayText ?? string.Empty;
			}
			return text;
		}

		/// <summary>The text of a value in a column: its editor's text, else the column's display format.</summary>
		public string GetDisplayTextByColumnValue(GridColumn column, object value)
		{
			return column == null ? Convert.ToString(value, CultureInfo.CurrentCulture) : FormatCellValue(column, value);
		}

		protected virtual string FormatCellValue(GridColumn column, object value)
		{
			string text;
			if (TryEditorDisplayText(column, value, out text)) return text;
			if (value == null || value is DBNull) return string.Empty;
			return column.DisplayFormat.GetDisplayText(value);
		}

		#endregion

		#region focus

		public virtual int FocusedRowHandle
		{
			get { return FFocusedRowHandle; }
			set
			{
				// a handle past the last row focuses the last row; a negative one that names no row (there are no
				// group rows) leaves the focus where it is; InvalidRowHandle takes the focus away
				if (!IsValidRowHandle(value))
				{
					if (value == GridControl.InvalidRowHandle || FRows.Count == 0) value = GridControl.InvalidRowHandle;
					else if (value >= FRows.Count) value = FRows.Count - 1;
					else return;
				}
				if (value >= 0 && FGroups.Count > 0 && GetVisibleIndex(value) < 0) ExpandGroupsOf(value);
				if (value == FFocusedRowHandle) return;
				int prev = FFocusedRowHandle;
				FFocusedRowHandle = value;
				FFocusedItem = GetRow(value);
				if (!IsMultiSelectMode)
				{
					FSelected.Clear();
					if (value >= 0) FSelected.Add(FFocusedItem);
					RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, int.MinValue));
				}
				if (GridControl != null) GridControl.OnViewFocusMoved(this);
				RaiseFocusedRowChanged(prev, value);
			}
		}

		protected virtual void RaiseFocusedRowChanged(int prev, int focused)
		{
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
		}

		public void MoveFirst() { FocusedRowHandle = GetVisibleRowHandle(0); }
		public void MoveLast() { FocusedRowHandle = GetVisibleRowHandle(RowCount - 1); }
		public void MoveNext() { MoveBy(1); }
		public void MovePrev() { MoveBy(-1); }

		public void MoveBy(int delta)
		{
			if (RowCount == 0) return;
			int index = GetVisibleIndex(FFocusedRowHandle);
			FocusedRowHandle = GetVisibleRowHandle(Math.Max(0, Math.Min(RowCount - 1, index + delta)));
		}

		#endregion

		#region selection

		/// <summary>True when the user may select several rows; else the selection is the focused row.</summary>
		protected virtual bool IsMultiSelectMode { get { return false; } }

		public bool IsMultiSelect { get { return IsMultiSelectMode; } }

		public int SelectedRowsCount { get { return FSelected.Count; } }

		public bool IsRowSelected(int rowHandle)
		{
			return IsDataRow(rowHandle) && FSelected.Contains(GetRow(rowHandle));
		}

		/// <summary>The handles of the selected rows, in view order.</summary>
		public int[] GetSelectedRows()
		{
			return FSelected.Select(HandleOfItem).Where(h => h >= 0).OrderBy(h => h).ToArray();
		}

		public void SelectRow(int rowHandle)
		{
			if (!IsValidRowHandle(rowHandle)) return;
			if (!IsMultiSelectMode) { FocusedRowHandle = rowHandle; return; }
			if (!IsDataRow(rowHandle)) return;
			if (FSelected.Add(GetRow(rowHandle))) OnSelectionChanged(CollectionChangeAction.Add, rowHandle);
		}

		public void UnselectRow(int rowHandle)
		{
			if (!IsDataRow(rowHandle) || !IsMultiSelectMode) return;
			if (FSelected.Remove(GetRow(rowHandle))) OnSelectionChanged(CollectionChangeAction.Remove, rowHandle);
		}

		public void InvertRowSelection(int rowHandle)
		{
			if (IsRowSelected(rowHandle)) UnselectRow(rowHandle); else SelectRow(rowHandle);
		}

		public void SelectRange(int startRowHandle, int endRowHandle)
		{
			if (!IsMultiSelectMode) { FocusedRowHandle = endRowHandle; return; }
			int a = GetVisibleIndex(startRowHandle), b = GetVisibleIndex(endRowHandle);
			if (a < 0 || b < 0) return;
			BeginSelection();
			try { for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++) SelectRow(GetVisibleRowHandle(i)); }
			finally { EndSelection(); }
		}

		public void SelectAll()
		{
			if (RowCount > 0) SelectRange(GetVisibleRowHandle(0), GetVisibleRowHandle(RowCount - 1));
		}

		public void ClearSelection()
		{
			if (FSelected.Count == 0) return;
			FSelected.Clear();
			OnSelectionChanged(CollectionChangeAction.Refresh, int.MinValue);
		}

		public void BeginSelection() { FSelectionLock++; }

		public void EndSelection()
		{
			if (FSelectionLock > 0 && --FSelectionLock == 0 && FSelectionChangedPending)
			{
				FSelectionChangedPending = false;
				OnSelectionChanged(CollectionChangeAction.Refresh, int.MinValue);
			}
		}

		/// <summary>Sets the selection to exactly these rows (the grid's own row selection after a click).</summary>
		internal void SetSelectionFromGrid(IEnumerable<int> rowHandles)
		{
			var wanted = new HashSet<object>(rowHandles.Where(IsDataRow).Select(GetRow), ItemComparer.Instance);
			if (wanted.SetEquals(FSelected)) return;
			FSelected.Clear();
			FSelected.UnionWith(wanted);
			OnSelectionChanged(CollectionChangeAction.Refresh, int.MinValue);
		}

		private void OnSelectionChanged(CollectionChangeAction action, int rowHandle)
		{
			if (FSelectionLock > 0) { FSelectionChangedPending = true; return; }
			if (GridControl != null) GridControl.OnViewSelectionChanged(this);
			RaiseSelectionChanged(new SelectionChangedEventArgs(action, rowHandle));
		}

		protected virtual void RaiseSelectionChanged(SelectionChangedEventArgs e)
		{
			SelectionChanged?.Invoke(this, e);
		}

		#endregion

		#region repaint and editing

		public void RefreshRow(int rowHandle) { InvalidateRow(rowHandle); }
		public void RefreshRowCell(int rowHandle, GridColumn column) { InvalidateRowCell(rowHandle, column); }

		public void InvalidateRow(int rowHandle)
		{
			if (GridControl != null) GridControl.InvalidateViewRow(this, rowHandle);
		}

		public void InvalidateRowCell(int rowHandle, GridColumn column)
		{
			if (GridControl != null) GridControl.InvalidateViewCell(this, rowHandle, column);
		}

		public void InvalidateRows() { Invalidate(); }

		/// <summary>Opens the editor of the focused cell, unless a ShowingEditor handler cancels.</summary>
		public override void ShowEditor()
		{
			if (GridControl == null || FFocusedColumn == null || !IsValidRowHandle(FFocusedRowHandle)) return;
			// the grid raises ShowingEditor and ShownEditor as its editor opens
			GridControl.BeginViewEdit(this);
		}

		/// <summary>Raises ShowingEditor; false when a handler cancels the editor.</summary>
		internal bool RaiseShowingEditor()
		{
			var e = new CancelEventArgs();
			ShowingEditor?.Invoke(this, e);
			return !e.Cancel;
		}

		internal void RaiseShownEditor() { ShownEditor?.Invoke(this, EventArgs.Empty); }
		internal void RaiseHiddenEditor() { HiddenEditor?.Invoke(this, EventArgs.Empty); }

		/// <summary>Writes the open editor's value to its cell, leaving the editor open.</summary>
		public override bool PostEditor()
		{
			return GridControl == null || GridControl.PostViewEdit(this);
		}

		/// <summary>Writes the open editor's value to its cell and closes the editor.</summary>
		public override void CloseEditor()
		{
			if (GridControl != null) GridControl.EndViewEdit(this);
		}

		/// <summary>Closes the open editor without keeping what was entered.</summary>
		public override void HideEditor()
		{
			if (GridControl != null) GridControl.CancelViewEdit(this);
		}

		public override DevExpress.XtraEditors.BaseEdit ActiveEditor
		{
			get { return GridControl == null ? null : GridControl.GetViewActiveEditor(this); }
		}

		public override DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo GetViewInfo()
		{
			return new DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo(this);
		}

		/// <summary>Commits the edits of the focused row to its data-source item.</summary>
		public bool UpdateCurrentRow()
		{
			PostEditor();
			var rowView = GetFocusedRow() as DataRowView;
			if (rowView != null && rowView.IsEdit) rowView.EndEdit();
			return true;
		}

		internal void RaiseCellValueChanging(int rowHandle, GridColumn column, object value)
		{
			CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
		}

		#endregion
	}
}
