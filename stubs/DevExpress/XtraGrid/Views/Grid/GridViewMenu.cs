// Stands in for DevExpress.XtraGrid.Menu.GridViewMenu and the grid's menu events (GridMenuItemClickEventArgs):
// the context menu a grid view shows over a column header (sort, clear sorting, best fit, filter), whose items
// raise GridMenuItemClick before doing their own work.
using System;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;

namespace DevExpress.XtraGrid.Views.Grid
{
	public delegate void GridMenuItemClickEventHandler(object sender, GridMenuItemClickEventArgs e);

	public partial class GridMenuItemClickEventArgs : EventArgs
	{
		public GridMenuItemClickEventArgs(GridColumn column, GridMenuType menuType, DXMenuItem item)
		{
			Column = column;
			MenuType = menuType;
			DXMenuItem = item;
		}

		public GridColumn Column { get; private set; }
		public GridMenuType MenuType { get; private set; }
		public DXMenuItem DXMenuItem { get; private set; }
		/// <summary>True keeps the item from doing its own work.</summary>
		public bool Handled { get; set; }
	}

	public partial class GridViewMenu : DXPopupMenu
	{
		public GridViewMenu(GridView view)
		{
			View = view;
		}

		public GridView View { get; private set; }
	}

	/// <summary>The menu of a column header: sorting, best fit and filter items for one column.</summary>
	public partial class GridViewColumnMenu : GridViewMenu
	{
		public GridViewColumnMenu(GridView view, GridColumn column) : base(view)
		{
			Column = column;
			if (column != null && column.CanSort)
			{
				AddItem(GridStringId.MenuColumnSortAscending, () => SortBy(ColumnSortOrder.Ascending), false);
				AddItem(GridStringId.MenuColumnSortDescending, () => SortBy(ColumnSortOrder.Descending), false);
				AddItem(GridStringId.MenuColumnClearSorting, () => column.SortOrder = ColumnSortOrder.None, false);
			}
			if (column != null) AddItem(GridStringId.MenuColumnBestFit, column.BestFit, true);
			AddItem(GridStringId.MenuColumnBestFitAllColumns, view.BestFitColumns, column == null);
			if (column != null && column.OptionsFilter.AllowFilter && view.OptionsCustomization.AllowFilter)
			{
				AddItem(GridStringId.MenuColumnFilter, () => view.ShowFilterPopup(column), true);
				if (!column.FilterInfo.IsEmpty) AddItem(GridStringId.MenuColumnClearFilter, column.ClearFilter, false);
			}
		}

		public GridColumn Column { get; private set; }

		private void SortBy(ColumnSortOrder order)
		{
			View.BeginSort();
			try
			{
				View.SortInfo.ClearSorting();
				Column.SortOrder = order;
			}
			finally { View.EndSort(); }
		}

		private void AddItem(GridStringId id, Action action, bool beginGroup)
		{
			var item = new DXMenuItem(GridLocalizer.Active.GetLocalizedString(id)) { Tag = id, BeginGroup = beginGroup };
			item.Click += (s, e) =>
			{
				var args = new GridMenuItemClickEventArgs(Column, GridMenuType.Column, item);
				View.RaiseGridMenuItemClick(args);
				if (!args.Handled) action();
			};
			Items.Add(item);
		}
	}
}
