using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The grid view of the program: tells, on a focus change, which data row had the focus
    /// before (PreviousFocusedInfo), raises OnAfterDataControllerListChanged after the view has
    /// taken a change of its data list, and finds where a cell's popup goes.
    /// </summary>
    public partial class DevExpressGridView : GridView
    {
        /// <summary>The data row that had the focus before the current focus change.</summary>
        public partial class TPreviousFocusedInfo
        {
            internal TPreviousFocusedInfo()
            {
                DataSourceRowIndexByFocused = -1;
            }

            /// <summary>The data source index of the row focused before; -1 when none was.</summary>
            public int DataSourceRowIndexByFocused { get; internal set; }
        }

        private readonly TPreviousFocusedInfo FPreviousFocusedInfo = new TPreviousFocusedInfo();
        private object FPreviousFocusedRow;

        /// <summary>Raised after the view has taken a change of its data list (rows added, removed, changed).</summary>
        public event ListChangedEventHandler OnAfterDataControllerListChanged;

        [Browsable(false)]
        public TPreviousFocusedInfo PreviousFocusedInfo { get { return FPreviousFocusedInfo; } }

        /// <summary>True when a selected row is a data row (not a group or new-item row).</summary>
        public bool HasSelectedDataRowHandles()
        {
            int[] rows = GetSelectedRows();
            if (rows == null) return false;
            foreach (int handle in rows)
                if (IsDataRow(handle)) return true;
            return false;
        }

        /// <summary>
        /// Where a popup for a cell goes, in the grid control's coordinates: below the cell's left
        /// edge; below the column header when the cell is out of sight. False when the view has no
        /// grid or the column no header in sight.
        /// </summary>
        public static bool GetCellPopupPoint(GridView aView, int aRowHandle, GridColumn aColumn, out Point aPoint)
        {
            aPoint = Point.Empty;
            if (aView == null || aView.GridControl == null) return false;
            GridViewInfo info = aView.GetViewInfo() as GridViewInfo;
            if (info == null) return false;
            GridCellInfo cell = info.GetGridCellInfo(aRowHandle, aColumn);
            if (cell != null)
            {
                aPoint = new Point(cell.Bounds.Left, cell.Bounds.Bottom);
                return true;
            }
            DevExpress.XtraGrid.Drawing.GridColumnInfoArgs header = info.ColumnsInfo[aColumn];
            if (header == null) return false;
            aPoint = new Point(header.Bounds.Left, header.Bounds.Bottom);
            return true;
        }

        protected override void RaiseFocusedRowChanged(int prev, int focused)
        {
            // the row focused before names no row once it has left the list, though another row now holds its index
            if (GetDataSourceRowIndex(focused) == FPreviousFocusedInfo.DataSourceRowIndexByFocused && !ReferenceEquals(GetRow(focused), FPreviousFocusedRow))
                FPreviousFocusedInfo.DataSourceRowIndexByFocused = -1;
            base.RaiseFocusedRowChanged(prev, focused);
            // what the handlers compared against becomes the row focused now
            FPreviousFocusedInfo.DataSourceRowIndexByFocused = IsDataRow(focused) ? GetDataSourceRowIndex(focused) : -1;
            FPreviousFocusedRow = GetRow(focused);
        }

        protected override void OnDataSourceListChanged(ListChangedEventArgs e)
        {
            base.OnDataSourceListChanged(e);
            OnAfterDataControllerListChanged?.Invoke(this, e);
        }
    }
}
