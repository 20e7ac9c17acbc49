/*
 * Applies the results of queue actions to the job list screen: the tblJobList data table behind
 * grdJobList, the charts, the return-script confirm dialog and the pause and resume state. Most
 * Return_* handlers are written for calls off the UI thread, so they route grid and control work
 * through Control.Invoke, which blocks the caller until the UI thread has finished. Nearly every
 * handler re-enables the UI through QueueUI_EnableUIComponent(true) in a finally block, guarded by
 * IsHandleCreated, so the UI comes back even when an update throws. Status changes go to
 * UpdateConcurrentTableStatus under a key list of group ID, job ID and, for a scanned SQL, its SQL
 * ID. CurrGroupID and FCurrentJobID decide whether a result belongs to the group and job on
 * screen, and results for other groups are mostly dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Devart.Data.Oracle;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Business.BusinessClass;
using Quest.Tuning.Common.Preferences;
using Quest.Tuning.MessageBox;
using DevExpress.XtraGrid;
using Quest.Tuning.Common.Business.BusinessClass;
using System.Resources;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// ucQueueMid의 사용자 인터페이스를 구현합니다.<br/>
    /// [실행 이력] 메인 화면의 구조<br/>
    /// </summary>
    public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        #region Delegate Methods - QueueGroup into UI thread

        /// <summary>
        /// Removes the grid row of the group's first job, looked up by its JobID key. Any other
        /// jobs in the group are ignored. If that job was the current one, it then moves the focus.
        /// </summary>
        private void DataSet_JobDelete(Object aQueueGroup)
        {
            // The focused handle is read before the removal, because removing a row shifts the
            // handles of the rows after it.
            int rowCount = this.grdViewJobList.FocusedRowHandle;
            DataTable lDataTable = tblJobList;
            JobInfo Obj = ((QueueGroup)aQueueGroup).getJobsList()[0];
            DataRow lDataRow = lDataTable.Rows.Find(Obj.JobID);

            //70087 - check if DataRow still exist in DataTable
            if (lDataRow != null && lDataRow.RowState != DataRowState.Deleted && lDataRow.RowState != DataRowState.Detached) {
                lDataTable.Rows.Remove(lDataRow);
            }

            // Focus moves only when the removed job was the one whose details are shown. Removing
            // any other job leaves the focus where it is.
            if (Obj.JobID == FCurrentJobID)
            {
                // If rows remain past the value from GetCurrentRowHandleJob, focus jumps to row 0
                // and Action_JobListFocusedRowChanged(0) loads it. Otherwise focus goes one row
                // above the saved handle. For example, with 5 rows left and a value of 3, focus
                // goes to row 0; with 3 rows left and a saved handle of 3, it goes to row 2.
                if (lDataTable.Rows.Count > GetCurrentRowHandleJob())
                {
                    grdViewJobList.FocusedRowHandle = 0;
                    Action_JobListFocusedRowChanged(0);
                }
                else
                {
                    grdViewJobList.FocusedRowHandle = rowCount - 1;
                }
            }
        }

        /// <summary>
        /// Builds a minimal JobInfo that holds only the task ID and one ScanedSQL with only its
        /// scanned SQL ID. RemoveSQLsfromLock then gets just the keys of the SQL whose page closed.
        /// </summary>
        private void Return_CloseSQLabPage(Object WFSFromOptQ)
        {
            // The argument must be a WFSImportOptQAltToLab, or this cast throws before anything is
            // removed.
            WFSImportOptQAltToLab lWFSFromOptQ = (WFSImportOptQAltToLab)WFSFromOptQ;
            JobInfo lJobInfo = new JobInfo();
            lJobInfo.JobID = lWFSFromOptQ.TaskID;

            ScanedSQL scanSQL = new ScanedSQL();
            scanSQL.SQLID = lWFSFromOptQ.ScannedSQLID;
            // The ScanSQL collection is keyed by SQLID, and this single entry is the only SQL the
            // removal sees.
            lJobInfo.ScanSQL.Add(scanSQL.SQLID, scanSQL);
            //70087 BM-275 - Remove sqls in Closing SQLab
            RemoveSQLsfromLock(lJobInfo);
        }

        // BatchManager related
        private object Return_JobListWaitToUpdate(object bObject)
        {
            // Prepares the job list for a reload: it marks the current group as loading, forgets
            // the current job and clears the rows. It always returns null, and the finally block
            // re-enables the UI even if the clearing throws.
            try
            {
                DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_JobListWaitToUpdate");

                if (grdJobList.IsHandleCreated)
                {
                    // The LoadingJobs flag set here on the current group is taken off again by
                    // Return_JobListCompleteUpdate or by Return_JobListCannotbeRetrievedUpdate.
                    this.grdJobList.Invoke(new delegate_UpdateJobProcessing1(this.DataSet_AddGroupProgress_GroupID), new Object[] { CurrGroupID.ToString(), new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.LoadingJobs }) });
                }
                // The current job ID is cleared before the rows go, so later comparisons with
                // FCurrentJobID cannot match a job from the old list.
                FCurrentJobID = "";
                // The rows are cleared through Invoke when the grid has a handle, and directly
                // otherwise.
                if (grdJobList.IsHandleCreated)
                {
                    this.grdJobList.Invoke(new delegate_GeneralProc_WithParam(this.DataSet_ClearJobs), new Object[] { bObject });
                }
                else
                {
                    DataSet_ClearJobs(bObject);
                }

            }
            finally
            {
                // This checks the user control's own handle, not the grid's, because the re-enable
                // call is invoked on the control.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                }
            }
            return null;
        }


        /// <summary>
        /// Hands one returned scanned SQL to the confirm dialog on the UI thread. Because Invoke
        /// waits, SQLs reach the dialog in the order of these calls, and all of them arrive before
        /// return_OptSQLForReturnJobComplete shows it.
        /// </summary>
        private object return_OptSQLForReturnJob(ScanedSQL aScannedSQL)
        {
            DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do return_OptSQLForReturnJob");
            this.Invoke(new delegate_ProcWithOneArg(this.ReturnSQLToOptConfirm), new Object[] { aScannedSQL });
            return null;
        }

        /// <summary>
        /// Does nothing when no confirm dialog has been created, so returned SQLs are then dropped
        /// without error.
        /// </summary>
        private void ReturnSQLToOptConfirm(Object aScannedSQL)
        {
            if (mOptConfirm != null)
            {
                mOptConfirm.objParent_Event_SQLReturn((ScanedSQL)aScannedSQL);
            }
        }

        /// <summary>
        /// Tells the dialog that all SQLs have arrived, then shows it through Invoke. The calling
        /// thread stays blocked until the user closes the modal dialog.
        /// </summary>
        private object return_OptSQLForReturnJobComplete()
        {
            DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do return_OptSQLForReturnJobComplete");
            mOptConfirm.objParent_Event_SQLReturnComplete();
            this.Invoke(new delegate_GeneralProc(this.ShowOptConfirm));
            return null;
        }

        /// <summary>
        /// Shows the confirm dialog modally and, on acceptance, sends a return-script request to
        /// the controller. The layout is saved and the dialog disposed whatever the answer, so each
        /// round needs a newly created mOptConfirm.
        /// </summary>
        private void ShowOptConfirm()
        {
            if (mOptConfirm == null) return;

            mOptConfirm.LoadLayout(); // layout을 새로 고침
            // A Yes answer alone is not enough: a null QAITID means there is no return script to
            // send, and the dialog is only cleaned up.
            if (mOptConfirm.ShowDialog(this) == DialogResult.Yes && mOptConfirm.ReturnScriptInfo.QAITID != null)
            {
                // The fields are copied one by one into a new request object, so the dispatched
                // request does not keep a reference to the dialog's ReturnScriptInfo object.
                TSQLInfo_ReturnScript lTSQLInfo_ReturnScript = new TSQLInfo_ReturnScript();
                lTSQLInfo_ReturnScript.GroupID = mOptConfirm.ReturnScriptInfo.GroupID;
                lTSQLInfo_ReturnScript.JobID = mOptConfirm.ReturnScriptInfo.JobID;
                lTSQLInfo_ReturnScript.FileName = mOptConfirm.ReturnScriptInfo.FileName;
                lTSQLInfo_ReturnScript.QAITID = mOptConfirm.ReturnScriptInfo.QAITID;
                lTSQLInfo_ReturnScript.ScannedSQLs = mOptConfirm.ReturnScriptInfo.ScannedSQLs;
                lTSQLInfo_ReturnScript.returnScript = mOptConfirm.ReturnScriptInfo.returnScript;
                base.ExecuteInController_Dispatcher(TQueueUIActions.Job_DoSendReturnScript, lTSQLInfo_ReturnScript);
            }
            mOptConfirm.SaveLayout(); // 파일을 닫기 전 layout save - reference 종료
            mOptConfirm.Dispose(); // 파일을 닫기 전 resource 반환 - handle 종료
        }

        /// <summary>
        /// Applies scanned-SQL statuses from a ScanSQLList response to the concurrent status table.
        /// It does so only for the group on screen, and only when the response answers the latest
        /// request or concerns the current job. With no current group it returns at once, before
        /// the try block, so the UI is not re-enabled on that path.
        /// </summary>
        private object Return_ScanSQLListAdd(QueueGroup aQueueGroup)
        {
            if (CurrGroupID == null)
            {
                return null;
            }

            try
            {
                string scurrGroupID = "";
                DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "LOCK - Return_ScanSQLListAdd");
                // The group ID is copied under the lock, so every later comparison in this method
                // uses one value even if CurrGroupID is reassigned meanwhile.
                lock (CurrGroupID)
                {
                    scurrGroupID = CurrGroupID;
                }
                DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "*****UNLOCK - Return_ScanSQLListAdd");


                if (aQueueGroup != null && aQueueGroup.GroupID != null && scurrGroupID != null && aQueueGroup.GroupID == scurrGroupID && aQueueGroup.GroupJobs.AllJobInfos.Count > 0)
                {
                    DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_ScanSQLListAdd");

                    // The time stamp of the last ScanSQLList_Request is compared with the
                    // CommandTime of the response's first job, to reject answers to older
                    // requests.
                    long stimeStamp = FActionTime.GetActionTimeStamp(TQueueUIActions.ScanSQLList_Request);
                    long currJobscommandTime = aQueueGroup.getJobsList()[0].CommandTime;

                    DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Get timestamp : " + stimeStamp.ToString());

                    // The response is accepted when the stored stamp is not -1 and equals the
                    // first job's CommandTime, or when that CommandTime is -1 and the first job is
                    // the current job. For example, a stamp of 1200 with a CommandTime of 1200
                    // passes, while a CommandTime of 1100 from an earlier request is dropped.
                    if ((stimeStamp != -1 && (stimeStamp == (aQueueGroup.getJobsList()[0]).CommandTime)) ||
                        (currJobscommandTime == -1 && FCurrentJobID == aQueueGroup.getJobsList()[0].JobID))
                    {
                        if (aQueueGroup != null && aQueueGroup.GroupID != null && aQueueGroup.GroupID != string.Empty && aQueueGroup.GroupJobs.AllJobInfos.Count > 0)
                        {
                            for (int i = 0; i < aQueueGroup.GroupJobs.AllJobInfos.Count; i++)
                            {
                                foreach (ScanedSQL Obj in aQueueGroup.GroupJobs.AllJobInfos[i].ScanSQL.Values)
                                {
                                    // None and Default statuses are skipped, so only statuses with
                                    // a real state reach the table.
                                    if (Obj.ScanSQLStatus != TOptQStatus.None && Obj.ScanSQLStatus != TOptQStatus.Default)
                                    {
                                        // The key list is ordered as group ID, job ID, SQL ID.
                                        // With three items it addresses one scanned SQL; other
                                        // handlers pass two items to address the job itself.
                                        List<string> statusUpdateObject = new List<string>();
                                        statusUpdateObject.Add(aQueueGroup.GroupID);
                                        statusUpdateObject.Add(aQueueGroup.GroupJobs.AllJobInfos[i].JobID);
                                        statusUpdateObject.Add(Obj.SQLID.ToString());
                                        UpdateConcurrentTableStatus(statusUpdateObject, Obj.ScanSQLStatus);
                                    }
                                }
                            }
                        }

                    }

                }
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                }
            }

            return null;
        }

        /// <summary>
        /// Works in two phases. For the group on screen, it pushes job-level statuses and refreshes
        /// the job rows through DataSet_UpdateJob, called directly rather than through Invoke. For
        /// any group with a non-empty ID and at least one job, it then pushes every scanned-SQL
        /// status.
        /// </summary>
        private object Return_UpdateSQLParsingSchema(QueueGroup aQueueGroup)
        {
            try {
                // SQLList만 새로 Refresh
                if (aQueueGroup != null && aQueueGroup.GroupID != null && CurrGroupID != null && aQueueGroup.GroupID == CurrGroupID && aQueueGroup.GroupJobs.AllJobInfos.Count > 0)
                {
                    DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_UpdateSQLParsingSchema");

                    if (aQueueGroup != null && aQueueGroup.GroupID != null && aQueueGroup.GroupID != string.Empty && aQueueGroup.GroupJobs.AllJobInfos.Count > 0)
                    {
                        for (int i = 0; i < aQueueGroup.GroupJobs.AllJobInfos.Count; i++)
                        {
                            if (aQueueGroup.GroupJobs.AllJobInfos[i].Status != TOptQStatus.None && aQueueGroup.GroupJobs.AllJobInfos[i].Status != TOptQStatus.Default)
                            {
                                List<string> statusUpdateObject = new List<string>();
                                statusUpdateObject.Add(aQueueGroup.GroupID);
                                statusUpdateObject.Add(aQueueGroup.GroupJobs.AllJobInfos[i].JobID);
                                UpdateConcurrentTableStatus(statusUpdateObject, aQueueGroup.GroupJobs.AllJobInfos[i].Status);
                            }
                        }
                    }

                    DataSet_UpdateJob(aQueueGroup, false);
                }

                // This phase is not limited to the current group, so scanned-SQL statuses of
                // groups not on screen still reach the concurrent table.
                if (aQueueGroup != null && aQueueGroup.GroupID != null && aQueueGroup.GroupID != string.Empty && aQueueGroup.GroupJobs.AllJobInfos.Count > 0)
                {
                    for (int i = 0; i < aQueueGroup.GroupJobs.AllJobInfos.Count; i++)
                    {
                        foreach (ScanedSQL Obj in aQueueGroup.GroupJobs.AllJobInfos[i].ScanSQL.Values)
                        {
                            if (Obj.ScanSQLStatus != TOptQStatus.None && Obj.ScanSQLStatus != TOptQStatus.Default)
                            {
                                List<string> statusUpdateObject = new List<string>();
                                statusUpdateObject.Add(aQueueGroup.GroupID);
                                statusUpdateObject.Add(aQueueGroup.GroupJobs.AllJobInfos[i].JobID);
                                statusUpdateObject.Add(Obj.SQLID.ToString());
                                UpdateConcurrentTableStatus(statusUpdateObject, Obj.ScanSQLStatus);
                            }
                        }
                    }
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                }
            }
            return null;
        }

        /// <summary>
        /// This handler and the two short handlers under Batch Manager Related only re-enable the
        /// UI; their argument is not used.
        /// </summary>
        private object Return_ScanSQLListUpdateComplete(Object aQueueGroup)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
            }
            return null;
        }

        /// <summary>
        /// pause, cancel(abort) 버튼으로 실제로 실행중인 작업을 Abort 하지 않고 ScannedSQLs 을 우선으로 실행
        /// </summary>
        /// <param name="aQueueGroup"></param>
        /// <returns></returns>
        private object Return_ResumeInfoUpdate(QueueGroup aQueueGroup)
        {
            // Turns a pause or cancel result into resume commands, one command for each paused
            // scanned SQL. Jobs without scanned SQLs are resumed only from a scanning pause.
            DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_ResumeInfoUpdate");

            // run again for each sql
            for (int i = 0; i < aQueueGroup.getJobsList().Count; i++)
            {
                TQueueUIActions lCommandType;

                // A job with scanned SQLs is resumed SQL by SQL, based on each SQL's status. The
                // job's own status is then not checked.
                if (aQueueGroup.getJobsList()[i].ScanSQL.Count != 0)
                {
                    foreach (ScanedSQL sql in aQueueGroup.getJobsList()[i].getScanSLQList())
                    {
                        // 70087
                        lCommandType = TQueueUIActions.Default;
                        // Every paused optimization-side status, including the manual-step pauses,
                        // maps to OptimizeResume. Execution pauses map to ExecuteResume, and the
                        // two hand-over pauses map to their own resume actions. Any other status
                        // leaves Default.
                        switch (sql.ScanSQLStatus)
                        {
                            case TOptQStatus.OptimizingPause:
                            case TOptQStatus.WaitOptimizationOnDispatcherPause:
                            case TOptQStatus.ConvertingPause:
                            case TOptQStatus.QueuingPause:
                            case TOptQStatus.IndexingPause:
                            case TOptQStatus.IndexingPausedManualStep:
                            case TOptQStatus.ConvertingPausedManualStep:
                            case TOptQStatus.QueuingPausedManualStep:
                                lCommandType = TQueueUIActions.OptimizeResume;
                                break;
                            case TOptQStatus.ExecutingPause:
                            case TOptQStatus.WaitExecutionOnDispatcherPause:
                                lCommandType = TQueueUIActions.ExecuteResume;
                                break;
                            case TOptQStatus.WaitForScnToOptPause:
                                lCommandType = TQueueUIActions.ScanToOptResume;
                                break;
                            case TOptQStatus.WaitForOptToExePause:
                                lCommandType = TQueueUIActions.OptToExecResume;
                                break;
                            default:
                                break;
                        }

                        // A SQL that is not paused keeps Default and sends nothing. A job with
                        // three SQLs of which two are paused therefore produces two commands.
                        if (lCommandType != TQueueUIActions.Default)
                        {
                            QueueGroup lQueueGroup = null;
                            // A key-only copy of the job, emptied and then given just this SQL,
                            // makes each command resume exactly one SQL and not the whole job.
                            JobInfo lJobInfo = aQueueGroup.getJobsList()[i].DeplicateJobInfoWithKeyOnly();
                            lJobInfo.ScanSQL.Clear();
                            lJobInfo.ScanSQL.Add(sql.SQLID, sql);
                            lQueueGroup = new QueueGroup(aQueueGroup.GroupID, lJobInfo);
                            
                            // call each command
                            switch (lCommandType)
                            {
                                case TQueueUIActions.OptimizeResume:
                                    base.BaseUserControlObj.ExecuteInUIToUserControl(new Quest.Tuning.Common.TCommandWithCallerID(TQueueUItoUIActions.Queue_OptimizeResume, TQueueUserControl.ucJobMid), lQueueGroup);
                                    break;
                                case TQueueUIActions.ExecuteResume:
                                    base.BaseUserControlObj.ExecuteInUIToUserControl(new Quest.Tuning.Common.TCommandWithCallerID(TQueueUItoUIActions.Queue_ExecuteResume, TQueueUserControl.ucJobMid), lQueueGroup);
                                    break;
                                case TQueueUIActions.ScanToOptResume:
                                    base.BaseUserControlObj.ExecuteInUIToUserControl(new Quest.Tuning.Common.TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanToOptResume, TQueueUserControl.ucJobMid), lQueueGroup);
                                    break;
                                case TQueueUIActions.OptToExecResume:
                                    base.BaseUserControlObj.ExecuteInUIToUserControl(new Quest.Tuning.Common.TCommandWithCallerID(TQueueUItoUIActions.Queue_OptToExecResume, TQueueUserControl.ucJobMid), lQueueGroup);
                                    break;
                                default:
                                    break;
                            }
                        }
                        
                    }
                }
                else
                {
                    // Only ScanningPause and WaitScanOnDispatcherPause are resumed for jobs
                    // without scanned SQLs. Any other status of such a job is left as it is.
                    if (aQueueGroup.getJobsList()[i].Status == TOptQStatus.ScanningPause || aQueueGroup.getJobsList()[i].Status == TOptQStatus.WaitScanOnDispatcherPause)
                    {
                        //70087 - '_ShootOwnSchedule' is running with job only status (no scannedSQL)
                        QueueGroup lQueueGroup = (QueueGroup)aQueueGroup.CloneWithoutJobs();
                        // The group clone gets the original JobInfo object of this job, not a
                        // duplicate, and goes to the dispatcher as a ScanningResume request.
                        lQueueGroup.GroupJobs.AllJobInfos.Add(aQueueGroup.GroupJobs.AllJobInfos[i]);
                        base.ExecuteInController_Dispatcher(TQueueUIActions.ScanningResume, lQueueGroup);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// After the resume commands, clears the Resuming and Pausing flags from every live row of
        /// the group. It then sets the pause and resume state to Resume and disables both pause and
        /// resume buttons.
        /// </summary>
        private void Return_ResumeInfoComplete(QueueGroup aQueueGroup)
        {
            // refresh grid
            for (int index = 0; index < tblJobList.Rows.Count; index++)
            {
                DataRow row = tblJobList.Rows[index];

                //70087 - check if DataRow still exist in DataTable
                if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached && grdJobList.IsHandleCreated) {
                    this.grdJobList.Invoke(new delegate_UpdateJobProcessing2(this.DataSet_RemoveAllJobProgress_JobID), new Object[] { aQueueGroup.GroupID, row[this.colJobID].ToString(),
                                                                           new TListOfJobProcessing(new TJobProcessing[]{ TJobProcessing.Resuming, TJobProcessing.Pausing})});
                }
            }

            // enable btnResume button
            PauseResumeStatus = TPauseResumeStatus.Resume;
            btnPauseAndResume.Enabled = btnPauseAndResume_PopUp.Enabled = false;
        }
        #endregion

        #region Batch Manager Related

        private object Return_OptSQLUpdate(Object aQueueGroup)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
            }
            return null;
        }
        private object Return_ScanSQLListUpdate(Object aQueueGroup)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
            }
            return null;
        }
        #region JobList Update
        /// <summary>
        /// Counts jobs waiting to be added. AddJobCount grows on every call, even when there is no
        /// handle to re-enable the UI.
        /// </summary>
        private object Return_JobWaitingToAdd()
        {
            DebugLog.TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_JobWaitingToAdd");
            
            AddJobCount++;
            if (this.IsHandleCreated)
            {
                DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.QueueEvent, "UpdateActions - Return_JobWaitingToAdd");
                this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
            }

            return null;
        }

        /// <summary>
        /// Applies job-level statuses from a scan result, refreshes the row statuses on the grid
        /// thread, then redraws the SQL classification chart. Nothing is applied for an empty group
        /// or when the grid has no handle.
        /// </summary>
        private object Return_JobScan(QueueGroup aQueueGroup)
        {
            try
            {
                DebugLog.TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_JobScan");
                if (aQueueGroup != null && aQueueGroup.GroupID != null && aQueueGroup.GroupID != string.Empty && aQueueGroup.GroupJobs.AllJobInfos.Count > 0 && this.grdJobList.IsHandleCreated == true)
                {
                    for (int i = 0; i < aQueueGroup.GroupJobs.AllJobInfos.Count; i++)
                    {
                        // As in the other handlers, None and Default job statuses are not sent to
                        // the concurrent status table.
                        if (aQueueGroup.GroupJobs.AllJobInfos[i].Status != TOptQStatus.None && aQueueGroup.GroupJobs.AllJobInfos[i].Status != TOptQStatus.Default)
                        {
                            List<string> statusUpdateObject = new List<string>();
                            statusUpdateObject.Add(aQueueGroup.GroupID);
                            statusUpdateObject.Add(aQueueGroup.GroupJobs.AllJobInfos[i].JobID);
                            UpdateConcurrentTableStatus(statusUpdateObject, aQueueGroup.GroupJobs.AllJobInfos[i].Status);
                        }
                    }

                    if (this.grdJobList.IsHandleCreated == true)
                    {
                        this.grdJobList.Invoke(new delegate_ProcWithOneArg(this.DataSet_UpdateJobStatus), new Object[] { aQueueGroup });
                    }
                    this.Invoke(new delegate_Queue_NoParam(this.UpdateChart_SQLClassification) );                    
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                }
            }

            return null;
        }

        /// <summary>
        /// Updates only the progress column, and only for the group on screen, so progress of other
        /// groups is dropped.
        /// </summary>
        private object Return_JobScanProgressUpdate(QueueGroup aQueueGroup)
        {
            try
            {
                DebugLog.TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_JobScanProgressUpdate");
                if (aQueueGroup != null && aQueueGroup.GroupID != null && aQueueGroup.GroupJobs.AllJobInfos.Count > 0 && CurrGroupID != null && aQueueGroup.GroupID == CurrGroupID && this.grdJobList.IsHandleCreated == true)
                {

                    this.grdJobList.Invoke(new delegate_ProcWithOneArg(this.DataSet_UpdateJobProgress), new Object[] { aQueueGroup });
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                }
            }

            return null;
        }

        /// <summary>
        /// At the end of a scan, removes every scanning and sending flag from the group's first
        /// job. If that job is Working or WorkingNeedReviewSQL, it adds the Working flag back, so
        /// Working is the only one of these flags left.
        /// </summary>
        private object Return_JobCompleteScan(QueueGroup aQueueGroup)
        {
            try
            {
                DebugLog.TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_JobCompleteScan");
                if (aQueueGroup != null && aQueueGroup.GroupID != null && aQueueGroup.GroupJobs.AllJobInfos.Count > 0 && this.grdJobList.IsHandleCreated == true)
                {
                    this.grdJobList.Invoke(new delegate_UpdateJobProcessing2(this.DataSet_RemoveAllJobProgress_JobID), new Object[] { aQueueGroup.GroupID, aQueueGroup.getJobsList()[0].JobID,
                                                               new TListOfJobProcessing(new TJobProcessing[]{ TJobProcessing.Working, TJobProcessing.Scanning, TJobProcessing.WaitingForScan, 
                                                            TJobProcessing.SendingToExecute, TJobProcessing.SendingToOptimize, TJobProcessing.WaitingForScan})});

                    if (aQueueGroup.getJobsList()[0].Status == TOptQStatus.Working || aQueueGroup.getJobsList()[0].Status == TOptQStatus.WorkingNeedReviewSQL)
                    {
                        this.grdJobList.Invoke(new delegate_UpdateJobProcessing2(this.DataSet_AddJobProgress_JobID), new Object[] { aQueueGroup.GroupID, aQueueGroup.getJobsList()[0].JobID,
                                                                   new TListOfJobProcessing(new TJobProcessing[]{ TJobProcessing.Working})});
                    }
                }

            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                }
            }

            return null;
        }

        /// <summary>
        /// Only logs and re-enables the UI; the group argument is not read.
        /// </summary>
        private object Return_JobToUIAorAIMStart(Object aQueueGroup)
        {
            try
            {
                DebugLog.TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_JobToGIStart");
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                }
            }

            return null;
        }

        /// <summary>
        /// A Progress of -1 on the first job marks a status change: the job statuses are pushed and
        /// the row statuses refreshed first. The progress update always runs afterward but ignores
        /// -1. For example, a Progress of 40 only sets the row's progress to 40.
        /// </summary>
        private object Return_JobToUIAorAIMProgressUpdate(QueueGroup aQueueGroup)
        {
            try
            {
                DebugLog.TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_JobToGIProgressUpdate");
                if (this.grdJobList.IsHandleCreated == true)
                {
                    if (aQueueGroup.getJobsList()[0].Progress == -1)
                    {
                        if (aQueueGroup != null && aQueueGroup.GroupID != null && aQueueGroup.GroupID != string.Empty && aQueueGroup.GroupJobs.AllJobInfos.Count > 0)
                        {
                            for (int i = 0; i < aQueueGroup.GroupJobs.AllJobInfos.Count; i++)
                            {
                                if (aQueueGroup.GroupJobs.AllJobInfos[i].Status != TOptQStatus.None && aQueueGroup.GroupJobs.AllJobInfos[i].Status != TOptQStatus.Default)
                                {
                                    List<string> statusUpdateObject = new List<string>();
                                    statusUpdateObject.Add(aQueueGroup.GroupID);
                                    statusUpdateObject.Add(aQueueGroup.GroupJobs.AllJobInfos[i].JobID);
                                    UpdateConcurrentTableStatus(statusUpdateObject, aQueueGroup.GroupJobs.AllJobInfos[i].Status);
                                }
                            }
                        }

                        if (this.grdJobList.IsHandleCreated == true)
                        {
                            this.grdJobList.Invoke(new delegate_ProcWithOneArg(this.DataSet_UpdateJobStatus), new Object[] { aQueueGroup });
                        }
                    }
                    this.grdJobList.Invoke(new delegate_ProcWithOneArg(this.DataSet_UpdateJobProgress), new Object[] { aQueueGroup });
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                }
            }

            return null;
        }

        /// <summary>
        /// Removes the SendingToUIAorAIM flag from every job in the group. The early return inside
        /// the try block still runs the finally block, so the UI is re-enabled on both paths.
        /// </summary>
        private object Return_JobToUIAorAIMEnd(QueueGroup aQueueGroup)
        {
            try
            {
                DebugLog.TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_JobToGIEnd");
                if (this.grdJobList.IsHandleCreated == true)
                {
                    foreach (var jobInfo in aQueueGroup.GroupJobs.AllJobInfos)
                    {
                        this.grdJobList.Invoke(new delegate_UpdateJobProcessing2(this.DataSet_RemoveAllJobProgress_JobID), new Object[] { aQueueGroup.GroupID, jobInfo.JobID,
                                                                   new TListOfJobProcessing(new TJobProcessing[]{ TJobProcessing.SendingToUIAorAIM})});

                    }
                    return null;
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the first job's progress into its grid row, found by JobID. Rows that are
        /// missing, deleted or detached are skipped.
        /// </summary>
        private void DataSet_UpdateJobProgress(Object aItem)
        {
            DataTable lDataTable = tblJobList;
            JobInfo Obj = ((QueueGroup)aItem).getJobsList()[0];
            DataRow lDataRow = lDataTable.Rows.Find(Obj.JobID);

            //70087 - check if DataRow still exist in DataTable
            if (lDataRow == null || lDataRow.RowState == DataRowState.Detached || lDataRow.RowState == DataRowState.Deleted) {
                return;
            }
            // Any value from 0 upward is written, including 0. A value of -1 leaves the current
            // progress in place.
            if (Obj.Progress > -1)
            {
                lDataRow[colJobProgress] = Obj.Progress;
            }
        }


        #endregion
        /// <summary>
        /// Only logs and re-enables the UI; the argument is not read.
        /// </summary>
        private object Return_JobWaitToDelete(Object aQueueGroup)
        {
            try
            {
                DebugLog.TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_JobWaitToDelete");
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                }
            }

            return null;
        }

        /// <summary>
        /// Ends a job list reload started by Return_JobListWaitToUpdate. It removes the LoadingJobs
        /// flag, then selects the first row when there are rows, or redraws both charts when the
        /// list is empty. An early return for a null group or an empty group ID still passes
        /// through the finally block.
        /// </summary>
        private object Return_JobListCompleteUpdate(object bObject)
        {
            try
            {
                if (bObject == null || ((QueueGroup)bObject).GroupID == string.Empty)
                {
                    return null;
                }
                QueueGroup lQueueGroup = (QueueGroup)bObject;

                DebugLog.TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_JobListCompleteUpdate");
                if (this.grdJobList.IsHandleCreated)
                {
                    this.grdJobList.Invoke(new delegate_UpdateJobProcessing1(this.DataSet_RemoveGroupProgress_GroupID), new Object[] { lQueueGroup.GroupID.ToString(), new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.LoadingJobs }) });
                }
                if (tblJobList.Rows.Count != 0)
                {
                    this.grdJobList.Invoke(new delegate_ProcWithOneArg(this.GridView_SelectFirstRow), new Object[] { this.grdViewJobList });
                }
                else
                {
                    this.Invoke(new delegate_Queue_NoParam(this.UpdateChart_SQLClassification) );
                    this.Invoke(new delegate_Queue_NoParam(this.UpdateChart_CostCompare));
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                    // The default sort is applied after the UI is re-enabled, on every call,
                    // including the early-return paths.
                    this.Invoke(new delegate_GeneralProc(this.ApplyDefaultSortingOnJobList));
                }
            }
            return null;
        }

        /// <summary>
        /// Ends a job list reload that failed. It removes the LoadingJobs flag and selects the
        /// first row when rows remain, but redraws no chart and applies no sort.
        /// </summary>
        private object Return_JobListCannotbeRetrievedUpdate(object AErrorObj)
        {
            try
            {
                DebugLog.TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.UIDebug, "Do Return_JobListCannotbeRetrievedUpdate");

                if (AErrorObj == null || ((QueueGroup)AErrorObj).GroupID == string.Empty)
                {
                    return null;
                }

                QueueGroup lQueueGroup = (QueueGroup)AErrorObj;

                if (this.grdJobList.IsHandleCreated)
                {
                    this.grdJobList.Invoke(new delegate_UpdateJobProcessing1(this.DataSet_RemoveGroupProgress_GroupID), new Object[] { lQueueGroup.GroupID.ToString(), new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.LoadingJobs }) });
                }
                if (tblJobList.Rows.Count != 0 && this.grdJobList.IsHandleCreated)
                {
                    this.grdJobList.Invoke(new delegate_ProcWithOneArg(this.GridView_SelectFirstRow), new Object[] { this.grdViewJobList });
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new Object[] { true });
                }
            }

            if (AErrorObj is Exception)
                ShowMessage.Error(((Exception)AErrorObj).Message, MessageBoxButtons.OK);
            return null;
        }

        #endregion


    } // Class end
}
