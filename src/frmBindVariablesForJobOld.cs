/*
 * Lets the user enter bind-variable values for SQL statements in two modes: for every scanned SQL
 * of a batch QueueGroup opened from a queue or job UI, or once per distinct variable name for a
 * lab TuningSession. Each constructor first runs the parameterless one and then fills tblBindVars,
 * which feeds the ucVars grid, and builds tblRelatedDB, the list of tables the embedded data
 * browser can query one page at a time. OK checks data types and date values, then the caller
 * reads the results back through GetJobGpWithBindVar or GetLabBindVar. Auto-fill works one request
 * at a time over a queue of (id, number) pairs: OnAutoCaptureBindVarStart is raised for the head
 * of the queue, and the caller answers with AutoCaptureBindVarProgress and then
 * AutoCaptureBindVarComplete, which moves to the next pair. Endisable brings the buttons, progress
 * bar and status text in line with the auto-fill state after each change.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.CommonUserCtrls;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Collections.Generic;
using Quest.Tuning.Common.SQLWorkload;
namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmBindVariablesForJob : DevExpress.XtraEditors.XtraForm
    {
        #region Type Define
        /// <summary>
        /// Name/value pair used as a row of the data-type list. InitDataType passes the property
        /// names "Name" and "Value" to ucVars as strings, so renaming either property breaks that
        /// binding without a compile error.
        /// </summary>
        private class TDataType
        {
            private string FName;
            private string FValue;

            public string Name
            {
                get
                {
                    return FName;
                }
                set
                {
                    FName = value;
                }
            }

            public string Value
            {
                get
                {
                    return FValue;
                }
                set
                {
                    FValue = value;
                }
            }
            public TDataType(string aName, string aValue)
            {
                FName = aName;
                FValue = aValue;
            }
        }

        /// <summary>
        /// Raised to start auto-fill for one entry of FAutoCaptureFillingSQLs. The first argument
        /// is a job ID or the lab session ID, the second is a SQL ID or a scenario ID. Returning
        /// false from the first call puts the form back in the Ready state.
        /// </summary>
        public delegate bool OnAutoCaptureBindVarStartHandler(string levelid, int id);
        #endregion

        #region Field
        private const int BrowseDataOffset = 50;  //In order to load all of the data when scrolling the scrollbar. Reset the offset value to 50 which can make sure at least showing 2 screens.
        /// <summary>
        /// Only one of these two is set, depending on which kind of control opened the form.
        /// GetSelectedRowSQLTextForBindVar asks that control for SQL text or source text. Both stay
        /// null in lab mode.
        /// </summary>
        private ucQueueMidUI QueueUI;
        private ucJobMidUI JobMidUI;
        /// <summary>
        /// Holds each page fetched by BrowseData before its rows are copied into
        /// tblBrowseDataOutput. It is replaced on every refresh and disposed in FormClosed.
        /// </summary>
        private DataTable BrowserDataOutput = new DataTable();//database table which result of browse data
        /// <summary>
        /// Keyed by bind variable name in lab mode. GetDistinctBindVarList fills it with empty
        /// TBindVar objects. FillBindVarValuesToDictionary replaces them with the grid's values
        /// when OK is pressed, and LoadLabVarBindWithValues copies them into every scenario. It
        /// stays null in batch mode.
        /// </summary>
        private Dictionary<string, TBindVar> DistinctBindVarList = null;
        /// <summary>
        /// Used only to drop duplicate related objects by name in GetDistinctRelatedDBTableList, so
        /// key and value are the same string.
        /// </summary>
        private Dictionary<String, String> DistinctRelatedDBTableList = null;
        /// <summary>
        /// The last SELECT statement built by ucVars for the data browser. It is reused unchanged
        /// for every page fetched while scrolling.
        /// </summary>
        private string FSelectSQL = null;
        /// <summary>
        /// Caches source text per job ID, so a job's source is fetched from the mid UI only the
        /// first time "view source" is chosen for it.
        /// </summary>
        private Dictionary<string, string> JobSourceList = new Dictionary<string, string>();
        /// <summary>
        /// Top visible row of the browse grid at the last page fetch. A refresh resets it to 0, and
        /// it decides whether scrolling loads another page.
        /// </summary>
        private int PreviousTopRowIndex = -1;
        /// <summary>
        /// Row window passed to GetTableData. -1 for both means nothing has been fetched yet, so
        /// the next window starts at row 0.
        /// </summary>
        private int FStartRowIndex = -1;
        private int FEndRowIndex = -1;
        /// <summary>
        /// Schema pushed into the DB helper on every read of DBAccessHelper. GetAllColumnsOfTable
        /// sets it from the selected related-table row.
        /// </summary>
        private string selectedSchema = string.Empty;
        /// <summary>
        /// The caller's job group. In batch mode, grid edits are written back into its ScanedSQL
        /// bind variables, and GetJobGpWithBindVar returns this same instance.
        /// </summary>
        private QueueGroup BindVarJobsInfoGp;
        /// <summary>
        /// The caller's lab session. In lab mode GetLabBindVar writes values into its scenarios. A
        /// non-null value also switches auto-fill to lab behaviour.
        /// </summary>
        public TuningSession BindVarForLabSession;
        /// <summary>
        /// Connection profile string for the DB helper. It changes whenever a different related
        /// table is selected or browsed.
        /// </summary>
        private string CurrentConnectionProfiler = "";
        /// <summary>
        /// Layout module behind CurrentModule. It decides which saved grid layout ucVars loads and
        /// saves.
        /// </summary>
        private TOracleCommon.Layouts FCurrentModule;

        /// <summary>
        /// Records which constructor configured the form. OK uses it to decide whether lab values
        /// must be copied into DistinctBindVarList, and FormClosing uses it to skip saving the
        /// layout in lab mode.
        /// </summary>
        private enum UIType
        {
            None,
            QueueMidUI,
            JobMidUI,
            LabUI
        }
        private UIType SourceUIType = UIType.None;
        /// <summary>
        /// Prefix compared case-sensitively with StartsWith in btnOk_Click. For example "DateTime
        /// (DD-MM-YYYY HH24:MI:SS)" matches and gets its value checked, while "DATE" does not.
        /// </summary>
        private const string C_DATE_FORMAT = "Date";

        #endregion

        #region AutoCapture
        /// <summary>
        /// Drives Endisable and closing. Processing and Aborting both lock the grid and block
        /// FormClosing. Only Processing shows the abort button.
        /// </summary>
        private AutoCaptureState FAutoCaptureState;
        /// <summary>
        /// Counts shown in the auto-fill status text. Both are reset to zero when a new auto-fill
        /// starts.
        /// </summary>
        int FAutoCaptureSuccessCount;
        int FAutoCaptureFailCount;
        /// <summary>
        /// Queue of pending auto-fill requests. Item 0 is the request in progress:
        /// AutoCaptureBindVarProgress uses it to find rows in batch mode, and
        /// AutoCaptureBindVarComplete removes it.
        /// </summary>
        List<Tuple<string, int>> FAutoCaptureFillingSQLs;
        /// <summary>
        /// Lab-mode names still waiting for a captured value. A name is removed when a value is
        /// filled or when no remaining scenario can supply it, and whatever is left at the end
        /// counts as failed.
        /// </summary>
        List<string> FAutoCaptureLabDistinctBindVar;
        /// <summary>
        /// The auto-fill button does nothing unless a handler is attached here.
        /// </summary>
        public event OnAutoCaptureBindVarStartHandler OnAutoCaptureBindVarStart;
        #endregion

        #region OP
        /// <summary>
        /// Created lazily by DBAccessHelper and disposed in FormClosed. Endisable reads this field
        /// directly so that it never creates a helper just to check the server version.
        /// </summary>
        private TDBAccessHelper fScanDBAccessHelper = null;
        /// <summary>
        /// Each read creates the helper if needed and points it at the current connection profile.
        /// An empty profile keeps the old one. Every read also sets ExecuteUsingSchema to
        /// selectedSchema, so a schema assigned directly on the returned helper lasts only until
        /// the next read.
        /// </summary>
        private TDBAccessHelper DBAccessHelper
        {
            get
            {
                if (this.fScanDBAccessHelper == null)
                {
                    this.fScanDBAccessHelper = new TDBAccessHelper(this.CurrentConnectionProfiler);
                }

                if (!(string.IsNullOrEmpty(this.CurrentConnectionProfiler) || this.CurrentConnectionProfiler.Equals(this.fScanDBAccessHelper.ConnProfileStr)))
                {
                    this.fScanDBAccessHelper.ConnProfileStr = this.CurrentConnectionProfiler;
                }

                this.fScanDBAccessHelper.ExecuteUsingSchema = this.selectedSchema;

                return this.fScanDBAccessHelper;
            }
        }
        #endregion
        /// <summary>
        /// Column list of the last table or synonym loaded by GetAllColumnsOfTable. It is handed to
        /// ucVars to build the column choices.
        /// </summary>
        private DataTable TableStruct;

        /// <summary>
        /// Lab-mode result builder. For every bind variable in every scenario it looks up the value
        /// by name in DistinctBindVarList and copies data type, null flag, value and previous
        /// value, so a name used in several scenarios gets the same value in each. Names not found
        /// are left as they were. BindVarForLabSession must be set before this runs.
        /// </summary>
        private TuningSession LoadLabVarBindWithValues()
        {
            for (int i = 0; i < this.BindVarForLabSession.ScenarioList.Count; i++)
            {
                for (int j = 0; j < this.BindVarForLabSession.ScenarioList[i].BindVars.Count; j++)
                {
                    TBindVar Origbv = null;
                    // TryGetValue leaves Origbv null when the name is missing, and the null check
                    // below then skips that variable.
                    this.DistinctBindVarList.TryGetValue(this.BindVarForLabSession.ScenarioList[i].BindVars[j].Name, out Origbv);
                    if (Origbv != null)
                    {
                        this.BindVarForLabSession.ScenarioList[i].BindVars[j].DataType = Origbv.DataType;
                        this.BindVarForLabSession.ScenarioList[i].BindVars[j].IsNull = Origbv.IsNull;
                        this.BindVarForLabSession.ScenarioList[i].BindVars[j].Value = Origbv.Value;
                        this.BindVarForLabSession.ScenarioList[i].BindVars[j].PreviousValue = Origbv.PreviousValue;
                    }
                }
            }
            return this.BindVarForLabSession;
        }

        /// <summary>
        /// Shared setup run first by both other constructors. It creates the controls, maps grid
        /// columns to tblBindVars columns, hooks the ucVars events and shows the auto-fill controls
        /// in their Ready state.
        /// </summary>
        public frmBindVariablesForJob()
        {
            InitializeComponent();
            InitFiledName();
            RegEvent();
            this.ucVars.TitleforBindVarsToolWindow = rcBindVariablesForJob.BindVariablesForm;
            this.ucVars.TitleforBrowseDataToolWindow = rcBindVariablesForJob.DataBrowser;

            this.colRelatedDBName.Caption = rcBindVariablesForJob.Column_Caption_DatabaseTable;
            this.colRelatedDBConnection.Caption = rcBindVariablesForJob.Column_Caption_ExecutionConnection;
            this.colRelatedDBSchema.Caption = rcBindVariablesForJob.Column_Caption_ExecutionSchema;

            btnAutoCapture.SuperTip = new SuperToolTip();
            btnAutoCapture.SuperTip.Items.Add(rcBindVariablesForJob.AutoFill_CheckInDatabaseTheLastUsedBindValuesForYourSQLAndUseThemToPopulateTheGrid);
            btnAutoCaptureAbort.SuperTip = new SuperToolTip();
            btnAutoCaptureAbort.SuperTip.Items.Add(rcBindVariablesForJob.AutoFill_AbortAutoFill);
            FAutoCaptureState = AutoCaptureState.Ready;
            // Called here so that the auto-fill controls start hidden or cleared before any data
            // is loaded.
            Endisable();
        }

        /// <summary>
        /// Batch constructor. If either argument is null, or the group has no jobs, it stops early
        /// and the form keeps only the empty setup from the parameterless constructor.
        /// </summary>
        public frmBindVariablesForJob(XtraUserControl aUI, QueueGroup aQueueGp)
            : this()
        {
            if (aUI == null || aQueueGp == null)
            {
                return;
            }

            // Any other control type leaves SourceUIType as None and both mid-UI fields null, so
            // SQL text lookups then return an empty string.
            if (aUI is ucQueueMidUI)
            {
                QueueUI = (ucQueueMidUI)aUI;
                this.SourceUIType = UIType.QueueMidUI;
            }
            else if (aUI is ucJobMidUI)
            {
                JobMidUI = (ucJobMidUI)aUI;
                this.SourceUIType = UIType.JobMidUI;
            }

            this.BindVarJobsInfoGp = aQueueGp;
            // aQueueGp cannot be null here because of the check above; the job count is what
            // matters.
            if (aQueueGp == null || aQueueGp.GroupJobs.AllJobInfos.Count == 0)
            {
                return;
            }
            //Column change and attributes
            ucVars.CaptionforSQLTextViewSingleSQL = rcBindVariablesForJob.ViewSQLText;
            ucVars.CaptionforSQLTextViewAllSQL = rcBindVariablesForJob.ViewSource;
            ucVars.TitleforSQLTextToolWindow = rcBindVariablesForJob.SQLText;
            ucVars.ShowPopulateSameValueCheckBox = true;
            ucVars.ShowSelectedVarsInfo = true;
            ucVars.ShowSQLTextRadioButtons = true;
            // Groups grid rows by BindVarParentOwnerID, which InitFiledName maps to colJobID, so
            // variables appear under their job. ucVars_OnCustomDrawGroupText then writes the group
            // captions.
            ucVars.AllowCustomDrawGroupText = true;
            ucVars.BindVarParentOwnerID.OptionsColumn.ShowInCustomizationForm = true;
            ucVars.BindVarParentOwnerID.Visible = true;
            ucVars.BindVarParentOwnerID.Group();
            ucVars.IsGroupByOwner = true;

            ucVars.BindVarParentOwnerID.Caption = rcBindVariablesForJob.JobID;
            ucVars.BindVarOwner.Caption = rcBindVariablesForJob.SQLName;

            // These three handlers are attached only in batch mode, so the lab form never calls
            // GetSelectedRowSQLTextForBindVar.
            ucVars.OnSQLTextShowModeChanged += new delegate_ShowSQLTextModeChanged(ucVars_OnSQLTextShowModeChanged);
            ucVars.OnFocusedRowChanged += new delegate_BindVarViewSelectedRowChanged(ucVars_OnFocusedRowChanged);
            ucVars.OnCustomDrawGroupText += new delegate_GridViewCustomDrawGroupText(ucVars_OnCustomDrawGroupText);

            //Init Data
            InitDataType(aQueueGp.getJobsList()[0].DataType);
            InitDataSet(aQueueGp);
            // InitDBTableDropDown reads the related-table lists stored in the rows by InitDataSet,
            // so it must run after it. CurrentModule must be set before LoadLayout so the layout
            // file name prefix is known.
            this.InitDBTableDropDown();
            this.CurrentModule = TOracleCommon.Layouts.BatchOptimize;
            LoadLayout();

            // Set after InitDBTableDropDown, so it replaces the profile that GetAllColumnsOfTable
            // took from the selected related-table row.
            this.CurrentConnectionProfiler = aQueueGp.ConnectionProfile;
            Endisable();
        }

        /// <summary>
        /// Lab constructor. It shows one grid row per distinct bind variable name across all
        /// scenarios. It stops early when the session is null, has no scenarios or has no bind
        /// variables.
        /// </summary>
        public frmBindVariablesForJob(TuningSession aLabSession, string originalSQLText, List<string> datatypes)
            : this()
        {
            if (aLabSession == null)
            {
                return;
            }

            this.BindVarForLabSession = aLabSession;

            // The null test repeats the one above; the scenario count is what stops the work here.
            if (aLabSession == null || aLabSession.ScenarioList.Count == 0 )
            {
                return;
            }
            this.SourceUIType = UIType.LabUI;

            // Besides returning the list, these two calls also fill DistinctBindVarList and
            // DistinctRelatedDBTableList as side effects.
            List<TBindVar> distinctbindvarlist = this.GetDistinctBindVarList(aLabSession);
            List<TSQLRelatedDBObject> distinctRelatedDbTableList = this.GetDistinctRelatedDBTableList(aLabSession);
            if ((distinctbindvarlist == null) || (distinctbindvarlist.Count == 0))
            {
                return;
            }

            CurrentModule = TOracleCommon.Layouts.Lab;
            this.CurrentConnectionProfiler = aLabSession.ConnectionProfile;

            // A null text keeps the SQL text already in ucVars.
            if (originalSQLText != null)
            {
                ucVars.SQLText = originalSQLText;
            }
            ucVars.TitleforSQLTextToolWindow = rcBindVariablesForJob.OriginalSQLText;
            ucVars.ShowPopulateSameValueCheckBox = false;
            ucVars.ShowSelectedVarsInfo = false;
            ucVars.ShowSQLTextRadioButtons = false;

            //Init DataSet
            ucVars.IsGroupByOwner = false;
            //Init Data
            InitDataType(datatypes);
            // Every row gets the session's connection profile and parsing schema. The
            // related-table list is the same for every row.
            InitDataSet(aLabSession.ConnectionProfile, aLabSession.ParsingSchema, distinctbindvarlist, distinctRelatedDbTableList);
            this.InitDBTableDropDown();

            LoadLayout();
            Endisable();
        }

        /// <summary>
        /// Binds each ucVars grid column to its tblBindVars column by name. BindVarOwner shows the
        /// SQL ID and BindVarParentOwnerID the job ID, which the batch constructor then groups by.
        /// </summary>
        private void InitFiledName()
        {
            ucVars.BindVarID.FieldName = colBindVarID.ColumnName;
            ucVars.BindVarIsNull.FieldName = colIsNull.ColumnName;
            ucVars.BindVarName.FieldName = colVarName.ColumnName;
            ucVars.BindVarValue.FieldName = colVarValue.ColumnName;
            ucVars.BindVarOwner.FieldName = colSQLID.ColumnName;
            ucVars.BindVarType.FieldName = colDataType.ColumnName;
            ucVars.BindVarPrevioesValue.FieldName = colPreviousVarValue.ColumnName;
            ucVars.BindVarParentOwnerID.FieldName = colJobID.ColumnName;
            ucVars.BindVarParentOwnerName.FieldName = colJobName.ColumnName;
        }

        /// <summary>
        /// Hooks the ucVars events used in both modes. The handlers for SQL text, focused row and
        /// group text are attached only in the batch constructor.
        /// </summary>
        private void RegEvent()
        {
            ucVars.OnShowDatabaseSelectorForm += new delegate_SelectedAndChangeBrowseTable(ucVars_OnShowDatabaseSelectorForm);
            ucVars.OnBrowseData += new delegate_BrowseDataRefresh(ucVars_OnBrowseData);
            ucVars.OnValidateTypeAndValueIsMatch += new delegate_ValidateDataTypeAndValue(ucVars_OnValidateTypeAndValueIsMatch);
            ucVars.OnViewScrollBarRoll += new delegate_BrowseGridScrollbarRoll(ucVars_OnViewScrollBarRoll);
            ucVars.OnBrowseTableChanged += new delegate_BrowseTableChanged(ucVars_OnBrowseTableChanged);
            // The quoting and special-type callbacks return their input unchanged, or an empty
            // string for a null type.
            ucVars.OnGetQuotaionOrBracketString +=new Quest.Tuning.Common.CommonUserCtrls.delegate_GetQuotaionOrBracketString(QuotaionOrBracketString);

            ucVars.OnGetSpecialDataTypeString += new delegate_GetQuotaionOrBracketString(GetBrowsedDataColumnDataType);
            ucVars.OnConvertTypeAndValue += new delegate_ConvertTypeAndValue(ucVars_OnConvertTypeAndValue);
        }

        /// <summary>
        /// Converts an Oracle DATE value for ucVars. aType is rewritten to "DateTime (DD-MM-YYYY
        /// HH24:MI:SS)" and aValue becomes a string in the matching Oracle format. Returning true
        /// tells the caller the conversion happened; false keeps the original type and value.
        /// </summary>
        private bool ucVars_OnConvertTypeAndValue(ref string aType, ref object aValue)
        {
            if (aType == "DATE")
            {
                aType = "DateTime (DD-MM-YYYY HH24:MI:SS)";
                string oracleDaeFormat = "";

                //Convert the date format
                if (TDBAccessHelper.GetOracleDateTimeFormat(aType, out oracleDaeFormat))
                {
                    // aValue must hold a boxed DateTime here; any other type makes this cast throw
                    // InvalidCastException.
                    aValue = TDBAccessHelper.ToOracleDateTimeString((DateTime)aValue, oracleDaeFormat);
                    //Convert to date type successfully.
                    return true;
                }
            }

            //Using the default value
            return false;
        }

        /// <summary>
        /// Each type name is used both as display text and as value, so a cell stores exactly the
        /// text shown in the list.
        /// </summary>
        private void InitDataType(List<string> aTypes)
        {
            List<TDataType> DataSource = new List<TDataType>();
            foreach (string item in aTypes)
            {
                DataSource.Add(new TDataType(item, item));
            }
            ucVars.InitDataTypes(DataSource, "Name", "Value");
        }

        /// <summary>
        /// InitDataSet Called by Batch Optimize
        /// </summary>
        /// <param name="aQueueGp"></param>
        private void InitDataSet(QueueGroup aQueueGp)
        {
            // Clears both tables first so the grid never shows rows left over from an earlier
            // group.
            tblBindVars.Clear();
            tblBrowseDataOutput.Clear();
            // Adds one row per bind variable of each scanned SQL of each job. A variable name used
            // in two SQLs gives two rows with separate values. The auto-increment colRowID keeps
            // the primary key (SQLID, JobID, BindVarID, RowID) unique.
            for (int i = 0; i < aQueueGp.GroupJobs.AllJobInfos.Count; i++)
            {
                JobInfo aJobInfo = aQueueGp.getJobsList()[i];
                foreach (ScanedSQL aScanSQL in aJobInfo.ScanSQL.Values)
                {
                    foreach (TBindVar currbindvar in aScanSQL.BindVars)
                    {
                        DataRow dr = tblBindVars.NewRow();
                        dr[colJobID] = aJobInfo.JobID;
                        dr[colJobName] = aJobInfo.ScanObjectName;
                        dr[colSQLID] = aScanSQL.SQLID;
                        dr[colSQLName] = aScanSQL.SQLName;
                        // The converted SQL text is shown when present; otherwise the original
                        // scanned text is used.
                        if (aScanSQL.ConvertedSQL != null && aScanSQL.ConvertedSQL != string.Empty)
                        {
                            //conveted sql first
                            dr[colSQLText] = aScanSQL.ConvertedSQL;
                        }
                        else
                        {
                            dr[colSQLText] = aScanSQL.SQLText;
                        }
                        dr[colVarName] = currbindvar.Name;
                        dr[colIsNull] = currbindvar.IsNull;
                        // A null variable stores DBNull as its value, so stale text is not shown
                        // next to a checked Null box.
                        if (currbindvar.IsNull)
                        {
                            dr[colVarValue] = DBNull.Value;
                        }
                        else
                        {
                            dr[colVarValue] = currbindvar.Value;
                        }
                        dr[colDataType] = currbindvar.DataType;
                        // colBindVarID holds the DBObjConvert form of the name. LoadVarBindfromDS
                        // matches on this form when writing values back.
                        dr[colBindVarID] = TDBAccessHelper.DBObjConvert(currbindvar.Name);
                        dr[colPreviousVarValue] = currbindvar.PreviousValue;
                        dr[colExeConnection] = aJobInfo.ExeConnectionProfile;
                        dr[colExeSchema] = aScanSQL.ExeParsingSchema;
                        // The whole related-object list is stored in the cell. InitDBTableDropDown
                        // later casts it back to a List of TSQLRelatedDBObject.
                        dr[colRelatedDBTable] = aScanSQL.SQLRelatedDBObj;
                        dr[colJobType] = aJobInfo.ScanObjectType;

                        tblBindVars.Rows.Add(dr);
                    }
                }
            }
            // The grid is bound only after every row is added.
            ucVars.InitBindVarsViews(tblBindVars);
        }

        /// <summary>
        /// Initial DataSet Called by Lab UI
        /// </summary>
        /// <param name="aConnection"></param>
        /// <param name="aSchema"></param>
        /// <param name="BindVars"></param>
        private void InitDataSet(string aConnection, string aSchema, List<TBindVar> BindVars, List<TSQLRelatedDBObject> aRelatedDBTable)
        {
            // Lab version: one row per distinct bind variable, with no job or SQL identity.
            tblBindVars.Clear();
            tblBrowseDataOutput.Clear();

            foreach (TBindVar currbindvar in BindVars)
            {
                DataRow dr = tblBindVars.NewRow();

                // -1 and empty strings fill the required job and SQL columns, which do not apply
                // to a lab session.
                dr[colJobID] = -1;
                dr[colJobName] = string.Empty;
                dr[colSQLID] = -1;
                dr[colSQLName] = string.Empty;
                dr[colSQLText] = string.Empty;
                dr[colExeConnection] = aConnection;
                dr[colExeSchema] = aSchema;
                // Every row shares the same list instance, so InitDBTableDropDown sees the same
                // objects once per row and relies on the primary key check to add each only once.
                dr[colRelatedDBTable] = aRelatedDBTable;
                // A non-null placeholder for the job type, which has no value in lab mode.
                dr[colJobType] = new object();

                dr[colVarName] = currbindvar.Name;
                dr[colIsNull] = currbindvar.IsNull;
                if (currbindvar.IsNull)
                {
                    dr[colVarValue] = DBNull.Value;
                }
                else
                {
                    dr[colVarValue] = currbindvar.Value;
                }
                dr[colDataType] = currbindvar.DataType;
                dr[colBindVarID] = TDBAccessHelper.DBObjConvert(currbindvar.Name);
                dr[colPreviousVarValue] = currbindvar.PreviousValue;

                tblBindVars.Rows.Add(dr);
            }
            ucVars.InitBindVarsViews(tblBindVars);
        }

        /// <summary>
        /// Builds tblRelatedDB, the tables offered to the data browser, from the related-object
        /// lists of every tblBindVars row. Rows are keyed by (name, connection, schema). It then
        /// shows only those three columns in the drop-down and loads the columns of the selected
        /// table, if any.
        /// </summary>
        private void InitDBTableDropDown()
        {
            tblRelatedDB.Clear();
            for (int i = 0; i < tblBindVars.Rows.Count; i++)
            {
                // Casts the cell stored by InitDataSet, so that cell must hold a List of
                // TSQLRelatedDBObject.
                List<TSQLRelatedDBObject> tmp = (List<TSQLRelatedDBObject>)tblBindVars.Rows[i][colRelatedDBTable];
                foreach (TSQLRelatedDBObject aRelatedDBRow in tmp)
                {
                    // Stops this row's list at the first object whose name and schema are both
                    // empty; later entries in the list are skipped.
                    if ((aRelatedDBRow.Name == string.Empty) && (aRelatedDBRow.Schema == string.Empty))
                    {
                        break;
                    }

                    DataRow dr = tblRelatedDB.NewRow();

                    // colID is the row count before this row is added, so with no duplicates the
                    // IDs run 0, 1, 2 and so on.
                    dr[colID] = tblRelatedDB.Rows.Count;
                    dr[colRelatedDBConnection] = tblBindVars.Rows[i][colExeConnection].ToString();
                    // The table-name column always takes the first object of the row's list, not
                    // the current object.
                    string tbName = ((List<TSQLRelatedDBObject>)tblBindVars.Rows[i][colRelatedDBTable])[0].Name;
                    dr[colRelatedTableName] = tbName;
                    // With a schema the name may carry a database link: name EMP with link REMOTE
                    // becomes "EMP@REMOTE". Without a schema the same formatting applies and the
                    // schema is stored as an empty string.
                    if ((aRelatedDBRow.Schema != string.Empty) && (aRelatedDBRow.Name != string.Empty))
                    {
                        string tbeName = aRelatedDBRow.Name;
                        if (!string.IsNullOrEmpty(aRelatedDBRow.DBLink))
                        {
                            tbeName = string.Format("{0}@{1}", tbeName, aRelatedDBRow.DBLink);
                        }
                        dr[colRelatedDBName] = tbeName;
                        dr[colRelatedDBSchema] = aRelatedDBRow.Schema.ToString();
                    }
                    else if ((aRelatedDBRow.Schema == string.Empty) && (aRelatedDBRow.Name != string.Empty))
                    {

                        dr[colRelatedDBSchema] = string.Empty;
                        string tbeName = string.Empty;
                        tbeName += aRelatedDBRow.Name;
                        if (!string.IsNullOrEmpty(aRelatedDBRow.DBLink))
                        {
                            tbeName = string.Format("{0}@{1}", tbeName, aRelatedDBRow.DBLink);
                        }
                        dr[colRelatedDBName] = tbeName;
                    }
                    // Indexes 0, 1 and 2 are colRelatedDBName, colRelatedDBConnection and
                    // colRelatedDBSchema, the order of tblRelatedDB's primary key, so Contains
                    // looks up the key of the row being built.
                    object[] findTheseVals2 = new object[3];
                    findTheseVals2[0] = dr[0].ToString();
                    findTheseVals2[1] = dr[1].ToString();
                    findTheseVals2[2] = dr[2].ToString();

                    // Skips objects that are already listed, for example the same table referenced
                    // by several SQLs, or the shared lab list seen once per row.
                    if (!tblRelatedDB.Rows.Contains(findTheseVals2))
                    {
                        tblRelatedDB.Rows.Add(dr);
                    }
                }
            }
            // Both the display member and the value member are the table name column.
            ucVars.InitQueryTables(tblRelatedDB, this.colRelatedDBName.ColumnName, this.colRelatedDBName.ColumnName);

            foreach (LookUpColumnInfo columnInfo in ucVars.StructOfQueryTables)
            {
                switch (columnInfo.FieldName)
                {
                    case "colRelatedDBName":
                        columnInfo.Visible = true;
                        break;
                    case "colRelatedDBConnection":
                        columnInfo.Visible = true;
                        break;
                    case "colRelatedDBSchema":
                        columnInfo.Visible = true;
                        break;
                    default:
                        columnInfo.Visible = false;
                        break;
                }
            }
            // If ucVars already selected a table, its columns are loaded now so the browser is
            // ready without a manual selection.
            if (ucVars.QueryTableSelectedObject != null)
            {
                this.GetAllColumnsOfTable(ucVars.QueryTableSelectedObject);
            }
        }

        /// <summary>
        /// Loads the column list for the selected related table. It first takes the connection and
        /// schema from the chosen row, so later DBAccessHelper calls run against that table's
        /// connection. Errors from the database are shown in a message box rather than passed on.
        /// </summary>
        private void GetAllColumnsOfTable(object aSelectedObj)
        {
            DataRow dr = ((DataRowView)aSelectedObj).Row;
            //Getting information of database connection
            this.CurrentConnectionProfiler = dr[this.colRelatedDBConnection.ColumnName].ToString();
            // selectedSchema is updated first because every DBAccessHelper read pushes it into the
            // helper.
            this.selectedSchema = TDBAccessHelper.DBObjConvert(dr[this.colRelatedDBSchema.ColumnName].ToString());

            string selectedTable = dr[this.colRelatedDBName.ColumnName].ToString();

            //If there is no schema we should use current schema.
            if (string.IsNullOrEmpty(selectedSchema))
            {
                // With no schema on the row, the helper's current schema is used. The
                // DBAccessHelper read just above still carries the empty schema.
                selectedSchema = TDBAccessHelper.DBObjConvert(this.DBAccessHelper.CurrentSchema);
            }

            try
            {
                // If this call throws, TableStruct keeps the previous table's columns and ucVars
                // is not updated.
                TableStruct = this.DBAccessHelper.GetTableAllColumn(selectedTable, selectedSchema, "");

                // No columns means no table was found under that name and schema, so a PUBLIC
                // synonym with the same name is tried.
                if (TableStruct.Rows.Count == 0)
                {
                    //There is no table with HIDDEN_COLUMN field matching, We will try to search for synonyms
                    TableStruct = this.DBAccessHelper.GetSynonymAllColumn(selectedTable, "PUBLIC", "");
                }

                // Passes the column-name field and a hidden-column field with its marker value
                // "YES" to ucVars.
                ucVars.InitColumns(TableStruct, "COLUMN_NAME", "HIDDEN_COLUMN", "YES");
            }
            catch (Exception e)
            {
                // A failure here only shows the message; callers continue as if the columns
                // loaded.
                ShowMessage.Error(e.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Collects the first TBindVar seen for each name, in scenario order. For example,
        /// scenarios with {:A, :B} and {:B, :C} give [:A, :B from the first scenario, :C]. Names
        /// are compared case-sensitively. The dictionary gets empty TBindVar objects, which are
        /// filled only when OK is pressed.
        /// </summary>
        private List<TBindVar> GetDistinctBindVarList(TuningSession aTun)
        {
            List<TBindVar> DistinctBindVar = new List<TBindVar>();
            DistinctBindVarList = new System.Collections.Generic.Dictionary<string, TBindVar>();
            for (int i = 0; i < aTun.ScenarioList.Count; i++)
            {
                foreach (TBindVar var in aTun.ScenarioList[i].BindVars)
                {
                    if (!DistinctBindVarList.ContainsKey(var.Name))
                    {
                        DistinctBindVar.Add(var);
                        DistinctBindVarList.Add(var.Name, new TBindVar());
                    }
                }
            }
            return DistinctBindVar;
        }

        /// <summary>
        /// Collects related objects from all scenarios, keeping one per name, and fills in a
        /// missing schema before adding each one.
        /// </summary>
        private List<TSQLRelatedDBObject> GetDistinctRelatedDBTableList(TuningSession aTun)
        {
            List<TSQLRelatedDBObject> DistinctRelatedDBTable = new List<TSQLRelatedDBObject>();
            DistinctRelatedDBTableList = new System.Collections.Generic.Dictionary<string, string>();
            for (int i = 0; i < aTun.ScenarioList.Count; i++)
            {
                foreach (TSQLRelatedDBObject var in aTun.ScenarioList[i].SQLRelatedDBObjs)
                {
                    // Only the name is compared, so two objects with the same name but different
                    // schemas or database links produce one entry.
                    if (!DistinctRelatedDBTableList.ContainsKey(var.Name))
                    {
                        // A missing schema becomes the session's parsing schema, or the
                        // connection's current schema when that is also empty. The Schema is
                        // written onto the object held in the scenario list.
                        if (string.IsNullOrEmpty(var.Schema) && string.IsNullOrEmpty(aTun.ParsingSchema))
                        {
                            //For related table schema do not exist, Get CurrentSchema as schema
                            var.Schema = TDBAccessHelper.DBObjReverse(TConnectionManager.GetCurrentSchema(aTun.ConnectionProfile));
                        }
                        else if (string.IsNullOrEmpty(var.Schema))
                        {
                            var.Schema = aTun.ParsingSchema;
                        }

                        DistinctRelatedDBTable.Add(var);
                        DistinctRelatedDBTableList.Add(var.Name, var.Name);
                    }
                }
            }
            return DistinctRelatedDBTable;
        }

        /// <summary>
        /// Load the Bind Var From tblBindVars. Called when batch optimize to populate temp job Information Object.
        /// </summary>
        private void LoadVarBindfromDS()
        {
            // Writes every live grid row back into the matching ScanedSQL bind variable of
            // BindVarJobsInfoGp, changing the caller's objects in place. A row is matched by job
            // ID, then SQL ID, then converted variable name, and each step stops at the first
            // match.
            if (tblBindVars != null)
            {
                for (int i = 0; i < tblBindVars.Rows.Count; i++)
                {
                    DataRow dr = (tblBindVars.Rows[i]);
                    // Deleted and detached rows are skipped; reading their fields would throw.
                    if (dr == null || dr.RowState == DataRowState.Detached || dr.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // Search this row's job; the break after the SQL loop stops at the first job
                    // with the same ID.
                    for (int j = 0; j < BindVarJobsInfoGp.GroupJobs.AllJobInfos.Count; j++)
                    {
                        if (BindVarJobsInfoGp.getJobsList()[j].JobID == dr[colJobID].ToString())
                        {

                            // colSQLID is an int column, so this parse only restores the int from
                            // its string form.
                            int currSQLID = Int32.Parse(dr[colSQLID].ToString());

                            ScanedSQL aScanSQL = null;
                            // A SQL ID missing from the job ends this row's work.
                            if (!BindVarJobsInfoGp.getJobsList()[j].ScanSQL.TryGetValue(currSQLID, out aScanSQL) || (aScanSQL == null))
                            { break; }
                            foreach (TBindVar currbindvar in aScanSQL.BindVars)
                            {
                                if (TDBAccessHelper.DBObjConvert(currbindvar.Name) == dr[colBindVarID].ToString())
                                {
                                    currbindvar.IsNull = IsBindVarValueNull(dr);
                                    // A null value is stored as an empty string, not null.
                                    currbindvar.Value = currbindvar.IsNull ? string.Empty : dr[colVarValue].ToString();
                                    // Data type and previous value are copied only when the cell
                                    // holds something; otherwise the variable keeps its old
                                    // values.
                                    if (dr[colDataType] != DBNull.Value)
                                        currbindvar.DataType = (string)dr[colDataType];

                                    if (dr[colPreviousVarValue] == DBNull.Value)
                                        break;
                                    currbindvar.PreviousValue = (string)dr[colPreviousVarValue];
                                    break;
                                }
                            }
                            break;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a row counts as null. When ucBindVars uses implicit nulls, a DBNull or
        /// empty value counts as null. Otherwise the row is null only when the colIsNull cell
        /// itself holds DBNull.
        /// </summary>
        private bool IsBindVarValueNull(System.Data.DataRow dr)
        {
            if (ucBindVars.IsImplicitNull())
            {
                return dr[colVarValue] == DBNull.Value || string.IsNullOrEmpty(dr[colVarValue] as string);
            }
            return dr[colIsNull] == DBNull.Value;
        }

        /// <summary>
        /// Return the Job Group with Bind Vars
        /// </summary>
        /// <returns></returns>
        public QueueGroup GetJobGpWithBindVar()
        {
            // Every call writes the current grid values into the group first, including the calls
            // made from GetSelectedRowSQLTextForBindVar while the user moves around the grid.
            LoadVarBindfromDS();
            return BindVarJobsInfoGp;
        }

        /// <summary>
        /// Lab-mode counterpart of GetJobGpWithBindVar. It returns the caller's own session after
        /// copying the values into it.
        /// </summary>
        public TuningSession GetLabBindVar()
        {
            return LoadLabVarBindWithValues();
        }

        /// <summary>
        /// Lets the user edit the related-table list in a modal selector. The table is passed by
        /// ref, so the selector may replace the instance held in tblRelatedDB.
        /// </summary>
        private void OpenDatabaseSelectorForm()
        {
            using (frmInputBindVarDBSelector frm = new frmInputBindVarDBSelector(ref tblRelatedDB))
            {
                frm.CurrentModule = this.CurrentModule;
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (tblRelatedDB != null)
                    {
                        // Changes are accepted only on OK and only when rows remain. On other
                        // results this code leaves the table's pending changes as they are.
                        if (tblRelatedDB.Rows.Count > 0)
                        {
                            tblRelatedDB.AcceptChanges();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Lab-mode step run on OK: replaces each DistinctBindVarList entry with a new TBindVar
        /// built from its grid row, so LoadLabVarBindWithValues copies the edited values. If two
        /// rows had the same name, the last one would win.
        /// </summary>
        private void FillBindVarValuesToDictionary()
        {
            if (tblBindVars != null)
            {
                for (int i = 0; i < tblBindVars.Rows.Count; i++)
                {
                    DataRow dr = (tblBindVars.Rows[i]);
                    if (dr == null || dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached)
                    {
                        continue;
                    }

                    TBindVar newBV = new TBindVar();
                    //Getting the new value of datatype, value and so on properties of binhvar
                    newBV.DataType = dr[colDataType].ToString();
                    newBV.Name = dr[colVarName].ToString();
                    // A null variable keeps an empty string as its value.
                    newBV.IsNull = IsBindVarValueNull(dr);
                    newBV.Value = newBV.IsNull ? string.Empty : dr[colVarValue].ToString();
                    newBV.PreviousValue = dr[colPreviousVarValue].ToString();

                    //Refreshing bindvar collection of binhvaredit form
                    DistinctBindVarList.Remove(dr[colVarName].ToString());
                    // Remove before Add avoids a duplicate-key exception; Remove on a missing name
                    // simply returns false.
                    DistinctBindVarList.Add(dr[colVarName].ToString(), newBV);
                }
            }
        }

        #region Control Events
        #region BaseForm Control
        /// <summary>
        /// Validates every live row before accepting. The first row with no data type, or with a
        /// date-type value that does not parse, shows a warning and leaves the form open with
        /// nothing committed. If tblBindVars is null nothing happens, and the dialog stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The layout is saved even when validation then fails.
            SaveLayout();
            //Do validation 
            //Type/Value can not be matched
            //data type can not be "Select data type"

            if (tblBindVars != null)
            {
                for (int i = 0; i < tblBindVars.Rows.Count; i++)
                {
                    DataRow dr = (tblBindVars.Rows[i]);
                    if (dr == null || dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached)
                    {
                        continue;
                    }

                    if (dr[colDataType].ToString() == string.Empty)
                    {
                        ShowMessage.Warning(rcBindVariablesForJob.YouMustSelectADatatypeForTheVariables, System.Windows.Forms.MessageBoxButtons.OK);
                        return;//check current item is valid
                    }
                    string aType = dr[colDataType].ToString();
                    string oracleDateFormat;
                    Devart.Data.Oracle.OracleDate odate;
                    // Only non-null values whose type starts with "Date" and has a known Oracle
                    // format are parsed. For example, a value of "31-02-2020 00:00:00" under
                    // "DateTime (DD-MM-YYYY HH24:MI:SS)" fails and blocks OK.
                    if (!IsBindVarValueNull(dr) && aType.StartsWith(C_DATE_FORMAT) && TDBAccessHelper.GetOracleDateTimeFormat(aType, out oracleDateFormat))
                    {
                        if (!TDBAccessHelper.ParseOracleDate(dr[colVarValue].ToString(), oracleDateFormat, out odate))
                        {
                            ShowMessage.Warning(rcBindVariablesForJob.InvalidDateFormat, System.Windows.Forms.MessageBoxButtons.OK);
                            return;
                        }
                    }
                    continue;
                }

                //Fill the Values back to Dictionary
                //Since we use reference type for DistinctBindVarList, We will not really need the values to be filled in the dictionary
                //But just to make sure, we will always call FillBindVarValuesToDictionary
                if (SourceUIType == UIType.LabUI)
                {
                    // Batch mode needs no step here because GetJobGpWithBindVar writes the grid
                    // values into the group when the caller asks for it.
                    FillBindVarValuesToDictionary();
                }

                // Commits the edits so they survive; btnCancel_Click's RejectChanges only undoes
                // edits made after the last AcceptChanges.
                tblBindVars.AcceptChanges();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The designer sets DialogResult.Cancel on this button, so the form closes after this
        /// handler unless an auto-fill is running.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            SaveLayout();
            // The handler is removed before RejectChanges, so the row changes that RejectChanges
            // triggers do not fetch SQL text through GetSelectedRowSQLTextForBindVar.
            ucVars.OnFocusedRowChanged -= new delegate_BindVarViewSelectedRowChanged(ucVars_OnFocusedRowChanged);
            // Restores the grid rows, but values already written into the QueueGroup by earlier
            // GetJobGpWithBindVar calls stay there.
            tblBindVars.RejectChanges();

            // A running auto-fill is switched to Aborting; FormClosing then keeps the form open
            // until AutoCaptureBindVarComplete reports the abort.
            if (FAutoCaptureState == AutoCaptureState.Processing)
            {
                btnAutoCaptureAbort_Click(this, e);
            }
        }

        private void frmBindVariablesForJob_Load(object sender, EventArgs e)
        {
            Icon = TCommon.GetProductIcon();
        }

        /// <summary>
        /// Closing is refused while auto-fill is Processing or Aborting, because the caller would
        /// still send results to this form.
        /// </summary>
        private void frmBindVariablesForJob_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = FAutoCaptureState == AutoCaptureState.Processing || FAutoCaptureState == AutoCaptureState.Aborting;

            if (!e.Cancel)
            {
                // In lab mode closing does not save the layout; OK and Cancel still save it.
                if (SourceUIType != UIType.LabUI)
                {
                    SaveLayout();
                }
            }
        }

        private void frmBindVariablesForJob_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            TOracleCommon.ShowOracleHelpTopic(this, 400008);
        }
        #endregion

        #region UCVars
        /// <summary>
        /// Raised by the database-table selector button in ucVars.
        /// </summary>
        private void ucVars_OnShowDatabaseSelectorForm(object sender, ButtonPressedEventArgs e)
        {
            OpenDatabaseSelectorForm();
        }

        /// <summary>
        /// These three methods each send one fixed feature-usage event. ucVars_OnBrowseData picks
        /// one by module and lab mode.
        /// </summary>
        void Collect_UsageStatistics_BatchOptimize_UseDataBrowser()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize UseDataBrowser");
        }

        void Collect_UsageStatistics_PlanControl_SQLDetails_UseDataBrowser()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl SQLDetails UseDataBrowser");
        }

        void Collect_UsageStatistics_SQLRewrite_SQLDetails_UseDataBrowser()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite SQLDetails UseDataBrowser");
        }

        /// <summary>
        /// A new query from the browser always reloads from the first page. Usage is recorded only
        /// for batch mode and for the two lab modes named below.
        /// </summary>
        void ucVars_OnBrowseData(string aSelectSQL)
        {
            FSelectSQL = aSelectSQL;
            BrowseData(true);
            if (this.CurrentModule == TOracleCommon.Layouts.BatchOptimize)
            {
                Collect_UsageStatistics_BatchOptimize_UseDataBrowser();
            }
            else if ((this.CurrentModule == Common.TOracleCommon.Layouts.Lab) && (this.BindVarForLabSession != null))
            {
                switch (this.BindVarForLabSession.Mode)
                {
                    case LabMode.LabSQLRewrite:
                        Collect_UsageStatistics_SQLRewrite_SQLDetails_UseDataBrowser();
                        break;
                    case LabMode.LabSQLPlanControl:
                        Collect_UsageStatistics_PlanControl_SQLDetails_UseDataBrowser();
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// A page is fetched only when the top row has not moved up. For example, after a refresh
        /// (previous 0), scrolling to row 10 loads the next page; scrolling back to row 5 loads
        /// nothing.
        /// </summary>
        void ucVars_OnViewScrollBarRoll(int aTopRowIndex)
        {
            if (PreviousTopRowIndex <= aTopRowIndex)
            {
                BrowseData(false);
                PreviousTopRowIndex = aTopRowIndex;
            }                
        }

        /// <summary>
        /// The event argument is ignored; the current selection is read from ucVars again.
        /// </summary>
        void ucVars_OnBrowseTableChanged(object aSelectedObject)
        {
            GetAllColumnsOfTable(ucVars.QueryTableSelectedObject);
        }

        /// <summary>
        /// Every value is accepted while editing; date values are checked only when OK is pressed.
        /// </summary>
        bool ucVars_OnValidateTypeAndValueIsMatch(ref object aValue, string aType)
        {
            return true;
        }

        /// <summary>
        /// Keeps the SQL text pane in step with the focused bind variable row.
        /// </summary>
        void ucVars_OnFocusedRowChanged(object aOldObject, object aNewObje)
        {
            ucVars.SQLText = GetSelectedRowSQLTextForBindVar(aNewObje);
        }

        string ucVars_OnSQLTextShowModeChanged(object aSelectedBindVarObj, ucBindVars.TShowSQLTextMode aShowMode)
        {
            return GetSelectedRowSQLTextForBindVar(aSelectedBindVarObj);
        }

        /// <summary>
        /// Replaces the default group captions. Job groups show the job ID and job name. SQL groups
        /// show the SQL ID plus one, so SQL ID 0 appears as 1. Other groups keep the default text.
        /// </summary>
        string ucVars_OnCustomDrawGroupText(object aGroupRowObject, GridGroupRowInfo aGroupRowInfo)
        {
            if (aGroupRowObject == null)
            { return ""; }
            DataRow dr = ((DataRowView)(aGroupRowObject)).Row;

            if (aGroupRowInfo.Column.FieldName == colJobID.ColumnName)
            {
                return String.Format(rcBindVariablesForJob.Vars_GroupText, aGroupRowInfo.Column.Caption, aGroupRowInfo.EditValue, rcBindVariablesForJob.colJobName_Caption, dr[colJobName].ToString());
            }
            if (aGroupRowInfo.Column.FieldName == colSQLID.ColumnName)
            {
                return String.Format(rcBindVariablesForJob.Vars_SQLName, aGroupRowInfo.Column.Caption, Int32.Parse(dr[colSQLID].ToString()) + 1);
            }
            return aGroupRowInfo.GroupText;
        }

        private string QuotaionOrBracketString(string orgString)
        {
            return orgString;
        }

        /// <summary>
        /// Returns the text for the text pane for a batch-mode bind variable row, depending on the
        /// radio button mode. The SQL text and the job source are each fetched once from the mid UI
        /// and then cached: SQL text in the row's colSQLText cell, source in JobSourceList. The
        /// wait cursor is always restored in the finally block.
        /// </summary>
        private string GetSelectedRowSQLTextForBindVar(object aSelectedObj)
        {
            if (aSelectedObj == null)
            { return ""; }

            string ret = string.Empty;

            //Find SQL with the specified SQLName

            try
            {
                this.Cursor = Cursors.WaitCursor;

                DataRow dr = ((DataRowView)(aSelectedObj)).Row;

                // This call also writes the current grid values into the group before the text is
                // fetched.
                QueueGroup tmpJobGp = GetJobGpWithBindVar();

                JobInfo selectedJob = new JobInfo();
                for (int i = 0; i < tmpJobGp.GroupJobs.AllJobInfos.Count; i++)
                {
                    JobInfo currJob = tmpJobGp.getJobsList()[i];
                    if (currJob.JobID == dr[colJobID].ToString())
                    {
                        for (int j = 0; j < currJob.ScanSQL.Count; j++)
                        {
                            ScanedSQL currSQL = currJob.getScanSLQList()[j];
                            if (dr[colSQLID].ToString() == currSQL.SQLID.ToString())
                            {
                                //bug: DE41454: BatchOptimize - scanned SQL name displayed on the top window is different from the selected in the bottom grid.
                                //we should be clear the memory of tmpjob forexample remove the other scanSQLs and keep the selected scanSQL.
                                selectedJob = currJob.DeplicateJobInfoWithKeyOnly();
                                // Works on a key-only copy of the job, removing every other SQL
                                // from it, so the mid UI produces text only for the selected SQL.
                                for (int k = 0; k < currJob.ScanSQL.Count; k++)
                                {
                                    ScanedSQL aSQL = currJob.getScanSLQList()[k];
                                    if (aSQL.SQLID.ToString() != currSQL.SQLID.ToString())
                                    {
                                        //Delete current SQLID as we did not want it in our temp job, so that the DBScanSQL Fuction in MidUI will not use this SQL
                                        selectedJob.DeleteScanSQL(aSQL.SQLID);
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }


                if (selectedJob == null)
                    return ret;

                //DE36657: Unable to see the SQL text of a "render" DDL with a syntax error when using the BO Data Browser
                switch (this.ucVars.ShowSQLTextMode)
                {
                    case ucBindVars.TShowSQLTextMode.rbSQLText:
                        // Only an empty cell makes the mid UI fetch the SQL text; the result is
                        // stored back into the row for next time.
                        if (dr[colSQLText] == null || dr[colSQLText].ToString() == string.Empty)
                        {
                            if (QueueUI != null)
                            {
                                ret = QueueUI.GetSQLText(ref selectedJob);
                            }
                            else if (JobMidUI != null)
                            {
                                ret = JobMidUI.GetSQLText(ref selectedJob);
                            }
                            dr[colSQLText] = ret;
                        }
                        else
                        {
                            ret = dr[colSQLText].ToString();
                        }
                        break;
                    case ucBindVars.TShowSQLTextMode.rbSource:
                        // Inspector and PA repository jobs have no viewable source, so a message
                        // is shown and the result stays empty. The enum cast needs colJobType to
                        // hold a TScanObjectType.
                        if ((TScanObjectType)dr[colJobType] == TScanObjectType.InspectorUnknown)
                        {
                            ShowMessage.Information(rcBindVariablesForJob.Information_NoViewSourceForInspector, System.Windows.Forms.MessageBoxButtons.OK);
                            break;
                        }

                        if ((TScanObjectType)dr[colJobType] == TScanObjectType.PARepository)
                        {
                            ShowMessage.Information(rcBindVariablesForJob.Information_NoViewSourceForPA, System.Windows.Forms.MessageBoxButtons.OK);
                            break;
                        }

                        // The first request for a job fetches its source and caches it, even when
                        // it comes back empty.
                        if (!(JobSourceList.ContainsKey(selectedJob.JobID.ToString())))
                        {
                            if (QueueUI != null)
                            {
                                ret = QueueUI.GetSource(ref selectedJob);
                            }
                            else if (JobMidUI != null)
                            {
                                ret = JobMidUI.GetSource(ref selectedJob);
                            }
                            JobSourceList.Add(selectedJob.JobID, ret);
                        }
                        else
                        {
                            JobSourceList.TryGetValue(selectedJob.JobID, out ret);
                        }
                        break;
                    // With no text mode selected, nothing is fetched and an empty string is
                    // returned.
                    case ucBindVars.TShowSQLTextMode.rbNone:
                        return ret;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            return ret;
        }
        /// <summary>
        /// Loads the ucVars layout from the module-specific file chosen through CurrentModule.
        /// </summary>
        public void LoadLayout()
        {
            ucVars.LoadLayout(TOracleCommon.rsLayoutsRM);
        }

        /// <summary>
        /// Called by OK, Cancel, and by FormClosing outside lab mode.
        /// </summary>
        public void SaveLayout()
        {
            //save the layout 
            ucVars.SaveLayout();
        }

        /// <summary>
        /// Resets the saved ucVars layout for the given module; the result is always true.
        /// </summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            ucBindVars.ResetDefaultLayout(aModule.ToString());
            return true;
        }
        /// <summary>
        /// Setting this outside design mode to any value except None also sets the ucVars layout
        /// file prefix to the module name. Set it before LoadLayout.
        /// </summary>
        [Browsable(true)]
        [Category("Layout")]
        [DefaultValue(typeof(TOracleCommon.Layouts), "None")]
        [Description("Save layout by the module name, except the module name is None.")]
        public TOracleCommon.Layouts CurrentModule
        {
            get
            {
                return FCurrentModule;
            }

            set
            {
                FCurrentModule = value;
                if (!this.DesignMode && FCurrentModule != TOracleCommon.Layouts.None)
                {
                    ucVars.LayoutFilePix = FCurrentModule.ToString();
                }
            }
        }

        /// <summary>
        /// Releases the lazily created DB helper and the last page buffer when the form closes.
        /// </summary>
        private void frmBindVariablesForJob_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.fScanDBAccessHelper != null)
            {
                this.fScanDBAccessHelper.Dispose();
            }

            if (BrowserDataOutput != null)
            {
                BrowserDataOutput.Dispose();
            }
        }

        /// <summary>
        /// Loads rows from FSelectSQL into the browse grid. With IsRefreshData true it starts again
        /// from row 0 on the selected table's connection and also reads the column types. With
        /// false it appends the next window of rows to the grid that is already bound.
        /// </summary>
        void BrowseData(bool IsRefreshData)
        {
            string schema = string.Empty;
            // This cast is outside the try, so a table must be selected in ucVars; a null
            // selection throws.
            DataRow dr = ((DataRowView)(ucVars.QueryTableSelectedObject)).Row;
            try
            {
                // A refresh clears both tables and the grid result, resets the window and scroll
                // marker, and closes any open reader before the connection profile changes.
                if (IsRefreshData)
                {
                    tblBrowseDataOutput.Columns.Clear();
                    tblBrowseDataOutput.Rows.Clear();
                    ucVars.ClearBrowseDataResult();
                    BrowserDataOutput = new DataTable();
                    this.PreviousTopRowIndex = 0;

                    //Reset FStartIndex and FEndIndex to initial value
                    this.FStartRowIndex = -1;
                    this.FEndRowIndex = -1;
                    //Close DataReader
                    DBAccessHelper.CloseDataReader();

                    //Getting connectionprofile
                    this.CurrentConnectionProfiler = dr[this.colRelatedDBConnection].ToString();
                    DBAccessHelper.ExecuteUsingSchema = schema = dr[colRelatedDBSchema].ToString();
                }

                // The window moves by BrowseDataOffset. A refresh gives start 0 and end 50; the
                // next call gives 51 and 101.
                this.FStartRowIndex = this.FEndRowIndex + 1;
                this.FEndRowIndex = this.FStartRowIndex + BrowseDataOffset;

                // BrowserDataOutput holds only the current window, so rows already copied are not
                // added twice.
                BrowserDataOutput.Clear();

                // Only a refresh reads the column names and type names, which ucVars keeps for the
                // browse columns.
                if (IsRefreshData)
                {
                    DataTable columnDataTable = new DataTable();
                    DBAccessHelper.GetTableData(FSelectSQL, this.FStartRowIndex, this.FEndRowIndex, false, BrowserDataOutput, ref columnDataTable);
                    ucVars.SaveBrowseDataColumnsInfo(columnDataTable, "ColumnName", "TypeName");
                }
                else
                {
                    DBAccessHelper.GetTableData(FSelectSQL, this.FStartRowIndex, this.FEndRowIndex, false, BrowserDataOutput);
                }
            }
            catch (Exception e)
            {
                ShowMessage.Error(e.Message.ToString(), rcBindVariablesForJob.ErrorOccursDuringBrowsingDataFromDatabase, System.Windows.Forms.MessageBoxButtons.OK);
             }

            // If the fetch fails, the error has been shown and the code below copies whatever the
            // buffer holds.
            if (BrowserDataOutput == null)
                BrowserDataOutput = new DataTable();

            //Copy data to tblBrowseDataOutput
            if (IsRefreshData || tblBrowseDataOutput.Columns.Count <= 0)
            {
                // tblBrowseDataOutput gets the query's column layout from an empty clone of the
                // buffer; this replaces the field with a new table instance.
                tblBrowseDataOutput = BrowserDataOutput.Clone();
            }

            // Rows are copied by ItemArray, so the column order of the two tables must match; it
            // does, because one is a clone of the other.
            for (int i = 0; i < BrowserDataOutput.Rows.Count; i++)
            {
                tblBrowseDataOutput.Rows.Add(BrowserDataOutput.Rows[i].ItemArray);
            }
            try
            {
                // The view is bound again only on refresh; for later pages the added rows appear
                // in the table that is already bound.
                if (IsRefreshData)
                {
                    ucVars.InitBrowseDataView(tblBrowseDataOutput);
                }
            }
            catch (Exception e)
            {
                ShowMessage.Warning(e.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private string GetBrowsedDataColumnDataType(string aDataType)
        {
           return aDataType == null ? string.Empty : aDataType;
        }
        #endregion


        #endregion

        /// <summary>
        /// Brings the controls in line with FAutoCaptureState. Layout is suspended for the whole
        /// update. The status line shows a state prefix plus the success and failure counts, except
        /// in Ready, where it is cleared.
        /// </summary>
        private void Endisable()
        {
            TCommon.SuspendLayoutCascade(this);

            // Aborting also counts as busy, so the grid stays read-only until the caller confirms
            // the abort.
            bool procesing = FAutoCaptureState == AutoCaptureState.Processing || FAutoCaptureState == AutoCaptureState.Aborting;
            ucVars.SetReadOnly(procesing);

            // One value drives Cancel, the auto-fill button's visibility and OK, so none of them
            // can be used while auto-fill is busy.
            var enabled = this.btnCancel.Enabled = this.btnAutoCapture.Visible = !procesing;
            btnOk.Enabled = enabled;

            progressAutoCapture.Visible = procesing;
            // The abort button shows only during Processing, so an abort cannot be requested
            // twice.
            btnAutoCaptureAbort.Visible = FAutoCaptureState == AutoCaptureState.Processing;

            string postfix = string.Empty;
            switch (FAutoCaptureState)
            {
                case AutoCaptureState.Processing:
                    postfix = rcBindVariablesForJob.AutoFill_AutoFillProcessing;
                    break;
                case AutoCaptureState.Completed:
                    postfix = rcBindVariablesForJob.AutoFill_AutoFillCompleted;
                    break;
                case AutoCaptureState.Aborting:
                    postfix = rcBindVariablesForJob.AutoFill_AutoFillAborting;
                    break;
                case AutoCaptureState.Aborted:
                    postfix = rcBindVariablesForJob.AutoFill_AutoFillAborted;
                    break;
                default:
                    break;
            }

            // The resource text has placeholders 0 and 1, which RtfFormat fills with the success
            // and failure counts.
            string rtf = RTF.WrapInHeaderBlackBlue(postfix + rcBindVariablesForJob.AutoFill__0BindVariablesFilled1WithNoValuesFound, new[] { 0, 1 });
            if (FAutoCaptureState == AutoCaptureState.Ready)
            {
                rchEditAutoCaptureProgress.Text = string.Empty;
            }
            else
            {
                rchEditAutoCaptureProgress.Rtf = Quest.Tuning.Common.DevExpressRichTextEdit.RtfFormat(rtf, FAutoCaptureSuccessCount, FAutoCaptureFailCount);
            }

            // Checked only once a DB helper exists. A server major version below 10 disables
            // auto-fill and replaces the status text.
            if (fScanDBAccessHelper != null && fScanDBAccessHelper.OraSvrMajorVersion < 10)
            {
                btnAutoCapture.Enabled = false;
                rchEditAutoCaptureProgress.Text = rcBindVariablesForJob.AutoFill_AutoFillIsOnlyAvailableWithOracle10gOrAbove;
            }

            TCommon.ResumeLayoutCascade(this);
        }

        /// <summary>
        /// Starts auto-fill: resets counters, builds the request queue for the current mode, locks
        /// the UI, then raises OnAutoCaptureBindVarStart for the first entry. The caller must then
        /// report back through AutoCaptureBindVarProgress and AutoCaptureBindVarComplete.
        /// </summary>
        private void btnAutoCapture_Click(object sender, EventArgs e)
        {
            if (this.OnAutoCaptureBindVarStart != null)
            {
                FAutoCaptureSuccessCount = 0;
                FAutoCaptureFailCount = 0;
                FAutoCaptureState = AutoCaptureState.Processing;

                if (this.BindVarForLabSession != null)
                {
                    // Lab mode queues one request per scenario and tracks which variable names are
                    // still unfilled.
                    FAutoCaptureFillingSQLs = this.GetLabSQLIDsForCaptureBindVars();
                    FAutoCaptureLabDistinctBindVar = new List<string>(this.DistinctBindVarList.Keys);
                }
                else if (this.BindVarJobsInfoGp != null)
                {
                    // Batch mode queues each (job, SQL) that has bind variables.
                    FAutoCaptureFillingSQLs = this.GetBatchSQLIDsForCaptureBindVars();
                }

                ucVars.SetPopulateSameValueCheckBox = false;
                Endisable();
                if (FAutoCaptureFillingSQLs.HasElement())
                {
                    // Only this first request checks the handler's result; false returns to Ready
                    // without touching the queue.
                    if (!this.OnAutoCaptureBindVarStart(FAutoCaptureFillingSQLs[0].Item1, FAutoCaptureFillingSQLs[0].Item2))
                    {
                        FAutoCaptureState = AutoCaptureState.Ready;
                        Endisable();
                    }
                }
            }
        }

        private void btnAutoCaptureAbort_Click(object sender, EventArgs e)
        {
            FAutoCaptureState = AutoCaptureState.Aborting;
            Endisable();
        }

        /// <summary>
        /// Returns the first row whose variable name equals name exactly, which is enough in lab
        /// mode where each name has one row. It returns null when none matches.
        /// </summary>
        private DataRow FindRowWithBindVar(string name)
        {
            foreach (DataRow dr in tblBindVars.Rows)
            {
                if (object.Equals(name, dr[colVarName])) return dr;
            }
            return null;
        }
        /// <summary>
        /// Batch-mode lookup by job ID, SQL ID and variable name. object.Equals with a boxed int
        /// matches only because colSQLID is an int column; the job ID compares as a string.
        /// </summary>
        private DataRow FindRowWithBindVar(string jobid, int sqlid, string name)
        {
            foreach (DataRow dr in tblBindVars.Rows)
            {
                if (object.Equals(jobid, dr[colJobID]) && object.Equals(sqlid, dr[colSQLID]) && object.Equals(name, dr[colVarName])) return dr;
            }
            return null;
        }

        /// <summary>
        /// Receives the captured values for the request at the head of FAutoCaptureFillingSQLs. It
        /// must be called before AutoCaptureBindVarComplete removes that entry. Values with a blank
        /// data type are treated as not captured.
        /// </summary>
        public void AutoCaptureBindVarProgress(List<TBindVar> arg)
        {
            // BeginLoadData turns off notifications, index upkeep and constraint checks while rows
            // are filled; EndLoadData turns them back on.
            tblBindVars.BeginLoadData();
            foreach (var bv in arg)
            {
                if (BindVarForLabSession != null)
                {
                    // In lab mode a value is used only for a name still pending, so the first
                    // scenario that supplies a name wins and later scenarios cannot overwrite it.
                    // Blank types are not counted here; leftover names are counted as failures at
                    // the end.
                    if (!string.IsNullOrWhiteSpace(bv.DataType) && FAutoCaptureLabDistinctBindVar.Contains(bv.Name))
                    {
                        DataRow dr = FindRowWithBindVar(bv.Name);
                        if (dr != null)
                        {
                            FAutoCaptureLabDistinctBindVar.Remove(bv.Name);
                            FAutoCaptureSuccessCount++;
                            FillBindVar(dr, bv);
                        }
                    }
                }
                else if (BindVarJobsInfoGp != null)
                {
                    if (!string.IsNullOrWhiteSpace(bv.DataType))
                    {
                        // Batch rows are located by the current request's job and SQL IDs.
                        DataRow dr = FindRowWithBindVar(FAutoCaptureFillingSQLs[0].Item1, FAutoCaptureFillingSQLs[0].Item2, bv.Name);
                        FillBindVar(dr, bv);
                        FAutoCaptureSuccessCount++;
                    }
                    else
                    {
                        // In batch mode each variable with no captured type counts as one failure
                        // right away.
                        FAutoCaptureFailCount++;
                    }
                }
            }
            tblBindVars.EndLoadData();

            Endisable();// Call End disable for progress changed at last. Or the progress will override the End disable method

            // Usage statistics are recorded for each progress report, in the mode that is active.
            if (this.BindVarForLabSession != null)
            {
                SQLRewriteCustomUsageStatistics.CurrentBindVars = arg;
                SQLRewriteCustomUsageStatistics.Collect_UsageStatistics_Custom_SQLRewrite_BindAutoFill();
                BatchOptimizeCustomUsageStatistics.AutoBindPerActionUtil.Count(this, arg);
            }
            else if (this.BindVarJobsInfoGp != null)
            {
                BatchOptimizeCustomUsageStatistics.CurrentBindVars = arg;
                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_BindAutoFill();
                BatchOptimizeCustomUsageStatistics.AutoBindPerActionUtil.Count(this, arg);
            }
        }

        /// <summary>
        /// Writes one captured value into a grid row the same way InitDataSet does: a DBNull value
        /// when null, plus the type, converted ID and previous value.
        /// </summary>
        private void FillBindVar(DataRow dr, TBindVar bv)
        {
            dr[colIsNull] = bv.IsNull;
            if (bv.IsNull)
            {
                dr[colVarValue] = DBNull.Value;
            }
            else
            {
                dr[colVarValue] = bv.Value;
            }
            dr[colDataType] = bv.DataType;
            dr[colBindVarID] = TDBAccessHelper.DBObjConvert(bv.Name);
            dr[colPreviousVarValue] = bv.PreviousValue;
        }

        /// <summary>
        /// Called by the auto-fill caller when the head request has finished. It either records the
        /// abort, finishes, or trims the queue and raises OnAutoCaptureBindVarStart for the next
        /// entry. Once Completed or Aborted, it sends the per-action usage statistics.
        /// </summary>
        public void AutoCaptureBindVarComplete()
        {
            // An abort only changes the state; the queue is not advanced and no more requests are
            // raised.
            if (FAutoCaptureState == AutoCaptureState.Aborting)
            {
                FAutoCaptureState = AutoCaptureState.Aborted;
            }
            else
            {
                // Drops the request that just finished.
                FAutoCaptureFillingSQLs.RemoveAt(0);

                if (FAutoCaptureFillingSQLs.Count == 0)
                {
                    FAutoCaptureState = AutoCaptureState.Completed;
                }
                else
                {
                    //Check if all bind values lab can get from other scenario.
                    if (this.BindVarForLabSession != null)
                    {
                        // Walks the remaining scenarios from the end, so RemoveAt does not shift
                        // entries still to be checked. For example, with pending {:B, :D},
                        // remaining S2 {:A, :B} and S3 {:C}: S3 is dropped, S2 stays, :D is
                        // dropped and counted as failed, and the next request is S2.
                        HashSet<string> hsBindVarName = new HashSet<string>();
                        for (int i = FAutoCaptureFillingSQLs.Count - 1; i >= 0; i--)
                        {
                            bool bPhase = false;
                            Scenario scenario = this.BindVarForLabSession.GetScenarioById(FAutoCaptureFillingSQLs[i].Item2);
                            foreach (TBindVar q in scenario.BindVars)
                            {
                                if (FAutoCaptureLabDistinctBindVar.Contains(q.Name))
                                {
                                    bPhase = true;
                                    break;
                                }
                            }

                            if (bPhase == true)
                            {
                                foreach (TBindVar q in scenario.BindVars)
                                {
                                    hsBindVarName.Add(q.Name);
                                }
                            }
                            else
                            {
                                FAutoCaptureFillingSQLs.RemoveAt(i);
                            }
                        }

                        // Names that no remaining scenario uses can never be filled, so they count
                        // as failures now.
                        for (int i = FAutoCaptureLabDistinctBindVar.Count - 1; i >= 0; i--)
                        {
                            if (!hsBindVarName.Contains(FAutoCaptureLabDistinctBindVar[i]))
                            {
                                FAutoCaptureLabDistinctBindVar.RemoveAt(i);
                                FAutoCaptureFailCount++;
                            }
                        }

                        // With no pending names left, every scenario has been removed, so the
                        // queue is empty and no further request is raised.
                        if (FAutoCaptureLabDistinctBindVar.Count == 0)
                        {
                            FAutoCaptureState = AutoCaptureState.Completed;
                        }
                    }

                    // The next request's return value is not checked here.
                    if (FAutoCaptureFillingSQLs.HasElement())
                    {
                        OnAutoCaptureBindVarStart(FAutoCaptureFillingSQLs[0].Item1, FAutoCaptureFillingSQLs[0].Item2);
                    }
                }
            }

            if (FAutoCaptureState == AutoCaptureState.Aborted || FAutoCaptureState == AutoCaptureState.Completed)
            {
                if (this.BindVarForLabSession != null)
                {
                    // In lab mode, names still pending at the end, including after an abort, are
                    // added to the failure count.
                    FAutoCaptureFailCount += FAutoCaptureLabDistinctBindVar.Count;
                    SQLRewriteCustomUsageStatistics.CurrentBindVarsPerActionKey = this;
                    SQLRewriteCustomUsageStatistics.Collect_UsageStatistics_Custom_SQLRewrite_BindAutoFillPerAction();
                }
                else if (this.BindVarJobsInfoGp != null)
                {
                    BatchOptimizeCustomUsageStatistics.CurrentBindVarsPerActionKey = this;
                    BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_BindAutoFillPerAction();
                }
            }
            Endisable();
        }

        /// <summary>
        /// Builds the lab request queue: (session ID, scenario ID) for each Original or UserDefined
        /// scenario that has bind variables. If no Original scenario was added but a scenario of
        /// another type with bind variables was skipped, a request for scenario id 0 is placed at
        /// the front.
        /// </summary>
        private List<Tuple<string, int>> GetLabSQLIDsForCaptureBindVars()
        {
            List<Tuple<string, int>> ret = new List<Tuple<string, int>>();
            bool IncludedOriginal = false;
            bool ExcludedLockedScenario = false;
            foreach (var scenario in this.BindVarForLabSession.ScenarioList)
            {
                //include scenarios with user defined bind variables
                if (scenario.BindVars.HasElement())
                {
                    switch (scenario.GeneratedType)
                    {
                        case TScenarioType.Original:
                            ret.Add(new Tuple<string, int>(this.BindVarForLabSession.SessionID, scenario.ScenarioID));
                            IncludedOriginal = true;
                            break;

                        case TScenarioType.UserDefined:
                            ret.Add(new Tuple<string, int>(this.BindVarForLabSession.SessionID, scenario.ScenarioID));
                            break;

                        default:
                            // Scenarios of any other generated type are not queued; only the fact
                            // that one was skipped is kept.
                            if (!ExcludedLockedScenario) ExcludedLockedScenario = true;
                            break;
                    }
                }
            }
            // The single & on two bools gives the same result as &&.
            if (!IncludedOriginal & ExcludedLockedScenario)
            {
                ret.Insert(0, new Tuple<string, int>(this.BindVarForLabSession.SessionID, 0));
            }
            return ret;
        }

        /// <summary>
        /// Builds the batch request queue: (job ID, SQL key) for each scanned SQL with at least one
        /// bind variable, in the order the jobs and their ScanSQL entries are enumerated.
        /// </summary>
        private List<Tuple<string, int>> GetBatchSQLIDsForCaptureBindVars()
        {
            List<Tuple<string, int>> ret = new List<Tuple<string, int>>();
            foreach (var job in this.BindVarJobsInfoGp.GroupJobs.AllJobInfos)
            {
                foreach (var sql in job.ScanSQL)
                {
                    if (sql.Value.BindVars.Count > 0)
                    {
                        ret.Add(new Tuple<string, int>(job.JobID, sql.Key));
                    }
                }
            }
            return ret;
        }

    }
}
