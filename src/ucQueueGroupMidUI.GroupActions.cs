/*
 * Runs the actions of the group list grid: pause, resume and delete, explanation and error popups,
 * per-status popup menus, hover cursors and tooltips, and inline renaming with duplicate checks.
 * Action_OnGrid collects group IDs from the rows in the requested scope. Pause, resume and delete
 * first pass those IDs through IsActionAllowed, which registers them with the shared concurrency
 * counter and reports conflicts. The surviving IDs are turned into QueueGroup objects from
 * tblGroupList and are sent to the controller as per-group commands or as one DeleteGroup call.
 * Mouse and Space key handlers go through StatusPopup, and the rename path checks the new name
 * before it asks for the same concurrency check.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Harness;
using Quest.Tuning.Common.Business.ProgressBar;

namespace Quest.Tuning.Oracle.Queue
{
    using Quest.Tuning.Common.Business.Concurrent;
    using Quest.Tuning.MessageBox;

    public partial class ucQueueGroupMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        #region Actions
        //****** grid event block ******
        /// <summary>
        /// Group Popup Menu actions
        /// </summary>
        private void Action_OnGrid(TAction AGridAction, TActionScope AScope)
        {
            // The UI is disabled below and re-enabled in the finally block, so every early return
            // still leaves the control usable. Early returns include a refused pause, a declined
            // delete, a concurrency conflict and an empty key list.
            try
            {
                // first lets close any open editors
                gridViewGroupList.CloseEditor();
                gridViewGroupList.UpdateCurrentRow();
                // lets get the list of selected keys
                ConcurrentSearchingRtn rtnConcurrentObj = ConcurrentSearchingRtn.AllowPerformAction;
                List<TConcurrentSearchingObj> criticalConflictObjList = new List<TConcurrentSearchingObj>();
                List<string> eachKeys = new List<string>();
                // Each entry is a one-element list holding a group ID, the key shape that
                // TConcurrentObj receives in IsActionAllowed. List<T>.Remove further down compares
                // these inner lists with the default reference equality.
                List<List<string>> availableKeys = new List<List<string>>();
                // Control.Invoke throws when no window handle exists yet, so the disable call is
                // only marshalled once the handle has been created.
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueGroupMidUI_EnableUIComponent), new object[] { false });

                // GetRows yields the rows for the ALL, Selected or CurrentRow scope. Null,
                // detached and deleted rows are skipped, so no ID is read from a row that has left
                // the table.
                foreach (DataRow dr in GridMultiSelectBehavior.GetRows<DataRow>(gridViewGroupList, AScope, GetCurrentRowGroup))
                {
                    if ((dr != null) && (dr.RowState != DataRowState.Detached) && (dr.RowState != DataRowState.Deleted))
                    {
                        eachKeys = new List<string>();
                        eachKeys.Add(dr[colGroupID].ToString());
                        availableKeys.Add(eachKeys);
                    }
                }
                // Only delete, resume and pause are checked against concurrent work here. Any
                // other action keeps AllowPerformAction.
                switch (AGridAction)
                {
                    case TAction.DeleteGroup:
                    case TAction.ResumeGroup:
                        rtnConcurrentObj = IsActionAllowed(AGridAction, availableKeys, out criticalConflictObjList);
                        break;

                    case TAction.PauseGroup:
                        // Pausing is refused outright when no job is being processed or an abort
                        // is in progress. These checks return before IsActionAllowed runs, so
                        // nothing has been registered that would need to be undone.
                        if (!FQueueController.IsAnyJobInProcessing)
                        {
                            ShowMessage.Error(rcQueueUI.Error_CannotPausedNoJobInDispatcher, MessageBoxButtons.OK);
                            return;
                        }
                        else if (FQueueController.IsAnyAbortProcessing)
                        {
                            ShowMessage.Error(rcQueueUI.Error_CannotPausedWhenAborting, MessageBoxButtons.OK);
                            return;
                        }
                        else
                            rtnConcurrentObj = IsActionAllowed(TAction.PauseGroup, availableKeys, out criticalConflictObjList);
                        break;
                }
                // A concurrency conflict ends the action; IsActionAllowed has already shown the
                // matching message. HitActiveError continues with a reduced key set, and
                // AllowPerformAction may still ask for delete confirmation.
                switch (rtnConcurrentObj)
                {
                    case ConcurrentSearchingRtn.HitConcurrectActionError:
                        return;

                    // Keys whose conflict object reports HitDeleteError are dropped and the rest
                    // proceed. For example, with three groups selected and one being deleted
                    // elsewhere, the action runs for the other two.
                    case ConcurrentSearchingRtn.HitActiveError:
                        foreach (TConcurrentSearchingObj eachConflictObj in criticalConflictObjList)
                        {
                            if (eachConflictObj.HitConcurrentRuleRtn == ConcurrentSearchingRtn.HitDeleteError)
                                availableKeys.Remove(eachConflictObj.ConcurrentObj.Keys);
                        }
                        break;

                    case ConcurrentSearchingRtn.AllowPerformAction:
                        // The delete confirmation text depends on the scope and lists the names of
                        // the same rows, with nulls filtered out. On any answer other than Yes,
                        // RemoveBatchProgress receives the same keys and the DeletingGroup job
                        // type that IsActionAllowed registered, and then the method returns.
                        if (AGridAction == TAction.DeleteGroup)
                        {
                            string strDeleteBatch = string.Empty;
                            switch (AScope)
                            {
                                case TActionScope.ALL: strDeleteBatch = rcQueueUI.DeleteAllBatches; break;
                                case TActionScope.Selected: strDeleteBatch = rcQueueUI.DeleteSelectedBatches; break;
                                case TActionScope.CurrentRow: strDeleteBatch = rcQueueUI.DeleteCurrentBatch; break;
                            }
                            if (ShowMessage.Warning(rcQueueUI.WantToContinue, rcQueueUI.ConfirmBatchDelete,
                                strDeleteBatch + ": " + string.Join(", ", GridMultiSelectBehavior.GetRows<DataRow>(gridViewGroupList, AScope, GetCurrentRowGroup).Where(dr => dr != null).Select(dr => dr[colGroupName])), MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                this.Invoke(new delegate_UpdateJobProcessing1(RemoveBatchProgress), new object[] { availableKeys, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.DeletingGroup }) });
                                return;
                            }
                        }
                        break;
                }
                // Filtering can empty the list, for example when every selected group conflicts.
                // In that case nothing is built or sent, and the finally block still re-enables
                // the UI.
                if (availableKeys.Count == 0)
                    return;

                QueueGroups allGroups = null;
                QueueGroup eachGroup = null;
                // Prepare a TList<QueueGroup list to all called methods also for DELETE GROUP function
                allGroups = new QueueGroups();
                foreach (List<string> eachKey in availableKeys)
                {
                    eachGroup = GetGroupInfoFromGroupID(eachKey[0]);
                    allGroups.AddGroup(eachGroup);
                }
                // Commands are dispatched only when a controller callback is attached. Without
                // one, the method ends after building allGroups.
                if (BaseUserControlObj.ExecuteInController != null)
                {
                    switch (AGridAction)
                    {
                        case TAction.ResumeGroup:
                            // Resume and pause send one command per group. Each group is rebuilt
                            // with bGroupIDonly set to true, so only GroupID is filled in the
                            // object that is sent.
                            foreach (List<string> eachKey in availableKeys)
                            {
                                eachGroup = GetGroupInfoFromGroupID(eachKey[0], true);
                                BaseUserControlObj.
                                    ExecuteInUIToUserControl(new TCommandWithCallerID(
                                    TQueueUItoUIActions.Queue_ResumeGroup,
                                    TQueueUserControl.ucQueueMid), eachGroup);
                            }
                            break;
                        case TAction.PauseGroup:
                            foreach (List<string> eachKey in availableKeys)
                            {
                                eachGroup = GetGroupInfoFromGroupID(eachKey[0], true);
                                BaseUserControlObj.
                                    ExecuteInUIToUserControl(new TCommandWithCallerID(
                                    TQueueUItoUIActions.Queue_PauseGroup,
                                    TQueueUserControl.ucQueueMid), eachGroup);
                            }
                            break;
                        // Delete passes the whole collection in a single call rather than issuing
                        // one command per group.
                        case TAction.DeleteGroup:
                            // just use QueueGroups, if more than one Group to be DELETED!
                            DeleteGroup(allGroups);
                            break;
                        // ShowExplain and ShowError read only allGroups[0]. Their menu handlers
                        // reject multi-selection and pass CurrentRow scope, so the collection
                        // holds the one focused group.
                        case TAction.ShowExplain:
                            string mesgSummaryExplanation = TOptQStatus_ToString.GetExplanation_Group(allGroups[0].GroupStatus);
                            Point mousePos = Control.MousePosition;
                            // The popup is placed 65 pixels above and 35 pixels left of the cursor
                            // before conversion to client coordinates. For example, a cursor at
                            // screen point (500, 300) gives (465, 235).
                            mousePos.Y -= 65;
                            mousePos.X -= 35;

                            pceGroupExplanation.Location = PointToClient(mousePos);
                            pceGroupExplanation.ShowPopup();
                            // The explanation is RTF-escaped before it goes into the template, so
                            // braces or backslashes in the text cannot break the RTF document.
                            rtbGroupExplain.Rtf = DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Info, rcQueueMidUI.StatusInformation, RTF.RTFEscape(mesgSummaryExplanation)); 
                            break;
                        case TAction.ShowError:
                            {
                                // errMessageReason is always set to the NoErrorDetailsAvailable
                                // resource. The formatted two-paragraph branch is therefore taken
                                // whenever that resource is not null.
                                string errMessageReason = string.Empty;
                                errMessageReason = rcQueueUI.NoErrorDetailsAvailable;
                                // The literal \par, \pard and \li178 sequences are raw RTF control
                                // words that separate and indent the two parts, so they are added
                                // unescaped. Both text parts are escaped.
                                string errMessage = (errMessageReason != null) ?
                                    string.Format(rcQueueMidUI.ErrMsg_Detail,
                                                    RTF.RTFEscape(TOptQStatus_ToString.GetExplanation_Group(allGroups[0].GroupStatus)) +
                                                    "\\par\\pard\\nowidctlpar\\f0\\par\\cf0\\i0 ",
                                                    "\\par\\pard\\nowidctlpar\\li178 " + RTF.RTFEscape(errMessageReason)) :
                                    RTF.RTFEscape(TOptQStatus_ToString.GetExplanation_Group(allGroups[0].GroupStatus));

                                // Unlike ShowExplain, the error popup opens at the cursor position
                                // itself, with no offset.
                                pceGroupExplanation.Location = PointToClient(Control.MousePosition);
                                pceGroupExplanation.ShowPopup();
                                rtbGroupExplain.Rtf = DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Error,
                                    rcQueueMidUI.ErrorMessage, errMessage);
                            }
                            break;
                    }
                }
            }
            finally
            {
                // This matches the disable call at the start and runs on every exit path,
                // including exceptions.
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueGroupMidUI_EnableUIComponent), new object[] { true });
            }
        }

        /// <summary>
        /// Builds one TConcurrentSearchingObj per key, tagged with the job type for the action, and
        /// passes the list by reference to ConcurrentManipulationWithCounting. The caller then gets
        /// back both the overall result and the per-key objects, whose HitConcurrentRuleRtn the
        /// caller reads.
        /// </summary>
        private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, out List<TConcurrentSearchingObj> aSearchingObjList)
        {
            // The out list is assigned before any early return, so callers can always enumerate
            // it, even when no keys were passed.
            aSearchingObjList = new List<TConcurrentSearchingObj>();
            TConcurrentSearchingObj eachSearchingObj;
            ConcurrentSearchingRtn rtnRes = ConcurrentSearchingRtn.AllowPerformAction;
            // An empty key list returns HitActiveError without contacting the concurrency counter.
            // Action_OnGrid then finds no keys to drop and stops at its empty-list check.
            if (Keys.Count <= 0)
            {
                rtnRes = ConcurrentSearchingRtn.HitActiveError;
                return rtnRes;
            }
            // Rename, comment change, resume and the progress-bar check use
            // IsSaveModifyObjAndRestrictShared; delete and pause use IsSaveNotifyObj. An action
            // not listed here registers nothing and returns AllowPerformAction.
            switch (aActionWantToPerform)
            {
                case TAction.ChangeGroupName:
                case TAction.ChangeGroupUserComment:
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        eachSearchingObj = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.UpdateUserComment_Group, null), ConcurrentAction.IsSaveModifyObjAndRestrictShared);
                        aSearchingObjList.Add(eachSearchingObj);
                    }
                    rtnRes = QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;
                case TAction.DeleteGroup:
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        eachSearchingObj = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.DeletingGroup, null), ConcurrentAction.IsSaveNotifyObj);
                        aSearchingObjList.Add(eachSearchingObj);
                    }
                    rtnRes = QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;
                case TAction.PauseGroup:
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        eachSearchingObj = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.Pausing, null), ConcurrentAction.IsSaveNotifyObj);
                        aSearchingObjList.Add(eachSearchingObj);
                    }
                    rtnRes = QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;
                case TAction.ResumeGroup:
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        eachSearchingObj = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.Resuming, null), ConcurrentAction.IsSaveModifyObjAndRestrictShared);
                        aSearchingObjList.Add(eachSearchingObj);
                    }
                    rtnRes = QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;
                case TAction.CheckIfShowProgressBar:
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        eachSearchingObj = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.CheckGroupProgressBarForGroup, null), ConcurrentAction.IsSaveModifyObjAndRestrictShared);
                        aSearchingObjList.Add(eachSearchingObj);
                    }
                    rtnRes = QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;
            }
            // On a conflict, pause gets its own pause-and-resume message and the progress-bar
            // check stays silent. Every other action shows the generic concurrent-action error.
            if (rtnRes == ConcurrentSearchingRtn.HitConcurrectActionError)
            {
                switch (aActionWantToPerform)
                {
                    case TAction.PauseGroup:
                        ShowMessage.Error(rcQueueUI.Error_ConcurrentAction_PauseAndResume, MessageBoxButtons.OK);
                        break;
                    case TAction.CheckIfShowProgressBar:
                        break;
                    default:
                        ShowMessage.Error(rcQueueUI.Error_ConcurrentAction_Content, rcQueueUI.Error_ConcurrentAction_Header, MessageBoxButtons.OK);
                        break;
                }
            }
            return rtnRes;
        }

        /// <summary>
        /// Returns true as soon as any live row in the scope has a status in aGroupStatus, and
        /// false for an empty scope. A DBNull status counts as None, so including None in the array
        /// matches rows that have no status.
        /// </summary>
        private bool HasGroupInStatus(TOptQStatus[] aGroupStatus, TActionScope aAction)
        {
            bool hasSelectedStatus = false;
            TOptQStatus itemStatus = TOptQStatus.None;
            foreach (DataRow dr in GridMultiSelectBehavior.GetRows<DataRow>(gridViewGroupList, aAction, GetCurrentRowGroup))
            {
                if ((dr != null) && (dr.RowState != DataRowState.Detached) && (dr.RowState != DataRowState.Deleted))
                {
                    itemStatus = TOptQStatus.None;
                    if (dr[colGroupStatus] != System.DBNull.Value)
                    {
                        itemStatus = (TOptQStatus)((int)dr[colGroupStatus]);
                    }
                    // The flag is reassigned on each row, but the loop breaks on the first match,
                    // so the result means "any row matches" rather than "the last row matches".
                    hasSelectedStatus = (Array.IndexOf(aGroupStatus, itemStatus) != -1);
                    if (hasSelectedStatus) break;
                }
            }
            return hasSelectedStatus;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Get the group data for a group ID
        /// </summary>
        private QueueGroup GetGroupInfoFromGroupID(string aGroupID)
        {
            // This overload fills every available field.
            return GetGroupInfoFromGroupID(aGroupID, false);
        }
        /// <summary>
        /// Looks the row up by tblGroupList's primary key and returns null when the row is absent,
        /// deleted or detached. When bGroupIDonly is true, only GroupID is copied and every other
        /// field keeps its QueueGroup default. DBNull columns are skipped in either mode.
        /// </summary>
        private QueueGroup GetGroupInfoFromGroupID(string aGroupID, bool bGroupIDonly)
        {
            // FIND SPECIFIC GROUP ID
            DataRow drGroup = tblGroupList.Rows.Find(aGroupID);
            if ((drGroup == null) ||
                ((drGroup.RowState == DataRowState.Deleted) || (drGroup.RowState == DataRowState.Detached)))
                return null;

            QueueGroup qGroup = new QueueGroup();
            {
                if (drGroup[colGroupID] != DBNull.Value)
                {
                    qGroup.GroupID = (string)drGroup[colGroupID];
                }
                if (!bGroupIDonly)
                {
                    if (drGroup[colGroupName] != DBNull.Value)
                    {
                        qGroup.GroupName = (string)drGroup[colGroupName];
                    }
                    if (drGroup[colSubmittedBy] != DBNull.Value)
                    {
                        // The stored int is unboxed first and then converted to the enum, so the
                        // column must hold a boxed int.
                        qGroup.Origin = (TBaseCommon.ProductModule)((int)drGroup[colSubmittedBy]);
                    }
                    if (drGroup[colGroupStatus] != DBNull.Value)
                    {
                        qGroup.GroupStatus = (TOptQStatus)((int)drGroup[colGroupStatus]);
                    }
                    if (drGroup[colTotalJobs] != DBNull.Value)
                    {
                        qGroup.TotalJob = (int)drGroup[colTotalJobs];
                    }
                    if (drGroup[colJobsWithImprovement] != DBNull.Value)
                    {
                        qGroup.JobsWithImprovement = (int)drGroup[colJobsWithImprovement];
                    }
                    if (drGroup[colJobsWithNoImprovement] != DBNull.Value)
                    {
                        qGroup.JobsWithNoImprovement = (int)drGroup[colJobsWithNoImprovement];
                    }
                    if (drGroup[colJobsNotOptimized] != DBNull.Value)
                    {
                        qGroup.JobsNotOptimized = (int)drGroup[colJobsNotOptimized];
                    }
                    if (drGroup[colLastModifyDT] != DBNull.Value)
                    {
                        qGroup.ModifyDT = (DateTime)drGroup[colLastModifyDT];
                    }
                    if (drGroup[colUserComments] != DBNull.Value)
                    {
                        qGroup.Description = (string)drGroup[colUserComments];
                    }
                }
            }
            return qGroup;
        }
        /// <summary>
        /// Get the group data for a grid row handle
        /// </summary>
        /// <param name="aGroupRowHandle"></param>
        private QueueGroup GetGroupInfoFromRowHandle(int aGroupRowHandle)
        {
            // This overload fills every available field.
            return GetGroupInfoFromRowHandle(aGroupRowHandle, false);
        }
        /// <summary>
        /// Maps a row exactly as GetGroupInfoFromGroupID does, but finds it through a grid row
        /// handle, which follows the grid's current sort and grouping. A handle with no backing
        /// DataRow yields null.
        /// </summary>
        private QueueGroup GetGroupInfoFromRowHandle(int aGroupRowHandle, bool bGroupIDonly)
        {
            // GET DATAROW FROM PARAMETER "AGROUPROWHANDLE"
            DataRow drGroup = gridViewGroupList.GetDataRow(aGroupRowHandle);
            if ((drGroup == null) ||
                ((drGroup.RowState == DataRowState.Deleted) || (drGroup.RowState == DataRowState.Detached)))
                return null;

            QueueGroup qGroup = new QueueGroup();
            {
                if (drGroup[colGroupID] != DBNull.Value)
                {
                    qGroup.GroupID = (string)drGroup[colGroupID];
                }
                if (!bGroupIDonly)
                {
                    if (drGroup[colGroupName] != DBNull.Value)
                    {
                        qGroup.GroupName = (string)drGroup[colGroupName];
                    }
                    if (drGroup[colSubmittedBy] != DBNull.Value)
                    {
                        qGroup.Origin = (TBaseCommon.ProductModule)((int)drGroup[colSubmittedBy]);
                    }
                    if (drGroup[colGroupStatus] != DBNull.Value)
                    {
                        qGroup.GroupStatus = (TOptQStatus)((int)drGroup[colGroupStatus]);
                    }
                    if (drGroup[colTotalJobs] != DBNull.Value)
                    {
                        qGroup.TotalJob = (int)drGroup[colTotalJobs];
                    }
                    if (drGroup[colJobsWithImprovement] != DBNull.Value)
                    {
                        qGroup.JobsWithImprovement = (int)drGroup[colJobsWithImprovement];
                    }
                    if (drGroup[colJobsWithNoImprovement] != DBNull.Value)
                    {
                        qGroup.JobsWithNoImprovement = (int)drGroup[colJobsWithNoImprovement];
                    }
                    if (drGroup[colJobsNotOptimized] != DBNull.Value)
                    {
                        qGroup.JobsNotOptimized = (int)drGroup[colJobsNotOptimized];
                    }
                    if (drGroup[colLastModifyDT] != DBNull.Value)
                    {
                        qGroup.ModifyDT = (DateTime)drGroup[colLastModifyDT];
                    }
                    if (drGroup[colUserComments] != DBNull.Value)
                    {
                        qGroup.Description = (string)drGroup[colUserComments];
                    }
                }
            }
            return qGroup;
        }

        #region PROD-3034 (Tooltip add to the gridGroupStatus (GroupList))
        private void gridViewGroupList_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-tests the cursor. Only cells inside a data row with a column, and with a live
            // group behind them, affect the cursor or the tooltip.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = ((sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(e.X, e.Y));
            if (hi.InRow)
            {
                if (hi.Column != null)
                {
                    QueueGroup qGroups = GetGroupInfoFromRowHandle(hi.RowHandle);
                    if (qGroups == null)
                        return;

                    // Cursor changes to a hand shape when the mouse moves over the status or note column
                    if (hi.Column.Name == grdcolGroupStatus2.Name || hi.Column.Name == grdcolNote.Name)
                    {
                        // The four statuses that get a hand cursor are those for which StatusPopup
                        // adds menu items. Every other status, and every other column, gets the
                        // default cursor.
                        switch (qGroups.GroupStatus)
                        {
                            case TOptQStatus.GroupWaitForUserErrorAborted:
                            case TOptQStatus.GroupNoImprovement:
                            case TOptQStatus.GroupCompletedWithNoImprovement:
                            case TOptQStatus.GroupWorkingNeedReviewJob:
                                gridGroupList.Cursor = Cursors.Hand;
                                break;
                            default:
                                gridGroupList.Cursor = Cursors.Default;
                                break;
                        }
                    }
                    else { gridGroupList.Cursor = Cursors.Default; }

                    if (hi.Column.Name == grdcolNote.Name)
                    {
                        // When the cursor moves to a different row, the previous hint is hidden
                        // and PreMouseHoverRowHandler is updated, so the tooltip for the new row
                        // replaces the old one instead of lingering.
                        if (hi.RowHandle != PreMouseHoverRowHandler)
                        {
                            toolTip.HideHint();
                            PreMouseHoverRowHandler = hi.RowHandle;
                        }
                        string tooltipText = string.Empty;
                        // The note column's tooltip shows the status text of the hovered group.
                        tooltipText = TOptQStatus_ToString.Text(qGroups.GroupStatus); ;
                        toolTip.ShowHint(tooltipText);
                    }
                    else { toolTip.HideHint(); }
                }
            }
        }
        #endregion PROD-3034 (Tooltip add to the gridGroupStatus (GroupList))

        #region GridMouseDown & KeyDown
        /// <summary>
        /// To support select multiple rows, we must control the MouseDown event
        /// of the gridview. Doing that requires we keep track of the "last" event
        /// and dataRow that triggered the event.
        /// And also poplate Group Summary message 
        /// </summary>
        private void gridViewGroupList_MouseDown(object sender, MouseEventArgs e)
        {
            // InterceptMouseDown runs first so that multi-row selection and the context menu keep
            // working. A right click stops there and never opens the status popup.
            GridMultiSelectBehavior.InterceptMouseDown(
                sender, e, gridViewGroupList, popGroupList);

            if (e.Button == MouseButtons.Right) return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi =
                ((sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(e.X, e.Y));
            // A click on the column header runs a BeginSort/EndSort pair, making the view re-apply
            // its sorting.
            if (hi.InColumnPanel)
            {
                gridViewGroupList.BeginSort();
                gridViewGroupList.EndSort();
            }
            else if (hi.InRow && hi.Column != null)
            {
                // Only the status and note columns open the per-status popup, which matches the
                // columns that get a hand cursor in MouseMove.
                if (hi.Column.Name == grdcolGroupStatus2.Name || hi.Column.Name == grdcolNote.Name)
                {
                    StatusPopup(hi.RowHandle, hi.Column);
                }
            }
        }

        // common function for Mouse click and Space key for Status or Summary popup
        private void StatusPopup(int rowhandle, DevExpress.XtraGrid.Columns.GridColumn aColumn)
        {
            // Rebuilds popGroupStatus from scratch on each call and does nothing for a missing
            // group or while the current row is pausing. For example, GroupNoImprovement gets a
            // ReviewJobs item and then a ShowExplanation item, while
            // GroupCompletedWithNotOptimized gets none, so no popup appears.
            QueueGroup qGroups = GetGroupInfoFromRowHandle(rowhandle);
            if (qGroups == null)
                return;

            if (!(HasGroupInStatus(new TOptQStatus[] { TOptQStatus.GroupPausing }, TActionScope.CurrentRow)))
            {
                string mesgSummaryLabel = string.Empty;
                // Clearing the links first keeps items from a previously clicked group out of this
                // menu.
                popGroupStatus.ClearLinks();
                switch (qGroups.GroupStatus)
                {
                    case TOptQStatus.GroupWaitForUserErrorAborted:
                    case TOptQStatus.GroupWorkingNeedReviewJob:
                        mesgSummaryLabel = TNextUserAction_ToString.Text(qGroups.GroupStatus, TNextUserAction.GoFirstJob);
                        btnNextUserAction_GoFirstJob.Caption = mesgSummaryLabel;
                        popGroupStatus.AddItem(btnNextUserAction_GoFirstJob);
                        break;
                    case TOptQStatus.GroupNoImprovement:
                    case TOptQStatus.GroupCompletedWithNoImprovement:
                        mesgSummaryLabel = TNextUserAction_ToString.Text(qGroups.GroupStatus, TNextUserAction.ReviewJobs);
                        btnNextUserAction_ReviewJobs.Caption = mesgSummaryLabel;
                        popGroupStatus.AddItem(btnNextUserAction_ReviewJobs);
                        break;
                    case TOptQStatus.GroupCompletedWithNotOptimized:
                        break;
                }
                switch (qGroups.GroupStatus)
                {
                    case TOptQStatus.GroupWaitForUserErrorAborted:
                    case TOptQStatus.GroupNoImprovement:
                    case TOptQStatus.GroupCompletedWithNoImprovement:
                    case TOptQStatus.GroupWorkingNeedReviewJob:
                        mesgSummaryLabel = TNextUserAction_ToString.Text(qGroups.GroupStatus, TNextUserAction.ShowExplanation);
                        btnShowExplanation.Caption = mesgSummaryLabel;
                        popGroupStatus.AddItem(btnShowExplanation);
                        break;
                    case TOptQStatus.GroupCompletedWithNotOptimized:
                        break;
                }

                // The menu is shown only when it has at least one item and a single row is
                // selected. It opens at the cell's popup point, converted from grid to screen
                // coordinates.
                if (popGroupStatus.ItemLinks.Count > 0 && (GridMultiSelectBehavior.IsSingle()))
                {
                    Point pPoint;
                    DevExpressGridView.GetCellPopupPoint(gridViewGroupList, rowhandle, aColumn, out pPoint);
                    popGroupStatus.ShowPopup(gridGroupList.PointToScreen(pPoint));
                }
            }
        }

        private void gridViewGroupList_KeyDown(object sender, KeyEventArgs e)
        {
            // Space with no modifier keys on the status or note column opens the same popup as a
            // mouse click. IsDataRow excludes group rows and other non-data handles.
            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Space && gridViewGroupList.FocusedColumn != null)
            {
                if (gridViewGroupList.FocusedColumn.Name == grdcolGroupStatus2.Name || gridViewGroupList.FocusedColumn.Name == grdcolNote.Name)
                {
                    if (gridViewGroupList.IsDataRow(gridViewGroupList.FocusedRowHandle))
                    {
                        StatusPopup(gridViewGroupList.FocusedRowHandle, gridViewGroupList.FocusedColumn);
                    }
                }
            }
        }
        #endregion

        private void btnShowExplanation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Further work stops when WarningSingleOnly returns true, which keeps the explanation
            // to a single focused row.
            if (GridMultiSelectBehavior.WarningSingleOnly(gridViewGroupList, GridMultiSelectBehavior.WarningType.warnSingleOnly))
            {
                return;
            }

            // The action runs only while the group grid is the focused view, so CurrentRow scope
            // refers to this grid's row.
            if (gridViewGroupList.IsFocusedView)
            {
                Action_OnGrid(TAction.ShowExplain, TActionScope.CurrentRow);
            }
        }

        private void btnShowError_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Further work stops when WarningSingleOnly returns true; the error popup reads only
            // one group.
            if (GridMultiSelectBehavior.WarningSingleOnly(gridViewGroupList, GridMultiSelectBehavior.WarningType.warnSingleOnly))
            {
                return;
            }

            if (gridViewGroupList.IsFocusedView)
            {
                Action_OnGrid(TAction.ShowError, TActionScope.CurrentRow);
            }
        }

        private void repositoryItemTextEdit_GroupName_Leave(object sender, EventArgs e)
        {
            // Negative row handles do not correspond to ordinary data rows, so they are ignored.
            if (gridViewGroupList == null || gridViewGroupList.FocusedRowHandle < 0)
            {
                return;
            }
            DataRow dr = gridViewGroupList.GetDataRow(gridViewGroupList.FocusedRowHandle);
            if ((dr == null) || (dr.RowState == DataRowState.Detached) || (dr.RowState == DataRowState.Deleted))
            {
                return;
            }

            // The duplicate check excludes the edited group's own ID. On a duplicate, the table
            // cell is reset to OriginalGroupName, the row is refreshed and the editor is reopened
            // so the user can keep editing.
            if (IsGroupNameExisted(((DevExpress.XtraEditors.TextEdit)sender).Text, dr[colGroupID].ToString()))
            {
                // don't allow duplicate values in the 'Group Name' column before renaming the group
                ShowMessage.Error(rcQueueUI.Error_DuplicateGroupName, MessageBoxButtons.OK);

                tblGroupList.Rows.Find(dr[colGroupID].ToString())["colgroupName"] = OriginalGroupName;
                gridViewGroupList.RefreshRow(gridViewGroupList.FocusedRowHandle);
                ((DevExpress.XtraEditors.TextEdit)sender).Refresh();
                gridViewGroupList.ShowEditor();
                return;
            }

            // An empty name is rejected the same way. It is checked after the duplicate test, so
            // an empty name that another row already has reports the duplicate error instead.
            if (((DevExpress.XtraEditors.TextEdit)sender).Text == string.Empty)
            {
                ShowMessage.Error(rcQueueUI.Error_EmptyGroupName, MessageBoxButtons.OK);
                
                tblGroupList.Rows.Find(dr[colGroupID].ToString())["colgroupName"] = OriginalGroupName;
                gridViewGroupList.RefreshRow(gridViewGroupList.FocusedRowHandle);
                ((DevExpress.XtraEditors.TextEdit)sender).Refresh();
                gridViewGroupList.ShowEditor();
                return;
            }

            // Editing is locked once the name passes validation, before the unchanged-name check,
            // so leaving with the original name still ends the edit mode.
            grdcolGroupName2.OptionsColumn.AllowEdit = false;
            grdcolGroupName2.OptionsColumn.ReadOnly = true;

            // Exit if the group name is the same as the original group name.
            if (((DevExpress.XtraEditors.TextEdit)sender).Text == OriginalGroupName)
            {
                return;
            }

            // Only the name and ID are filled, which is all that is passed to RenameGroupName.
            QueueGroup qGroup = new QueueGroup();
            qGroup.GroupName = ((DevExpress.XtraEditors.TextEdit)sender).Text;
            qGroup.GroupID = dr[colGroupID].ToString();
            {
                List<string> Keys = new List<string>();
                List<TConcurrentSearchingObj> criticalConflictObjList = new List<TConcurrentSearchingObj>();
                List<List<string>> availableKeys = new List<List<string>>();

                Keys.Add(dr[colGroupID].ToString());
                availableKeys.Add(Keys);
                // The rename goes through the same concurrency check with a single key and
                // ChangeGroupName. On a conflict IsActionAllowed shows the error, and the table
                // keeps the edited text without a rename call.
                if (IsActionAllowed(TAction.ChangeGroupName, availableKeys, out criticalConflictObjList) == ConcurrentSearchingRtn.AllowPerformAction)
                {
                    RenameGroupName(qGroup);
                }
            }
        }

        /// <summary>
        /// A linear scan over tblGroupList that skips the row whose ID equals currGroupID. The
        /// comparison uses string.Equals, which is ordinal and case-sensitive, so "Batch1" and
        /// "batch1" do not count as duplicates.
        /// </summary>
        bool IsGroupNameExisted(string groupName, string currGroupID)
        {
            foreach (DataRow dr in tblGroupList.Rows)
            {
                if ((currGroupID != dr[colGroupID].ToString()) && (dr[colGroupName].ToString().Equals(groupName)))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

    }
}
