/*
 * Runs the job-grid actions and report generation for the queue middle panel. Action_OnGrid is the
 * entry point. It turns an action and a row scope into lists of [group ID, job ID] keys, checks
 * job locks, licence, connections and concurrency rules, and then hands a QueueGroup to the
 * controller dispatcher. The Return_ handlers keep incoming group data in QueueGroupForJobReport,
 * QueueJobReportInfo and QueueGroupForSummaryReport, and the Generate methods build preview forms
 * from that stored state. The abort and pause completion handlers clear processing markers on the
 * job grid through Invoke, so that work runs on the grid's own thread.
 */
using System;
using System.Collections;        // ArrayList
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Numerics;
using System.Xml.Schema;
using System.Data;
using System.Linq;
using DevExpress.XtraBars;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Preferences;



namespace Quest.Tuning.Oracle.Queue
{
    using delegate_Return_GenerateQueueJobReport = Controller.UIControllerOutMessageHandlerGeneric<QueueGroup>;
    using delegate_Return_GenerateQueueSummaryReport = Controller.UIControllerOutMessageHandlerGeneric<QueueGroup>;



    public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {

        #region Action--Generate Queue Job Report
        /// <summary>
        /// Takes in a group for the job report. It only acts when the group ID and CurrGroupID are
        /// both set and equal, so data for any other group is ignored. A group with no jobs is
        /// stored as the container the report is later built on. A group that has jobs adds the
        /// scan SQL of its first job to QueueJobReportInfo, but only when both job IDs are set and
        /// match.
        /// </summary>
        private void Return_GenerateQueueJobReport_Update(QueueGroup aQueueGroup)
        {
            if (aQueueGroup != null && aQueueGroup.GroupID != null && CurrGroupID != null)
            {
                if (aQueueGroup.GroupID == CurrGroupID)
                {

                    if (aQueueGroup.GroupJobs.AllJobInfos.Count == 0)
                    {
                        // GenerateQueueJobReport later adds QueueJobReportInfo to this group, so
                        // this assignment must happen before the report is generated.
                        QueueGroupForJobReport = aQueueGroup;
                    }
                    else
                    {
                        JobInfo aJobInfo = aQueueGroup.getJobsList()[0];
                        if (aJobInfo != null &&
                            QueueJobReportInfo != null &&
                            aJobInfo.JobID != null && QueueJobReportInfo.JobID != null)
                            if (aJobInfo.JobID == QueueJobReportInfo.JobID)
                            {

                                // Each scan SQL entry is copied into the report job keyed by its
                                // SQLID, so entries from several calls build up on the same
                                // QueueJobReportInfo.
                                if (aJobInfo.ScanSQL.Count > 0)
                                {
                                    for (int i = 0; i < aJobInfo.ScanSQL.Count; i++)
                                    {

                                        QueueJobReportInfo.ScanSQL.Add(aJobInfo.getScanSLQList()[i].SQLID, aJobInfo.getScanSLQList()[i]);
                                    }
                                }
                            }

                    }
                }
            }
        }

        /// <summary>
        /// Shows the job report preview when a report job with an ID is pending. It appends that
        /// job to the stored report group, so QueueGroupForJobReport must already be set. The using
        /// block disposes the preview form once its dialog closes.
        /// </summary>
        private void GenerateQueueJobReport()
        {
            if (QueueJobReportInfo != null && QueueJobReportInfo.JobID != null)
            {
                QueueGroupForJobReport.GroupJobs.AllJobInfos.Add(QueueJobReportInfo);

                using (frmQueueCurrentJobReport fCurrentJobReport = new frmQueueCurrentJobReport(QueueGroupForJobReport))
                {
                    fCurrentJobReport.ShowPreviewDialogCustom();
                }
            }
        }
        #endregion

        #region Action--Generate Queue Summary Report
        /// <summary>
        /// Stores the incoming group as the summary report container, but only when its ID matches
        /// the current group. Groups with a missing ID are ignored.
        /// </summary>
        private void Return_GenerateQueueSummaryReport_Update(QueueGroup aQueueGroup)
        {
            if (aQueueGroup != null && aQueueGroup.GroupID != null && CurrGroupID != null)
            {
                if (aQueueGroup.GroupID == CurrGroupID)
                {
                    QueueGroupForSummaryReport = aQueueGroup;
                }
            }
        }

        /// <summary>
        /// Builds the summary report. It runs only if JobInfoList has at least one job and the user
        /// confirms the option dialog. The option form is created on the first call and reused
        /// after that.
        /// </summary>
        private void GenerateQueueSummaryReport()
        {
            if ((null != JobInfoList) && (JobInfoList.Length > 0))
            {
                if (null == SummaryReportOption)
                {
                    SummaryReportOption = new frmQueueSummaryReportOption();
                }
                if (SummaryReportOption.ShowDialog(this) == DialogResult.OK)
                {
                    // The report is built only if at least one section is switched on in the
                    // shared TParaQueue settings. With every section off, OK in the option dialog
                    // shows nothing.
                    if (TParaQueue.Instance.OverallImprovement.Value ||
                        TParaQueue.Instance.NumberofSQLsImproved.Value ||
                        TParaQueue.Instance.NumberofJobsImproved.Value ||
                        TParaQueue.Instance.JobsSummary.Value ||
                        TParaQueue.Instance.Top10JobsList.Value ||
                        TParaQueue.Instance.AllJobsDetails.Value ||
                        TParaQueue.Instance.GroupInfo.Value ||
                        TParaQueue.Instance.JobOptmizationStatus.Value
                        )
                    {
                        // The current JobInfoList jobs are appended to the group stored by
                        // Return_GenerateQueueSummaryReport_Update. That group must be set before
                        // this point.
                        QueueGroupForSummaryReport.GroupJobs.AllJobInfos.AddRange(JobInfoList);

                        using (frmQueueSummaryReport aQueueGroupReport = new frmQueueSummaryReport(QueueGroupForSummaryReport))
                        {
                            // The visibility and visible index of each grid column are copied to
                            // the report, so the report shows the same columns in the same order
                            // as the grid. A hidden column has VisibleIndex -1 in DevExpress
                            // grids.
                            aQueueGroupReport.JobTypeVisible = grdcolJobType.Visible;
                            aQueueGroupReport.PathOwnerVisible = grdcolObjectOwner.Visible;
                            aQueueGroupReport.NameofObjectVisible = grdcolObjectName.Visible;
                            aQueueGroupReport.SummittedByVisible = grdcolJobSubmittedBy.Visible;
                            aQueueGroupReport.StatusVisible = grdcolJobStatus.Visible;
                            aQueueGroupReport.UserActionVisible = grdcolJobUserAction.Visible;
                            aQueueGroupReport.TimesofImproveVisible = grdcolJobTotalImprovement.Visible;
                            aQueueGroupReport.ConnectionVisible = grdcolJobConnection.Visible;
                            aQueueGroupReport.SetSchemaVisible = grdcolJobParsingSchema.Visible;
                            aQueueGroupReport.ExeConnectionVisible = grdcolJobConnectionExe.Visible;
                            aQueueGroupReport.ExeSchemaVisible = grdcolJobParsingSchemaExe.Visible;
                            aQueueGroupReport.DateModifiedVisible = grdcolJobDateModified.Visible;
                            aQueueGroupReport.UserCommentsVisible = grdcolJobUserComments.Visible;
                            aQueueGroupReport.JobTypeIndex = grdcolJobType.VisibleIndex;
                            aQueueGroupReport.PathOwnerIndex = grdcolObjectOwner.VisibleIndex;
                            aQueueGroupReport.NameofObjectIndex = grdcolObjectName.VisibleIndex;
                            aQueueGroupReport.SummittedByIndex = grdcolJobSubmittedBy.VisibleIndex;
                            aQueueGroupReport.StatusIndex = grdcolJobStatus.VisibleIndex;
                            aQueueGroupReport.UserActionIndex = grdcolJobUserAction.VisibleIndex;
                            aQueueGroupReport.TimesofImproveIndex = grdcolJobTotalImprovement.VisibleIndex;
                            aQueueGroupReport.ConnectionIndex = grdcolJobConnection.VisibleIndex;
                            aQueueGroupReport.SetSchemaIndex = grdcolJobParsingSchema.VisibleIndex;
                            aQueueGroupReport.ExeConnectionIndex = grdcolJobConnectionExe.VisibleIndex;
                            aQueueGroupReport.ExeSchemaIndex = grdcolJobParsingSchemaExe.VisibleIndex;
                            aQueueGroupReport.DateModifiedIndex = grdcolJobDateModified.VisibleIndex;
                            aQueueGroupReport.UserCommentsIndex = grdcolJobUserComments.VisibleIndex;
                            aQueueGroupReport.ShowPreviewDialogCustom();
                        }
                    }
                }
            }
        }
        #endregion

        #region Action--Performing-Abort
        /// <summary>
        /// Clears abort and scan progress markers after an abort finishes. If the group lists jobs,
        /// only those job IDs are cleared. If it lists none, every live row in tblJobList is
        /// cleared. Each clear removes the AbortingJob, Working, WaitingForScan and Scanning states
        /// together.
        /// </summary>
        private void return_AbortComplete(QueueGroup aQueueGroup)
        {
            if (aQueueGroup != null && aQueueGroup.GroupID != null)
            {
                DataRow aRow = null;
                if (aQueueGroup.GroupJobs.AllJobInfos.Count > 0)
                {
                    
                    List<JobInfo> aLJob = new List<JobInfo>();
                    aLJob = aQueueGroup.getJobsList();
                    if (aLJob != null)
                    {
                        if (aLJob.Count > 0)
                        {
                            for (int i = 0; i < aLJob.Count; i++)
                            {
                                // Control.Invoke throws when the handle does not exist yet, so the
                                // update is skipped until the grid has been created. Invoke runs
                                // the removal on the grid's thread.
                                if(grdJobList.IsHandleCreated)
                                    grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), aQueueGroup.GroupID, aLJob[i].JobID.ToString(), 
                                        new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.AbortingJob, TJobProcessing.Working, TJobProcessing.WaitingForScan, TJobProcessing.Scanning }));
                            }
                        }
                    }

                } else if (aQueueGroup.GroupJobs.AllJobInfos.Count == 0)
                {
                    for (int i = 0; i < tblJobList.Rows.Count; i++)
                    {
                        aRow = tblJobList.Rows[i];
                        // Rows that are deleted or detached can no longer be read by column, so
                        // they are skipped.
                        if ((aRow != null) && (aRow.RowState != DataRowState.Deleted) && (aRow.RowState != DataRowState.Detached))
                        {
                            if (grdJobList.IsHandleCreated)
                                grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), aQueueGroup.GroupID, aRow[colJobID].ToString(),
                                    new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.AbortingJob, TJobProcessing.Working, TJobProcessing.WaitingForScan, TJobProcessing.Scanning }));
                        }
                    }
                }
            }
        }
        #endregion

        #region Action--Performing-Pause
        /// <summary>
        /// Marks the panel as paused and removes the Pausing marker for the whole group once the
        /// pause has completed. A group without an ID leaves both the status and the grid
        /// unchanged.
        /// </summary>
        private void return_PauseComplete(QueueGroup aQueueGroup)
        {
            if (aQueueGroup != null && aQueueGroup.GroupID != null)
            {
                PauseResumeStatus = TPauseResumeStatus.Pause;
                if (grdJobList.IsHandleCreated)
                    grdJobList.Invoke(new delegate_UpdateJobProcessing1(DataSet_RemoveGroupProgress_GroupID), aQueueGroup.GroupID.ToString(), new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.Pausing }));
            }
        }
        #endregion

        /// <summary>
        /// Runs one grid action over the rows chosen by AScope, in these steps: commit any pending
        /// cell edit and disable the UI; build the key lists; refuse if any job is locked; run the
        /// checks for the action and its concurrency rules; ask before deleting or rescanning; then
        /// dispatch. The finally block re-enables the UI on every exit, including the early
        /// returns.
        /// </summary>
        private void Action_OnGrid(TAction AGridAction, TActionScope AScope)
        {
            try
            {
                bool FRun = false;
                // Closing the editor and updating the current row commits a cell still being
                // edited, so the rows read below carry the user's latest values.
                grdViewJobList.CloseEditor();
                grdViewJobList.UpdateCurrentRow();
                ConcurrentSearchingRtn aRtn = ConcurrentSearchingRtn.OK;
                TConcurrentSearchingObj aObj;
                // LList holds one key list per target. Group-level entries hold only the group ID,
                // while job entries hold [group ID, job ID]. LObj receives the concurrency results
                // filled in by IsActionAllowed.
                List<TConcurrentSearchingObj> LObj = new List<TConcurrentSearchingObj>();
                List<string> aList= new List<string>();
                List<List<string>> LList = new List<List<string>>();
                if (IsHandleCreated)
                    Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), false);

                //Group-level actions only carry the current group.
                if (AGridAction == TAction.AddJob || 
                    AGridAction == TAction.PauseAll ||
                    AGridAction == TAction.ResumeAll )
                {
                    aList = new List<string>();
                    aList.Add(CurrGroupID);
                    LList.Add(aList);
                }
                else if (AGridAction != TAction.PauseGroup && AGridAction != TAction.ResumeGroup)
                {
                    //Set GetRows columns based on grid action
                    foreach (DataRow aRow in GridMultiSelectBehavior.GetRows<DataRow>(grdViewJobList, AScope, GetCurrentRowJob))  
                    {
                        // A null, detached or deleted row ends the whole action before anything is
                        // sent, not just that row. The finally block still re-enables the UI.
                        if (aRow == null || aRow.RowState == DataRowState.Detached || aRow.RowState == DataRowState.Deleted) return;
                        aList = new List<string>();
                        aList.Add(CurrGroupID);
                        aList.Add(aRow[colJobID].ToString());
                        LList.Add(aList);
                    }
                }
                //For cached optimization session, check this job whether have row or not.
                for (int i = 0; i < LList.Count; i++)
				{
                    // A JobInfo holding only the job ID is enough for IsJobLocked. For a
                    // group-only key the ID stays unset.
                    JobInfo aTempJobInfo = new JobInfo();
                    if (LList[i].Count >= 2)
                    {
                        aTempJobInfo.JobID = LList[i][1].ToString();
                    }

                    switch (AGridAction)
                    {
                        case TAction.DeleteJob:
                        case TAction.ScanJob:
                        case TAction.SendToUIA:
                        case TAction.SendToAIM:
                        case TAction.ReturnJob:
                        case TAction.PauseAll:
                        case TAction.GenerateQueueJobReport:
                        case TAction.GenerateQueueSummaryReport:
                        case TAction.UpdateBindVar_JobLevel:
                            // One locked job cancels the action for every target, after the error
                            // message is shown.
                            if (IsJobLocked(aTempJobInfo))
                            {
                                MessageBox.ShowMessage.Error(rcQueueUI.TError_OpeninginSQLab_Job_Content, rcQueueUI.TError_OpeninginSQLab_Job_Header, MessageBoxButtons.OK);
                                return;
                            }
                            break;
                        default:
                            break;
                    }
				}

                switch (AGridAction)
                {
                    case TAction.ScanJob:
                        //Select Scan, check License ,if valid license ,check connections.
                        if (!TConnectionManager.ValidLicense())
                        {
                            // FLicensePrompt is true only while the licence prompt is open. The
                            // licence is checked again afterwards, and the scan stops if it is
                            // still invalid.
                            FLicensePrompt = true;
                            TConnectionManager.PromptLicense();  //v3.1.5 just let customer input license

                            FLicensePrompt = false;
                            if (!TConnectionManager.ValidLicense())
                            {
                                return;
                            }
                        }

                        //V3.2.0 check connection whether same to queue uppermost Connection which
                        //user input.
                        string[] aConnectionString = GetJobConnectionStringsFromUI(AScope, true, true);

                        // The scan needs at least one non-empty connection string and a controller
                        // delegate. If either is missing it stops without a message.
                        if (aConnectionString.Length == 0 || aConnectionString[0].Length == 0 || BaseUserControlObj.ExecuteInController == null)
                        {
                            return;
                        }

                        // The controller result is cast straight to bool, so CheckConnections must
                        // return a boxed bool.
                        if (!(bool)ExecuteInController(TQueueUIActions.CheckConnections, aConnectionString))
                        {
                            return;
                        }

                        aRtn = IsActionAllowed(TAction.ScanJob, LList, ref LObj);
                        break;
                    case TAction.AbortJob:
                        aRtn = IsActionAllowed(TAction.AbortJob, LList, ref LObj);
                        break;
                    case TAction.PauseAll:
                        // PauseAll is refused when no job is being processed, or while an abort is
                        // running, and each case shows its own error.
                        if (!FQueueController.IsAnyJobInProcessing)
                        {
                            MessageBox.ShowMessage.Error(rcQueueUI.Error_CannotPausedNoJobInDispatcher, MessageBoxButtons.OK);
                            return;
                        }
                        if (FQueueController.IsAnyAbortProcessing)
                        {
                            MessageBox.ShowMessage.Error(rcQueueUI.Error_CannotPausedWhenAborting, MessageBoxButtons.OK);
                            return;
                        }
                        
                        aRtn = IsActionAllowed(TAction.PauseAll, LList, ref LObj);
                        break;
                    case TAction.PauseGroup:
                        break;
                    case TAction.UpdateBindVar_JobLevel:
                        break;
                    case TAction.AddJob:
                    case TAction.DeleteJob:
                    case TAction.SendToUIA:
                    case TAction.SendToAIM:
                    case TAction.ReturnJob:
                    case TAction.GenerateQueueJobReport:
                    case TAction.GenerateQueueSummaryReport:
                        // These actions only need the concurrency check. For PauseGroup and
                        // UpdateBindVar_JobLevel aRtn stays OK.
                        aRtn = IsActionAllowed(AGridAction, LList, ref LObj);
                        break;
                }

                switch (aRtn)
                {
                    case ConcurrentSearchingRtn.IgnoreAction:
                        return;
                    case ConcurrentSearchingRtn.IgnoreActionAndRecord:
                        // Only the targets whose own result was IgnoreActionAndRecord are removed
                        // from LList. The other targets go on with the action.
                        foreach (TConcurrentSearchingObj aTempObj in LObj)
                        {
                            if (aTempObj.HitConcurrentRuleRtn == ConcurrentSearchingRtn.IgnoreActionAndRecord)
                            {
                                LList.Remove(aTempObj.ConcurrentObj.Keys);
                            }
                        }
                        break;
                    case ConcurrentSearchingRtn.OK:
                        if (AGridAction == TAction.DeleteJob)
                        {
                            // The confirmation text joins the job names of the same scope with
                            // commas, for example "…: JobA, JobB".
                            string aStrMsg = rcQueueUI.DeleteSelectedJobs + ": " + string.Join(", ", GridMultiSelectBehavior.GetRows<DataRow>(grdViewJobList, AScope, GetCurrentRowJob).Where(r => r != null).Select(r => r[colJobName]));
                            if (MessageBox.ShowMessage.Warning(rcQueueUI.WantToContinue, rcQueueUI.ConfirmJobDelete, aStrMsg, MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                // When the user declines the delete, the Empty processing state is
                                // handed to DataSet_RemoveJobProgress_Scope for the rows in scope
                                // before returning.
                                grdJobList.Invoke(new delegate_UpdateJobProcessing1(DataSet_RemoveJobProgress_Scope), new object[] { AScope, new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.Empty }) });
                                return;
                            }
                        }
                        break;
                }




                if (AGridAction == TAction.ScanJob)
                {
                    for (int i = 0; i < LList.Count; i++)
                    {
                        // Scan keys always carry a job ID at index 1, because ScanJob keys come
                        // from grid rows.
                        QueueGroup aJobcount = new QueueGroup(CurrGroupID, GetJobInfoFromID(LList[i][1].ToString()));
                        try
                        {
                            // Job_IsEmptySQL reports whether the job already has task results. An
                            // empty or unusable reply ends the checking loop, and the scan goes
                            // ahead without a prompt for the remaining jobs.
                            QueueGroup aQTask = (QueueGroup)this.ExecuteInController(TQueueUIActions.Job_IsEmptySQL, aJobcount);
                            if (aQTask == null || aQTask.GroupID == null || aQTask.GroupID == string.Empty || aQTask.GroupJobs.AllJobInfos.Count <= 0)
                            {
                                break;
                            }
                            // The warning appears only for a job that is not already scanning or
                            // waiting to scan and already has results. FRun makes sure it is asked
                            // at most once per action, whatever the number of jobs.
                            if (!aQTask.getJobsList()[0].EmptyTask && //if having task performed, pop out alert message.
                                (aJobcount.getJobsList()[0].Status != TOptQStatus.Scanning && aJobcount.getJobsList()[0].Status != TOptQStatus.WaitForScan) && !FRun)
                            {
                                string strMessage = "";
                                switch (AScope)
                                {
                                    case TActionScope.All:
                                        strMessage = rcQueueUI.Warning_OptimizeAllRemoveInfo;
                                        break;
                                    case TActionScope.CurrentOnly:
                                        strMessage = rcQueueUI.Warning_OptimizeCurrentRemoveInfo;
                                        break;
                                    case TActionScope.SelectOnly:
                                        strMessage = rcQueueUI.Warning_OptimizeSelectedRemoveInfo;
                                        break;
                                }
                                // Any answer other than No, including a closed dialog, counts as
                                // consent to rescan.
                                bool aReturn = (MessageBox.ShowMessage.Warning(strMessage, MessageBoxButtons.YesNo) != DialogResult.No);
                                FRun = true;
                                if (aReturn == false)
                                {
                                    //Update each Job that scan action had not been handled.
                                    LObj = new List<TConcurrentSearchingObj>();
                                    // When consent is refused, each selected key is passed with
                                    // the WaitingForScan state and ScanSequence action to
                                    // ConcurrentManipulationWithCounting. This updates the jobs
                                    // the scan was not run on before leaving.
                                    foreach (List<string> LKeys in LList)  // group, job, seq
                                    {
                                        aObj = new TConcurrentSearchingObj(new TConcurrentObj(LKeys, TJobProcessing.WaitingForScan, null), ConcurrentAction.ScanSequence);
                                        LObj.Add(aObj);
                                    }
                                    if (LObj.Count > 0)
                                        QueueBaseUI.ConcurrentManipulationWithCounting(ref LObj);
                                    return;
                                }
                            }
                        }
                        catch (Exception EX)
                        {
                            // An exception for one job is shown, and the loop moves on to the next
                            // job.
                            MessageBox.ShowMessage.Error(EX.Message, MessageBoxButtons.OK);
                        }
                    }
                }

                // With no keys left, only AddJob, ResumeGroup and PauseGroup go on, because they
                // do not need grid rows. Every other action ends here, for example when all
                // targets were dropped as IgnoreActionAndRecord.
                if (LList.Count == 0)
                {
                    switch (AGridAction)
                    {
                        case TAction.AddJob:
                        case TAction.ResumeGroup:
                        case TAction.PauseGroup:
                            break;
                        default:
                            return;
                    }
                }
                    
                // Both groups receive the same JobInfo objects. aOneQGroup is used only for
                // deleting current or selected jobs, while aQGroup serves every other action and
                // may be replaced or have its jobs edited below.
                QueueGroup aQGroup = new QueueGroup(CurrGroupID, null);
                QueueGroup aOneQGroup = new QueueGroup(CurrGroupID, null);

                List<JobInfo> LJobInfo = null;
                JobInfo aJobInfo = null;
                LJobInfo = new List<JobInfo>();

                foreach (List<string> Keys in LList)
                {
                    // Only job keys add jobs, so group-level actions send a group with an empty
                    // job list.
                    if (Keys.Count >= 2)
                    {
                        aJobInfo = GetJobInfoFromID(Keys[1]);
                        LJobInfo.Add(aJobInfo);
                        aQGroup.GroupJobs.AllJobInfos.Add(aJobInfo);
                        aOneQGroup.GroupJobs.AllJobInfos.Add(aJobInfo);
                    }
                }

                // Nothing is dispatched unless the dispatcher delegate is set, but the UI is still
                // re-enabled by the finally block.
                if (null != BaseUserControlObj.ExecuteInController_Dispatcher)
                {
                    switch (AGridAction)
                    {
                        case TAction.ResumeAll:
                        case TAction.ResumeGroup:
                            
                            if (null != BaseUserControlObj.ExecuteInController)
                            {
                                // Resuming a single group works on the group kept for pause and
                                // resume instead of the group built from grid keys.
                                if (AGridAction == TAction.ResumeGroup)
                                {
                                    aQGroup = FQueueGroupForPauseResume;
                                }
                                
                                // When the paused connections are available, the resume info is
                                // loaded and applied. The result must match the current group,
                                // except for ResumeGroup. Return_ResumeInfoUpdate runs before
                                // Return_ResumeInfoComplete.
                                if ((bool)this.ExecuteInController(TQueueUIActions.GetAllPausedConnection, aQGroup))
                                {
                                    PauseResumeStatus = TPauseResumeStatus.Resume;
                                    QueueGroup aResumeGroup = (QueueGroup)this.ExecuteInController(TQueueUIActions.LoadResumeInfo, aQGroup);
                                    if ((aResumeGroup != null) &&
                                        (aResumeGroup.GroupID != null) &&
                                        (aResumeGroup.GroupJobs.AllJobInfos.Count > 0) &&
                                        ((aResumeGroup.GroupID == CurrGroupID) || (AGridAction == TAction.ResumeGroup)))
                                    {
                                        Return_ResumeInfoUpdate(aResumeGroup);
                                        Return_ResumeInfoComplete(aResumeGroup);
                                    }
                                }
                                else
                                {
                                    if (grdJobList.IsHandleCreated)
                                    {
                                        // Otherwise the Resuming and then the Pausing markers are
                                        // passed to ConcurrentManipulationWithCounting for each
                                        // key. For ResumeAll that is the single [group ID] key.
                                        // For ResumeGroup LList is empty, so nothing is passed.
                                        LObj = new List<TConcurrentSearchingObj>();
                                        foreach (List<string> LKeys in LList)  // group, job, seq
                                        {
                                            aObj = new TConcurrentSearchingObj(new TConcurrentObj(LKeys, TJobProcessing.Resuming, null), ConcurrentAction.ScanSequence);
                                            LObj.Add(aObj);
                                        }

                                        if (LObj.Count > 0)
                                            QueueBaseUI.ConcurrentManipulationWithCounting(ref LObj);


                                        LObj = new List<TConcurrentSearchingObj>();
                                        foreach (List<string> LKeys in LList)  // group, job, seq
                                        {
                                            aObj = new TConcurrentSearchingObj(new TConcurrentObj(LKeys, TJobProcessing.Pausing, null), ConcurrentAction.ScanSequence);
                                            LObj.Add(aObj);
                                        }

                                        if (LObj.Count > 0)
                                            QueueBaseUI.ConcurrentManipulationWithCounting(ref LObj);
                                    }
                                }
                            }
                            else
                            {
                                // This is the same marker handling as above, used when no plain
                                // controller delegate is available to check paused connections.
                                if (grdJobList.IsHandleCreated)
                                {
                                    LObj = new List<TConcurrentSearchingObj>();
                                    foreach (List<string> LKeys in LList)  // group, job, seq
                                    {
                                        aObj = new TConcurrentSearchingObj(new TConcurrentObj(LKeys, TJobProcessing.Resuming, null), ConcurrentAction.ScanSequence);
                                        LObj.Add(aObj);
                                    }

                                    if (LObj.Count > 0)
                                        QueueBaseUI.ConcurrentManipulationWithCounting(ref LObj);


                                    LObj = new List<TConcurrentSearchingObj>();
                                    foreach (List<string> LKeys in LList)  // group, job, seq
                                    {
                                        aObj = new TConcurrentSearchingObj(new TConcurrentObj(LKeys, TJobProcessing.Pausing, null), ConcurrentAction.ScanSequence);
                                        LObj.Add(aObj);
                                    }

                                    if (LObj.Count > 0)
                                        QueueBaseUI.ConcurrentManipulationWithCounting(ref LObj);
                                }
                            }
                            break;
                        case TAction.ScanJob:
                            this.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, aQGroup);
                            break;
                        case TAction.AbortJob:
                            this.ExecuteInController_Dispatcher(TQueueUIActions.Abort_Request, aQGroup);
                            break;
                        case TAction.PauseAll:
                            // The pause status is set before the request is dispatched, and
                            // return_PauseComplete sets it again once the pause has finished.
                            PauseResumeStatus = TPauseResumeStatus.Pause;
                            this.ExecuteInController_Dispatcher(TQueueUIActions.PauseRquest, aQGroup);
                            break;
                        case TAction.PauseGroup:
                            PauseResumeStatus = TPauseResumeStatus.Pause;
                            this.ExecuteInController_Dispatcher(TQueueUIActions.PauseRquest, FQueueGroupForPauseResume);
                            break;
                        case TAction.DeleteJob:
                            // The All scope sends the DeleteAll request. Current or selected
                            // scopes send only the chosen jobs.
                            if (AScope == TActionScope.All)
                            {
                                this.ExecuteInController_Dispatcher(TQueueUIActions.Job_DeleteAll, aQGroup);
                            }
                            else
                            {
                                this.ExecuteInController_Dispatcher(TQueueUIActions.Job_Delete, aOneQGroup);
                            }
                            break;
                        case TAction.ShowExplain:
                            // The explanation comes from the status of the first target job. The
                            // popup is placed 20 pixels left of and 60 pixels above the mouse, so
                            // a cursor at screen point (500, 400) puts it at (480, 340), converted
                            // to this control's coordinates.
                            string aStr = TOptQStatus_ToString.GetExplanation_Job(this.GetJobInfoFromID(LList[0][1].ToString()).Status);
                            Point aPoint = Control.MousePosition;
                            aPoint.Y -= 60;
                            aPoint.X -= 20;
                            pceJobExplanation.Location = this.PointToClient(aPoint);
                            pceJobExplanation.ShowPopup();
                            rtbMidExplain.Rtf = DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Info, rcQueueMidUI.StatusInformation, RTF.RTFEscape(aStr));
                            break;
                        case TAction.ShowError:
                            // The error popup needs a first key that carries a job ID. Without one
                            // nothing is shown.
                            if ((LList.Count > 0) && (LList[0] != null) && (LList[0].Count > 1))
                            {
                                string ErrString = string.Empty;
                                if (LJobInfo[0].ErrorMsg != string.Empty)
                                {
                                    // The converted error text is read back from
                                    // TErrHandler.Message after the call, not from a return value.
                                    TWinErrHandler.GetErrorToString(LJobInfo[0].ErrorMsg);
                                    ErrString = TErrHandler.Message;
                                }
                                else
                                {
                                    ErrString = rcQueueUI.NoErrorDetailsAvailable;
                                }

                                string strMsg;
                                JobInfo JobInfo = GetJobInfoFromID(LList[0][1].ToString());
                                // The RTF control words are added without escaping so they format
                                // the popup. Only the explanation and the error text are escaped.
                                if (ErrString != null)
                                    strMsg = string.Format(rcQueueMidUI.ErrMsg_Detail, RTF.RTFEscape(TOptQStatus_ToString.GetExplanation_Job(JobInfo.Status)) + @"\par\pard\nowidctlpar\f0\par\cf0\i0 ", @"\par\pard\nowidctlpar\li178 " + RTF.RTFEscape(ErrString));
                                else
                                    strMsg = RTF.RTFEscape(TOptQStatus_ToString.GetExplanation_Job(JobInfo.Status));
                                Point aError = Control.MousePosition;
                                // The error popup sits 25 pixels above the cursor and keeps the
                                // cursor's X position.
                                aError.Y -= 25;
                                pceJobExplanation.Location = this.PointToClient(aError);
                                pceJobExplanation.ShowPopup();
                                rtbMidExplain.Rtf = DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Error, rcQueueMidUI.ErrorMessage, strMsg);
                            }
                            break;
                        
                        case TAction.SendToUIA:
                        case TAction.SendToAIM:
						 // Distinct connection profiles and parsing schemas of the jobs being sent
						 // are collected, to decide whether one target can be chosen
						 // automatically.
						 var intialTnsnames = new List<String>();  //List of intial connections
                        var intialSchemas = new List<String>();   //List of Schemas
						
                            TMessageLocation aMessageLocation = TMessageLocation.Empty;
                            switch (AGridAction)
                            {
                                case TAction.SendToUIA: aMessageLocation = TMessageLocation.UIA; break;
                                case TAction.SendToAIM: aMessageLocation = TMessageLocation.AIM; break;
                            }

                            foreach (JobInfo jobInfo1 in LJobInfo)
							{
								// Contains keeps each profile and schema only once, so three jobs
								// on profile A give one entry.
								if (!intialSchemas.Contains(jobInfo1.ParsingSchema))
								{
								  intialSchemas.Add(jobInfo1.ParsingSchema);
								}
							  if (!intialTnsnames.Contains(jobInfo1.ConnectionProfile))
							  {
								intialTnsnames.Add(jobInfo1.ConnectionProfile);
							  }
							}

							//If no common tnsname/schemaname then show the dialog
							if (intialTnsnames.Count > 1 || intialSchemas.Count > 1)
							{
							  // The dialog opens when the jobs differ in profile or in schema. For
							  // example, profiles A, A with schemas S1, S2 give two schemas and
							  // show the dialog, which receives only the profile list.
							  using (frmGetConnectionSchema GetConnSchema = new frmGetConnectionSchema(intialTnsnames, TMessageLocation.AnalysisView, aMessageLocation))
							  {
								GetConnSchema.CurrentModule = FCurrentModule;  //set current Module to the current schema form.
							  if (GetConnSchema.ShowDialog(this) != DialogResult.OK)
							  {
								// Cancelling the dialog passes the SendingToUIAorAIM marker for
								// each key to ConcurrentManipulationWithCounting and then leaves
								// without sending.
								if (grdJobList.IsHandleCreated)
								{
									LObj = new List<TConcurrentSearchingObj>();
									foreach (List<string> LKeys in LList)  // group, job, seq
									{
										aObj = new TConcurrentSearchingObj(new TConcurrentObj(LKeys, TJobProcessing.SendingToUIAorAIM, null), ConcurrentAction.ScanSequence);
										LObj.Add(aObj);
									}

									if (LObj.Count > 0)
										QueueBaseUI.ConcurrentManipulationWithCounting(ref LObj);
								}
								return; //And if Cancel button pressed return
							  }
							  
							  string SelectedConnection = GetConnSchema.SelectedConProfile;
							  string SelectedSchema = GetConnSchema.SelectedSchema;
							  
							  //Set ConnectionProfile and ParsingSchema in Jobs to be send
							  for (int i = 0; i < aQGroup.GroupJobs.AllJobInfos.Count; i++)
							  {
								// Every job in aQGroup is given the connection and schema chosen
								// in the dialog.
								aQGroup.GroupJobs.AllJobInfos[i].ConnectionProfile = SelectedConnection;
								aQGroup.GroupJobs.AllJobInfos[i].ParsingSchema = SelectedSchema;
							  }
							}
							}
							else
							{ 
							//Set ConnectionProfile and ParsingSchema in Jobs to be send
							for (int i = 0; i < aQGroup.GroupJobs.AllJobInfos.Count; i++)
							  {
								// All jobs share one profile and one schema here, so the first
								// entry of each list is applied to every job. Both lists are
								// non-empty, because SendTo keys always name a job.
								aQGroup.GroupJobs.AllJobInfos[i].ConnectionProfile = intialTnsnames[0];
								aQGroup.GroupJobs.AllJobInfos[i].ParsingSchema = intialSchemas[0];
							  }
							}

                            // The destination is set after the connection settings, so the request
                            // sent carries both.
                            aQGroup.WorkflowDestination = aMessageLocation;
                            this.ExecuteInController_Dispatcher(TQueueUIActions.Job_SendToUIAorAIM, aQGroup);
                            
                            break;
                        case TAction.GenerateQueueJobReport:
                            this.ExecuteInController_Dispatcher(TQueueUIActions.GenerateQueueJobReport_Request, aQGroup);
                            break;
                        case TAction.GenerateQueueSummaryReport:
                            
                            this.ExecuteInController_Dispatcher(TQueueUIActions.GenerateQueueSummaryReport_Request, aQGroup);
                            break;
                        case TAction.AddJob:
                            // AddJob sends FQueueGroup, not the key-built group, which has no jobs
                            // for this action.
                            this.ExecuteInController_Dispatcher(TQueueUIActions.Job_Add, FQueueGroup);
                            break;
                    }

                    //Return Scan Job script if sql has been modified
                    if (aQGroup.GroupJobs.AllJobInfos.Count > 0)
                    {
                        QueueGroup aReturnSchemaGroup = null;
                        for (int i = 0; i < aQGroup.GroupJobs.AllJobInfos.Count; i++)
                        {
                            // Each job is wrapped in its own group under CurrGroupID. Only
                            // ReturnJob dispatches these per-job requests, and it is not handled
                            // in the switch above.
                            aReturnSchemaGroup = new QueueGroup(CurrGroupID, aQGroup.getJobsList()[i]);
                            if (AGridAction == TAction.ReturnJob)
                            {
                                this.ExecuteInController_Dispatcher(TQueueUIActions.Job_DoReturnScriptRequest, aReturnSchemaGroup);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Re-enables the UI that was disabled at the start. This runs on every exit,
                // guarded like the start so Invoke is not called before a handle exists.
                if (IsHandleCreated)
                    Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), true);
          
            }
           }

        private void btnDeleteSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The delete button acts on the selected rows, and goes through the lock, concurrency
            // and confirmation steps of Action_OnGrid.
            Action_OnGrid(TAction.DeleteJob, TActionScope.SelectOnly);
        }


    }
}
