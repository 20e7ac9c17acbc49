/*
 * Routes messages from the controller and from sibling queue controls to this control's grid,
 * progress indicators and neighbouring controls. One entry point, ExecuteInUIFromUserControl,
 * picks a handler from the type of the action it receives and passes each handler a QueueGroup
 * taken from the payload. Most handlers act only when that group has an ID and at least one job,
 * and many act only when it is the group in CurrGroupID. Grid progress changes are marshalled
 * synchronously onto the UI thread with Invoke, and only once the target control's handle exists.
 * Many cases then forward the same payload to the tree, job or group control through
 * ExecuteInUIToUserControl.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.GlobalAppUsage;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.ConnectionPool;

namespace Quest.Tuning.Oracle.Queue 
{
    public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        /// <summary>
        /// Dispatches on aAction. A boxed TQueueUItoUIActions goes to the first switch, and any
        /// other value is unboxed as TQueueControllerActions, so a null aAction throws there. The
        /// return value is whatever the chosen Return_ helper produced, and stays null for cases
        /// that only change the UI or forward the message. Callers can therefore get null for both
        /// unhandled and handled actions.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            // Default result for every case that doesn't assign one; callers can't use null to
            // tell success from failure.
            object result = null;
            JobInfo job = null;
            // The "as" cast yields null when bObject is not a QueueGroup, for example the string
            // or JobInfo payloads used by some cases, which is why most branches test groupTO for
            // null before touching it.
            QueueGroup groupTO = bObject as QueueGroup;

            // Actions raised by other queue controls are handled first, and everything else is
            // taken to come from the controller.
            if (aAction is TQueueUItoUIActions)
            {
                switch ((TQueueUItoUIActions)aAction)
                {
                    // Brings this control to the top of its parent's z-order, then lets the shared
                    // status bar refresh for the control that is now visible.
                    case TQueueUItoUIActions.Queue_BringUIToFront:
                        this.BringToFront();
                        QueueBaseUI.UpdateStatusBarAfterUISwitched(this);
                        break;
                    // Stores the incoming group in FQueueGroup before Action_OnGrid runs, so the
                    // add-job action works on this group and not on one left over from an earlier
                    // call.
                    case TQueueUItoUIActions.Queue_AddJob:
                        FQueueGroup = groupTO;
                        Action_OnGrid(TAction.AddJob, TActionScope.Job);
                        break;
                    // Stores the group like the plain add-job case, but builds the jobs through
                    // Return_AddJobFromQAIT and hands its value back to the caller.
                    case TQueueUItoUIActions.Queue_AddJobFromQAIT:
                        FQueueGroup = groupTO;
                        result = Return_AddJobFromQAIT(groupTO);
                        // Tells the queue tree control that a job was added, passing the original
                        // payload unchanged so the tree sees the same group object this control
                        // received.
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_AddedJob, TQueueUserControl.ucQueueTreeMid), bObject);
                        break;
                    // The payload here is the group ID string, so bObject is cast to string
                    // directly and a non-string payload throws InvalidCastException.
                    case TQueueUItoUIActions.Queue_GetGroupIDFromNode:
                        // lock on a null reference throws ArgumentNullException, so the lock is
                        // taken only when a previous ID exists, and the first assignment goes
                        // straight to the field.
                        if (CurrGroupID != null)
                        {
                            TLogMessage.SendLog(LogCategory.QueueRefresh, "LOCK - ExecuteInUIFromUserControl");
                            // Lock until finish Getting Parsing schema before execution plan
                            lock (CurrGroupID)
                            {
                                // The monitor is held on the string object the field referenced
                                // before this line, and the field is then pointed at the new ID
                                // inside that lock.
                                CurrGroupID = (string)bObject;
                            }
                            TLogMessage.SendLog(LogCategory.QueueRefresh, "*****UNLOCK - ExecuteInUIFromUserControl");
                        }
                        else
                        {
                            CurrGroupID = (string)bObject;
                        }
                        // Control.Invoke needs a window handle, so the UI refresh is skipped while
                        // the control has none; with a handle it runs
                        // QueueUI_EnableUIComponent(true) on the UI thread and blocks until that
                        // returns.
                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
                        break;
                    // Sets FIsGoFirstReviewJob before navigating; the GroupInfo_Update case
                    // further down reads this flag, navigates once more to the current group and
                    // clears it.
                    case TQueueUItoUIActions.Queue_GoFirstReviewJob:
                        FIsGoFirstReviewJob = true;
                        GoFirstReviewJob((string)bObject);
                        break;
                    case TQueueUItoUIActions.Queue_GoFirstWorkingJob:
                        GoFirstWorkingJob();
                        break;
                    // The only case in this switch whose result comes straight from a query, which
                    // lets a caller ask whether any job is working.
                    case TQueueUItoUIActions.Queue_HaveWorkingJob:
                        result = HaveWorkingJob();
                        break;
                    // FQueueGroupForPauseResume is kept apart from FQueueGroup, so pausing or
                    // resuming a group doesn't replace the group used by add-job actions.
                    case TQueueUItoUIActions.Queue_PauseGroup:
                        FQueueGroupForPauseResume = groupTO;
                        Action_OnGrid(TAction.PauseGroup, TActionScope.Group);
                        break;
                    case TQueueUItoUIActions.Queue_ResumeGroup:
                        FQueueGroupForPauseResume = groupTO;
                        Action_OnGrid(TAction.ResumeGroup, TActionScope.Group);
                        break;
                    // A job that could not be scanned loses its in-flight states from the grid.
                    // These are the sending to optimize or execute, scanning, waiting for scan and
                    // working states, and only the first job in the group is used.
                    case TQueueUItoUIActions.Queue_Job_CannotbeScanned:
                        // The guard needs an ID and at least one job, because the Invoke below
                        // indexes getJobsList()[0]; an empty group would fail there.
                        if (groupTO != null && groupTO.GroupID != null && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            // The delegate arguments are, in order, the group ID, the job ID and
                            // the list of processing states to clear for that job row.
                            if (grdJobList.IsHandleCreated)
                                grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { groupTO.GroupID, groupTO.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.SendingToOptimize, TJobProcessing.SendingToExecute, TJobProcessing.Scanning, TJobProcessing.WaitingForScan, TJobProcessing.Working }) });
                        }
                        break;
                    // Three failure messages share one handler that clears only the GettingSQLs
                    // progress for the group's first job.
                    case TQueueUItoUIActions.Queue_Job_CannotbeAdded:
                    case TQueueUItoUIActions.Queue_ScanSQLList_CannotbeAdded:
                    case TQueueUItoUIActions.Queue_ScanSQLList_CannotbeRetrieved:
                        if (groupTO != null)
                        {
                            // Rebuilds a separate QueueGroup from the incoming group's XML, and
                            // the checks and job ID below read this new instance, not the object
                            // the caller passed in.
                            QueueGroup gp = new QueueGroup();
                            gp.FillDatafromXML(groupTO.toXML());
                            if (gp.GroupID != null && gp.GroupJobs.AllJobInfos.Count > 0)
                            {
                                if (grdJobList.IsHandleCreated)
                                    grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { gp.GroupID, gp.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.GettingSQLs }) });
                            }
                        }
                        break;
                    // The remove delegate runs before the add delegate, each through its own
                    // synchronous Invoke, so the add always sees the grid state the remove left
                    // behind.
                    case TQueueUItoUIActions.Queue_ScanSQLList_WaitToAdd:
                        if (groupTO != null)
                        {
                            QueueGroup g = new QueueGroup();
                            g.FillDatafromXML(groupTO.toXML());
                            if (g.GroupID != null && g.GroupJobs.AllJobInfos.Count > 0)
                            {
                                // Both Invoke calls depend on this single handle check, so neither
                                // runs without the other.
                                if (grdJobList.IsHandleCreated)
                                {
                                    // Remove progress
                                    grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { g.GroupID, g.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.GettingSQLs }) });
                                    // Add progress
                                    grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_AddJobProgress_JobID), new object[] { g.GroupID, g.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.GettingSQLs }) });
                                }
                            }
                        }
                        break;
                    // After an add completes, GettingSQLs progress is cleared for any group, but
                    // the pending-request timestamp is removed only for the group shown in
                    // CurrGroupID.
                    case TQueueUItoUIActions.Queue_ScanSQLList_CompleteAdd:
                        if (groupTO != null)
                        {
                            QueueGroup g = new QueueGroup();
                            g.FillDatafromXML(groupTO.toXML());
                            if (g.GroupID != null && g.GroupJobs.AllJobInfos.Count > 0)
                            {
                                // Remove progress
                                if (grdJobList.IsHandleCreated)
                                    grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { g.GroupID, g.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.GettingSQLs }) });
                                // Remove EnqueueCommand
                                if (CurrGroupID != null && g.GroupID == CurrGroupID)
                                {
                                    // Removes the ScanSQLList_Request entry recorded under the
                                    // first job's CommandTime, so this timestamp must match the
                                    // one stored when the request was queued.
                                    FActionTime.RemoveAction(TQueueUIActions.ScanSQLList_Request, groupTO.getJobsList()[0].CommandTime);
                                    TLogMessage.SendLog(LogCategory.QueueRefresh, "Remove timestamp : " + groupTO.getJobsList()[0].CommandTime.ToString());
                                }
                            }
                        }
                        break;

                    #region Job grid item changed *************************************************************************************************

                    // Unlike the controller's Job_Update case, this one doesn't compare the group
                    // with CurrGroupID, so an update from another control reaches the grid for any
                    // group.
                    case TQueueUItoUIActions.Queue_Job_Update:
                        if (groupTO != null && groupTO.GroupID != null && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            result = Return_JobUpdated(groupTO);
                        }
                        break;
                    // No guard here, so Return_JobScanProgressUpdate receives groupTO even when it
                    // is null or empty.
                    case TQueueUItoUIActions.Queue_Job_ProgressUpdate:
                        result = Return_JobScanProgressUpdate(groupTO);
                        break;
                    #endregion

                    // Collects the optimized SQL for a completed return only when the group is the
                    // current one, but clears the ReturnJobRequest progress for any group. The job
                    // ID is passed as a string here.
                    case TQueueUItoUIActions.Queue_ReturnJob_Complete:
                        if (groupTO != null && groupTO.GroupID != null && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            // String == compares by value, so a group "G1" matches CurrGroupID
                            // "G1" even when the two are different string objects; "G2" skips the
                            // call.
                            if (CurrGroupID != null && groupTO.GroupID == CurrGroupID)
                                result = return_OptSQLForReturnJobComplete();
                            if (grdJobList.IsHandleCreated)
                                grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { groupTO.GroupID, groupTO.getJobsList()[0].JobID.ToString(), new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.ReturnJobRequest }) });
                        }
                        break;

                    // Checks that BaseUserControlObj has a controller delegate, then asks the
                    // controller for a refreshed group. The reply must be a QueueGroup or null,
                    // since the cast throws otherwise.
                    case TQueueUItoUIActions.Queue_OptQ_RefreshOptQueue:
                        if (this.BaseUserControlObj.ExecuteInController != null)
                        {
                            // The same refreshed group feeds both the job grid update and the
                            // optimized-SQL view, so both show one controller reply.
                            QueueGroup g = (QueueGroup)this.ExecuteInController(TQueueUIActions.ScanSQL_Refresh, bObject);
                            Return_JobUpdated(g);
                            Return_OptSQLUpdate(g);
                        }
                        break;

                    // Same flow as the refresh above, but the controller request changes the best
                    // optimized SQL, and both views are rebuilt from its reply.
                    case TQueueUItoUIActions.Queue_OptQ_UpdateOptQBestOptCriterion:
                        if (this.BaseUserControlObj.ExecuteInController != null)
                        {
                            QueueGroup g = (QueueGroup)this.ExecuteInController(TQueueUIActions.OptSql_ChangeBestOptSQL, bObject);
                            Return_JobUpdated(g);
                            Return_OptSQLUpdate(g);
                        }
                        break;

                    // Passes groupTO unchecked, so a null or non-QueueGroup payload reaches
                    // Return_UpdateSQLParsingSchema as null.
                    case TQueueUItoUIActions.Queue_ScanSQLList_WaitToUpdateParsingSchema:
                        Return_UpdateSQLParsingSchema(groupTO);
                        break;

                    // The payload for both lock cases is a JobInfo, cast directly, so a QueueGroup
                    // payload throws InvalidCastException here.
                    case TQueueUItoUIActions.Queue_AddJobLevelSQLLock:
                        AddSQLsToLock((JobInfo)bObject);
                        break;
                    case TQueueUItoUIActions.Queue_RemoveJobLevelSQLLock:
                        RemoveSQLsfromLock((JobInfo)bObject);
                        break;

                    // Re-evaluates the progress bar and UI enablement on the UI thread when
                    // another control asks; this is skipped without a handle.
                    case TQueueUItoUIActions.Queue_CheckShowProgressBar:
                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
                        break;

                    // Unknown UI-to-UI actions are only logged, and the result stays null.
                    default:
                        TLogMessage.SendLog(LogCategory.QueueRefresh, "Unhandle case in ExecuteInUIFromUserControl - TQueueUItoUIActions: " + aAction.ToString());
                        break;
                }
            }
            else
            {
                // Unboxing fails with InvalidCastException if aAction is a boxed value of some
                // other type, and with NullReferenceException if it is null.
                TQueueControllerActions Action = (TQueueControllerActions)aAction;
                switch (Action)
                {
                    // Return_CloseSQLabPage gets the raw payload, since its type isn't fixed to
                    // QueueGroup.
                    case TQueueControllerActions.CloseSQLabPage:
                        Return_CloseSQLabPage(bObject);
                        break;

                    #region JobList update *************************************************************************************************

                    // Start of the job list refresh sequence: wait, update, complete, or cannot be
                    // retrieved. Each step passes the raw payload to its own Return_ helper.
                    case TQueueControllerActions.JobList_WaitToUpdate:
                        result = Return_JobListWaitToUpdate(bObject);
                        break;
                    // After the grid takes in the group, the tree control is told about the added
                    // job with the same payload.
                    case TQueueControllerActions.JobList_Update:
                        result = Return_JobAdded(groupTO);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_AddedJob, TQueueUserControl.ucQueueTreeMid), bObject);
                        break;
                    case TQueueControllerActions.JobList_CompleteUpdate:
                        result = Return_JobListCompleteUpdate(bObject);
                        break;
                    case TQueueControllerActions.JobList_CannotbeRetrieved:
                        result = Return_JobListCannotbeRetrievedUpdate(bObject);
                        break;
                    // Shows a modal warning with one OK button; this call blocks the calling
                    // thread until the user closes it, and the returned DialogResult is not used.
                    case TQueueControllerActions.JobList_ShowStatusWithError:
                        DialogResult dialogRes = DialogResult.OK;
                        dialogRes = MessageBox.ShowMessage.Warning(rcQueueUI.Information_RecoverFromLastError_Content, rcQueueUI.Information_RecoverFromLastError_Header, MessageBoxButtons.OK);
                        break;
                    #endregion

                    #region Delete Job **************************************************************************************************
                    // Delete runs in stages: wait, delete, then complete delete. Only the last
                    // stage re-enables the UI components.
                    case TQueueControllerActions.Job_WaitToDelete:
                        result = Return_JobWaitToDelete(bObject);
                        break;
                    // The grid removes the job first, and then the queue tree receives a
                    // deleted-job notice with the same payload.
                    case TQueueControllerActions.Job_Delete:
                        result = Return_JobDelete(groupTO);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_DeletedJob, TQueueUserControl.ucQueueTreeMid), bObject);                   
                        break;
                    // Completing a delete only refreshes the enable state, and the result stays
                    // null.
                    case TQueueControllerActions.Job_CompleteDelete:
                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
                        break;

                    // DeleteAll
                    case TQueueControllerActions.Job_WaitToDeleteAll:
                        // Delete-all starts by passing the raw payload to its wait handler.
                        result = Return_JobWaitToDeleteAll(bObject);
                        break;
                    // Calls the same Return_JobCompleteDeleteAll used by Job_CompleteDeleteAll,
                    // then re-enables the UI and sends a delete-all notice to the job control.
                    case TQueueControllerActions.Job_DeleteAll:
                        result = Return_JobCompleteDeleteAll(groupTO);
                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_Job_DeleteAll, TQueueUserControl.ucJobMid), bObject);
                        break;
                    // Runs the same grid clearing again and then sends two notices, one to the
                    // queue tree and one to the job control, in that order.
                    case TQueueControllerActions.Job_CompleteDeleteAll:
                        result = Return_JobCompleteDeleteAll(groupTO);
                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_DeletedAllJob, TQueueUserControl.ucQueueTreeMid), bObject);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_Job_CompleteDeleteAll, TQueueUserControl.ucJobMid), bObject);
                        break;
                    // The cannot-delete handler is only computed for the current group, while the
                    // progress clearing below runs for any group whose handle exists.
                    case TQueueControllerActions.Job_CannotBeDelete:
                        if (groupTO != null && groupTO.GroupID != null && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            if (grdJobList.IsHandleCreated)
                            {
                                if (CurrGroupID != null && groupTO.GroupID == CurrGroupID)
                                    result = Return_JobCannotbeRetrievedDelete(bObject);
                                // The processing list here is a one-element array holding
                                // TJobProcessing's default value, not a named state.
                                grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { groupTO.GroupID, groupTO.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[1]) });
                            }
                        }
                        break;
                    #endregion

                    #region Scan SQLs *************************************************************************************************
                    // The scan SQL list update goes to this control's grid first and is then
                    // forwarded to the job control with the same payload.
                    case TQueueControllerActions.ScanSQLList_Update:
                        result = Return_ScanSQLListUpdate(bObject);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_Update, TQueueUserControl.ucJobMid), bObject);
                        break;

                    // An invalid optimization clears four in-flight states for the group's first
                    // job: scanning, waiting for scan, working and sending to optimize.
                    case TQueueControllerActions.JobList_OptimizeInvalid:
                        if (groupTO != null && groupTO.GroupID != null && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            if (grdJobList.IsHandleCreated)
                                grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { groupTO.GroupID, groupTO.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.Scanning,TJobProcessing.WaitingForScan, TJobProcessing.Working,TJobProcessing.SendingToOptimize}) });
                        }
                        break;
                    // This control makes no change of its own here and only forwards the notice to
                    // the job control.
                    case TQueueControllerActions.ScanSQLList_OptimizeInvalid:
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_OptimizeInvalid, TQueueUserControl.ucJobMid), bObject);
                        break;

                    // Same state list and guard as the UI-to-UI Queue_Job_CannotbeScanned case, so
                    // both message sources leave the grid the same way.
                    case TQueueControllerActions.Job_CannotbeScanned:
                        if (groupTO != null && groupTO.GroupID != null && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            if (grdJobList.IsHandleCreated)
                                grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { groupTO.GroupID, groupTO.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.SendingToOptimize, TJobProcessing.SendingToExecute, TJobProcessing.Scanning, TJobProcessing.WaitingForScan, TJobProcessing.Working }) });
                        }
                        break;
                    // Mirrors the UI-to-UI failure cases: it rebuilds the group from XML and
                    // clears only GettingSQLs progress.
                    case TQueueControllerActions.Job_CannotbeAdded:
                    case TQueueControllerActions.ScanSQLList_CannotbeRetrieved:
                    case TQueueControllerActions.ScanSQLList_CannotbeAdded:
                        if (groupTO != null)
                        {
                            QueueGroup gp = new QueueGroup();
                            gp.FillDatafromXML(groupTO.toXML());
                            if (gp.GroupID != null && gp.GroupJobs.AllJobInfos.Count > 0)
                            {
                                // Remove progress
                                if (grdJobList.IsHandleCreated)
                                    grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { gp.GroupID, gp.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.GettingSQLs }) });
                            }
                        }
                        break;
                    // The grid is updated only for the current non-empty group, but the job
                    // control is notified and the UI is re-enabled for every group, null payloads
                    // included.
                    case TQueueControllerActions.ScanSQLList_CompleteUpdate:
                        if (groupTO != null && groupTO.GroupID != null && CurrGroupID != null && groupTO.GroupID == CurrGroupID && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            result = Return_ScanSQLListUpdateComplete(bObject);
                        }
                        // The forward happens even when groupTO is null, so the job control must
                        // handle any payload that reaches this case.
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_CompleteUpdate, TQueueUserControl.ucJobMid), bObject);
                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
                        break;
                    // Refreshes GettingSQLs progress as the UI-to-UI wait-to-add case does, then
                    // always forwards the notice to the job control, whether or not the group
                    // passed the checks.
                    case TQueueControllerActions.ScanSQLList_WaitToAdd:
                        if (groupTO != null)
                        {
                            QueueGroup gp = new QueueGroup();
                            gp.FillDatafromXML(groupTO.toXML());
                            if (gp.GroupID != null && gp.GroupJobs.AllJobInfos.Count > 0)
                            {
                                // Remove progress
                                if (grdJobList.IsHandleCreated)
                                {
                                    grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { gp.GroupID, gp.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.GettingSQLs }) });
                                    // Add progress
                                    grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_AddJobProgress_JobID), new object[] { gp.GroupID, gp.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.GettingSQLs }) });
                                }
                            }
                        }
                        // This forward sits outside the group checks and runs for every payload.
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_WaitToAdd, TQueueUserControl.ucJobMid), bObject);
                        break;
                    // The grid takes the scanned SQL list first, and then the job control receives
                    // the same notice and payload.
                    case TQueueControllerActions.ScanSQLList_Add:
                        result = Return_ScanSQLListAdd(groupTO);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_Add, TQueueUserControl.ucJobMid), bObject);

                        break;
                    // Here the copy gp supplies the job's CommandTime for the timestamp removal,
                    // and the UI is re-enabled only when the group is non-empty.
                    case TQueueControllerActions.ScanSQLList_CompleteAdd:
                        if (groupTO != null)
                        {
                            QueueGroup gp = new QueueGroup();
                            gp.FillDatafromXML(groupTO.toXML());
                            if (gp.GroupID != null && gp.GroupJobs.AllJobInfos.Count > 0)
                            {
                                // Remove progress
                                if (grdJobList.IsHandleCreated)
                                    grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { gp.GroupID, gp.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.GettingSQLs }) });
                                // Remove EnqueueCommand
                                if (CurrGroupID != null && gp.GroupID == CurrGroupID)
                                {
                                    FActionTime.RemoveAction(TQueueUIActions.ScanSQLList_Request, gp.getJobsList()[0].CommandTime);
                                    TLogMessage.SendLog(LogCategory.QueueRefresh, "Remove timestamp : " + gp.getJobsList()[0].CommandTime.ToString());
                                }
                                // The UI refresh sits inside the group check, so a null or empty
                                // group leaves the enable state as it was.
                                if (this.IsHandleCreated)
                                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
                            }
                        }
                        // The job control is told the add completed for any payload, even one that
                        // failed the checks above.
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_CompleteAdd, TQueueUserControl.ucJobMid), bObject);
                        break;
                    #endregion

                    #region Add Job ***************************************************************************************************
                    // Only a wait for the current group changes this control; waits for other
                    // groups are ignored, and this case doesn't require the group to have jobs.
                    case TQueueControllerActions.Job_WaitToAdd:
                        if (groupTO != null && groupTO.GroupID != null && CurrGroupID != null && groupTO.GroupID == CurrGroupID)
                        {
                            result = Return_JobWaitingToAdd();
                        }
                        break;

                    // The grid adds jobs only for the current non-empty group, but the queue tree
                    // always gets the added-job notice.
                    case TQueueControllerActions.Job_Add:
                        if (groupTO != null && groupTO.GroupID != null && CurrGroupID != null && groupTO.GroupID == CurrGroupID && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            result = Return_JobAdded(groupTO);
                        }
                        // This runs even when the group check above failed, so the tree may get
                        // notices for groups this grid didn't change.
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_AddedJob, TQueueUserControl.ucQueueTreeMid), bObject);
                        break;
                    #endregion

                    // Uses the same current-group guard as Job_Add but calls the workflow add
                    // handler and tells no other control.
                    case TQueueControllerActions.WorkFollow_AddJob:
                        if (groupTO != null && groupTO.GroupID != null && CurrGroupID != null && groupTO.GroupID == CurrGroupID && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            result = Return_WorkFollow_JobAdded(groupTO);
                        }
                        break;

                    #region Job grid item changed *************************************************************************************************
                    // Controller job updates reach the grid only for the current group, unlike the
                    // UI-to-UI Queue_Job_Update case, which doesn't compare with CurrGroupID.
                    case TQueueControllerActions.Job_Update:
                        if (groupTO != null && groupTO.GroupID != null && CurrGroupID != null && groupTO.GroupID == CurrGroupID && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            result = Return_JobUpdated(groupTO);
                        }
                        break;
                    // Return_JobAddCompleted takes no arguments, so the group is used only to
                    // decide whether to call it.
                    case TQueueControllerActions.Job_CompleteAdd:
                        if (groupTO != null && groupTO.GroupID != null && CurrGroupID != null && groupTO.GroupID == CurrGroupID && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            result = Return_JobAddCompleted();
                        }
                        break;

                    #endregion

                    #region Add Job from QAIT *****************************************************************************************
                    // Same handling as the UI-to-UI Queue_AddJobFromQAIT case, except that
                    // FQueueGroup is left unchanged here.
                    case TQueueControllerActions.QAIT_OptQueue_Open:
                        result = Return_AddJobFromQAIT(groupTO);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_AddedJob, TQueueUserControl.ucQueueTreeMid), bObject);
                        break;
                    #endregion


                    #region Scan - SQL level *******************************************************************************************
                    // The wait-to-scan notice is only forwarded, and this control's grid is not
                    // touched.
                    case TQueueControllerActions.Job_WaitToScan:
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_Job_WaitToScan, TQueueUserControl.ucJobMid), bObject);
                        break;

                    // Scan start and progress both pass groupTO unchecked to their Return_
                    // helpers.
                    case TQueueControllerActions.Job_Scan:
                        result = Return_JobScan(groupTO);
                        break;
                    case TQueueControllerActions.Job_ProgressUpdate:
                        result = Return_JobScanProgressUpdate(groupTO);
                        break;
                    // The grid finishes the scan first, and then the job control gets a
                    // complete-scan notice with the same payload.
                    case TQueueControllerActions.Job_CompleteScan:
                        result = Return_JobCompleteScan(groupTO);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_Job_CompleteScan, TQueueUserControl.ucJobMid), bObject);
                        break;
                    #endregion

                    #region Close Optimization queue ***********************************************************************************************
                    // Closing one queue and a close-all request are treated alike: both only
                    // notify the job control.
                    case TQueueControllerActions.OptQueue_Close:
                    case TQueueControllerActions.CloseAll_Request:
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_OptQueue_Close, TQueueUserControl.ucJobMid), bObject);
                        break;
                    #endregion

                    #region Return job *************************************************************************************************
                    // Reads the first job of the current group and passes its GetFirst value to
                    // the optimized-SQL return handler.
                    case TQueueControllerActions.ReturnJob_OptSQLReturn:
                        if (groupTO != null && groupTO.GroupID != null && CurrGroupID != null && groupTO.GroupID == CurrGroupID && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            // Safe to index [0] because the guard above requires at least one job.
                            job = groupTO.getJobsList()[0];
                            result = return_OptSQLForReturnJob(job.GetFirst);
                        }
                        break;
                    #endregion

                    // Same logic as the UI-to-UI Queue_ReturnJob_Complete case, including passing
                    // the job ID as a string.
                    case TQueueControllerActions.ReturnJob_Complete:
                        if (groupTO != null && groupTO.GroupID != null && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            if (CurrGroupID != null && groupTO.GroupID == CurrGroupID)
                                result = return_OptSQLForReturnJobComplete();
                            if (grdJobList.IsHandleCreated)
                                grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { groupTO.GroupID, groupTO.getJobsList()[0].JobID.ToString(), new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.ReturnJobRequest }) });
                        }
                        break;
                    #region Command Completed ******************************************************************************************
                    // Return_CommandCompleted takes no payload, so the group in bObject is ignored
                    // here.
                    case TQueueControllerActions.Request_Completed:
                        Return_CommandCompleted();
                        break;
                    #endregion
                    #region Optimze Queue consumer controller *************************************************************************************************
                    // Pause and abort completion each run their handler with groupTO and then
                    // refresh the enable state on the UI thread.
                    case TQueueControllerActions.Pause_Completed:
                        return_PauseComplete(groupTO);
                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
                        break;
                    case TQueueControllerActions.Abort_Completed:
                        return_AbortComplete(groupTO);
                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
                        break;
                    #endregion


                    #region Optimize SQL view **************************************************************************************************
                    // The optimized-SQL view is updated here first, and then the job control is
                    // notified with the same payload.
                    case TQueueControllerActions.OptQ_SQLListAndOptSQLUpdate:
                        Return_OptSQLUpdate(groupTO);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_OptQ_SQLListAndOptSQLUpdate, TQueueUserControl.ucJobMid), bObject);
                        break;

                    // Same controller round trip as the UI-to-UI refresh, but the job control then
                    // receives the refreshed group g, not the original payload.
                    case TQueueControllerActions.OptQ_RefreshOptQueue:
                        if (this.BaseUserControlObj.ExecuteInController != null)
                        {
                            QueueGroup g = (QueueGroup)this.ExecuteInController(TQueueUIActions.ScanSQL_Refresh, bObject);
                            Return_JobUpdated(g);
                            Return_OptSQLUpdate(g);
                            // Forwarding g keeps the job control in step with the group state the
                            // controller just returned.
                            this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_OptQ_RefreshOptQueue, TQueueUserControl.ucJobMid), g);
                        }
                        break;

                    // As with the refresh, the job control gets the group the controller returned
                    // after the best optimized SQL changed.
                    case TQueueControllerActions.OptQ_UpdateOptQBestOptCriterion:
                        if (this.BaseUserControlObj.ExecuteInController != null)
                        {
                            QueueGroup g = (QueueGroup)this.ExecuteInController(TQueueUIActions.OptSql_ChangeBestOptSQL, bObject);
                            Return_JobUpdated(g);
                            Return_OptSQLUpdate(g);
                            this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_OptQ_UpdateOptQBestOptCriterion, TQueueUserControl.ucJobMid), g);
                        }
                        break;

                    #endregion

                    #region UIA or AIM Job *****************************************************************************************************
                    // The three UIA or AIM stages act only on the current non-empty group. The
                    // start handler receives the raw payload, and the others receive the cast
                    // group.
                    case TQueueControllerActions.Job_UIAorAIM_Wait:
                        if (groupTO != null && groupTO.GroupID != null && CurrGroupID != null && groupTO.GroupID == CurrGroupID && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            Return_JobToUIAorAIMStart(bObject);
                        }
                        break;
                    case TQueueControllerActions.Job_UIAorAIM_Update:
                        if (groupTO != null && groupTO.GroupID != null && CurrGroupID != null && groupTO.GroupID == CurrGroupID && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            Return_JobToUIAorAIMProgressUpdate(groupTO);
                        }
                        break;

                    // Completion and failure to retrieve share one end handler, so the grid leaves
                    // the UIA or AIM state in the same way for both.
                    case TQueueControllerActions.Job_UIAorAIM_Complete:
                    case TQueueControllerActions.Job_UIAorAIM_CannotbeRetrieved:
                        if (groupTO != null && groupTO.GroupID != null && CurrGroupID != null && groupTO.GroupID == CurrGroupID && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            Return_JobToUIAorAIMEnd(groupTO);
                        }
                        break;
                    #endregion

                    #region Generate Queue Report **********************************************************************************************
                    // Report progress updates pass groupTO unchecked to their Return_ helpers.
                    case TQueueControllerActions.GenerateQueueJobReport_Update:
                        Return_GenerateQueueJobReport_Update(groupTO);
                        break;
                    // The handle check covers grdJobList, and the following Invoke runs on the
                    // control itself; the report itself is built only when the group is the
                    // current one.
                    case TQueueControllerActions.GenerateQueueJobReport_Complete:
                        if (groupTO != null && groupTO.GroupID != null && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            if (grdJobList.IsHandleCreated)
                            {
                                grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { groupTO.GroupID, groupTO.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.GeneratingJobReport }) });
                                // Re-enables the UI for any group whose job report finished,
                                // before deciding whether to build the report.
                                this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
                                // Only the current group triggers GenerateQueueJobReport on the UI
                                // thread, so a report finishing for another group just clears its
                                // progress.
                                if (this.IsHandleCreated && CurrGroupID != null && groupTO.GroupID == CurrGroupID)
                                    this.Invoke(new delegate_GeneralProc(GenerateQueueJobReport));
                            }
                        }
                        break;
                    // Same pattern as the job report, but it clears GeneratingSummaryReport
                    // progress and calls GenerateQueueSummaryReport.
                    case TQueueControllerActions.GenerateQueueSummaryReport_Update:
                        Return_GenerateQueueSummaryReport_Update(groupTO);
                        break;
                    case TQueueControllerActions.GenerateQueueSummaryReport_Complete:
                        if (groupTO != null && groupTO.GroupID != null && groupTO.GroupJobs.AllJobInfos.Count > 0)
                        {
                            if (grdJobList.IsHandleCreated)
                            {
                                grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), new object[] { groupTO.GroupID, groupTO.getJobsList()[0].JobID, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.GeneratingSummaryReport }) });
                                this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
                                if (this.IsHandleCreated && CurrGroupID != null && groupTO.GroupID == CurrGroupID)
                                    this.Invoke(new delegate_GeneralProc(GenerateQueueSummaryReport));
                            }
                        }
                        break;
                    #endregion
                    #region GroupInfo *******************************************************************************************
                    // Group info goes to the tree control first and then to the group control;
                    // both receive the same payload.
                    case TQueueControllerActions.GroupInfo_Update:
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_UpdateGroupInfo, TQueueUserControl.ucQueueTreeMid), bObject);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_UpdateGroupInfo, TQueueUserControl.ucQueueGroupMid), bObject);
                        // Ends the two-step review navigation started by Queue_GoFirstReviewJob.
                        // It navigates in the current group once, then clears the flag so later
                        // group info updates don't move the selection again.
                        if (FIsGoFirstReviewJob)
                        {
                            GoFirstReviewJob(CurrGroupID);
                            FIsGoFirstReviewJob = false;
                        }
                        break;
                    #endregion
                    // These controller actions need no work here, and listing them keeps them out
                    // of the default branch, which would log them as unhandled.
                    case TQueueControllerActions.ScanSQLList_OptWaitToUpdate:
                        break;
                    case TQueueControllerActions.ScanSQLList_ExeWaitToUpdate:
                        break;
                    case TQueueControllerActions.ScanSQLList_WaitToUpdate:
                        break;
                    case TQueueControllerActions.ScanSQLList_UpdateParsingSchema:
                        break;
                    case TQueueControllerActions.ReturnJob_WaitToUpdate:
                        break;
                    // Any other controller action is logged with its name, and the method returns
                    // null.
                    default:
                        TLogMessage.SendLog(LogCategory.QueueRefresh, "Unhandle case in ExecuteInUIFromUserControl - TQueueControllerActions: " + Action.ToString());
                        break;
                }
            }
            // Returns the value set by the chosen case, or null when the case set none.
            return result;
        }
    }
}
