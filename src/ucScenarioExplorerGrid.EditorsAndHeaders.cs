/*
 * Adds behaviour to the scenario grid. It picks offloading and bloom-filter images from two counts
 * and decides, per focused column and grid owner, whether a cell editor may open. It also sets
 * column visibility and filter modes, and runs a CTR selection column whose header check box
 * toggles every scenario whose status allows selection. FCurrentLab, FGridOwner and CanEditName
 * are state shared by these handlers. The header check box is repainted from CTRIsAllSelected on
 * every draw, so any change to selections is followed by a row refresh or a deferred header
 * invalidation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        #region Image
        /// <summary>
        /// Returns null when smartscan is negative. Above 10 it returns the full image whatever
        /// bloom is, and 0 gives one image whatever bloom is. For 1 to 10, bloom must lie between 0
        /// and smartscan, or the result stays null. Examples: (3, 2) gives the
        /// Offloading3_BloomFilter2 image, while (3, 4) and (3, -1) give null.
        /// </summary>
        public static Image GetOffloadingOperationImage(int smartscan, int bloom)
        {
            Image Result = null;
            if (smartscan < 0)
                return Result;

            // Every smartscan value above 10 shares the single full image, so those counts are not
            // told apart here.
            if (smartscan > 10)
                Result = TuningLab.rcTuningLab.qso_Offloading_BloomFilter_Full;
            else
            switch (smartscan) 
            {
                case 0: Result = TuningLab.rcTuningLab.qso_Offloading0_BloomFilter0;
                                break;
                // Each inner switch only lists bloom values from 0 up to the outer smartscan
                // value; any other bloom falls through with Result still null.
                case 1: switch(bloom) 
                        {
                            case 0: Result = TuningLab.rcTuningLab.qso_Offloading1_BloomFilter0; break;
                            case 1: Result = TuningLab.rcTuningLab.qso_Offloading1_BloomFilter1; break;
                        }
                        break;
                case 2: switch(bloom) 
                        {
                            case 0: Result = TuningLab.rcTuningLab.qso_Offloading2_BloomFilter0; break;
                            case 1: Result = TuningLab.rcTuningLab.qso_Offloading2_BloomFilter1; break;
                            case 2: Result = TuningLab.rcTuningLab.qso_Offloading2_BloomFilter2; break;
                        }
                        break;
                case 3: switch(bloom) 
                        {
                            case 0: Result = TuningLab.rcTuningLab.qso_Offloading3_BloomFilter0; break;
                            case 1: Result = TuningLab.rcTuningLab.qso_Offloading3_BloomFilter1; break;
                            case 2: Result = TuningLab.rcTuningLab.qso_Offloading3_BloomFilter2; break;
                            case 3: Result = TuningLab.rcTuningLab.qso_Offloading3_BloomFilter3; break;
                        }
                        break;
                case 4: switch(bloom) 
                        {
                            case 0: Result = TuningLab.rcTuningLab.qso_Offloading4_BloomFilter0; break;
                            case 1: Result = TuningLab.rcTuningLab.qso_Offloading4_BloomFilter1; break;
                            case 2: Result = TuningLab.rcTuningLab.qso_Offloading4_BloomFilter2; break;
                            case 3: Result = TuningLab.rcTuningLab.qso_Offloading4_BloomFilter3; break;
                            case 4: Result = TuningLab.rcTuningLab.qso_Offloading4_BloomFilter4; break;
                        }
                        break;
                case 5: switch(bloom) 
                        {
                            case 0: Result = TuningLab.rcTuningLab.qso_Offloading5_BloomFilter0; break;
                            case 1: Result = TuningLab.rcTuningLab.qso_Offloading5_BloomFilter1; break;
                            case 2: Result = TuningLab.rcTuningLab.qso_Offloading5_BloomFilter2; break;
                            case 3: Result = TuningLab.rcTuningLab.qso_Offloading5_BloomFilter3; break;
                            case 4: Result = TuningLab.rcTuningLab.qso_Offloading5_BloomFilter4; break;
                            case 5: Result = TuningLab.rcTuningLab.qso_Offloading5_BloomFilter5; break;
                        }
                        break;
                case 6: switch(bloom) 
                        {
                            case 0: Result = TuningLab.rcTuningLab.qso_Offloading6_BloomFilter0; break;
                            case 1: Result = TuningLab.rcTuningLab.qso_Offloading6_BloomFilter1; break;
                            case 2: Result = TuningLab.rcTuningLab.qso_Offloading6_BloomFilter2; break;
                            case 3: Result = TuningLab.rcTuningLab.qso_Offloading6_BloomFilter3; break;
                            case 4: Result = TuningLab.rcTuningLab.qso_Offloading6_BloomFilter4; break;
                            case 5: Result = TuningLab.rcTuningLab.qso_Offloading6_BloomFilter5; break;
                            case 6: Result = TuningLab.rcTuningLab.qso_Offloading6_BloomFilter6; break;
                        }
                        break;
                case 7: switch(bloom) 
                        {
                            case 0: Result = TuningLab.rcTuningLab.qso_Offloading7_BloomFilter0; break;
                            case 1: Result = TuningLab.rcTuningLab.qso_Offloading7_BloomFilter1; break;
                            case 2: Result = TuningLab.rcTuningLab.qso_Offloading7_BloomFilter2; break;
                            case 3: Result = TuningLab.rcTuningLab.qso_Offloading7_BloomFilter3; break;
                            case 4: Result = TuningLab.rcTuningLab.qso_Offloading7_BloomFilter4; break;
                            case 5: Result = TuningLab.rcTuningLab.qso_Offloading7_BloomFilter5; break;
                            case 6: Result = TuningLab.rcTuningLab.qso_Offloading7_BloomFilter6; break;
                            case 7: Result = TuningLab.rcTuningLab.qso_Offloading7_BloomFilter7; break;
                        }
                        break;
                case 8: switch(bloom) 
                        {
                            case 0: Result = TuningLab.rcTuningLab.qso_Offloading8_BloomFilter0; break;
                            case 1: Result = TuningLab.rcTuningLab.qso_Offloading8_BloomFilter1; break;
                            case 2: Result = TuningLab.rcTuningLab.qso_Offloading8_BloomFilter2; break;
                            case 3: Result = TuningLab.rcTuningLab.qso_Offloading8_BloomFilter3; break;
                            case 4: Result = TuningLab.rcTuningLab.qso_Offloading8_BloomFilter4; break;
                            case 5: Result = TuningLab.rcTuningLab.qso_Offloading8_BloomFilter5; break;
                            case 6: Result = TuningLab.rcTuningLab.qso_Offloading8_BloomFilter6; break;
                            case 7: Result = TuningLab.rcTuningLab.qso_Offloading8_BloomFilter7; break;
                            case 8: Result = TuningLab.rcTuningLab.qso_Offloading8_BloomFilter8; break;
                        }
                        break;
                case 9: switch(bloom) 
                        {
                            case 0: Result = TuningLab.rcTuningLab.qso_Offloading9_BloomFilter0; break;
                            case 1: Result = TuningLab.rcTuningLab.qso_Offloading9_BloomFilter1; break;
                            case 2: Result = TuningLab.rcTuningLab.qso_Offloading9_BloomFilter2; break;
                            case 3: Result = TuningLab.rcTuningLab.qso_Offloading9_BloomFilter3; break;
                            case 4: Result = TuningLab.rcTuningLab.qso_Offloading9_BloomFilter4; break;
                            case 5: Result = TuningLab.rcTuningLab.qso_Offloading9_BloomFilter5; break;
                            case 6: Result = TuningLab.rcTuningLab.qso_Offloading9_BloomFilter6; break;
                            case 7: Result = TuningLab.rcTuningLab.qso_Offloading9_BloomFilter7; break;
                            case 8: Result = TuningLab.rcTuningLab.qso_Offloading9_BloomFilter8; break;
                            case 9: Result = TuningLab.rcTuningLab.qso_Offloading9_BloomFilter9; break;
                        }
                        break;
                case 10: switch(bloom) 
                        {
                            case 0: Result = TuningLab.rcTuningLab.qso_Offloading10_BloomFilter0; break;
                            case 1: Result = TuningLab.rcTuningLab.qso_Offloading10_BloomFilter1; break;
                            case 2: Result = TuningLab.rcTuningLab.qso_Offloading10_BloomFilter2; break;
                            case 3: Result = TuningLab.rcTuningLab.qso_Offloading10_BloomFilter3; break;
                            case 4: Result = TuningLab.rcTuningLab.qso_Offloading10_BloomFilter4; break;
                            case 5: Result = TuningLab.rcTuningLab.qso_Offloading10_BloomFilter5; break;
                            case 6: Result = TuningLab.rcTuningLab.qso_Offloading10_BloomFilter6; break;
                            case 7: Result = TuningLab.rcTuningLab.qso_Offloading10_BloomFilter7; break;
                            case 8: Result = TuningLab.rcTuningLab.qso_Offloading10_BloomFilter8; break;
                            case 9: Result = TuningLab.rcTuningLab.qso_Offloading10_BloomFilter9; break;
                            case 10: Result = TuningLab.rcTuningLab.qso_Offloading10_BloomFilter10; break;
                        }
                        break;
            }
            return Result;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// In RunSQL mode with the name column focused and a subscriber present, the subscriber
        /// decides whether the name may be edited. In every other combination only Remarks is
        /// editable, plus the CTR select column when the owner is CTRSetupSQL. If the focused row
        /// is not a Scenario in the RunSQL branch, e.Cancel is left as the grid set it.
        /// </summary>
        private void grdViewScenarioExplorer_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((FGridOwner == TGridOwner.RunSQL) && (grdViewScenarioExplorer.FocusedColumn == grdColScenarioName) && (OnCanModifyScenarioName != null))
            {
                Scenario aScenario = grdViewScenarioExplorer.GetRow(grdViewScenarioExplorer.FocusedRowHandle) as Scenario;
                if (aScenario != null)
                {
                    // The subscriber gets a minimal session holding only the current SessionID and
                    // a new Scenario built from this row's ScenarioID, so it sees just the one
                    // scenario being renamed.
                    TuningSession aMockLab = new TuningSession();
                    aMockLab.SessionID = FCurrentLab.SessionID;
                    Scenario clonedScenario = new Scenario(aScenario.ScenarioID);
                    aMockLab.AddScenario(clonedScenario);
                    // Original scenarios can never be renamed, whatever the subscriber answers.
                    e.Cancel = ((aScenario.GeneratedType == TScenarioType.Original) || (!OnCanModifyScenarioName(aMockLab)));
                    return;
                }
            }
            else
            {
                if (grdViewScenarioExplorer.FocusedColumn == grdColRemarks)
                {
                    e.Cancel = false;
                    return;
                }
                else
                {
                    if ( FGridOwner == TGridOwner.CTRSetupSQL )
                    {
                        if (grdViewScenarioExplorer.FocusedColumn == grdColCTRSelect)
                        {
                            e.Cancel = false;
                            return;
                        }
                    }                    
                }

                // Reached for any column not allowed above, so all other cells stay read-only.
                e.Cancel = true;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The width is fixed at 59 in both cases. When the flag is false the three Exadata columns
        /// are hidden and kept out of the customization form. When it is true they are only offered
        /// in that form, and their visibility is left as it was.
        /// </summary>
        public void SetIsExaData(bool aIsExaData)
        {
            grdcolOffloadingAndBloomFilterCount.Width = grdcolOffloadingAndBloomFilterCount.MinWidth = 59;
            grdcolOffloadingAndBloomFilterCount.OptionsColumn.ShowInCustomizationForm = grdColBloomFilter.OptionsColumn.ShowInCustomizationForm = grdColSmartScan.OptionsColumn.ShowInCustomizationForm = aIsExaData;
            if (!aIsExaData)
            {
                grdcolOffloadingAndBloomFilterCount.Visible = grdColBloomFilter.Visible = grdColSmartScan.Visible = false;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Raises the event only when something is subscribed; otherwise the click does nothing.
        /// </summary>
        private void btnComparisonReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (OnComparisonReportButtonClick != null)
                OnComparisonReportButtonClick();
        }


        /// <summary>
        /// Read by Endisable, so a new value only affects the name column the next time Endisable
        /// runs.
        /// </summary>
        public bool CanEditName { get; set; }
        #endregion

        /// <summary>
        /// Does nothing until a lab with an original scenario is loaded. The graph buttons are
        /// enabled only when that original scenario has an execution result, and name editing
        /// follows CanEditName.
        /// </summary>
        public void Endisable()
        {
            if ((FCurrentLab != null) && (FCurrentLab.OriginalScenario != null))
            {
                btnGraphNone.Enabled = barSubItem1.Enabled = btnGraphOnlyBestSQLCriterial.Enabled = bthGraphAll.Enabled = FCurrentLab.OriginalScenario.HasExeResult;
                grdColScenarioName.OptionsColumn.AllowEdit = CanEditName;
                grdColScenarioName.OptionsColumn.ReadOnly = !CanEditName;
            }
        }

        private void grdViewScenarioExplorer_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
        }

        private void btnAddToSQLTranslator_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (OnAddToSQLTranslatorClick != null)
                OnAddToSQLTranslatorClick();
        }

        #region CTR
        private void grdViewScenarioExplorer_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // Called for every header; the first argument tells the helper whether this column is
            // the one that gets the check box. Its checked state is recomputed from the scenarios
            // on each paint.
            DevExpressGridControl.DrawGridColumnHeaderCheckBox(e.Column == grdColCTRSelect, e.Graphics, repositoryItemCheckEditCTRAll, e, CTRIsAllSelected());
            if (e.Column == grdColCTRSelect)
            {
                // Shifts the caption 20 pixels right so it sits after the check box drawn at the
                // left of the header.
                Rectangle r1 = new Rectangle(e.Bounds.X + 20, e.Bounds.Y, e.Bounds.Width - 20, e.Bounds.Height);
                e.Appearance.DrawString(e.Cache, rcCTR.Grid_Column_Selected, r1, TCommon.DefaultFont, Brushes.Black, TOracleCommon.CustomDrawCellDrawStringFormat);
            }
        }

        /// <summary>
        /// True only when every scenario with a valid status is selected and at least one scenario
        /// is selected. Unselected scenarios with an invalid status are skipped. Example: A
        /// selected, B unselected and invalid, C selected gives a count of 2 and returns true. An
        /// empty list or no lab returns false.
        /// </summary>
        bool CTRIsAllSelected()
        {
            if (FCurrentLab != null)
            {
                int selectedCounter = 0;
                foreach (Scenario scen in FCurrentLab.ScenarioList)
                {
                    if (!scen.CTRSelected)
                    {
                        // A scenario that cannot be selected must not stop the header from showing
                        // as all selected.
                        if (CTRCommon.IsNotValidStatus(scen))
                            continue;
                        else
                            return false;
                    }
                    selectedCounter++;
                }
                return selectedCounter > 0;
            }
            return false;            
        }
      
        /// <summary>
        /// Clears all selections when everything selectable is already selected; otherwise selects
        /// all valid scenarios. The refresh then repaints the check boxes, since the values were
        /// changed on the objects rather than through the grid.
        /// </summary>
        void CTRToggleSelectAll()
        {
            if (CTRIsAllSelected())
            {
                CTRSelectAll(false);
            }
            else
            {
                CTRSelectAll(true);
            }
            RefreshVisibleRows();
        }

        /// <summary>
        /// Expects FCurrentLab to be set. Scenarios with an invalid status always end up
        /// unselected, even when b is true, so a select-all never ticks one that cannot run.
        /// </summary>
        private void CTRSelectAll(bool b)
        {
            foreach (Scenario scen in FCurrentLab.ScenarioList)
                scen.CTRSelected = !CTRCommon.IsNotValidStatus(scen) & b;
        }

        /// <summary>
        /// Starts at the top visible row index and follows GetNextVisibleRow until it yields
        /// int.MinValue. Each index is turned into a row handle before refreshing, so collapsed
        /// rows are not visited.
        /// </summary>
        internal void RefreshVisibleRows()
        {
            var gv = ScenarioExplorerGridView;
            for (int ri = gv.TopRowIndex; ri != int.MinValue; ri = gv.GetNextVisibleRow(ri))
            {
                grdViewScenarioExplorer.RefreshRow(grdViewScenarioExplorer.GetVisibleRowHandle(ri));
            }
        }
             
        /// <summary>
        /// Only acts on the CTR select column in CTRSetupSQL mode. The disabled editor is used only
        /// for an unselected scenario with an invalid status, so a selected one keeps the enabled
        /// box and can still be cleared.
        /// </summary>
        void CTRSelectColumnEditEnDisable(CustomRowCellEditEventArgs e)
        {
            if ((FGridOwner == TGridOwner.CTRSetupSQL) && (e.Column == grdColCTRSelect))
            {
                Scenario aScenario = grdViewScenarioExplorer.GetRow(e.RowHandle) as Scenario;
                if (aScenario != null)
                {
                    e.RepositoryItem = this.repositoryItemCheckEditCTR;
                    if (!aScenario.CTRSelected && CTRCommon.IsNotValidStatus(aScenario))
                    {                        
                        e.RepositoryItem = this.repositoryItemCheckEditCTRDisabled;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same choice as the editing path, so the painted check box matches the editor
        /// that opens.
        /// </summary>
        private void grdViewScenarioExplorer_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            CTRSelectColumnEditEnDisable(e);
        }

        private void grdViewScenarioExplorer_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            CTRSelectColumnEditEnDisable(e);
        }

        private void repositoryItemCheckEditCTR_EditValueChanged(object sender, EventArgs e)
        {
            // Posting commits the new value to the Scenario first, so the header's all-selected
            // state reads it. BeginInvoke defers the header invalidation until the current edit
            // event has finished.
            grdViewScenarioExplorer.PostEditor();
            this.BeginInvoke(new MethodInvoker(() => { grdViewScenarioExplorer.InvalidateColumnHeader(this.grdColCTRSelect); }));
        }

        private void repositoryItemCheckEditCTRDisabled_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Refusing every change keeps the disabled check box from ever toggling, even if the
            // editor is activated.
            e.Cancel = true;
        }
        #endregion

        /// <summary>
        /// Call after the grid layout has been restored, since it overwrites filter settings on
        /// every column. The listed columns filter by their displayed text, and all others by the
        /// underlying value.
        /// </summary>
        internal void PostLoadLayout()
        {
            grdViewScenarioExplorer.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            // Turns off any filter that came with the loaded layout, so all scenarios show until
            // the user filters again.
            grdViewScenarioExplorer.ActiveFilterEnabled = false;

            List<GridColumn> UnFilteredColumns = new List<GridColumn>();
            UnFilteredColumns.Add(grdColScenarioName);
            UnFilteredColumns.Add(grdColOptimizer);
            UnFilteredColumns.Add(grdColComparisonBar);
            UnFilteredColumns.Add(grdColComparisonColumn);
            UnFilteredColumns.Add(grdColRemarks);
            UnFilteredColumns.Add(grdColSysRemark);
            UnFilteredColumns.Add(grdColCTRStatus);
            UnFilteredColumns.Add(grdColDescription);
            UnFilteredColumns.Add(grdColResultComparison);
            UnFilteredColumns.Add(grdColStatus);

            foreach (GridColumn Column in grdViewScenarioExplorer.Columns)
            {
                Column.FilterMode = UnFilteredColumns.Contains(Column) ? DevExpress.XtraGrid.ColumnFilterMode.DisplayText : DevExpress.XtraGrid.ColumnFilterMode.Value;
            }
            HideComparedGoalColumn();
        }

        /// <summary>
        /// Indexes ScenarioList directly by the list-source row index, so it relies on the grid's
        /// data source being in the same order as that list. Only the offloading column gets new
        /// text, built from SmartScan and BloomFilter; all other columns keep their default text.
        /// </summary>
        private void grdViewScenarioExplorer_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if ((FCurrentLab != null) && (e.ListSourceRowIndex >= 0))
            {
                Scenario aScenario = FCurrentLab.ScenarioList[e.ListSourceRowIndex];
                if (aScenario != null)
                {
                    if (e.Column != grdColSysRemark)
                    {
                        if (e.Column == grdcolOffloadingAndBloomFilterCount)
                            e.DisplayText = string.Format(TuningLab.rcScenarioExplorer.OffloadingOperation0BloomFilter1, aScenario.SmartScan, aScenario.BloomFilter);
                    }
                }
            }
        }

        /// <summary>
        /// Works from the header's drawn bounds, trimmed by 20 pixels when the column is sorted. It
        /// then offsets 22 pixels for an image and sizes to the measured text. Example: a header at
        /// X=100 with text measuring 60 gives r1 at X=122 with a width of 56.
        /// </summary>
        private void GetHeaderRects(GridColumn gc, string str1, out Rectangle r1)
        {
            GridColumnInfoArgs colInfo = (gc.View.GetViewInfo() as GridViewInfo).ColumnsInfo[gc];
            Rectangle r = new Rectangle(colInfo.Bounds.X, colInfo.Bounds.Y, colInfo.Bounds.Width - (gc.SortOrder == DevExpress.Data.ColumnSortOrder.None ? 0 : 20), colInfo.Bounds.Height);
            int imageWidth = 22;

            int textWidth = TextRenderer.MeasureText(str1, TCommon.DefaultFont).Width - 4;  //remove half of the padding out (max 8 pixels)
            r1 = new Rectangle(r.X + imageWidth, r.Y, textWidth, r.Height);
        }

        /// <summary>
        /// Turns sorting of the comparison bar column back on once the popup closes.
        /// </summary>
        private void pccExecutionInfo_EmptyEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            grdColComparisonBar.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        }
    }   
}
