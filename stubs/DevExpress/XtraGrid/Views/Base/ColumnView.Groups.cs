// Part of the stand-in for DevExpress.XtraGrid.Views.Base.ColumnView: group rows. The first GroupCount sorted
// columns group the data rows; each run of rows with the same values makes a group row (handles -1, -2, ... in
// order), which can be expanded to show its rows or collapsed. Groups start collapsed; their state is kept by value.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	public partial class ColumnView
	{
		private sealed class GroupRowData
		{
			public int Handle;
			public int Level;
			public GridColumn Column;
			public object Value;
			public string Text;
			public string Key;
			public int FirstDataRow;
			public int DataRowCount;
			public GroupRowData Parent;
			public readonly List<int> Children = new List<int>();
		}

		private List<GroupRowData> FGroups = new List<GroupRowData>();
		private List<int> FVisibleRows = new List<int>();
		private Dictionary<int, int> FVisibleIndexByHandle = new Dictionary<int, int>();
		private readonly HashSet<string> FExpandedGroups = new HashSet<string>();

		/// <summary>How many of the first sorted columns group the rows; none for a plain column view.</summary>
		protected virtual int GroupColumnCount { get { return 0; } }

		private GroupRowData Group(int rowHandle)
		{
			return IsGroupRow(rowHandle) ? FGroups[-rowHandle - 1] : null;
		}

		/// <summary>Makes the group rows from the sorted data rows and the list of rows shown.</summary>
		private void BuildGroups()
		{
			FGroups = new List<GroupRowData>();
			FVisibleRows = new List<int>();
			FVisibleIndexByHandle = new Dictionary<int, int>();
			int levels = Math.Min(GroupColumnCount, FSortInfo.Count);
			if (levels == 0) return;
			var columns = FSortInfo.Take(levels).Select(i => i.Column).ToList();
			var open = new GroupRowData[levels];
			var roots = new List<int>();
			for (int row = 0; row < FRows.Count; row++)
			{
				int listIndex = FRows[row];
				for (int level = 0; level < levels; level++)
				{
					object value = GetListSourceRowCellValue(listIndex, columns[level]);
					var current = open[level];
					if (current != null && CompareValues(current.Value, value) == 0 && (level == 0 || current.Parent == open[level - 1])) continue;
					var parent = level == 0 ? null : open[level - 1];
					var group = new GroupRowData
					{
						Handle = -FGroups.Count - 1,
						Level = level,
						Column = columns[level],
						Value = value,
						Text = FormatCellValue(columns[level], value),
						Parent = parent,
						FirstDataRow = row
					};
					group.Key = (parent == null ? string.Empty : parent.Key + "\u0001") + columns[level].GetHashCode() + "=" + group.Text;
					FGroups.Add(group);
					if (parent == null) roots.Add(group.Handle); else parent.Children.Add(group.Handle);
					open[level] = group;
					for (int deeper = level + 1; deeper < levels; deeper++) open[deeper] = null;
				}
				for (var g = open[levels - 1]; g != null; g = g.Parent) g.DataRowCount++;
				open[levels - 1].Children.Add(row);
			}
			foreach (int handle in roots) AddVisible(handle);
		}

		private void AddVisible(int handle)
		{
			FVisibleIndexByHandle[handle] = FVisibleRows.Count;
			FVisibleRows.Add(handle);
			var group = Group(handle);
			if (group == null || !FExpandedGroups.Contains(group.Key)) return;
			foreach (int child in group.Children) AddVisible(child);
		}

		private void RebuildVisibleRows()
		{
			FVisibleRows = new List<int>();
			FVisibleIndexByHandle = new Dictionary<int, int>();
			foreach (var root in FGroups.Where(g => g.Parent == null)) AddVisible(root.Handle);
			LayoutChanged();
		}

		private object GetGroupCellValue(int rowHandle, GridColumn column)
		{
			var group = Group(rowHandle);
			return group != null && group.Column == column ? group.Value : null;
		}

		/// <summary>The value the rows of a group share in its column.</summary>
		public object GetGroupRowValue(int rowHandle)
		{
			var group = Group(rowHandle);
			return group == null ? null : group.Value;
		}

		/// <summary>The column a group row groups by; null for a data row.</summary>
		public GridColumn GetGroupColumn(int rowHandle)
		{
			var group = Group(rowHandle);
			return group == null ? null : group.Column;
		}

		/// <summary>The text of a group row: the column's caption and the group's value.</summary>
		public string GetGroupRowDisplayText(int rowHandle)
		{
			var group = Group(rowHandle);
			return group == null ? string.Empty : group.Column.GetCaption() + ": " + group.Text;
		}

		public int GetRowLevel(int rowHandle)
		{
			var group = Group(rowHandle);
			if (group != null) return group.Level;
			return IsDataRow(rowHandle) ? Math.Min(GroupColumnCount, FSortInfo.Count) : 0;
		}

		/// <summary>The number of data rows in a group and its sub-groups.</summary>
		public int GetGroupDataRowCount(int rowHandle)
		{
			var group = Group(rowHandle);
			return group == null ? 0 : group.DataRowCount;
		}

		/// <summary>The rows directly under a group row (its sub-groups or its data rows).</summary>
		public int GetChildRowCount(int rowHandle)
		{
			var group = Group(rowHandle);
			return group == null ? 0 : group.Children.Count;
		}

		public int GetChildRowHandle(int rowHandle, int childIndex)
		{
			var group = Group(rowHandle);
			return group == null || childIndex < 0 || childIndex >= group.Children.Count ? GridControl.InvalidRowHandle : group.Children[childIndex];
		}

		/// <summary>The group row a row belongs to; InvalidRowHandle for a top-level row.</summary>
		public int GetParentRowHandle(int rowHandle)
		{
			var group = Group(rowHandle);
			if (group != null) return group.Parent == null ? GridControl.InvalidRowHandle : group.Parent.Handle;
			var owner = FGroups.LastOrDefault(g => g.Children.Contains(rowHandle) && !IsGroupRowList(g));
			return owner == null ? GridControl.InvalidRowHandle : owner.Handle;
		}

		private bool IsGroupRowList(GroupRowData group)
		{
			return group.Children.Count > 0 && group.Children[0] < 0;
		}

		/// <summary>The first data row of a group.</summary>
		public int GetDataRowHandleByGroupRowHandle(int groupRowHandle)
		{
			var group = Group(groupRowHandle);
			return group == null || group.DataRowCount == 0 ? GridControl.InvalidRowHandle : group.FirstDataRow;
		}

		public bool GetRowExpanded(int rowHandle)
		{
			var group = Group(rowHandle);
			return group != null && FExpandedGroups.Contains(group.Key);
		}

		public void SetRowExpanded(int rowHandle, bool expanded) { SetRowExpanded(rowHandle, expanded, false); }

		public void SetRowExpanded(int rowHandle, bool expanded, bool recursive)
		{
			var group = Group(rowHandle);
			if (group == null) return;
			SetExpandedCore(group, expanded, recursive);
			RebuildVisibleRows();
		}

		private void SetExpandedCore(GroupRowData group, bool expanded, bool recursive)
		{
			if (expanded) FExpandedGroups.Add(group.Key); else FExpandedGroups.Remove(group.Key);
			if (recursive) foreach (int child in group.Children.Where(c => c < 0)) SetExpandedCore(Group(child), expanded, true);
		}

		public void ExpandAllGroups()
		{
			foreach (var g in FGroups) FExpandedGroups.Add(g.Key);
			RebuildVisibleRows();
		}

		public void CollapseAllGroups()
		{
			FExpandedGroups.Clear();
			RebuildVisibleRows();
		}

		/// <summary>Expands the groups a data row is in, so that it is shown.</summary>
		private void ExpandGroupsOf(int dataRowHandle)
		{
			var owner = FGroups.LastOrDefault(g => g.Children.Contains(dataRowHandle) && !IsGroupRowList(g));
			if (owner == null) return;
			for (var g = owner; g != null; g = g.Parent) FExpandedGroups.Add(g.Key);
			RebuildVisibleRows();
		}
	}
}
