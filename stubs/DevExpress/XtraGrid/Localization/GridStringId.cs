// Stands in for DevExpress.XtraGrid.Localization.GridStringId and GridLocalizer: the names of the grid's own texts
// (the column menu's items carry them as their Tag) and the English text of each.
namespace DevExpress.XtraGrid.Localization
{
	public enum GridStringId
	{
		MenuColumnSortAscending,
		MenuColumnSortDescending,
		MenuColumnClearSorting,
		MenuColumnBestFit,
		MenuColumnBestFitAllColumns,
		MenuColumnFilter,
		MenuColumnClearFilter
	}

	public partial class GridLocalizer
	{
		public static GridLocalizer Active { get; set; } = new GridLocalizer();

		public virtual string GetLocalizedString(GridStringId id)
		{
			switch (id)
			{
				case GridStringId.MenuColumnSortAscending: return "Sort Ascending";
				case GridStringId.MenuColumnSortDescending: return "Sort Descending";
				case GridStringId.MenuColumnClearSorting: return "Clear Sorting";
				case GridStringId.MenuColumnBestFit: return "Best Fit";
				case GridStringId.MenuColumnBestFitAllColumns: return "Best Fit (all columns)";
				case GridStringId.MenuColumnFilter: return "Filter...";
				default: return "Clear Filter";
			}
		}
	}
}
