/*
 * Converts scanned SQL records in both directions between the tblScannedSQL data table and
 * ScanedSQL objects. The table is keyed by job ID and SQL ID and feeds the SQL grid. The readers
 * find a row by ID, by grid row handle or by the grid's selection, and copy each column into a
 * ScanedSQL; the JobInfo builders collect those results into the job's ScanSQL collection.
 * DataSet_UpdateScannedSQLs does the reverse: it merges a job's ScanedSQL list into the table,
 * writing only the fields that carry a real value, and refreshes or clears the detail panel when
 * the focused SQL changes. The other helpers clear the table on a job update and pass progress and
 * status entries, keyed by group, job and SQL, to QueueBaseUI's concurrent manipulation.
 * CurrJobID, FCurrentSQLID, dsJobList and gridViewSQList are the state these methods share.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;

using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Layout;


using Quest.Tuning.MessageBox;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Application;

using Quest.Tuning.Configurations.Preferences;

using Quest.Tuning.Configurations.Sizing;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.DebugLog;
using System.Net.Security;
using Quest.Tuning.Common.Windows.WindowsHandleManagement;

using Quest.Tuning.Oracle.Common.Export;
using ActiproSoftware.SyntaxEditor;
using Quest.Tuning.Oracle.Preferences;
#endregion

namespace Quest.Tuning.Oracle.Queue
{
  public partial class ucJobMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
  {
    /// <summary>
    /// Returns null for a null or empty ID. Otherwise the ID is parsed, and a failed Int32.TryParse
    /// leaves _sqlID at 0, so a text such as "abc" looks up the key (CurrJobID, 0) instead of
    /// returning null at once.
    /// </summary>
    ScanedSQL GetScannedSQLFromID(string aSQLID)
    {
      if (aSQLID == null || aSQLID == string.Empty)
      {
        return null;
      }
      int _sqlID = -1;
      Int32.TryParse(aSQLID, out _sqlID);
      // The key values must follow the order of the table's primary key columns: job ID first,
      // then SQL ID. Lookups are always scoped to the job shown as current.
      Object[] objArray = { CurrJobID, _sqlID };

      // Rows.Find returns null when no row has this key, and GetScannedSQLFromDataRow turns that
      // into a null result.
      DataRow dr = tblScannedSQL.Rows.Find(objArray);
      return GetScannedSQLFromDataRow(dr);
    }

    /// <summary>
    /// Same lookup as the string overload, but no parsing is needed, so the given number is used as
    /// the SQL ID unchanged.
    /// </summary>
    ScanedSQL GetScannedSQLFromID(int aSQLID)
    {
      Object[] objArray = { CurrJobID, aSQLID };
      DataRow dr = tblScannedSQL.Rows.Find(objArray);
      return GetScannedSQLFromDataRow(dr);
    }

    /// <summary>
    /// Resolves a grid row handle to its DataRow. A null row from the view passes through the null
    /// check in GetScannedSQLFromDataRow and gives a null result.
    /// </summary>
    ScanedSQL GetScannedSQLFromRowHandle(GridView aGridView, int aRowHandler)
    {
      return GetScannedSQLFromDataRow(aGridView.GetDataRow(aRowHandler));
    }

    /// <summary>
    /// Returns null for a missing, deleted or detached row, because reading the fields of a deleted
    /// row throws. Most nullable columns are copied only when they are not DBNull, so the ScanedSQL
    /// keeps its own default otherwise. The three improvement-cost columns, the classification
    /// rule, converted SQL, column, line, row count and SQL text are cast directly, so those
    /// columns must never hold DBNull for a row read here.
    /// </summary>
    ScanedSQL GetScannedSQLFromDataRow(DataRow dr) 
    {
      if (dr == null || dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached)
      {
        return null;
      }
      // BeginLoadData suspends notifications, index maintenance and constraint checks on the
      // table; it is paired with the EndLoadData just before the return.
      dsJobList.Tables[tblScannedSQL.TableName].BeginLoadData();
      ScanedSQL lscanedSQL = new ScanedSQL();
      lscanedSQL.SQLID = (int)dr[colSQLID];

      if (dr[colSQLBestAlt] != DBNull.Value)
      {
        lscanedSQL.BestOptAltElap = (string)dr[colSQLBestAlt];
      }
      if (dr[colSQLBestAltElap] != DBNull.Value)
      {
        lscanedSQL.BestOptAltElap = (string)dr[colSQLBestAltElap];
      }
      if (dr[colSQLBestAltResp] != DBNull.Value)
      {
        lscanedSQL.BestOptAltResp = (string)dr[colSQLBestAltResp];
      }
      if (dr[colSQLBestAltCost] != DBNull.Value)
      {
        lscanedSQL.BestOptAltPlan = (string)dr[colSQLBestAltCost];
      }
      if (dr[colSQLBestAltUserSelected] != DBNull.Value)
      {
        lscanedSQL.UserDefinedAlt = (string)dr[colSQLBestAltUserSelected];
      }
      if (dr[colSQLBestAltCriteria] != DBNull.Value)
      {
        lscanedSQL.BestOptCriterion = (TBestAltCriteria)dr[colSQLBestAltCriteria];
      }
      if (dr[colSQLClassification] != DBNull.Value)
      {
        lscanedSQL.Classification = (TSQLClassification)(int)(dr[colSQLClassification]);
      }
      if (dr[colSQLComment] != DBNull.Value)
      {
        lscanedSQL.Comment = (string)dr[colSQLComment];
      }
      if (dr[colSQLImprove_Elap] != DBNull.Value)
      {
        // Going through ToString and float.Parse lets these columns hold any numeric type, with
        // parsing done under the current culture.
        lscanedSQL.ImprovementElap = float.Parse(dr[colSQLImprove_Elap].ToString());
      }
      if (dr[colSQLImprove_Resp] != DBNull.Value)
      {
        lscanedSQL.ImprovementResp = float.Parse(dr[colSQLImprove_Resp].ToString());
      }
      if (dr[colSQLImprove_Cost] != DBNull.Value)
      {
        lscanedSQL.ImprovementPlan = float.Parse(dr[colSQLImprove_Cost].ToString());
      }
      if (dr[colSQLImprove_UserSelected] != DBNull.Value)
      {
        lscanedSQL.ImprovementUD = dr[colSQLImprove_UserSelected].ToString();
      }

      // The plan-cost improvements are read without a DBNull check. DataSet_UpdateScannedSQLs
      // writes -1 into them when an alternative is cleared, so a cleared alternative reads back as
      // -1 rather than DBNull.
      lscanedSQL.PlanCostImpElap = (float)(dr[colSQLImprovCost_Elap]);
      lscanedSQL.PlanCostImpResp = (float)(dr[colSQLImprovCost_Resp]);
      lscanedSQL.PlanCostImpUD = (float)(dr[colSQLImprovCost_UD]);

      if (dr[colSQLElap_Org] != DBNull.Value)
      {
        
        lscanedSQL.OriginalSQLElapsedTime = (TimeSpan)dr[colSQLElap_Org];
      }
      if (dr[colSQLElap_BestAltElap] != DBNull.Value)
      {
        lscanedSQL.BestAltElapElapsedTime = (TimeSpan)dr[colSQLElap_BestAltElap];
      }
      if (dr[colSQLElap_BestAltResp] != DBNull.Value)
      {
        lscanedSQL.BestAltRespElapsedTime = (TimeSpan)dr[colSQLElap_BestAltResp];
      }
      if (dr[colSQLElap_UserSelected] != DBNull.Value)
      {
        lscanedSQL.UDElapsedTime = (TimeSpan)dr[colSQLElap_UserSelected];
      }
      if (dr[colSQLResp_Org] != DBNull.Value)
      {
        lscanedSQL.OriginalSQLResponsedTime = (TimeSpan)dr[colSQLResp_Org];
      }
      if (dr[colSQLResp_BestAltElap] != DBNull.Value)
      {
        lscanedSQL.BestAltElapResponsedTime = (TimeSpan)dr[colSQLResp_BestAltElap];
      }
      if (dr[colSQLResp_BestAltResp] != DBNull.Value)
      {
        lscanedSQL.BestAltRespResponsedTime = (TimeSpan)dr[colSQLResp_BestAltResp];
      }
      if (dr[colSQLResp_UserSelected] != DBNull.Value)
      {
        lscanedSQL.UDResponsedTime = (TimeSpan)dr[colSQLResp_UserSelected];
      }

      if (dr[colSQLCost_Org] != DBNull.Value)
      {
        lscanedSQL.OriginalPlanCost = (double)dr[colSQLCost_Org];
      }
      if (dr[colSQLCost_BestElap] != DBNull.Value)
      {
        lscanedSQL.BestAltElapPlanCost = (double)dr[colSQLCost_BestElap];
      }
      if (dr[colSQLCost_BestResp] != DBNull.Value)
      {
        lscanedSQL.BestAltRespPlanCost = (double)dr[colSQLCost_BestResp];
      }
      if (dr[colSQLCost_UserSelected] != DBNull.Value)
      {
        lscanedSQL.BestAltUDPlanCost = (double)dr[colSQLCost_UserSelected];
      }

      if (dr[colSQLIntelligenceLevel] != DBNull.Value)
      {
        lscanedSQL.IntelligeceLevel = (string)dr[colSQLIntelligenceLevel];
      }
      if (dr[colSQLNextUserActions] != DBNull.Value)
      {
        lscanedSQL.NextActionList = (List<TNextUserAction>)dr[colSQLNextUserActions];
      }
      // A schema equal to rsOracleCommon.DefaultSchema is turned into an empty string, which
      // matches the update path: there an empty ParsingSchema writes an empty string marked as the
      // default schema.
      if (dr[colSQLParsingSchema] != DBNull.Value)
      {
        if ((string)dr[colSQLParsingSchema] == rsOracleCommon.DefaultSchema)
        {
          if (lscanedSQL.ParsingSchema == null){
            lscanedSQL.ParsingSchema = "";
          }
          lscanedSQL.ParsingSchema = string.Empty;
        }
        else
        {
          if (lscanedSQL.ParsingSchema == null)
          {
            lscanedSQL.ParsingSchema = "";
          }
          lscanedSQL.ParsingSchema = (string)dr[colSQLParsingSchema];
        }
      }

      // Same default-schema mapping as above, applied to the execution parsing schema.
      if (dr[colSQLParsingSchemaExe] != DBNull.Value)
      {
        if ((string)dr[colSQLParsingSchemaExe] == rsOracleCommon.DefaultSchema)
        {
          if (lscanedSQL.ExeParsingSchema == null)
          {
            lscanedSQL.ExeParsingSchema = "";
          }
          lscanedSQL.ExeParsingSchema = string.Empty;
        }
        else
        {
          if (lscanedSQL.ExeParsingSchema == null)
          {
            lscanedSQL.ExeParsingSchema = "";
          }
          lscanedSQL.ExeParsingSchema = (string)dr[colSQLParsingSchemaExe];
        }
      }

      if (dr[colSQLName] != DBNull.Value)
      {
        lscanedSQL.SQLName = (string)dr[colSQLName];
      }
      if (dr[colSQLType] != DBNull.Value)
      {
        lscanedSQL.SQLStatementType = (TSQLStatementType)(int)dr[colSQLType];
      }
      if (dr[colSQLUserAction] != DBNull.Value)
      {
        lscanedSQL.UserAction = (TUserAction)(int)dr[colSQLUserAction];
      }
      if (dr[colSQLStatus] != DBNull.Value)
      {
        lscanedSQL.ScanSQLStatus = (TOptQStatus)(int)dr[colSQLStatus];
      }
      if (dr[colSQLUserHint] != DBNull.Value)
      {
        lscanedSQL.ActionComment = (TUserActionHint)(int)dr[colSQLUserHint];
      }
      if (dr[colSQLErrorMessage] != DBNull.Value)
      {
        lscanedSQL.ErrorMsg = (string)dr[colSQLErrorMessage];
      }

      // Unlike its neighbours, the classification rule is cast without a DBNull check, so every
      // row read here must have it set.
      lscanedSQL.ClassificationRule = (string)dr[colSQLClassificationRule];

      // The list is stored in the cell as an object and cast straight back, not copied, so the
      // ScanedSQL and the row refer to the same list instance.
      if (dr[colSQLConversionList] != DBNull.Value && dr[colSQLConversionList] != null)
      {
        lscanedSQL.ConversionList = (List<TConversion>)dr[colSQLConversionList];
      }

      lscanedSQL.ConvertedSQL = (string)dr[colSQLConvertedSQL];

      
      lscanedSQL.Col = (int)dr[colSQLColumnNum];
      lscanedSQL.Line = (int)dr[colSQLLine];
      lscanedSQL.RowCount = (int)dr[colSQLRowCount];
      lscanedSQL.SQLText = (string)dr[colSQLText];
      if (dr[colSQLPAInfo] != DBNull.Value)
      {
        // The repository info is kept in the row as the XML string written from
        // PARepositoryInfo.XML, and is rebuilt here through the TPARepositoryInfo constructor.
        lscanedSQL.PARepositoryInfo = new TPARepositoryInfo((string)dr[colSQLPAInfo]);
      }
      dsJobList.Tables[tblScannedSQL.TableName].EndLoadData();
      return lscanedSQL;
    }

    /// <summary>
    /// Starts from GetJobInfo and returns null when there is no job. Otherwise it adds one
    /// ScanedSQL per grid row that GridMultiSelectBehavior.GetRows yields for aSelectAction, with
    /// GetCurrentRowSQL passed as a callback. Rows that convert to null, such as deleted ones, are
    /// skipped, and each entry is keyed by its SQLID.
    /// </summary>
    JobInfo GetJobAndSQLFromRowHandle(TActionScope aSelectAction)
    {
      JobInfo ljob = GetJobInfo();
      if (ljob == null)
      {
        return null;
      }
      GridView lgrdView = gridViewSQList;
      if (lgrdView != null)
      {        
        foreach (DataRow dr in GridMultiSelectBehavior.GetRows<DataRow>(lgrdView, aSelectAction, GetCurrentRowSQL )) 
          {
            ScanedSQL lscanedSQL = GetScannedSQLFromDataRow(dr);
            if (lscanedSQL != null)
            {
              ljob.ScanSQL.Add(lscanedSQL.SQLID, lscanedSQL);
            }
          }
      }
      return ljob;
    }

    /// <summary>
    /// Same as the row-handle builder, but driven by a list of SQL ID strings. IDs with no matching
    /// row in the current job give null and are skipped, so the job may hold fewer SQLs than IDs
    /// supplied.
    /// </summary>
    JobInfo GetJobAndSQLFromID(List<string> aSQLID)
    {
      JobInfo ljob = GetJobInfo();
      if (ljob == null)
      {
        return null;
      }

      foreach (var sqlID in aSQLID)
      {
        ScanedSQL lscanedSQL = GetScannedSQLFromID(sqlID);
        if (lscanedSQL != null)
        {
          ljob.ScanSQL.Add(lscanedSQL.SQLID, lscanedSQL);
        }
      }
      return ljob;
    }

    

    /// <summary>
    /// When CanClearSQLs is true, it empties the SQL table inside a load-data bracket and clears
    /// the detail panel. In every case it then forwards aObject to the mid queue control as a
    /// Queue_Job_Update command.
    /// </summary>
    void DataSet_UpdateJob(Object aObject, bool CanClearSQLs)
    {
      TLogMessage.SendLog(LogCategory.QueueOther, "Do DataSet_UpdateJob");
      if(CanClearSQLs)
      {
        dsJobList.Tables[tblScannedSQL.TableName].BeginLoadData();

        tblScannedSQL.Clear();

        dsJobList.Tables[tblScannedSQL.TableName].EndLoadData();

        // Control.Invoke needs a window handle, so the panel is cleared only after the grid has
        // one. Invoke runs Clear_SQLInfo with the argument true synchronously on the grid's UI
        // thread.
        if (grdSQLList.IsHandleCreated) 
        {

          grdSQLList.Invoke((delegate_ProcWithOneArg)Clear_SQLInfo, new object[] { true });
        }
      }

      BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_Job_Update, TQueueUserControl.ucQueueMid), aObject);
      TLogMessage.SendLog(LogCategory.QueueOther, "End Do DataSet_UpdateJob");
    }

    /// <summary>
    /// Thin wrapper that queues progress entries; the shared worker does the work.
    /// </summary>
    private void DataSet_AddSQLProgress_SQLID(object aGroupID, object aJobID, object aSQLID, TListOfJobProcessing aSQLProcess)
    {
      DataSet_AddRemoveSQLProgress_SQLID(aGroupID, aJobID, aSQLID, aSQLProcess, ConcurrentAction.Enqueue);
    }

    /// <summary>
    /// Thin wrapper that removes progress entries through the same worker as the add path.
    /// </summary>
    private void DataSet_RemoveSQLProgress_SQLID(object aGroupID, object aJobID, object aSQLID, TListOfJobProcessing aSQLProcess)
    {
      DataSet_AddRemoveSQLProgress_SQLID(aGroupID, aJobID, aSQLID, aSQLProcess, ConcurrentAction.Remove);
    }

    /// <summary>
    /// Nothing happens for a null SQL ID, but aGroupID and aJobID must not be null because ToString
    /// is called on them. Every element of aSQLProcess.ListOfElement becomes one searching object,
    /// and all of them share the same three-part key. Example: group 3, job 12, SQL 7 with two
    /// elements give two objects keyed ["3","12","7"], sent in a single call.
    /// </summary>
    private void DataSet_AddRemoveSQLProgress_SQLID(object aGroupID, object aJobID, object aSQLID, TListOfJobProcessing aSQLProcess, ConcurrentAction aAction)
    {
      if (aSQLID == null)
      { 
        return;
      }

      List<TConcurrentSearchingObj> lListConcurObj = new List<TConcurrentSearchingObj>();      
      try
      {
        TConcurrentSearchingObj lConcurObj;          

        List<String> lkeys = new List<string>();
        lkeys.Add(aGroupID.ToString());
        lkeys.Add(aJobID.ToString());
        lkeys.Add(aSQLID.ToString());

        for (int i = 0; i < aSQLProcess.ListOfElement.Count; i++)
        {          
          lConcurObj = new TConcurrentSearchingObj(new TConcurrentObj(lkeys, aSQLProcess.ListOfElement[i], null), aAction);
          
          lListConcurObj.Add(lConcurObj);          
        }

        if (lListConcurObj.Count > 0)
        {
          
          // The whole batch goes through one call so the counting is applied to all elements
          // together. The list is passed by ref, so the callee can replace it.
          QueueBaseUI.ConcurrentManipulationWithCounting(ref lListConcurObj);
                  
        }
      }
      finally
      {
        if (lListConcurObj != null)
        {
          lListConcurObj = null;
        }        
      }
    }

    #region Others

    /// <summary>
    /// Statuses Default and None are ignored. Otherwise an Update is tried first for the given
    /// keys. When that call returns anything other than Nothing or NotNeeded, an Enqueue with the
    /// same keys and status is sent as a second call.
    /// </summary>
    private void UpdateConcurrentTableStatus(List<string> akeys, TOptQStatus aStatus)
    {
      if (aStatus == TOptQStatus.Default || aStatus == TOptQStatus.None)
      {
        return;
      }

      ConcurrentSearchingRtn lret = ConcurrentSearchingRtn.None;

      TConcurrentSearchingObj lConcurObj = new TConcurrentSearchingObj(new TConcurrentObj(akeys, null, aStatus),ConcurrentAction.Update);
      List<TConcurrentSearchingObj> lListConcurObj = new List<TConcurrentSearchingObj>();
      lListConcurObj.Add(lConcurObj);
      if (lListConcurObj.Count > 0)
      {
        try
        {
          lret = QueueBaseUI.ConcurrentManipulationWithCounting(ref lListConcurObj);
          if (lret != ConcurrentSearchingRtn.Nothing && lret != ConcurrentSearchingRtn.NotNeeded)
          {
            lConcurObj = new TConcurrentSearchingObj(new TConcurrentObj(akeys, null, aStatus), ConcurrentAction.Enqueue);
            lListConcurObj = new List<TConcurrentSearchingObj>();            
            lListConcurObj.Add(lConcurObj);
            lret = QueueBaseUI.ConcurrentManipulationWithCounting(ref lListConcurObj);
          }
        }
        finally
        {
          if (lListConcurObj !=null)
          {
            lListConcurObj = null;
          }          
        }
      }     
    }
    #endregion

    /// <summary>
    /// aQueueGroup is either a JobInfo or a QueueGroup; for a QueueGroup the first job of
    /// getJobsList is used, so that list must not be empty. Each ScanedSQL is merged into the row
    /// found by (JobID, SQLID), or into a new row when none exists. Fields still at their "not
    /// supplied" value leave the column untouched: -1 for numbers, a minus-one-millisecond
    /// TimeSpan, Default for enums, null for references. This lets partial updates merge into a row
    /// without erasing earlier values.
    /// </summary>
    void DataSet_UpdateScannedSQLs(object aQueueGroup)
    {      
      TLogMessage.SendLog(LogCategory.QueueOther, "Do DataSet_UpdateScannedSQLs");
      dsJobList.Tables[tblScannedSQL.TableName].BeginLoadData();
      JobInfo ljob = null;
      if (aQueueGroup is JobInfo)
      {
        ljob = (JobInfo)aQueueGroup;
      }
      else
      {
        ljob = ((QueueGroup)aQueueGroup).getJobsList()[0];
      }

      DataTable dtb = tblScannedSQL;      
      DataRow dr;
      // One key array is reused for every lookup in the loop; both slots are overwritten before
      // each Find.
      Object[] objArray = { null, null };
      // Updates for a job other than the one shown are dropped. EndLoadData is called first so the
      // bracket opened above is still closed.
      if (CurrJobID != ljob.JobID)
      {
        dsJobList.Tables[tblScannedSQL.TableName].EndLoadData();
        return;
      }
      // BeginDataUpdate suspends grid updates while many rows change; it is paired with
      // EndDataUpdate after the loop.
      this.gridViewSQList.BeginDataUpdate();
      foreach (ScanedSQL obj in ljob.getScanSLQList())
      {

        bool isupdate = true;
        TOptQStatus lStatus;
        // Minus one millisecond is the "not set" value for every timing field compared below.
        TimeSpan invalidTimeSpan = new TimeSpan(0, 0, 0, 0, -1);
        objArray[0] = ljob.JobID;
        objArray[1] = obj.SQLID;
        dr = dtb.Rows.Find(objArray);
        if (dr == null)
        {
          isupdate = false;
          dr = dtb.NewRow();
        }
        if (ljob.JobID != null)
        {
          dr[colSQLJobIDBelong] = ljob.JobID;
        }
        if (obj.SQLID != -1)
        {
          dr[colSQLID] = obj.SQLID;
        }
        if (obj.SQLName != null)
        {
          dr[colSQLName] = obj.SQLName;
        }
        if (obj.Classification != TSQLClassification.Default)
        {
          dr[colSQLClassification] = obj.Classification;
        }
        lStatus = (TOptQStatus)dr[colSQLStatus];
        if (obj.ScanSQLStatus != TOptQStatus.Default)
        {
          dr[colSQLStatus] = obj.ScanSQLStatus;
        }
        if (obj.ImprovementElap != -1f)
        {
          dr[colSQLImprove_Elap] = obj.ImprovementElap;
        }
        if (obj.ImprovementResp != -1f)
        {
          dr[colSQLImprove_Resp] = obj.ImprovementResp;
        }
        if (obj.ImprovementPlan != -1f)
        {
          dr[colSQLImprove_Cost] = obj.ImprovementPlan;
        }
        if (obj.ImprovementUD != null)
        {
          dr[colSQLImprove_UserSelected] = obj.ImprovementUD;
        }
        if (obj.BestOptCriterion != TBestAltCriteria.Default)
        {
          dr[colSQLBestAltCriteria] = obj.BestOptCriterion;
        }
        if (obj.OriginalPlanCost != -1.0)
        {
          dr[colSQLCost_Org] = obj.OriginalPlanCost;
        }
        if (obj.BestAltElapPlanCost != -1.0)
        {
          dr[colSQLCost_BestElap] = obj.BestAltElapPlanCost;
        }
        if (obj.BestAltRespPlanCost != -1.0)
        {
          dr[colSQLCost_BestResp] = obj.BestAltRespPlanCost;
        }
        if (obj.BestAltUDPlanCost != -1.0)
        {
          dr[colSQLCost_UserSelected] = obj.BestAltUDPlanCost;
        }

       if (!obj.OriginalSQLElapsedTime.Equals(invalidTimeSpan))
        {
          dr[colSQLElap_Org] = obj.OriginalSQLElapsedTime;
        }
        if (!obj.BestAltElapElapsedTime.Equals(invalidTimeSpan))
        {
          dr[colSQLElap_BestAltElap] = obj.BestAltElapElapsedTime;
        }
        if (!obj.BestAltRespElapsedTime.Equals(invalidTimeSpan))
        {
          dr[colSQLElap_BestAltResp] = obj.BestAltRespElapsedTime;
        }
        if (!obj.UDElapsedTime.Equals(invalidTimeSpan))
        {
          dr[colSQLElap_UserSelected] = obj.UDElapsedTime;
        }
        if (!obj.OriginalSQLResponsedTime.Equals(invalidTimeSpan))
        {
          dr[colSQLResp_Org] = obj.OriginalSQLResponsedTime;
        }
        if (!obj.BestAltElapResponsedTime.Equals(invalidTimeSpan))
        {
          dr[colSQLResp_BestAltElap] = obj.BestAltElapResponsedTime;
        }
        if (!obj.BestAltRespResponsedTime.Equals(invalidTimeSpan))
        {
          dr[colSQLResp_BestAltResp] = obj.BestAltRespResponsedTime;
        }
        if (!obj.UDResponsedTime.Equals(invalidTimeSpan))
        {
          dr[colSQLResp_UserSelected] = obj.UDResponsedTime;
        }
        if (obj.PlanCostImpElap != -1f)
        {
          dr[colSQLImprovCost_Elap] = obj.PlanCostImpElap;
        }
        if (obj.PlanCostImpResp != -1f)
        {
          dr[colSQLImprovCost_Resp] = obj.PlanCostImpResp;
        }
        if (obj.PlanCostImpUD != -1f)
        {
          dr[colSQLImprovCost_UD] = obj.PlanCostImpUD;
        }

        // A non-null but empty alternative name clears that alternative. Its plan cost and cost
        // improvement go back to -1 and its timings become DBNull; for example, an empty
        // BestOptAltElap sets colSQLCost_BestElap to -1.
        if (obj.BestOptAltElap != null)
        {
          dr[colSQLBestAltElap] = obj.BestOptAltElap;
          if (obj.BestOptAltElap == string.Empty)
          {
            dr[colSQLCost_BestElap] = -1;
            dr[colSQLElap_BestAltElap] = DBNull.Value;
            dr[colSQLResp_BestAltElap] = DBNull.Value;
            dr[colSQLImprovCost_Elap] = -1;
          }
        }
        if (obj.BestOptAltResp != null)
        {
          dr[colSQLBestAltResp] = obj.BestOptAltResp;
          if (obj.BestOptAltResp == string.Empty)
          {
            dr[colSQLCost_BestResp] = -1;
            dr[colSQLElap_BestAltResp] = DBNull.Value;
            dr[colSQLResp_BestAltResp] = DBNull.Value;
            dr[colSQLImprovCost_Resp] = -1;
          }
        }
        if (obj.BestOptAltPlan != null)
        {
          dr[colSQLBestAltCost] = obj.BestOptAltPlan;
        }
        // Same clearing rule for the user-selected alternative as for the elapsed and response
        // alternatives above.
        if (obj.UserDefinedAlt != null)
        {
          dr[colSQLBestAltUserSelected] = obj.UserDefinedAlt;
          if (obj.UserDefinedAlt == string.Empty)
          {
            dr[colSQLCost_UserSelected] = -1;
            dr[colSQLElap_UserSelected] = DBNull.Value;
            dr[colSQLResp_UserSelected] = DBNull.Value;
            dr[colSQLImprovCost_UD] = -1;
          }
        }

        if (obj.OffSet != -1)
        {
          dr[colSQLoffset] = obj.OffSet;
        }
        if (obj.Col != -1)
        {
          dr[colSQLColumnNum] = obj.Col;
        }
        if (obj.Line != -1)
        {
          dr[colSQLLine] = obj.Line;
        }
        if (obj.Length != -1)
        {
          dr[colSQLlength] = obj.Length;
        }
        if (obj.BindVarStatus != TBindVarStatus.Default)
        {
          dr[colBindVarStatus] = (int)obj.BindVarStatus;
        }
        if (obj.UserAction != TUserAction.Default)
        {
          dr[colSQLUserAction] = obj.UserAction;
        }
        if (obj.ActionComment != TUserActionHint.Default)
        {
          dr[colSQLUserHint] = obj.ActionComment;
        }
        if (obj.NextActionList != null)
        {
          dr[colSQLNextUserActions] = obj.NextActionList;
        }
        if (obj.ParsingSchema != null)
        {
          
          if (obj.ParsingSchema == string.Empty)
          {
            dr[colSQLParsingSchema] = string.Empty; //[ Default Schema]
          }
          else
          {
            dr[colSQLParsingSchema] = obj.ParsingSchema;
          }
        }
        if (obj.ExeParsingSchema != null)
        {
          if (obj.ExeParsingSchema == string.Empty)
          {
            dr[colSQLParsingSchemaExe] = string.Empty; //[ Default Schema]
          }
          else
          {
            dr[colSQLParsingSchemaExe] = obj.ExeParsingSchema;
          }
        }
        if (obj.IntelligeceLevel != null)
        {
          dr[colSQLIntelligenceLevel] = obj.IntelligeceLevel;
        }
        if (obj.SQLStatementType != TSQLStatementType.Default)
        {
          dr[colSQLType] = obj.SQLStatementType;
        }
        if (obj.Comment != null)
        {
          dr[colSQLComment] = obj.Comment;
        }

        // A Progress of -2, or any of the five waiting statuses, resets progress to 0. Otherwise a
        // progress of 0 or more is copied, and -1 leaves the column as it was.
        if (obj.Progress == -2
          || obj.ScanSQLStatus == TOptQStatus.WaitForExe
          || obj.ScanSQLStatus == TOptQStatus.WaitForOpt
          || obj.ScanSQLStatus == TOptQStatus.WaitForOptOptionFalseNoBindVar
          || obj.ScanSQLStatus == TOptQStatus.WaitForOptOptionFalse
          || obj.ScanSQLStatus == TOptQStatus.WaitForOptNoBindVar)
        {
          dr[colSQLProgress] = 0;
        }
        else if (obj.Progress > -1)
        {
          dr[colSQLProgress] = obj.Progress;
        }

        // A new row always starts with progress -1, overriding the value set just above, and is
        // attached to the table here. The fields written after this point go onto a row that is
        // already in the table.
        if (!isupdate)
        {
          dr[colSQLProgress] = -1;
          dtb.Rows.Add(dr);
        }

        if (obj.ClassificationRule != null)
        {
          dr[colSQLClassificationRule] = obj.ClassificationRule;
        }

        if (obj.ConversionList != null)
        {
          dr[colSQLConversionList] = obj.ConversionList;
        }

        if (obj.ConvertedSQL != null)
        {
          dr[colSQLConvertedSQL] = obj.ConvertedSQL;
        }

        if (obj.ErrorMsg != null)
        {
          dr[colSQLErrorMessage] = obj.ErrorMsg;
        }
        if (obj.RowCount >= 0)
        {
          dr[colSQLRowCount] = obj.RowCount;
        }
        if (obj.PARepositoryInfo != null)
        {
          dr[colSQLPAInfo] = obj.PARepositoryInfo.XML;
        }
        if (obj.SQLText != null)
        {
          dr[colSQLText] = obj.SQLText;
        }

        // Runs only for the focused SQL and only when a criterion was supplied. It reads the
        // alternative-name column that matches the row's criterion. Example: with criterion
        // ResponseTime and an empty colSQLBestAltResp, lValue stays empty and only the
        // best-alternative part of the details is cleared. A non-empty name refreshes the focused
        // SQL's details instead.
        if (obj.BestOptCriterion != TBestAltCriteria.Default && FCurrentSQLID == obj.SQLID)
        {
          String lValue = String.Empty;
          switch ((TBestAltCriteria)dr[colSQLBestAltCriteria])
          {
            case TBestAltCriteria.ElapseTime:
              if (dr[colSQLBestAltElap] != DBNull.Value)
              {
                lValue = (string)dr[colSQLBestAltElap];
              }
              break;
            case TBestAltCriteria.ResponseTime:
              if (dr[colSQLBestAltResp] != DBNull.Value)
              {
                lValue = (string)dr[colSQLBestAltResp];
              }
              break;
            case TBestAltCriteria.PlanCost:
              if (dr[colSQLBestAltCost] != DBNull.Value)
              {
                lValue = (string)dr[colSQLBestAltCost];
              }
              break;
            case TBestAltCriteria.UserSelected:
              if (dr[colSQLBestAltUserSelected] != DBNull.Value)
              {
                lValue = (string)dr[colSQLBestAltUserSelected];
              }
              break;
            default:              
              break;
          }
          if (lValue != String.Empty)
          {
            RefreshCurrentScannedSQLDetails(gridViewSQList, false);
          }
          else
          {
            Clear_SQLInfo_BestAltOnly();
          }
        }

        // When the focused SQL starts executing or optimizing, its best-alternative details are
        // cleared.
        if (obj.ScanSQLStatus != TOptQStatus.Default 
          && FCurrentSQLID == obj.SQLID
          && (obj.ScanSQLStatus == TOptQStatus.Executing || obj.ScanSQLStatus == TOptQStatus.Optimizing))
        {
          Clear_SQLInfo_BestAltOnly();
        }                  

      }

      // The grid update is ended and the data refreshed before the table's load-data bracket is
      // closed, matching the order in which they were opened.
      this.gridViewSQList.EndDataUpdate();
      gridViewSQList.RefreshData();  
      dsJobList.Tables[tblScannedSQL.TableName].EndLoadData();
      
      TLogMessage.SendLog(LogCategory.QueueOther, "End Do DataSet_UpdateScannedSQLs");      
    }

    
  }
}
