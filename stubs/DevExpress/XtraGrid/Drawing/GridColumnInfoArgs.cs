// Stands in for DevExpress.XtraGrid.Drawing.GridColumnInfoArgs: where a column header is shown.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Drawing
{
	public partial class GridColumnInfoArgs
	{
		public GridColumnInfoArgs(GridColumn column, Rectangle bounds)
		{
			Column = column;
			Bounds = bounds;
		}

		public GridColumn Column { get; private set; }
		/// <summary>The header's rectangle in the grid control's client coordinates.</summary>
		public Rectangle Bounds { get; private set; }
	}
}
