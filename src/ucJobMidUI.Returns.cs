/*
 * Keeps the scanned-SQL grid of ucJobMidUI in step with results coming back from the queue, and
 * finishes loading the control. The Return_* handlers first check that the returned QueueGroup
 * matches the group and job on screen. They then push SQL statuses into the concurrent status
 * table and use grdSQLList.Invoke to run the DataSet_* fillers on the grid's thread. Rows in
 * tblScannedSQL are found and upserted by the key (JobID, SQLID), and most handlers re-enable the
 * UI in a finally block. On Load the control posts message 1030 to its own window, and WndProc
 * does the actual loading when that message arrives.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using Devart.Data.Oracle;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;
using WF = Quest.Tuning.Common.Business.TSortedDictionary<string, object>;
using Lang = Quest.Tuning.Common.Business.Language.LangResManager;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        #region Refresh SQList Functions

        /// <summary>
        /// Upserts every ScanedSQL of the group's first job into tblScannedSQL, copying values as
        /// they come, unlike DataSet_AddScannedSQLs, which substitutes defaults. The parameter is
        /// typed object so that the method fits delegate_ProcWithOneArg for grdSQLList.Invoke in
        /// Return_UpdateSQLParsingSchema.
        /// </summary>
        private void DataSet_RefreshScannedSQL(object aQueueGroup)
        {
            TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "Do DataSet_RefreshScannedSQL");
            // BeginLoadData suspends notifications, index upkeep and constraint checks on the
            // table, so every exit path must reach EndLoadData, including the early return below.
            dsJobList.Tables[tblScannedSQL.TableName].BeginLoadData();

            QueueGroup _QueueGroup = (QueueGroup)aQueueGroup;
            // Only the first job of the group is read; the caller is expected to pass a group
            // whose job list holds at least one job.
            JobInfo _JobInfo = _QueueGroup.getJobsList()[0];
            DataTable _tblScannedSQL = tblScannedSQL;
            DataRow _DataRow;
            // The key array is reused for each Rows.Find, and its order (JobID, then SQLID) must
            // match the table's primary key columns.
            Object[] _Existing_SQLID_Key = new Object[2];

            // Results for a job other than the one currently shown are dropped, for instance when
            // the user switched jobs while the request was running.
            if (CurrJobID != _JobInfo.JobID)
            {
                dsJobList.Tables[tblScannedSQL.TableName].EndLoadData();
                return;
            }

            // Suspends grid refreshes until EndDataUpdate, so the grid redraws once after all rows
            // are written and not once per cell.
            gridViewSQList.BeginDataUpdate();

            foreach (ScanedSQL _ScanedSQL in _JobInfo.getScanSLQList())
            {
                // Records whether Find located a row; a new row is filled before it is added, so
                // it appears in the table already populated.
                bool flagExisting = true;
                //Find existing row
                _Existing_SQLID_Key[0] = _JobInfo.JobID;
                _Existing_SQLID_Key[1] = _ScanedSQL.SQLID;
                _DataRow = _tblScannedSQL.Rows.Find(_Existing_SQLID_Key);

                if (_DataRow == null)
                {
                    //No existing row --> New
                    flagExisting = false;
                    _DataRow = _tblScannedSQL.NewRow();
                }

                //Update Column Value
                _DataRow[colSQLJobIDBelong] = _JobInfo.JobID;
                _DataRow[colSQLID] = _ScanedSQL.SQLID;
                _DataRow[colSQLName] = _ScanedSQL.SQLName;
                _DataRow[colSQLClassification] = _ScanedSQL.Classification;
                _DataRow[colSQLStatus] = _ScanedSQL.ScanSQLStatus;
                _DataRow[colSQLImprove_Elap] = _ScanedSQL.ImprovementElap;
                _DataRow[colSQLImprove_Resp] = _ScanedSQL.ImprovementResp;
                _DataRow[colSQLImprove_Cost] = _ScanedSQL.ImprovementPlan;
                _DataRow[colSQLImprove_UserSelected] = _ScanedSQL.ImprovementUD;
                _DataRow[colSQLBestAltCriteria] = _ScanedSQL.BestOptCriterion;
                _DataRow[colSQLCost_Org] = _ScanedSQL.OriginalPlanCost;
                _DataRow[colSQLCost_BestElap] = _ScanedSQL.BestAltElapPlanCost;
                _DataRow[colSQLCost_BestResp] = _ScanedSQL.BestAltRespPlanCost;
                _DataRow[colSQLCost_UserSelected] = _ScanedSQL.BestAltUDPlanCost;
                _DataRow[colSQLElap_Org] = _ScanedSQL.OriginalSQLElapsedTime;
                _DataRow[colSQLElap_BestAltElap] = _ScanedSQL.BestAltElapElapsedTime;
                _DataRow[colSQLElap_BestAltResp] = _ScanedSQL.BestAltRespElapsedTime;
                _DataRow[colSQLElap_UserSelected] = _ScanedSQL.UDElapsedTime;
                _DataRow[colSQLResp_Org] = _ScanedSQL.OriginalSQLResponsedTime;
                _DataRow[colSQLResp_BestAltElap] = _ScanedSQL.BestAltElapResponsedTime;
                _DataRow[colSQLResp_BestAltResp] = _ScanedSQL.BestAltRespResponsedTime;
                _DataRow[colSQLResp_UserSelected] = _ScanedSQL.UDResponsedTime;
                _DataRow[colSQLImprovCost_Elap] = _ScanedSQL.PlanCostImpElap;
                _DataRow[colSQLImprovCost_Resp] = _ScanedSQL.PlanCostImpResp;
                _DataRow[colSQLImprovCost_UD] = _ScanedSQL.PlanCostImpUD;
                _DataRow[colSQLBestAltElap] = _ScanedSQL.BestOptAltElap;
                // An empty best elapsed-time alternative means there is none. The cost and
                // improvement columns get -1 and the timings get DBNull, overwriting the values
                // copied just above, so these lines must stay after those assignments.
                if (_ScanedSQL.BestOptAltElap == string.Empty)
                {
                    _DataRow[colSQLCost_BestElap] = -1;
                    _DataRow[colSQLElap_BestAltElap] = DBNull.Value;
                    _DataRow[colSQLResp_BestAltElap] = DBNull.Value;
                    _DataRow[colSQLImprovCost_Elap] = -1;
                }
                _DataRow[colSQLBestAltResp] = _ScanedSQL.BestOptAltResp;
                // Same rule as above for the best response-time alternative.
                if (_ScanedSQL.BestOptAltResp == string.Empty)
                {
                    _DataRow[colSQLCost_BestResp] = -1;
                    _DataRow[colSQLElap_BestAltResp] = DBNull.Value;
                    _DataRow[colSQLResp_BestAltResp] = DBNull.Value;
                    _DataRow[colSQLImprovCost_Resp] = -1;
                }
                _DataRow[colSQLBestAltCost] = _ScanedSQL.BestOptAltPlan;

                // A null UserDefinedAlt leaves the column and its related cost and timing values
                // as already written. An empty string blanks them the same way as an empty best
                // alternative.
                if (_ScanedSQL.UserDefinedAlt != null)
                {
                    _DataRow[colSQLBestAltUserSelected] = _ScanedSQL.UserDefinedAlt;
                    if (_ScanedSQL.UserDefinedAlt == string.Empty)
                    {
                        _DataRow[colSQLCost_UserSelected] = -1;
                        _DataRow[colSQLElap_UserSelected] = DBNull.Value;
                        _DataRow[colSQLResp_UserSelected] = DBNull.Value;
                        _DataRow[colSQLImprovCost_UD] = -1;
                    }
                }
                _DataRow[colSQLoffset] = _ScanedSQL.OffSet;
                _DataRow[colSQLColumnNum] = _ScanedSQL.Col;
                _DataRow[colSQLLine] = _ScanedSQL.Line;
                _DataRow[colSQLlength] = _ScanedSQL.Length;
                _DataRow[colBindVarStatus] = (int)_ScanedSQL.BindVarStatus;
                _DataRow[colSQLUserAction] = _ScanedSQL.UserAction;
                _DataRow[colSQLUserHint] = _ScanedSQL.ActionComment;
                _DataRow[colSQLNextUserActions] = _ScanedSQL.NextActionList;
                if (_ScanedSQL.ParsingSchema == string.Empty)
                    _DataRow[colSQLParsingSchema] = String.Empty;
                else
                    _DataRow[colSQLParsingSchema] = _ScanedSQL.ParsingSchema;
                _DataRow[colSQLIntelligenceLevel] = _ScanedSQL.IntelligeceLevel;
                _DataRow[colSQLType] = _ScanedSQL.SQLStatementType;
                _DataRow[colSQLComment] = _ScanedSQL.Comment;
                _DataRow[colSQLProgress] = _ScanedSQL.Progress;

                // Only a newly created row gets progress -1, replacing the value copied above; an
                // existing row keeps the copied progress.
                if (!flagExisting)
                {
                    _DataRow[colSQLProgress] = -1;
                    _tblScannedSQL.Rows.Add(_DataRow);
                }
                // These columns are written after Add for new rows, so they go into a row that is
                // already attached to the table.
                if (_ScanedSQL.ClassificationRule != null)
                    _DataRow[colSQLClassificationRule] = _ScanedSQL.ClassificationRule;
                else
                    _DataRow[colSQLClassificationRule] = string.Empty;
                // A null ConversionList, ErrorMsg, SQLText or PARepositoryInfo leaves the column
                // as it was, so an existing row keeps its earlier value.
                if (_ScanedSQL.ConversionList != null)
                    _DataRow[colSQLConversionList] = _ScanedSQL.ConversionList;
                if (_ScanedSQL.ConvertedSQL != null)
                    _DataRow[colSQLConvertedSQL] = _ScanedSQL.ConvertedSQL;
                else
                    _DataRow[colSQLConvertedSQL] = string.Empty;
                if (_ScanedSQL.ErrorMsg != null)
                    _DataRow[colSQLErrorMessage] = _ScanedSQL.ErrorMsg;
                _DataRow[colSQLRowCount] = _ScanedSQL.RowCount;
                if (_ScanedSQL.SQLText != null)
                {
                    _DataRow[colSQLText] = _ScanedSQL.SQLText;
                }
                // Only the XML text of the repository info is stored in the row.
                if (_ScanedSQL.PARepositoryInfo != null)
                    _DataRow[colSQLPAInfo] = _ScanedSQL.PARepositoryInfo.XML;
            }
            // The grid update is closed before the table's load mode is ended.
            gridViewSQList.EndDataUpdate();
            this.dsJobList.Tables[tblScannedSQL.TableName].EndLoadData();
            TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "End Do DataSet_RefreshScannedSQL");
        }

        /// <summary>
        /// Upserts the first job's scanned SQLs like DataSet_RefreshScannedSQL, but normalises what
        /// it stores. Null strings become empty strings, Default enums become None, and a negative
        /// progress becomes 0. Each row's processing list is reset and its changes are accepted. It
        /// is called through grdSQLList.Invoke from Return_ScanSQLListAdd.
        /// </summary>
        private void DataSet_AddScannedSQLs(object aQueueGroup)
        {
            TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "Do DataSet_AddScannedSQLs");
            dsJobList.Tables[tblScannedSQL.TableName].BeginLoadData();

            QueueGroup _QueueGroup = (QueueGroup)aQueueGroup;
            JobInfo _JobInfo = _QueueGroup.getJobsList()[0];
            DataTable _tblScannedSQL = tblScannedSQL;
            DataRow _DataRow;
            Object[] _Existing_SQLID_Key = new Object[2];

            // Results for a job that is no longer current are dropped, with the load mode closed
            // first.
            if (CurrJobID != _JobInfo.JobID)
            {
                dsJobList.Tables[tblScannedSQL.TableName].EndLoadData();
                return;
            }

            gridViewSQList.BeginDataUpdate();

            foreach (ScanedSQL _ScanedSQL in _JobInfo.getScanSLQList())
            {
                bool flagExisting = true;
                //Find existing row
                _Existing_SQLID_Key[0] = _JobInfo.JobID;
                _Existing_SQLID_Key[1] = _ScanedSQL.SQLID;

                _DataRow = _tblScannedSQL.Rows.Find(_Existing_SQLID_Key);
                if (_DataRow == null)
                {
                    //No existing row --> New
                    flagExisting = false;
                    _DataRow = _tblScannedSQL.NewRow();
                }

                //Update Column Value
                if (_JobInfo.JobID != null)
                    _DataRow[colSQLJobIDBelong] = _JobInfo.JobID;
                // An SQLID of -1 is treated as unset, so the column is not written.
                if (_ScanedSQL.SQLID != -1)
                    _DataRow[colSQLID] = _ScanedSQL.SQLID;
                if (_ScanedSQL.SQLName != null)
                    _DataRow[colSQLName] = _ScanedSQL.SQLName;
                // A Default classification is not written, so an existing row keeps its previous
                // classification.
                if (_ScanedSQL.Classification != TSQLClassification.Default)
                    _DataRow[colSQLClassification] = _ScanedSQL.Classification;
                // A Default status is shown as None; Return_UpdateConcurrent skips both of these
                // values.
                if (_ScanedSQL.ScanSQLStatus != TOptQStatus.Default)
                    _DataRow[colSQLStatus] = _ScanedSQL.ScanSQLStatus;
                else
                    _DataRow[colSQLStatus] = TOptQStatus.None;
                // Cost, timing and improvement values are copied unconditionally here, without the
                // -1 and DBNull blanking that DataSet_RefreshScannedSQL applies for missing
                // alternatives.
                _DataRow[colSQLCost_Org] = _ScanedSQL.OriginalPlanCost;
                _DataRow[colSQLCost_BestElap] = _ScanedSQL.BestAltElapPlanCost;
                _DataRow[colSQLCost_BestResp] = _ScanedSQL.BestAltRespPlanCost;
                _DataRow[colSQLCost_UserSelected] = _ScanedSQL.BestAltUDPlanCost;
                _DataRow[colSQLElap_Org] = _ScanedSQL.OriginalSQLElapsedTime;
                _DataRow[colSQLElap_BestAltElap] = _ScanedSQL.BestAltElapElapsedTime;
                _DataRow[colSQLElap_BestAltResp] = _ScanedSQL.BestAltRespElapsedTime;
                _DataRow[colSQLElap_UserSelected] = _ScanedSQL.UDElapsedTime;
                _DataRow[colSQLResp_Org] = _ScanedSQL.OriginalSQLResponsedTime;
                _DataRow[colSQLResp_BestAltElap] = _ScanedSQL.BestAltElapResponsedTime;
                _DataRow[colSQLResp_BestAltResp] = _ScanedSQL.BestAltRespResponsedTime;
                _DataRow[colSQLResp_UserSelected] = _ScanedSQL.UDResponsedTime;
                _DataRow[colSQLoffset] = _ScanedSQL.OffSet;
                _DataRow[colSQLColumnNum] = _ScanedSQL.Col;
                _DataRow[colSQLLine] = _ScanedSQL.Line;
                _DataRow[colSQLlength] = _ScanedSQL.Length;
                _DataRow[colSQLImprove_Elap] = _ScanedSQL.ImprovementElap;
                _DataRow[colSQLImprove_Resp] = _ScanedSQL.ImprovementResp;
                _DataRow[colSQLImprove_Cost] = _ScanedSQL.ImprovementPlan;
                _DataRow[colSQLImprove_UserSelected] = _ScanedSQL.ImprovementUD;
                _DataRow[colSQLImprovCost_Elap] = _ScanedSQL.PlanCostImpElap;
                _DataRow[colSQLImprovCost_Resp] = _ScanedSQL.PlanCostImpResp;
                _DataRow[colSQLImprovCost_UD] = _ScanedSQL.PlanCostImpUD;

                // Null alternative names are stored as empty strings, so these four columns always
                // hold a string after this method.
                if (_ScanedSQL.BestOptAltElap != null)
                    _DataRow[colSQLBestAltElap] = _ScanedSQL.BestOptAltElap;
                else
                    _DataRow[colSQLBestAltElap] = string.Empty;
                if (_ScanedSQL.BestOptAltResp != null)
                    _DataRow[colSQLBestAltResp] = _ScanedSQL.BestOptAltResp;
                else
                    _DataRow[colSQLBestAltResp] = string.Empty;
                if (_ScanedSQL.BestOptAltPlan != null)
                    _DataRow[colSQLBestAltCost] = _ScanedSQL.BestOptAltPlan;
                else
                    _DataRow[colSQLBestAltCost] = string.Empty;
                if (_ScanedSQL.UserDefinedAlt != null)
                    _DataRow[colSQLBestAltUserSelected] = _ScanedSQL.UserDefinedAlt;
                else
                    _DataRow[colSQLBestAltUserSelected] = string.Empty;

                // The criterion is stored as its integer value, while DataSet_RefreshScannedSQL
                // stores the enum itself.
                _DataRow[colSQLBestAltCriteria] = (int)_ScanedSQL.BestOptCriterion;
                if (_ScanedSQL.UserAction != TUserAction.Default)
                    _DataRow[colSQLUserAction] = _ScanedSQL.UserAction;
                else
                    _DataRow[colSQLUserAction] = TUserAction.None;
                if (_ScanedSQL.ActionComment != TUserActionHint.Default)
                    _DataRow[colSQLUserHint] = _ScanedSQL.ActionComment;
                else
                    _DataRow[colSQLUserHint] = TUserActionHint.None;
                // When no list is provided, a fresh empty list is stored, so the column holds a
                // list and not a missing value.
                if (_ScanedSQL.NextActionList != null)
                    _DataRow[colSQLNextUserActions] = _ScanedSQL.NextActionList;
                else
                    _DataRow[colSQLNextUserActions] = new List<TNextUserAction>();
                // A null ParsingSchema leaves the column untouched, while a null ExeParsingSchema
                // below clears its column to an empty string.
                if (_ScanedSQL.ParsingSchema != null)
                {
                    if (_ScanedSQL.ParsingSchema == string.Empty)
                        _DataRow[colSQLParsingSchema] = String.Empty;
                    else
                        _DataRow[colSQLParsingSchema] = _ScanedSQL.ParsingSchema;
                }
                if (_ScanedSQL.ExeParsingSchema != null)
                {
                    if (_ScanedSQL.ExeParsingSchema == string.Empty)
                        _DataRow[colSQLParsingSchemaExe] = String.Empty;
                    else
                        _DataRow[colSQLParsingSchemaExe] = _ScanedSQL.ExeParsingSchema;
                }
                else
                    _DataRow[colSQLParsingSchemaExe] = string.Empty;
                if (_ScanedSQL.IntelligeceLevel != null)
                    _DataRow[colSQLIntelligenceLevel] = _ScanedSQL.IntelligeceLevel;
                else
                    _DataRow[colSQLIntelligenceLevel] = string.Empty;
                // Both branches store the same value as SQLStatementType.
                if (_ScanedSQL.SQLStatementType != TSQLStatementType.OtherDMLsOrDDLs)
                    _DataRow[colSQLType] = _ScanedSQL.SQLStatementType;
                else
                    _DataRow[colSQLType] = TSQLStatementType.OtherDMLsOrDDLs;
                if (_ScanedSQL.BindVarStatus != TBindVarStatus.Default)
                    _DataRow[colBindVarStatus] = _ScanedSQL.BindVarStatus;
                else
                    _DataRow[colBindVarStatus] = TBindVarStatus.None;
                if (_ScanedSQL.Comment != null)
                    _DataRow[colSQLComment] = _ScanedSQL.Comment;
                else
                    _DataRow[colSQLComment] = string.Empty;
                // Negative progress is stored as 0; for example, -1 becomes 0 and 45 stays 45. A
                // new row is still set to -1 further down.
                if (_ScanedSQL.Progress > -1)
                    _DataRow[colSQLProgress] = _ScanedSQL.Progress;
                else
                    _DataRow[colSQLProgress] = 0;

                if (_ScanedSQL.ClassificationRule != null)
                    _DataRow[colSQLClassificationRule] = _ScanedSQL.ClassificationRule;
                else
                    _DataRow[colSQLClassificationRule] = string.Empty;
                if (_ScanedSQL.ConversionList != null)
                    _DataRow[colSQLConversionList] = _ScanedSQL.ConversionList;
                if (_ScanedSQL.ConvertedSQL != null)
                    _DataRow[colSQLConvertedSQL] = _ScanedSQL.ConvertedSQL;
                else
                    _DataRow[colSQLConvertedSQL] = string.Empty;
                if (_ScanedSQL.ErrorMsg != null)
                    _DataRow[colSQLErrorMessage] = _ScanedSQL.ErrorMsg;
                else
                    _DataRow[colSQLErrorMessage] = string.Empty;
                // A negative RowCount leaves the column unchanged.
                if (_ScanedSQL.RowCount >= 0)
                    _DataRow[colSQLRowCount] = _ScanedSQL.RowCount;
                if (_ScanedSQL.SQLText != null)
                    _DataRow[colSQLText] = _ScanedSQL.SQLText;
                if (_ScanedSQL.PARepositoryInfo != null)
                    _DataRow[colSQLPAInfo] = _ScanedSQL.PARepositoryInfo.XML;
                // Every pass clears the row's processing markers by storing a new empty
                // TListOfJobProcessing.
                _DataRow[colSQLProcessing] = new TListOfJobProcessing();
                if (!flagExisting)
                {
                    _DataRow[colSQLProgress] = -1;
                    _tblScannedSQL.Rows.Add(_DataRow);
                }
                // Marks the row Unchanged, so rows loaded here do not show as pending Added or
                // Modified edits; for a new row this happens after Add.
                _DataRow.AcceptChanges();
            }
            gridViewSQList.EndDataUpdate();
            // Makes the grid re-read the data source after the batched update.
            this.gridViewSQList.RefreshData();
            this.dsJobList.Tables[tblScannedSQL.TableName].EndLoadData();
            TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "End Do DataSet_AddScannedSQLs");
        }
        #endregion

        #region "FwdActions Functions"
        /// <summary>
        /// Releases the lock on a single scanned SQL when its SQLab page closes. The method builds
        /// a minimal JobInfo holding only the task ID and one ScanedSQL keyed by its SQLID, and
        /// hands it to RemoveSQLsfromLock. The argument must be a WFSImportOptQAltToLab, otherwise
        /// the cast throws.
        /// </summary>
        private void Return_CloseSQLabPage(object WFSFromOptQ)
        {
            WFSImportOptQAltToLab _WFSImportOptQAltToLab = (WFSImportOptQAltToLab)WFSFromOptQ;

            JobInfo _JobInfo = new JobInfo();
            _JobInfo.JobID = _WFSImportOptQAltToLab.TaskID;
            ScanedSQL _ScanSQL = new ScanedSQL();
            _ScanSQL.SQLID = _WFSImportOptQAltToLab.ScannedSQLID;
            _JobInfo.ScanSQL.Add(_ScanSQL.SQLID, _ScanSQL);
            RemoveSQLsfromLock(_JobInfo);
            _ScanSQL = null;
            _JobInfo = null;
        }

        /// <summary>
        /// Handles one batch of a scanned-SQL list returned for a scan request, and always returns
        /// null.
        /// </summary>
        private object Return_ScanSQLListAdd(QueueGroup aQueueGroup)
        {
            // With no group or job selected, the method returns before the try block, so
            // JobMidUI_EnableUIComponent is not called on this path.
            if (CurrGroupID == null || CurrJobID == null)
                return null;
            try
            {
                if (IsCurrIDs(aQueueGroup))
                {
                    TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "Do Return_ScanSQLListAdd");

                    // Gets the timestamp recorded for the pending ScanSQLList_Request. A batch is
                    // applied only when its CommandTime equals that timestamp. For example, if
                    // 1200 is recorded and a batch carries 1100, it is skipped as a reply to an
                    // older request. A value of -1 means no timestamp is recorded.
                    Int64 _lTimeStamp = FActionTime.GetActionTimeStamp(TQueueUIActions.ScanSQLList_Request);
                    TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "Get timestamp : " + _lTimeStamp);
                    if ((_lTimeStamp != -1) && (_lTimeStamp == aQueueGroup.getJobsList()[0].CommandTime))
                    {
                        Return_UpdateConcurrent(aQueueGroup);
                        // Invoke needs the grid's window handle; without one the grid update is
                        // skipped, though the status table has already been updated. Invoke runs
                        // DataSet_AddScannedSQLs on the grid's thread and waits for it to finish.
                        if (grdSQLList.IsHandleCreated)
                            grdSQLList.Invoke(new delegate_ProcWithOneArg(DataSet_AddScannedSQLs), aQueueGroup);
                    }

                    // A CommandTime of -1 marks a batch that is not tied to a request, and it is
                    // accepted for the current job. This branch and the one above never both run,
                    // since the first needs a timestamp other than -1.
                    if (aQueueGroup.getJobsList()[0].CommandTime == -1 && CurrJobID == aQueueGroup.getJobsList()[0].JobID)
                    {
                        Return_UpdateConcurrent(aQueueGroup);
                        if (grdSQLList.IsHandleCreated)
                            grdSQLList.Invoke(new delegate_ProcWithOneArg(DataSet_AddScannedSQLs), aQueueGroup);
                    }
                }
                TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "*****UNLOCK - Return_ScanSQLListAdd");
            }
            finally
            {
                JobMidUI_EnableUIComponent(true);
            }
            return null;
        }

        /// <summary>
        /// For each job in the group, pushes the status of each scanned SQL that has a real status
        /// (neither Default nor None) into the concurrent table. The key passed is [GroupID, JobID,
        /// SQLID as text]. A group with a null or empty ID, or with no jobs, does nothing. The
        /// method runs on the caller's thread without Invoke.
        /// </summary>
        private void Return_UpdateConcurrent(QueueGroup aQueueGroup)
        {
            if (aQueueGroup != null)
            {
                if (aQueueGroup.GroupID != null && aQueueGroup.GroupID != string.Empty)
                {
                    if (aQueueGroup.GroupJobs.AllJobInfos.Count > 0)
                    {
                        for (int _i = 0; _i < aQueueGroup.GroupJobs.AllJobInfos.Count; _i++)
                        {
                            foreach (ScanedSQL _ScanSQL in aQueueGroup.GroupJobs.AllJobInfos[_i].ScanSQL.Values)
                            {
                                if (_ScanSQL.ScanSQLStatus != TOptQStatus.Default && _ScanSQL.ScanSQLStatus != TOptQStatus.None)
                                {
                                    List<string> _PKeys = new List<string>();
                                    _PKeys.Add(aQueueGroup.GroupID);
                                    _PKeys.Add(aQueueGroup.GroupJobs.AllJobInfos[_i].JobID);
                                    _PKeys.Add(_ScanSQL.SQLID.ToString());

                                    UpdateConcurrentTableStatus(_PKeys, _ScanSQL.ScanSQLStatus);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the final batch of a scan list. It removes the request timestamp so that
        /// Return_ScanSQLListAdd stops accepting batches with that CommandTime, then selects the
        /// first row if there is one. The finally block applies the default sort and re-enables the
        /// UI even when the group is not current.
        /// </summary>
        private void Return_ScanSQLListCompleteAdd(QueueGroup aQueueGroup)
        {
            try
            {
                if (IsCurrIDs(aQueueGroup))
                {
                    FActionTime.RemoveAction(TQueueUIActions.ScanSQLList_Request, aQueueGroup.getJobsList()[0].CommandTime);
                    TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "Remove timestamp : " + aQueueGroup.getJobsList()[0].CommandTime.ToString());
                    if (tblScannedSQL.Rows.Count != 0)
                    {
                        GridView_SelectFirstRow(gridViewSQList);
                    }
                }
            }
            finally
            {
                ApplyDefaultSortingOnSQLList();
                JobMidUI_EnableUIComponent(true);
            }
        }

        /// <summary>
        /// Order of steps for a parsing-schema change on the current group: update the job row
        /// (DataSet_UpdateJob with false), push SQL statuses, refresh the scanned-SQL rows, then
        /// clear the SQL detail pane with true. A non-current group only re-enables the UI.
        /// </summary>
        private object Return_UpdateSQLParsingSchema(object aQueueGroup)
        {
            try
            {
                if (IsCurrIDs((QueueGroup)aQueueGroup))
                {
                    TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "Do Return_UpdateSQLParsingSchema");

                    if (grdSQLList.IsHandleCreated)
                        grdSQLList.Invoke(new delegate_ProcWithTwoArg(DataSet_UpdateJob), aQueueGroup, false);

                    Return_UpdateConcurrent((QueueGroup)aQueueGroup);

                    if (grdSQLList.IsHandleCreated)
                    {
                        grdSQLList.Invoke(new delegate_ProcWithOneArg(DataSet_RefreshScannedSQL), aQueueGroup);
                        grdSQLList.Invoke(new delegate_ProcWithOneArg(Clear_SQLInfo), true);
                    }
                }
            }
            finally
            {
                JobMidUI_EnableUIComponent(true);
            }
            return null;
        }

        /// <summary>
        /// Removes the SettingSQLParsingSchema processing marker from the first SQL of the first
        /// job. Unlike the handlers around it, this one is not gated by IsCurrIDs.
        /// </summary>
        private object Return_CompleteUpdateSQLParsingSchema(object aQueueGroup)
        {
            try
            {
                TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "Do Return_CompleteUpdateSQLParsingSchema");
                if (grdSQLList.IsHandleCreated)
                    grdSQLList.Invoke(new delegate_UpdateJobProcessing3(DataSet_RemoveSQLProgress_SQLID), ((QueueGroup)aQueueGroup).GroupID, ((QueueGroup)aQueueGroup).getJobsList()[0].JobID, ((QueueGroup)aQueueGroup).getJobsList()[0].GetFirst.SQLID, new TListOfJobProcessing(TJobProcessing.SettingSQLParsingSchema));
            }
            finally
            {
                JobMidUI_EnableUIComponent(true);
            }
            return null;
        }

        /// <summary>
        /// For every scanned SQL of the first job, clears the SendingToOptimize and
        /// SendingToExecute markers. When that SQL is the selected one in the current group and
        /// job, and its row still exists, the detail pane is refreshed.
        /// </summary>
        private object Return_ScanSQLListUpdateComplete(object aQueueGroup)
        {
            try
            {
                TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "Do Return_ScanSQLListUpdateComplete");
                QueueGroup _QueueGroup = (QueueGroup)aQueueGroup;
                JobInfo _JobInfo = _QueueGroup.getJobsList()[0];

                // The load mode opened here wraps the Invoke calls in the loop and is closed after
                // it.
                this.dsJobList.Tables[tblScannedSQL.TableName].BeginLoadData();
                
                foreach (ScanedSQL _ScanSQL in _JobInfo.ScanSQL.Values)
                {
                    if (grdSQLList.IsHandleCreated)
                        grdSQLList.Invoke(new delegate_UpdateJobProcessing3(DataSet_RemoveSQLProgress_SQLID), _QueueGroup.GroupID, _JobInfo.JobID, _ScanSQL.SQLID, new TListOfJobProcessing(TJobProcessing.SendingToOptimize, TJobProcessing.SendingToExecute));

                    DataRow _DataRow;
                    _DataRow = tblScannedSQL.Rows.Find(new Object[] { _JobInfo.JobID, _ScanSQL.SQLID });

                    // A found row may already be deleted, and a detached row is not part of the
                    // table, so both states are skipped before refreshing details.
                    if (_DataRow != null && _DataRow.RowState != DataRowState.Deleted && _DataRow.RowState != DataRowState.Detached)
                        if (grdSQLList.IsHandleCreated)
                            if (_QueueGroup.GroupID == CurrGroupID && _JobInfo.JobID.ToString() == CurrJobID && _ScanSQL.SQLID == FCurrentSQLID)
                                RefreshCurrentScannedSQLDetails(gridViewSQList, true);
                }
                this.dsJobList.Tables[tblScannedSQL.TableName].EndLoadData();
            }
            finally
            {
                JobMidUI_EnableUIComponent(true);
            }
            return null;
        }

        /// <summary>
        /// Handles optimisation results. Statuses are pushed for any group, while the grid is
        /// updated only for the current job. Usage statistics are then collected for every group
        /// that reaches this point; CurrentSession must be set before the Collect call.
        /// </summary>
        private object Return_OptSQLUpdate(object aQueueGroup)
        {
            try
            {
                Return_UpdateConcurrent((QueueGroup)aQueueGroup);
                if (IsCurrIDs((QueueGroup)aQueueGroup))
                {
                    TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "Do Return_OptSQLUpdate");
                    if (CurrJobID == ((QueueGroup)aQueueGroup).getJobsList()[0].JobID)
                    {
                        if (grdSQLList.IsHandleCreated)
                            grdSQLList.Invoke(new delegate_ProcWithOneArg(DataSet_UpdateScannedSQLs), aQueueGroup);
                    }
                }

                BatchOptimizeCustomUsageStatistics.CurrentSession = (QueueGroup)aQueueGroup;
                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Percentage_of_Best_Alternative_Improvement();
            }
            finally
            {
                JobMidUI_EnableUIComponent(true);
            }
            return null;
        }

        /// <summary>
        /// Pushes the returned statuses, then upserts the scanned-SQL rows on the grid's thread
        /// when the group is current; the UI is re-enabled in either case.
        /// </summary>
        private object Return_ScanSQLListUpdate(object aQueueGroup)
        {
            try
            {
                Return_UpdateConcurrent((QueueGroup)aQueueGroup);
                TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "Do Return_ScanSQLListUpdate");
                if (IsCurrIDs((QueueGroup)aQueueGroup))
                {
                    if (grdSQLList.IsHandleCreated)
                        grdSQLList.Invoke(new delegate_ProcWithOneArg(DataSet_UpdateScannedSQLs), aQueueGroup);
                }
                TLogMessage.SendLog(LogCategory.ChangeSQLabParsingSchema, "End Do Return_ScanSQLListUpdate");
            }
            finally
            {
                JobMidUI_EnableUIComponent(true);
            }
            return null;
        }

        /// <summary>
        /// Only re-enables the UI after a command that needs no grid update.
        /// </summary>
        private void Return_CommandCompleted()
        {
            JobMidUI_EnableUIComponent(true);
        }
        #endregion

        #region "Methodes"
        /// <summary>
        /// Posts message 1030 to the control's own window instead of loading directly. PostMessage
        /// queues the message and returns, so WndProc does the loading after this Load handler has
        /// finished and the message loop reaches the message.
        /// </summary>
        private void ucJobMidUI_Load(object sender, EventArgs e)
        {
            TWin32API.PostMessage(this.Handle, 1030, IntPtr.Zero, IntPtr.Zero);
        }
        /// <summary>
        /// Sets each next-action button caption from TNextUserAction_ToString.Text. Note that
        /// btnNextUserAction_OpenInSQLab takes the text of TNextUserAction.CopyToSQLab.
        /// </summary>
        private void InitNextUserActionBarItem()
        {
            // init the action caption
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
            btnNextUserAction_ChangeExeCriteria.Caption = TNextUserAction_ToString.Text(TNextUserAction.ChangeExeCriteria);
        }

        /// <summary>
        /// Copies the stored connection profiles into tblConnectionProfile and adds a display value
        /// of the form login@host; for example, LoginName app_user and Host db01 give
        /// "app_user@db01". Rows are appended, and existing rows are not cleared.
        /// </summary>
        private void InitConnectionProfileTable()
        {
            DataTable _dtConnectionInfo = null;
            TConnectionManager.RetrieveConnectionProfile(ref _dtConnectionInfo);
            foreach (DataRow _row in _dtConnectionInfo.Rows)
            {
                DataRow _newProfileRow = tblConnectionProfile.NewRow();
                _newProfileRow[colLogin] = _row["LoginName"];
                _newProfileRow[colHost] = _row["Host"];
                _newProfileRow[colConnectionAs] = _row["ConnectAs"];
                _newProfileRow[colConnectionString] = _row["ProfileString"];
                _newProfileRow[colConnectionForDisplay] = string.Format("{0}@{1}", ((DataRow)_row)["LoginName"], ((DataRow)_row)["Host"]);
                tblConnectionProfile.Rows.Add(_newProfileRow);
            }
        }
        /// <summary>
        /// Message 1030, posted from ucJobMidUI_Load, completes the deferred load and is not passed
        /// on to the base class. Every other message goes to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message aMessage)
        {
            // Check if our thread-safe function arrived
            if (aMessage.Msg == 1030)
            {
                // The control is loaded before it is registered with the base as
                // TQueueUserControl.ucJobMid.
                LoadJobMidUI();
                AddUserControlToBase(TQueueUserControl.ucJobMid, this);
            }
            else
            {
                // Let parent handle this message
                base.WndProc(ref aMessage);
            }
        }
        #endregion
    }
}
