/*
 * Handles the mid-level job grid's editing of a job's two parsing-schema columns, plus its toolbar
 * and popup clicks for sending jobs on, pre-execution confirmation, pause/resume and the job and
 * summary reports. Most clicks go through Action_OnGrid with an action and a scope, or call
 * ExecuteInController with a QueueGroup built from CurrGroupID and the chosen JobInfo objects.
 * IsActionAllowed is the shared concurrency gate: it turns [group id, job id] key lists into
 * searching objects and hands them to QueueBaseUI.ConcurrentManipulationWithCounting.
 * GetScopeGroup uses that gate for each row in a scope and collects the accepted jobs into a
 * QueueGroup. The handlers share the fields CurrGroupID, PauseResumeStatus, FCurrentJobID,
 * QueueJobReportInfo and JobInfoList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Foundation.ExceptionHandling;

using TraceSettings = Quest.Tuning.Common.Foundation.ExceptionHandling.TraceSettings;
using TraceSourceExtend = Quest.Tuning.Common.Foundation.ExceptionHandling.TraceSourceExtend;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Preferences.Container;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// This user control support the function in mid-level view
    /// </summary>
    public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        /// <summary>
        /// Change ParsingSchema
        /// </summary>
        private void repositoryItemLookUpEdit_Schema1_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Picks the data column that matches the focused grid column, so later steps know
            // whether the edit targets ParsingSchema or DefaultExeParsingSchema. If the focused
            // column is neither schema column, ReplaceColumn stays null and no schema property is
            // set in any later branch.
            DataRow aRow = grdViewJobList.GetDataRow(grdViewJobList.FocusedRowHandle);
            DataColumn ReplaceColumn = null;

            if (grdViewJobList.FocusedColumn == grdcolJobParsingSchema)
            {
                ReplaceColumn = colJobConnection;
            }
            else if (grdViewJobList.FocusedColumn == grdcolJobParsingSchemaExe)
            {
                ReplaceColumn = colJobConnectionExe;
            }

            // The edit is refused when there is no usable focused row, or when HasJobInStatus
            // reports a job of the whole group in StatusForResume. Setting e.Cancel makes the
            // editor keep its old value.
            if ((aRow == null) || (aRow.RowState == DataRowState.Detached) || aRow.RowState == DataRowState.Deleted || HasJobInStatus(StatusForResume, TActionScope.WholeGroup))
            {
                e.Cancel = true;
                return;
            }

            //Check whether is allow action;
            List<string> Keys = new List<string>();
            List<TConcurrentSearchingObj> TmpSearchingTConcurrentSearchingObjList = new List<TConcurrentSearchingObj>();
            ConcurrentSearchingRtn CheckResult = ConcurrentSearchingRtn.FoundAndCanProcess;

            // A concurrency key is a two-item list of group id then job id. It is wrapped in a
            // list of lists because IsActionAllowed accepts keys for several jobs at once.
            Keys.Add(CurrGroupID);
            Keys.Add(aRow[colJobID].ToString());

            List<List<string>> AllKeys = new List<List<string>>();
            AllKeys.Add(Keys);

            // FoundButCanNotProcess already shows the concurrency error dialog inside
            // IsActionAllowed, so here the edit is only cancelled. Any other result lets it
            // continue.
            CheckResult = this.IsActionAllowed(TAction.CheckAllowed_ChangeJobParsingSchema, AllKeys, ref TmpSearchingTConcurrentSearchingObjList);

            if (CheckResult == ConcurrentSearchingRtn.FoundButCanNotProcess || CheckResult == ConcurrentSearchingRtn.InputSomethingWrong)
            {
                e.Cancel = true;
                return;
            }


            // Without a controller callback nothing is persisted and e.Cancel is not set, so the
            // grid keeps the new value locally.
            if (BaseUserControlObj.ExecuteInController != null )
            {
                // The group holds only the focused job, so getJobsList()[0] below is always that
                // job.
                QueueGroup qgp = new QueueGroup(this.CurrGroupID, GetJobInfoFromRowHandle(grdViewJobList.FocusedRowHandle));

                // A locked job cannot have its schema changed. The user sees an error and the edit
                // is cancelled before any controller call.
                if (this.IsJobLocked(qgp.getJobsList()[0]) == true)
                {
                    MessageBox.ShowMessage.Error(rcQueueUI.TErr_OpeninginSQLab_SQL_Content, rcQueueUI.TErr_OpeninginSQLab_SQL_Header);
                    e.Cancel = true;
                    return;
                }

                // Set back the selected edit value to JobInfo
                if (ReplaceColumn == colJobConnection)
                {
                    // The new value is written onto qgp's job first, so the Job_IsEmptySQL and
                    // IsNoRunTimeInfo calls below receive the job with the schema already
                    // replaced.
                    qgp.getJobsList()[0].ParsingSchema = e.NewValue.ToString();
                }
                else if (ReplaceColumn == colJobConnectionExe)
                {
                    qgp.getJobsList()[0].DefaultExeParsingSchema = e.NewValue.ToString();
                }

                try
                {
                    if (ReplaceColumn == colJobConnection)
                    {
                        // For the parsing-schema column, confirmation is asked only when the
                        // controller reports the job as not empty (EmptyTask false). Answering No
                        // cancels the edit, and an empty job changes without a prompt.
                        if (((QueueGroup)this.ExecuteInController(TQueueUIActions.Job_IsEmptySQL, qgp)).getJobsList()[0].EmptyTask == false)
                        {
                            // Confirmation for changing ParsingSchema>
                            if (MessageBox.ShowMessage.Warning(string.Format(rcQueueUI.Error_ChangeParsingSchemaWarning, e.NewValue), MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    else if (ReplaceColumn == colJobConnectionExe && qgp.getJobsList()[0].TotalElaspedTimeOrgSQL >= new TimeSpan(0,0,0,0,0) && ((QueueGroup)this.ExecuteInController(TQueueUIActions.IsNoRunTimeInfo, qgp)).getJobsList()[0].IsNoRunTimeInfo == false)
                    {
                        // Show Warning if no enough information 
                        if (MessageBox.ShowMessage.Warning(string.Format(rcQueueUI.Error_ChangeParsingSchemaEXEWarning, e.NewValue), MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                    // clone a jobinfo without sqlworkload
                    JobInfo j = new JobInfo();
                    // Only JobID and the edited schema are filled in on the fresh JobInfo, so
                    // Job_Modify receives a job carrying just those values rather than the full
                    // job loaded from the row.
                    j.JobID = qgp.getJobsList()[0].JobID;
                    QueueGroup clone = new QueueGroup(this.CurrGroupID, j);

                    // Set back the selected edit value to JobInfo
                    if (ReplaceColumn == colJobConnection)
                    {
                        clone.getJobsList()[0].ParsingSchema = e.NewValue.ToString();   
                    }
                    else if (ReplaceColumn == colJobConnectionExe)
                    {
                        clone.getJobsList()[0].DefaultExeParsingSchema = e.NewValue.ToString(); 
                    }
                    // get the corrected JobInfo back
                    object OperationResult = this.ExecuteInController(TQueueUIActions.Job_Modify, clone);

                    // A null reply from Job_Modify is treated as failure: the edit is cancelled
                    // and the dataset is left untouched.
                    if (OperationResult == null)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        QueueGroup receiveGroup = (QueueGroup)OperationResult;

                        // The reply is used only if it has a non-empty GroupID and at least one
                        // job. Each returned job whose status is neither None nor Default has that
                        // status copied into the concurrency table under the key [GroupID, JobID].
                        if (receiveGroup != null && receiveGroup.GroupID != null && receiveGroup.GroupID != string.Empty && receiveGroup.GroupJobs.AllJobInfos.Count > 0)
                        {
                            // update 2nd table in case controller reset it
                            for (int index = 0; index < receiveGroup.GroupJobs.AllJobInfos.Count; index++)
                            {
                                if (receiveGroup.GroupJobs.AllJobInfos[index].Status != TOptQStatus.None && receiveGroup.GroupJobs.AllJobInfos[index].Status != TOptQStatus.Default)
                                {
                                    List<string> Keys2 = new List<string>();
                                    Keys2.Add((string)receiveGroup.GroupID);
                                    Keys2.Add((string)receiveGroup.GroupJobs.AllJobInfos[index].JobID);

                                    this.UpdateConcurrentTableStatus(Keys2, receiveGroup.GroupJobs.AllJobInfos[index].Status);
                                }
                            }
                        }

                        // update
                        this.DataSet_UpdateJob(receiveGroup, true);


                        // After an execution-schema change the current job is also refreshed; a
                        // parsing-schema change only updates the dataset row.
                        if (ReplaceColumn == colJobConnectionExe)
                        {
                            this.RefreshCurrentJob();
                        }
                    }
                }
                catch (Exception ex) {
                    // Any exception from the controller calls or the casts cancels the edit and
                    // shows the exception message.
                    e.Cancel = true;
                    MessageBox.ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
                }
            }
        }


        #region Menu Event Handler, Proceed Appropriate System Event
        /// <summary>
        /// Event Handler for Send to Global Tuning btn.
        /// </summary>
        private void btnGI_Current_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Sends selected jobs with scope SelectedAndInSpecificStatus. The next-action button
            // further down uses AllInSpecificStatus for the same action instead.
            Action_OnGrid(TAction.SendToUIA, TActionScope.SelectedAndInSpecificStatus);
        }

        private void btnSendToAIM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // SendToAIM and SendToUIA map to the same SendingToUIAorAIM concurrency entry in
            // IsActionAllowed.
            Action_OnGrid(TAction.SendToAIM, TActionScope.SelectedAndInSpecificStatus);
        }

        private void grdViewJobList_GridMenuItemClick(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuItemClickEventArgs e)
        {
            // The menu item is identified by its Tag text. After the grid's sorting is cleared,
            // the default job-list sorting is reapplied.
            if ((e.DXMenuItem.Tag).ToString() == "MenuColumnClearSorting")
            {
                //default sort by jobid
                grdViewJobList.SortInfo.ClearSorting();
                // Control.Invoke needs a created window handle, so the default sort is applied
                // only once the grid handle exists.
                if (grdJobList.IsHandleCreated == true)
                {
                    // Invoke runs ApplyDefaultSortingOnJobList synchronously on the grid's UI
                    // thread.
                    grdJobList.Invoke(new delegate_GeneralProc(ApplyDefaultSortingOnJobList));
                }
            }
        }

        private void btnNextUserAction_SendToGlobalIndexing_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same action as the toolbar send button, but with scope AllInSpecificStatus.
            Action_OnGrid(TAction.SendToUIA, TActionScope.AllInSpecificStatus);
        }

        /// <summary>
        /// Event Handler for Check Point btn.
        /// </summary>
        private void btnNextUserAction_PreExe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region 
            // The try/finally pairs disabling the UI components with re-enabling them, so the UI
            // is re-enabled even when the controller call throws.
            try
            {
                // Invoke requires a created handle, so the disable and enable calls are skipped
                // before the control has one.
                if (this.IsHandleCreated == true)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new object[] { (bool)false });
                }

                // Acts only on the focused row's job, not on a multi-row selection.
                JobInfo AllJobForAction = this.GetJobInfoFromRowHandle(grdViewJobList.FocusedRowHandle);

                QueueGroup AllJobsToPerformAction = new QueueGroup(this.CurrGroupID, AllJobForAction);

                if (this.BaseUserControlObj.ExecuteInController != null)
                {
                    // UpdatePreConfirmFlag is sent for the one-job group. A non-null reply is
                    // passed back into the UI as a ScanSQLList_Update, and a null reply changes
                    // nothing.
                    object AllData = this.ExecuteInController(TQueueUIActions.UpdatePreConfirmFlag, AllJobsToPerformAction);

                    // check whether anything is wrong
                    if (AllData != null)
                    {
                        this.ExecuteInUIFromUserControl(TQueueControllerActions.ScanSQLList_Update, AllData);
                    }
                }
                // Dropping the reference here has no effect on the finally block, which re-enables
                // the UI either way.
                AllJobsToPerformAction = null;
            }
            finally
            {
                if (this.IsHandleCreated == true)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new object[] { (bool)true });
                }
            }
            #endregion
        }




        /// <summary>
        /// Event Handler for Pause and Resume btn.
        /// </summary>
        private void btnPauseAndResume_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Default and Resume both count as running, so the click pauses the whole group, and
            // Pause resumes it. In the transitional Pausing or Resuming states the click does
            // nothing.
            if (PauseResumeStatus == TPauseResumeStatus.Default || PauseResumeStatus == TPauseResumeStatus.Resume)
            {
                this.Action_OnGrid(TAction.PauseAll, TActionScope.WholeGroup);
            }
            else if (PauseResumeStatus == TPauseResumeStatus.Pause)
            {
                this.Action_OnGrid(TAction.ResumeAll, TActionScope.WholeGroup);
            }
        }

        /// <summary>
        /// Update Pause/Resume Button according to PauseResume status
        /// </summary>
        private void UpdatePauseResumeButtonLayout()
        {
            // Pausing is drawn like Pause and Resuming like Resume, so the button offers the
            // opposite action. Default matches neither branch and leaves the button as it is.
            if (PauseResumeStatus == TPauseResumeStatus.Pause || PauseResumeStatus == TPauseResumeStatus.Pausing)
            {
                // Both the toolbar button and its popup twin get the same image index, caption set
                // and hint for the resume state.
                this.btnPauseAndResume.ImageIndex = 43;
                this.btnPauseAndResume_PopUp.ImageIndex = 43;

                this.btnPauseAndResume.Caption = rcQueueUI.btnPauseAndResume_Caption_Resume;
                this.btnPauseAndResume_PopUp.Caption = rcQueueUI.btnPauseAndResume_UserCaption_Resume;
                this.btnPauseAndResume.Hint = rcQueueUI.btnPauseAndResume_Hint_Resume;
                this.btnPauseAndResume_PopUp.Hint = rcQueueUI.btnPauseAndResume_Hint_Resume;
            }
            else if (PauseResumeStatus == TPauseResumeStatus.Resume || PauseResumeStatus == TPauseResumeStatus.Resuming)
            {
                // Mirror of the branch above, showing the pause captions and hints on both
                // buttons.
                this.btnPauseAndResume.ImageIndex = 44;
                this.btnPauseAndResume_PopUp.ImageIndex = 44;

                this.btnPauseAndResume.Caption = rcQueueUI.btnPauseAndResume_Caption_Pause;
                this.btnPauseAndResume_PopUp.Caption = rcQueueUI.btnPauseAndResume_UserCaption_Pause;
                this.btnPauseAndResume.Hint = rcQueueUI.btnPauseAndResume_Hint_Pause;
                this.btnPauseAndResume_PopUp.Hint = rcQueueUI.btnPauseAndResume_Hint_Pause;
            }           
        }


        /// <summary>
        /// Asks the controller whether the group is already paused, sending a group with only
        /// CurrGroupID set.
        /// </summary>
        private bool IsPaused()
        {
            QueueGroup gp = new QueueGroup(this.CurrGroupID, null);
            // The reply is cast to QueueGroup and must contain at least one job, because its first
            // entry is read right below.
            gp = (QueueGroup)this.ExecuteInController(TQueueUIActions.IsPauseAlready, gp);

            // The controller's answer is carried in the first job's EmptyTask flag: true means not
            // paused, so the method returns false, and false returns true.
            if (gp.getJobsList()[0].EmptyTask == true)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
		/// Event Handler for Queue Job Report btn.
		/// </summary>
		private void btnQueueJobReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // When WarningSingleOnly returns true for the job grid, the report is not started.
            if (GridMultiSelectBehavior.WarningSingleOnly(this.grdViewJobList, GridMultiSelectBehavior.WarningType.SingleAction_ShowWarningMessage) == true)
            {
                return;
            }
            // Option selection, data capture and the report action all happen in
            // ActionOn_ClickQueueJobReport.
            ActionOn_ClickQueueJobReport();
        }

        private void ActionOn_ClickQueueJobReport()
        {
            // An empty FCurrentJobID means no current job, which shows an error instead of the
            // option dialog.
            if (FCurrentJobID != "")
            {
                // The option form is disposed by the using block whether or not the user confirms.
                using (frmQueueJobReportOption frmQueueSummaryReport = new frmQueueJobReportOption())
                {
                    // Only OK continues. QueueJobReportInfo is cleared and then filled with the
                    // current job's info before Action_OnGrid runs with scope Selected, so the
                    // field must be set first.
                    if (frmQueueSummaryReport.ShowDialog(this) == DialogResult.OK)
                    {
                        // Reset
                        QueueJobReportInfo = null;

                        // get the edited job information (JobInfo_QueueUI)
                        QueueJobReportInfo = this.GetJobInfoFromID(this.FCurrentJobID);
                        Action_OnGrid(TAction.GenerateQueueJobReport, TActionScope.Selected);
                    }
                }
            }
            else
            {
                MessageBox.ShowMessage.Error(rcQueueUI.Error_NoSelectedJobForGenerateReport, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Event Handler for Queue Summary Report btn.
        /// </summary>
        private void btnQueueSummaryReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Summary report needs at least one data row; an empty grid shows an error.
            if (this.grdViewJobList.DataRowCount > 0)
            {
                // JobInfoList is rebuilt with one entry per data row. Handles 0 to DataRowCount-1
                // are read in grid order, so 3 rows give handles 0, 1 and 2.
                JobInfoList = null;

                // get the edited job information (JobInfo_QueueUI)
                JobInfoList = new JobInfo[this.grdViewJobList.DataRowCount];

                for (int i = 0; i < this.grdViewJobList.DataRowCount; i++)
                {
                    JobInfoList[i] = GetJobInfoFromRowHandle(i);
                }

                // The full list is prepared before the action runs with scope AllInSpecificStatus.
                Action_OnGrid(TAction.GenerateQueueSummaryReport, TActionScope.AllInSpecificStatus);
            }
            else
            {
                MessageBox.ShowMessage.Error(rcQueueUI.Error_NoJobForGenerateReport, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Event Handler for Pause and Resume btn in the popup menu.
        /// </summary>
        private void btnPauseAndResume_PopUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same state logic as the toolbar Pause/Resume button. Both handlers must change
            // together, or the two buttons will act differently in the same state.
            if (PauseResumeStatus == TPauseResumeStatus.Default || PauseResumeStatus == TPauseResumeStatus.Resume)
            {
                this.Action_OnGrid(TAction.PauseAll, TActionScope.WholeGroup);
            }
            else if (PauseResumeStatus == TPauseResumeStatus.Pause)
            {
                this.Action_OnGrid(TAction.ResumeAll, TActionScope.WholeGroup);
            }
        }

        #endregion

        /// <summary>
        /// Perform concurrent action, Aborting, Deleting etc.
        /// </summary>
        /// <param name="aActionWantToPerform"></param>
        /// <param name="Keys"></param>
        /// <param name="aSearchingObjList"></param>
        /// <returns></returns>
        private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, ref List<TConcurrentSearchingObj> aSearchingObjList)
        {
            // The ref list is always replaced with a new empty list, so anything the caller passed
            // in is discarded. After the call it holds the searching objects built here.
            aSearchingObjList = new List<TConcurrentSearchingObj>();

            TConcurrentSearchingObj TheSearchingElement;
            ConcurrentSearchingRtn CheckResult = ConcurrentSearchingRtn.FoundAndCanProcess;

            // An empty key list returns InputSomethingWrong without contacting the concurrency
            // manager and without showing any message.
            if (Keys.Count <= 0)
            {
                CheckResult = ConcurrentSearchingRtn.InputSomethingWrong;

                return CheckResult;
            }


            #region building the allowed action
            // Each case builds one TConcurrentSearchingObj per key list, tagged with the
            // TJobProcessing value for that action and a ConcurrentAction mode. The whole list is
            // then submitted in one ConcurrentManipulationWithCounting call. An action with no
            // case here, such as ResumeAll, returns FoundAndCanProcess with an empty list.
            switch (aActionWantToPerform)
            {
                case TAction.AddJob:

                    // Adding uses SetProcessing, as do aborting, scanning and pausing below.
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        // add action, so the user can't add if the job and scanningjob ongoing
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.AddingJobs), ConcurrentAction.SetProcessing);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);

                    break;
                case TAction.AbortJob:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.AbortingJob), ConcurrentAction.SetProcessing);
                        aSearchingObjList.Add(TheSearchingElement);
                    }

                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.DeleteJob:

                    // Deleting uses ConcurrentAction.Delete; returning, sending and both reports
                    // also use Delete.
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        // delete action, so the user can't delete the job being processed by EXE, or straitperform obtimize
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.Deleting), ConcurrentAction.Delete);
                        aSearchingObjList.Add(TheSearchingElement);
                    }

                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.ScanJob:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        // user perform scan for all, job and/orscanning job cant be active, but job might be aborting
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.WaitingForScan), ConcurrentAction.SetProcessing);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.ChangeJobUserComment:

                    // Comment changes use ConcurrentAction.Normal, as do source viewing,
                    // bind-variable input and the schema and status checks below.
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        // change comment allooed when job is being processed by EXE or Checking (not started by user)
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.UpdateUserComment_Job), ConcurrentAction.Normal);
                        aSearchingObjList.Add(TheSearchingElement);
                    }

                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.ChangeSQLUserComment:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        // change comment allooed when job is being processed by EXE or Checking (not started by user)
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.UpdateUserComment_SQL), ConcurrentAction.Normal);
                        aSearchingObjList.Add(TheSearchingElement);
                    }

                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.ShowSource:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.ViewSource), ConcurrentAction.Normal);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.UpdateBindVar_JobLevel:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        //As Bind Var not suitable to apply to all, so, we test it, no choice

                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.InputBindVar_Job), ConcurrentAction.Normal);
                        aSearchingObjList.Add(TheSearchingElement);
                    }

                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);

                    break;
                case TAction.ReturnJob:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        // ReturnJob is the only case that passes an explicit status,
                        // TOptQStatus.None, to TConcurrentObj.
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.ReturnJobRequest,TOptQStatus.None), ConcurrentAction.Delete);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;


                case TAction.SendToUIA:
                // Both send actions fall through to the same loop and the same SendingToUIAorAIM
                // tag.
                case TAction.SendToAIM:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.SendingToUIAorAIM), ConcurrentAction.Delete);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);

                    break;

                case TAction.GenerateQueueJobReport:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.GeneratingJobReport), ConcurrentAction.Delete);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.GenerateQueueSummaryReport:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                    
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.GeneratingSummaryReport), ConcurrentAction.Delete);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.PauseAll:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.Pausing), ConcurrentAction.SetProcessing);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.UpdateBindVar_SQLLevel:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        //As Bind Var not suitable to apply to all, so, we test it, no choice
                        
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.InputBindVar_SQL), ConcurrentAction.Normal);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.UpdateBindVarWithStartExe_SQLLevel:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        //As Bind Var not suitable to apply to all, so, we test it, no choice
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.InputBindVar_WithStartExeSQLLevel), ConcurrentAction.Normal);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.CheckAllowed_ChangeJobParsingSchema:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        // Called from the schema editor with a single key list, giving exactly one
                        // Normal entry.
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.CheckAllowed_SettingJobParsingSchema), ConcurrentAction.Normal);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.CheckProgressBar:

                    // CheckProgressBar pairs Keys[i] with the i-th tag of a two-item list: the
                    // first key gets WaitingForJobAnalysis and the second gets
                    // WaitingForRemoteQueReceiveJob. Keys must therefore hold at most two entries,
                    // or the index runs past the list.
                    TListOfJobProcessing l_TListOfJobProcessing = new TListOfJobProcessing();
                    l_TListOfJobProcessing.ListOfElement.Add(TJobProcessing.WaitingForJobAnalysis);
                    l_TListOfJobProcessing.ListOfElement.Add(TJobProcessing.WaitingForRemoteQueReceiveJob);

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], l_TListOfJobProcessing.ListOfElement[i]), ConcurrentAction.Normal);
                        aSearchingObjList.Add(TheSearchingElement);
                    }

                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                case TAction.CheckEnable_JobToolBarButton:

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        TheSearchingElement = new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], TJobProcessing.CheckEnable_JobToolBarButtons), ConcurrentAction.Normal);
                        aSearchingObjList.Add(TheSearchingElement);
                    }
                    CheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;
            }
            #endregion

            // A message is shown only for FoundButCanNotProcess. CheckProgressBar and
            // CheckEnable_JobToolBarButton stay silent, PauseAll gets its own pause/resume
            // message, and every other action gets the generic concurrency message.
            if ((CheckResult == ConcurrentSearchingRtn.FoundButCanNotProcess))
            {
                switch (aActionWantToPerform)
                {
                    case TAction.CheckProgressBar:

                        break;

                    case TAction.CheckEnable_JobToolBarButton:

                        break;

                    case TAction.PauseAll:

                        MessageBox.ShowMessage.Error(rcQueueUI.Error_ConcurrentAction_PauseAndResume, MessageBoxButtons.OK);
                        break;
                    default:

                        MessageBox.ShowMessage.Error(rcQueueUI.Error_ConcurrentAction_Content, rcQueueUI.Error_ConcurrentAction_Header, MessageBoxButtons.OK);
                        break;

                }                
            }           

            return CheckResult;
        }

        /// <summary>
        /// Check whether the selected one is allowed
        /// </summary>
        /// <param name="aAction"></param>
        /// <param name="aSelectAction"></param>
        /// <param name="gp"></param>
        /// <returns></returns>
        private bool GetScopeGroup(TAction aAction, TActionScope aSelectAction, out QueueGroup gp)
        {
            // The UI components are disabled here, and this method contains no matching re-enable
            // call.
            if (this.IsHandleCreated == true)
            {
                this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new object[] { (bool)false });
            }

            // gp starts as the current group, and jobs accepted by the loop are appended to it.
            gp = new QueueGroup(this.CurrGroupID, null);

            JobInfo JobForAction;

            // check whether anything is valid and concurrent existence
            List<string> Keys = new List<string>();
            List<TConcurrentSearchingObj> TmpSearchingTConcurrentSearchingObjList = new List<TConcurrentSearchingObj>();
            ConcurrentSearchingRtn CheckResult = ConcurrentSearchingRtn.FoundAndCanProcess;

            List<List<string>> AllKeys = new List<List<string>>();

            try
            {
                // GetRows yields the rows for the requested scope, using GetCurrentRowJob for row
                // lookup. A missing, detached or deleted row stops the whole method with false.
                foreach (DataRow drRow in GridMultiSelectBehavior.GetRows<DataRow>(this.grdViewJobList, aSelectAction, GetCurrentRowJob))
                {
                    if (drRow == null || drRow.RowState == DataRowState.Detached || drRow.RowState == DataRowState.Deleted)
                    {
                        return false;
                    }

                    // Keys is fresh for each row, but AllKeys keeps growing, so each call gets the
                    // keys of every row seen so far. With rows A, B and C the calls receive [A],
                    // then [A, B], then [A, B, C].
                    Keys = new List<string>();
                    CheckResult = ConcurrentSearchingRtn.FoundAndCanProcess;

                    Keys.Add(CurrGroupID);
                    Keys.Add(drRow[colJobID].ToString());

                    AllKeys.Add(Keys);

                    CheckResult = this.IsActionAllowed(aAction, AllKeys, ref TmpSearchingTConcurrentSearchingObjList);

                    // On refusal the method returns false at once, leaving gp holding only the
                    // jobs accepted before this row.
                    if (CheckResult == ConcurrentSearchingRtn.FoundButCanNotProcess || CheckResult == ConcurrentSearchingRtn.InputSomethingWrong)
                    {
                        return false;
                    }
                                     

                    // The job is looked up by its ID from the row. A locked job shows the
                    // job-level error and returns false.
                    JobForAction = GetJobInfoFromID((string)(drRow[colJobID]));

                    if (this.IsJobLocked(JobForAction) == true)
                    {
                        MessageBox.ShowMessage.Error(rcQueueUI.TError_OpeninginSQLab_Job_Content, rcQueueUI.TError_OpeninginSQLab_Job_Header);
                        return false;
                    }

                    gp.GroupJobs.AllJobInfos.Add(JobForAction);
                }
            }
            finally
            {
                // The finally block only clears the local list reference, whether the loop ends
                // early or not.
                if (TmpSearchingTConcurrentSearchingObjList != null) { TmpSearchingTConcurrentSearchingObjList = null; }
            }

            // True means every row in scope passed. An empty scope also returns true, with no jobs
            // added to gp.
            return true;
        }


    }
}
