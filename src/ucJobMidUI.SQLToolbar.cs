/*
 * Drives the SQL list toolbar of the job view. It decides which toolbar buttons are enabled from
 * the statuses, classifications and selection of rows in gridViewSQList, and it routes toolbar
 * clicks to Action_OnSQLGrid or to local helpers. JobMidUI_EnableUIComponent is the entry point:
 * it moves to the UI thread, can refresh the working bar through the concurrent action manager,
 * and disables every toolbar item while the current group is pausing or paused. Otherwise it fills
 * a scope-by-status flag table with HasSQLInStatuses and sets each button from those flags and
 * from the focused row. The same refresh runs around the pre-execution action, which hands the
 * focused SQL to the controller, while other handlers toggle toolbar captions, assign help topics
 * and show a classification popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.CommonUserCtrls;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Preferences;
using DevExpress.XtraSplashScreen;
using Quest.Tuning.Common.Business.Concurrent;
using DevExpress.XtraBars;
using Quest.Tuning.Common.TelemetryReporting;
using Quest.Tuning.Common.Business.Telemetry;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {

        #region ShortCuts for SQL List
        /// <summary>
        /// Keyboard shortcut path for showing an error. It acts on the focused SQL only, and only
        /// when the SQL grid view itself has focus, so the shortcut does nothing while another view
        /// is focused.
        /// </summary>
        private void btnNextUserAction_ShowError_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridViewSQList.IsFocusedView)
                Action_OnSQLGrid(TAction.ShowError, TActionScope.Single);
        }

        #region Action OnSQLList
        /// <summary>
        /// Sets flags in aDictStatusesCheck that hold for at least one grid row. For each data row
        /// with a status, every scope that applies to that row is checked, and each status array
        /// whose flag is still false becomes true if the row's status is in it. Flags only go from
        /// false to true, so callers pass them in as false. Example: with Selected mapped to
        /// _AllowAbortInStatus, a selected row whose status is in that array turns the flag true,
        /// while an unselected row with the same status does not.
        /// </summary>
        private void HasSQLInStatuses(Dictionary<TActionScope, Dictionary<TOptQStatus[], bool>> aDictStatusesCheck)
        {

            // The loop index below is passed to GetDataRow and compared with these handles and
            // with FocusedRowHandle, so it serves as the row handle.
            int[] selectedRows = gridViewSQList.GetSelectedRows();
            List<KeyValuePair<TActionScope, TOptQStatus[]>> list = new List<KeyValuePair<TActionScope, TOptQStatus[]>>();

            for (int i = 0; i < gridViewSQList.DataRowCount; i++)
            {
                DataRow dr = gridViewSQList.GetDataRow(i);
                // Rows that are missing, detached or deleted, and rows with no status, never set a
                // flag.
                if (dr == null || dr.RowState == DataRowState.Detached || dr.RowState == DataRowState.Deleted) continue;
                if (dr[colSQLStatus] == DBNull.Value) continue;

                TOptQStatus drStatus = (TOptQStatus)(int)dr[colSQLStatus];

                bool dataInTheSelectRows = HasIntInInts(selectedRows, i);

                /// TActionScope.All means no matter whether data row was selected or not.
                /// TActionScope.Selected means only if data row was selected.
                /// TActionScope.Single means only if data row was focused.

                list.Clear();
                // A continue inside the switch below applies to this foreach, so it skips only the
                // current scope, not the whole row.
                foreach (KeyValuePair<TActionScope, Dictionary<TOptQStatus[], bool>> dictStatusesCheck in aDictStatusesCheck)
                {
                    TActionScope scope = dictStatusesCheck.Key;

                    switch (scope)
                    {
                        case TActionScope.All:
                            break;

                        case TActionScope.Selected:
                            if (!dataInTheSelectRows)
                                continue;
                            break;

                        case TActionScope.Single:
                            if (i != gridViewSQList.FocusedRowHandle)
                                continue;
                            break;

                        // Nothing never matches any row, so flags under it stay false.
                        case TActionScope.Nothing:
                            continue;
                    }

                    foreach (KeyValuePair<TOptQStatus[], bool> statusesCheck in dictStatusesCheck.Value)
                    {
                        // Flags that are already true are skipped, because one matching row is
                        // enough.
                        if (statusesCheck.Value)
                            continue;

                        if (HasStatusInStatuses(statusesCheck.Key, drStatus))
                            list.Add(new KeyValuePair<TActionScope, TOptQStatus[]>(scope, statusesCheck.Key));
                    }
                }

                // Flags are written only after the scope loop, so no inner dictionary is changed
                // while it is being enumerated.
                foreach (KeyValuePair<TActionScope, TOptQStatus[]> item in list)
                {
                    aDictStatusesCheck[item.Key][item.Value] = true;
                }
            }
        }

        /// <summary>
        /// Linear membership test, used to tell whether a row handle is among the selected handles;
        /// an empty array gives false.
        /// </summary>
        private bool HasIntInInts(int[] aInts, int aInt)
        {
            for (int i = 0; i < aInts.Length; i++)
                if (aInts[i] == aInt) return true;

            return false;
        }

        private bool HasStatusInStatuses(TOptQStatus[] aSQLStatus, TOptQStatus aStatus)
        {
            for (int i = 0; i < aSQLStatus.Length; i++)
                if (aSQLStatus[i] == aStatus) return true;

            return false;
        }

        /// <summary>
        /// Returns true if some row of the underlying scanned-SQL table, not the filtered grid
        /// view, has the given SQLID and a status in aSQLStatus. A missing status counts as None.
        /// When several rows share the ID, the search goes on past one that doesn't match. A null
        /// or empty ID, or a missing table, returns false.
        /// </summary>
        private bool HasSQLInStatus(TOptQStatus[] aSQLStatus, string aSQLID)
        {
            bool FIND = false;
            TOptQStatus SQLStatus = TOptQStatus.None;

            if (aSQLID == null || aSQLID == string.Empty || dsJobList.Tables[tblScannedSQL.TableName] == null)
                return FIND;

            foreach (DataRow dr in dsJobList.Tables[tblScannedSQL.TableName].Rows)
            {
                if (dr == null || dr.RowState == DataRowState.Detached || dr.RowState == DataRowState.Deleted) continue;

                if (dr[colSQLID].ToString() != aSQLID)
                    continue;

                SQLStatus = TOptQStatus.None;
                if (dr[colSQLStatus] != DBNull.Value)
                    SQLStatus = (TOptQStatus)(int)dr[colSQLStatus];

                FIND = HasStatusInStatuses(aSQLStatus, SQLStatus);
                if (FIND) break;
            }

            return FIND;
        }

        #endregion

        /// <summary>
        /// Returns true if any row that GridMultiSelectBehavior.GetRows yields for aAction has a
        /// classification in aSQLType, with GetCurrentRowSQL passed as the current-row source. Rows
        /// without a classification count as NotOptimizable, so NotOptimizable in aSQLType also
        /// matches them. The result is false when the scanned-SQL table is absent or no row
        /// matches.
        /// </summary>
        private bool IsContainSQLType(TClassificationType[] aSQLType, TActionScope aAction)
        {
            bool FIND = false;
            TClassificationType SQLType = TClassificationType.NotOptimizable;
            if (dsJobList.Tables[tblScannedSQL.TableName] != null)
            {
                List<DataRow> rows = GridMultiSelectBehavior.GetRows<DataRow>(gridViewSQList, aAction, GetCurrentRowSQL);
                foreach (DataRow dr in rows)
                {
                    if (dr == null || dr.RowState == DataRowState.Detached || dr.RowState == DataRowState.Deleted) continue;

                    SQLType = TClassificationType.NotOptimizable;
                    if (dr[colSQLClassification] != DBNull.Value)
                        SQLType = (TClassificationType)(int)dr[colSQLClassification];

                    FIND = (Array.IndexOf(aSQLType, SQLType) != -1);
                    if (FIND) break;

                }
            }
            return FIND;
        }

        /// <summary>
        /// Same test as the overload above, but over all rows of the scanned-SQL table whose SQLID
        /// equals the given one. A null or empty ID, or a missing table, gives false.
        /// </summary>
        private bool IsContainSQLType(TClassificationType[] aSQLType, string SQLID)
        {
            bool FIND = false;
            TClassificationType SQLType = TClassificationType.NotOptimizable;

            if (SQLID == null || SQLID == string.Empty || dsJobList.Tables[tblScannedSQL.TableName] == null)
                return FIND;

            foreach (DataRow dr in dsJobList.Tables[tblScannedSQL.TableName].Rows)
            {
                if (dr == null || dr.RowState == DataRowState.Detached || dr.RowState == DataRowState.Deleted) continue;

                if (dr[colSQLID].ToString() != SQLID)
                    continue;

                SQLType = TClassificationType.NotOptimizable;

                if (dr[colSQLClassification] != DBNull.Value)
                    SQLType = (TClassificationType)(int)dr[colSQLClassification];

                FIND = (Array.IndexOf(aSQLType, SQLType) != -1);
                if (FIND) break;
            }
            return FIND;

        }

        /// <summary>
        /// Disables every item of barManagerSQL. It is used while the current group is pausing or
        /// paused, in place of the per-button rules.
        /// </summary>
        private void JobMidUI_EnableUIComponent_SQLToolbar()
        {
            for (int i = 0; i < barManagerSQL.Items.Count; i++)
            {
                barManagerSQL.Items[i].Enabled = false;
            }

        }

        /// <summary>
        /// Refreshes toolbar enablement on the UI thread. Nothing happens before the control's
        /// handle exists. From another thread the work goes through a blocking Invoke, and the
        /// method then returns so the work doesn't run twice.
        /// </summary>
        void JobMidUI_EnableUIComponent(bool aCheckShowProgressBar)
        {
            if (this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate()
                    {
                        JobMidUI_EnableUIComponentCore(aCheckShowProgressBar);
                    }), null);

                    return;
                }
                JobMidUI_EnableUIComponentCore(aCheckShowProgressBar);
            }
        }

        void JobMidUI_EnableUIComponentCore(bool aCheckShowProgressBar)
        {
            List<TConcurrentSearchingObj> listObj = new List<TConcurrentSearchingObj>();
            List<string> list = new List<string>();
            List<List<string>> listByConcurrentKeys = new List<List<string>>();

            #region Do Check in Worker
            // The three key lists ask about the working state at group level, at group-and-job
            // level, and with group, job and a null third key. If IsActionAllowed reports Success
            // the working bar is shown, otherwise it is hidden.
            if (aCheckShowProgressBar)
            {
                list.Add(FCurrGroupID);
                listByConcurrentKeys.Add(list);

                list = new List<string>();
                list.Add(FCurrGroupID);
                list.Add(FCurrJobID);
                listByConcurrentKeys.Add(list);

                list = new List<string>();
                list.Add(FCurrGroupID);
                list.Add(FCurrJobID);
                list.Add(null);
                listByConcurrentKeys.Add(list);

                if (IsActionAllowed(TAction.CheckProgressBar, listByConcurrentKeys, ref listObj) == ConcurrentSearchingRtn.Success)
                    ActivateWorkingBar();
                else
                    DeactivateWorkingBar();
            }

            // A pausing or paused group overrides everything: all toolbar items are disabled and
            // no status checks run.
            if (CheckGroupPauseStatus(CurrGroupID) != TOptQStatus.None)
            {
                JobMidUI_EnableUIComponent_SQLToolbar();
                return;
            }
            #region Queue SQL
            // Flag table for HasSQLInStatuses. The status arrays are keys compared by reference,
            // so lookups below must use the same array fields, such as _AllowAbortInStatus.
            // Example: the abort array appears under both All and Selected, which gives one flag
            // for any row and another for selected rows only.
            Dictionary<TActionScope, Dictionary<TOptQStatus[], bool>> HasInSQLStatusList =
                    new Dictionary<TActionScope, Dictionary<TOptQStatus[], bool>>(TActionScopeComparer.Instance);
            HasInSQLStatusList[TActionScope.All] = new Dictionary<TOptQStatus[], bool>();
            HasInSQLStatusList[TActionScope.All].Add(_AllowAbortInStatus, false);
            HasInSQLStatusList[TActionScope.Selected] = new Dictionary<TOptQStatus[], bool>();
            HasInSQLStatusList[TActionScope.Selected].Add(_AllowAbortInStatus, false);
            HasInSQLStatusList[TActionScope.Selected].Add(_AllowBMFInStatus, false);
            HasInSQLStatusList[TActionScope.Selected].Add(ValidStatusForExe, false);
            HasInSQLStatusList[TActionScope.Single] = new Dictionary<TOptQStatus[], bool>();
            HasInSQLStatusList[TActionScope.Single].Add(ValidStatusForMarkAsUserIgnored, false);

            HasSQLInStatuses(HasInSQLStatusList);

            TOptQStatus SQLStatus = TOptQStatus.None;
            TBindVarStatus SQLBindStatus = TBindVarStatus.None;
            DataRow drCurrentDataRow = null;

            bool ISAnyRow = false;
            bool ISCurrentRow = false;
            bool IsSelectCurrRow = false;
            bool IsMultiSelect = GridMultiSelectBehavior.HasSelectedDataRowHandles(gridViewSQList);
            #region ******** Use ISAnyRow stand for if it has any row in dataGrid ********
            if (gridViewSQList != null)
            {
                ISAnyRow = gridViewSQList.DataRowCount > 0;
                // An FCurrentSQLID of zero or more means a current SQL exists; IsSelectCurrRow
                // takes the multi-select test as it stands.
                ISCurrentRow = FCurrentSQLID >= 0;
                IsSelectCurrRow = IsMultiSelect;
                if (FCurrentSQLID >= 0)
                {
                    drCurrentDataRow = GetCurrentRowSQL();
                    #region Editor BugFix workround. dr will be deleted from editing page but without notify,
                    // If the focused row has gone, the method returns before any button is set, so
                    // the toolbar keeps its previous state.
                    if (drCurrentDataRow == null || drCurrentDataRow.RowState == DataRowState.Detached || drCurrentDataRow.RowState == DataRowState.Deleted)
                        return;
                    #endregion
                    if (drCurrentDataRow[colSQLStatus] != DBNull.Value)
                        SQLStatus = (TOptQStatus)drCurrentDataRow[colSQLStatus];

                    if (drCurrentDataRow[colBindVarStatus] != DBNull.Value)
                        SQLBindStatus = (TBindVarStatus)drCurrentDataRow[colBindVarStatus];
                }
            }
            #endregion

            // Mark as ignored needs a focused row whose status is in
            // ValidStatusForMarkAsUserIgnored; the Single scope checks only the focused row.
            btnMarkAsUserIgnored.Enabled = ISAnyRow && ISCurrentRow && HasInSQLStatusList[TActionScope.Single][ValidStatusForMarkAsUserIgnored];
            
            // These next-user-action items and the classification button are enabled
            // unconditionally here; only the group pause path above disables them.
            btnNextUserAction_ChangeExeCriteria.Enabled = true;
            btnNextUserAction_Exe.Enabled = true;
            btnNextUserAction_ExeAgain.Enabled = true;
            btnNextUserAction_GoFirstRow.Enabled = true;
            btnNextUserAction_InputBindVar.Enabled = true;
            btnNextUserAction_InputBindVarAndExe.Enabled = true;
            btnNextUserAction_InputBindVarAndPreExe.Enabled = true;
            btnNextUserAction_OpenInSQLab.Enabled = true;
            btnNextUserAction_OptSQL.Enabled = true;
            btnNextUserAction_OptSQLAgain.Enabled = true;
            btnNextUserAction_PreExe.Enabled = true;
            btnNextUserAction_ShowError.Enabled = true;
            btnNextUserAction_ShowExplanation.Enabled = true;
            btnSQLClassificationAndConversion.Enabled = true;
          
            // Optimize needs selected data rows and at least one selected row with an optimizable
            // classification.
            btnSQLOptimizePullDown.Enabled = ISAnyRow  && IsSelectCurrRow && IsContainSQLType(OptimizableSQLType, TActionScope.Selected);
            
            // True when at least one selected row has a status in ValidStatusForExe. Execute also
            // requires the optimize button to be enabled.
            bool AllAllowExe = HasInSQLStatusList[TActionScope.Selected][ValidStatusForExe];
            
            btnSQLExecuteList.Enabled = ISAnyRow && IsSelectCurrRow && btnSQLOptimizePullDown.Enabled && AllAllowExe;

            // Abort all looks at every row. Abort current needs a current row and at least one
            // selected row in an abort status.
            bool Any_Abort = HasInSQLStatusList[TActionScope.All][_AllowAbortInStatus];
            bool Selected_Abort = HasInSQLStatusList[TActionScope.Selected][_AllowAbortInStatus];

            btnSQLAbortAll.Enabled = ISAnyRow && Any_Abort;
            btnSQLAbortCurrent.Enabled = ISAnyRow && ISCurrentRow && Selected_Abort;

            // Opening in SQLab depends only on the focused row's status, which must be one of the
            // listed states. With no current row, SQLStatus stays None and the button is disabled.
            btnSQLOpeninSQLab.Enabled = ISAnyRow && (ISCurrentRow &&
                    (SQLStatus == TOptQStatus.Completed || SQLStatus == TOptQStatus.ExeAbort || SQLStatus == TOptQStatus.CompletedWithNotOptimized ||
                    SQLStatus == TOptQStatus.NoOptNeededOptionFalse || SQLStatus == TOptQStatus.InvalidSQLNoOpt ||
                    SQLStatus == TOptQStatus.WaitForExeOptionFalse || SQLStatus == TOptQStatus.WaitForExeNoBindVar || SQLStatus == TOptQStatus.WaitForExeOptionFalseNoBindVar ||
                    SQLStatus == TOptQStatus.SQLCompletedWithNoImprovement || SQLStatus == TOptQStatus.CompletedWithNoImprovement ||
                    SQLStatus == TOptQStatus.CompletedWithNoImpExecritFalse || SQLStatus == TOptQStatus.NoAlernative));

            // Bind-variable input needs the focused row's bind values to be filled or requested
            // and the row not waiting to execute or executing. It also needs no ParallelSQL row
            // among those GridMultiSelectBehavior returns for scope Nothing. With no current row,
            // SQLBindStatus stays None, so the button is disabled.
            btnSQLInputBindVar.Enabled = ISAnyRow && (SQLBindStatus == TBindVarStatus.ValuesFilled || SQLBindStatus == TBindVarStatus.ValuesRequested) &&
                                    (SQLStatus != TOptQStatus.WaitForExe && SQLStatus != TOptQStatus.Executing) &&
                                    !IsContainSQLType(new TClassificationType[] { TClassificationType.ParallelSQL }, TActionScope.Nothing);

            // BMF needs a selected row in a BMF status and a selected row of a BMF-valid
            // classification, which may be different rows, plus the installation check from
            // TBMFProcessor.
            btn_BMFCurrentToolbar.Enabled = ISAnyRow && HasInSQLStatusList[TActionScope.Selected][_AllowBMFInStatus]
                                        && IsContainSQLType(_BMFValidSQLType, TActionScope.Selected) && TBMFProcessor.BMFInstalled();
            #endregion
        }

        /// <summary>
        /// Returns GroupPausing or GroupPause for the given group by asking the concurrent manager
        /// whether a pausing action, then a paused action, exists for it. Pausing is tested first,
        /// so it wins if both exist. A null or empty group ID, or neither action, gives None.
        /// </summary>
        TOptQStatus CheckGroupPauseStatus(object aGroupID)
        {
            TOptQStatus aGroupStatus = TOptQStatus.None;

            if (aGroupID != null && aGroupID.ToString() != string.Empty)
            {
                TConcurrentSearchingObj SearchingObj;
                List<TConcurrentSearchingObj> listObj;
                List<string> list = new List<string>();
                list.Add(aGroupID.ToString());

                SearchingObj = new TConcurrentSearchingObj(
                    new TConcurrentObj(list, TJobProcessing.CheckIfGroupPausing, null), ConcurrentAction.HasAction);
                listObj = new List<TConcurrentSearchingObj>();
                try
                {
                    listObj.Add(SearchingObj);
                    if (QueueBaseUI.ConcurrentManipulationWithCounting(ref listObj) == ConcurrentSearchingRtn.Success)
                    {
                        aGroupStatus = TOptQStatus.GroupPausing;
                        return aGroupStatus;
                    }
                }
                finally { listObj = null; }

                SearchingObj = new TConcurrentSearchingObj(
                    new TConcurrentObj(list, TJobProcessing.CheckIfGroupPaused, null), ConcurrentAction.HasAction);
                listObj = new List<TConcurrentSearchingObj>();
                try
                {
                    listObj.Add(SearchingObj);
                    if (QueueBaseUI.ConcurrentManipulationWithCounting(ref listObj) == ConcurrentSearchingRtn.Success)
                    {
                        aGroupStatus = TOptQStatus.GroupPause;
                        return aGroupStatus;
                    }
                }
                finally { listObj = null; }

            }
            return aGroupStatus;
        }

        /// <summary>
        /// Points the help provider at the Oracle help file and assigns topics to the SQL list,
        /// both SQL editors, the bind variables panel and both plan views. The editors and the bind
        /// panel share one topic, and the two plan views share another.
        /// </summary>
        public void initHelp()
        {
            hpQueue.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hpQueue, grdSQLList, HelpTopics.HPQ_SQLList);
            THelpFile.AssignHelpTopic(hpQueue, ucOriSQLEditor, HelpTopics.HPQ_SQL);
            THelpFile.AssignHelpTopic(hpQueue, ucBestSQLEditor, HelpTopics.HPQ_SQL);
            THelpFile.AssignHelpTopic(hpQueue, ucOriPlan, HelpTopics.HPQ_ExplainPlan);
            THelpFile.AssignHelpTopic(hpQueue, ucBestPlan, HelpTopics.HPQ_ExplainPlan);
            THelpFile.AssignHelpTopic(hpQueue, ucBindVariablesInfo1, HelpTopics.HPQ_SQL);
        }

        /// <summary>
        /// Aborts the selected rows, which matches the Selected-scope abort flag that enables this
        /// button.
        /// </summary>
        private void btnSQLAbortCurrent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnSQLGrid(TAction.AbortSQL, TActionScope.Selected);
        }

        /// <summary>
        /// Optimize, like execute below, acts on the selected rows, as its enable rule does.
        /// </summary>
        private void btnSQLOptimizePullDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnSQLGrid(TAction.DoOptimize, TActionScope.Selected);
        }

        private void btnSQLExecuteList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnSQLGrid(TAction.DoExecute, TActionScope.Selected);
        }

        /// <summary>
        /// When checked, every link of every item in the manager gets the caption-and-image style.
        /// When unchecked, only links with an image go back to Standard. Either way, the new state
        /// is then passed to the shared toolbar helper.
        /// </summary>
        private void btnSQLShowCaption_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //need to loop through all button items
            if (btnSQLShowCaption.Checked)
            {
                for (int i = 0; i < btnSQLShowCaption.Manager.Items.Count; i++)
                    for (int j = 0; j < btnSQLShowCaption.Manager.Items[i].Links.Count; j++)
                        btnSQLShowCaption.Manager.Items[i].Links[j].UserPaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            }
            else
            {
                for (int i = 0; i < btnSQLShowCaption.Manager.Items.Count; i++)
                    for (int j = 0; j < btnSQLShowCaption.Manager.Items[i].Links.Count; j++)
                        if (btnSQLShowCaption.Manager.Items[i].Links[j].ImageIndex >= 0) //ImageIndex -1 means menu item, dont add useper paint style
                            btnSQLShowCaption.Manager.Items[i].Links[j].UserPaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Standard;
            }

            TCommonPopupActions.ToolBar.SetShowCaptionItemInfo(btnSQLShowCaption, btnSQLShowCaption.Checked);
        }

        /// <summary>
        /// Syncs the caption item's check state and click handler, then adds the item to the
        /// toolbar context menu as the start of a new group.
        /// </summary>
        private void barManagerSQL_ShowToolbarsContextMenu(object sender, DevExpress.XtraBars.ShowToolbarsContextMenuEventArgs e)
        {
            TCommonPopupActions.ToolBar.DecideShowCaptionCheckState(btnSQLShowCaption, new DevExpress.XtraBars.ItemClickEventHandler(btnSQLShowCaption_CheckedChanged));
            e.ItemLinks.Add(barManagerSQL.Items[btnSQLShowCaption.Name]).BeginGroup = true;
        }

        /// <summary>
        /// Opens only the focused SQL.
        /// </summary>
        private void btnNextUserAction_OpenInSQLab_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnSQLGrid(TAction.ShowInSQLab, TActionScope.Single);
        }
        #endregion

        private void btnNextUserAction_MarkAsUserIgnored_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MarkCurrentSQLAsUserIgnored();
        }

        #region Usage Statistic

        /// <summary>
        /// Reports use of the classification and conversion view to the usage statistics collector.
        /// </summary>
        private void UsageStatistics_BatchOptimize_ViewSQLClassificationAndConversion()
        {
            Quest.Tuning.Common.Business.CollectUserStatistics.UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize ViewSQLClassificationAndConversion");
        }

        #endregion

        /// <summary>
        /// Works on one SQL only. With a multi-row selection the warning helper returns true and
        /// nothing is shown; otherwise the usage is logged and the focused row's SQL is shown at
        /// FUserActionPoint.
        /// </summary>
        private void btnSQLClassificationAndConversion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (GridMultiSelectBehavior.WarningSingleOnly(gridViewSQList, GridMultiSelectBehavior.WarningType.SingleOnly)) return;
            UsageStatistics_BatchOptimize_ViewSQLClassificationAndConversion();
            ScanedSQL aScannedSQL = GetScannedSQLFromRowHandle(gridViewSQList, gridViewSQList.FocusedRowHandle);
            ShowSQLClassificatonAndConversion(aScannedSQL, FUserActionPoint);
        }

        /// <summary>
        /// Builds a TSQL from the scanned SQL, parsing its classification rule XML only when the
        /// rule is non-empty. It then renders the result to HTML in the popup control and shows the
        /// popup at aPoint.
        /// </summary>
        private void ShowSQLClassificatonAndConversion(ScanedSQL aScannedSQL, Point aPoint)
        {
            TSQL aTuningSQL = new TSQL();
            {
                aTuningSQL.SQLID = aScannedSQL.SQLID;
                if (!String.IsNullOrEmpty(aScannedSQL.ClassificationRule))
                    aTuningSQL.FillDataFromXML(aScannedSQL.ClassificationRule);
                aTuningSQL.Conversions = aScannedSQL.ConversionList;
                aTuningSQL.OriginalSQL = new TSQLText() { SQLText = aScannedSQL.SQLText };
                aTuningSQL.PARepInfo = aScannedSQL.PARepositoryInfo;
            }
            ucHtmlSQLInfoJobUI.UpdateAndGenerateHtml(HTMLFilePrefix.Queue, aTuningSQL.SQLInfoToXMLs(HTMLFilePrefix.Queue));
            popSQLInfoContainer.Show(aPoint);
        }

        /// <summary>
        /// Escape closes the classification popup.
        /// </summary>
        private void ucHtmlSQLInfoJobUI_OnProcessCmdKeys(Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                popSQLInfoContainer.ClosePopupByOwnerEdit();
        }

        public void IsTabSelected(bool aIsSelected)
        {
            FIsTabSelected = aIsSelected;
        }

        /// <summary>
        /// Marks the focused SQL for pre-execution through the controller. The SQL is added to the
        /// job info, wrapped in a QueueGroup for the current group and sent as
        /// UpdatePreConfirmFlag, and a non-null reply is fed back as a SQL list update. Nothing is
        /// sent if no controller callback is set.
        /// </summary>
        private void btnNextUserAction_PreExe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Refreshes button enablement, without the working-bar check, before the request.
                JobMidUI_EnableUIComponent(false);

                JobInfo jobInfo = GetJobInfo();
                DevExpress.XtraGrid.Views.Grid.GridView aView = gridViewSQList as DevExpress.XtraGrid.Views.Grid.GridView;
                ScanedSQL scanSQL = GetScannedSQLFromRowHandle(aView, aView.FocusedRowHandle);

                jobInfo.ScanSQL.Add(scanSQL.SQLID, scanSQL);

                QueueGroup grp = new QueueGroup(CurrGroupID, jobInfo);
                if (base.BaseUserControlObj.ExecuteInController != null)
                {
                    Object rtnObj = base.ExecuteInController(TQueueUIActions.UpdatePreConfirmFlag, grp);
                    if (rtnObj != null)
                        ExecuteInUIFromUserControl(TQueueControllerActions.ScanSQLList_Update, rtnObj);
                }
                grp = null;
            }
            finally
            {
                // The final refresh, this time with the working-bar check, runs even if the
                // request throws.
                JobMidUI_EnableUIComponent(true);
            }
        }
    }

    #endregion

}
