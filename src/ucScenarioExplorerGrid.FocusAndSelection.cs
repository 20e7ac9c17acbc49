using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using Devart.Data.Oracle;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Preferences;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        #region GridOwner and SelectHandle

        /// <summary>
        /// Search in the rows of the grid view for the row whose ScenarioId matches the current ScenarioId.
        /// </summary>
        /// <returns>The current Scenario in the gridview, or null if there is no current Scenario or it is not found in the view grid.</returns>
        private Scenario GetCurrentRowScenario()
        {
            if (FCurrentScenarioID == -1) {
                return null;
            }
            // The method passes itself to GetRows; GetRows decides whether to call it back.
            foreach (Scenario lCurrentRow in Tuning.Common.GridMultiSelectBehavior.GetRows<Scenario>(grdViewScenarioExplorer, TActionScope.asAll, GetCurrentRowScenario))
            {
                if (FCurrentScenarioID == lCurrentRow.ScenarioID)
                {
                    return lCurrentRow;
                }
            }
            // A current id that no longer matches any row is reset here, so later calls return
            // null at once without scanning the grid.
            FCurrentScenarioID = -1;
            return null;
        }

        private bool IsCurrentRowScenario(int handle) {
            Scenario rowCheck = grdViewScenarioExplorer.GetRow(handle) as Scenario;

            if (rowCheck != null && FCurrentScenarioID == rowCheck.ScenarioID) {
                return true;
            }
            return false;
        }

        #endregion GridOwner and SelectHandle

        private void grdViewScenarioExplorer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Multi-select interception runs only when there is no owner or the owner is
            // CTRSetupSQL; other owners leave the selection as the grid made it.
            if (FGridOwner == TGridOwner.None || FGridOwner == TGridOwner.CTRSetupSQL) {
                bool lActionsDone;
                // The behavior is given IsCurrentRowScenario so it can tell which row holds the
                // current scenario while it adjusts the selection.
                Tuning.Common.GridMultiSelectBehavior.InterceptSelectionChanged(grdViewScenarioExplorer, e, IsCurrentRowScenario, out lActionsDone);
                if (lActionsDone) {
                    int[] lSelectedRows = grdViewScenarioExplorer.GetSelectedRows();
                    // Re-running the focus handler with the same handle as old and new pushes the
                    // intercepted focus through to the host; the selection taken just before is
                    // then put back, because that pass can clear it.
                    grdViewScenarioExplorer_FocusedRowChanged(sender, new FocusedRowChangedEventArgs(grdViewScenarioExplorer.FocusedRowHandle, grdViewScenarioExplorer.FocusedRowHandle));
                    // BeginSelection and EndSelection wrap the restore so the selection change is
                    // signalled once, not once per row.
                    grdViewScenarioExplorer.BeginSelection();
                    foreach (int lRow in lSelectedRows) {
                        grdViewScenarioExplorer.SelectRow(lRow);
                    }
                    grdViewScenarioExplorer.EndSelection();
                }
                if (OnUpdateActions != null)
                {
                    OnUpdateActions();
                }
            }
        }

        private void grdViewScenarioExplorer_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (FGridOwner == TGridOwner.None || FGridOwner == TGridOwner.CTRSetupSQL)
            {
                bool lActionsDone;
                Tuning.Common.GridMultiSelectBehavior.InterceptFocusedRowChanged(grdViewScenarioExplorer, e, out lActionsDone);
                // When the behavior has already handled the focus change, the host is not told a
                // second time.
                if (lActionsDone) return;
            }

            if (OnSelectedRowChange != null)
            {
                if (grdViewScenarioExplorer.IsDataRow(e.FocusedRowHandle))
                {
                    // Only a data row reaches here, so the ScenarioID cell is read and cast to int
                    // without a null check.
                    int lScenarioID = (int)grdViewScenarioExplorer.GetRowCellValue(e.FocusedRowHandle, "ScenarioID");
                    // Check whether the extra line of the group buffer is the focused one.
                    // In this case, the ScenarID is visible but does not correspond to the Group rows.
                    // But it must not be considered as evolving...
                    if (grdScenarioExplorer.FixedRowCount == 2 && 
                        (grdViewScenarioExplorer.GetVisibleIndex(grdViewScenarioExplorer.FocusedRowHandle) - grdViewScenarioExplorer.TopRowIndex) == 1 &&
                        lScenarioID != FGridComparWithScenarioID) 
                    {
                        return;
                    }

                    // A previous handle of int.MinValue means no row was focused before, so the
                    // first focus neither records the scenario nor raises the event.
                    if (e.PrevFocusedRowHandle != int.MinValue)
                    {
                        FCurrentScenarioID = lScenarioID;

                        // Leaving a group row for a data row also asks the host to refresh its
                        // actions, because the previous step had cleared the scenario.
                        if (grdViewScenarioExplorer.IsGroupRow(e.PrevFocusedRowHandle))
                        {
                            if (FGridOwner == TGridOwner.None || FGridOwner == TGridOwner.CTRSetupSQL)
                            {
                                OnSelectedRowChange(lScenarioID);
                                if (OnUpdateActions != null)
                                {
                                    OnUpdateActions();
                                }
                                return;
                            }
                        }
                        OnSelectedRowChange(lScenarioID);
                    }
                }
                else if (grdViewScenarioExplorer.IsGroupRow(e.FocusedRowHandle)) 
                {
                    if (FGridOwner == TGridOwner.None || FGridOwner == TGridOwner.CTRSetupSQL)
                    {
                        // A group row holds no scenario, so the current id is cleared; the host
                        // hears -1 only when focus comes from a data row, so moving between group
                        // rows raises nothing.
                        FCurrentScenarioID = -1;
                        if (grdViewScenarioExplorer.IsDataRow(e.PrevFocusedRowHandle)) {
                            OnSelectedRowChange(-1);
                            if (OnUpdateActions != null) {
                                OnUpdateActions();
                            }
                        }
                    }
                }
            }
        }

        #region events
   
        /// <summary>
        /// Shows the popup menu of a row in a grid.
        /// </summary>
        private void grdViewScenarioExplorer_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            // Scenario comparison grids get their own popup menu; every other role shares the
            // explorer menu.
            if (FGridOwner != TGridOwner.ScenarioComparison)
            {
                TCommonPopupActions.GridView.ShowGridMenu(sender, e, popScenarioExplorer, Control.MousePosition, false, false);
            }
            else
            {
                TCommonPopupActions.GridView.ShowGridMenu(sender, e, popCompareScenario, Control.MousePosition, false, false);
            }
        }

        /// <summary>
        /// Manage the event generated at the end of the display of the editor, used to add behavior. 
        /// On the first column, which is a boolean, the curstom expression of the gridview does not allow us to catch 
        /// the single click on the cell, so to allow the user to select the Scenario with one click, we had to subscribe 
        /// to this event (when the editor is shown in the first column as the boolean value is True, or False),
        /// and in the event method the boolean value displayed in the editor of the row, is changed to the contrary. 
        /// At this time the value have to be change in the bound entity, which means, in the grid view, we have to post 
        /// the value, and in the bound collection of entity call to the ValidateEntry method.
        /// </summary>
        private void grdViewScenarioExplorer_ShownEditor(object sender, EventArgs e)
        {
            BaseEdit lEditor = ((GridView)sender).ActiveEditor;
            // The exact type is compared, so a subclass of CheckEdit does not get the single-click
            // handler.
            if (lEditor != null && lEditor.GetType() == typeof(CheckEdit))
            {
                // The handler is attached each time an editor is shown; that is safe only because
                // each editor shown here is a new instance.
                lEditor.MouseUp += ActiveEditor_MouseUp;
            }
        }

        #endregion events
    }
}
