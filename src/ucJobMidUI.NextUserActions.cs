/*
 * Handles the toolbar's "next user action" buttons for the SQL list grid. One button moves the
 * focus to the first SQL whose status still needs the user. Two buttons gather bind variable
 * values for the focused SQL through a dialog and send them to the controller, one of them also
 * asking for execution. Two buttons send the focused SQL to the controller dispatcher to be
 * optimized. The bind variable paths run the same sequence: a single-selection guard, a
 * concurrency check, a connection check and a lock check, then a controller round trip and a grid
 * refresh.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using System.Collections.Generic;
using System.Collections;
using DevExpress.XtraPrinting;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.AutoCaptureBindVariable;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common.Business;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Common.Business.LicenseManagement;
using Quest.Tuning.Common.Business.SQLValidationFeature;
using Quest.Tuning.Common.Business.WorkLoadOptimization;
using Quest.Tuning.Common.Business.WorkLoadOptimization.BindVariable;
using Quest.Tuning.Common.Business.WorkLoadOptimization.SQLAnalysis;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using Quest.Tuning.Common.Business.CollectUserStatistics;


namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI : Quest.Tuning.Common.AsyncOnSizeChangedBaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {

        #region btnNextUserAction


        /// <summary>
        /// Scans the SQL list's data rows from the top and focuses the first one whose status is in
        /// the listed set. For example, if rows 0 and 1 have other statuses and row 2 is OptError,
        /// the focus moves to 2 and the scan stops. If no row matches, or the view is null, the
        /// focus stays where it was.
        /// </summary>
        private void btnNextUserAction_GoFirstRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.JobMidUI_EnableUIComponent(false);
                DevExpress.XtraGrid.Views.Grid.GridView theView = gridViewSQList;
                if (theView != null)
                {
                    for (int i = 0; i < theView.DataRowCount; i++)
                    {
                        DataRow curRow = theView.GetDataRow(i);
                        // The matching statuses are: waiting for or running optimization while an
                        // option is false or bind values are missing; waiting for execution under
                        // the same conditions; or an aborted or failed optimization or execution.
                        if ((TOptQStatus)curRow[colSQLStatus] == TOptQStatus.WaitForOptOptionFalseNoBindVar ||
                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.WaitForOptOptionFalse ||
                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.WaitForOptNoBindVar ||
                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.OptimizingOptionFalseNoBindVar ||
                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.OptimizingOptionFalse ||
                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.OptimizingNoBindVar ||

                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.WaitForExeOptionFalseNoBindVar ||
                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.WaitForExeOptionFalse ||
                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.WaitForExeNoBindVar ||

                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.OptAbort ||
                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.OptError ||
                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.ExeAbort ||
                            (TOptQStatus)curRow[colSQLStatus] == TOptQStatus.ExeError)
                        {
                            // Only the first match gets the focus; break stops the scan from
                            // moving it to a later row.
                            theView.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            finally
            {
                this.JobMidUI_EnableUIComponent(false);
            }

        }


        /// <summary>
        /// Collects bind variable values for the focused SQL and stores them with the controller.
        /// The call order matters: each guard below returns early and leaves the grid unchanged.
        /// The last step is the controller's ScanSQL_InputBindVars action, and each job it returns
        /// is written back into the grid's data set.
        /// </summary>
        private void btnNextUserAction_InputBindVar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Returns when the selection spans more than one row, since everything below works
                // on the focused row alone.
                if (GridMultiSelectBehavior.WarningSingleOnly(gridViewSQList)) return;

                QueueGroup currUIGp = new QueueGroup(CurrGroupID);

                this.JobMidUI_EnableUIComponent(false);
                System.Data.DataRow theRow = gridViewSQList.GetDataRow(gridViewSQList.FocusedRowHandle);
                // The focused handle may not map to a live row, so a null, detached or deleted row
                // ends the click before any controller work.
                if (theRow == null || theRow.RowState == DataRowState.Detached || theRow.RowState == DataRowState.Deleted) return;


                List<string> msgBindingPara_gpid_jobid_sqlid = new List<string>();
                List<TConcurrentSearchingObj> detailI = new List<TConcurrentSearchingObj>();
                ConcurrentSearchingRtn ret = ConcurrentSearchingRtn.Unknown;

                List<List<string>> oneParaForAll = new List<List<string>>();
                // The concurrency check takes a list of [group id, job id, SQL id] entries; here
                // the list holds a single entry for the focused SQL.
                msgBindingPara_gpid_jobid_sqlid.Add(CurrGroupID);
                msgBindingPara_gpid_jobid_sqlid.Add(CurrJobID);
                msgBindingPara_gpid_jobid_sqlid.Add(theRow[colSQLID].ToString());
                oneParaForAll.Add(msgBindingPara_gpid_jobid_sqlid);

                // A Disable result, given directly or after the user confirms an information
                // message, means another running operation conflicts with a bind variable update
                // at SQL level.
                ret = IsActionAllowed(TAction.UpdateBindVar_SQLLevel, oneParaForAll, ref detailI);
                if (ret == ConcurrentSearchingRtn.Disable || ret == ConcurrentSearchingRtn.DisableAfterInfoConfirm_Disable)
                {
                    return;
                }

                // Stops before any controller call when the execution connection profile fails its
                // connection check.
                if (DBAccessHelper(this.FCurrExeConnectionProfile).CheckConnection() == false) return;


                List<string> sqlids = new List<string>();
                sqlids.Add(theRow[this.colSQLID].ToString());
                JobInfo curJobInRow = GetJobAndSQLFromID(sqlids);
                // A locked job gets an error message and is not passed on to the controller.
                if (IsJobLocked(curJobInRow))
                {
                    ShowMessage.Error(rcQueueUI.TErr_OpeninginSQLab_SQL_Content, rcQueueUI.TErr_OpeninginSQLab_SQL_Header, MessageBoxButtons.OK);
                    return;
                }
                currUIGp.GroupJobs.AllJobInfos.Add(curJobInRow);

                // The controller's GetBindVars action returns a group with the bind variable data
                // filled in, or null; both null and an empty job list end the click with an
                // information message.
                currUIGp = (QueueGroup)this.ExecuteInController((TQueueUIActions.GetBindVars), currUIGp);

                if (currUIGp == null || currUIGp.GroupJobs.AllJobInfos.Count == 0)
                {
                    ShowMessage.Information(rcQueueUI.Information_NoJobsNeedInputBindVar, MessageBoxButtons.OK);
                    return;
                }

                QueueGroup jobsAfterflt = currUIGp;
                // A fresh group for the same group id is filled only with jobs that pass the bind
                // variable status test, so jobs that the test rejects never reach the dialog.
                currUIGp = new QueueGroup(CurrGroupID);
                for (int m = 0; m < jobsAfterflt.GroupJobs.AllJobInfos.Count; m++)
                {
                    if (jobsAfterflt.getJobsList()[0].BindVarStatus == TBindVarStatus.ValuesFilled
                        || jobsAfterflt.getJobsList()[0].BindVarStatus == TBindVarStatus.ValuesRequested)
                    {
                        currUIGp.GroupJobs.AllJobInfos.Add(jobsAfterflt.getJobsList()[m]);
                    }
                }

                // The filtered group can be empty even though the controller returned jobs, so the
                // information message is shown again in that case.
                if (currUIGp == null || currUIGp.GroupJobs.AllJobInfos.Count == 0)
                {
                    ShowMessage.Information(rcQueueUI.Information_NoJobsNeedInputBindVar, MessageBoxButtons.OK);
                    return;
                }


                // Loads stored values into the group before the dialog opens; setHashFromBindVar
                // after OK writes the edited values back the other way.
                setBindVarFromHash(currUIGp);

                using (frmBindVariablesForJob frm = new frmBindVariablesForJob(this, currUIGp))
                {
                    // Connects the dialog to the auto-capture bind variable feature for this group
                    // before the dialog is shown.
                    QueueBaseUI.AutoCaptureBindVarMidUI.LinkUpAutoCaptureBindVar(currUIGp, frm);

                    // The Guid from the enter event identifies this session, and the exit event
                    // below reports it. The exit event is sent after either OK or cancel, but not
                    // if an exception is thrown in between.
                    Guid inputbindvariableeventid = UserStatisticsCollector.Instance.SendFeatureEnterEvent("BatchOptimizeSQL", "SettingBindVariables");

                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // After OK, the dialog's group with the entered values replaces the
                        // filtered group for every step that follows.
                        currUIGp = frm.GetJobGpWithBindVar();
                        setHashFromBindVar(currUIGp);

                        foreach (JobInfo jobInfo in currUIGp.GroupJobs.AllJobInfos)
                        {
                            foreach (ScanedSQL scanedSQL in jobInfo.ScanSQL.Values)
                            {
                                // Each scanned SQL overwrites the panel, so the panel ends up
                                // showing the last SQL visited. A SQL with no bind variables sets
                                // the panel to null rather than to an empty list.
                                this.ucBindVariablesInfo1.BindVars = scanedSQL.BindVars.Count > 0 ? scanedSQL.BindVars : null;
                            }
                        }
                        UsageStatistics_BatchOptimize_InputBindVars_SQL();
                        QueueGroup newCurrUIGp_After_FileOpen = (QueueGroup)ExecuteInController((new TCommandWithCallerID(TQueueUIActions.ScanSQL_InputBindVars, TQueueUserControl.ucQueueMid)), currUIGp);
                        // Called with the controller's result before the null check, so it also
                        // receives a null group.
                        this.Return_UpdateConcurrent(newCurrUIGp_After_FileOpen);
                        if (newCurrUIGp_After_FileOpen != null)
                        {
                            for (int i = 0; i < newCurrUIGp_After_FileOpen.GroupJobs.AllJobInfos.Count; i++)
                            {
                                JobInfo curUpdatedJob = newCurrUIGp_After_FileOpen.getJobsList()[i];
                                // Control.Invoke needs a window handle; without this check, a grid
                                // that has not created its handle would throw instead of skipping
                                // the refresh.
                                if (curUpdatedJob != null && grdSQLList.IsHandleCreated)
                                {
                                    // Each updated job is written into the grid's data set on the
                                    // grid's UI thread through DataSet_UpdateScannedSQLs.
                                    grdSQLList.Invoke(new delegate_ProcWithOneArg(DataSet_UpdateScannedSQLs), new object[] { curUpdatedJob });
                                }
                            }
                        }
                    }

                    UserStatisticsCollector.Instance.SendFeatureExitEvent(inputbindvariableeventid, "BatchOptimizeSQL", "SettingBindVariables");
                }
            }
            finally
            {
                // The UI components are set in this finally block on every exit, including the
                // early returns above.
                this.JobMidUI_EnableUIComponent(false);
            }

        }

        /// <summary>
        /// Follows the same guard, filter and dialog sequence as the bind variable input button.
        /// The differences are the concurrency action, which also covers starting execution, and
        /// the controller command, ScanSQL_InputBindVarsExe. The bind variable panel and the usage
        /// statistics call are not updated on this path.
        /// </summary>
        private void btnNextUserAction_InputBindVarAndExe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (GridMultiSelectBehavior.WarningSingleOnly(gridViewSQList)) return;

                QueueGroup currUIGp = new QueueGroup(this.CurrGroupID, null);
                this.JobMidUI_EnableUIComponent(false);
                System.Data.DataRow theRow = gridViewSQList.GetDataRow(gridViewSQList.FocusedRowHandle);
                if (theRow == null || theRow.RowState == DataRowState.Detached || theRow.RowState == DataRowState.Deleted) return;

                List<string> msgBindingPara_gpid_jobid_sqlid = new List<string>();
                List<TConcurrentSearchingObj> detailI = new List<TConcurrentSearchingObj>();
                ConcurrentSearchingRtn ret = ConcurrentSearchingRtn.Unknown;

                List<List<string>> oneParaForAll = new List<List<string>>();
                msgBindingPara_gpid_jobid_sqlid.Add(CurrGroupID);
                msgBindingPara_gpid_jobid_sqlid.Add(CurrJobID);
                msgBindingPara_gpid_jobid_sqlid.Add(theRow[colSQLID].ToString());
                oneParaForAll.Add(msgBindingPara_gpid_jobid_sqlid);

                // The concurrency action differs from the plain input button, so a conflict with
                // execution can block this button while the other stays allowed.
                ret = IsActionAllowed(TAction.UpdateBindVarWithStartExe_SQLLevel, oneParaForAll, ref detailI);
                if (ret == ConcurrentSearchingRtn.Disable || ret == ConcurrentSearchingRtn.DisableAfterInfoConfirm_Disable)
                {
                    return;
                }

                if (DBAccessHelper(this.FCurrExeConnectionProfile).CheckConnection() == false) return;


                List<string> sqlids = new List<string>();
                sqlids.Add(theRow[this.colSQLID].ToString());
                JobInfo curJobInRow = GetJobAndSQLFromID(sqlids);
                if (IsJobLocked(curJobInRow))
                {
                    ShowMessage.Error(rcQueueUI.TErr_OpeninginSQLab_SQL_Content, rcQueueUI.TErr_OpeninginSQLab_SQL_Header, MessageBoxButtons.OK);
                    return;
                }
                currUIGp.GroupJobs.AllJobInfos.Add(curJobInRow);

                currUIGp = (QueueGroup)this.ExecuteInController((TQueueUIActions.GetBindVars), currUIGp);

                if (currUIGp == null || currUIGp.GroupJobs.AllJobInfos.Count == 0)
                {
                    ShowMessage.Information(rcQueueUI.Information_NoJobsNeedInputBindVar, MessageBoxButtons.OK);
                    return;
                }

                QueueGroup jobsAfterflt = currUIGp;

                currUIGp = new QueueGroup(CurrGroupID, null);
                for (int m = 0; m < jobsAfterflt.GroupJobs.AllJobInfos.Count; m++)
                {
                    if (jobsAfterflt.getJobsList()[0].BindVarStatus == TBindVarStatus.ValuesFilled
                        || jobsAfterflt.getJobsList()[0].BindVarStatus == TBindVarStatus.ValuesRequested)
                    {
                        currUIGp.GroupJobs.AllJobInfos.Add(jobsAfterflt.getJobsList()[m]);
                    }
                }

                if (currUIGp == null || currUIGp.GroupJobs.AllJobInfos.Count == 0)
                {
                    ShowMessage.Information(rcQueueUI.Information_NoJobsNeedInputBindVar, MessageBoxButtons.OK);
                    return;
                }



                setBindVarFromHash(currUIGp);

                using (frmBindVariablesForJob frm = new frmBindVariablesForJob(this, currUIGp))
                {
                    QueueBaseUI.AutoCaptureBindVarMidUI.LinkUpAutoCaptureBindVar(currUIGp, frm);

                    Guid inputbindvariableeventid = UserStatisticsCollector.Instance.SendFeatureEnterEvent("BatchOptimizeSQL", "SettingBindVariables");

                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        currUIGp = frm.GetJobGpWithBindVar();
                        setHashFromBindVar(currUIGp);
                        // When no controller delegate is attached, the entered values are saved to
                        // the hash, but nothing is sent and the grid is not refreshed.
                        if (null != this.BaseUserControlObj.ExecuteInController)
                        {
                            QueueGroup newCurrUIGp_After_FileOpen = (QueueGroup)ExecuteInController((new TCommandWithCallerID(TQueueUIActions.ScanSQL_InputBindVarsExe, TQueueUserControl.ucQueueMid)), currUIGp);
                            this.Return_UpdateConcurrent(newCurrUIGp_After_FileOpen);
                            if (newCurrUIGp_After_FileOpen != null)
                            {
                                for (int i = 0; i < newCurrUIGp_After_FileOpen.GroupJobs.AllJobInfos.Count; i++)
                                {
                                    JobInfo curUpdatedJob = newCurrUIGp_After_FileOpen.getJobsList()[i];
                                    if (curUpdatedJob != null && grdSQLList.IsHandleCreated)
                                    {
                                        grdSQLList.Invoke(new delegate_ProcWithOneArg(DataSet_UpdateScannedSQLs), new object[] { curUpdatedJob });
                                    }
                                }
                                // Clears the local reference once every returned job has been
                                // written to the grid.
                                newCurrUIGp_After_FileOpen = null;
                            }
                        }
                    }

                    UserStatisticsCollector.Instance.SendFeatureExitEvent(inputbindvariableeventid, "BatchOptimizeSQL", "SettingBindVariables");
                }
            }
            finally
            {
                this.JobMidUI_EnableUIComponent(false);
            }
        }

        /// <summary>
        /// Builds a group from the current job and the scanned SQL on the focused row, then queues
        /// the controller's ScanSQL_Optimize action through the dispatcher. The finally block turns
        /// the UI components back on whether the dispatch runs or is skipped.
        /// </summary>
        private void btnNextUserAction_OptSQL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                {
                    JobInfo curJob = this.GetJobInfo();
                    GridView subV = this.gridViewSQList;
                    ScanedSQL tmpSQL = GetScannedSQLFromRowHandle(subV, subV.FocusedRowHandle);

                    // Adds the focused SQL to the job's ScanSQL collection under its SQL id, so
                    // the dispatched group carries that SQL.
                    curJob.ScanSQL.Add(tmpSQL.SQLID, tmpSQL);

                    QueueGroup theGp = new QueueGroup(CurrGroupID, curJob);
                    // With no dispatcher delegate attached, nothing is queued and only the finally
                    // block runs.
                    if (null != this.BaseUserControlObj.ExecuteInController_Dispatcher)
                    {
                        this.ExecuteInController_Dispatcher((TQueueUIActions.ScanSQL_Optimize), theGp);
                    }
                }
            }
            finally
            {
                this.JobMidUI_EnableUIComponent(true);
            }
        }

        /// <summary>
        /// Performs the same steps as the optimize button: the focused SQL is added to the current
        /// job and the same ScanSQL_Optimize action is dispatched for it.
        /// </summary>
        private void btnNextUserAction_OptSQLAgain_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                JobInfo curJob = this.GetJobInfo();
                GridView subV = this.gridViewSQList;
                ScanedSQL tmpSQL = GetScannedSQLFromRowHandle(subV, subV.FocusedRowHandle);

                curJob.ScanSQL.Add(tmpSQL.SQLID, tmpSQL);

                QueueGroup theGp = new QueueGroup(CurrGroupID, curJob);
                if (null != this.BaseUserControlObj.ExecuteInController_Dispatcher)
                {
                    // Dispatches the same action as the first optimize button, so both buttons
                    // lead to an identical controller request.
                    this.ExecuteInController_Dispatcher((TQueueUIActions.ScanSQL_Optimize), theGp);
                }
            }
            finally
            {
                // Turns the UI components back on even if an exception is thrown while building
                // the group.
                this.JobMidUI_EnableUIComponent(true);
            }
        }

        #endregion
    }


}
