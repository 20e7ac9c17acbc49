/*
 * Keeps the job view's SQL grid in step with the user and the controller: it fills the parsing and
 * execution schema dropdowns, picks status icons and per-cell editors, and turns schema and
 * comment edits into controller requests. The dropdown refresh fills the shared tblParsingSchema
 * table and binds it to the lookup editor for the schema type, with FSchemaFromConn recording
 * which connection profile the table was built from. Each edit handler runs the same chain: reject
 * invalid rows, check group pause state and IsActionAllowed, consult the local dtSQLLock table,
 * then send a one-job, one-SQL QueueGroup to the controller. The lock helpers keep dtSQLLock keyed
 * by job id and SQL id and notify ucQueueMid after each change. The layout methods load, save and
 * delete the dock, bar, grid and plan layouts under the same fixed keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.Windows.Controls.Docking;


using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraBars;
using DevExpress.Export;
using DevExpress.Printing;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Enums.MessageLib;
using Quest.Tuning.Fundamental;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common.Business.SQLEditor;
using Quest.Tuning.Common.Business.Concurrent;

using Quest.Tuning.Preferences;
using rsMessage = Quest.Tuning.Common.Business.Messages.rsMessage;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        /// <summary>
        /// Reloads the schema list only when the connection profile for the requested type differs
        /// from FSchemaFromConn or the editor has never been bound. Both schema types share one
        /// table and one FSchemaFromConn. If parsing uses profile A and execution uses profile B,
        /// refreshing execution after parsing rebuilds the list because B differs from A. Since
        /// both editors bind to that table, the rebuild also changes what the other editor lists.
        /// </summary>
        private void Refresh_repositoryItemLookUpEdit_Schema(SchemaType aSchemaType)
        {
            // Stays empty for any schema type other than the two handled below.
            string aStr = string.Empty;
            switch (aSchemaType)
            {
                case SchemaType.ParsingSchema:
                    aStr = this.FCurrConnectionProfile;
                    break;
                case SchemaType.ExecutionSchema:
                    aStr = this.FCurrExeConnectionProfile;
                    break;
            }
            // GetSchemaEdit returns null for an unhandled type, so this check relies on
            // aSchemaType being one of the two handled values.
            if (aStr != this.FSchemaFromConn || this.GetSchemaEdit(aSchemaType).DataSource == null)
            {
                try
                {
                    // The wait cursor is reset in the finally block even if GetSchemaList throws.
                    // With no catch, that exception still reaches the caller.
                    this.Cursor = Cursors.WaitCursor;

                    // Cleared before loading. If the lookup returns null or no rows, the table
                    // stays empty and FSchemaFromConn keeps its old value, so the next call tries
                    // again.
                    dsJobList.Tables["tblParsingSchema"].Clear();
                    DataRow NewRow;

                    DataTable tmpInfoTable = this.GetSchemaList(aStr);
                    if (tmpInfoTable != null && tmpInfoTable.Rows.Count > 0)
                    {
                        // Recorded only once rows came back, so a failed load never marks this
                        // profile as loaded.
                        this.FSchemaFromConn = aStr;
                        NewRow = dsJobList.Tables["tblParsingSchema"].NewRow();

                        // The first entry shows the default-schema text and stores an empty value,
                        // standing for "no schema chosen".
                        NewRow["SchemaName_Display"] = rsOracleCommon.DefaultSchema;
                        NewRow["SchemaName_Value"] = "";

                        dsJobList.Tables["tblParsingSchema"].Rows.Add(NewRow);

                        foreach (DataRow infoRow in tmpInfoTable.Rows)
                        {
                            // Skips detached and deleted rows, whose field values can't be read as
                            // current data.
                            if ((infoRow == null) || (infoRow.RowState == DataRowState.Detached) || (infoRow.RowState == DataRowState.Deleted))
                            {
                                continue;
                            }
                            NewRow = dsJobList.Tables["tblParsingSchema"].NewRow();
                            // The direct string cast throws if ParsingUser holds DBNull.
                            NewRow["SchemaName_Display"] = (string)infoRow["ParsingUser"];
                            NewRow["SchemaName_Value"] = (string)infoRow["ParsingUser"];
                            dsJobList.Tables["tblParsingSchema"].Rows.Add(NewRow);
                        }
                        this.SetSchemaUIProperties(aSchemaType);
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Maps a schema type to its grid lookup editor. Any other type yields null.
        /// </summary>
        private RepositoryItemLookUpEdit GetSchemaEdit(SchemaType aSchemaType)
        {
            switch (aSchemaType)
            {
                case SchemaType.ParsingSchema:
                    return this.repositoryItemLookUpEdit_Schema;
                case SchemaType.ExecutionSchema:
                    return this.repositoryItemLookUpEdit_ExeSchema;
            }
            return null;
        }

        /// <summary>
        /// Binds the shared schema table to the editor for the given type. Any error is shown in a
        /// message box instead of being thrown.
        /// </summary>
        private void SetSchemaUIProperties(SchemaType aSchemaType)
        {
            try
            {
                RepositoryItemLookUpEdit obj = this.GetSchemaEdit(aSchemaType);
                if (obj != null)
                {
                    obj.DataSource = this.dsJobList.Tables["tblParsingSchema"];
                    obj.DisplayMember = "SchemaName_Display";
                    obj.ValueMember = "SchemaName_Value";
                    // PopulateColumns builds the dropdown columns from the bound table. Hiding the
                    // second one leaves a single visible column.
                    obj.PopulateColumns();
                    obj.Columns[1].Visible = false;
                    obj.ShowHeader = false;
                    obj.NullText = "";//clear (no value) cell text
                }
            }
            catch (Exception err)
            {
                MessageBox.ShowMessage.Error(err.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Runs before a schema cell accepts a new value. Setting e.Cancel keeps the old value. The
        /// focused column decides whether the parsing or the execution schema is being changed. An
        /// accepted change is marked in the grid, then sent through the dispatcher as a trimmed job
        /// holding only this SQL.
        /// </summary>
        private void repositoryItemLookUpEdit_Schema_EditValueChanging(object sender, ChangingEventArgs e)
        {
            GridView theView = this.gridViewSQList;
            DataRow focusRow = this.gridViewSQList.GetDataRow(theView.FocusedRowHandle);

            string theConnectioN = string.Empty;
            if (this.gridViewSQList.FocusedColumn == this.colgrdSQLSetSchema)
            {
                theConnectioN = this.FCurrConnectionProfile;
            }
            else if (this.gridViewSQList.FocusedColumn == this.colgrdSQLSetSchemaExe)
            {
                theConnectioN = this.FCurrExeConnectionProfile;
            }

            // The group status is read once and used by both checks below.
            TOptQStatus tmpStatus = CheckCurrentGroupPauseStatus();
            if (focusRow == null || focusRow.RowState == DataRowState.Detached ||
                focusRow.RowState == DataRowState.Deleted ||
                tmpStatus == TOptQStatus.GroupPause || tmpStatus == TOptQStatus.GroupPausing)
            {
                e.Cancel = true;
                return;
            }

            #region CheckAllowed
            // Unlike the first check, this one also blocks GroupPauseNeedReviewJob.
            if (focusRow == null || focusRow.RowState == DataRowState.Detached ||
               focusRow.RowState == DataRowState.Deleted ||
               tmpStatus == TOptQStatus.GroupPause || tmpStatus == TOptQStatus.GroupPauseNeedReviewJob ||
               tmpStatus == TOptQStatus.GroupPausing)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                if (this.gridViewSQList.FocusedColumn == this.colgrdSQLSetSchema)
                {
                    // The ID triple must be ordered group, job, SQL. It is wrapped in an outer
                    // list because IsActionAllowed takes several targets at once.
                    List<string> theIDList = new List<string>();
                    List<TConcurrentSearchingObj> theLockedList = new List<TConcurrentSearchingObj>();
                    ConcurrentSearchingRtn theRtn = ConcurrentSearchingRtn.Nothing;
                    List<List<string>> theIDListList = new List<List<string>>();

                    theIDList.Add(this.CurrGroupID);
                    theIDList.Add(this.CurrJobID);
                    theIDList.Add(focusRow[this.colSQLID].ToString());
                    theIDListList.Add(theIDList);

                    theRtn = IsActionAllowed(TAction.CheckAllowed_ChangeSQLParsingSchema_Opt, theIDListList, ref theLockedList);

                    // Only these two results cancel the edit. Any other result lets the change go
                    // on.
                    if (theRtn == ConcurrentSearchingRtn.Allow_Locked || theRtn == ConcurrentSearchingRtn.Allow_lockBeyondScanningTime)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (this.gridViewSQList.FocusedColumn == this.colgrdSQLSetSchemaExe)
                {
                    List<string> theIDList = new List<string>();
                    List<TConcurrentSearchingObj> theLockedList = new List<TConcurrentSearchingObj>();
                    ConcurrentSearchingRtn theRtn = ConcurrentSearchingRtn.Nothing;
                    List<List<string>> theIDListList = new List<List<string>>();

                    theIDList.Add(this.CurrGroupID);
                    theIDList.Add(this.CurrJobID);
                    theIDList.Add(focusRow[this.colSQLID].ToString());
                    theIDListList.Add(theIDList);

                    theRtn = IsActionAllowed(TAction.CheckAllowed_ChangeSQLParsingSchema_Exe, theIDListList, ref theLockedList);

                    if (theRtn == ConcurrentSearchingRtn.Allow_Locked || theRtn == ConcurrentSearchingRtn.Allow_lockBeyondScanningTime)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            #endregion

            // Without a dispatcher delegate nothing is sent, and the edit is not cancelled.
            if (base.BaseUserControlObj.ExecuteInController_Dispatcher != null)
            {
                List<string> tmpSQLIDs = new List<string>();
                tmpSQLIDs.Add(focusRow[colSQLID].ToString());
                // Built from the focused SQL id alone. The code below uses job [0] and its first
                // SQL, so it expects one job holding this one SQL.
                QueueGroup tmpQObj = new QueueGroup
                    (this.CurrGroupID, this.GetJobAndSQLFromID(tmpSQLIDs));

                // A lock in the local lock table for this job's SQL blocks the change with an
                // error message.
                if (IsJobLocked(tmpQObj.getJobsList()[0]))
                {
                    MessageBox.ShowMessage.Error(rcQueueUI.TErr_OpeninginSQLab_SQL_Content,
                        rcQueueUI.TErr_OpeninginSQLab_SQL_Header, MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }


                if (this.gridViewSQList.FocusedColumn == this.colgrdSQLSetSchema)
                {
                    // Choosing the default entry's display text clears the schema on this copy.
                    if (e.NewValue.ToString() == rsOracleCommon.DefaultSchema)
                    {
                        tmpQObj.GroupJobs.AllJobInfos[0].GetFirst.ParsingSchema = string.Empty;
                    }
                    else
                    {
                        tmpQObj.GroupJobs.AllJobInfos[0].GetFirst.ParsingSchema = e.NewValue.ToString();
                    }
                }
                else if (this.gridViewSQList.FocusedColumn == this.colgrdSQLSetSchemaExe)
                {
                    if (e.NewValue.ToString() == rsOracleCommon.DefaultSchema)
                    {
                        tmpQObj.GroupJobs.AllJobInfos[0].GetFirst.ExeParsingSchema = string.Empty;
                    }
                    else
                    {
                        tmpQObj.GroupJobs.AllJobInfos[0].GetFirst.ExeParsingSchema = e.NewValue.ToString();
                    }
                }

                if (this.gridViewSQList.FocusedColumn == this.colgrdSQLSetSchema)
                {
                    // The controller is asked first whether the SQL has optimization alternatives.
                    // The warning appears only when EmptyOptAlt is false, and answering No
                    // cancels. When EmptyOptAlt is true, the change goes ahead silently.
                    if ((((QueueGroup)base.ExecuteInController.Invoke(TQueueUIActions.ScanSQL_IsEmptyAlt, tmpQObj)).getJobsList()[0].GetFirst.EmptyOptAlt == false) &&
                        MessageBox.ShowMessage.Warning(string.Format(rcQueueUI.Error_ChangeSQLParsingSchemaWarning, e.NewValue),
                           MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (this.gridViewSQList.FocusedColumn == this.colgrdSQLSetSchemaExe)
                {
                    //if sql run time >= 0, check the warning dialog
                    if ((this.GetScannedSQLFromRowHandle(gridViewSQList, gridViewSQList.FocusedRowHandle).OriginalSQLElapsedTime
                        >= new TimeSpan(0, 0, 0)) && (((QueueGroup)base.ExecuteInController.Invoke(TQueueUIActions.IsNoRunTimeInfo, tmpQObj)).getJobsList()[0].GetFirst.IsNoRunTimeInfo == false))
                    {
                        // The warning appears only when the elapsed time is zero or more and the
                        // controller reports run time information. Answering No cancels the
                        // change.
                        if ((MessageBox.ShowMessage.Warning(string.Format(rcQueueUI.Error_ChangeSQLParsingSchemaEXEWarning, e.NewValue), MessageBoxButtons.YesNo) == DialogResult.No))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                // Marks the SQL as setting its parsing schema in the grid's progress data, on the
                // grid's own thread through Invoke. This is skipped while the grid has no window
                // handle.
                if (grdSQLList.IsHandleCreated)
                {
                    grdSQLList.Invoke(
                      new delegate_UpdateJobProcessing3(DataSet_AddSQLProgress_SQLID), tmpQObj.GroupID,
                                                       tmpQObj.getJobsList()[0].JobID,
                                                       tmpQObj.getJobsList()[0].GetFirst.SQLID,
                                                       new TListOfJobProcessing(
                                                           new TJobProcessing[]{ 
                        TJobProcessing.SettingSQLParsingSchema}));
                }

                //Build JobInfo
                JobInfo theJobInfo = new JobInfo();
                // The update object carries only the job id, one connection profile and one SQL
                // with its new schema, not the whole job.
                theJobInfo.JobID = tmpQObj.getJobsList()[0].JobID;

                //Build ScannedSQL
                ScanedSQL theSQLObj = new ScanedSQL();
                // The SQL id is parsed from the grid row. A non-integer value throws
                // FormatException.
                theSQLObj.SQLID = Int32.Parse(theView.GetDataRow(theView.FocusedRowHandle)[colSQLID].ToString());
                if (this.gridViewSQList.FocusedColumn == this.colgrdSQLSetSchema)
                {
                    theJobInfo.ConnectionProfile = tmpQObj.getJobsList()[0].ConnectionProfile;
                    // Unlike tmpQObj above, this takes the new value as given, with no mapping of
                    // the default display text. The cast throws if the value is not a string.
                    theSQLObj.ParsingSchema = (string)e.NewValue;
                }
                else if (this.gridViewSQList.FocusedColumn == this.colgrdSQLSetSchemaExe)
                {
                    theJobInfo.ExeConnectionProfile = tmpQObj.getJobsList()[0].ExeConnectionProfile;
                    theSQLObj.ExeParsingSchema = (string)e.NewValue;
                }

                theJobInfo.ScanSQL.Add(theSQLObj.SQLID, theSQLObj);

                QueueGroup updateQObj = new QueueGroup(this.CurrGroupID, theJobInfo);
                // Sent through the dispatcher. The handler returns without waiting for a result,
                // and the grid then keeps the new value.
                base.ExecuteInController_Dispatcher(TQueueUIActions.UpdateSQLLevelSchema, updateQObj);
            }
        }

        /// <summary>
        /// The argument is cast directly. Null passes through as null, and any other non-string
        /// throws InvalidCastException.
        /// </summary>
        private void SetSQLTextEditorText_ucBestSQLEditor(object aSQLText)
        {
            this.ucBestSQLEditor.SQLText = (string)aSQLText;
        }

        private void SetSQLTextEditorText_ucOriSQLEditor(object aSQLText)
        {
            this.ucOriSQLEditor.SQLText = (string)aSQLText;
        }

        /// <summary>
        /// Adds one combo item for each integer from -1 up to the value of TUserAction.Pause,
        /// except the two index actions. Every item gets image index 2, because start never
        /// changes.
        /// </summary>
        private void InitUserActionCombo()
        {
            TUserAction tmpAction;
            int start = 2;
            for (int i = -1; i <= (int)TUserAction.Pause; i++)
            {
                tmpAction = (TUserAction)i;
                //Remove this two actions from the combobox.
                if (tmpAction == TUserAction.ForceSQLabUseIndex ||   //remove index maintain action
                    tmpAction == TUserAction.ForceSQLabDontUseIndex)
                {
                    continue;
                }

                repositoryItemComboBox_UserAction1.Items.Add(new ImageComboBoxItem(TUserAction_ToString.Text(tmpAction), (int)tmpAction, start));
            }
        }

        /// <summary>
        /// Clearing first keeps repeated calls from duplicating rows. Each row stores the enum's
        /// integer value with its display text, for every value from TotalTime through
        /// ConsistantGets.
        /// </summary>
        private void InitBestAltCriteriaCombo()
        {
            this.tblBestAltCriteria.Clear();
            DataRow tmpNewComboItemRow;
            TBestAltCriteria tmpAction;
            for (int i = (int)TBestAltCriteria.TotalTime; i <= (int)TBestAltCriteria.ConsistantGets; i++)
            {
                tmpNewComboItemRow = tblBestAltCriteria.NewRow();
                tmpAction = (TBestAltCriteria)i;
                tmpNewComboItemRow[colBestAltCriteria_Display] = TBestAltCriteria_ToString.Text(tmpAction);
                tmpNewComboItemRow[colBestAltCriteria_Value] = i;
                tblBestAltCriteria.Rows.Add(tmpNewComboItemRow);
            }

            this.repositoryItemLookUpEdit_BestAltCriteria.DataSource = tblBestAltCriteria;
            this.repositoryItemLookUpEdit_BestAltCriteria.DisplayMember = colBestAltCriteria_Display.ColumnName;
            this.repositoryItemLookUpEdit_BestAltCriteria.ValueMember = colBestAltCriteria_Value.ColumnName;
            this.repositoryItemLookUpEdit_BestAltCriteria.BestFit();
            // PopulateColumns builds a dropdown column for each table column. The second one is
            // then hidden, so only the display text shows.
            this.repositoryItemLookUpEdit_BestAltCriteria.PopulateColumns();
            this.repositoryItemLookUpEdit_BestAltCriteria.Columns[1].Visible = false;
            this.repositoryItemLookUpEdit_BestAltCriteria.ShowHeader = false;
        }

        /// <summary>
        /// Maps a status to an image index. Waiting states share one index, aborts another,
        /// completions, no-improvement endings, errors, waits for the user and paused states each
        /// another. Any unlisted status returns -1. The abort case returns directly, with the same
        /// effect as setting rtn.
        /// </summary>
        private int GetStatusImageIdx(TOptQStatus st)
        {
            int Err = -1;
            int W = 2;
            int P = 6;
            int A = 3;
            int E = 4;
            int H = 8;
            int S = 9;
            int P2 = 10;
            int rtn = -1;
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
                    rtn = W;
                    break;
                case TOptQStatus.ScanAbort:
                case TOptQStatus.OptAbort:
                case TOptQStatus.ExeAbort:
                    return A;
                case TOptQStatus.CompletedAll:
                case TOptQStatus.RtnCompletedJob:
                case TOptQStatus.Completed:
                    rtn = S;
                    break;
                case TOptQStatus.NoOptNeededNoScanedSQL:
                case TOptQStatus.NoOptNeededAll:
                case TOptQStatus.NoImprovement:
                case TOptQStatus.NoOptNeededOptionFalse:
                case TOptQStatus.NoAlernative:
                case TOptQStatus.CompletedWithNoImprovement:
                case TOptQStatus.IgnoredByUser:
                case TOptQStatus.CompletedWithNoImpExecritFalse:
                case TOptQStatus.InvalidSQLNoOpt:
                case TOptQStatus.CompletedWithNotOptimized:
                case TOptQStatus.SQLCompletedWithNoImprovement:
                    rtn = P;
                    break;
                case TOptQStatus.ScanError:
                case TOptQStatus.OptError:
                case TOptQStatus.ExeError:
                    rtn = E;
                    break;
                case TOptQStatus.WaitForUserNoScan:
                case TOptQStatus.WaitForUserErrorAborted:
                case TOptQStatus.WaitForExeOptionFalseNoBindVar:
                case TOptQStatus.WaitForExeOptionFalse:
                case TOptQStatus.WaitForExeNoBindVar:
                case TOptQStatus.WaitForOptUserConfirm:
                    rtn = H;
                    break;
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
                    rtn = P2;
                    break;
                default:
                    rtn = Err;
                    break;
            }
            return rtn;
        }

        /// <summary>
        /// Chooses the editor for each status cell. Statuses that are running, aborting or pausing
        /// get no per-cell editor. Every other status gets the status combo.
        /// </summary>
        private void gridViewSQList_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (!this.gridViewSQList.IsValidRowHandle(e.RowHandle))
            {
                return;
            }

            if (e.Column.Name == this.grdcolSqlStatus.Name)
            {
                DataRow focusRow = gridViewSQList.GetDataRow(e.RowHandle);
                if (focusRow == null || focusRow.RowState == DataRowState.Detached ||
                    focusRow.RowState == DataRowState.Deleted)
                {
                    return;
                }

                object theStatus = focusRow[this.colSQLStatus];
                if (theStatus != "")
                {
                    // The unboxing cast needs the stored value to be a boxed int. DBNull or any
                    // other type throws InvalidCastException.
                    switch ((TOptQStatus)((int)theStatus))
                    {
                        case TOptQStatus.Scanning:
                        case TOptQStatus.OptimizingOptionFalseNoBindVar:
                        case TOptQStatus.OptimizingOptionFalse:
                        case TOptQStatus.OptimizingNoBindVar:
                        case TOptQStatus.Optimizing:
                        case TOptQStatus.Executing:
                        case TOptQStatus.OptAborting:
                        case TOptQStatus.ExeAborting:
                        case TOptQStatus.OptimizingPausing:
                        case TOptQStatus.ExecutingPausing:
                        case TOptQStatus.OptimizingPausingOptionFalseNoBindVar:
                        case TOptQStatus.OptimizingPausingOptionFalse:
                        case TOptQStatus.OptimizingPausingNoBindVar:
                            {
                                e.RepositoryItem = null;
                                break;
                            }
                        default:
                            {
                                e.RepositoryItem = this.repositoryItemComboBox_OptStatus;
                                break;
                            }
                    }
                }

                // Runs for every valid status cell this event reaches, whichever editor was
                // chosen.
                this.JobMidUI_EnableUIComponent(false);
            }
        }

        /// <summary>
        /// Despite the button's name, the abort targets only the selected SQLs.
        /// </summary>
        private void btnSQLListAbortAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Action_OnSQLGrid(TAction.AbortSQL, Quest.Tuning.Common.TActionScope.SelectedSQLs);
        }

        /// <summary>
        /// Checks a comment edit the same way as schema edits, but without the group pause test.
        /// The change is sent synchronously. A null controller result cancels the edit and keeps
        /// the old comment. A result refreshes the grid rows and the focused job. An exception is
        /// shown to the user and leaves the edit in place.
        /// </summary>
        private void repositoryItemMemoExEdit_SQLUserComment_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // A negative handle means no data row is focused, such as a group or new-item row, so
            // there is nothing to comment on.
            if (this.gridViewSQList == null ||
                this.gridViewSQList.FocusedRowHandle < 0)
            {
                return;
            }

            GridView theView = this.gridViewSQList;
            DataRow focusRow = this.gridViewSQList.GetDataRow(theView.FocusedRowHandle);

            #region CheckAllowed
            if (focusRow == null || focusRow.RowState == DataRowState.Detached ||
                focusRow.RowState == DataRowState.Deleted)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                List<string> theIDList = new List<string>();
                List<TConcurrentSearchingObj> theLockedList = new List<TConcurrentSearchingObj>();
                ConcurrentSearchingRtn theRtn = ConcurrentSearchingRtn.Nothing;
                List<List<string>> theIDListList = new List<List<string>>();

                theIDList.Add(this.CurrGroupID);
                theIDList.Add(this.CurrJobID);
                theIDList.Add(focusRow[this.colSQLID].ToString());
                theIDListList.Add(theIDList);

                theRtn = IsActionAllowed(TAction.ChangeSQLUserComment, theIDListList, ref theLockedList);

                // As with schema edits, only these two results cancel the change.
                if (theRtn == ConcurrentSearchingRtn.Allow_Locked || theRtn == ConcurrentSearchingRtn.Allow_lockBeyondScanningTime)
                {
                    e.Cancel = true;
                    return;
                }
            }
            #endregion
            if (base.BaseUserControlObj.ExecuteInController != null)
            {
                List<string> tmpSQLIDs = new List<string>();
                tmpSQLIDs.Add(focusRow[this.colSQLID].ToString());
                QueueGroup tmpQObj = new QueueGroup(this.CurrGroupID, this.GetJobAndSQLFromID(tmpSQLIDs));
                if (IsJobLocked(tmpQObj.getJobsList()[0]))
                {
                    MessageBox.ShowMessage.Error(rcQueueUI.TErr_OpeninginSQLab_SQL_Content,
                        rcQueueUI.TErr_OpeninginSQLab_SQL_Header, MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }

                //Build JobInfo
                JobInfo theJobInfo = new JobInfo();
                theJobInfo.JobID = tmpQObj.getJobsList()[0].JobID;

                //Build ScannedSQL
                ScanedSQL theSQLObj = new ScanedSQL();
                // The job's SQL list holds only the focused statement, keyed by its SQL id.
                theSQLObj.SQLID = tmpQObj.getJobsList()[0].ScanSQL[int.Parse(focusRow[this.colSQLID].ToString())].SQLID;
                // Only the SQL id and the new comment are filled in, so the update touches just
                // this field.
                theSQLObj.Comment = (string)e.NewValue;

                theJobInfo.ScanSQL.Add(theSQLObj.SQLID, theSQLObj);

                QueueGroup updateQObj = new QueueGroup(this.CurrGroupID, theJobInfo);
                // Called before the controller is asked to modify the SQL.
                this.Return_UpdateConcurrent(updateQObj);
                try
                {
                    // A null result is taken as failure.
                    Object okObj = base.ExecuteInController.Invoke(TQueueUIActions.ScanSQL_Modify, updateQObj);
                    if (okObj == null)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        QueueGroup theReturnObj = (QueueGroup)okObj;
                        if (grdSQLList.IsHandleCreated)
                        {
                            // Replaces the grid's copy of the SQL rows with what the controller
                            // returned, on the grid's thread.
                            grdSQLList.Invoke(
                                new delegate_ProcWithOneArg(DataSet_UpdateScannedSQLs), theReturnObj);
                        }
                        RefreshFocusingJob();
                    }
                }
                catch (Exception err)
                {
                    MessageBox.ShowMessage.Error(err.Message, MessageBoxButtons.OK);
                }
                tmpQObj = null;
            }
        }

        /// <summary>
        /// Returns false for a null job or an empty lock table. A job with no SQLs is locked if any
        /// lock row carries its job id. Otherwise its SQLs are checked one by one against the (job
        /// id, SQL id) key, stopping at the first hit. For job J with SQLs 3 and 7 and a single
        /// lock row (J, 7), the check misses 3, finds 7 and returns true.
        /// </summary>
        private bool IsJobLocked(JobInfo aJob)
        {
            bool Locked = false;
            if (aJob == null || this.dtSQLLock.Rows.Count == 0)
            {
                return Locked;
            }

            if (aJob.ScanSQL.Count == 0)
            {
                // The job id is placed inside single quotes in a DataTable filter expression.
                if (this.dtSQLLock.Select(String.Format("colSLJobID = '{0}'", aJob.JobID)).Length > 0)
                {
                    Locked = true;
                }
            }
            else
            {
                for (int i = 0; i < aJob.ScanSQL.Count; i++)
                {
                    // Rows.Find needs dtSQLLock to have a two-column primary key ordered job id,
                    // SQL id.
                    if (this.dtSQLLock.Rows.Find(new object[] { aJob.JobID, aJob.getScanSLQList()[i].SQLID }) != null)
                    {
                        Locked = true;
                        break;
                    }
                }
            }
            return Locked;
        }

        /// <summary>
        /// Adds a Locked row for each of the job's SQLs not already present, so repeated calls
        /// create no duplicates. The queue control is notified even when nothing new was added. A
        /// job with no SQLs returns before the notice.
        /// </summary>
        private void AddSQLsToLock(JobInfo aJob)
        {
            if (aJob == null || aJob.ScanSQL.Count == 0)
            {
                return;
            }

            foreach (ScanedSQL aSql in aJob.getScanSLQList())
            {
                if (this.dtSQLLock.Rows.Find(new object[] { aJob.JobID, aSql.SQLID }) == null)
                {
                    DataRow theLockSQLRow = this.dtSQLLock.NewRow();
                    // The value order must match the table's columns: job id, SQL id, lock state.
                    theLockSQLRow.ItemArray = new object[] { aJob.JobID, aSql.SQLID, TOptLocked.Locked };
                    this.dtSQLLock.Rows.Add(theLockSQLRow);
                }
            }
            base.BaseUserControlObj.ExecuteInUIToUserControl(
                new TCommandWithCallerID(TQueueUItoUIActions.Queue_AddJobLevelSQLLock, TQueueUserControl.ucQueueMid),
                aJob);
        }

        /// <summary>
        /// Deletes the lock row for each of the job's SQLs and ignores SQLs that hold no lock. It
        /// then notifies the queue control, except for a null job or one with no SQLs.
        /// </summary>
        private void RemoveSQLsfromLock(JobInfo aJob)
        {
            if (aJob == null || aJob.ScanSQL.Count == 0)
            {
                return;
            }

            foreach (ScanedSQL aSql in aJob.getScanSLQList())
            {
                DataRow theLockSQLRow = dtSQLLock.Rows.Find(new object[] { aJob.JobID, aSql.SQLID });
                if (theLockSQLRow != null)
                {
                    // Delete is not followed by AcceptChanges here.
                    theLockSQLRow.Delete();
                }
            }

            base.BaseUserControlObj.ExecuteInUIToUserControl(
                new TCommandWithCallerID(TQueueUItoUIActions.Queue_RemoveJobLevelSQLLock, TQueueUserControl.ucQueueMid),
                aJob);
        }


        /// <summary>
        /// Loads each layout under the same keys that SaveLayout writes and ResetDefaultLayout
        /// deletes, passing the layout resource manager to each loader. Afterwards, the
        /// show-caption check box is synced to how the optimize pull-down is painted.
        /// </summary>
        public void LoadLayout()
        {
            System.Resources.ResourceManager resManager = TOracleCommon.rsLayoutsRM;

            SaveLoadLayout.LoadDockManager(resManager, this.dockManager1, QueueJobLayout);
            SaveLoadLayout.LoadBarManager(resManager, this.barManagerSQL, QueueJobBarManagerSQLList);
            SaveLoadLayout.LoadGridView(resManager, this.gridViewSQList, QueueJobSQLList);
            this.ucOriPlan.LoadPlanUserPreference(QueueJobSQLPlanOri);
            this.ucBestPlan.LoadPlanUserPreference(QueueJobSQLPlanBest);
            // Reads the first link, so the pull-down must have at least one link.
            if (btnSQLOptimizePullDown.Links[0].UserPaintStyle == BarItemPaintStyle.CaptionGlyph)
            {
                btnSQLShowCaption.Checked = true;
            }
            else
            {
                btnSQLShowCaption.Checked = false;
            }
            TCommonPopupActions.ToolBar.SetShowCaptionItemInfo(this.btnSQLShowCaption, this.btnSQLShowCaption.Checked);
        }

        /// <summary>
        /// Writes the same layouts under the same keys LoadLayout reads, with null passed for each
        /// plan view's extra argument.
        /// </summary>
        public void SaveLayout()
        {

            SaveLoadLayout.SaveDockManager(this.dockManager1, QueueJobLayout);
            SaveLoadLayout.SaveBarManager(this.barManagerSQL, QueueJobBarManagerSQLList);
            SaveLoadLayout.SaveGridView(this.gridViewSQList, QueueJobSQLList);
            this.ucOriPlan.SavePlanUserPreference(QueueJobSQLPlanOri, null);
            this.ucBestPlan.SavePlanUserPreference(QueueJobSQLPlanBest, null);
        }

        /// <summary>
        /// Static, so stored layouts can be reset without an instance. A failure is logged, not
        /// thrown, and any deletions after the failing one are skipped.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            try
            {
                SaveLoadLayout.DeleteLayout(QueueJobLayout);
                SaveLoadLayout.DeleteLayout(QueueJobBarManagerSQLList);
                SaveLoadLayout.DeleteLayout(QueueJobSQLList);

                ucExplainPlan.ResetDefaultLayout(QueueJobSQLPlanOri);
                ucExplainPlan.ResetDefaultLayout(QueueJobSQLPlanBest);
            }
            catch (Exception theException)
            {
                Quest.Tuning.Common.DebugLog.TLogMessage.SendError(Quest.Tuning.Common.Business.DebugLog.LogCategory.QueueRuntimeError, theException.ToString());
            }
        }

        /// <summary>
        /// Attaches the shared grid popup to the SQL list. Each SQL editor gets its popup according
        /// to whether its document is read-only.
        /// </summary>
        public void AttachCommonPopup()
        {
            TCommonPopupActions.GridView.AttachMenu(this.barManagerSQL, this.popSQLList, this.gridViewSQList);
            ucOriSQLEditor.AttachCommonPopup(this.ucOriSQLEditor.syeSQLText.Document.ReadOnly);
            ucBestSQLEditor.AttachCommonPopup(this.ucBestSQLEditor.syeSQLText.Document.ReadOnly);
        }
    }
}
