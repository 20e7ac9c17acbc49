using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The state of the job view (the SQL list of one job): the group and job it shows, their
    /// connections, the bind values entered per job and statement, the status sets the toolbar and
    /// the concurrency checks test, its construction and its load.
    /// </summary>
    public partial class ucJobMidUI
    {
        #region layout files
        private const string QueueJobLayout = "QueueJobLayout.xml";
        private const string QueueJobBarManagerSQLList = "QueueJobSQLBar.xml";
        private const string QueueJobSQLList = "QueueJobSQLGrid.xml";
        private const string QueueJobSQLPlanOri = "QueueJobSQLPlanOri.xml";
        private const string QueueJobSQLPlanBest = "QueueJobSQLPlanBest.xml";
        #endregion

        #region the job shown
        private string FCurrGroupID;
        private string FCurrJobID;
        private string FCurrConnectionProfile;
        private string FCurrExeConnectionProfile;
        private TScanObjectType FCurrScanObjectType;
        private string FCurrScanObjectName;
        private TOptQStatus FCurrJobStatus = TOptQStatus.None;
        /// <summary>The focused statement's SQL id; -1 when no statement is focused.</summary>
        private int FCurrentSQLID = -1;
        /// <summary>The connection whose schemas the schema lookups hold.</summary>
        private string FSchemaFromConn;

        // A "go to the first statement to review" request waits here until the job's list is in.
        private bool FIsGoFirstReviewSQL;
        private string GoFirstSQL_GroupID = string.Empty;
        private string GoFirstSQL_JobID = string.Empty;

        private bool FIsTabSelected;
        private bool changeColor;
        /// <summary>Where the classification popup of the last clicked cell opens.</summary>
        private Point FUserActionPoint;
        /// <summary>The row the pointer was last over (shared by the views, as the tooltip is).</summary>
        private static int PreMouseHoverRowHandler = DevExpress.XtraGrid.GridControl.InvalidRowHandle;

        private readonly TUIActionTime FActionTime = new TUIActionTime();

        // Bind values entered for the job's statements: job id -> (SQL id -> (name -> value)).
        private Hashtable FHashJob = new Hashtable();
        private Hashtable FHashSql;
        private Hashtable FHashPara;

        private TDBAccessHelper FDBAccessHelper;

        /// <summary>The batch (group) whose job is shown; null before a job is picked.</summary>
        private string CurrGroupID
        {
            get { return FCurrGroupID; }
        }

        /// <summary>The job shown; null before a job is picked.</summary>
        private string CurrJobID
        {
            get { return FCurrJobID; }
        }
        #endregion

        #region status sets
        /// <summary>Statements still waiting for or running an optimization or execution: they can be aborted.</summary>
        private static readonly TOptQStatus[] _AllowAbortInStatus = {
            TOptQStatus.PreparingSQL,
            TOptQStatus.WaitForOpt,
            TOptQStatus.WaitForOptNoBindVar,
            TOptQStatus.WaitForOptOptionFalse,
            TOptQStatus.WaitForOptOptionFalseNoBindVar,
            TOptQStatus.WaitOptimizationOnDispatcher,
            TOptQStatus.Optimizing,
            TOptQStatus.OptimizingNoBindVar,
            TOptQStatus.OptimizingOptionFalse,
            TOptQStatus.OptimizingOptionFalseNoBindVar,
            TOptQStatus.WaitForExe,
            TOptQStatus.WaitExecutionOnDispatcher,
            TOptQStatus.Executing };

        /// <summary>
        /// Optimized statements whose alternatives can be executed (again): the execution is
        /// waiting for the user, was stopped or failed, or has finished.
        /// </summary>
        private static readonly TOptQStatus[] ValidStatusForExe = {
            TOptQStatus.WaitForExeOptionFalse,
            TOptQStatus.WaitForExeNoBindVar,
            TOptQStatus.WaitForExeOptionFalseNoBindVar,
            TOptQStatus.WaitForOptUserConfirm,
            TOptQStatus.ExeAbort,
            TOptQStatus.ExeError,
            TOptQStatus.Completed,
            TOptQStatus.CompletedWithNoImprovement,
            TOptQStatus.SQLCompletedWithNoImprovement,
            TOptQStatus.CompletedWithNoImpExecritFalse,
            TOptQStatus.NoImprovement };

        /// <summary>The statuses the execute request (DoExecute) accepts: those the execute button allows.</summary>
        private static readonly TOptQStatus[] ValidOptStatus_SQL_Execute = ValidStatusForExe;

        /// <summary>Optimized statements with alternatives to send to the benchmark program.</summary>
        private static readonly TOptQStatus[] _AllowBMFInStatus = {
            TOptQStatus.WaitForExeOptionFalse,
            TOptQStatus.WaitForExeNoBindVar,
            TOptQStatus.WaitForExeOptionFalseNoBindVar,
            TOptQStatus.WaitForOptUserConfirm,
            TOptQStatus.ExeAbort,
            TOptQStatus.ExeError,
            TOptQStatus.Completed,
            TOptQStatus.CompletedWithNoImprovement,
            TOptQStatus.SQLCompletedWithNoImprovement,
            TOptQStatus.CompletedWithNoImpExecritFalse,
            TOptQStatus.NoImprovement };

        /// <summary>Statements at rest that still wait for the user: the user may mark them as ignored.</summary>
        private static readonly TOptQStatus[] ValidStatusForMarkAsUserIgnored = {
            TOptQStatus.WaitForOptOptionFalse,
            TOptQStatus.WaitForOptNoBindVar,
            TOptQStatus.WaitForOptOptionFalseNoBindVar,
            TOptQStatus.WaitForExeOptionFalse,
            TOptQStatus.WaitForExeNoBindVar,
            TOptQStatus.WaitForExeOptionFalseNoBindVar,
            TOptQStatus.WaitForOptUserConfirm,
            TOptQStatus.NoAlernative,
            TOptQStatus.AlernativeOptionFalse,
            TOptQStatus.NoOptNeededOptionFalse,
            TOptQStatus.InvalidSQLNoOpt,
            TOptQStatus.OptAbort,
            TOptQStatus.OptError,
            TOptQStatus.ExeAbort,
            TOptQStatus.ExeError,
            TOptQStatus.NoImprovement,
            TOptQStatus.CompletedWithNoImprovement,
            TOptQStatus.SQLCompletedWithNoImprovement,
            TOptQStatus.CompletedWithNoImpExecritFalse,
            TOptQStatus.CompletedWithNotOptimized };

        /// <summary>Classifications the optimizer can rewrite.</summary>
        private static readonly TClassificationType[] OptimizableSQLType = {
            TClassificationType.Simple,
            TClassificationType.Complex,
            TClassificationType.Problematic,
            TClassificationType.Function,
            TClassificationType.ParallelSQL,
            TClassificationType.ctGood,
            TClassificationType.ctAlternativeAvailable };

        /// <summary>Classifications an optimize request is refused for.</summary>
        private static readonly TClassificationType[] InvalidClassificationType_SQL_DoOptimize = {
            TClassificationType.UNSET,
            TClassificationType.Invalid,
            TClassificationType.NotOptimizable,
            TClassificationType.Failed };

        /// <summary>Classifications the benchmark program can run (valid, optimizable, not parallel).</summary>
        private static readonly TClassificationType[] _BMFValidSQLType = {
            TClassificationType.Simple,
            TClassificationType.Complex,
            TClassificationType.Problematic,
            TClassificationType.Function,
            TClassificationType.ctGood,
            TClassificationType.ctAlternativeAvailable };
        #endregion

        /// <summary>The schema lists of the statements' parsing and execution schemas.</summary>
        private enum SchemaType
        {
            ParsingSchema,
            ExecutionSchema
        }

        public ucJobMidUI()
        {
            if (!this.DesignMode)
            {
                InitializeComponent();
                CustomFontUtil.Subscribe(CustomFontUserType.Queue, this.gridViewSQList);
                CustomFontUtil.Subscribe(CustomFontUserType.Queue, this);
            }
        }

        /// <summary>
        /// The container this view lives in. The cast is made on every read, so the view must be
        /// hosted by a ucQueueBaseUI.
        /// </summary>
        public ucQueueBaseUI QueueBaseUI
        {
            get { return (ucQueueBaseUI)BaseUserControlObj; }
        }

        #region IQueueStatusBarShowable Members
        /// <summary>The statements the SQL list shows (rows of the view, not of the table).</summary>
        public int GridRowCount
        {
            get { return gridViewSQList.DataRowCount; }
        }

        public bool ProgressBarVisible
        {
            get { return barProcessing.Visible; }
        }
        #endregion

        /// <summary>
        /// Shows the job aJobID of batch aGroupID. Picking another job empties the SQL list and the
        /// statement details and asks the controller for the new job's statements (the answer comes
        /// back as ScanSQLList_Add with the request's time stamp); picking the same job again
        /// refreshes its list.
        /// </summary>
        private void SetID(string aGroupID, string aJobID)
        {
            bool changed = aGroupID != FCurrGroupID || aJobID != FCurrJobID;
            FCurrGroupID = aGroupID;
            FCurrJobID = aJobID;
            if (changed)
            {
                FCurrentSQLID = -1;
                FIsGoFirstReviewSQL = FIsGoFirstReviewSQL && GoFirstSQL_GroupID == aGroupID && GoFirstSQL_JobID == aJobID;
                Clear_SQLList();
                Clear_SQLInfo(true);
            }
            if (!string.IsNullOrEmpty(aGroupID) && !string.IsNullOrEmpty(aJobID))
                RefreshFocusingJob();
        }

        /// <summary>
        /// True when aQueueGroup is about the job this view shows: the same batch, and its first job
        /// is the job shown. Answers about other jobs are left alone.
        /// </summary>
        private bool IsCurrIDs(QueueGroup aQueueGroup)
        {
            if (aQueueGroup == null || FCurrGroupID == null || FCurrJobID == null)
                return false;
            if (aQueueGroup.GroupID != FCurrGroupID)
                return false;
            if (aQueueGroup.GroupJobs == null || aQueueGroup.GroupJobs.AllJobInfos == null || aQueueGroup.GroupJobs.AllJobInfos.Count == 0)
                return false;
            return aQueueGroup.GroupJobs.AllJobInfos[0].JobID == FCurrJobID;
        }

        /// <summary>
        /// A new JobInfo for the job shown, with its connections, scan object and status, and no
        /// statements yet (callers add the statements a request is about).
        /// </summary>
        private JobInfo GetJobInfo()
        {
            if (FCurrJobID == null)
                return null;
            JobInfo job = new JobInfo();
            job.JobID = FCurrJobID;
            job.ConnectionProfile = FCurrConnectionProfile;
            job.ExeConnectionProfile = FCurrExeConnectionProfile;
            job.ScanObjectType = FCurrScanObjectType;
            job.ScanObjectName = FCurrScanObjectName;
            job.Status = FCurrJobStatus;
            return job;
        }

        /// <summary>
        /// The database helper for aConnProfile. One helper is kept; a request for another profile
        /// replaces it.
        /// </summary>
        private TDBAccessHelper DBAccessHelper(string aConnProfile)
        {
            if (FDBAccessHelper == null || FDBAccessHelper.ConnProfileStr != (aConnProfile ?? string.Empty))
            {
                if (FDBAccessHelper != null)
                    FDBAccessHelper.Dispose();
                FDBAccessHelper = new TDBAccessHelper(aConnProfile);
            }
            return FDBAccessHelper;
        }

        /// <summary>
        /// Runs once the view is loaded (posted from Load): fills the
        /// lookups and images the SQL list shows and names the next-action items.
        /// </summary>
        private void LoadJobMidUI()
        {
            if (this.DesignMode)
                return;
            gridViewSQList.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;
            InitConnectionProfileTable();
            InitNextUserActionBarItem();
            TOptQStatus_UI.InitOptStatusImageCombo(repositoryItemComboBox_OptStatus1);
            // the status column's combo names every status by the text its cells draw, so the column's filter (by
            // display text) lists those texts
            foreach (TOptQStatus status in Enum.GetValues(typeof(TOptQStatus)))
                repositoryItemComboBox_OptStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TOptQStatus_ToString.Text(status), (int)status, -1));
            InitBestAltCriteriaCombo();
            InitUserActionCombo();
            initHelp();
        }

        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (this.IsDisposed) return;
        }

        protected override void Dispose(bool disposing)
        {
            CustomFontUtil.Unsubscribe(this);
            CustomFontUtil.Unsubscribe(this.gridViewSQList);
            if (disposing)
            {
                if (FDBAccessHelper != null)
                    FDBAccessHelper.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
