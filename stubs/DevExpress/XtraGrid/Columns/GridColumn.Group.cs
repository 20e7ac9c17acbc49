// Part of the stand-in for DevExpress.XtraGrid.Columns.GridColumn: grouping a grid view by the column
// (Group, UnGroup, GroupIndex). A grid view groups by its first GroupCount sorted columns, so grouping
// puts the column's sort right after the columns already grouping and counts it in.
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
	public partial class GridColumn
	{
		/// <summary>The place of the column among the columns grouping its view; -1 when it does not group.</summary>
		public int GroupIndex
		{
			get
			{
				GridView view = View as GridView;
				if (view == null) return -1;
				int index = view.SortInfo.IndexOf(this);
				return index >= 0 && index < view.GroupCount ? index : -1;
			}
		}

		/// <summary>Groups the view by the column, after the columns already grouping it.</summary>
		public void Group()
		{
			GridView view = View as GridView;
			if (view == null || GroupIndex >= 0) return;
			int groups = view.GroupCount;
			List<GridColumnSortInfo> infos = new List<GridColumnSortInfo>(view.SortInfo);
			infos.RemoveAll(i => i.Column == this);
			ColumnSortOrder order = SortOrder == ColumnSortOrder.None ? ColumnSortOrder.Ascending : SortOrder;
			infos.Insert(System.Math.Min(groups, infos.Count), new GridColumnSortInfo(this, order));
			view.SortInfo.ClearSorting();
			foreach (GridColumnSortInfo info in infos) view.SortInfo.Add(info.Column, info.SortOrder);
			view.GroupCount = groups + 1;
		}

		/// <summary>Stops grouping the view by the column (its sort stays).</summary>
		public void UnGroup()
		{
			GridView view = View as GridView;
			int index = GroupIndex;
			if (view == null || index < 0) return;
			int groups = view.GroupCount;
			List<GridColumnSortInfo> infos = new List<GridColumnSortInfo>(view.SortInfo);
			GridColumnSortInfo mine = infos[index];
			infos.RemoveAt(index);
			infos.Insert(groups - 1, mine);
			view.SortInfo.ClearSorting();
			foreach (GridColumnSortInfo info in infos) view.SortInfo.Add(info.Column, info.SortOrder);
			view.GroupCount = groups - 1;
		}
	}
}
