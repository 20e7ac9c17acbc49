/*
 * Handles the job list grid's events: right-click menus, focus and selection changes, a busy-bar
 * animation, viewing a job's scanned source, and in-place edits of a job's user comment and
 * connection profiles. A focus change stores the focused job's ID in FCurrentJobID, which
 * GetCurrentRowHandleJob and IsCurrentRowJob compare against. It also drives RefreshCurrentJob,
 * which asks the controller for that job's SQL list. Each edit handler runs the same steps: check
 * that the focused row is live, ask IsActionAllowed for concurrency clearance, reject jobs that
 * IsJobLocked reports, send Job_Modify, push the returned job statuses into the concurrency table,
 * then update the dataset and refresh. UI changes go through Invoke only when the target control's
 * handle exists, because Control.Invoke throws when no handle has been created.
 */
using ActiproSoftware.SyntaxEditor;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.BusinessLogic.DBAccess;
using Quest.Tuning.Common.BusinessLogic.OptimizationAnalysis;
using Quest.Tuning.Common.BusinessLogic.Types;
using Quest.Tuning.Common.BusinessLogic.Types.Types;
using Quest.Tuning.Common.BusinessLogic.Types.Types.WorkloadDocument;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.ConstraintsErrorMsg;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.Environment;
using Quest.Tuning.Common.Business.TunedSQL;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Environment;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.TunedSQLWriter;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucQueueMidUI : BaseUserControlMidLvl ,ucQueueBaseUI.IQueueStatusBarShowable
    {
        #region Event Handlers
        #region grdViewJobList

        /// <summary>
        /// Disables the UI components, moves focus to the row under the pointer, then shows
        /// popJobList at the mouse position. Menu actions therefore act on the row that was
        /// right-clicked rather than on the row that was focused before.
        /// </summary>
        private void grdViewJobList_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            if (this.IsHandleCreated)
                this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { false });

            GridView theView = sender as GridView;
            GridHitInfo hitInfo = theView.CalcHitInfo(e.Point);
            // Focus moves only when the hit lands inside a row and on a column. A click on empty
            // space, the row indicator or outside any column leaves the current focus unchanged.
            if (hitInfo.InRow && hitInfo.Column != null)
                theView.FocusedRowHandle = hitInfo.RowHandle;

            TCommonPopupActions.GridView.ShowGridMenu(sender, e, this.popJobList, Control.MousePosition, false, false);
        }

        private void btnAbortScanCurrent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Aborts only the focused job (scopeCurrent), not the whole selection.
            Action_OnGrid(TAction.AbortJob, TActionScope.scopeCurrent);
        }

        /// <summary>
        /// Animates the working bar while barProcessing is visible, adding 5 on each tick. Starting
        /// from null, the value becomes 0 and is then set to 5. It climbs 10, 15 and so on up to
        /// 100. The tick that reads exactly 100 resets it to 0 and sets 5, so the bar cycles.
        /// </summary>
        private void timerWorking_Tick(object sender, EventArgs e)
        {
            if (barProcessing.Visible)
            {
                // The int cast below needs a boxed int, so a missing value is first seeded with 0.
                if (this.prbWorking.EditValue == null)
                    this.prbWorking.EditValue = 0;

                int store = (int)this.prbWorking.EditValue;
                if (store == 100)
                    store = 0;
                this.prbWorking.EditValue = store + 5;
                repositoryItemProgressBar1.ProgressViewStyle = ProgressViewStyle.Broken;
            }
        }

        /// <summary>
        /// Scans data rows 0 to DataRowCount-1 in order and returns the first handle whose job ID
        /// equals FCurrentJobID. Int32.MinValue means no match, for example when FCurrentJobID is
        /// "" or the job is no longer in the list.
        /// </summary>
        private int GetCurrentRowHandleJob()
        {
            for (int i = 0; i < this.grdViewJobList.DataRowCount; ++i)
            {
                DataRow row = this.grdViewJobList.GetDataRow(i);
                if (row != null && FCurrentJobID == (string)row[this.colJobID])
                    return i;
            }
            return Int32.MinValue;
        }

        /// <summary>
        /// Chains the handle search into GetDataRow. When no row matches, Int32.MinValue is passed
        /// on as the handle, so callers must handle the result GetDataRow gives for that handle.
        /// </summary>
        private DataRow GetCurrentRowJob()
        {
            return this.grdViewJobList.GetDataRow(GetCurrentRowHandleJob());        
        }

        /// <summary>
        /// Returns true only for a row that exists, has a non-null job ID, and whose ID equals
        /// FCurrentJobID. Group rows give no DataRow and therefore return false.
        /// </summary>
        private bool IsCurrentRowJob(int handle)
        {
            DataRow row = this.grdViewJobList.GetDataRow(handle);
            return (row != null && row[this.colJobID] != null && FCurrentJobID == (string)row[this.colJobID]);
        }

        /// <summary>
        /// Any selection change only disables the UI components. Re-enabling them is left to other
        /// paths, such as the finally block of RefreshCurrentJob.
        /// </summary>
        private void grdViewJobList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {            
            this.QueueUI_EnableUIComponent(false);
        }

        private void grdViewJobList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Compares data-source record indexes, not row handles. A focus change that still
            // points at the same underlying record does nothing: it does not refresh, notify or
            // redraw the charts.
            if (this.grdViewJobList.PreviousFocusedInfo.DataSourceRowIndexByFocused != this.grdViewJobList.GetDataSourceRowIndex(e.FocusedRowHandle))
            {
                DataRow currentRow = this.grdViewJobList.GetDataRow(e.FocusedRowHandle);
                // Group rows and invalid handles set FCurrentJobID to "", which makes
                // RefreshCurrentJob skip its request.
                if (currentRow != null && this.grdViewJobList.IsDataRow(e.FocusedRowHandle))
                    FCurrentJobID = currentRow[this.colJobID].ToString();
                else
                    FCurrentJobID = "";

                // Runs before the other controls are notified, so the SQL-list request has already
                // been issued by then.
                this.Action_JobListFocusedRowChanged(e.FocusedRowHandle);


                if (currentRow != null && this.grdViewJobList.IsValidRowHandle(e.FocusedRowHandle))
                {
                    // Slot 0 carries the group ID. Slots 1 to 6 carry the job's ID, connection,
                    // execution connection, type, name and status, in that order. Any further
                    // slots stay null. The array must have at least seven slots, so TJobField
                    // needs at least five members.
                    object[] objParams = new object[Enum.GetValues(typeof(TJobField)).Length + 2];
                    objParams[0] = this.CurrGroupID;
                    objParams[1] = currentRow[this.colJobID].ToString();
                    objParams[2] = currentRow[this.colJobConnection].ToString();
                    objParams[3] = currentRow[this.colJobConnectionExe].ToString();
                    // The type and status columns must hold boxed ints, or these casts throw.
                    objParams[4] = (int)currentRow[this.colJobType];
                    objParams[5] = currentRow[this.colJobName].ToString();
                    objParams[6] = (int)currentRow[this.colJobStatus];

                    // Passes the group and job identity to the user control that answers
                    // Queue_GetGroupAndJobIDFromNode, with ucJobMid as the caller.
                    this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_GetGroupAndJobIDFromNode, TQueueUserControl.ucJobMid), objParams);
                }

                if (this.IsHandleCreated)
                {
                    // Both charts are redrawn on the control's thread after every real focus
                    // change.
                    this.Invoke(new delegate_Queue_NoParam(this.UpdateChart_SQLClassification));
                    this.Invoke(new delegate_Queue_NoParam(this.UpdateChart_CostCompare));
                }
            }
        }

        /// <summary>
        /// First clears the recorded ScanSQLList_Request action, so the AddAction call in
        /// RefreshCurrentJob starts from a cleared entry. It then stops on an empty grid, and for a
        /// valid handle refreshes the job and updates the Return and Show Source buttons. This
        /// finally block runs after the one in RefreshCurrentJob, which enabled the components, so
        /// a focus change leaves the UI components disabled.
        /// </summary>
        private void Action_JobListFocusedRowChanged(int aFocusedRowHandle)
        {
            try
            {
                this.FActionTime.ClearAction(TQueueUIActions.ScanSQLList_Request);
                TLogMessage.SendLog(LogCategory.CaptureScreenShotDebug, "clear action");

                if (this.grdViewJobList.DataRowCount == 0)
                    return;

                if (this.grdViewJobList.IsValidRowHandle(aFocusedRowHandle))
                {
                    this.RefreshCurrentJob();

                    // Return Job availability follows CanReturnJob for the newly focused job.
                    this.btnReturnJob.Enabled = this.CanReturnJob();

                    // The button is set through the grid's Invoke, with the button passed as an
                    // object to fit delegate_ProcWithTwoArg.
                    if (this.grdJobList.IsHandleCreated)
                        this.grdJobList.Invoke(new delegate_ProcWithTwoArg(this.SetButtonEnabled), new object[] { this.btnShowSource, this.grdViewJobList.DataRowCount > 0 });
                }
            }
            finally
            {
                if(this.IsHandleCreated)
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { false });
            }

            
        }

        /// <summary>
        /// The object parameter lets this method fit the two-argument delegate. The argument must
        /// be a BarButtonItem, or the cast throws.
        /// </summary>
        private void SetButtonEnabled(object aBtn, bool aIsEnabled)
        {
            ((BarButtonItem)aBtn).Enabled = aIsEnabled;
        }
      
        /// <summary>
        /// Disables the UI, then, when a job is focused and a controller is set, records a new
        /// timestamp for ScanSQLList_Request. That timestamp travels in the request's CommandTime.
        /// The method marks the row and dispatches the request. Errors from the request are shown
        /// and not rethrown. The finally block always re-enables the UI components, including when
        /// no job is focused.
        /// </summary>
        private void RefreshCurrentJob()
        {
            try
            {
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { false });

                JobInfo curr = new JobInfo();
                QueueGroup objIn = null;

                // An empty FCurrentJobID (no data row focused) sends no request.
                if (FCurrentJobID != "")
                {
                    curr.JobID = FCurrentJobID;

                    if (this.BaseUserControlObj.ExecuteInController != null)
                    {
                        try
                        {
                            // The value returned by AddAction is the one sent in CommandTime,
                            // tying this request to the action just recorded.
                            long lCurrentTimeStamp = this.FActionTime.AddAction(TQueueUIActions.ScanSQLList_Request);
                            TLogMessage.SendLog(LogCategory.CaptureScreenShotDebug, "Add timestamp : " + lCurrentTimeStamp.ToString());
                            curr.CommandTime = lCurrentTimeStamp;

                            // The request carries only the group ID and a JobInfo holding just
                            // JobID and CommandTime.
                            objIn = new QueueGroup(this.CurrGroupID, curr);

                            if (this.grdJobList.IsHandleCreated)
                            {
                                // First clear the "getting SQLs" marker from every row, then set
                                // it only on the current row, whose SQL list is requested (its
                                // answer clears it).
                                this.grdJobList.Invoke(new delegate_UpdateJobProcessing1(this.DataSet_RemoveJobProgress_Scope), new object[] { TActionScope.scopeAll, new TListOfJobProcessing(TJobProcessing.GettingSQLs) });
                                this.grdJobList.Invoke(new delegate_UpdateJobProcessing1(this.DataSet_AddJobProgress_Scope), new object[] { TActionScope.scopeCurrent, new TListOfJobProcessing(TJobProcessing.GettingSQLs) });
                            }

                            // Dispatched after the marker is set, so the current row already shows
                            // the GettingSQLs state when the request leaves.
                            this.ExecuteInController_Dispatcher(TQueueUIActions.ScanSQLList_Request, objIn);
                        }
                        catch (Exception ex)
                        {
                            ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
                        }
                    }
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueUI_EnableUIComponent), new object[] { true });
            }
        }

        /// <summary>
        /// Opens the original script dialog for the single focused job once concurrency clearance
        /// is given and its scan buffer can be read. When WarningSingleOnly returns true, for
        /// example because several rows are selected, the click is abandoned.
        /// </summary>
        private void btnShowSource_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (GridMultiSelectBehavior.WarningSingleOnly(this.grdViewJobList, GridMultiSelectBehavior.WarningType.HasNoOriginalTask))
                return;

            try
            {
                if (this.grdViewJobList == null || this.grdViewJobList.FocusedRowHandle < 0)
                    return;


                DataRow FCurrentDataRow = this.grdViewJobList.GetDataRow(this.grdViewJobList.FocusedRowHandle);

                // Rows already deleted or detached from their table are skipped rather than read.
                if (FCurrentDataRow == null || FCurrentDataRow.RowState == DataRowState.Deleted || FCurrentDataRow.RowState == DataRowState.Detached)
                    return;

                List<String> lstKeyValues = new List<string>();
                List<TConcurrentSearchingObj> objList = new List<TConcurrentSearchingObj>();
                try
                {
                    ConcurrentSearchingRtn connection_tune_result = ConcurrentSearchingRtn.SearchingUnlock;
                    // IsActionAllowed takes a list of keys. Here it gets one key, [group ID, job
                    // ID], for the focused job.
                    List<List<String>> listlstKeyValues = new List<List<string>>();
                    lstKeyValues.Add(this.CurrGroupID);
                    lstKeyValues.Add(FCurrentDataRow[this.colJobID].ToString());

                    listlstKeyValues.Add(lstKeyValues);
                    connection_tune_result = this.IsActionAllowed(TAction.ShowSource, listlstKeyValues, ref objList);

                    // A database error ends the handler silently. Only SearchingUnlock continues;
                    // any other result falls through with no dialog shown.
                    if (connection_tune_result == ConcurrentSearchingRtn.ErrorToAccessDB)
                        return;


                    if (connection_tune_result == ConcurrentSearchingRtn.SearchingUnlock)
                    {
                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { false });

                        // JobInfo is built from the focused row, and Job_Get_Detail is invoked
                        // with it before its ScanBuffer path is read.
                        JobInfo FJobInfo = this.GetJobInfoFromRowHandle(this.grdViewJobList.FocusedRowHandle);
                        QueueGroup QG = new QueueGroup(this.CurrGroupID, FJobInfo);
                        if (QG != null)
                        {
                            this.ExecuteInController.Invoke(TQueueUIActions.Job_Get_Detail, QG);
                        }

                        try
                        {
                            // The whole scan buffer file is read only as a readiness probe and the
                            // text is discarded. Any exception, such as a missing file or a null
                            // path, shows the not-ready message and stops.
                            File.ReadAllText(FJobInfo.ScanBuffer, Encoding.Default);
                        }
                        catch (Exception )
                        {
                            ShowMessage.Error(rcQueueMidUI.ViewSourceIsNotReady, MessageBoxButtons.OK);
                            return;
                        }

                        // Fills FJobInfo.ScanSQL from the scanned-SQL table returned by the other
                        // user control. The call must return a DataTable. Column names must match
                        // exactly, including the trailing space in "SQL Line number ". The numeric
                        // columns must hold Int32 values.
                        foreach (DataRow FDataRow in (this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_GetTableScannedSQL, TQueueUserControl.ucJobMid), null) as DataTable).Rows)
                        {
                            ScanedSQL FScanedSQL = new ScanedSQL();

                            FScanedSQL.SQLID = (Int32)FDataRow["SQLID"];
                            FScanedSQL.SQLName = FDataRow["SQLName"] as string;
                            FScanedSQL.OffSet = (Int32)FDataRow["SQL offset"];
                            FScanedSQL.Length = (Int32)FDataRow["SQL length"];
                            FScanedSQL.Line = (Int32)FDataRow["SQL Line number "];
                            FScanedSQL.Col = (Int32)FDataRow["SQL column number"];

                            // Entries are keyed by SQLID, so a repeated SQLID overwrites the
                            // earlier entry.
                            FJobInfo.ScanSQL[FScanedSQL.SQLID] = FScanedSQL;
                        }

                        // Modal dialog; the using block disposes it once it closes.
                        using (frmOriginalScript View = new frmOriginalScript(FJobInfo))
                        {
                            View.ShowDialog(this);
                        }
                    }
                }
                finally
                {
                    if (objList != null)
                        objList = null;
                }
            }
            finally
            {
                // Every exit path, including the early returns and the end of the dialog, leaves
                // the UI components disabled.
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { false });
            }
        }

        #endregion
        #region Common Functions
        /// <summary>
        /// Returns the profile's schema table only when CheckConnection succeeds. DBAccessHelper is
        /// called twice with the same profile. A failed check returns null. An exception shows its
        /// message and also returns null, so callers must handle null.
        /// </summary>
        private System.Data.DataTable GetSchemaList(String aConnectionProfile)
        {
            try
            {
                if (DBAccessHelper(aConnectionProfile).CheckConnection())
                    return DBAccessHelper(aConnectionProfile).Schemas;
            }
            catch (Exception Ex)
            {
                ShowMessage.Error(Ex.Message, MessageBoxButtons.OK);
            }

            return null;
        }
        #endregion

        #region repositoryItemMemoExEdit_UserComment

        /// <summary>
        /// Saves a new user comment for the focused job. Setting e.Cancel rejects the edit and
        /// keeps the old value when any of these holds: no focused data row, the row is deleted or
        /// detached, clearance is denied, the job is locked, Job_Modify returns null, or a call
        /// throws.
        /// </summary>
        private void repositoryItemMemoExEdit_UserComment_EditValueChanging(object sender, ChangingEventArgs e)
        {

            // A negative handle means a group row or no focus, so the comment cannot belong to a
            // job.
            if (this.grdViewJobList == null || this.grdViewJobList.FocusedRowHandle < 0)
            {
                e.Cancel = true;
                return;
            }

            DataRow FCurrentDataRow = this.grdViewJobList.GetDataRow(grdViewJobList.FocusedRowHandle);

            if (FCurrentDataRow == null ||
                FCurrentDataRow.RowState == DataRowState.Detached ||
                FCurrentDataRow.RowState == DataRowState.Deleted)
            {
                e.Cancel = true;
                return;
            }

            List<String> lstKeyValues = new List<string>();
            List<TConcurrentSearchingObj> objList = new List<TConcurrentSearchingObj>();
            try
            {
                ConcurrentSearchingRtn connection_tune_result = ConcurrentSearchingRtn.SearchingUnlock;
                List<List<String>> listlstKeyValues = new List<List<string>>();
                lstKeyValues.Add(this.CurrGroupID);
                lstKeyValues.Add(FCurrentDataRow[this.colJobID].ToString());

                listlstKeyValues.Add(lstKeyValues);
                connection_tune_result = this.IsActionAllowed(TAction.ChangeJobUserComment, listlstKeyValues, ref objList);

                // A database error or a concurrency lock both reject the edit.
                if (connection_tune_result == ConcurrentSearchingRtn.ErrorToAccessDB ||
                    connection_tune_result == ConcurrentSearchingRtn.SearchingLock)
                {
                    e.Cancel = true;
                    return;
                }
            }
            finally
            {
                if (objList != null)
                    objList = null;
            }


            // When no controller is set, nothing is sent and the edit is not cancelled.
            if (this.BaseUserControlObj.ExecuteInController != null)
            {
                JobInfo curr = this.GetJobInfoFromRowHandle(this.grdViewJobList.FocusedRowHandle);

                if (IsJobLocked(curr))
                {
                    ShowMessage.Error(rcQueueUI.TError_OpeninginSQLab_Job_Content, rcQueueUI.TError_OpeninginSQLab_Job_Header, MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }

                // The request carries only JobID and UserComment, so only the comment is changed.
                JobInfo newV = new JobInfo();
                newV.JobID = curr.JobID;
                newV.UserComment = e.NewValue.ToString();

                QueueGroup objIn = new QueueGroup(this.CurrGroupID, newV);

                try
                {
                    object obj = this.ExecuteInController.Invoke(TQueueUIActions.Job_Modify, objIn);
                    if (obj == null)
                        e.Cancel = true;
                    else
                    {
                        QueueGroup objOut = (QueueGroup)obj;

                        // Returned statuses are applied only when the group has a non-empty
                        // GroupID.
                        if (null != objOut && null != objOut.GroupID && (false == String.Empty.Equals(objOut.GroupID)))
                        {
                            if (objOut.GroupJobs.AllJobInfos.Count > 0)
                            {
                                for (int i = 0; i < objOut.GroupJobs.AllJobInfos.Count; ++i)
                                {
                                    // Jobs whose status is canceled or Default are not written to
                                    // the concurrency table. Every other returned job has its
                                    // status recorded under the key [GroupID, JobID].
                                    if (objOut.GroupJobs.AllJobInfos[i].Status != TOptQStatus.StatusCanceled && objOut.GroupJobs.AllJobInfos[i].Status != TOptQStatus.Default)
                                    {
                                        List<string> jobKey = new List<string>();
                                        jobKey.Add(objOut.GroupID);
                                        jobKey.Add(objOut.GroupJobs.AllJobInfos[i].JobID);
                                        this.UpdateConcurrentTableStatus(jobKey, objOut.GroupJobs.AllJobInfos[i].Status);
                                    }
                                }
                            }
                        }
                        // The dataset is updated with false here, while the connection-profile
                        // handler passes true. After the update, RefreshCurrentJob requests the
                        // job's SQL list again.
                        this.DataSet_UpdateJob(objOut, false);
                        this.RefreshCurrentJob();
                    }

                }
                catch (Exception ex)
                {
                    ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region repositoryItemLookUpEdit_ConnectionProfile

        /// <summary>
        /// Changes the focused job's parsing or execution connection profile, depending on which
        /// column is being edited. For example, editing grdcolJobConnection targets
        /// colJobConnection and ConnectionProfile, while grdcolJobConnectionExe targets
        /// colJobConnectionExe and ExeConnectionProfile.
        /// </summary>
        private void repositoryItemLookUpEdit_ConnectionProfile_EditValueChanging(object sender, ChangingEventArgs e)
        {
            DataRow CurrentRow = this.grdViewJobList.GetDataRow(grdViewJobList.FocusedRowHandle);
            DataColumn targetColumn = null;

            if (this.grdViewJobList.FocusedColumn == this.grdcolJobConnection)
                targetColumn = this.colJobConnection;
            else if (this.grdViewJobList.FocusedColumn == this.grdcolJobConnectionExe)
                targetColumn = this.colJobConnectionExe;

            // Besides a missing or dead row, the edit is refused when any job in the list, not
            // just this one, is in a status listed in StatusForResume.
            if (CurrentRow == null ||
                CurrentRow.RowState == DataRowState.Detached ||
                CurrentRow.RowState == DataRowState.Deleted ||
                HasJobInStatus(this.StatusForResume, TActionScope.scopeAll) )
            {
                e.Cancel = true;
                return;
            }

            List<String> lstKeyValues = new List<string>();
            List<TConcurrentSearchingObj> objList = new List<TConcurrentSearchingObj>();
            try
            {
                ConcurrentSearchingRtn connection_tune_result = ConcurrentSearchingRtn.SearchingUnlock;
                List<List<String>> listlstKeyValues = new List<List<string>>();
                lstKeyValues.Add(this.CurrGroupID);
                lstKeyValues.Add(CurrentRow[this.colJobID].ToString());

                listlstKeyValues.Add(lstKeyValues);
                // Clearance is asked under CheckAllowed_ChangeJobParsingSchema for both profile
                // columns.
                connection_tune_result = this.IsActionAllowed(TAction.CheckAllowed_ChangeJobParsingSchema, listlstKeyValues, ref objList);

                if (connection_tune_result == ConcurrentSearchingRtn.ErrorToAccessDB ||
                    connection_tune_result == ConcurrentSearchingRtn.SearchingLock)
                {
                    e.Cancel = true;
                    return;
                }
            }
            finally
            {
                if (objList != null)
                    objList = null;
            }


            if (this.BaseUserControlObj.ExecuteInController != null)
            {
                JobInfo curr = this.GetJobInfoFromRowHandle(this.grdViewJobList.FocusedRowHandle);
                // objIn holds the full current job and is used only for the pre-change checks.
                // objOut is the actual modify request.
                QueueGroup objIn = new QueueGroup(this.CurrGroupID, curr);

                if (IsJobLocked(curr))
                {
                    ShowMessage.Error(rcQueueUI.TError_OpeninginSQLab_Job_Content, rcQueueUI.TError_OpeninginSQLab_Job_Header, MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }


                JobInfo newV = new JobInfo();
                newV.JobID = curr.JobID;
                QueueGroup objOut = new QueueGroup(this.CurrGroupID, newV);

                // Only the profile for the edited column is written into objOut's first job, next
                // to its JobID.
                if (targetColumn == this.colJobConnection)
                    objOut.getJobsList()[0].ConnectionProfile = e.NewValue.ToString();
                else if (targetColumn == this.colJobConnectionExe)
                    objOut.getJobsList()[0].ExeConnectionProfile = e.NewValue.ToString();


                try
                {
                    if (targetColumn == this.colJobConnection)
                    {
                        // Job_IsEmptySQL returns an updated group. When the job is not an empty
                        // task, the user must confirm the change, and answering No cancels the
                        // edit.
                        objIn = (QueueGroup)this.ExecuteInController.Invoke(TQueueUIActions.Job_IsEmptySQL, objIn);
                        if (!(objIn.getJobsList()[0].EmptyTask))
                        {
                            if (ShowMessage.Warning(string.Format(rcQueueUI.Error_ChangeConnectionProfileWarning, e.NewValue), MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    else if (targetColumn == this.colJobConnectionExe)
                    {
                        // For the execution profile, run-time info is checked only when the
                        // original SQL's elapsed time is zero or more. A negative value skips the
                        // check and the warning.
                        if (objIn.getJobsList()[0].TotalElaspedTimeOrgSQL >= TimeSpan.Zero)
                        {
                            objIn = (QueueGroup)this.ExecuteInController.Invoke(TQueueUIActions.IsNoRunTimeInfo, objIn);
                            // The warning appears only when the job already has run-time info.
                            // Answering No cancels the edit.
                            if (!(objIn.getJobsList()[0].IsNoRunTimeInfo))
                            {
                                if (ShowMessage.Warning(string.Format(rcQueueUI.Error_ChangeConnectionProfileEXEWarning, e.NewValue), MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }

                    // The modify request is sent only after the user has accepted any warning.
                    object obj = this.ExecuteInController.Invoke(TQueueUIActions.Job_Modify, objOut);
                    if (obj == null)
                        e.Cancel = true;
                    else
                    {
                        QueueGroup objOut2 = (QueueGroup)obj;

                        if (null != objOut2 && null != objOut2.GroupID && (false == String.Empty.Equals(objOut2.GroupID)))
                        {
                            if (objOut2.GroupJobs.AllJobInfos.Count > 0)
                            {
                                for (int i = 0; i < objOut2.GroupJobs.AllJobInfos.Count; ++i)
                                {
                                    if (objOut2.GroupJobs.AllJobInfos[i].Status != TOptQStatus.StatusCanceled && objOut2.GroupJobs.AllJobInfos[i].Status != TOptQStatus.Default)
                                    {
                                        List<string> jobKey = new List<string>();
                                        jobKey.Add(objOut2.GroupID);
                                        jobKey.Add(objOut2.GroupJobs.AllJobInfos[i].JobID);
                                        this.UpdateConcurrentTableStatus(jobKey, objOut2.GroupJobs.AllJobInfos[i].Status);
                                    }
                                }
                            }
                        }

                        // The dataset is updated with true, and the job is then refreshed so its
                        // SQL list is requested again.
                        this.DataSet_UpdateJob(objOut2, true);
                        this.RefreshCurrentJob();
                    }
                }
                catch (Exception ex)
                {
                    // An exception from any controller call or cast shows its message and rejects
                    // the edit.
                    ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #endregion
    }
}
