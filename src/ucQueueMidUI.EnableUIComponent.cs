/*
 * Sets up context help for the job grid and two charts, builds the per-row action popup on the job
 * list, recomputes which job toolbar buttons are enabled, and reloads the schema lookup list for
 * the focused job. Key presses on the grid lead to StatusPopup, which turns the focused job's
 * NextActionList into items on the shared popUserAction menu. QueueUI_EnableUIComponent reads the
 * rows of the job table in dsJobList and the grid selection through HasJobInProcess and the
 * HasJobInStatus overloads, and also asks IsActionAllowed whether the group is locked. The popup
 * and the enabling code both look at the shared pause/resume status and at rows that are pausing
 * or resuming, and they stop early in those states.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.Common.Data;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Summary description for ucQueueMidUI.
    /// </summary>
    public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        /// <summary>
        /// Sets the help namespace on hpQueue to the Oracle help file, then maps the job grid and
        /// the classification and cost charts to their own topics on that same provider.
        /// </summary>
        public void initHelp()
        {
            hpQueue.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hpQueue, grdJobList, HelpTopics.UIQueueMidGrid);
            THelpFile.AssignHelpTopic(hpQueue, chartSQLClassification, HelpTopics.UIQueueSQLSumChart);
            THelpFile.AssignHelpTopic(hpQueue, chartCostCompare, HelpTopics.UIQueueSQLCostChart);
       }

        #region Event Handler

        /// <summary>
        /// Only a bare Space key (no Shift, Ctrl or Alt) on the status or note column opens the
        /// action popup for the focused row. Any other key or column is ignored here.
        /// </summary>
        private void grdViewJobList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None)
            {
                if (e.KeyCode == Keys.Space)
                {
                    if (grdViewJobList.FocusedColumn != null)
                    {
                        // Columns are matched by their Name, so a column object that is replaced
                        // but keeps the same name still triggers the popup.
                        if (grdViewJobList.FocusedColumn.Name == grdcolJobStatus.Name || grdViewJobList.FocusedColumn.Name == grdcolNote.Name)
                        {
                            // CASE 17119 fix
                            // Ensure we are on a data row
                            if (grdViewJobList.IsDataRow(grdViewJobList.FocusedRowHandle))
                            {
                                StatusPopup(grdViewJobList.FocusedRowHandle, grdViewJobList.FocusedColumn);
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Rebuilds popUserAction for one row. It adds an optional error item, an optional
        /// input-variables item, one item per NextActionList entry in list order, and an optional
        /// explanation item chosen by status. The menu is shown only when something was added and
        /// the grid is in single-select mode.
        /// </summary>
        private void StatusPopup(int rowhandle, GridColumn aColumn)
        {
            // No popup is built while any row in the table is pausing or resuming, or while the
            // queue status is Pause.
            if (!HasJobInProcess(ProcessPausingOrResuming) && PauseResumeStatus != TPauseResumeStatus.Pause)
            {
                JobInfo aCurrJob = GetJobInfoFromRowHandle(rowhandle);
                // A missing job or an empty NextActionList means no popup at all, even for an
                // errored job that would otherwise get the error item.
                if (aCurrJob != null && aCurrJob.NextActionList.Count > 0)
                {
                    string caption = string.Empty;
                    // The same bar buttons and popup are reused for every row, so links from the
                    // previous row are cleared first. Without this they would pile up across
                    // calls.
                    popUserAction.ClearLinks();

                    // The error item is added at most once: for an Error hint, or failing that for
                    // ScanError status. Both branches use the same button, with a caption worked
                    // out from the job's status.
                    if (aCurrJob.ActionComment == TUserActionHint.Error)
                    {
                        caption = TNextUserAction_ToString.Text(aCurrJob.Status, TNextUserAction.ShowError);
                        btnNextUserAction_ShowError.Caption = caption;
                        popUserAction.AddItem(btnNextUserAction_ShowError);
                    }
                    else if (aCurrJob.Status == TOptQStatus.ScanError)
                    {
                        caption = TNextUserAction_ToString.Text(aCurrJob.Status, TNextUserAction.ShowError);
                        btnNextUserAction_ShowError.Caption = caption;
                        popUserAction.AddItem(btnNextUserAction_ShowError);
                    }

                    // The shared current-job input item is added only when the job's own list has
                    // none of the three bind-variable actions and
                    // IsShowNextActionInputBindVariables allows it for the single selected row.
                    // This keeps it from sitting beside the bind-variable items that the loop
                    // below adds.
                    if (!aCurrJob.NextActionList.Contains(TNextUserAction.InputBindVar)
                        && !aCurrJob.NextActionList.Contains(TNextUserAction.InputBindVarAndExe)
                        && !aCurrJob.NextActionList.Contains(TNextUserAction.InputBindVarAndPreExe)
                        && IsShowNextActionInputBindVariables(TActionScope.SingleSelectedRow)
                        )
                    {
                        popUserAction.AddItem(mnJobInputVar_Current);
                    }

                    // Each action reuses one prebuilt bar button whose caption is rewritten from
                    // the job's status and the action. Action values with no case in the switch
                    // add nothing.
                    foreach (TNextUserAction nextAction in aCurrJob.NextActionList)
                    {
                        caption = TNextUserAction_ToString.Text(aCurrJob.Status, nextAction);

                        switch (nextAction)
                        {
                            case TNextUserAction.Exe:
                                btnNextUserAction_Exe.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_Exe);
                                break;
                            case TNextUserAction.PreExe:
                                btnNextUserAction_PreExe.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_PreExe);
                                break;
                            case TNextUserAction.ExeAgain:
                                btnNextUserAction_ExeAgain.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_ExeAgain);
                                break;
                            case TNextUserAction.GoFirstRow:
                                btnNextUserAction_GoFirstRow.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_GoFirstRow);
                                break;
                            case TNextUserAction.InputBindVar:
                                btnNextUserAction_InputBindVar.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_InputBindVar);
                                break;
                            case TNextUserAction.InputBindVarAndExe:
                                btnNextUserAction_InputBindVarAndExe.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_InputBindVarAndExe);
                                break;
                            case TNextUserAction.InputBindVarAndPreExe:
                                btnNextUserAction_InputBindVarAndPreExe.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_InputBindVarAndPreExe);
                                break;
                            case TNextUserAction.OptSQL:
                                btnNextUserAction_OptSQL.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_OptSQL);
                                break;
                            case TNextUserAction.OptSQLAgain:
                                btnNextUserAction_OptSQLAgain.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_OptSQLAgain);
                                break;
                            case TNextUserAction.ScanAgainAndOpt:
                                btnNextUserAction_ScanAgainAndOpt.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_ScanAgainAndOpt);
                                break;
                            case TNextUserAction.ScanAndOpt:
                                btnNextUserAction_ScanAndOpt.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_ScanAndOpt);
                                break;
                            // CopyToSQLab is served by the OpenInSQLab button, so the enum value
                            // and the button name differ here.
                            case TNextUserAction.CopyToSQLab:
                                btnNextUserAction_OpenInSQLab.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_OpenInSQLab);
                                break;
                            case TNextUserAction.MarkAsUserIgnored:
                                btnNextUserAction_MarkAsUserIgnored.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_MarkAsUserIgnored);
                                break;
                            case TNextUserAction.SendToGlobalIndexing:
                                btnNextUserAction_SendToGlobalIndexing.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_SendToGlobalIndexing);
                                break;
                            case TNextUserAction.GenerateRepScript:
                                btnNextUserAction_GenerateRepScript.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_GenerateRepScript);
                                break;
                            case TNextUserAction.ChangeExeCriteria:
                                btnNextUserAction_ChangeExeCriteria.Caption = caption;
                                popUserAction.AddItem(btnNextUserAction_ChangeExeCriteria);
                                break;
                        }
                    }

                    // The explanation item always comes last, after the action items, and only for
                    // the waiting, aborted, completed and review statuses listed below.
                    switch (aCurrJob.Status)
                    {
                        case TOptQStatus.WaitForUserNoScan:
                        case TOptQStatus.WaitForUserErrorAborted:
                        case TOptQStatus.ScanAbort:
                        case TOptQStatus.CompletedAll:
                        case TOptQStatus.NoImprovement:                     // CASE 1132046
                        case TOptQStatus.CompletedWithNoImprovement:
                        case TOptQStatus.WorkingNeedReviewSQL:              // 20100818 Existing CASE 12305 
                            caption = TNextUserAction_ToString.Text(aCurrJob.Status, TNextUserAction.ShowExplanation);
                            btnNextUserAction_ShowExplanation.Caption = caption;
                            popUserAction.AddItem(btnNextUserAction_ShowExplanation);
                            break;
                    }
                    // For example, if only mnJobInputVar_Current was added, the count is 1 and the
                    // popup still shows. In multi-select mode nothing is shown, even though the
                    // menu was rebuilt.
                    if (popUserAction.ItemLinks.Count > 0 && GridMultiSelectBehavior.IsSingle())
                    {
                        Point visibleRowHandlePoint;
                        // The cell point comes back in grid coordinates and is converted to screen
                        // coordinates through grdJobList, so the menu opens at the focused cell.
                        DevExpressGridView.GetCellPopupPoint(grdViewJobList, rowhandle, aColumn, out visibleRowHandlePoint);
                        popUserAction.ShowPopup(grdJobList.PointToScreen(visibleRowHandlePoint));
                    }
                }
            }
        }

        private void btnNextUserAction_ShowError_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The click acts only when the job grid view has focus, and then only on its focused
            // row.
            if (grdViewJobList.IsFocusedView)
            {
                Action_OnGrid(TAction.ShowError, TActionScope.FocusedRow);
            }
        }

        /// <summary>
        /// Scans every row of the job table and returns true at the first live row whose processing
        /// list shares any entry with aJobProcess, as decided by IsExistAny. Detached and Deleted
        /// rows, and rows whose processing value is DBNull, are skipped. A missing table gives
        /// false.
        /// </summary>
        private bool HasJobInProcess(TListOfJobProcessing aJobProcess)
        {
            bool HasIt = false;
            // The DataTableCollection string indexer returns null when no table has that name,
            // which is what this check guards.
            if (dsJobList.Tables[tblJobList.TableName] != null)
            {
                foreach (DataRow dr in dsJobList.Tables[tblJobList.TableName].Rows)
                {
                    if (dr != null
                     && dr.RowState != DataRowState.Detached
                     && dr.RowState != DataRowState.Deleted
                     && dr[colJobProcessing] != DBNull.Value
                     && ((TListOfJobProcessing)dr[colJobProcessing]).IsExistAny(aJobProcess))
                    {
                        HasIt = true;
                        break;
                    }
                }
            }

            return HasIt;
        }

        /// <summary>
        /// With AllRows every table row is checked. Any other scope takes its rows from
        /// GridMultiSelectBehavior.GetRows, using GetCurrentRowJob. The scan stops at the first row
        /// whose status is in aJobStatus.
        /// </summary>
        private bool HasJobInStatus(TOptQStatus[] aJobStatus, TActionScope aAction)
        {
            bool HasIt = false;
            TOptQStatus JobStatus = TOptQStatus.None;
            if (aAction == TActionScope.AllRows)
            {
                if (dsJobList.Tables[tblJobList.TableName] != null)
                {
                    foreach (DataRow dr in dsJobList.Tables[tblJobList.TableName].Rows)
                    {
                        // The helper changes HasIt only for live rows, so a Deleted or Detached
                        // row leaves it false and the scan goes on.
                        HasJobInStatus(aJobStatus, ref HasIt, ref JobStatus, dr);
                        if (HasIt)
                            break;
                    }
                }
            }
            else
            {
                foreach (DataRow dr in GridMultiSelectBehavior.GetRows<DataRow>(grdViewJobList, aAction, GetCurrentRowJob))
                {
                    HasJobInStatus(aJobStatus, ref HasIt, ref JobStatus, dr);
                    if (HasIt)
                        break;
                }
            }
            return HasIt;
        }

        /// <summary>
        /// Check if this dr has the same status as in aJobStatus
        /// </summary>
        /// <param name="aJobStatus"></param>
        /// <param name="IsInStatus"></param>
        /// <param name="JobStatus"></param>
        /// <param name="dr"></param>
        private void HasJobInStatus(TOptQStatus[] aJobStatus, ref bool IsInStatus, ref TOptQStatus JobStatus, DataRow dr)
        {
            // Reading a field of a Deleted row throws, which is why such rows are skipped and both
            // ref values are left as they were. A DBNull status counts as None. Example: with
            // aJobStatus {Working, ScanAbort} and a row in ScanAbort, IndexOf returns 1, so
            // IsInStatus becomes true.
            if (dr != null
                    && dr.RowState != DataRowState.Detached
                    && dr.RowState != DataRowState.Deleted)
            {
                JobStatus = TOptQStatus.None;

                if (dr[colJobStatus] != DBNull.Value)
                {
                    JobStatus = (TOptQStatus)dr[colJobStatus];
                }
                IsInStatus = Array.IndexOf<TOptQStatus>(aJobStatus, JobStatus) != -1;
            }
        }
        
        /// <summary>
        /// Enables or disables each item of barManagerJob except btnShowSource, whose state is set
        /// by QueueUI_EnableUIComponent from job type and status.
        /// </summary>
        private void QueueUI_EnableUIComponent_JobToolbar()
        {
            for (int Index = 0; Index < barManagerJob.Items.Count; Index++)
            {
                if (Index != barManagerJob.Items.IndexOf(btnShowSource))
                {
                    // The two branches below work out to the same thing: an item is enabled only
                    // when no row is pausing or resuming and the status is not Pause. For example,
                    // Resume with no busy rows enables the items, Pause disables them, and any
                    // busy row disables them whatever the status.
                    bool status = HasJobInProcess(ProcessPausingOrResuming) ? false : true;
                    if (status && PauseResumeStatus == TPauseResumeStatus.Resume)
                    {
                        barManagerJob.Items[Index].Enabled = true;
                    }
                    else
                    {
                        barManagerJob.Items[Index].Enabled = (status) && PauseResumeStatus != TPauseResumeStatus.Pause;
                    }
                }
            }
        }
        
        /// <summary>
        /// Works in two stages. When asked, it first shows or hides the working bar on the UI
        /// thread from the lock state and the pending-insert counters. It then recomputes toolbar
        /// enabling from the job table and the grid selection. The second stage returns early,
        /// leaving every button as it was, while paused or while the toolbar lock is held.
        /// </summary>
        private void QueueUI_EnableUIComponent(bool aCheckShowProgressBar)
        {
            List<TConcurrentSearchingObj> FlockingOut = new List<TConcurrentSearchingObj>();
            List<string> oneJob = new List<string>();
            List<List<string>> Jobs = new List<List<string>>();

            if (aCheckShowProgressBar)
            {
                #region Check Showing of Progress Bar
                // The progress check passes IsActionAllowed two entries: the group ID alone, and
                // the group ID paired with a null job ID.
                oneJob.Add(this.FCurrGroupID);
                Jobs.Add(oneJob);
                oneJob = new List<string>();
                oneJob.Add(this.FCurrGroupID);      // always add JobID together with GroupID when checking progress bar

                oneJob.Add(null);
                Jobs.Add(oneJob);

                // The working bar is shown when the lock is held or either counter is above zero.
                // It is hidden only when the lock is free and both counters are at or below zero.
                // Invoke needs a window handle, so both calls are skipped until the handle exists.
                if (IsActionAllowed(TAction.CheckProgressBar, Jobs, ref FlockingOut) == ConcurrentSearchingRtn.Locked || NumCallsAddToDataSet > 0 || AddJobCount > 0)
                {
                    // something is still inserted / updated in thread
                    if (this.IsHandleCreated)
                        this.Invoke((delegate_GeneralProc)ActivateWorkingBar);          // 20121227 AND 34341
                }
                // do not remove AddJobCount because it may still be applicably locked while there insertion have been completed in DBTableAdapter
                else if (NumCallsAddToDataSet <= 0 && AddJobCount<=0)
                {
                    if (this.IsHandleCreated)
                        this.Invoke((delegate_GeneralProc)DeactivateWorkingBar);       // 20121227 AND 34341
                }

                #endregion
            }
            
            // Set the enabling of toolbutton - always execute, at the end, check with pause/resume status to decide whether to disable any toolbutton
            oneJob.Clear();
            // Whether or not the progress check ran, Jobs ends up holding exactly one list,
            // containing only the group ID.
            Jobs.Clear();
            oneJob.Add(FCurrGroupID);             // do not specify JobID  when getting permission to use buttons on toolbars, only check if toolbar is locked or not 
            Jobs.Add(oneJob);

            // Returning here skips all the enabling below, so buttons keep whatever state they had
            // before.
            if (FPauseResumeStatus == TPauseResumeStatus.Pause
                || IsActionAllowed(TAction.CheckEnable_JobToolBarButton, Jobs, ref FlockingOut) == ConcurrentSearchingRtn.Locked)
                return;

            // The pause/resume buttons are disabled while pausing or while any row is mid
            // pause/resume. Otherwise they are enabled if any row in the whole table is in a
            // pausable or resumable status.
            if (PauseResumeStatus == TPauseResumeStatus.Pausing || HasJobInProcess(ProcessPausingOrResuming))
            {
                btnPauseAndResume.Enabled = btnPauseAndResume_PopUp.Enabled = false;
            }
            else if (HasJobInStatus(StatusForPause, TActionScope.AllRows) || HasJobInStatus(StatusForResume, TActionScope.AllRows))
            {
                btnPauseAndResume.Enabled = btnPauseAndResume_PopUp.Enabled = true;
            }
            else
            {
                btnPauseAndResume.Enabled = btnPauseAndResume_PopUp.Enabled = false;
            }

            TListOfJobProcessing jobProcess = new TListOfJobProcessing();
            TScanObjectType jobType = TScanObjectType.None;
            TOptQStatus jobStatus = TOptQStatus.None;
            DataRow currJobRow = null;

            bool existFocusedRow = false;
            bool existRow = false;
            bool oneJobSelected = false;

            bool existUIAIMvalidStatus = false;

            // Worked out once and reused: as oneJobSelected, and again for the abort and delete
            // buttons.
            bool HasGrdSelectJobRow = GridMultiSelectBehavior.HasSelectedDataRowHandles(grdViewJobList); // 20110805 AND 9074: fix error NullRef when no row in grid

            if (grdViewJobList != null)
            {
                existRow = grdViewJobList.DataRowCount > 0;
                existFocusedRow = grdViewJobList.IsValidRowHandle(grdViewJobList.FocusedRowHandle);
                oneJobSelected = HasGrdSelectJobRow;
                // Negative handles, such as those of group rows, are left out here, so jobType and
                // jobStatus stay None for them.
                if (grdViewJobList.FocusedRowHandle >= 0)
                {
                    currJobRow = grdViewJobList.GetDataRow(grdViewJobList.FocusedRowHandle);
                    // If the focused row is gone, seven buttons are disabled and the method
                    // returns. The buttons set further down, such as send to UIA/AIM or the
                    // reports, keep their earlier state.
                    if (currJobRow == null || currJobRow.RowState == DataRowState.Deleted || currJobRow.RowState == DataRowState.Detached)     // 20110805 AND 9074: fix error NullRef when no row in grid
                    {
                        btnAbortAll.Enabled = btnAbortScanCurrent.Enabled = btnDeleteSelected.Enabled = btnShowSource.Enabled = mnJobInputVar_Current.Enabled = btnPauseAndResume.Enabled = btnReturnJob.Enabled = false;
                        return;
                    }
                    else
                    {
                        // 20101020 AND 10980: fix error - invalid cast exception when jobProcess = DBNull.Value 
                        if (currJobRow[colJobProcessing] != DBNull.Value)
                            jobProcess = (TListOfJobProcessing)currJobRow[colJobProcessing];
                        // Fields holding DBNull leave their variables at the defaults, None or an
                        // empty processing list, instead of throwing on the cast.
                        if (currJobRow[colJobStatus] != DBNull.Value)
                            jobStatus = (TOptQStatus)currJobRow[colJobStatus];
                        if (currJobRow[colJobType] != DBNull.Value)
                            jobType = (TScanObjectType)currJobRow[colJobType];
                    }
                }
            }

            // Sending to AIM or UIA needs rows, a selection, and at least one selected row whose
            // status is in ValidStatusForUIAorAIM.
            existUIAIMvalidStatus = HasJobInStatus(ValidStatusForUIAorAIM, TActionScope.MultipleSelectedRows);
            btnSendToAIM.Enabled = btnSendToUIA.Enabled = existRow && oneJobSelected && existUIAIMvalidStatus;

            btnScanMenu.Enabled = existRow && oneJobSelected;

            btnJobReport.Enabled = existRow;                    // SQL resource report - as long as there is something in the queue
            btnQueueJobReport.Enabled = existRow;               // in case 16457; report resource of all SQLs in queue
            btnQueueSummaryReport.Enabled = existRow;           // CASE 17065: need to enable summary report once queue is not empty

            // if there is any that is in status of abortable
            btnAbortAll.Enabled = existRow && HasJobInStatus(abortableStatus, TActionScope.AllRows);
            // Abort all looks at every row in the table, while abort current looks only at the
            // selected rows.
            btnAbortScanCurrent.Enabled = existRow && HasGrdSelectJobRow && HasJobInStatus(abortableStatus, TActionScope.MultipleSelectedRows);

            mnJobInputVar_Current.Enabled = oneJobSelected;             // if there is at least one job that is active; change to single selected ...
            // Returning a job needs a valid focused row in CompletedAll or RtnCompletedJob, and
            // CanReturnJob must agree. The GenerateRepScript item copies this result, so it has to
            // be set after this line.
            btnReturnJob.Enabled = existRow && existFocusedRow
                && (jobStatus == TOptQStatus.CompletedAll || jobStatus == TOptQStatus.RtnCompletedJob)
                && CanReturnJob();

            btnNextUserAction_GenerateRepScript.Enabled = btnReturnJob.Enabled;         // 20100225 case 12178

            // Show source is enabled for a FileBuffer job in any status. The listed object and
            // file types qualify only in the listed completed, working or error-aborted statuses.
            // Example: ObjectView in Working enables it, while FileSQLPlus in ScanAbort disables
            // it.
            if (existRow && existFocusedRow
                && (jobType == TScanObjectType.FileBuffer
                    || ((jobType == TScanObjectType.ObjectFunction || jobType == TScanObjectType.ObjectMView || jobType == TScanObjectType.ObjectPackage || jobType == TScanObjectType.ObjectProcedure || jobType == TScanObjectType.ObjectTrigger || jobType == TScanObjectType.ObjectUnknown || jobType == TScanObjectType.ObjectView || jobType == TScanObjectType.FileBinary || jobType == TScanObjectType.FileSQLPlus || jobType == TScanObjectType.FileCobol)
                        && (jobStatus == TOptQStatus.NoImprovement 
                            || jobStatus == TOptQStatus.CompletedWithNoImprovement || jobStatus == TOptQStatus.CompletedWithNotOptimized || jobStatus == TOptQStatus.CompletedAll || jobStatus == TOptQStatus.RtnCompletedJob || jobStatus == TOptQStatus.Working || jobStatus == TOptQStatus.WorkingNeedReviewSQL || jobStatus == TOptQStatus.WaitForUserErrorAborted))))
            {
                btnShowSource.Enabled = true;
            }
            else
            {
                btnShowSource.Enabled = false;
            }

            // Deleting needs only a selected data row. Status does not matter.
            btnDeleteSelected.Enabled = grdViewJobList != null && HasGrdSelectJobRow;
        }
        #endregion Event Handler

        private void btnScanMenu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.ScanJob, TActionScope.MultipleSelectedRows);
        }

        private void btnShowCaption_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Walks every link of every item in the bar manager. When checked, every link shows
            // caption and glyph. When unchecked, only links with an image index of 0 or more go
            // back to Standard, so links without an image keep their current style. The choice is
            // then saved as the user's preference.
            for (int i = 0; i < this.btnShowCaption.Manager.Items.Count; i++)
                for (int j = 0; j < this.btnShowCaption.Manager.Items[i].Links.Count; j++)
                {
                    if (this.btnShowCaption.Checked)
                    {
                        this.btnShowCaption.Manager.Items[i].Links[j].UserPaintStyle = BarItemPaintStyle.CaptionGlyph;
                    }
                    else if (this.btnShowCaption.Manager.Items[i].Links[j].ImageIndex >= 0)
                    {
                        this.btnShowCaption.Manager.Items[i].Links[j].UserPaintStyle = BarItemPaintStyle.Standard;
                    }
                }

            //Store User's Preference for Show Caption Setting on Toolbar
            TCommonPopupActions.ToolBar.SetShowCaptionItemInfo(btnShowCaption, btnShowCaption.Checked);
        }       

        private void barManagerJob_ShowToolbarsContextMenu(object sender, ShowToolbarsContextMenuEventArgs e)
        {
            //Decide the Show Caption Check State Base on User's Preference Setting
            TCommonPopupActions.ToolBar.DecideShowCaptionCheckState(btnShowCaption, new ItemClickEventHandler(btnShowCaption_CheckedChanged));
            // The check state is set from the stored preference before the item is added to the
            // toolbar context menu, where it starts a new group.
            e.ItemLinks.Add(barManagerJob.Items[btnShowCaption.Name]).BeginGroup = true;
        }

        private void tabCtrlSQLClassificationAndConversion_CloseButtonClick(object sender, EventArgs e)
        {
            tabCtrlSQLClassificationAndConversion.Visible = false;
        }

        private void tabCtrlSQLClassificationAndConversion_Leave(object sender, EventArgs e)
        {
            // Hiding on Leave means the tab control disappears as soon as focus moves away, as
            // well as when its close button is pressed.
            tabCtrlSQLClassificationAndConversion.Visible = false;
        }

        /// <summary>
        /// CASE 31903 Fix
        /// </summary>
        /// <param name="aSchemaType">Parsing or Execution Schema</param>
        private void Refresh_repositoryItemLookUpEdit_Schema1(SchemaType aSchemaType)
        {
            // Rebuilds tblParsingSchema for the focused job, using the connection held in the
            // parsing or execution connection column, and returns at once if the focused row is
            // missing, Deleted or Detached.
            DataRow currRow = grdViewJobList.GetDataRow(grdViewJobList.FocusedRowHandle);
            if (currRow == null || currRow.RowState == DataRowState.Deleted || currRow.RowState == DataRowState.Detached)
                return;

            DataColumn col = null;  // init to null here first as we don't know whether we can get a schemaType
            switch (aSchemaType)
            {
                case SchemaType.ParsingSchema:      // schema type specified 
                    col = colJobConnection;
                    break;
                case SchemaType.ExecutionSchema:    // schema type specified 
                    col = colJobConnectionExe;
                    break;
            }

            try
            {
                // The wait cursor is reset in finally even if GetSchemaList throws.
                // SetSchemaUIProperties runs only when no exception escapes.
                this.Cursor = Cursors.WaitCursor;
                // clear list and start overfresh
                dsJobList.Tables["tblParsingSchema"].Clear();
                DataRow drParsingSchema;
                // The schema list is fetched for the connection value stored in the chosen column
                // of the focused row.
                DataTable dtAvailableSchemaList = GetSchemaList((string)currRow[col]);

                // A null or empty list leaves tblParsingSchema empty (it was cleared above) and
                // FSchemaFromConn unchanged.
                if (dtAvailableSchemaList != null && dtAvailableSchemaList.Rows.Count > 0)
                {
                    // auto logon
                    FSchemaFromConn = (string)currRow[col];

                    //use an empty string for schema parsing schema VW_GBL_SCHEMA
                    drParsingSchema = dsJobList.Tables["tblParsingSchema"].NewRow();
                    // A default entry, labelled with rsOracleCommon.DefaultSchema, comes first,
                    // followed by one row per ParsingUser with the same display and value.
                    // Example: two users, A and B, give three rows.
                    drParsingSchema["SchemaName_Display"] = rsOracleCommon.DefaultSchema;
                    drParsingSchema["SchemaName_Value"] = "";
                    dsJobList.Tables["tblParsingSchema"].Rows.Add(drParsingSchema);

                    foreach (DataRow dr in dtAvailableSchemaList.Rows)
                    {
                        drParsingSchema = dsJobList.Tables["tblParsingSchema"].NewRow();
                        drParsingSchema["SchemaName_Display"] = (string)dr["ParsingUser"];
                        drParsingSchema["SchemaName_Value"] = (string)dr["ParsingUser"];
                        dsJobList.Tables["tblParsingSchema"].Rows.Add(drParsingSchema);
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Runs after the list is rebuilt and the cursor restored, so the UI is set up from the
            // refreshed schema rows.
            SetSchemaUIProperties(aSchemaType);
        }
    }
}
