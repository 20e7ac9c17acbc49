/*
 * Handles the callbacks the backend invokes after queue-job delete requests, and runs the
 * control's deferred startup. When the affected group is the one the grid is showing, a callback
 * refreshes the job grid through Invoke on the grid's thread. The delete callbacks also remove the
 * group's or job's entries from concurrent-control tracking through
 * QueueBaseUI.ConcurrentManipulationWithCounting. Each delete callback re-enables the UI in a
 * finally block, so the controls come back even if an earlier step throws. The Load handler posts
 * message 1030 to the control's own handle, so WndProc runs LoadMidUI and registers the control
 * with the base only after Load has returned.
 */
using ActiproSoftware.Products.SyntaxEditor;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.SQLab;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.Business;
using Quest.Tuning.Oracle.Common.Business.ExternalTable;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using Message = System.Windows.Forms.Message;
using TLogMessage = Quest.Tuning.Common.DebugLog.TLogMessage;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        #region Local Variables and Supporting Procedures

        // ============================ Procedures/Functions Called by Backend ============================
        private object Return_JobWaitToDeleteAll(object aQueueGroup)
        {
            // The try/finally makes re-enabling the UI independent of the logging step.
            try
            {
                TLogMessage.SendLog(LogCategory.QueueManagement, "Do Return_JobWaitToDeleteAll");
            }
            finally
            {
                // Control.Invoke throws when no window handle exists, so the call is skipped if
                // the control was never shown or has been disposed.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), true);
                }
            }
            // The object return type fits the callback shape; every delete callback here returns
            // null.
            return null;
        }

        /// <summary>
        /// Clears the grid only when the completed group is the one on screen, but releases
        /// concurrent-control entries for every job in the group either way.
        /// </summary>
        private object Return_JobCompleteDeleteAll(QueueGroup aQueueGroup)
        {
            try
            {
                // A null group or a null group ID skips all work, but the finally block still
                // re-enables the UI.
                if ((aQueueGroup != null) && (aQueueGroup.GroupID != null))
                {
                    if ((this.CurrGroupID != null) && (aQueueGroup.GroupID == this.CurrGroupID))
                    {
                        TLogMessage.SendLog(LogCategory.QueueManagement, "Do Return_JobCompleteDeleteAll");
                        // Checks the grid's own handle because the grid, not the user control, is
                        // the Invoke target.
                        if (this.grdJobList.IsHandleCreated)
                        {
                            // Clears the remembered job selection before the rows go away, so no
                            // later step points at a deleted job.
                            this.FCurrentJobID = "";
                            this.grdJobList.Invoke(new delegate_GeneralProc_WithParam(DataSet_ClearJobs), aQueueGroup);
                        }
                    }

                    //////////////////////////////////// ConcurrentControl ////////////////////////////////////
                    TConcurrentSearchingObj lSearchingRecord;
                    // One Remove request is built per job, keyed by group ID and job ID with the
                    // Deleting state. For example, group G with jobs J1 and J2 gives the keys [G,
                    // J1] and [G, J2].
                    List<TConcurrentSearchingObj> lListToBeRemoved = new List<TConcurrentSearchingObj>();
                    for (int i = 0; i < aQueueGroup.GroupJobs.AllJobInfos.Count; i++)
                    {
                        lSearchingRecord = new TConcurrentSearchingObj(new TConcurrentObj(new List<string>() {aQueueGroup.GroupID, aQueueGroup.GroupJobs.AllJobInfos[i].JobID}, TJobProcessing.Deleting, null), ConcurrentAction.Remove);
                        lListToBeRemoved.Add(lSearchingRecord);
                    }
                    // A group with no jobs produces an empty list, and the manipulation call is
                    // then skipped.
                    if (lListToBeRemoved.Count > 0)
                    {
                        QueueBaseUI.ConcurrentManipulationWithCounting(ref lListToBeRemoved);
                    }
                    //////////////////////////////////////////////////////////////////////////////////////////
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), true);
                }
            }
            return null;
        }

        /// <summary>
        /// Handles a single-job delete. Only the first entry of AllJobInfos is read, both for the
        /// grid update and for the concurrent-control key.
        /// </summary>
        private object Return_JobDelete(QueueGroup aQueueGroup)
        {
            try
            {
                TLogMessage.SendLog(LogCategory.QueueManagement, "Do Return_JobDelete");

                // Each early return still passes through finally, so the UI is re-enabled even
                // when nothing is removed.
                if ((aQueueGroup == null) || (aQueueGroup.GroupID == null) || (aQueueGroup.GroupJobs.AllJobInfos.Count <= 0) || (this.grdJobList.IsHandleCreated == false))
                {
                    return null;
                }
                // Rows are removed only when the deleted job's group is the one displayed. The
                // concurrent cleanup below runs for any group.
                if ((this.CurrGroupID != null) && (aQueueGroup.GroupID == this.CurrGroupID))
                {
                    this.grdJobList.Invoke(new delegate_ProcWithOneArg(DataSet_JobDelete), aQueueGroup);
                }
                //////////////////////////////////// ConcurrentControl ////////////////////////////////////
                List<string> lIDs = new List<string>();
                lIDs.Add(aQueueGroup.GroupID);
                lIDs.Add(aQueueGroup.GroupJobs.AllJobInfos[0].JobID);
                // None and Default are skipped, so the concurrent table receives only a real
                // status before the Deleting entry is removed.
                if (aQueueGroup.GroupJobs.AllJobInfos[0].Status != TOptQStatus.None && aQueueGroup.GroupJobs.AllJobInfos[0].Status != TOptQStatus.Default)
                {
                    UpdateConcurrentTableStatus(lIDs, aQueueGroup.GroupJobs.AllJobInfos[0].Status);
                }

                TConcurrentSearchingObj lSearchingRecord;
                List<TConcurrentSearchingObj> lListToBeRemoved = new List<TConcurrentSearchingObj>();
                // The same [group ID, job ID] key that was used for the status update identifies
                // the entry to remove.
                lSearchingRecord = new TConcurrentSearchingObj(new TConcurrentObj(lIDs, TJobProcessing.Deleting, null), ConcurrentAction.Remove);
                lListToBeRemoved.Add(lSearchingRecord);
                QueueBaseUI.ConcurrentManipulationWithCounting(ref lListToBeRemoved);
                //////////////////////////////////////////////////////////////////////////////////////////
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), true);
                }
            }
            return null;
        }

        private object Return_JobCannotbeRetrievedDelete(object AErrorObj)
        {
            try
            {
                TLogMessage.SendLog(LogCategory.QueueManagement, "Do Return_JobListCannotbeRetrievedUpdate");

                // A null object or an empty group ID ends the callback early; the finally block
                // still re-enables the UI.
                if (AErrorObj == null || ((QueueGroup)AErrorObj).GroupID == string.Empty)
                {

                    return null;
                }
                QueueGroup lQueueGroup = (QueueGroup)AErrorObj;
                if (this.grdJobList.IsHandleCreated)
                {
                    // Removes the LoadingJobs processing marker from the group's rows, so they no
                    // longer show as loading after the failed retrieval.
                    this.grdJobList.Invoke(new delegate_UpdateJobProcessing1(DataSet_RemoveGroupProgress_GroupID), lQueueGroup.GroupID.ToString(), new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.LoadingJobs }));
                }
                // Selects the first row only when rows remain. The handle check is repeated
                // because each Invoke needs the grid's handle.
                if (tblJobList.Rows.Count != 0 && this.grdJobList.IsHandleCreated)
                {
                    this.grdJobList.Invoke(new delegate_ProcWithOneArg(GridView_SelectFirstRow), this.grdViewJobList);
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), true);
                }
            }
            if (AErrorObj is Exception)
                ShowMessage.Error(((Exception)AErrorObj).Message, MessageBoxButtons.OK);
            return null;
        }

        /// <summary>
        /// Has no grid or concurrent work. It only returns the UI to its enabled state when a
        /// command finishes.
        /// </summary>
        private void Return_CommandCompleted()
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), true);
            }
        }
        // ============================ End Procedures/Functions Called by Backend ============================

        #endregion Local Variables and Supporting Procedures

        #region Windows Form event handlers

        private void ucQueueUI_Load(object sender, EventArgs e)
        {
            // PostMessage queues the message instead of handling it at once, so the loading in
            // WndProc runs after Load returns and the handle is ready.
            TWin32API.PostMessage(this.Handle, 1030u, IntPtr.Zero, IntPtr.Zero);
        }

        #endregion Windows Form event handlers

        #region Private supporting procedures

        private void InitNextUserActionBarItem()
        {
            // Each caption comes from TNextUserAction_ToString.Text for the matching action value,
            // which keeps button text and action names in one place.
            btnNextUserAction_Exe.Caption = TNextUserAction_ToString.Text(TNextUserAction.Exe);
            btnNextUserAction_PreExe.Caption = TNextUserAction_ToString.Text(TNextUserAction.PreExe);
            btnNextUserAction_ExeAgain.Caption = TNextUserAction_ToString.Text(TNextUserAction.ExeAgain);
            btnNextUserAction_GoFirstRow.Caption = TNextUserAction_ToString.Text(TNextUserAction.GoFirstRow);
            btnNextUserAction_InputBindVar.Caption = TNextUserAction_ToString.Text(TNextUserAction.InputBindVar);
            btnNextUserAction_InputBindVarAndExe.Caption = TNextUserAction_ToString.Text(TNextUserAction.InputBindVarAndExe);
            btnNextUserAction_InputBindVarAndPreExe.Caption = TNextUserAction_ToString.Text(TNextUserAction.InputBindVarAndPreExe);
            btnNextUserAction_OptSQL.Caption = TNextUserAction_ToString.Text(TNextUserAction.OptSQL);
            btnNextUserAction_OptSQLAgain.Caption = TNextUserAction_ToString.Text(TNextUserAction.OptSQLAgain);
            btnNextUserAction_ScanAgainAndOpt.Caption = TNextUserAction_ToString.Text(TNextUserAction.ScanAgainAndOpt);
            btnNextUserAction_ScanAndOpt.Caption = TNextUserAction_ToString.Text(TNextUserAction.ScanAndOpt);
            btnNextUserAction_ShowExplanation.Caption = TNextUserAction_ToString.Text(TNextUserAction.ShowExplanation);
            btnNextUserAction_ShowError.Caption = TNextUserAction_ToString.Text(TNextUserAction.ShowError);
            btnNextUserAction_MarkAsUserIgnored.Caption = TNextUserAction_ToString.Text(TNextUserAction.MarkAsUserIgnored);
            btnNextUserAction_OpenInSQLab.Caption = TNextUserAction_ToString.Text(TNextUserAction.CopyToSQLab);
            btnNextUserAction_SendToGlobalIndexing.Caption = TNextUserAction_ToString.Text(TNextUserAction.SendToGlobalIndexing);
            btnNextUserAction_GenerateRepScript.Caption = TNextUserAction_ToString.Text(TNextUserAction.GenerateRepScript);
            btnNextUserAction_ChangeExeCriteria.Caption = TNextUserAction_ToString.Text(TNextUserAction.ChangeExeCriteria);
        }

        private void InitConnectionProfileTable()
        {
            // RetrieveConnectionProfile fills the table through the ref argument. The loop below
            // reads it without a null check.
            System.Data.DataTable lConnectionTable = null;
            TConnectionManager.RetrieveConnectionProfile(ref lConnectionTable);
            foreach (DataRow row in lConnectionTable.Rows)
            {
                DataRow newRow;
                newRow = tblConnectionProfile.NewRow();
                // Copies the stored profile columns into the control's own table, leaving the
                // source table unchanged.
                newRow[colLogin] = row["LoginName"];
                newRow[colHost] = row["Host"];
                newRow[colConnectionAs] = row["ConnectAs"];
                newRow[colConnectionString] = row["ProfileString"];
                // Builds the visible label as login@host. For example, LoginName "user1" and Host
                // "host1" show as "user1@host1".
                newRow[colConnectionForDisplay] = string.Format("{0}@{1}", row["LoginName"], row["Host"]);
                tblConnectionProfile.Rows.Add(newRow);
            }

            // The lookup shows the login@host label but stores the full profile string as the edit
            // value, so two profiles with the same label still map to different values.
            repositoryItemLookUpEdit_ConnectionProfile.DataSource = tblConnectionProfile;
            repositoryItemLookUpEdit_ConnectionProfile.DisplayMember = colConnectionForDisplay.ColumnName;
            repositoryItemLookUpEdit_ConnectionProfile.ValueMember = colConnectionString.ColumnName;
            // BestFit sizes the lookup's popup to its content once the data source is bound.
            repositoryItemLookUpEdit_ConnectionProfile.BestFit();
        }

        protected override void WndProc(ref Message aMessage)
        {
            // Matches the message posted from the Load handler. Returning without calling base
            // keeps this custom message away from default processing.
            if (aMessage.Msg == 1030)
            {
                LoadMidUI();

                // Registration comes after LoadMidUI, so the base receives the control only once
                // it has been loaded.
                AddUserControlToBase(TQueueUserControl.ucQueueMid, this);

                return;
            }
            // Every other message goes through normal window processing.
            base.WndProc(ref aMessage);
        }
        #endregion Private supporting procedures
    }
}
