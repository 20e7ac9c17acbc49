// Stands in for the event arguments and handlers of DevExpress.XtraGrid.Views.Grid: context menus (GridMenuType,
// PopupMenuShowingEventArgs, GridMenuEventArgs), per-cell editors (CustomRowCellEditEventArgs), row styles,
// custom-drawn column headers, master-detail rows and the filter drop-down of a column.
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum GridMenuType
	{
		User,
		Summary,
		Column,
		Group,
		Row,
		AutoFilter
	}

	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
	public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);
	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
	public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
	public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
	public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
	public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);
	public delegate void MasterRowCanExpandEventHandler(object sender, MasterRowCanExpandEventArgs e);
	public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);
	public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);
	public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);
	public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);
	public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
	public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

	/// <summary>A context menu about to open over a view part; clear Allow to keep the view's own menu closed.</summary>
	public partial class PopupMenuShowingEventArgs : EventArgs
	{
		public PopupMenuShowingEventArgs(GridMenuType menuType, GridHitInfo hitInfo, Point point)
		{
			MenuType = menuType;
			HitInfo = hitInfo;
			Point = point;
			Allow = true;
		}

		public GridMenuType MenuType { get; private set; }
		public GridHitInfo HitInfo { get; private set; }
		/// <summary>The view's own menu for this place (the column menu over a header); null where the view has none.</summary>
		public GridViewMenu Menu { get; set; }
		/// <summary>Where the mouse was, in the grid's client coordinates.</summary>
		public Point Point { get; private set; }
		public bool Allow { get; set; }
	}

	public partial class GridMenuEventArgs : PopupMenuShowingEventArgs
	{
		public GridMenuEventArgs(GridMenuType menuType, GridHitInfo hitInfo, Point point) : base(menuType, hitInfo, point) { }
	}

	/// <summary>Asks which editor a cell uses; a handler sets RepositoryItem for this row and column.</summary>
	public partial class CustomRowCellEditEventArgs : EventArgs
	{
		public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
		{
			RowHandle = rowHandle;
			Column = column;
			RepositoryItem = repositoryItem;
		}

		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public RepositoryItem RepositoryItem { get; set; }
	}

	public enum GridRowCellState
	{
		Default = 0,
		Dirty = 1,
		Focused = 2,
		Selected = 4,
		Pressed = 8,
		Hot = 16,
		GridFocused = 32,
		Even = 64,
		Odd = 128,
		FocusedCell = 256,
		FocusedAndGridFocused = 34
	}

	/// <summary>The appearance a row is painted with; a handler changes Appearance for this row.</summary>
	public partial class RowStyleEventArgs : EventArgs
	{
		public RowStyleEventArgs(int rowHandle, AppearanceObject appearance, GridRowCellState state)
		{
			RowHandle = rowHandle;
			Appearance = appearance;
			State = state;
		}

		public int RowHandle { get; private set; }
		public AppearanceObject Appearance { get; private set; }
		public GridRowCellState State { get; private set; }
		/// <summary>True makes the handler's appearance win over the focused and selected row appearances.</summary>
		public bool HighPriority { get; set; }
	}

	public partial class RowCellStyleEventArgs : EventArgs
	{
		public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance, GridRowCellState state)
		{
			RowHandle = rowHandle;
			Column = column;
			Appearance = appearance;
			State = state;
		}

		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public AppearanceObject Appearance { get; private set; }
		public GridRowCellState State { get; private set; }
	}

	/// <summary>A column header about to be painted; paint it yourself and set Handled, or change Appearance.</summary>
	public partial class ColumnHeaderCustomDrawEventArgs : EventArgs
	{
		public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, GridColumn column, AppearanceObject appearance)
		{
			Cache = cache;
			Bounds = bounds;
			Column = column;
			Appearance = appearance;
		}

		public GraphicsCache Cache { get; private set; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public Rectangle Bounds { get; private set; }
		/// <summary>The column whose header it is; null for the empty header area right of the last column.</summary>
		public GridColumn Column { get; private set; }
		public AppearanceObject Appearance { get; private set; }
		public bool Handled { get; set; }
	}

	public partial class CustomMasterRowEventArgs : EventArgs
	{
		public CustomMasterRowEventArgs(int rowHandle, int relationIndex)
		{
			RowHandle = rowHandle;
			RelationIndex = relationIndex;
		}

		public int RowHandle { get; private set; }
		public int RelationIndex { get; private set; }
	}

	public partial class MasterRowCanExpandEventArgs : CustomMasterRowEventArgs
	{
		public MasterRowCanExpandEventArgs(int rowHandle, int relationIndex, bool allow) : base(rowHandle, relationIndex)
		{
			Allow = allow;
		}

		public bool Allow { get; set; }
	}

	/// <summary>Asks for the rows a master row's detail shows.</summary>
	public partial class MasterRowGetChildListEventArgs : CustomMasterRowEventArgs
	{
		public MasterRowGetChildListEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
		public IList ChildList { get; set; }
	}

	public partial class MasterRowGetRelationCountEventArgs : EventArgs
	{
		public MasterRowGetRelationCountEventArgs(int rowHandle, int relationCount)
		{
			RowHandle = rowHandle;
			RelationCount = relationCount;
		}

		public int RowHandle { get; private set; }
		public int RelationCount { get; set; }
	}

	public partial class MasterRowGetRelationNameEventArgs : CustomMasterRowEventArgs
	{
		public MasterRowGetRelationNameEventArgs(int rowHandle, int relationIndex, string relationName) : base(rowHandle, relationIndex)
		{
			RelationName = relationName;
		}

		public string RelationName { get; set; }
	}

	public partial class RowClickEventArgs : System.Windows.Forms.MouseEventArgs
	{
		public RowClickEventArgs(System.Windows.Forms.MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			RowHandle = rowHandle;
		}

		public int RowHandle { get; private set; }
		public bool Handled { get; set; }
	}

	public partial class RowCellClickEventArgs : RowClickEventArgs
	{
		public RowCellClickEventArgs(System.Windows.Forms.MouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : base(e, rowHandle)
		{
			Column = column;
			CellValue = cellValue;
		}

		public GridColumn Column { get; private set; }
		public object CellValue { get; private set; }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>The drop-down list of filter values of a column, about to open: a handler may change its items.</summary>
	public partial class FilterPopupListBoxEventArgs : EventArgs
	{
		public FilterPopupListBoxEventArgs(GridColumn column, RepositoryItemComboBox comboBox)
		{
			Column = column;
			ComboBox = comboBox;
		}

		public GridColumn Column { get; private set; }
		public RepositoryItemComboBox ComboBox { get; private set; }
	}
}
