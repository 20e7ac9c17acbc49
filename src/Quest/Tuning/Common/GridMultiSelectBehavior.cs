using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// How the queue and lab grids treat a selection of several rows beside their current row (the
    /// row whose details the screen shows): a right click keeps a selection it falls into and opens
    /// the menu, selecting rows with Ctrl or Shift does not move the current row, the actions take
    /// their rows by scope (all rows, the selected rows, the current row), and single-row actions
    /// warn when several rows are selected.
    /// </summary>
    public static partial class GridMultiSelectBehavior
    {
        /// <summary>The screen's current row (the one whose details it shows), or null.</summary>
        public delegate T GetCurrentRow<T>();

        /// <summary>Whether the row of that handle is the screen's current row.</summary>
        public delegate bool IsCurrentRow(int aRowHandle);

        /// <summary>
        /// What a single-row action warns about when several rows are selected: that it takes one
        /// row (the screens name this under several names, aliases of warnSingleOnly), that it
        /// takes one job, or the same as an error.
        /// </summary>
        public enum WarningType
        {
            warnSingleOnly = 0,
            SingleOnly = warnSingleOnly,
            SelectOneRow = warnSingleOnly,
            SingleAction_ShowWarningMessage = warnSingleOnly,
            OnlyAllowedOnce = warnSingleOnly,
            Instance = warnSingleOnly,
            Rename = warnSingleOnly,
            SelectionMade = warnSingleOnly,
            StatsQueueUI = warnSingleOnly,
            HasNoOriginalTask = 1,
            Error = 2,
        }

        public const string C_WarningCaption = "Warning";
        public const string C_ErrorCaption = "Error";
        public const string C_SingleOnlyMessage = "This action works on one row only. Select a single row and try again.";
        public const string C_NoOriginalTaskMessage = "This action works on one job only: several jobs are selected. Select a single job and try again.";

        /// <summary>The view the last mouse or selection event came from.</summary>
        private static GridView FLastView;
        /// <summary>The view whose focus is being moved by a Ctrl/Shift selection gesture.</summary>
        private static GridView FSelectingView;

        /// <summary>The data-row handles of the view in their visible order, rows of collapsed groups too.</summary>
        public static List<int> GetDataRowHandles(GridView aView)
        {
            List<int> lHandles = new List<int>();
            if (aView == null)
                return lHandles;
            HashSet<int> lSeen = new HashSet<int>();
            for (int i = 0; i < aView.RowCount; i++)
            {
                int lHandle = aView.GetVisibleRowHandle(i);
                if (aView.IsDataRow(lHandle))
                {
                    if (lSeen.Add(lHandle))
                        lHandles.Add(lHandle);
                }
                else if (aView.IsGroupRow(lHandle))
                {
                    foreach (int lChild in GetOffspringRowHandles(aView, lHandle))
                        if (lSeen.Add(lChild))
                            lHandles.Add(lChild);
                }
            }
            return lHandles;
        }

        /// <summary>The data rows under a group row, through its sub-groups, in order.</summary>
        public static List<int> GetOffspringRowHandles(GridView aView, int aGroupRowHandle)
        {
            List<int> lHandles = new List<int>();
            if (aView == null)
                return lHandles;
            if (aView.IsDataRow(aGroupRowHandle))
            {
                lHandles.Add(aGroupRowHandle);
                return lHandles;
            }
            int lCount = aView.GetChildRowCount(aGroupRowHandle);
            for (int i = 0; i < lCount; i++)
            {
                int lChild = aView.GetChildRowHandle(aGroupRowHandle, i);
                if (aView.IsDataRow(lChild))
                    lHandles.Add(lChild);
                else if (aView.IsGroupRow(lChild))
                    lHandles.AddRange(GetOffspringRowHandles(aView, lChild));
            }
            return lHandles;
        }

        /// <summary>The selected data rows (a selected group row stands for its rows), in visible order.</summary>
        public static List<int> GetSelectedDataRowHandles(GridView aView)
        {
            List<int> lHandles = new List<int>();
            if (aView == null)
                return lHandles;
            HashSet<int> lSelected = new HashSet<int>();
            foreach (int lHandle in aView.GetSelectedRows())
            {
                if (aView.IsDataRow(lHandle))
                    lSelected.Add(lHandle);
                else if (aView.IsGroupRow(lHandle))
                    lSelected.UnionWith(GetOffspringRowHandles(aView, lHandle));
            }
            foreach (int lHandle in GetDataRowHandles(aView))
                if (lSelected.Contains(lHandle))
                    lHandles.Add(lHandle);
            return lHandles;
        }

        public static bool HasSelectedDataRowHandles(GridView aView)
        {
            return GetSelectedDataRowHandles(aView).Count > 0;
        }

        /// <summary>Whether the last grid the user worked in has no more than one row selected.</summary>
        public static bool IsSingle()
        {
            return FLastView == null || GetSelectedDataRowHandles(FLastView).Count <= 1;
        }

        /// <summary>
        /// The rows an action with that scope works on: every data row (All, AllRows, ...), the
        /// current row (Current, CurrentRow, Focused, Single, ...), none (None, Nothing), else the
        /// selected rows, or the current row when nothing is selected.
        /// </summary>
        public static List<T> GetRows<T>(GridView aView, TActionScope aScope, GetCurrentRow<T> aGetCurrentRow) where T : class
        {
            List<T> lRows = new List<T>();
            switch (aScope)
            {
                case TActionScope.None:
                case TActionScope.Nothing:
                    return lRows;
                case TActionScope.Current:
                case TActionScope.CurrentRow:
                case TActionScope.CurrentOnly:
                case TActionScope.Focused:
                case TActionScope.FocusedRow:
                case TActionScope.ActiveRow:
                case TActionScope.RowOnly:
                case TActionScope.Single:
                case TActionScope.SingleSelectedRow:
                    AddCurrent(lRows, aGetCurrentRow);
                    return lRows;
                case TActionScope.All:
                case TActionScope.AllRows:
                case TActionScope.AllScenarios:
                case TActionScope.ListGrid:
                case TActionScope.WholeGroup:
                case TActionScope.Instance:
                    foreach (int lHandle in GetDataRowHandles(aView))
                        AddRow(lRows, aView, lHandle);
                    return lRows;
                default:
                    List<int> lSelected = GetSelectedDataRowHandles(aView);
                    if (lSelected.Count == 0)
                        AddCurrent(lRows, aGetCurrentRow);
                    else
                        foreach (int lHandle in lSelected)
                            AddRow(lRows, aView, lHandle);
                    return lRows;
            }
        }

        private static void AddCurrent<T>(List<T> aRows, GetCurrentRow<T> aGetCurrentRow) where T : class
        {
            T lRow = aGetCurrentRow == null ? null : aGetCurrentRow();
            if (lRow != null)
                aRows.Add(lRow);
        }

        private static void AddRow<T>(List<T> aRows, GridView aView, int aHandle) where T : class
        {
            object lRow = typeof(DataRow).IsAssignableFrom(typeof(T)) ? aView.GetDataRow(aHandle) : aView.GetRow(aHandle);
            T lTyped = lRow as T;
            if (lTyped == null && lRow is DataRowView)
                lTyped = ((DataRowView)lRow).Row as T;
            if (lTyped != null)
                aRows.Add(lTyped);
        }

        /// <summary>
        /// A mouse button pressed on the grid. A right click on a row outside the selection
        /// selects (and focuses) that row alone; inside the selection the selection stays. Then
        /// the menu opens at the mouse. A left click with Ctrl or Shift is a selection gesture: the
        /// focus change it makes does not move the current row.
        /// </summary>
        public static void InterceptMouseDown(object sender, MouseEventArgs e, GridView aView, PopupMenu aPopupMenu)
        {
            if (aView == null || e == null)
                return;
            FLastView = aView;
            GridHitInfo lHit = aView.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Right)
            {
                if (lHit.InRow && aView.IsValidRowHandle(lHit.RowHandle))
                {
                    if (!aView.IsRowSelected(lHit.RowHandle))
                    {
                        aView.ClearSelection();
                        aView.FocusedRowHandle = lHit.RowHandle;
                        aView.SelectRow(lHit.RowHandle);
                    }
                }
                if (aPopupMenu != null && !lHit.InColumnPanel)
                {
                    Control lControl = sender as Control ?? aView.GridControl;
                    aPopupMenu.ShowPopup(lControl != null ? lControl.PointToScreen(new Point(e.X, e.Y)) : Control.MousePosition);
                }
                return;
            }
            if (e.Button == MouseButtons.Left && lHit.InRow && (Control.ModifierKeys & (Keys.Control | Keys.Shift)) != 0)
                FSelectingView = aView;
            else
                FSelectingView = null;
        }

        /// <summary>
        /// The selection changed: aChanged is true when it now is the one focused row and that row
        /// is not the current row yet, so the screen has to show it.
        /// </summary>
        public static void InterceptSelectionChanged(GridView aView, SelectionChangedEventArgs e, IsCurrentRow aIsCurrentRow, out bool aChanged)
        {
            aChanged = false;
            if (aView == null)
                return;
            FLastView = aView;
            List<int> lSelected = GetSelectedDataRowHandles(aView);
            if (lSelected.Count == 1 && lSelected[0] == aView.FocusedRowHandle)
            {
                FSelectingView = null;
                aChanged = aIsCurrentRow == null || !aIsCurrentRow(lSelected[0]);
            }
        }

        /// <summary>
        /// The focused row changed: aIntercepted is true when a Ctrl/Shift selection gesture moved
        /// it while several rows are selected, so the current row stays as it is.
        /// </summary>
        public static void InterceptFocusedRowChanged(GridView aView, FocusedRowChangedEventArgs e, out bool aIntercepted)
        {
            aIntercepted = false;
            if (aView == null)
                return;
            FLastView = aView;
            aIntercepted = FSelectingView == aView && GetSelectedDataRowHandles(aView).Count > 1;
        }

        /// <summary>
        /// For an action that works on one row: when several rows are selected, warns (the kind of
        /// message after aType) and returns true, so the action is skipped.
        /// </summary>
        public static bool WarningSingleOnly(GridView aView, WarningType aType)
        {
            if (aView == null || GetSelectedDataRowHandles(aView).Count <= 1)
                return false;
            switch (aType)
            {
                case WarningType.Error:
                    ShowMessage.Error(C_SingleOnlyMessage, C_ErrorCaption);
                    break;
                case WarningType.HasNoOriginalTask:
                    ShowMessage.Warning(C_NoOriginalTaskMessage, C_WarningCaption);
                    break;
                default:
                    ShowMessage.Warning(C_SingleOnlyMessage, C_WarningCaption);
                    break;
            }
            return true;
        }

        public static bool WarningSingleOnly(GridView aView)
        {
            return WarningSingleOnly(aView, WarningType.warnSingleOnly);
        }
    }
}
