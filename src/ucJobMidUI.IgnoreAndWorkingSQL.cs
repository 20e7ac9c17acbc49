/*
 * Handles SQL-level user actions in the job panel's scanned-SQL grid, along with the helpers
 * around them. Button handlers read the focused grid row and build a QueueGroup for the current
 * group and job. They pass it to the controller through ExecuteInController and push the returned
 * data back into the grid, the status bar and the other queue panels. Before an action runs,
 * IsActionAllowed registers concurrency keys through QueueBaseUI and turns a DeadLock result into
 * an error message; CheckCurrentGroupPauseStatus uses the same mechanism to probe whether the
 * group is pausing or paused. Other helpers load source or SQL text, drive the looping progress
 * bar, set hover cursors and tooltips, and move focus to the first row in a chosen status.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;

using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;

using Quest.Tuning.Common;
using Quest.Tuning.Common.DataSetTable;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Foundation.Threading;
using Quest.Tuning.Common.LocalStore;
using Quest.Tuning.Common.UserControls;
using Quest.Tuning.Common.Utility.Debugging;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.TraceCollection;
using Quest.Tuning.Common.Resource.PromoteSense;
using TraceRecord = Quest.Tuning.Common.TraceCollection.TraceRecord;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Queue;
using Quest.Tuning.Queue.Common;
using Quest.Tuning.Queue.GroupUI;
using Quest.Tuning.Queue.DataSet;
using Quest.Tuning.Queue.Resources;
using Quest.Tuning.Queue.UItoUIAction;

using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Settings;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        #region Action

        /// <summary>
        /// Lets the user enter bind variables for the focused SQL and then sends it for scanning
        /// with those values. The steps run in this order: concurrency check, connection check, job
        /// lock check, fetching bind variables from the controller, showing the dialog, and finally
        /// sending the result back and refreshing the affected rows.
        /// </summary>
        private void btnNextUserAction_InputBindVarAndPreExe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Every early return below passes through the finally block, so the controls disabled
            // further down are re-enabled whichever way the method leaves.
            try
            {
                // Only one selected row is supported; WarningSingleOnly returning true means a
                // multi-selection was found, and the action stops before anything is disabled.
                if (GridMultiSelectBehavior.WarningSingleOnly(this.gridViewSQList, GridMultiSelectBehavior.WarningType.StatsQueueUI)) return;

                // Empty container for the current group; the fully loaded job is added to it
                // before the controller is asked for bind variables.
                QueueGroup LocRtn = new QueueGroup(CurrGroupID, null);

                // Controls stay disabled until the finally block, so no second action can be
                // started on the grid while this one runs.
                this.JobMidUI_EnableUIComponent(false);

                //===== Check current state
                DataRow LocRow = this.gridViewSQList.GetDataRow(this.gridViewSQList.FocusedRowHandle);

                // A row removed from its table cannot be read, so the action ends here and the
                // finally block re-enables the controls.
                if (LocRow == null || LocRow.RowState == DataRowState.Detached
                                   || LocRow.RowState == DataRowState.Deleted) return;

                // Builds the concurrency key for one SQL in the order group, job, SQL ID; for
                // example group "G1", job "J7" and SQL "42" give the single key list [G1, J7, 42].
                List<string> LocKeys = new List<string>();
                List<TConcurrentSearchingObj> LocSearchingObjList = new List<TConcurrentSearchingObj>();

                ConcurrentSearchingRtn LocRtnStatus = ConcurrentSearchingRtn.Found;
                List<List<string>> LocKeyList = new List<List<string>>();
                LocKeys.Add(CurrGroupID);
                LocKeys.Add(CurrJobID);
                LocKeys.Add(LocRow[this.colSQLID].ToString());
                LocKeyList.Add(LocKeys);

                // IsActionAllowed already shows the error message on DeadLock, so this caller only
                // has to stop. It also leaves LocSearchingObjList null when it returns.
                LocRtnStatus = IsActionAllowed(TAction.UpdateBindVarWithStartExe_SQLLevel, LocKeyList, ref LocSearchingObjList);

                //===== WARNING
                if (LocRtnStatus == ConcurrentSearchingRtn.DeadLock ||
                    LocRtnStatus == ConcurrentSearchingRtn.NotFound) return;

                //===== Check connection
                if (!DBAccessHelper(FCurrExeConnectionProfile).CheckConnection()) return;

                //|| JobInfo gets all loaded fields like bind
                List<string> LocIDList = new List<string>();
                LocIDList.Add(LocRow[this.colSQLID].ToString());

                // Loads the job with all of its fields, including bind data, for the listed SQL
                // IDs; here the list holds only the focused SQL.
                JobInfo LocJobInfoWithAllFields = GetJobAndSQLFromID(LocIDList);

                // A locked job must not be edited, so the same error text used when opening in the
                // SQL lab is shown.
                if (IsJobLocked(LocJobInfoWithAllFields))
                {
                    ShowMessage.Error(rcQueueUI.TErr_OpeninginSQLab_SQL_Content, rcQueueUI.TErr_OpeninginSQLab_SQL_Header,
                                                            MessageBoxButtons.OK);
                    return;
                }

                LocRtn.GroupJobs.AllJobInfos.Add(LocJobInfoWithAllFields);

                //===== Get info from Dispatcher
                LocRtn = (QueueGroup)base.ExecuteInController(TQueueUIActions.GetBindVars, LocRtn);
                // The controller's answer replaces LocRtn; a null answer or one with no jobs means
                // there are no bind variables to enter.
                if (LocRtn == null || LocRtn.GroupJobs.AllJobInfos.Count == 0)
                {
                    ShowMessage.Information(rcQueueUI.Information_NoJobsNeedInputBindVar, MessageBoxButtons.OK);
                    return;
                }

                // Keeps the controller result and rebuilds LocRtn with only the jobs whose
                // bind-variable status is ValuesFilled or ValuesRequested; jobs in any other
                // status are left out of the dialog.
                QueueGroup LocTemp = LocRtn;

                LocRtn = new QueueGroup(CurrGroupID, null);

                for (int i = 0; i < LocTemp.GroupJobs.AllJobInfos.Count; i++)
                {
                    if (LocTemp.getJobsList()[i].BindVarStatus == TBindVarStatus.ValuesFilled ||
                        LocTemp.getJobsList()[i].BindVarStatus == TBindVarStatus.ValuesRequested)
                    {
                        LocRtn.GroupJobs.AllJobInfos.Add(LocTemp.getJobsList()[i]);
                    }
                }

                // If the filter removed every job, the user gets the same notice as when the
                // controller returned nothing.
                if (LocRtn == null || LocRtn.GroupJobs.AllJobInfos.Count == 0)
                {
                    ShowMessage.Information(rcQueueUI.Information_NoJobsNeedInputBindVar, MessageBoxButtons.OK);
                    return;
                }

                //===== Add Hash Code
                setBindVarFromHash(LocRtn);

                // The dialog is disposed when the using block ends, whether the user confirms or
                // cancels.
                using (frmBindVariablesForJob LocUI = new frmBindVariablesForJob(this, LocRtn))
                {
                    // Connects automatic bind-variable capture to this dialog and group before the
                    // dialog opens.
                    QueueBaseUI.AutoCaptureBindVarMidUI.LinkUpAutoCaptureBindVar(LocRtn, LocUI);

                    //===== Update UsageStatistics
                    Guid timeId = UserStatisticsCollector.Instance.SendFeatureEnterEvent("BatchOptimizeSQL", "SettingBindVariables");
                    // The enter event above returns an id that the exit event after the dialog
                    // uses to pair the two; the exit event is sent after both OK and cancel.
                    if (LocUI.ShowDialog(this) == DialogResult.OK)
                    {
                        // The dialog returns the group holding the values the user entered, and it
                        // replaces LocRtn.
                        LocRtn = LocUI.GetJobGpWithBindVar();

                        //===== Add BindVar to grid
                        setHashFromBindVar(LocRtn);
                        // With no controller handler attached, the entered values are not sent and
                        // the grid is left unchanged.
                        if (BaseUserControlObj.ExecuteInController != null)
                        {
                            TQueueUIActions CmdName = TQueueUIActions.ScanSQL_InputBindVarsPreExe;
                            TQueueUserControl CallerID = TQueueUserControl.ucQueueMid;

                            // The command carries ucQueueMid as its caller ID, so the controller
                            // can tell which panel issued the scan request.
                            TCommandWithCallerID Cmd = new TCommandWithCallerID(CmdName, CallerID);

                            // The controller answers with the scanned jobs; a null answer leaves
                            // the grid unchanged.
                            QueueGroup LocInputBindvars_Rtn = (QueueGroup)ExecuteInController(Cmd, LocRtn);

                            //===== Update only current row
                            if (LocInputBindvars_Rtn != null)
                            {
                                // Each returned job is sent to the UI on its own: the one-job
                                // container is cleared and refilled on every pass, so each
                                // ScanSQLList_Update call carries exactly one job. Three returned
                                // jobs give three updates, in order.
                                QueueGroup LocScanned_OneRow = new QueueGroup(CurrGroupID, null);
                                for (int i = 0; i < LocInputBindvars_Rtn.GroupJobs.AllJobInfos.Count; i++)
                                {
                                    LocScanned_OneRow.GroupJobs.AllJobInfos.Clear();
                                    LocScanned_OneRow.GroupJobs.AllJobInfos.Add(LocInputBindvars_Rtn.getJobsList()[i]);

                                    if (LocScanned_OneRow != null)
                                        ExecuteInUIFromUserControl(TQueueControllerActions.ScanSQLList_Update, LocScanned_OneRow);
                                }
                            }
                        }
                    }

                    //===== Update UsageStatistics
                    UserStatisticsCollector.Instance.SendFeatureExitEvent(timeId, "BatchOptimizeSQL", "SettingBindVariables");
                }
            }
            finally
            {
                // Re-enables the controls disabled at the start, including after an exception.
                this.JobMidUI_EnableUIComponent(true);
            }
        }

        //===== Usage Trace
        //===== btnMarkAsUserIgnored button clicked
        private void UsageStatistics_BatchOptimize_MarkSQLAsUserIgnored()
        {
            // Records one usage event for the mark-as-ignored action.
            UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize MarkSQLAsUserIgnored");
        }

        /// <summary>
        /// Records the usage event first and then marks the focused SQL as ignored.
        /// </summary>
        private void btnMarkAsUserIgnored_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //===== Update UsageStatistics
            UsageStatistics_BatchOptimize_MarkSQLAsUserIgnored();

            MarkCurrentSQLAsUserIgnored();
        }

        /// <summary>
        /// Sets the focused SQL's status to IgnoredByUser through the controller, then refreshes
        /// the grid, the status bar and both group views with the controller's answer, in that
        /// order.
        /// </summary>
        private void MarkCurrentSQLAsUserIgnored()
        {
            // Applies the same single-selection guard as the bind-variable action.
            if (GridMultiSelectBehavior.WarningSingleOnly(this.gridViewSQList, GridMultiSelectBehavior.WarningType.StatsQueueUI)) return;

            //===== Get Main Grid info
            JobInfo LocJob = GetJobAndSQLFromRowHandle(TActionScope.RowOnly);

            //===== Create data template
            QueueGroup LocGroup = new QueueGroup(CurrGroupID, LocJob);

            //===== Job is locked, can not open in SQLab
            if (IsJobLocked(LocGroup.getJobsList()[0]))
            {
                ShowMessage.Error(rcQueueUI.TErr_OpeninginSQLab_SQL_Content, rcQueueUI.TErr_OpeninginSQLab_SQL_Header,
                                                        MessageBoxButtons.OK);
                return;
            }

            //===== Check
            if (LocGroup.getJobsList()[0] != null && LocGroup.getJobsList()[0].ScanSQL.Count > 0)
            {
                // Only the first scanned SQL of the job is changed, and only when the job has at
                // least one; otherwise the group is sent to the controller without a status
                // change.
                LocGroup.getJobsList()[0].GetFirst.ScanSQLStatus = TOptQStatus.IgnoredByUser;
            }

            //===== Return
            QueueGroup LocRtn = (QueueGroup)base.ExecuteInController(TQueueUIActions.ScanSQL_UpdateStatus, LocGroup);

            // Updates concurrency tracking from the controller's answer before the UI is
            // refreshed.
            Return_UpdateConcurrent(LocRtn);

            // The grid and job updates go through Invoke, which runs them on the control's UI
            // thread; a control without a window handle is skipped, because Invoke needs one.
            if (this.grdSQLList.IsHandleCreated)
                this.grdSQLList.Invoke(new delegate_ProcWithOneArg(DataSet_UpdateScannedSQLs), LocRtn);

            //===== Update status bar
            if (this.IsHandleCreated)
                this.Invoke(new delegate_ProcWithTwoArg(DataSet_UpdateJob), LocRtn, false);

            //===== Update Group node
            this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_UpdateGroupInfo,
                                                            TQueueUserControl.ucQueueTreeMid), LocRtn);

            // The same group update goes to the tree panel and then to the group panel, so both
            // views show the new status.
            this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_UpdateGroupInfo,
                                                            TQueueUserControl.ucQueueGroupMid), LocRtn);
            LocGroup = null;
        }

        #endregion Action

        #region Utility

        /// <summary>
        /// Builds one searching object per key list, all with the same processing kind, status and
        /// concurrent action, and appends them to the caller's list. QueueBaseUI then checks them
        /// all in one call. For example, two key lists for a delete give two objects, each with
        /// Deleting and ConcurrentAction.Delete.
        /// </summary>
        private ConcurrentSearchingRtn IsActionAllowedConcurrent(List<List<string>> Keys, ref List<TConcurrentSearchingObj> aSearchingObjList,
                                                                TJobProcessing aProc,
                                                                Object aStatus,
                                                                ConcurrentAction aAction)
        {
            //===== Create Searching keys
            for(int i = 0; i < Keys.Count; i++)
                aSearchingObjList.Add(new TConcurrentSearchingObj(new TConcurrentObj(Keys[i], aProc, aStatus), aAction));

            return QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
        }

        /// <summary>
        /// Maps the requested action to a concurrency registration and returns Found when it may go
        /// ahead, NotFound when a precondition fails, or DeadLock when it clashes. On DeadLock it
        /// shows the error message itself, so callers only need to stop.
        /// </summary>
        private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, ref List<TConcurrentSearchingObj> aSearchingObjList)
        {
            // Starts as Found, so actions marked as not applicable, and actions not listed in the
            // switch at all, are allowed without registering anything.
            ConcurrentSearchingRtn LocRtnStatus = ConcurrentSearchingRtn.Found;

            //===== Create Searching keys
            aSearchingObjList = new List<TConcurrentSearchingObj>();

            try
            {
                // An empty key list counts as nothing to act on.
                if (Keys.Count <= 0) return ConcurrentSearchingRtn.NotFound;

                switch (aActionWantToPerform)
                {
                    case TAction.AbortSQL:

                        LocRtnStatus = IsActionAllowedConcurrent(Keys, ref aSearchingObjList,
                                    TJobProcessing.AbortingSQL, TOptQStatus.None, ConcurrentAction.Update);
                        break;

                    case TAction.DeleteJob:

                        LocRtnStatus = IsActionAllowedConcurrent(Keys, ref aSearchingObjList,
                                    TJobProcessing.Deleting, null, ConcurrentAction.Delete);
                        break;

                    case TAction.ChangeSQLUserComment:

                        LocRtnStatus = IsActionAllowedConcurrent(Keys, ref aSearchingObjList,
                                    TJobProcessing.UpdateUserComment_SQL, null, ConcurrentAction.Manipulation);
                        break;

                    case TAction.SetBestAltCriteria:

                        //===== Check if group pausing or pause --> can not set best alt criteria
                        TOptQStatus LocOptQStatus = CheckCurrentGroupPauseStatus();

                        // Setting best-alternative criteria is refused while the group is pausing
                        // or paused; DeadLock is used here so that the general concurrency error
                        // is shown further down.
                        if (LocOptQStatus == TOptQStatus.GroupPausing || LocOptQStatus == TOptQStatus.GroupPause)
                        {
                            LocRtnStatus = ConcurrentSearchingRtn.DeadLock;
                            break;
                        }

                        LocRtnStatus = IsActionAllowedConcurrent(Keys, ref aSearchingObjList,
                                    TJobProcessing.SetBestAltCriteria, null, ConcurrentAction.Manipulation);
                        break;

                    // Every key list is checked: one shorter than two entries, or whose third
                    // entry matches an excluded type, makes the whole batch NotFound, and then
                    // nothing is registered. The loop does not stop early, so the result is the
                    // same whichever key fails.
                    case TAction.DoOptimize:

                        //===== For ECA
                        for (int x = 0; x < Keys.Count; x++)
                        {
                            if (Keys[x].Count < 2 ||
                                IsContainSQLType(InvalidClassificationType_SQL_DoOptimize, Keys[x][2]))
                            {
                                LocRtnStatus = ConcurrentSearchingRtn.NotFound;
                            }
                        }

                        if (LocRtnStatus == ConcurrentSearchingRtn.Found)
                        {
                            LocRtnStatus = IsActionAllowedConcurrent(Keys, ref aSearchingObjList,
                                    TJobProcessing.SendingToOptimize, null, ConcurrentAction.Update);
                        }
                        
                        break;

                    // Follows the same pattern as optimize: every selected SQL must be in one of
                    // the statuses allowed for execution, or none of them is registered.
                    case TAction.DoExecute:
                        //========== Check each selected SQL in correct state
                        for (int x = 0; x < Keys.Count; x++)
                        {
                            if (Keys[x].Count < 2 || 
                                !HasSQLInStatus(ValidOptStatus_SQL_Execute, Keys[x][2].ToString()))
                            {
                                LocRtnStatus = ConcurrentSearchingRtn.NotFound;
                            }
                        }

                        if (LocRtnStatus == ConcurrentSearchingRtn.Found)
                        {
                            LocRtnStatus = IsActionAllowedConcurrent(Keys, ref aSearchingObjList,
                                    TJobProcessing.SendingToExecute, null, ConcurrentAction.Update);
                        }
                        break;

                    case TAction.ShowInSQLab:

                        LocRtnStatus = IsActionAllowedConcurrent(Keys, ref aSearchingObjList,
                                    TJobProcessing.ShowInSQLLab, null, ConcurrentAction.Manipulation);
                        break;

                    case TAction.UpdateBindVar_SQLLevel:

                        LocRtnStatus = IsActionAllowedConcurrent(Keys, ref aSearchingObjList,
                                    TJobProcessing.InputBindVar_SQL, null, ConcurrentAction.Manipulation);
                        break;

                    //===== LOC0002902
                    case TAction.UpdateBindVarWithStartExe_SQLLevel:
                        LocRtnStatus = IsActionAllowedConcurrent(Keys, ref aSearchingObjList,
                                    TJobProcessing.InputBindVar_WithStartExeSQLLevel, null, ConcurrentAction.Manipulation);
                        break;

                    // Each key list is paired with the processing kind at the same position in
                    // LocProcList: the first key gets None, the second gets StopProgressBarEvent
                    // and the third gets StopProgressBarEvent_AllJobs.
                    case TAction.CheckProgressBar:

                        TListOfJobProcessing LocProcList = new TListOfJobProcessing();
                        LocProcList.ListOfElement.Add(TJobProcessing.None);
                        LocProcList.ListOfElement.Add(TJobProcessing.StopProgressBarEvent);
                        LocProcList.ListOfElement.Add(TJobProcessing.StopProgressBarEvent_AllJobs);

                        TConcurrentSearchingObj LocTemp2;

                        for (int i = 0; i < Keys.Count; i++)
                        {
                            LocTemp2 = new TConcurrentSearchingObj(
                                new TConcurrentObj(Keys[i], LocProcList.ListOfElement[i], null), ConcurrentAction.Manipulation);

                            aSearchingObjList.Add(LocTemp2);
                        }

                        // Registered directly instead of through IsActionAllowedConcurrent,
                        // because each object here carries its own processing kind.
                        LocRtnStatus = QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);

                        break;

                    case TAction.CheckAllowed_ChangeSQLParsingSchema_Opt:
                        LocRtnStatus = IsActionAllowedConcurrent(Keys, ref aSearchingObjList,
                                    TJobProcessing.CheckAllowed_SettingSQLParsingSchema_Opt, null, ConcurrentAction.Manipulation);
                        break;

                    case TAction.CheckAllowed_ChangeSQLParsingSchema_Exe:
                        LocRtnStatus = IsActionAllowedConcurrent(Keys, ref aSearchingObjList,
                                    TJobProcessing.CheckAllowed_SettingSQLParsingSchema_Exe, null, ConcurrentAction.Manipulation);
                        break;

                    //Not applicable
                    case TAction.ShowExplain:
                    case TAction.ChangeJobUserComment:
                    case TAction.UpdateBindVar_JobLevel:
                    case TAction.AddQueueGroup:
                        break;
                    //End - Not applicable
                }

                // For CheckProgressBar a DeadLock is returned without a message; PauseAll gets its
                // own message, and every other action gets the general concurrency message.
                if (LocRtnStatus == ConcurrentSearchingRtn.DeadLock)
                {
                    switch (aActionWantToPerform)
                    {
                        case TAction.CheckProgressBar:
                            break;

                        case TAction.PauseAll:
                            ShowMessage.Error(rcQueueUI.Error_ConcurrentAction_PauseAndResume, MessageBoxButtons.OK);
                            break;

                        default:
                            ShowMessage.Error(rcQueueUI.Error_ConcurrentAction_Content, rcQueueUI.Error_ConcurrentAction_Header, MessageBoxButtons.OK);
                            break;
                    }
                }

                return LocRtnStatus;
            }
            finally
            {
                // Runs after the return value is fixed, so the caller still receives the status,
                // but its list variable passed by ref ends up null.
                if (aSearchingObjList != null)
                    aSearchingObjList = null;
            }
        }

        /// <summary>
        /// Loads a job's source text. The controller is asked for the job's details, and the file
        /// named by the first job's ScanBuffer is read with the system default encoding. The result
        /// is an empty string when no controller handler is attached.
        /// </summary>
        private string ViewSource(JobInfo aJobInfo)
        {
            string RtnValue = string.Empty;

            //===== Get data
            QueueGroup LocRtn = new QueueGroup(CurrGroupID, aJobInfo);

            if (BaseUserControlObj.ExecuteInController != null)
            {
                // The controller's return value is not used; the file path is read from the job
                // held in LocRtn after the call.
                if (LocRtn != null)
                    base.ExecuteInController(TQueueUIActions.Job_Get_Detail, LocRtn);

                //Get file
                RtnValue = File.ReadAllText(LocRtn.getJobsList()[0].ScanBuffer, Encoding.Default);
            }

            LocRtn = null;
            return RtnValue;
        }

        //Get source/SQL text for show MessageBox in Queue
        public string GetSource(ref JobInfo aJobInfo)
        {
            // Public entry point used for showing the source in a message box; the reference
            // passed by ref is not reassigned.
            return ViewSource(aJobInfo);
        }

        /// <summary>
        /// Returns the SQL text of the first scanned SQL of the first job, after the controller
        /// loads its details. The converted SQL is preferred; if it is null or empty, the original
        /// SQL text is returned. Without a controller handler the result is empty.
        /// </summary>
        private string GetSQLTextDetails(JobInfo aJobInfo)
        {
            string RtnValue = string.Empty;

            if (BaseUserControlObj.ExecuteInController != null)
            {
                QueueGroup LocRtn = new QueueGroup(CurrGroupID, aJobInfo);

                if (LocRtn != null)
                    base.ExecuteInController(TQueueUIActions.ScanSQL_GetDetail, LocRtn);

                //Get detail
                if (LocRtn != null)
                {
                    //Get converted SQL
                    ScanedSQL LocRtn_First = LocRtn.getJobsList()[0].getScanSLQList()[0];

                    // Example: a ConvertedSQL of "" with a SQLText of "SELECT 1" returns "SELECT
                    // 1".
                    if (LocRtn_First.ConvertedSQL != null && LocRtn_First.ConvertedSQL != String.Empty)
                    {
                        RtnValue = LocRtn_First.ConvertedSQL;
                    }
                    else
                    {
                        RtnValue = LocRtn.getJobsList()[0].getScanSLQList()[0].SQLText;
                    }

                    LocRtn = null;
                }
            }

            return RtnValue;
        }

        //Get source/SQL text for show MessageBox in Queue
        public string GetSQLText(ref JobInfo aJobInfo)
        {
            // Same pass-through pattern as GetSource.
            return GetSQLTextDetails(aJobInfo);
        }

        //===== Connection
        private string[] GetJobConnectionStringsFromUI(bool aIncludeScanConnection, bool aIncludeExecutionConnection)
        {
            // Returns the current job's scan profile, its execution profile or both, in that
            // order. With no current job the array is empty; asking for both gives two entries,
            // asking for neither gives none.
            List<string> RtnValue = new List<string>();

            JobInfo LocJob = GetJobInfo();

            if (LocJob != null)
            {
                if (aIncludeScanConnection)
                    RtnValue.Add(LocJob.ConnectionProfile);

                if (aIncludeExecutionConnection)
                    RtnValue.Add(LocJob.ExeConnectionProfile);
            }

            return RtnValue.ToArray();
        }
        #endregion Utility

        /// <summary>
        /// Opens the preferences window on the execution-criteria settings, passing an empty group
        /// for the current group ID.
        /// </summary>
        private void btnNextUserAction_ChangeExeCriteria_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //===== Create collection
            QueueGroup LocGp = new QueueGroup(CurrGroupID, null);

            //===== Open preferences window
            base.ExecuteInController(TQueueUIActions.OpenPreferencesWindow_QueueExeCriteria, LocGp);
        }

        //===== TQF9_1385 Show SQL in Queue
        private void gridViewSQList_MouseMove(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Hit-testing the mouse position gives the row and column under the pointer; outside a
            // data cell nothing changes, and that includes the tooltip.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(e.X, e.Y);

            if (info.InRow && info.Column != null)
            {
                ScanedSQL LocRtn = GetScannedSQLFromRowHandle(view, info.RowHandle);

                if (LocRtn != null)
                {
                    // On the status or note column the hand cursor is shown for waiting,
                    // optimizing, aborted, error and no-improvement statuses. Every other status,
                    // every other column, and a row with no scanned SQL get the default cursor.
                    if (info.Column.Name == this.colgrdSQLStatus.Name ||
                        info.Column.Name == this.colgrdSQLNote.Name)
                    {
                        switch (LocRtn.ScanSQLStatus)
                        {
                            case TOptQStatus.NoOptNeededOptionFalse:
                            case TOptQStatus.WaitForOptOptionFalseNoBindVar:
                            case TOptQStatus.WaitForOptOptionFalse:
                            case TOptQStatus.WaitForOptNoBindVar:
                            case TOptQStatus.WaitForOpt:
                            case TOptQStatus.OptimizingOptionFalseNoBindVar:
                            case TOptQStatus.OptimizingOptionFalse:
                            case TOptQStatus.OptimizingNoBindVar:
                            case TOptQStatus.WaitForExeOptionFalseNoBindVar:
                            case TOptQStatus.WaitForExeOptionFalse:
                            case TOptQStatus.WaitForExeNoBindVar:
                            case TOptQStatus.NoAlernative:
                            case TOptQStatus.OptAbort:
                            case TOptQStatus.OptError:
                            case TOptQStatus.ExeAbort:
                            case TOptQStatus.ExeError:
                            case TOptQStatus.CompletedWithNoImprovement:
                            case TOptQStatus.CompletedWithNoImpExecritFalse:
                            case TOptQStatus.SQLCompletedWithNoImprovement:
                                this.grdSQLList.Cursor = Cursors.Hand;
                                break;

                            default:
                                this.grdSQLList.Cursor = Cursors.Default;
                                break;
                        }
                    }
                    else
                        this.grdSQLList.Cursor = Cursors.Default;
                }
                else
                    this.grdSQLList.Cursor = Cursors.Default;

                //Create tooltip
                if (LocRtn != null)
                {
                    if (info.Column.Name == this.colgrdSQLNote.Name ||
                        info.Column.Name == this.colgrdSQLStatus.Name)
                    {
                        // PreMouseHoverRowHandler is static, so all instances share it; moving to
                        // a different row hides the previous hint before a new one may be shown.
                        if (info.RowHandle != ucJobMidUI.PreMouseHoverRowHandler)
                        {
                            toolTip.HideHint();
                            ucJobMidUI.PreMouseHoverRowHandler = info.RowHandle;
                        }

                        string LocCaption = string.Empty;

                        // On the status column a hint appears only for the completed statuses; on
                        // the note column the status text is shown for any status.
                        if (info.Column.Name == this.colgrdSQLStatus.Name)
                        {
                            switch (LocRtn.ScanSQLStatus)
                            {
                                case TOptQStatus.Completed:
                                case TOptQStatus.CompletedAll:
                                case TOptQStatus.RtnCompletedJob:

                                    LocCaption = rcQueueCommon.CompletedWithBestAlternativeFound;

                                    toolTip.ShowHint(LocCaption);
                                    break;
                            }
                        }
                        else if (info.Column.Name == this.colgrdSQLNote.Name)
                        {
                            LocCaption = TOptQStatus_ToString.Text(LocRtn.ScanSQLStatus);

                            toolTip.ShowHint(LocCaption);
                        }

                        // Returning here keeps the hint visible; the HideHint below runs only for
                        // other columns or when no scanned SQL was found.
                        return;
                    }
                }

                toolTip.HideHint();
            }
        }
        //===== End - TQF9_1385 Show SQL in Queue

        #region Timer Update GridUI
        //===== LOC0003750 - 23/09/2008
        private void timerWorking_Tick(object sender, EventArgs e)
        {
            // Runs only while the working bar is visible. The value rises by 5 each tick and
            // wraps: 95 becomes 100, the next tick reads 100, resets it to 0 and writes 5, so the
            // bar cycles from 5 to 100. A null value starts the cycle at 5.
            if (this.barProcessing.Visible)
            {
                if (this.prbWorking.EditValue == null)
                    this.prbWorking.EditValue = 0;

                int Locval = (int)(this.prbWorking.EditValue);

                if (Locval == 100)
                {
                    Locval = 0;
                }

                this.prbWorking.EditValue = Locval + 5;

                this.repositoryItemProgressBar1.ProgressViewStyle = ProgressViewStyle.Broken;
            }
        }
        #endregion Timer Update GridUI

        #region Progress Bar
        /// <summary>
        /// The timer is enabled first, so the bar starts moving as soon as it appears.
        /// </summary>
        private void ActivateWorkingBar()
        {
            this.timerWorking.Enabled = true;
            this.barProcessing.Visible = true;
        }

        /// <summary>
        /// Hides the bar, resets its value to 0 so the next run starts at 5, and stops the timer.
        /// </summary>
        private void DeactivateWorkingBar()
        {
            this.barProcessing.Visible = false;
            this.prbWorking.EditValue = 0;
            this.timerWorking.Enabled = false;
        }
        #endregion Progress Bar

        //Pause/Resume
        private TOptQStatus CheckCurrentGroupPauseStatus()
        {
            // Returns GroupPausing or GroupPause when the matching probe reports DeadLock, and
            // None otherwise; a null or empty group ID gives None without probing.
            TOptQStatus RtnValue = TOptQStatus.None;

            if (CurrGroupID != null && CurrGroupID.ToString() != string.Empty)
            {
                //===== Check if group is in pausing status
                List<string> LocKeys = new List<string>();
                LocKeys.Add(CurrGroupID);

                TConcurrentSearchingObj LocSearchingObj = new TConcurrentSearchingObj(
                                                        new TConcurrentObj(LocKeys, TJobProcessing.CheckIfGroupPausing, null), ConcurrentAction.Manipulation);

                List<TConcurrentSearchingObj> LocSearchList = null;

                try
                {
                    LocSearchList = new List<TConcurrentSearchingObj>();
                    LocSearchList.Add(LocSearchingObj);

                    // The pausing probe runs first, and if it reports DeadLock the paused probe is
                    // skipped.
                    if (QueueBaseUI.ConcurrentManipulationWithCounting(ref LocSearchList) == ConcurrentSearchingRtn.DeadLock)
                    {
                        RtnValue = TOptQStatus.GroupPausing;
                        return RtnValue;
                    }
                }
                finally
                {
                    if (LocSearchList != null)
                        LocSearchList = null;
                }

                //===== Check if group is in pause status
                LocSearchingObj = new TConcurrentSearchingObj(
                                                new TConcurrentObj(LocKeys, TJobProcessing.CheckIfGroupPaused, null), ConcurrentAction.Manipulation);

                // Second probe with the same group key, asking whether the group is already
                // paused.
                LocSearchList = null;
                try
                {
                    LocSearchList = new List<TConcurrentSearchingObj>();
                    LocSearchList.Add(LocSearchingObj);

                    if (QueueBaseUI.ConcurrentManipulationWithCounting(ref LocSearchList) == ConcurrentSearchingRtn.DeadLock)
                    {
                        RtnValue = TOptQStatus.GroupPause;
                        return RtnValue;
                    }
                }
                finally
                {
                    if (LocSearchList != null)
                        LocSearchList = null;
                }
            }

            return RtnValue;
        }

        //===== TQF9_1401 begin
        private void GridView_SelectFirstRow(object aGridView)
        {
            ((GridView)aGridView).MoveFirst();
        }

        /// <summary>
        /// Focuses the first SQL row of the current job that is waiting, in progress, aborted or in
        /// error; calls for another group or job are ignored. When a row is found, the pending
        /// go-first flag and its stored group and job IDs are cleared, and the focus is set through
        /// Invoke on the grid.
        /// </summary>
        private void GoFirstReviewSQL(string aGroupID, string aJobID)
        {
            if (aGroupID != this.FCurrGroupID || aJobID != this.FCurrJobID)
                return;

            try
            {
                JobMidUI_EnableUIComponent(false);

                DevExpress.XtraGrid.Views.Grid.GridView ScanListView = this.gridViewSQList;

                if (ScanListView != null)
                {
                    // Rows are scanned from the top, so the lowest row handle in a matching status
                    // wins; deleted and detached rows are skipped.
                    for (int i = 0; i < ScanListView.DataRowCount; i++)
                    {
                        DataRow Row = ScanListView.GetDataRow(i);

                        if (Row != null)
                        {
                            if (Row.RowState != DataRowState.Deleted && Row.RowState != DataRowState.Detached)
                            {
                                TOptQStatus LocStatus = (TOptQStatus)(Row[this.colSQLStatus]);

                                switch (LocStatus)
                                {
                                    case TOptQStatus.WaitForOptOptionFalseNoBindVar:
                                    case TOptQStatus.WaitForOptOptionFalse:
                                    case TOptQStatus.WaitForOptNoBindVar:

                                    case TOptQStatus.OptimizingOptionFalseNoBindVar:
                                    case TOptQStatus.OptimizingOptionFalse:
                                    case TOptQStatus.OptimizingNoBindVar:

                                    case TOptQStatus.WaitForExeOptionFalseNoBindVar:
                                    case TOptQStatus.WaitForExeOptionFalse:
                                    case TOptQStatus.WaitForExeNoBindVar:

                                    case TOptQStatus.OptAbort:
                                    case TOptQStatus.OptError:

                                    case TOptQStatus.ExeAbort:
                                    case TOptQStatus.ExeError:
                                        this.FIsGoFirstReviewSQL = false;
                                        this.GoFirstSQL_GroupID = string.Empty;
                                        this.GoFirstSQL_JobID = string.Empty;

                                        if (this.grdSQLList.IsHandleCreated)
                                            this.grdSQLList.Invoke(new delegate_GeneralProc_WithParam(SetSQLListGridFocusRowHandle), new object[] { i });

                                        return;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                JobMidUI_EnableUIComponent(false);
            }
        }

        /// <summary>
        /// Takes an object so it fits the general delegate; an argument that is not an int is
        /// ignored.
        /// </summary>
        private void SetSQLListGridFocusRowHandle(object aRowHandle)
        {
            if (aRowHandle is int)
                this.gridViewSQList.FocusedRowHandle = (int)aRowHandle;
        }

        /// <summary>
        /// Focuses the first row whose status is in TOptQStatus_Type.WorkingStatus. Unlike
        /// GoFirstReviewSQL, it sets the focus directly without Invoke and keeps no pending-request
        /// state.
        /// </summary>
        private void GoFirstWorkingSQL()
        {
            try
            {
                JobMidUI_EnableUIComponent(false);

                DevExpress.XtraGrid.Views.Grid.GridView ScanListView = this.gridViewSQList;

                if (ScanListView != null)
                {
                    for (int i = 0; i < ScanListView.DataRowCount; i++)
                    {
                        DataRow Row = ScanListView.GetDataRow(i);

                        if (Row != null)
                        {
                            if (Row.RowState != DataRowState.Deleted && Row.RowState != DataRowState.Detached)
                            {
                                TOptQStatus aSQLStatus = (TOptQStatus)Row[this.colSQLStatus];

                                if (Array.IndexOf(TOptQStatus_Type.WorkingStatus, aSQLStatus) != -1)
                                {
                                    ScanListView.FocusedRowHandle = i;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                JobMidUI_EnableUIComponent(false);
            }
        }

        /// <summary>
        /// Uses the same WorkingStatus test as GoFirstWorkingSQL but only reports whether any live
        /// row matches; an empty grid gives false.
        /// </summary>
        private bool HaveWorkingSQL()
        {
            DevExpress.XtraGrid.Views.Grid.GridView ScanListView = this.gridViewSQList;

            if (ScanListView != null)
            {
                for (int i = 0; i < ScanListView.DataRowCount; i++)
                {
                    DataRow Row = ScanListView.GetDataRow(i);

                    if (Row != null)
                    {
                        if (Row.RowState != DataRowState.Deleted && Row.RowState != DataRowState.Detached)
                        {
                            TOptQStatus aSQLStatus = (TOptQStatus)Row[this.colSQLStatus];

                            if (Array.IndexOf(TOptQStatus_Type.WorkingStatus, aSQLStatus) != -1)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        //===== TQF9_1401 End
    }
}
