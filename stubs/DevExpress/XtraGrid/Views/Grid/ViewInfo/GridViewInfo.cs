// Stands in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo and its parts (GridViewRects, GridCellInfo,
// GridRowInfo, GridColumnsInfo): where a grid view's column headers, rows and cells are shown right now, in the
// grid control's client coordinates.
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public partial class GridViewRects
	{
		public Rectangle Client { get; internal set; }
		public Rectangle ColumnPanel { get; internal set; }
		public Rectangle GroupPanel { get; internal set; }
		public Rectangle Rows { get; internal set; }
		public Rectangle IndicatorBounds { get; internal set; }
	}

	public partial class GridCellInfo
	{
		public GridCellInfo(GridColumn column, int rowHandle, Rectangle bounds)
		{
			Column = column;
			RowHandle = rowHandle;
			Bounds = bounds;
		}

		public GridColumn Column { get; private set; }
		public int RowHandle { get; private set; }
		public Rectangle Bounds { get; private set; }
	}

	public partial class GridRowInfo
	{
		public GridRowInfo(int rowHandle, Rectangle bounds)
		{
			RowHandle = rowHandle;
			Bounds = bounds;
		}

		public int RowHandle { get; private set; }
		public Rectangle Bounds { get; private set; }
		public Rectangle DataBounds { get { return Bounds; } }
	}

	public partial class GridColumnsInfo
	{
		private readonly GridView FView;

		internal GridColumnsInfo(GridView view)
		{
			FView = view;
		}

		/// <summary>The header of a visible column; null when the column is hidden or scrolled out of sight.</summary>
		public GridColumnInfoArgs this[GridColumn column]
		{
			get
			{
				if (FView.GridControl == null || column == null) return null;
				Rectangle r = FView.GridControl.GetViewColumnHeaderBounds(FView, column);
				return r.IsEmpty ? null : new GridColumnInfoArgs(column, r);
			}
		}
	}

	public partial class GridViewInfo : BaseViewInfo
	{
		private readonly GridView FView;

		public GridViewInfo(GridView view) : base(view)
		{
			FView = view;
			ColumnsInfo = new GridColumnsInfo(view);
			ViewRects = view.GridControl == null ? new GridViewRects() : view.GridControl.GetViewRects(view);
		}

		public new GridView View { get { return FView; } }
		public GridColumnsInfo ColumnsInfo { get; private set; }
		public GridViewRects ViewRects { get; private set; }

		/// <summary>The height of a data row.</summary>
		public int MinRowHeight { get { return FView.GridControl == null ? 0 : FView.GridControl.GetViewRowHeight(FView); } }

		public int ColumnRowHeight { get { return ViewRects.ColumnPanel.Height; } }

		/// <summary>The cell of a row and column as shown; null when it is out of sight.</summary>
		public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
		{
			if (FView.GridControl == null || column == null) return null;
			Rectangle r = FView.GridControl.GetViewCellBounds(FView, rowHandle, column);
			return r.IsEmpty ? null : new GridCellInfo(column, rowHandle, r);
		}

		public GridCellInfo GetGridCellInfo(GridHitInfo hitInfo)
		{
			return hitInfo == null ? null : GetGridCellInfo(hitInfo.RowHandle, hitInfo.Column);
		}

		/// <summary>The row as shown; null when it is out of sight.</summary>
		public GridRowInfo GetGridRowInfo(int rowHandle)
		{
			if (FView.GridControl == null) return null;
			Rectangle r = FView.GridControl.GetViewRowBounds(FView, rowHandle);
			return r.IsEmpty ? null : new GridRowInfo(rowHandle, r);
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	/// <summary>A group row as a control that groups rows paints it: the grouping column, the group's value and its text.</summary>
	public partial class GridGroupRowInfo : GridRowInfo
	{
		public GridGroupRowInfo(int rowHandle, Rectangle bounds, GridColumn column, object editValue, string groupText) : base(rowHandle, bounds)
		{
			Column = column;
			EditValue = editValue;
			GroupText = groupText;
		}

		public GridColumn Column { get; private set; }
		public object EditValue { get; private set; }
		public string GroupText { get; set; }
	}
}
