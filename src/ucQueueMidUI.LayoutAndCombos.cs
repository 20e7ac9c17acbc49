/*
 * Sets up and maintains the job-list grid of the queue control: it saves, loads and resets the
 * dock, toolbar and grid layouts, fills the lookup and image combo editors used by grid columns,
 * and maps job statuses to status image indexes. Mouse clicks on grid cells are routed to a status
 * popup or to a refresh of the lookup editor behind the clicked column. Per-SQL locks are tracked
 * in dtSQLLock, keyed by job ID and SQL ID. Bind-variable values are cached across calls in the
 * nested FHashJob tables. Best-alternative queries and criterion changes go to the controller as
 * small QueueGroup objects built from the needed identifiers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using ActiproSoftware.UIStudio.Dock.Windows;
using Devart.Data.Oracle;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.EvTuningAdvisor;
using Quest.Tuning.Oracle.Engine;
using Quest.Tuning.Oracle.Queue.Delegates;
using Quest.Tuning.Oracle.Queue.ProjectSerializer.Implements.Queue;
using Quest.Tuning.Oracle.SQLab;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        public event delegate_SQLDataUpdated Event_SQLDataTableUpdated;

        public void AttachCommonPopup()
        {
            // Binds the shared popup menu popJobList to the job grid view through barManagerJob,
            // so the common grid popup actions are available on the job list.
            TCommonPopupActions.GridView.AttachMenu(barManagerJob, popJobList, grdViewJobList);
        }
        /// <summary>
        /// Static, so it works without an instance. It deletes every stored layout this control and
        /// its dialogs use, so the next load falls back to the defaults.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            try
            {
                // The dialogs and the two explain-plan panes manage their own stored layouts, so
                // each one is told to reset. The control's own dock, bar and grid layouts are
                // deleted by key.
                frmGetConnectionSchema.ResetDefaultLayout(FCurrentModule);
                frmOptConfirmation.ResetDefaultLayout();
                SaveLoadLayout.DeleteLayout(QueueLayout);
                SaveLoadLayout.DeleteLayout(QueueBarManager);
                SaveLoadLayout.DeleteLayout(QueueJobList);
                ucExplainPlan.ResetDefaultLayout(QueueJobPlanOri);
                ucExplainPlan.ResetDefaultLayout(QueueJobPlanBest);
            }
            catch (System.Exception ex)
            {
                // A failure is logged and not rethrown, so a reset that fails partway leaves the
                // earlier steps done and the rest untouched.
                TLogMessage.SendError(LogCategory.General, ex.ToString());
            }
        }

        #region   ToLayout
        public void LoadLayout()
        {
            // Layouts are read through the shared layout ResourceManager. The key names match the
            // ones SaveLayout writes, so a saved layout is restored in place of the resource
            // default.
            ResourceManager RM = TOracleCommon.rsLayoutsRM;
            SaveLoadLayout.LoadDockManager(RM, dockManager1, QueueLayout);
            SaveLoadLayout.LoadBarManager(RM, barManagerJob, QueueBarManager);
            SaveLoadLayout.LoadGridView(RM, grdViewJobList, QueueJobList);

            // The caption toggle is not stored separately. It is derived from the paint style of
            // btnScanMenu's first link after the bar layout loads, so the check box matches
            // whatever the restored toolbar shows. This assumes btnScanMenu has at least one link.
            if (btnScanMenu.Links[0].UserPaintStyle == BarItemPaintStyle.CaptionGlyph)
            {
                btnShowCaption.Checked = true;
            }
            else
            {
                btnShowCaption.Checked = false;
            }
            // Pushes the derived checked state back into the shared toolbar helper so the toggle's
            // caption and behaviour agree with it.
            TCommonPopupActions.ToolBar.SetShowCaptionItemInfo(btnShowCaption, btnShowCaption.Checked);
        }

        public void SaveLayout()
        {
            // Uses the same three keys as LoadLayout, so a round trip saves and restores the dock,
            // bar and grid state consistently.
            SaveLoadLayout.SaveDockManager(dockManager1, QueueLayout);
            SaveLoadLayout.SaveBarManager(barManagerJob, QueueBarManager);
            SaveLoadLayout.SaveGridView(grdViewJobList, QueueJobList);
        }
        #endregion

        #region Common Popup Menu and Bottom
        /// <summary>
        /// Both schema columns use the same tblParsingSchema table. Each case binds it to one
        /// editor and clears the other editor's DataSource, so only the editor for the clicked
        /// column holds data at any time.
        /// </summary>
        private void SetSchemaUIProperties(SchemaType aSchemaType)
        {
            try
            {
                switch (aSchemaType)
                {
                    case SchemaType.ParsingSchema:
                        repositoryItemLookUpEdit_ExeSchema1.DataSource = null;
                        repositoryItemLookUpEdit_Schema1.DataSource = dsJobList.Tables["tblParsingSchema"];
                        repositoryItemLookUpEdit_Schema1.DisplayMember = "SchemaName_Display";
                        repositoryItemLookUpEdit_Schema1.ValueMember = "SchemaName_Value";
                        // PopulateColumns builds lookup columns from the table's columns. The next
                        // line hides index 1, so the table must have at least two columns or the
                        // indexer throws and the catch shows the error.
                        repositoryItemLookUpEdit_Schema1.PopulateColumns();
                        repositoryItemLookUpEdit_Schema1.Columns[1].Visible = false;
                        repositoryItemLookUpEdit_Schema1.ShowHeader = false;
                        // An empty NullText keeps cells with no schema blank instead of showing
                        // the editor's default null text.
                        repositoryItemLookUpEdit_Schema1.NullText = "";
                        break;

                    case SchemaType.ExecutionSchema:
                        repositoryItemLookUpEdit_Schema1.DataSource = null;
                        repositoryItemLookUpEdit_ExeSchema1.DataSource = dsJobList.Tables["tblParsingSchema"];
                        repositoryItemLookUpEdit_ExeSchema1.DisplayMember = "SchemaName_Display";
                        repositoryItemLookUpEdit_ExeSchema1.ValueMember = "SchemaName_Value";
                        repositoryItemLookUpEdit_ExeSchema1.PopulateColumns();
                        repositoryItemLookUpEdit_ExeSchema1.Columns[1].Visible = false;
                        repositoryItemLookUpEdit_ExeSchema1.ShowHeader = false;
                        repositoryItemLookUpEdit_ExeSchema1.NullText = "";
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are shown to the user in a message box instead of propagating to the
                // mouse handler that triggered the refresh.
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Rebuilds the connection-profile lookup only when the connection manager reports a change
        /// newer than the timestamp this control last saw, so repeated clicks on connection columns
        /// cost a profile fetch but not a rebuild.
        /// </summary>
        private void Refresh_repositoryItemLookUpEdit_ConnectionProfile()
        {
            try
            {
                DataTable tbl = null;
                // The profile table is always fetched, even when no rebuild follows, because the
                // timestamp comparison comes after the call.
                TConnectionManager.RetrieveConnectionProfile(ref tbl);

                // Example: if ConnProfileDateTime still holds the time of the last rebuild and a
                // profile was edited since, the manager's change time is later, so the table is
                // cleared and refilled.
                if (ConnProfileDateTime < TConnectionManager.ConnProfileChgDateTime)
                {
                    Cursor = Cursors.WaitCursor;
                    tblConnectionProfile.Clear();
                    foreach (DataRow dr in tbl.Rows)
                    {
                        DataRow newrow = tblConnectionProfile.NewRow();

                        newrow[colLogin] = dr["LoginName"];
                        newrow[colHost] = dr["Host"];
                        newrow[colConnectionAs] = dr["ConnectAs"];
                        newrow[colConnectionString] = dr["ProfileString"];

                        // The displayed text is login and host joined by '@', e.g. login user1 on
                        // host host1 shows as user1@host1, while the stored value is the full
                        // profile string.
                        newrow[colConnectionForDisplay] = string.Format("{0}@{1}", dr["LoginName"], dr["Host"]);

                        tblConnectionProfile.Rows.Add(newrow);
                    }

                    repositoryItemLookUpEdit_ConnectionProfile.DataSource = tblConnectionProfile;
                    repositoryItemLookUpEdit_ConnectionProfile.DisplayMember = colConnectionForDisplay.ColumnName;
                    repositoryItemLookUpEdit_ConnectionProfile.ValueMember = colConnectionString.ColumnName;
                    repositoryItemLookUpEdit_ConnectionProfile.BestFit();
                    // Columns[3] and Columns[4] are hidden by position after PopulateColumns, so
                    // the column order of tblConnectionProfile must stay as it is or the wrong
                    // columns are hidden.
                    repositoryItemLookUpEdit_ConnectionProfile.PopulateColumns();
                    repositoryItemLookUpEdit_ConnectionProfile.Columns[3].Visible = false;
                    repositoryItemLookUpEdit_ConnectionProfile.Columns[4].Visible = false;
                }
            }
            finally
            {
                // Runs in finally, so the timestamp is recorded and the cursor restored even when
                // the fetch or rebuild throws. The exception itself still propagates, since there
                // is no catch. After a failed rebuild the newer timestamp is kept anyway.
                this.ConnProfileDateTime = TConnectionManager.ConnProfileChgDateTime;
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Casts every integer from -1 to 12 to TUserAction and adds a combo item only for values
        /// above DoNothing. Casts that hit no named member still get an item with whatever text
        /// TUserAction_ToString returns.
        /// </summary>
        private void InitUserActionCombo()
        {
            for (int i = -1, count = 2; i <= 12; i++)
            {
                TUserAction UserAction = (TUserAction)i;
                if (i > (int)TUserAction.DoNothing)
                {
                    // Every item uses the same image index, 2 from count, which never changes
                    // inside the loop. The item value is the enum's integer.
                    DevExpress.XtraEditors.Controls.ImageComboBoxItem item
                        = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TUserAction_ToString.Text(UserAction), (int)UserAction, count);
                    repositoryItemComboBox_UserAction1.Items.Add(item);
                }
            }
        }
        private void InitBestAltCriteriaCombo()
        {
            // Cleared first, so calling this again does not duplicate rows.
            tblBestAltCriteria.Clear();
            // Adds exactly three rows for criterion values 1, 2 and 3. The display text comes from
            // TBestAltCriteria_ToString, and the value column holds the plain integer.
            for (int i = 1; i <= 3; i++)
            {
                DataRow newrow = tblBestAltCriteria.NewRow();
                TBestAltCriteria critValue = (TBestAltCriteria)i;
                newrow[colBestAltCriteria_Display] = TBestAltCriteria_ToString.Text(critValue);
                newrow[colBestAltCriteria_Value] = i;
                tblBestAltCriteria.Rows.Add(newrow);
            }
        }
        /// <summary>
        /// The local integers are image indexes into the combo's image list. DoOptimization and
        /// ScannerImage are both 2, so inspector and scanner jobs show the same image.
        /// </summary>
        private void InitJobTypeImageCombo()
        {
            int DoNothing = 0;
            int DoBoth = 1;
            int DoOptimization = 2;
            int DoScanning = 3;
            int ScannerImage = 2;
            int DoExecution = 4;
            int NotSet = -1;

            DevExpress.XtraEditors.Controls.ImageComboBoxItem item;

            // File-based job types use image 0, object types use image 1, a buffer uses 3 and a
            // repository uses 4. TScanObjectType.None gets -1, which shows no image.
            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.FileBinary),
           (int)TScanObjectType.FileBinary, DoNothing);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.FileCobol),
           (int)TScanObjectType.FileCobol, DoNothing);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.FileSQLPlus),
            (int)TScanObjectType.FileSQLPlus, DoNothing);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.FileUnknown),
           (int)TScanObjectType.FileUnknown, DoNothing);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.FileBuffer),
           (int)TScanObjectType.FileBuffer, DoScanning);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.ObjectFunction),
           (int)TScanObjectType.ObjectFunction, DoBoth);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.ObjectMView),
           (int)TScanObjectType.ObjectMView, DoBoth);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.ObjectPackage),
           (int)TScanObjectType.ObjectPackage, DoBoth);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.ObjectProcedure),
           (int)TScanObjectType.ObjectProcedure, DoBoth);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.ObjectTrigger),
           (int)TScanObjectType.ObjectTrigger, DoBoth);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.ObjectUnknown),
           (int)TScanObjectType.ObjectUnknown, DoBoth);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.InspectorUnknown),
           (int)TScanObjectType.InspectorUnknown, DoOptimization);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.ScannerUnknown),
           (int)TScanObjectType.ScannerUnknown, ScannerImage);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.ObjectView),
           (int)TScanObjectType.ObjectView, DoBoth);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.PARepository),
           (int)TScanObjectType.PARepository, DoExecution);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);

            // Adding a None entry lets jobs with no type still match an item, and they show text
            // but no image.
            item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TQueueJobType_ToString.Text(TScanObjectType.None),
           (int)TScanObjectType.None, NotSet);
            repositoryItemImageComboBox_TypeOfJob.Items.Add(item);
        }
        #endregion

        #region Private Method

        /// <summary>
        /// work with row status to return image index.
        /// </summary>
        /// <param name="st"></param>
        /// <returns></returns>
        private int GetStatusImageIdx(TOptQStatus st)
        {
            // Index 2 is named Waiting here and is also the scanner/optimization image in
            // InitJobTypeImageCombo. These indexes refer to whatever image list the status column
            // uses.
            int NoImage = -1;
            int Waiting = 2;
            int CompletedWithNoImprovement = 6;
            int Aborted = 3;
            int Failed = 4;
            int WaitForUserConfirm = 8;
            int Completed = 9;
            int Pausing = 10;

            // Statuses are grouped into seven visual states. Any status not listed, including the
            // active working statuses grouped just above default, returns -1, so rows still in
            // progress show no status image.
            switch (st)
            {
                case TOptQStatus.WaitForOptOptionFalseNoBindVar:
                case TOptQStatus.WaitForOptOptionFalse:
                case TOptQStatus.WaitForOptNoBindVar:
                case TOptQStatus.WaitForOpt:
                case TOptQStatus.WaitForExe:
                case TOptQStatus.WaitScanOnDispatcher:
                case TOptQStatus.WaitOptimizationOnDispatcher:
                case TOptQStatus.WaitExecutionOnDispatcher:
                    return Waiting;

                case TOptQStatus.ScanAbort:
                case TOptQStatus.OptAbort:
                case TOptQStatus.ExeAbort:
                    return Aborted;

                case TOptQStatus.CompletedAll:
                case TOptQStatus.RtnCompletedJob:
                case TOptQStatus.Completed:
                    return Completed;

                case TOptQStatus.NoOptNeededNoScanedSQL:
                case TOptQStatus.NoOptNeededAll:
                case TOptQStatus.NoImprovement:
                case TOptQStatus.NoOptNeededOptionFalse:
                case TOptQStatus.NoAlernative:
                case TOptQStatus.CompletedWithNoImprovement:
                // A job the user chose to ignore shares the no-improvement image, so these rows
                // cannot be told apart by image alone.
                case TOptQStatus.IgnoredByUser:
                case TOptQStatus.CompletedWithNoImpExecritFalse:
                case TOptQStatus.InvalidSQLNoOpt:
                case TOptQStatus.CompletedWithNotOptimized:
                case TOptQStatus.SQLCompletedWithNoImprovement:
                    return CompletedWithNoImprovement;

                case TOptQStatus.ScanError:
                case TOptQStatus.OptError:
                case TOptQStatus.ExeError:
                    return Failed;

                case TOptQStatus.WaitForUserNoScan:
                case TOptQStatus.WaitForUserErrorAborted://Ask for retrying when error is raised
                case TOptQStatus.WaitForExeOptionFalseNoBindVar:
                case TOptQStatus.WaitForExeOptionFalse:
                case TOptQStatus.WaitForExeNoBindVar:
                case TOptQStatus.WaitForOptUserConfirm:
                    return WaitForUserConfirm;

                case TOptQStatus.ScanningPause:
                case TOptQStatus.OptimizingPause:
                case TOptQStatus.ExecutingPause:
                case TOptQStatus.JobPause:
                case TOptQStatus.WaitScanOnDispatcherPause:
                case TOptQStatus.WaitOptimizationOnDispatcherPause:
                case TOptQStatus.WaitExecutionOnDispatcherPause:
                case TOptQStatus.WaitForScnToOptPause:
                case TOptQStatus.WaitForOptToExePause:
                case TOptQStatus.PauseNeedReviewSQL:
                case TOptQStatus.WaitForOptPauseOptionFalseNoBindVar:
                case TOptQStatus.WaitForOptPauseOptionFalse:
                case TOptQStatus.WaitForOptPauseNoBindVar:
                case TOptQStatus.OptimizingPauseOptionFalseNoBindVar:
                case TOptQStatus.OptimizingPauseOptionFalse:
                case TOptQStatus.OptimizingPauseNoBindVar:
                    return Pausing;

                case TOptQStatus.Scanning:
                case TOptQStatus.Working:
                case TOptQStatus.OptimizingOptionFalseNoBindVar:
                case TOptQStatus.OptimizingOptionFalse:
                case TOptQStatus.OptimizingNoBindVar:
                case TOptQStatus.Optimizing:
                case TOptQStatus.Executing:
                case TOptQStatus.SettingSQLSchema:
                case TOptQStatus.PreparingSQL:
                case TOptQStatus.WorkingNeedReviewSQL:
                default:
                    return NoImage;
            }
        }
        /// <summary>
        /// Returns true only when a row is focused, its job can be found, the job is neither a
        /// repository nor an inspector job, and its status is one of the three completed states.
        /// Any other case returns false.
        /// </summary>
        private bool CanReturnJob()
        {
            bool Result = false;
            // A negative FocusedRowHandle means no data row is focused (for example a group row or
            // an empty grid), so the result stays false.
            if (grdViewJobList.FocusedRowHandle >= 0)
            {
                JobInfo aJobInfo = GetJobInfoFromRowHandle(grdViewJobList.FocusedRowHandle);
                if (aJobInfo != null)
                {
                    if ((aJobInfo.ScanObjectType == TScanObjectType.PARepository)
                        || (aJobInfo.ScanObjectType == TScanObjectType.InspectorUnknown))
                    {
                        //for repository, warning message is controlled by SQLab.
                        return false;
                    }
                    switch (aJobInfo.Status)
                    {
                        case TOptQStatus.CompletedAll:
                        case TOptQStatus.RtnCompletedJob:
                        case TOptQStatus.Completed:
                            Result = true;
                            break;
                    }
                }
            }
            return Result;
        }
        #region Lock
        /// <summary>
        /// dtSQLLock holds one row per locked job and SQL pair. Rows.Find is called with two
        /// values, so its primary key is the job ID and SQL ID columns.
        /// </summary>
        private bool IsJobLocked(JobInfo aJob)
        {
            bool Result = false;
            // A null job or an empty lock table never counts as locked.
            if ((aJob == null) || (dtSQLLock.Rows.Count == 0)) return Result;

            // A job without scanned SQL cannot be looked up by its composite key, so it is matched
            // on the job ID column alone.
            if (aJob.ScanSQL.Count == 0)
            {
                // Single quotes are doubled so the job ID is a valid string literal in the Select
                // filter, e.g. a'b becomes 'a''b'. A null JobID is matched as an empty string.
                DataRow[] dr = dtSQLLock.Select(String.Format("colSLJobID = '{0}'", (aJob.JobID ?? string.Empty).Replace("'", "''")));
                if (dr.Length > 0)
                {
                    Result = true;
                }
            }
            else
            {
                // A job counts as locked if any one of its SQLs has a lock row, and the loop stops
                // at the first hit. getScanSLQList() is called on each pass and indexed by the
                // ScanSQL count, so both must list the same SQLs.
                for (int i = 0; i < aJob.ScanSQL.Count; i++)
                {
                    if (dtSQLLock.Rows.Find(new object[] { aJob.JobID, aJob.getScanSLQList()[i].SQLID }) != null)
                    {
                        Result = true;
                        break;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Adds a lock row for each SQL of the job that is not locked yet, so calling it twice adds
        /// no duplicate key rows. A job with no scanned SQL gets no lock row, so IsJobLocked's
        /// job-ID-only branch finds nothing for it.
        /// </summary>
        private void AddSQLsToLock(JobInfo aJob)
        {
            if ((aJob == null) || (aJob.ScanSQL.Count == 0)) return;
            foreach (ScanedSQL scanSQL in aJob.getScanSLQList())
            {
                if (null == dtSQLLock.Rows.Find(new object[] { aJob.JobID, scanSQL.SQLID }))
                {
                    DataRow tempRow = dtSQLLock.NewRow();
                    // ItemArray order must follow the table's column order: job ID, SQL ID, then
                    // the lock state.
                    tempRow.ItemArray = new object[] { aJob.JobID, scanSQL.SQLID, TOptLocked.Locked };
                    dtSQLLock.Rows.Add(tempRow);
                }
            }
        }
        /// <summary>
        /// Releases each SQL of the job that has a lock row and ignores SQLs that have none.
        /// DataRow.Delete removes a row added since the last AcceptChanges at once; otherwise the
        /// row is marked Deleted until changes are accepted.
        /// </summary>
        private void RemoveSQLsfromLock(JobInfo aJob)
        {
            if ((aJob == null) || (aJob.ScanSQL.Count == 0)) return;
            foreach (ScanedSQL scanSQL in aJob.getScanSLQList())
            {
                DataRow tempRow = dtSQLLock.Rows.Find(new object[] { aJob.JobID, scanSQL.SQLID });
                if (tempRow != null)
                {
                    tempRow.Delete();
                }
            }
        }
        #endregion
        #endregion Private Method

        private void btnNextUserAction_ShowExplanation_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs the show-explanation action on the jobs of the selected grid row.
            Action_OnGrid(ucQueueMidUI.TAction.ShowExplain, TActionScope.TJobsOfSelectedRow);
        }

        private void btnJobInputVar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens bind-variable input for the SQLs of the selected job.
            InputBindVariables(TActionScope.TSQLsOfSelectedJob);
        }

        /// <summary>
        /// Restores PreviousValue on every bind variable from the cache FHashJob, which maps job ID
        /// to a table of SQL ID to a table of bind-variable name and value. Jobs or SQLs not cached
        /// yet get entries with empty strings instead, so a later pass can fill them. A null group
        /// does nothing.
        /// </summary>
        private void setBindVarFromHash(QueueGroup aQueueGp)
        {
            if (aQueueGp != null)
            {
                // The loop count comes from GroupJobs.AllJobInfos while each job is taken from
                // getJobsList(), so both must hold the same jobs in the same order.
                for (int i = 0; i < aQueueGp.GroupJobs.AllJobInfos.Count; i++)
                {
                    JobInfo aJob = aQueueGp.getJobsList()[i];
                    if (FHashJob.ContainsKey(aJob.JobID))
                    {
                        FHashSql = (Hashtable)FHashJob[aJob.JobID];
                        foreach (ScanedSQL aSQL in aJob.ScanSQL.Values)
                        {
                            if (FHashSql.ContainsKey(aSQL.SQLID))
                            {
                                FHashPara = (Hashtable)FHashSql[aSQL.SQLID];
                                for (int j = 0; j <= aSQL.BindVars.Count - 1; j++)
                                {
                                    // Values are stored as objects and read back as strings. A
                                    // cached SQL must already have an entry for every
                                    // bind-variable name it now has.
                                    aSQL.BindVars[j].PreviousValue = FHashPara[aSQL.BindVars[j].Name].ToString();
                                }
                            }
                            else
                            {
                                FHashPara = new Hashtable();
                                for (int j = 0; j <= aSQL.BindVars.Count - 1; j++)
                                {
                                    FHashPara.Add(aSQL.BindVars[j].Name, "");
                                }
                                // Only the missing SQL is added to the job's existing table.
                                // Entries already cached for other SQLs of the job are kept.
                                FHashSql.Add(aSQL.SQLID, FHashPara);
                            }
                        }
                    }
                    else
                    {
                        FHashSql = new Hashtable();
                        foreach (ScanedSQL aSQL in aJob.ScanSQL.Values)
                        {
                            FHashPara = new Hashtable();
                            for (int j = 0; j <= aSQL.BindVars.Count - 1; j++)
                            {
                                FHashPara.Add(aSQL.BindVars[j].Name, "");
                            }
                            FHashSql.Add(aSQL.SQLID, FHashPara);
                        }
                        // FHashSql and FHashPara are fields reused as scratch variables. After
                        // this call they point at the tables of the last job and SQL processed.
                        FHashJob.Add(aJob.JobID, FHashSql);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the current PreviousValue of every bind variable back into the cache. Each job's
        /// entry is replaced as a whole, so SQLs or variables no longer on the job are dropped.
        /// Unlike setBindVarFromHash, this method requires a non-null group.
        /// </summary>
        private void setHashFromBindVar(QueueGroup aQueueGp)
        {
            for (int i = 0; i < aQueueGp.GroupJobs.AllJobInfos.Count; i++)
            {
                JobInfo aJob = aQueueGp.getJobsList()[i];
                FHashSql = new Hashtable();
                // The old entry is removed first because Hashtable.Add throws on a duplicate key.
                // Remove does nothing when the job is not cached.
                FHashJob.Remove(aJob.JobID);
                foreach (ScanedSQL aSQL in aJob.ScanSQL.Values)
                {
                    FHashPara = new Hashtable();
                    for (int j = 0; j <= aSQL.BindVars.Count - 1; j++)
                    {
                        FHashPara.Add(aSQL.BindVars[j].Name, aSQL.BindVars[j].PreviousValue);
                    }
                    FHashSql.Add(aSQL.SQLID, FHashPara);
                }
                FHashJob.Add(aJob.JobID, FHashSql);
            }
        }

        private void grdViewJobList_MouseDown(object sender, MouseEventArgs e)
        {
            // The multi-select helper sees every press first, including right-clicks. Right-clicks
            // then stop here, so only left and middle presses reach the cell logic below.
            GridMultiSelectBehavior.InterceptMouseDown(sender, e, grdViewJobList, popJobList);
            if (e.Button == MouseButtons.Right) return;
            GridView view = sender as GridView;
            GridHitInfo hitInfo = view.CalcHitInfo(e.X, e.Y);

            // A click on the column header panel, or anywhere outside a data cell, runs an empty
            // BeginSort/EndSort pair, which makes the grid apply its sorting again.
            if (hitInfo.InColumnPanel)
            {//sort
                grdViewJobList.BeginSort();
                grdViewJobList.EndSort();
            }
            else if (hitInfo.InRow && (hitInfo.Column != null))
            {
                JobInfo ji = GetJobInfoFromRowHandle(hitInfo.RowHandle);
                if (ji == null)
                {
                    return;
                }
                // Cell clicks are ignored while any job is pausing or resuming, or while the queue
                // is paused, so no popup or editor refresh starts during those transitions.
                if (HasJobInProcess(new TListOfJobProcessing(TJobProcessing.Pausing, TJobProcessing.Resuming))
                    || (this.PauseResumeStatus == TPauseResumeStatus.Pause))
                {
                    return;
                }
                // Columns are compared by name for status and note but by reference for the schema
                // and connection columns. Renaming grdcolJobStatus or grdcolNote affects only the
                // first check.
                if (hitInfo.Column.Name == grdcolJobStatus.Name
                    || hitInfo.Column.Name == grdcolNote.Name)
                {
                    StatusPopup(hitInfo.RowHandle, hitInfo.Column);
                }
                else if (hitInfo.Column == grdcolJobParsingSchema)
                {
                    // Refreshes the lookup editor for the parsing-schema column. The
                    // execution-schema column gets its own refresh, and the two connection columns
                    // share the profile lookup.
                    Refresh_repositoryItemLookUpEdit_Schema1(SchemaType.ParsingSchema);
                }
                else if (hitInfo.Column == grdcolJobParsingSchemaExe)
                {
                    Refresh_repositoryItemLookUpEdit_Schema1(SchemaType.ExecutionSchema);
                }
                else if ((hitInfo.Column == grdcolJobConnection) || (hitInfo.Column == grdcolJobConnectionExe))
                {
                    Refresh_repositoryItemLookUpEdit_ConnectionProfile();
                }
            }
            else
            {
                grdViewJobList.BeginSort();
                grdViewJobList.EndSort();
            }
        }

        #region IQueueStatusBarShowable Members

        /// <summary>
        /// Hides the job and SQL user-action columns and removes them from the customization form,
        /// so users cannot bring them back from the column chooser. A null column is skipped.
        /// </summary>
        public void UpdateLatestUIChanges()
        {
            if (null != this.grdcolJobUserAction)
            {
                this.grdcolJobUserAction.Visible = false;
                // VisibleIndex -1 removes the column from the visible order as well, so a later
                // layout change does not reveal it.
                this.grdcolJobUserAction.VisibleIndex = -1;
                this.grdcolJobUserAction.OptionsColumn.ShowInCustomizationForm = false;
            }
            if (null != this.grdcolSqlUserAction)
            {
                this.grdcolSqlUserAction.Visible = false;
                this.grdcolSqlUserAction.VisibleIndex = -1;
                this.grdcolSqlUserAction.OptionsColumn.ShowInCustomizationForm = false;
            }
        }

        #endregion

        /// <summary>
        /// Builds a minimal job that holds only the job ID and one SQL with its new
        /// best-alternative criterion. It wraps the job in a group for the current group ID and
        /// sends it to the dispatcher, where the change itself is applied.
        /// </summary>
        public void RefreshBestOptCriteria(string aJobID, int aSQLID, TBestAltCriteria newCriteria)
        {
            JobInfo aJob = new JobInfo();
            aJob.JobID = aJobID;

            ScanedSQL aSQL = new ScanedSQL();
            aSQL.SQLID = aSQLID;
            aSQL.BestOptCriterion = newCriteria;

            aJob.ScanSQL.Add(aSQL.SQLID, aSQL);

            QueueGroup queueGp = new QueueGroup(this.CurrGroupID, aJob);
            this.ExecuteInController_Dispatcher(TQueueUIActions.OptSql_ChangeBestOptSQL, queueGp);
        }

        /// <summary>
        /// Returns the best optimized alternative of the given SQL of a job.
        /// </summary>
        /// <param name="aJobID"></param>
        /// <param name="aSQLID"></param>
        /// <returns></returns>
        public OptSQL GetOptSQL(string aJobID, int aSQLID)
        {
            // Returns null without calling the controller when the job ID is empty or the SQL ID
            // is -1. A null job ID is not caught by this check.
            if (aJobID == string.Empty || aSQLID == -1)
                return null;

            JobInfo ji = new JobInfo();
            ji.JobID = aJobID;

            ScanedSQL sql = new ScanedSQL();
            sql.SQLID = aSQLID;

            // The probe job carries one SQL with only its ID set. The controller is expected to
            // fill in that SQL's optimized alternatives in the group it returns.
            ji.ScanSQL.Add(aSQLID, sql);

            QueueGroup QueueGp = new QueueGroup(this.CurrGroupID, ji);

            try
            {
                // The controller call is synchronous. Its result is cast to QueueGroup, so any
                // other return type throws InvalidCastException.
                QueueGroup ReturnQueueGroup = (QueueGroup)ExecuteInController.Invoke(TQueueUIActions.OptSQL_GetBestOptSQL, QueueGp);

                // Reads the first job and its first SQL, matching the single job and SQL sent. It
                // returns that SQL's first optimized alternative, or null when there are none.
                JobInfo retJi = ReturnQueueGroup.getJobsList()[0];
                if (retJi.getScanSLQList()[0].OptSQL.Count > 0)
                {
                    return retJi.getScanSLQList()[0].getFirstOptSQL();
                }
                return null;
            }
            finally
            {
                // Runs in finally, so it executes whether the call returns or throws. The result
                // has already been read by then.
                if (sql != null)
                    sql = null;
                if (ji != null)
                    ji = null;
                if (QueueGp != null)
                    QueueGp = null;
            }
        }
    }
}
