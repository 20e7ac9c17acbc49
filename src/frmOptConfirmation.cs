/*
 * Shows a dialog where the user compares an original SQL script, read from a file, with a working
 * copy in which single statements can be swapped for their optimized versions. A grid bound to a
 * copy of the job's scanned-statement table lists each statement, with status, cost and timing
 * columns drawn by gridViewSQLList_CustomDrawCell. Ticking a row's replaced box, or the owner
 * delivering a result through objParent_Event_SQLReturn, calls ReplaceSQLOnChecked. That method
 * finds the statement in the working editor from its stored offset plus a per-statement shift,
 * inserts text built by formatNewSQLByTemplate, and adds the length change to the shift of every
 * later statement of the job. Optimized text comes from a small cache or from the owner, and send
 * back stores the edited script in the shared structure before closing with Yes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ActiproSoftware.UIStudio.Dock;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.Business;
using Quest.Tuning.Oracle.SQLWorkload;



namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Dialog that owns a copy of the job's statement table and the two editors; the owner drives
    /// it through the constructor, the layout methods, the two SQL return events, ReturnScriptInfo
    /// and GetReplacedScript.
    /// </summary>
    public class frmOptConfirmation : XtraForm
    {
        #region Constant values

        /// <summary>
        /// Column names of the scanned-statement table that the replacement code reads. SQL offset
        /// is treated as 1-based by every reader, which subtracts 1, and it is a position in the
        /// original script that later replacements shift through m_dicSQLID2DetaPos.
        /// </summary>
        private const string	FIELDNAME_JOB_ID				= "JobID";
        private const string	FIELDNAME_SQL_ID		 		= "SQLID";
        /// <summary>
        /// Bool column behind the grid's check box (grdcolSQLSelected is bound to the same name);
        /// readers treat DBNull as false.
        /// </summary>
        private const string	FIELDNAME_SQL_REPLACED			= "SQL Replaced";
        /// <summary>
        /// Holds a TBestAltCriteria value; it has the same column name as
        /// FN_SQL_BestAlternativeCriteria and decides which cost, time and alternative columns
        /// CustomDrawCell shows.
        /// </summary>
        private const string	FIELDNAME_SQL_BAC				= "BestAlternativeCriteria";
        private const string	FIELDNAME_SQL_LENGTH			= "SQL length";
        private const string	FIELDNAME_SQL_OFFSET			= "SQL offset";

        /// <summary>
        /// Columns read for display in gridViewSQLList_CustomDrawCell; several use -1 or another
        /// negative number as a no-value marker that the drawing code turns into an empty cell.
        /// </summary>
        private const string	FN_SQL_Status					= "SQLStatus";
        private const string	FN_SQL_Classification			= "SQLClassification";
        private const string	FN_SQL_ElapseTimeImprovement	= "ElapseTimeImprovement";
        private const string	FN_SQL_ResponseTimeImprovement	= "ResponseTimeImprovement";
        private const string	FN_SQL_UserSelectedImprovement  = "UserSelectedImprovement";
        private const string	FN_SQL_SetSchema				= "SetSchema";
        private const string	FN_SQL_SetSchemaEXE				= "Set Schema for Execution";
        private const string	FN_SQL_IntelligenceLevel		= "IntelligenceLevel";
        private const string	FN_SQL_Type						= "SQLType";
        private const string	FN_SQL_OriginalPlanCost			= "OriginalPlanCost";
        private const string	FN_SQL_BestAlternativeElapsedPlanCost	= "BestAlternativeElapsedPlanCost";
        private const string	FN_SQL_BestAlternativeResponsePlanCost	= "BestAlternativeResponseCost";
        private const string	FN_SQL_UserSelectedCost			= "UserSelectedCost";
        private const string	FN_SQL_OriginalElapseTime		= "OriginalElapseTime";
        private const string	FN_SQL_OriginalFirstRowElapsedTime = "OriginalFirstRowElapsedTime";
        private const string	FN_SQL_BestAlternativeElapseTime = "BestAlternativeElapseTime";
        private const string	FN_SQL_BestAlternativeResponseResponseTime	= "BestAlternativeResponseResponseTime";
        private const string	FN_SQL_UserSelectedElapseTime	= "UserSelectedElapseTime";
        private const string	FN_SQL_RowCount					= "RowCount";
        private const string	FN_SQL_UserComments				= "UserComments";
        private const string	FN_SQL_BestAlternativeCriteria	= "BestAlternativeCriteria";
        private const string	FN_SQL_BestElapseTimeAlternative     = "BestElapseTimeAlternative";
        private const string	FN_SQL_BestResponseTimeAlternative   = "BestResponseTimeAlternative";
        private const string	FN_SQL_BestUserSelectedAlternative	 = "BestUserSelectedAlternative";
        private const string	FN_SQL_BestPlanCostAlternative		 = "BestPlanCostAlternative";

        #endregion


        #region Properties

        /// <summary>
        /// Returns m_objDataStruct only once its returnScript is non-empty, which butSendBack_Click
        /// sets; before that, callers get a new, empty TSQLInfo_ReturnScript, so a filled return
        /// script tells them the user sent the script back.
        /// </summary>
        public TSQLInfo_ReturnScript ReturnScriptInfo
        {
            get 
            { 
                TSQLInfo_ReturnScript _retObj = new TSQLInfo_ReturnScript();
                if(m_objDataStruct.returnScript!=string.Empty)
                {
                    _retObj=m_objDataStruct;
                }
   
                return _retObj;
            }
        }

        /// <summary>
        /// Write-only: puts the submitter's name into the send-back caption through the
        /// rcQueueCommon format string and keeps it in sCallFrom.
        /// </summary>
        public string SubmitBy
        {
            set
            {
                string _caption = rcQueueCommon.btnSendBack_Caption;
                butSendBack.Text = string.Format(_caption, value);
                this.sCallFrom=value;
            }
        }

        /// <summary>
        /// Write-only: for the two module values listed the send-back button stays; for any other
        /// value Save moves to the send-back button's location and send-back is hidden.
        /// </summary>
        public Business.TBaseCommon.ProductModule SubmittedProductModule
        {
            set
            {
                this.FSubmittedByProductModule = value;
                switch(value)
                {
                    case Business.TBaseCommon.ProductModule.SpotlightOnOracle:
                    case Business.TBaseCommon.ProductModule.SQLTuningWorkshopForOracle:
                        break;

                    default:
                        //Hide send back button
                        butSave.Location = butSendBack.Location;
                        butSendBack.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Lets the owner replace the status column's editor; CustomRowCellEdit still assigns
        /// repositoryItemComboBox_OptStatus cell by cell for live rows with a status, which
        /// overrides this per cell.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ReposImageComboBoxStatus
        {
            set { grdcolSQLStatus.ColumnEdit = value; }
        }
        #endregion


        #region Local Variables

        /// <summary>
        /// Job data passed in by the owner: script file name, job ID, scanned-statement table,
        /// send-back ID, default user name and, after send back, the returned script.
        /// </summary>
        private TSQLInfo_ReturnScript m_objDataStruct;
        /// <summary>
        /// The grid's own copy of the scanned-statement table; Rows.Find on it is given job ID and
        /// SQL ID, so the copy must carry a primary key of those two columns.
        /// </summary>
        private DataTable FReplaceSQLTable;
        private string sCallFrom;
        private Business.TBaseCommon.ProductModule FSubmittedByProductModule;
        /// <summary>
        /// SQL ID to the number of positions the statement's start has moved in the working editor
        /// because earlier statements were replaced. It is filled with 0 for each row of the
        /// current job only, so SelectNewSQL's indexer throws for rows of any other job.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> m_dicSQLID2DetaPos = new System.Collections.Generic.Dictionary<int, int>();
        /// <summary>
        /// SQL ID to optimized text, with any conversion heading, ready for formatting. GetNewSQL
        /// keeps it at NEW_SQL_CACHE_SIZE entries, while AddNewSQLToCache and the criterion handler
        /// add or remove entries without that limit.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> m_dicNewSQLCache = new System.Collections.Generic.Dictionary<int,string>();
        private const int NEW_SQL_CACHE_SIZE = 10;
        private string m_strOriginalScript;
        /// <summary>
        /// Prefix formatNewSQLByTemplate puts at the start of each header line and each
        /// continuation of the quoted original, so the whole header is an SQL line comment.
        /// </summary>
        private string m_strLineComment = "--";
        /// <summary>
        /// Header lines written above each replacement, paired by index with m_arrConst; each is
        /// passed to string.Format with its token's value as argument {0}.
        /// </summary>
        private string[] m_arrTemplateLines = new string[] { 
				rcQueueUI.DateDate,
				rcQueueUI.OriginalSQLSql
			};
        /// <summary>
        /// Tokens for the template lines at the same index: the text after '&amp;' picks the value,
        /// date for today's long date and sql for the original statement. This array must be at
        /// least as long as m_arrTemplateLines.
        /// </summary>
        private string[] m_arrConst = new string[] { 
				"&date", 
				"&sql"
			};

        /// <summary>
        /// Owner that supplies optimized statements through GetOptSQL and takes a changed
        /// best-alternative criterion through RefreshBestOptCriteria.
        /// </summary>
        ucQueueMidUI m_objParent;

        /// <summary>
        /// File names under which SaveLoadLayout keeps the dock and grid layouts; LoadLayout,
        /// SaveLayout and ResetDefaultLayout all rely on these same two names.
        /// </summary>
        private static string QueueOptConfirmationLayout = "QueueOptConfirmationLayout.xml";
        private static string QueueOptConfirmationSQLList = "QueueOptConfirmationSQLList.xml";

        private delegate void delegate_GeneralProc();
        #endregion


        #region Constructor and Destructor

        /// <summary>
        /// Calls neither InitializeComponent nor LoadStruct, so no controls or data exist; only the
        /// two-argument constructor gives a usable form.
        /// </summary>
        public frmOptConfirmation()
        {
        }

        /// <summary>
        /// Order matters: InitializeComponent creates every control the later steps touch, the
        /// toolbar and menu items of both editors are hidden, and LoadStruct fills both editors and
        /// the grid before the status combo is initialized and the font subscription attached.
        /// </summary>
        public frmOptConfirmation(ucQueueMidUI objParent, TSQLInfo_ReturnScript objDataStruct)
        {
            m_objParent = objParent;
            m_objDataStruct=objDataStruct;
            InitializeComponent();
            InitBestAltCriteriaCombo();
            // remove unneed UI in "sql optimized" side
            this.sqlTextEditorCtrlNewSQL.barSQLTextEditor.Visible = false;
            this.sqlTextEditorCtrlNewSQL.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlTextEditorCtrlNewSQL.ShowOptimizeGroupMenuItem = false;
            this.sqlTextEditorCtrlNewSQL.ShowSavetoRepositoryBtn = false;
            this.sqlTextEditorCtrlOldSQL.barSQLTextEditor.Visible =false;
            this.sqlTextEditorCtrlOldSQL.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlTextEditorCtrlOldSQL.ShowOptimizeGroupMenuItem = false;
            this.sqlTextEditorCtrlOldSQL.ShowSavetoRepositoryBtn = false;

            // Reads the script file, so a missing or unreadable file makes the constructor throw.
            LoadStruct(ref objDataStruct);
            TOptQStatus_UI.InitOptStatusImageCombo(this.repositoryItemComboBox_OptStatus);

            CustomFontUtil.Subscribe(CustomFontUserType.QueueOptimizedSQL, gridViewSQLList);
        }

        /// <summary>
        /// Releases the components created on this.components in InitializeComponent, such as the
        /// image list, dock manager, bar manager and popup menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Public Method(s)

        /// <summary>
        /// Returns the working editor's text: the original script with every replacement currently
        /// applied, while the left editor still holds the original.
        /// </summary>
        public string GetReplacedScript()
        {
            return sqlTextEditorCtrlNewSQL.SQLText;
        }

        /// <summary>
        /// Loads the saved dock and grid layouts by file name, handing TOracleCommon.rsLayoutsRM to
        /// SaveLoadLayout as the resource source; the controls must already exist.
        /// </summary>
        public void LoadLayout()
        {
            System.Resources.ResourceManager _rm = TOracleCommon.rsLayoutsRM;
            SaveLoadLayout.LoadDockManager(_rm, dockManager1, QueueOptConfirmationLayout);
            SaveLoadLayout.LoadGridView(_rm, gridViewSQLList, QueueOptConfirmationSQLList);
        }

        public void SaveLayout()
        {
            SaveLoadLayout.SaveDockManager(dockManager1, QueueOptConfirmationLayout);
            SaveLoadLayout.SaveGridView(this.gridViewSQLList, QueueOptConfirmationSQLList);
        }

        /// <summary>
        /// Static so layouts can be reset without a form; deletes both layout files and logs any
        /// failure under goodIgnore instead of throwing.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            try
            {
                SaveLoadLayout.DeleteLayout(QueueOptConfirmationLayout);
                SaveLoadLayout.DeleteLayout(QueueOptConfirmationSQLList);
            }
            catch (Exception e)
            {
                TLogMessage.SendError(DebugLog.LogCategory.goodIgnore, e.ToString());
            }
        }

        /// <summary>
        /// Fills the criterion editor in the order elapsed time, response time, plan cost, user
        /// selected, using TBestAltCriteria_ToString so the items match what CustomDrawCell draws.
        /// </summary>
        private void InitBestAltCriteriaCombo()
        {
             this.repositoryItemComboBox_SQLBestAltCriteria.Items.Add(TBestAltCriteria_ToString.Text(TBestAltCriteria.ElapseTime));
             this.repositoryItemComboBox_SQLBestAltCriteria.Items.Add(TBestAltCriteria_ToString.Text(TBestAltCriteria.ResponseTime));
             this.repositoryItemComboBox_SQLBestAltCriteria.Items.Add(TBestAltCriteria_ToString.Text(TBestAltCriteria.PlanCost));
             this.repositoryItemComboBox_SQLBestAltCriteria.Items.Add(TBestAltCriteria_ToString.Text(TBestAltCriteria.UserSelected));
     
        }
        #endregion

        #region public Methods


        /// <summary>
        /// Runs when the owner delivers an optimized statement: caching its text first lets
        /// ReplaceSQLOnChecked's GetNewSQL find it without asking the owner, then it is swapped
        /// into the working editor at once. A statement with no first OptSQL is not cached, so the
        /// lookup falls back to the owner.
        /// </summary>
        public void objParent_Event_SQLReturn(ScanedSQL aScannedSQL)
        {
            AddNewSQLToCache(aScannedSQL.SQLID, ref aScannedSQL);
            ReplaceSQLOnChecked(aScannedSQL.SQLID, true);
        }

        /// <summary>
        /// Once the owner has returned all statements, selects the focused row's statement again in
        /// both editors, since each replacement left the working editor's selection on the
        /// statement it last replaced.
        /// </summary>
        public void objParent_Event_SQLReturnComplete()
        {
            if(gridControlOptSQLList.MainView.RowCount >0)
            {
                HighlightCurrentFocusedRow();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Puts the same script into both editors: the left keeps the original and the right is the
        /// working copy that replacements edit. It must run only once per form, as
        /// InitializeAdditionalSQLData adds keys to m_dicSQLID2DetaPos that would clash on a second
        /// run.
        /// </summary>
        internal void LoadStruct(ref TSQLInfo_ReturnScript objDataStruct)
        {
            m_objDataStruct=objDataStruct;

            // Read with the platform's default encoding; File.ReadAllText throws for a missing or
            // unreadable file.
            m_strOriginalScript = File.ReadAllText(m_objDataStruct.FileName, Encoding.Default);
            sqlTextEditorCtrlOldSQL.SQLText=m_strOriginalScript;
            sqlTextEditorCtrlNewSQL.SQLText=m_strOriginalScript;

            DataSet _ds = new DataSet();
            // DataTable.Copy gives the grid a separate table with the same schema, key and rows,
            // so SQL Replaced flags and AcceptChanges calls stay off the caller's table.
            _ds.Tables.Add(objDataStruct.ScannedSQLs.Copy());

            gridControlOptSQLList.DataSource = _ds;
            gridControlOptSQLList.DataMember = objDataStruct.ScannedSQLs.TableName;

            // Taken from the DataSet after binding; every later lookup and Select runs on this
            // copy.
            FReplaceSQLTable = _ds.Tables[objDataStruct.ScannedSQLs.TableName];
            gridControlOptSQLList.MainView.RefreshData();

            // Send back needs a QAITID to address the receiving window, so the button is enabled
            // only when one is present.
            if (m_objDataStruct.QAITID == null || m_objDataStruct.QAITID.Length == 0)
            {
                this.butSendBack.Enabled = false;
            }
            else
            {
                this.butSendBack.Enabled = true;
            }
            // Must follow the assignment of FReplaceSQLTable, which it queries.
            InitializeAdditionalSQLData();
        }

        /// <summary>
        /// Seeds m_dicSQLID2DetaPos with 0 for each statement of the current job, since before any
        /// replacement no statement has moved.
        /// </summary>
        private void InitializeAdditionalSQLData()
        {
            foreach(DataRow _dr in GetRowsUsingJobID())
            {
                string _strJobId = (string) _dr[FIELDNAME_JOB_ID];
                if (m_objDataStruct.JobID == _strJobId)
                {
                    int _intSQLID = (int) _dr[FIELDNAME_SQL_ID];
                    m_dicSQLID2DetaPos.Add(_intSQLID, 0);
                }
            }
        }

        private DataRow[] GetRowsUsingJobID()
        {
            // Filter expression matching the job ID as a quoted string; for a job ID J1 it reads
            // [JobID]='J1'.
            return FReplaceSQLTable.Select("[" + FIELDNAME_JOB_ID + "]='" + m_objDataStruct.JobID + "'");
        }

        /// <summary>
        /// Selects the statement's original range in the left editor and returns the selected text,
        /// so it moves that editor's selection as a side effect. The stored 1-based offset is used
        /// here as a character index without conversion; negative starts and lengths clamp to 0,
        /// and the length is cut at the text's end.
        /// </summary>
        private string GetOldSQL(DataRow dr)
        {
            int _intStartPos = (int) dr[FIELDNAME_SQL_OFFSET] - 1;
            int _intLength = (int) dr[FIELDNAME_SQL_LENGTH];
			
            if (_intStartPos < 0)
                _intStartPos = 0;
            if (_intLength < 0)
                _intLength = 0;
			
            // Example: a text of 100 characters, start 90 and length 20 give 110, which is at
            // least 100, so the length becomes 10 and the range ends at the last character.
            if (sqlTextEditorCtrlOldSQL.syeSQLText.Text.Length <= _intStartPos + _intLength)
                _intLength = sqlTextEditorCtrlOldSQL.syeSQLText.Text.Length - _intStartPos;
            sqlTextEditorCtrlOldSQL.syeSQLText.SelectedView.Selection.SelectRange(_intStartPos, _intLength);
            return sqlTextEditorCtrlOldSQL.syeSQLText.SelectedView.SelectedText;
        }
        
        /// <summary>
        /// Stores the first optimized alternative's text under the SQL ID, overwriting any entry
        /// and ignoring NEW_SQL_CACHE_SIZE. With conversions, each one with a non-empty title adds
        /// its title and description on their own lines, blank-line separated, and the trimmed
        /// block goes into the TConversion_Heading format ahead of the SQL. Nothing is stored when
        /// aScannedSQL or its first OptSQL is null.
        /// </summary>
        private void AddNewSQLToCache(int intKey, ref ScanedSQL aScannedSQL)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (aScannedSQL != null)
            {
                OptSQL _objOptSQL =aScannedSQL.getFirstOptSQL();
                if (_objOptSQL != null)
                {
                    if (aScannedSQL.ConversionList != null && aScannedSQL.ConversionList.Count > 0)
                    {
                        #region Add Conversion info to first
                        foreach(TConversion _objConv in aScannedSQL.ConversionList)
                        {
                            if (_objConv.Title != string.Empty)
                            {
                                sb.AppendLine();
                                sb.Append(_objConv.Title);
                                sb.AppendLine();
                                sb.Append(_objConv.Desc);
                                sb.AppendLine();
                            }
                        }
                        // If every conversion title is empty the block is empty, but the heading
                        // format is still put in front of the SQL.
                        m_dicNewSQLCache[intKey] = string.Format(rcQueueCommon.TConversion_Heading, sb.ToString().TrimEnd()) + _objOptSQL.SQLText;
                        #endregion
                    }
                    else
                        m_dicNewSQLCache[intKey] = _objOptSQL.SQLText;
                }
            }

        }
        
        /// <summary>
        /// Returns the cached optimized text or asks the owner for it. On a miss with a full cache
        /// it first drops whichever entry the dictionary enumerator yields first, then caches the
        /// owner's answer; example: 10 entries and a request for a missing ID still leave 10. A
        /// null answer is returned without caching, so the next call asks again.
        /// </summary>
        private string GetNewSQL(DataRow dr)
        {
            int _intSQLID = (int) dr[FIELDNAME_SQL_ID];
            if (! m_dicNewSQLCache.ContainsKey(_intSQLID))
            {
                if (m_dicNewSQLCache.Count >= NEW_SQL_CACHE_SIZE)
                {
                    System.Collections.Generic.Dictionary<int, string>.Enumerator _enumCache = m_dicNewSQLCache.GetEnumerator();
                    _enumCache.MoveNext();
                    m_dicNewSQLCache.Remove(_enumCache.Current.Key);
                }
                string _strNewSQL = GetNewSQLFromEngine(_intSQLID);
                if (_strNewSQL == null)
                    return null;
                m_dicNewSQLCache.Add(_intSQLID, _strNewSQL);
            }
            return m_dicNewSQLCache[_intSQLID];
        }

        /// <summary>
        /// Asks the owner for this job's current best alternative of the statement and returns its
        /// SQL text, or null when the owner has none; this path adds no conversion heading.
        /// </summary>
        private string GetNewSQLFromEngine(int intKey)
        {
            OptSQL _objOptSQL = m_objParent.GetOptSQL(m_objDataStruct.JobID, intKey);
            if (_objOptSQL == null)
                return null;
            return _objOptSQL.SQLText;
        }

        /// <summary>
        /// Only real data rows move the editor selections; group rows and invalid handles are
        /// ignored.
        /// </summary>
        private void gridViewSQLList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if(gridViewSQLList.IsValidRowHandle(e.FocusedRowHandle) && gridViewSQLList.IsDataRow(e.FocusedRowHandle))
            {
                    HighlightCurrentFocusedRow();
            }
        }

        /// <summary>
        /// Selects the focused row's statement in both editors. Any exception ends the call
        /// silently, which covers a row GetRowByID can't find and a row of another job with no
        /// entry in m_dicSQLID2DetaPos; the selections then stay as they were.
        /// </summary>
        private void HighlightCurrentFocusedRow()
        {
            try
            {
                object _obj= gridViewSQLList.GetFocusedRowCellValue(FIELDNAME_SQL_ID);
                if (_obj != null)
                {
                    int _intSQLID = (int)_obj;
                    SelectSQLByID(_intSQLID);
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Swaps one statement in the working editor: to the formatted optimized text when
        /// blnChangeToNew is true, back to the original otherwise. Returns false, changing nothing,
        /// when the row or the optimized text is missing.
        /// </summary>
        private bool ReplaceSQLOnChecked(int intSQLID, bool blnChangeToNew)
        {

            DataRow _dr = GetRowByID(intSQLID);
            if (_dr == null)
                return false;
            string _strNewSQL = GetNewFormatedSQL(_dr);
            if (_strNewSQL == null) 
                return false;
            if (blnChangeToNew)
            {
                ReplaceSQL(_dr, GetOldSQL(_dr), _strNewSQL);
            }
            else
            {
                ReplaceSQL(_dr, _strNewSQL, GetOldSQL(_dr));
            }
            // The flag changes only after ReplaceSQL, because ReplaceSQL's SelectNewSQL sizes the
            // range from this flag to cover the text now in the editor; flipping it first would
            // select the length of the text being inserted instead.
            _dr[FIELDNAME_SQL_REPLACED] = blnChangeToNew;
            // Commits the flag change so the copied table keeps no pending row changes.
            FReplaceSQLTable.AcceptChanges();
            SelectNewSQL(_dr);
            return true;
        }

        /// <summary>
        /// Replaces the statement's current range in the working editor with strToSQL and moves
        /// later statements by the length change. Example: going from 40 to 120 measured characters
        /// gives a delta of 80, added to the shift of each statement of the job whose stored offset
        /// is greater than this one's; the statement's own start does not move.
        /// </summary>
        private void ReplaceSQL(DataRow dr, string strFromSQL, string strToSQL)
        {
            if (dr == null)
                return;

            int _intDelta = GetConvertedStringLen(strToSQL) - GetConvertedStringLen(strFromSQL);

            // Selects the range the statement occupies now, using the row's current SQL Replaced
            // flag, which must still describe strFromSQL.
            SelectNewSQL(dr);
            sqlTextEditorCtrlNewSQL.syeSQLText.SelectedView.ReplaceSelectedText(ActiproSoftware.SyntaxEditor.DocumentModificationType.DoNotMerge, strToSQL);

            // Stored offsets are positions in the original script, so comparing them with this
            // row's offset finds every later statement whatever shifts earlier replacements have
            // added.
            DataRow[] _drAffectedRows = FReplaceSQLTable.Select("[" + FIELDNAME_JOB_ID + "]='" + 
                m_objDataStruct.JobID + "' AND [" + 
                FIELDNAME_SQL_OFFSET + "] > " + (int) dr[FIELDNAME_SQL_OFFSET]);
            foreach (DataRow _drx in _drAffectedRows)
            {
                int _intAffectedID = (int) _drx[FIELDNAME_SQL_ID];
                m_dicSQLID2DetaPos[_intAffectedID] += _intDelta;
            }
		
        }

        /// <summary>
        /// Looks the row up by the table's key of current job ID and SQL ID; returns null when no
        /// row matches.
        /// </summary>
        private DataRow GetRowByID(int intSQLID)
        {
            return FReplaceSQLTable.Rows.Find(new object[] {m_objDataStruct.JobID, intSQLID});
        }

        /// <summary>
        /// Selects the statement in both editors; SelectOldSQL ignores a null row, but SelectNewSQL
        /// then throws, which HighlightCurrentFocusedRow catches.
        /// </summary>
        private void SelectSQLByID(int intSQLID)
        {
            DataRow _dr = GetRowByID(intSQLID);
            
            SelectOldSQL(_dr);
            SelectNewSQL(_dr);
        }
        
        /// <summary>
        /// Finds where the statement stands now in the working editor: stored offset plus
        /// accumulated shift minus 1, turned from a byte position into a string index by
        /// Util.ConvertBytePosToStringPos; example: offset 101 and shift 80 give byte position 180.
        /// The length is that of the formatted optimized text when the row is marked replaced,
        /// otherwise that of the original, both measured with GetConvertedStringLen.
        /// </summary>
        private void SelectNewSQL(DataRow dr)
        {
            int _intSQLID = (int) dr[FIELDNAME_SQL_ID];
            int _intBytePos = (int)dr[FIELDNAME_SQL_OFFSET] + m_dicSQLID2DetaPos[_intSQLID] - 1;
            if (_intBytePos < 0)
                _intBytePos = 0;
            int _intStartPos = Util.ConvertBytePosToStringPos(sqlTextEditorCtrlNewSQL.SQLText, _intBytePos);
            if (_intStartPos < 0)
                _intStartPos = 0;
            int _intLength; 
            object _objReplaced = dr[FIELDNAME_SQL_REPLACED];
            bool _blnReplaced = false;
            if (_objReplaced != DBNull.Value)
                _blnReplaced =  (bool) _objReplaced;

            if (_blnReplaced)
                _intLength = GetConvertedStringLen(GetNewFormatedSQL(dr));
            else
                _intLength = GetConvertedStringLen(GetOldSQL(dr));
		
            if (_intStartPos < 0)
                _intStartPos = 0;
            // Cuts the range at the end of the editor's text, as GetOldSQL does for the left
            // editor.
            if (sqlTextEditorCtrlNewSQL.syeSQLText.Text.Length <= _intStartPos + _intLength)
                _intLength = sqlTextEditorCtrlNewSQL.syeSQLText.Text.Length - _intStartPos;

            sqlTextEditorCtrlNewSQL.syeSQLText.SelectedView.Selection.SelectRange(_intStartPos, _intLength);
            sqlTextEditorCtrlNewSQL.syeSQLText.SelectedView.ScrollLineToVisibleBottom();
        }

        /// <summary>
        /// Builds the exact text a replacement inserts: the cached or fetched optimized SQL under
        /// comment header lines quoting the original. Reading the original through GetOldSQL also
        /// moves the left editor's selection, and a null from GetNewSQL is passed on as null.
        /// </summary>
        private string GetNewFormatedSQL(DataRow dr)
        {

            string _strNewSQL = GetNewSQL(dr);
            if (_strNewSQL == null)
                return null;
            string _strOldSQL = GetOldSQL(dr);
            if (_strOldSQL == null)
                return null;
            return formatNewSQLByTemplate(_strOldSQL, _strNewSQL, m_arrTemplateLines, m_arrConst, m_strLineComment);
        }
        /// <summary>
        /// Highlights the statement's original text in the left editor after converting the stored
        /// 1-based byte offset to a string index; the final selection uses that index with the
        /// stored length, replacing the one GetOldSQL makes.
        /// </summary>
        private void SelectOldSQL(DataRow dr)
        {
            if (dr == null)
                return;
            int _intStart = (int) dr[FIELDNAME_SQL_OFFSET] - 1;
            int _intLength = (int) dr[FIELDNAME_SQL_LENGTH];
            int _intStringStartPos = Util.ConvertBytePosToStringPos(sqlTextEditorCtrlOldSQL.SQLText, _intStart);
            GetOldSQL(dr);
            sqlTextEditorCtrlOldSQL.syeSQLText.SelectedView.Selection.SelectRange(_intStringStartPos, _intLength);
        }

        /// <summary>
        /// Measures text as its length minus the count SQLWorkloadOracleCommon.CountLinebreak
        /// returns, the measure used for both shift deltas and selection lengths in the working
        /// editor. Example: 30 characters with a count of 2 measure 28. A null string throws.
        /// </summary>
        private int GetConvertedStringLen(string strData)
        {
            return strData.Length - SQLWorkloadOracleCommon.CountLinebreak(strData) ;
        }

        /// <summary>
        /// Turns \r\n, then \n\r, then lone \r into \n, so each line break becomes a single \n;
        /// example: a\r\nb\rc becomes a\nb\nc.
        /// </summary>
        internal string GetConvertedString(string strData)
        {
            return strData.Replace("\r\n", "\n").Replace("\n\r", "\n").Replace('\r', '\n');
        }


        /// <summary>
        /// Builds the replacement text: a leading empty line, one comment line per template, then
        /// the new SQL indented past the comment prefix, all with \n line ends. With the field
        /// arrays: a date line, the sql line holding the original's first line, each further
        /// original line on its own line starting with --, then each new SQL line prefixed by two
        /// spaces (position 0 of &amp; in &amp;sql plus the two characters of --).
        /// </summary>
        public string formatNewSQLByTemplate(string strOldSQL, string strNewSQL, string[] arrTemplateLines, string[] arrConst, string strLineComment)
        {
            int _intSqlPosition = 0;
            StringBuilder _strBuilderOut = new StringBuilder();
            _strBuilderOut.AppendLine();
            for (int _idx = 0; _idx < arrTemplateLines.Length; _idx++)
            {
                StringBuilder sb = new StringBuilder(strLineComment);
                // A token without & writes its template line as literal text, without
                // string.Format.
                int intConstPos = arrConst[_idx].IndexOf("&");
                if (intConstPos < 0)
                {
                    sb.Append(arrTemplateLines[_idx]);
                }
                else
                {
                    // Lower-casing lets &DATE or &Sql match too; any other name formats the
                    // template with an empty string.
                    string strFunc = arrConst[_idx].Substring(intConstPos + 1).ToLower();
                    string strData;
                    switch (strFunc)
                    {
                        case "date":
                            strData = DateTime.Now.ToLongDateString();
                            break;
                        case "sql":
                            // Remembers where & sits in the token, which sets the indent of both
                            // the quoted original's continuation lines and the new SQL lines; it
                            // stays 0 when no sql token appears.
                            _intSqlPosition = intConstPos;
                            StringBuilder _strMulti = new StringBuilder();
                            // Joins the original's lines so every continuation line starts with
                            // the comment prefix and the whole quote stays commented;
                            // StringReader.ReadLine splits on \r, \n and \r\n alike.
                            using (StringReader reader = new StringReader(strOldSQL))
                            {
                                string _strLine = null;
                                _strLine = reader.ReadLine();
                                while (_strLine != null)
                                {
                                    _strMulti.Append(_strLine);
                                    _strLine = reader.ReadLine();
                                    if (_strLine != null)
                                    {
                                        _strMulti.AppendLine();
                                        _strMulti.Append(strLineComment);
                                        _strMulti.Append(new string(' ', intConstPos ));
                                    }
                                }
                            }
                            strData = _strMulti.ToString();
                            break;
                        default:
                            strData = "";
                            break;
                    }
                    // string.Format throws FormatException if the template holds a placeholder
                    // above {0}, such as {1}.
                    string _strFormatedData = string.Format(arrTemplateLines[_idx], strData);
                    sb.Append(_strFormatedData);
                }
                _strBuilderOut.AppendLine(sb.ToString());
            }
            // Writes the new SQL line by line, indented, with no line break after the last line,
            // so the inserted text ends right where the statement's text ends.
            using (StringReader _reader = new StringReader(strNewSQL))
            {
                string _strLine = _reader.ReadLine();
                while (_strLine != null)
                {
                    _strBuilderOut.Append(new string(' ', _intSqlPosition + strLineComment.Length));
                    _strBuilderOut.Append(_strLine);
                    _strLine = _reader.ReadLine();
                    if (_strLine != null)
                    {
                        _strBuilderOut.AppendLine();
                    }
                }
            }
		
            // Normalizing here turns the Environment.NewLine breaks that AppendLine wrote into \n
            // like the rest of the text.
            return GetConvertedString(_strBuilderOut.ToString());
        }
        #endregion


        #region Grid Events

        /// <summary>
        /// Runs while an edit is still pending, so for the check box the stored value still holds
        /// the state before the click; the handler asks for the opposite state and
        /// ReplaceSQLOnChecked writes the flag itself. Negative row handles are ignored.
        /// </summary>
        private void gridViewSQLList_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.RowHandle < 0)
                return;
            if(e.Column == grdcolSQLSelected)
            {
                DataRow _dr = gridViewSQLList.GetDataRow(e.RowHandle);
                object _objChecked = gridViewSQLList.GetRowCellValue(e.RowHandle, grdcolSQLSelected);
                bool _blnChecked = false;
                if (_objChecked != DBNull.Value)
                    _blnChecked = (bool) _objChecked;
                int _intSQLId = (int) _dr[FIELDNAME_SQL_ID];
                ReplaceSQLOnChecked(_intSQLId, ! _blnChecked);
                return;
            }
            // The formatted text for the current criterion is built before its cache entry is
            // dropped, because it is the text now in the editor; the row's criterion value then
            // goes to the owner's RefreshBestOptCriteria, and for a replaced statement the next
            // GetNewFormatedSQL misses the cache, fetches from the owner and swaps the result in
            // place of the old text.
            if(e.Column == grdcolSQLBestAlternativeCriterion)
            {
                DataRow _dr = gridViewSQLList.GetDataRow(e.RowHandle);
                bool _blnChecked = (bool) gridViewSQLList.GetRowCellValue(e.RowHandle, grdcolSQLSelected); ;
                int _intSQLId = (int) _dr[FIELDNAME_SQL_ID];
                string _strOldFormatedSQL = GetNewFormatedSQL(_dr);
                if (m_dicNewSQLCache.ContainsKey(_intSQLId))
                {
                    m_dicNewSQLCache.Remove(_intSQLId);
                }
                TBestAltCriteria _objValue = (TBestAltCriteria)gridViewSQLList.GetRowCellValue(e.RowHandle, grdcolSQLBestAlternativeCriterion);
                m_objParent.RefreshBestOptCriteria(m_objDataStruct.JobID, _intSQLId, _objValue);
                if (_blnChecked)
                {
                    string _strNewFormatedSQL = GetNewFormatedSQL(_dr);
                    ReplaceSQL(_dr, _strOldFormatedSQL, _strNewFormatedSQL);
                    HighlightCurrentFocusedRow();
                }
            }

        }
        #endregion

        #region Local Events

        /// <summary>
        /// Saves the working editor's text, replacements included, through TFileActions.SaveAs with
        /// the rcQueueUI prompt.
        /// </summary>
        private void butSave_Click(object sender, System.EventArgs e)
        {
            bool _blnSaved = false;
            TFileActions.SaveAs(sqlTextEditorCtrlNewSQL.syeSQLText, ref _blnSaved, rcQueueUI.SaveReplacedScriptTo);
        }

        /// <summary>
        /// Sends the edited script back only when TCmdLineProcessor.IsRebarWindowExists reports a
        /// window for this QAITID; otherwise it shows an error and sets DialogResult to None so the
        /// dialog stays open. On success the script goes into m_objDataStruct.returnScript, which
        /// makes ReturnScriptInfo return the structure, and DialogResult Yes closes the modal
        /// dialog.
        /// </summary>
        private void butSendBack_Click(object sender, System.EventArgs e)
        {
            if (!TCmdLineProcessor.IsRebarWindowExists(new QAITReturnDataRequest()
            {
                FromModule = TMessageLocation.Dialog3,
                ModuleID = m_objDataStruct.QAITID
            }))
            {
                string errorMsg = rcQueueUI.TheSQLOptimizerWindowInTOADOrSQLNavigatorHasBeenClosedOrQuestSQLOptimizerHasBeenClosedAndReopenedThereforeThisScriptCannotBeSentBackYouCanCopyAndPasteItOrSaveItAsAFileAndOpenItInTOADOrSQLNavigator;
                ShowMessage.Error(errorMsg, MessageBoxButtons.OK);
                this.DialogResult = DialogResult.None;
            }
            else
            {
                m_objDataStruct.returnScript=sqlTextEditorCtrlNewSQL.SQLText;
                this.DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Maps a queue status to an index in iglStatus: waiting 2, aborted 3, error 4, finished
        /// without improvement 6, waiting for the user 8, completed 9, paused 10. Running statuses
        /// and any value not listed keep -1, meaning no image.
        /// </summary>
        private int GetStatusImageIdx(TOptQStatus st)
        {
            int _intImgUnknown = -1;
            int _intImgWaitFor = 2;
            int _intImgCompleteNo = 6;
            int _intImgErrAbort = 3;
            int _intImgErrError = 4;
            int _intImgPendingUser = 8;
            int _intImgCompleteReturn = 9;
            int _intImgJobPaused = 10;
            int _intImageIdx = _intImgUnknown;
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
                    _intImageIdx = _intImgWaitFor;
                    break;
                case TOptQStatus.ScanAbort:
                case TOptQStatus.OptAbort:
                case TOptQStatus.ExeAbort:
                    _intImageIdx = _intImgErrAbort;
                    break;
                case TOptQStatus.CompletedAll:
                case TOptQStatus.RtnCompletedJob:
                case TOptQStatus.Completed:
                    _intImageIdx = _intImgCompleteReturn;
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
                    _intImageIdx = _intImgCompleteNo;
                    break;
                case TOptQStatus.ScanError:
                case TOptQStatus.OptError:
                case TOptQStatus.ExeError:
                    _intImageIdx = _intImgErrError;
                    break;
                case TOptQStatus.WaitForUserNoScan:
                case TOptQStatus.WaitForUserErrorAborted:
                case TOptQStatus.WaitForExeOptionFalseNoBindVar:
                case TOptQStatus.WaitForExeOptionFalse:
                case TOptQStatus.WaitForExeNoBindVar:
                case TOptQStatus.WaitForOptUserConfirm:
                    _intImageIdx = _intImgPendingUser;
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
                    _intImageIdx = _intImgJobPaused;
                    break;
                case TOptQStatus.Scanning:
                    break;
                case TOptQStatus.Working:
                    break;
                case TOptQStatus.OptimizingOptionFalseNoBindVar:
                    break;
                case TOptQStatus.OptimizingOptionFalse:
                    break;
                case TOptQStatus.OptimizingNoBindVar:
                    break;
                case TOptQStatus.Optimizing:
                    break;
                case TOptQStatus.Executing:
                    break;
                case TOptQStatus.PreparingSQL:
                    break;
                case TOptQStatus.WorkingNeedReviewSQL:
                    break;
            }
            return _intImageIdx;
        }

        /// <summary>
        /// Supplies display text and colours per column for data rows only. Columns are matched by
        /// Name; most have no FieldName in the designer, so their text comes only from here, and
        /// many branches turn DBNull or a -1 marker into an empty cell.
        /// </summary>
        private void gridViewSQLList_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            DataRow _dr = gridViewSQLList.GetDataRow(e.RowHandle);
			
            string strText = string.Empty;
			
            int _intImageIdx = 0;

            if (e.RowHandle >= 0)
            {
                // Text comes from TClassificationType_ToString; 3 is blue, and values other than 0
                // and 3 use white on the focused row and black elsewhere.
                if (e.Column.Name == grdcolSQLClassification.Name)
                {
                    TClassificationType _enumClassType = (TClassificationType)((int)_dr[FN_SQL_Classification]);
                    e.DisplayText = TClassificationType_ToString.Text(_enumClassType);
					
                    if ((int) _dr[FN_SQL_Classification] == 0)	//Get the classification enumeration of Bad(Index 0) 
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                    else if ( (int) _dr[FN_SQL_Classification] == 3)
                        e.Appearance.ForeColor = Color.Blue;
                    else if ( e.RowHandle == gridViewSQLList.FocusedRowHandle )
                        e.Appearance.ForeColor = System.Drawing.Color.White;
                    else
                        e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
                else if (e.Column.Name == grdcolSQLBestAlternativeCriterion.Name)
                {
                    // Undefined shows nothing; any other criterion clears the default text and
                    // draws the criterion's name directly into the cell bounds.
                    if (_dr["BestAlternativeCriteria"] != System.DBNull.Value)
                    {
                        if ((int)_dr["BestAlternativeCriteria"] == (int)TBestAltCriteria.Undefined)
                            e.DisplayText = string.Empty;
                        else
                        {
                            e.DisplayText = string.Empty;
                            e.Appearance.DrawString(e.Cache, TBestAltCriteria_ToString.Text((TBestAltCriteria)_dr["BestAlternativeCriteria"]), e.Bounds);
                        }
                    }
                }
                else if (e.Column.Name == this.grdcolSQLName.Name)
                {
                     // Shows SQLID + 1 through rcQueueUI.Name_SQL, so ID 4 is shown with 5.
                     e.DisplayText = string.Format(rcQueueUI.Name_SQL,((int)_dr[FIELDNAME_SQL_ID] + 1).ToString());
                }
                else if (e.Column.Name == this.grdcolSQLStatus.Name)
                {
                    TOptQStatus _enumStatus = (TOptQStatus)((int)_dr[FN_SQL_Status]);

                    if (gridViewSQLList.FocusedRowHandle == e.RowHandle)
                    {
                        e.Appearance.ForeColor = Color.White;
                    }
                    else
                    {
                        e.Appearance.ForeColor = Color.Black;
                    }

                    // Clears the default text and draws the status name itself, starting 18 pixels
                    // into the cell.
                    e.DisplayText = string.Empty;
                    _intImageIdx = GetStatusImageIdx(_enumStatus);

                    Rectangle _r = e.Bounds;
                    _r.X = _r.X + 18;
                    _r.Width = e.Bounds.Width - 18;
                    Rectangle _r1 = e.Bounds;
                    _r1.X = _r1.X + 18;
                    _r1.Width = e.Bounds.Width - 18;

                    e.Appearance.DrawString(e.Cache, TOptQStatus_ToString.Text(_enumStatus) + strText, _r);
                }
                else if (e.Column.Name == this.grdcolSQLSchema.Name)
                {
                    // An empty or DBNull schema shows the job's DefaultUserName in the inactive
                    // caption colour; a set schema shows as stored, white on the focused row and
                    // black elsewhere.
                    e.DisplayText = string.Empty;
                    string _strSchema = string.Empty;
                    if(_dr[FN_SQL_SetSchema] != System.DBNull.Value)
                        _strSchema =(string) _dr[FN_SQL_SetSchema];
                    if (_strSchema == string.Empty)
                    {
                        e.Appearance.ForeColor = SystemColors.InactiveCaptionText;
                        e.DisplayText = this.m_objDataStruct.DefaultUserName;
                    }
                    else
                    {
                        if (e.RowHandle == gridViewSQLList.FocusedRowHandle)
                        {
                            e.Appearance.ForeColor = Color.White;
                        }
                        else
                        {
                            e.Appearance.ForeColor = Color.Black;
                        }
                        e.DisplayText = (string) _dr[FN_SQL_SetSchema];
                    }
                }
                else if (e.Column.Name == this.grdcolSQLSchemaEXE.Name)
                {
                    // Same rules as the schema column, applied to the execution schema field.
                    e.DisplayText = string.Empty;
                    string _strSchemaEXE = string.Empty;
                    if (_dr[FN_SQL_SetSchemaEXE] != System.DBNull.Value)
                        _strSchemaEXE = (string)_dr[FN_SQL_SetSchemaEXE];
                    if (_strSchemaEXE == string.Empty)
                    {
                        e.Appearance.ForeColor = SystemColors.InactiveCaptionText;
                        e.DisplayText = this.m_objDataStruct.DefaultUserName;
                    }
                    else
                    {
                        if (e.RowHandle == gridViewSQLList.FocusedRowHandle)
                        {
                            e.Appearance.ForeColor = Color.White;
                        }
                        else
                        {
                            e.Appearance.ForeColor = Color.Black;
                        }
                        e.DisplayText = (string)_dr[FN_SQL_SetSchemaEXE];
                    }
                }
                else if (e.Column.Name == this.grdcolSQLIntlevel.Name)
                {
                    e.DisplayText = string.Empty;
                    if( _dr[FN_SQL_IntelligenceLevel] == System.DBNull.Value)
                        return;
                    // -2 shows the rcQueueCommon custom-level label; any other value appears as
                    // stored, and DBNull leaves the cell empty.
                    if ((string)_dr[FN_SQL_IntelligenceLevel] == "-2")
                        e.DisplayText = rcQueueCommon.TIntelligence_Level_Custom;
                    else
                        e.DisplayText = (string)_dr[FN_SQL_IntelligenceLevel];
                }
                else if (e.Column.Name == this.grdcolSQLType.Name)
                {
                    if (_dr[FN_SQL_Type] != System.DBNull.Value)
                    {
                        e.Appearance.GetTextOptions().HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        
                        TSQLStatementType _type = (TSQLStatementType)(int)_dr[FN_SQL_Type];
                        e.DisplayText=TOracleCommonString.ToDisplayText(_type);
                    }
                }
                else if (e.Column.Name == this.grdcolSQLOrgPlanCost.Name)
                {
                    if (_dr[FN_SQL_OriginalPlanCost] != System.DBNull.Value)
                    {
                        double _dbFigure = -1;
                        _dbFigure = (double)_dr[FN_SQL_OriginalPlanCost];
                        // -1 marks a missing cost and shows an empty cell.
                        if (_dbFigure == -1)
                        {
                            e.DisplayText = string.Empty;
                            
                        }
                        else
                        {
                            e.DisplayText = DisplayFormat.ToDisplayFloatOptional(_dbFigure);
                        }
                    }
                }
                else if (e.Column.Name == this.grdcolSQLBestAltPlanCost.Name)
                {
                        // Picks the cost column by criterion; PlanCost and any other value have no
                        // case and stay empty, and a result formatted as -1 is cleared.
                        e.DisplayText = string.Empty;
                        if (_dr[FIELDNAME_SQL_BAC] == System.DBNull.Value)
                            return;

                        switch ((TBestAltCriteria)_dr[FIELDNAME_SQL_BAC])
                        {
                            case TBestAltCriteria.ElapseTime:
                                if (_dr[FN_SQL_BestAlternativeElapsedPlanCost] != System.DBNull.Value)
                                    e.DisplayText = DisplayFormat.ToDisplayFloatOptional((double)_dr[FN_SQL_BestAlternativeElapsedPlanCost]);
                                break;
                            case TBestAltCriteria.ResponseTime:
                                 if (_dr[FN_SQL_BestAlternativeResponsePlanCost] != System.DBNull.Value)
                                     e.DisplayText = DisplayFormat.ToDisplayFloatOptional((double)_dr[FN_SQL_BestAlternativeResponsePlanCost]);
                                break;
                            case TBestAltCriteria.UserSelected:
                                if (_dr[FN_SQL_UserSelectedCost] != System.DBNull.Value)
                                    e.DisplayText = DisplayFormat.ToDisplayFloatOptional((double)_dr[FN_SQL_UserSelectedCost]);
                                break;
                            default:
                                break;
                        }
                        if (e.DisplayText.Equals("-1"))
                            e.DisplayText = string.Empty;
                }

                else if (e.Column.Name == this.grdcolSQLCost_Improvement.Name)
                {
                    // Shows original cost divided by the best alternative's cost; example: 300 and
                    // 100 give 3. A -1 on either side, a PlanCost or unknown criterion gives an
                    // empty cell, and a best cost above the original shows rcQueueUI.NA. A best
                    // cost of 0 under a positive original divides to double infinity.
                    double _dbOrgCost = -1;
                    double _dbBestAltCost = -1;
                    e.DisplayText = string.Empty;

                    if (_dr[FN_SQL_OriginalPlanCost] != System.DBNull.Value)
                        _dbOrgCost = (double)_dr[FN_SQL_OriginalPlanCost];
                    if (_dr[FIELDNAME_SQL_BAC] == System.DBNull.Value)
                        return;

                    switch ((TBestAltCriteria)_dr[FIELDNAME_SQL_BAC])
                    {
                        case TBestAltCriteria.ElapseTime:
                            _dbBestAltCost = (double)_dr[FN_SQL_BestAlternativeElapsedPlanCost];
                            break;
                        case TBestAltCriteria.ResponseTime:
                            _dbBestAltCost = (double)_dr[FN_SQL_BestAlternativeResponsePlanCost];
                            break;
                        case TBestAltCriteria.UserSelected:
                            _dbBestAltCost = (double)_dr[FN_SQL_UserSelectedCost];
                            break;
                        default:
                            break;
                    }

                    if ((_dbBestAltCost == -1) || (_dbOrgCost == -1))
                    {
                        e.DisplayText = string.Empty;
                    }
                    else
                    {
                        if (_dbBestAltCost > _dbOrgCost)
                        {
                            e.DisplayText = rcQueueUI.NA;
                        }
                        else
                        {
                            double _dbTimes = (double)_dbOrgCost / (double)_dbBestAltCost;
                            e.DisplayText = DisplayFormat.ToDisplay(_dbTimes);
                        }
                    }
                }
                else if (e.Column.Name == this.grdcolSQLTimesOfImprovement.Name)
                {
                    // Improvement factor by criterion: the elapsed and response columns hold
                    // decimals, and negative or DBNull shows empty. User selected is parsed from
                    // text: DBNull or a value of 0 or less shows empty and unparseable text shows
                    // as stored. Example: 2.5 shows as DisplayFormat.ToDisplay(2.5).
                    e.DisplayText = string.Empty;
                    if (_dr[FIELDNAME_SQL_BAC] == System.DBNull.Value)
                        return;
                    double _dbTimes = -1;
                    switch ((TBestAltCriteria)_dr[FIELDNAME_SQL_BAC])
                    {
                        case TBestAltCriteria.ElapseTime:
                            if (_dr[FN_SQL_ElapseTimeImprovement] == System.DBNull.Value || (decimal)_dr[FN_SQL_ElapseTimeImprovement] < 0)
                            {
                                e.DisplayText = string.Empty;
                            }
                            else
                            {
                                DisplayFormat.TryParse(_dr[FN_SQL_ElapseTimeImprovement].ToString(), out _dbTimes);
                                e.DisplayText = DisplayFormat.ToDisplay(_dbTimes);
                            }
                            break;
                        case TBestAltCriteria.ResponseTime:
                            if (_dr[FN_SQL_ResponseTimeImprovement] == System.DBNull.Value || (decimal)_dr[FN_SQL_ResponseTimeImprovement] < 0)
                            {
                                e.DisplayText = string.Empty;
                            }
                            else
                            {
                                DisplayFormat.TryParse(_dr[FN_SQL_ResponseTimeImprovement].ToString(), out _dbTimes);
                                e.DisplayText = DisplayFormat.ToDisplay(_dbTimes);
                            }
                            break;
                        case TBestAltCriteria.UserSelected:
                            {
                                if (_dr[FN_SQL_UserSelectedImprovement] == System.DBNull.Value)
                                    e.DisplayText = string.Empty;
                                else if (DisplayFormat.TryParse(_dr[FN_SQL_UserSelectedImprovement].ToString(), out _dbTimes))
                                {
                                    if (_dbTimes <= 0)
                                    {
                                        e.DisplayText = string.Empty;
                                    }
                                    else
                                    {
                                        e.DisplayText = DisplayFormat.ToDisplay(_dbTimes);
                                    }
                                }
                                else
                                {
                                    e.DisplayText = _dr[FN_SQL_UserSelectedImprovement].ToString();
                                }
                                break;
                            }
                        default:
                            break;
                    }
                    if (_dbTimes > 0)
                        e.DisplayText = DisplayFormat.ToDisplay(_dbTimes);
                }
                else if (e.Column.Name == this.grdcolSQLTime_Org.Name)
                {
                    // Original time by criterion: elapsed and user selected read
                    // OriginalElapseTime, response reads OriginalFirstRowElapsedTime. The inner
                    // break leaves the switch once text is set, so the empty assignment runs only
                    // for DBNull or a milliseconds component of -1.
                    e.DisplayText = string.Empty;

                    switch ((TBestAltCriteria)_dr[FIELDNAME_SQL_BAC])
                    {
                        case TBestAltCriteria.ElapseTime:
                            if (_dr[FN_SQL_OriginalElapseTime] != System.DBNull.Value)
                            {
                                if (((TimeSpan)_dr[FN_SQL_OriginalElapseTime]).Milliseconds != -1)
                                {
                                    e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)_dr[FN_SQL_OriginalElapseTime]);
                                    break;
                                }
                            }
                            e.DisplayText = string.Empty;
                            break;
                        case TBestAltCriteria.ResponseTime:
                            if (_dr[FN_SQL_OriginalFirstRowElapsedTime] != System.DBNull.Value)
                            {
                                if (((TimeSpan)_dr[FN_SQL_OriginalFirstRowElapsedTime]).Milliseconds != -1)
                                {
                                    e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)_dr[FN_SQL_OriginalFirstRowElapsedTime]);
                                    break;
                                }
                            }
                            e.DisplayText = string.Empty;
                            break;
                        case TBestAltCriteria.UserSelected:
                            if (_dr[FN_SQL_OriginalElapseTime] != System.DBNull.Value)
                            {
                                if (((TimeSpan)_dr[FN_SQL_OriginalElapseTime]).Milliseconds != -1)
                                {
                                    e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)_dr[FN_SQL_OriginalElapseTime]);
                                    break;
                                }
                            }
                            e.DisplayText = string.Empty;
                            break;                            
                        default:
                            break;
                    }
                }
                else if (e.Column.Name == this.grdcolSQLTime_Alt.Name)
                {
                    // Best alternative's time, in the same pattern: elapsed, first-row response or
                    // user-selected elapsed time by criterion, and PlanCost leaves the cell empty.
                    e.DisplayText = string.Empty;

                    switch ((TBestAltCriteria)_dr[FIELDNAME_SQL_BAC])
                    {
                        case TBestAltCriteria.ElapseTime:
                            if (_dr[FN_SQL_BestAlternativeElapseTime] != System.DBNull.Value)
                            {
                                if (((TimeSpan)_dr[FN_SQL_BestAlternativeElapseTime]).Milliseconds != -1)
                                {
                                    e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)_dr[FN_SQL_BestAlternativeElapseTime]);
                                    break;
                                }
                            }
                            e.DisplayText = string.Empty;
                            break;
                        case TBestAltCriteria.ResponseTime:
                            if (_dr[FN_SQL_BestAlternativeResponseResponseTime] != System.DBNull.Value)
                            {
                                if (((TimeSpan)_dr[FN_SQL_BestAlternativeResponseResponseTime]).Milliseconds != -1)
                                {
                                    e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)_dr[FN_SQL_BestAlternativeResponseResponseTime]);
                                    break;
                                }
                            }
                            e.DisplayText = string.Empty;
                            break;
                        case TBestAltCriteria.UserSelected:
                            if (_dr[FN_SQL_UserSelectedElapseTime] != System.DBNull.Value)
                            {
                                if (((TimeSpan)_dr[FN_SQL_UserSelectedElapseTime]).Milliseconds != -1)
                                {
                                    e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)_dr[FN_SQL_UserSelectedElapseTime]);
                                    break;
                                }
                            }
                            e.DisplayText = string.Empty;
                            break;
                        default:
                            break;
                    }
                }
                else if (e.Column.Name == this.grdcolSQLRecordCout.Name)
                {
                    // A negative row count shows an empty cell.
                    if ((int)_dr[FN_SQL_RowCount] < 0)
                        e.DisplayText = string.Empty;
                    else
                        e.DisplayText = _dr[FN_SQL_RowCount].ToString();
                }
                else if (e.Column.Name == this.grdcolSQLComment.Name)
                {
                    e.DisplayText = string.Empty;
                    if (_dr[FN_SQL_UserComments] == System.DBNull.Value)
                        return;
                    e.DisplayText = (string)_dr[FN_SQL_UserComments];
                }
                else if (e.Column.Name == this.grdcolJobBestAlternative.Name)
                {
                    // Alternative name for the current criterion through rcQueueUI.Name_Alt; a
                    // result equal to rcQueueUI.Alt is cleared.
                    e.DisplayText = string.Empty;

                    switch ((TBestAltCriteria)_dr[FIELDNAME_SQL_BAC])
                    {
                        case TBestAltCriteria.ElapseTime:
                            if (_dr[FN_SQL_BestElapseTimeAlternative] != System.DBNull.Value)
                                e.DisplayText = string.Format(rcQueueUI.Name_Alt, ((string)_dr[FN_SQL_BestElapseTimeAlternative]));
                            break;
                        case TBestAltCriteria.ResponseTime:
                            if (_dr[FN_SQL_BestResponseTimeAlternative] != System.DBNull.Value)
                                e.DisplayText = string.Format(rcQueueUI.Name_Alt, ((string)_dr[FN_SQL_BestResponseTimeAlternative]));
                            break;
                        case TBestAltCriteria.PlanCost:
                            if (_dr[FN_SQL_BestPlanCostAlternative] != System.DBNull.Value)
                                e.DisplayText = string.Format(rcQueueUI.Name_Alt, ((string)_dr[FN_SQL_BestPlanCostAlternative]));
                            break;
                        case TBestAltCriteria.UserSelected:
                            if (_dr[FN_SQL_BestUserSelectedAlternative] != System.DBNull.Value)
                                e.DisplayText = string.Format(rcQueueUI.Name_Alt, ((string)_dr[FN_SQL_BestUserSelectedAlternative]));
                            break;
                        default:
                            break;
                    }
                    if (e.DisplayText == rcQueueUI.Alt)
                        e.DisplayText = String.Empty;

                }
            }

        }
        /// <summary>
        /// Gives live data rows with a status the image combo editor; detached or deleted rows and
        /// invalid handles keep the column's own editor.
        /// </summary>
        private void gridViewSQLList_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (!gridViewSQLList.IsValidRowHandle(e.RowHandle))
                return;
            if (e.RowHandle >= 0)
            {
                DataRow _dr = gridViewSQLList.GetDataRow(e.RowHandle);
                if (_dr==null || _dr.RowState==DataRowState.Detached || _dr.RowState==DataRowState.Deleted)
                    return;
                if (e.Column.Name == this.grdcolSQLStatus.Name)
                {
                    if (_dr[FN_SQL_Status] != "")
                        e.RepositoryItem = repositoryItemComboBox_OptStatus;
                }
            }
        }
        #endregion 

        #region Forms Event
        /// <summary>
        /// Runs once the form is shown: attaches each editor's shared context menu according to its
        /// document's read-only state, and wires help to the file TOracleCommon returns and the
        /// queue optimization topic through AssignHelpTopicCascade.
        /// </summary>
        private void frmOptConfirmation_Shown(object sender, EventArgs e)
        {
            // Display the context menus
            sqlTextEditorCtrlOldSQL.AttachCommonPopup(sqlTextEditorCtrlOldSQL.syeSQLText.Document.ReadOnly);
            sqlTextEditorCtrlNewSQL.AttachCommonPopup(sqlTextEditorCtrlNewSQL.syeSQLText.Document.ReadOnly);
            hpQueue.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(hpQueue, this, HelpTopics.QueueSQLOpt);
        }

        /// <summary>
        /// Attaches the common grid popup menu to the statement grid through barManager1.
        /// </summary>
        private void frmOptConfirmation_Load(object sender, EventArgs e)
        {
            TCommonPopupActions.GridView.AttachMenu(barManager1, this.pumOptimizedScript, gridViewSQLList);
        }

        /// <summary>
        /// Shows pumOptimizedScript at the current mouse position when the grid asks for its popup
        /// menu.
        /// </summary>
        private void gridViewSQLList_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumOptimizedScript, Control.MousePosition,false, false);
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Statement grid; its MainView is gridViewSQLList, bound in LoadStruct to the copied
        /// table.
        /// </summary>
        private Quest.Tuning.Common.DevExpressGridControl gridControlOptSQLList;
        private Quest.Tuning.Common.DevExpressGridView gridViewSQLList;
        /// <summary>
        /// Check-box column bound to the SQL Replaced field; toggling it starts a replacement
        /// through CellValueChanging.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLSelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_SQLSelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_OldPlanCost;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_SQLID;
        /// <summary>
        /// Left editor: read-only original script, the source of original statement text and
        /// positions.
        /// </summary>
        private Quest.Tuning.Common.SQLTextEditorCtrl sqlTextEditorCtrlOldSQL;
        /// <summary>
        /// Right editor: working copy that replacements edit and that save and send back use.
        /// </summary>
        private Quest.Tuning.Common.SQLTextEditorCtrl sqlTextEditorCtrlNewSQL;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton butClose;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton butSendBack;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton butSave;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnJobID;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolJobBestAlternative;
        /// <summary>
        /// Criterion column, set not editable in the designer; its editor is
        /// repositoryItemComboBox_SQLBestAltCriteria.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLBestAlternativeCriterion;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_SQLBestAltCriteria;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLClassification;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLStatus;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLTimesOfImprovement;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLSchema;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLIntlevel;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLType;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLOrgPlanCost;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLBestAltPlanCost;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLCost_Improvement;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLTime_Org;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLTime_Alt;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLRecordCout;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLComment;
        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemComboBox_OptStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit_SQLUserComment;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLSchemaEXE;
        private System.Windows.Forms.HelpProvider hpQueue;
        /// <summary>
        /// Status images; GetStatusImageIdx returns indexes into this list, and
        /// repositoryItemComboBox_OptStatus uses it as SmallImages.
        /// </summary>
        private System.Windows.Forms.ImageList iglStatus;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow3;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow2;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu pumOptimizedScript;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;

        /// <summary>
        /// Builds the layout: the grid sits in toolWindow1, the original editor in toolWindow3 and
        /// the working editor in toolWindow2, all under dockManager1, with Close, Send back and
        /// Save in a flow panel; it also wires the grid and form events this class handles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptConfirmation));
            this.gridControlOptSQLList = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridViewSQLList = new Quest.Tuning.Common.DevExpressGridView();
            this.grdcolSQLSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_SQLSelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolSQLName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnJobID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolJobBestAlternative = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLBestAlternativeCriterion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_SQLBestAltCriteria = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.grdcolSQLClassification = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_OptStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.iglStatus = new System.Windows.Forms.ImageList(this.components);
            this.grdcolSQLTimesOfImprovement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLSchema = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLSchemaEXE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLIntlevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLOrgPlanCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLBestAltPlanCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLCost_Improvement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLTime_Org = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLTime_Alt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLRecordCout = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit_SQLUserComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repositoryItemTextEdit_OldPlanCost = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit_SQLID = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.sqlTextEditorCtrlOldSQL = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.sqlTextEditorCtrlNewSQL = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.butClose = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.butSendBack = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.butSave = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.xtraUserControl1 = new DevExpress.XtraEditors.XtraUserControl();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindow2 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindow3 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindow1 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.hpQueue = new System.Windows.Forms.HelpProvider();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pumOptimizedScript = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOptSQLList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSQLList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_SQLSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_SQLBestAltCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_OptStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_SQLUserComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_OldPlanCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_SQLID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.xtraUserControl1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.toolWindow2.SuspendLayout();
            this.toolWindowContainer3.SuspendLayout();
            this.toolWindow3.SuspendLayout();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindow1.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumOptimizedScript)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlOptSQLList
            // 
            resources.ApplyResources(this.gridControlOptSQLList, "gridControlOptSQLList");
            this.gridControlOptSQLList.MainView = this.gridViewSQLList;
            this.gridControlOptSQLList.Name = "gridControlOptSQLList";
            this.gridControlOptSQLList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_SQLSelected,
            this.repositoryItemTextEdit_OldPlanCost,
            this.repositoryItemTextEdit_SQLID,
            this.repositoryItemComboBox_SQLBestAltCriteria,
            this.repositoryItemImageComboBox1,
            this.repositoryItemImageComboBox2,
            this.repositoryItemComboBox_OptStatus,
            this.repositoryItemMemoExEdit_SQLUserComment});
            this.hpQueue.SetShowHelp(this.gridControlOptSQLList, ((bool)(resources.GetObject("gridControlOptSQLList.ShowHelp"))));
            this.gridControlOptSQLList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSQLList});
            // 
            // gridViewSQLList
            // 
            this.gridViewSQLList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolSQLSelected,
            this.grdcolSQLName,
            this.gridColumnJobID,
            this.grdcolJobBestAlternative,
            this.grdcolSQLBestAlternativeCriterion,
            this.grdcolSQLClassification,
            this.grdcolSQLStatus,
            this.grdcolSQLTimesOfImprovement,
            this.grdcolSQLSchema,
            this.grdcolSQLSchemaEXE,
            this.grdcolSQLIntlevel,
            this.grdcolSQLType,
            this.grdcolSQLOrgPlanCost,
            this.grdcolSQLBestAltPlanCost,
            this.grdcolSQLCost_Improvement,
            this.grdcolSQLTime_Org,
            this.grdcolSQLTime_Alt,
            this.grdcolSQLRecordCout,
            this.grdcolSQLComment});
            this.gridViewSQLList.GridControl = this.gridControlOptSQLList;
            this.gridViewSQLList.Name = "gridViewSQLList";
            this.gridViewSQLList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSQLList.OptionsView.ColumnAutoWidth = false;
            this.gridViewSQLList.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.gridViewSQLList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewSQLList_CustomDrawCell);
            this.gridViewSQLList.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewSQLList_CustomRowCellEdit);
            this.gridViewSQLList.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewSQLList_PopupMenuShowing);
            this.gridViewSQLList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewSQLList_FocusedRowChanged);
            this.gridViewSQLList.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewSQLList_CellValueChanging);
            // 
            // grdcolSQLSelected
            // 
            resources.ApplyResources(this.grdcolSQLSelected, "grdcolSQLSelected");
            this.grdcolSQLSelected.ColumnEdit = this.repositoryItemCheckEdit_SQLSelected;
            this.grdcolSQLSelected.FieldName = "SQL Replaced";
            this.grdcolSQLSelected.Name = "grdcolSQLSelected";
            // 
            // repositoryItemCheckEdit_SQLSelected
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_SQLSelected, "repositoryItemCheckEdit_SQLSelected");
            this.repositoryItemCheckEdit_SQLSelected.Name = "repositoryItemCheckEdit_SQLSelected";
            // 
            // grdcolSQLName
            // 
            resources.ApplyResources(this.grdcolSQLName, "grdcolSQLName");
            this.grdcolSQLName.FieldName = "SQL Name";
            this.grdcolSQLName.Name = "grdcolSQLName";
            this.grdcolSQLName.OptionsColumn.AllowEdit = false;
            // 
            // gridColumnJobID
            // 
            resources.ApplyResources(this.gridColumnJobID, "gridColumnJobID");
            this.gridColumnJobID.FieldName = "JobID";
            this.gridColumnJobID.Name = "gridColumnJobID";
            this.gridColumnJobID.OptionsColumn.AllowEdit = false;
            this.gridColumnJobID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdcolJobBestAlternative
            // 
            resources.ApplyResources(this.grdcolJobBestAlternative, "grdcolJobBestAlternative");
            this.grdcolJobBestAlternative.FieldName = "Best Alternative";
            this.grdcolJobBestAlternative.Name = "grdcolJobBestAlternative";
            this.grdcolJobBestAlternative.OptionsColumn.AllowEdit = false;
            // 
            // grdcolSQLBestAlternativeCriterion
            // 
            resources.ApplyResources(this.grdcolSQLBestAlternativeCriterion, "grdcolSQLBestAlternativeCriterion");
            this.grdcolSQLBestAlternativeCriterion.ColumnEdit = this.repositoryItemComboBox_SQLBestAltCriteria;
            this.grdcolSQLBestAlternativeCriterion.FieldName = "Best Alternative Criteria";
            this.grdcolSQLBestAlternativeCriterion.Name = "grdcolSQLBestAlternativeCriterion";
            this.grdcolSQLBestAlternativeCriterion.OptionsColumn.AllowEdit = false;
            this.grdcolSQLBestAlternativeCriterion.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemComboBox_SQLBestAltCriteria
            // 
            resources.ApplyResources(this.repositoryItemComboBox_SQLBestAltCriteria, "repositoryItemComboBox_SQLBestAltCriteria");
            this.repositoryItemComboBox_SQLBestAltCriteria.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_SQLBestAltCriteria.Buttons"))))});
            this.repositoryItemComboBox_SQLBestAltCriteria.Name = "repositoryItemComboBox_SQLBestAltCriteria";
            // 
            // grdcolSQLClassification
            // 
            resources.ApplyResources(this.grdcolSQLClassification, "grdcolSQLClassification");
            this.grdcolSQLClassification.FieldName = "SQL Classification";
            this.grdcolSQLClassification.Name = "grdcolSQLClassification";
            this.grdcolSQLClassification.OptionsColumn.AllowEdit = false;
            this.grdcolSQLClassification.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLStatus
            // 
            resources.ApplyResources(this.grdcolSQLStatus, "grdcolSQLStatus");
            this.grdcolSQLStatus.ColumnEdit = this.repositoryItemComboBox_OptStatus;
            this.grdcolSQLStatus.FieldName = "SQLStatus";
            this.grdcolSQLStatus.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolSQLStatus.Name = "grdcolSQLStatus";
            this.grdcolSQLStatus.OptionsColumn.AllowEdit = false;
            this.grdcolSQLStatus.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemComboBox_OptStatus
            // 
            resources.ApplyResources(this.repositoryItemComboBox_OptStatus, "repositoryItemComboBox_OptStatus");
            this.repositoryItemComboBox_OptStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_OptStatus.Buttons"))))});
            this.repositoryItemComboBox_OptStatus.Name = "repositoryItemComboBox_OptStatus";
            this.repositoryItemComboBox_OptStatus.SmallImages = this.iglStatus;
            // 
            // iglStatus
            // 
            this.iglStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglStatus.ImageStream")));
            this.iglStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.iglStatus.Images.SetKeyName(0, "qso_scanning-reading.png");
            this.iglStatus.Images.SetKeyName(1, "qso_JobsQueue.png");
            this.iglStatus.Images.SetKeyName(2, "qso_scanning-complete.png");
            this.iglStatus.Images.SetKeyName(3, "qso_removeJobQueue.png");
            this.iglStatus.Images.SetKeyName(4, "qso_error.png");
            this.iglStatus.Images.SetKeyName(5, "qso_requireUserReview.png");
            this.iglStatus.Images.SetKeyName(6, "qso_completed.png");
            this.iglStatus.Images.SetKeyName(7, "qso_ProcessingMono.gif");
            this.iglStatus.Images.SetKeyName(8, "qso_pendingUserReview.png");
            this.iglStatus.Images.SetKeyName(9, "qso_trophy_16.png");
            this.iglStatus.Images.SetKeyName(10, "qso_paused.png");
            // 
            // grdcolSQLTimesOfImprovement
            // 
            this.grdcolSQLTimesOfImprovement.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolSQLTimesOfImprovement.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.grdcolSQLTimesOfImprovement, "grdcolSQLTimesOfImprovement");
            this.grdcolSQLTimesOfImprovement.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolSQLTimesOfImprovement.Name = "grdcolSQLTimesOfImprovement";
            this.grdcolSQLTimesOfImprovement.OptionsColumn.AllowEdit = false;
            this.grdcolSQLTimesOfImprovement.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLSchema
            // 
            resources.ApplyResources(this.grdcolSQLSchema, "grdcolSQLSchema");
            this.grdcolSQLSchema.Name = "grdcolSQLSchema";
            this.grdcolSQLSchema.OptionsColumn.AllowEdit = false;
            this.grdcolSQLSchema.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLSchemaEXE
            // 
            resources.ApplyResources(this.grdcolSQLSchemaEXE, "grdcolSQLSchemaEXE");
            this.grdcolSQLSchemaEXE.Name = "grdcolSQLSchemaEXE";
            this.grdcolSQLSchemaEXE.OptionsColumn.AllowEdit = false;
            this.grdcolSQLSchemaEXE.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLIntlevel
            // 
            resources.ApplyResources(this.grdcolSQLIntlevel, "grdcolSQLIntlevel");
            this.grdcolSQLIntlevel.Name = "grdcolSQLIntlevel";
            this.grdcolSQLIntlevel.OptionsColumn.AllowEdit = false;
            this.grdcolSQLIntlevel.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLType
            // 
            resources.ApplyResources(this.grdcolSQLType, "grdcolSQLType");
            this.grdcolSQLType.Name = "grdcolSQLType";
            this.grdcolSQLType.OptionsColumn.AllowEdit = false;
            this.grdcolSQLType.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLOrgPlanCost
            // 
            resources.ApplyResources(this.grdcolSQLOrgPlanCost, "grdcolSQLOrgPlanCost");
            this.grdcolSQLOrgPlanCost.Name = "grdcolSQLOrgPlanCost";
            this.grdcolSQLOrgPlanCost.OptionsColumn.AllowEdit = false;
            this.grdcolSQLOrgPlanCost.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLBestAltPlanCost
            // 
            resources.ApplyResources(this.grdcolSQLBestAltPlanCost, "grdcolSQLBestAltPlanCost");
            this.grdcolSQLBestAltPlanCost.Name = "grdcolSQLBestAltPlanCost";
            this.grdcolSQLBestAltPlanCost.OptionsColumn.AllowEdit = false;
            this.grdcolSQLBestAltPlanCost.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLCost_Improvement
            // 
            this.grdcolSQLCost_Improvement.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolSQLCost_Improvement.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.grdcolSQLCost_Improvement, "grdcolSQLCost_Improvement");
            this.grdcolSQLCost_Improvement.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolSQLCost_Improvement.Name = "grdcolSQLCost_Improvement";
            this.grdcolSQLCost_Improvement.OptionsColumn.AllowEdit = false;
            this.grdcolSQLCost_Improvement.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLTime_Org
            // 
            resources.ApplyResources(this.grdcolSQLTime_Org, "grdcolSQLTime_Org");
            this.grdcolSQLTime_Org.Name = "grdcolSQLTime_Org";
            this.grdcolSQLTime_Org.OptionsColumn.AllowEdit = false;
            this.grdcolSQLTime_Org.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLTime_Alt
            // 
            resources.ApplyResources(this.grdcolSQLTime_Alt, "grdcolSQLTime_Alt");
            this.grdcolSQLTime_Alt.Name = "grdcolSQLTime_Alt";
            this.grdcolSQLTime_Alt.OptionsColumn.AllowEdit = false;
            this.grdcolSQLTime_Alt.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLRecordCout
            // 
            this.grdcolSQLRecordCout.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolSQLRecordCout.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.grdcolSQLRecordCout, "grdcolSQLRecordCout");
            this.grdcolSQLRecordCout.Name = "grdcolSQLRecordCout";
            this.grdcolSQLRecordCout.OptionsColumn.AllowEdit = false;
            this.grdcolSQLRecordCout.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLComment
            // 
            resources.ApplyResources(this.grdcolSQLComment, "grdcolSQLComment");
            this.grdcolSQLComment.ColumnEdit = this.repositoryItemMemoExEdit_SQLUserComment;
            this.grdcolSQLComment.FieldName = "UserComments";
            this.grdcolSQLComment.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolSQLComment.Name = "grdcolSQLComment";
            this.grdcolSQLComment.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemMemoExEdit_SQLUserComment
            // 
            resources.ApplyResources(this.repositoryItemMemoExEdit_SQLUserComment, "repositoryItemMemoExEdit_SQLUserComment");
            this.repositoryItemMemoExEdit_SQLUserComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit_SQLUserComment.Buttons"))))});
            this.repositoryItemMemoExEdit_SQLUserComment.Name = "repositoryItemMemoExEdit_SQLUserComment";
            // 
            // repositoryItemTextEdit_OldPlanCost
            // 
            resources.ApplyResources(this.repositoryItemTextEdit_OldPlanCost, "repositoryItemTextEdit_OldPlanCost");
            this.repositoryItemTextEdit_OldPlanCost.Name = "repositoryItemTextEdit_OldPlanCost";
            this.repositoryItemTextEdit_OldPlanCost.ReadOnly = true;
            // 
            // repositoryItemTextEdit_SQLID
            // 
            resources.ApplyResources(this.repositoryItemTextEdit_SQLID, "repositoryItemTextEdit_SQLID");
            this.repositoryItemTextEdit_SQLID.Name = "repositoryItemTextEdit_SQLID";
            this.repositoryItemTextEdit_SQLID.ReadOnly = true;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // repositoryItemImageComboBox2
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox2, "repositoryItemImageComboBox2");
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox2.Buttons"))))});
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // sqlTextEditorCtrlOldSQL
            // 
            resources.ApplyResources(this.sqlTextEditorCtrlOldSQL, "sqlTextEditorCtrlOldSQL");
            this.sqlTextEditorCtrlOldSQL.Modified = false;
            this.sqlTextEditorCtrlOldSQL.Name = "sqlTextEditorCtrlOldSQL";
            this.sqlTextEditorCtrlOldSQL.ReadOnly = true;
            this.hpQueue.SetShowHelp(this.sqlTextEditorCtrlOldSQL, ((bool)(resources.GetObject("sqlTextEditorCtrlOldSQL.ShowHelp"))));
            this.sqlTextEditorCtrlOldSQL.ShowOpenInSQLInspectorMenuItem = true;
            this.sqlTextEditorCtrlOldSQL.ShowOptimizeBatchMenuItem = true;
            this.sqlTextEditorCtrlOldSQL.ShowOptimizeGroupMenuItem = true;
            this.sqlTextEditorCtrlOldSQL.ShowOptimizeInQueueBtn = true;
            this.sqlTextEditorCtrlOldSQL.ShowOptimizeInSQLabBtn = true;
            this.sqlTextEditorCtrlOldSQL.ShowSavetoRepositoryBtn = false;
            this.sqlTextEditorCtrlOldSQL.ShowToolBar = false;
            this.sqlTextEditorCtrlOldSQL.SQLText = "";
            // 
            // sqlTextEditorCtrlNewSQL
            // 
            resources.ApplyResources(this.sqlTextEditorCtrlNewSQL, "sqlTextEditorCtrlNewSQL");
            this.sqlTextEditorCtrlNewSQL.Modified = false;
            this.sqlTextEditorCtrlNewSQL.Name = "sqlTextEditorCtrlNewSQL";
            this.sqlTextEditorCtrlNewSQL.ReadOnly = true;
            this.hpQueue.SetShowHelp(this.sqlTextEditorCtrlNewSQL, ((bool)(resources.GetObject("sqlTextEditorCtrlNewSQL.ShowHelp"))));
            this.sqlTextEditorCtrlNewSQL.ShowOpenInSQLInspectorMenuItem = true;
            this.sqlTextEditorCtrlNewSQL.ShowOptimizeBatchMenuItem = true;
            this.sqlTextEditorCtrlNewSQL.ShowOptimizeGroupMenuItem = true;
            this.sqlTextEditorCtrlNewSQL.ShowOptimizeInQueueBtn = true;
            this.sqlTextEditorCtrlNewSQL.ShowOptimizeInSQLabBtn = true;
            this.sqlTextEditorCtrlNewSQL.ShowSavetoRepositoryBtn = false;
            this.sqlTextEditorCtrlNewSQL.ShowToolBar = false;
            this.sqlTextEditorCtrlNewSQL.SQLText = "";
            // 
            // butClose
            // 
            resources.ApplyResources(this.butClose, "butClose");
            this.butClose.AutosizeGroupID = "frmOptConfirmation";
            this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butClose.Name = "butClose";
            this.hpQueue.SetShowHelp(this.butClose, ((bool)(resources.GetObject("butClose.ShowHelp"))));
            // 
            // butSendBack
            // 
            resources.ApplyResources(this.butSendBack, "butSendBack");
            this.butSendBack.AutosizeGroupID = "frmOptConfirmation";
            // its click sets the dialog's result (Yes, or None to stay open when the caller is gone): a
            // result of the button's own would end the dialog on Mono even when the click sets None
            this.butSendBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.butSendBack.Name = "butSendBack";
            this.hpQueue.SetShowHelp(this.butSendBack, ((bool)(resources.GetObject("butSendBack.ShowHelp"))));
            this.butSendBack.Click += new System.EventHandler(this.butSendBack_Click);
            // 
            // butSave
            // 
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.AutosizeGroupID = "frmOptConfirmation";
            this.butSave.Name = "butSave";
            this.hpQueue.SetShowHelp(this.butSave, ((bool)(resources.GetObject("butSave.ShowHelp"))));
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ((ActiproSoftware.UIStudio.Dock.DocumentMdiStyle)(3));
            this.dockManager1.HostContainerControl = this.xtraUserControl1;
            this.dockManager1.ToolWindowsCanClose = false;
            this.dockManager1.ToolWindowsCanFloat = false;
            // 
            // xtraUserControl1
            // 
            this.xtraUserControl1.Controls.Add(this.toolWindowContainer2);
            this.xtraUserControl1.Controls.Add(this.toolWindowContainer3);
            this.xtraUserControl1.Controls.Add(this.autoHideContainer1);
            this.xtraUserControl1.Controls.Add(this.autoHideContainer2);
            this.xtraUserControl1.Controls.Add(this.toolWindowContainer1);
            this.xtraUserControl1.Controls.Add(this.autoHideContainer3);
            this.xtraUserControl1.Controls.Add(this.autoHideContainer4);
            this.xtraUserControl1.Controls.Add(this.autoHideTabStripPanel2);
            this.xtraUserControl1.Controls.Add(this.autoHideTabStripPanel4);
            this.xtraUserControl1.Controls.Add(this.autoHideTabStripPanel3);
            this.xtraUserControl1.Controls.Add(this.autoHideTabStripPanel1);
            resources.ApplyResources(this.xtraUserControl1, "xtraUserControl1");
            this.xtraUserControl1.Name = "xtraUserControl1";
            this.hpQueue.SetShowHelp(this.xtraUserControl1, ((bool)(resources.GetObject("xtraUserControl1.ShowHelp"))));
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.toolWindow2);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            // 
            // toolWindow2
            // 
            this.toolWindow2.Controls.Add(this.sqlTextEditorCtrlNewSQL);
            resources.ApplyResources(this.toolWindow2, "toolWindow2");
            this.toolWindow2.DockedSize = new System.Drawing.Size(437, 329);
            this.toolWindow2.DockManager = this.dockManager1;
            this.toolWindow2.Key = "toolWindow2";
            this.toolWindow2.Name = "toolWindow2";
            this.hpQueue.SetShowHelp(this.toolWindow2, ((bool)(resources.GetObject("toolWindow2.ShowHelp"))));
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.toolWindow3);
            resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            // 
            // toolWindow3
            // 
            this.toolWindow3.Controls.Add(this.sqlTextEditorCtrlOldSQL);
            resources.ApplyResources(this.toolWindow3, "toolWindow3");
            this.toolWindow3.DockedSize = new System.Drawing.Size(458, 322);
            this.toolWindow3.DockManager = this.dockManager1;
            this.toolWindow3.Key = "toolWindow3";
            this.toolWindow3.Name = "toolWindow3";
            this.hpQueue.SetShowHelp(this.toolWindow3, ((bool)(resources.GetObject("toolWindow3.ShowHelp"))));
            // 
            // autoHideContainer1
            // 
            this.autoHideContainer1.AutoHideTabStripPanel = this.autoHideTabStripPanel1;
            this.autoHideContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer1, "autoHideContainer1");
            this.autoHideContainer1.Name = "autoHideContainer1";
            // 
            // autoHideTabStripPanel1
            // 
            this.autoHideTabStripPanel1.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel1, "autoHideTabStripPanel1");
            this.autoHideTabStripPanel1.DockManager = this.dockManager1;
            this.autoHideTabStripPanel1.Name = "autoHideTabStripPanel1";
            // 
            // autoHideContainer2
            // 
            this.autoHideContainer2.AutoHideTabStripPanel = this.autoHideTabStripPanel2;
            this.autoHideContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer2, "autoHideContainer2");
            this.autoHideContainer2.Name = "autoHideContainer2";
            // 
            // autoHideTabStripPanel2
            // 
            this.autoHideTabStripPanel2.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel2, "autoHideTabStripPanel2");
            this.autoHideTabStripPanel2.DockManager = this.dockManager1;
            this.autoHideTabStripPanel2.Name = "autoHideTabStripPanel2";
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.toolWindow1);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.hpQueue.SetShowHelp(this.toolWindowContainer1, ((bool)(resources.GetObject("toolWindowContainer1.ShowHelp"))));
            // 
            // toolWindow1
            // 
            this.toolWindow1.Controls.Add(this.gridControlOptSQLList);
            resources.ApplyResources(this.toolWindow1, "toolWindow1");
            this.toolWindow1.DockedSize = new System.Drawing.Size(450, 243);
            this.toolWindow1.DockManager = this.dockManager1;
            this.toolWindow1.Key = "toolWindow1";
            this.toolWindow1.Name = "toolWindow1";
            this.hpQueue.SetShowHelp(this.toolWindow1, ((bool)(resources.GetObject("toolWindow1.ShowHelp"))));
            // 
            // autoHideContainer3
            // 
            this.autoHideContainer3.AutoHideTabStripPanel = this.autoHideTabStripPanel3;
            this.autoHideContainer3.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer3, "autoHideContainer3");
            this.autoHideContainer3.Name = "autoHideContainer3";
            // 
            // autoHideTabStripPanel3
            // 
            this.autoHideTabStripPanel3.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel3, "autoHideTabStripPanel3");
            this.autoHideTabStripPanel3.DockManager = this.dockManager1;
            this.autoHideTabStripPanel3.Name = "autoHideTabStripPanel3";
            // 
            // autoHideContainer4
            // 
            this.autoHideContainer4.AutoHideTabStripPanel = this.autoHideTabStripPanel4;
            this.autoHideContainer4.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer4, "autoHideContainer4");
            this.autoHideContainer4.Name = "autoHideContainer4";
            // 
            // autoHideTabStripPanel4
            // 
            this.autoHideTabStripPanel4.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel4, "autoHideTabStripPanel4");
            this.autoHideTabStripPanel4.DockManager = this.dockManager1;
            this.autoHideTabStripPanel4.Name = "autoHideTabStripPanel4";
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.butClose);
            this.vsFlowLayoutPanel1.Controls.Add(this.butSendBack);
            this.vsFlowLayoutPanel1.Controls.Add(this.butSave);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            this.hpQueue.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // pumOptimizedScript
            // 
            this.pumOptimizedScript.Manager = this.barManager1;
            this.pumOptimizedScript.Name = "pumOptimizedScript";
            // 
            // frmOptConfirmation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraUserControl1);
            this.Controls.Add(this.vsFlowLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimizeBox = false;
            this.Name = "frmOptConfirmation";
            this.hpQueue.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmOptConfirmation_Load);
            this.Shown += new System.EventHandler(this.frmOptConfirmation_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOptSQLList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSQLList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_SQLSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_SQLBestAltCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_OptStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_SQLUserComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_OldPlanCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_SQLID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.xtraUserControl1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.toolWindow2.ResumeLayout(false);
            this.toolWindowContainer3.ResumeLayout(false);
            this.toolWindow3.ResumeLayout(false);
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindow1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumOptimizedScript)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
