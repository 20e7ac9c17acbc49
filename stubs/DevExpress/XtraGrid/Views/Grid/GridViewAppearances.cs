// Stands in for DevExpress.XtraGrid.Views.Grid.GridViewAppearances: the appearances of a grid view's parts (rows,
// even/odd rows, focused and selected rows, focused cell, header panel, empty area, lines, footer, group parts).
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
	public partial class GridViewAppearances
	{
		public event EventHandler Changed;

		public GridViewAppearances()
		{
			foreach (var a in new[] { Row, EvenRow, OddRow, FocusedRow, FocusedCell, SelectedRow, HideSelectionRow, HeaderPanel,
				Empty, HorzLine, VertLine, FooterPanel, GroupFooter, GroupButton, GroupPanel, GroupRow, Preview, ViewCaption, TopNewRow })
				a.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Only these parts have appearances in this stub; the DevExpress class has more, such as
		/// FilterPanel and ColumnFilterButton.
		/// </summary>
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject VertLine { get; } = new AppearanceObject();
		public AppearanceObject FooterPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupFooter { get; } = new AppearanceObject();
		public AppearanceObject GroupButton { get; } = new AppearanceObject();
		public AppearanceObject GroupPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupRow { get; } = new AppearanceObject();
		public AppearanceObject Preview { get; } = new AppearanceObject();
		public AppearanceObject ViewCaption { get; } = new AppearanceObject();
		public AppearanceObject TopNewRow { get; } = new AppearanceObject();
	}
}
