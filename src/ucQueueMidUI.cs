/*
 * A WinForms queue screen that shows a job grid, two charts and their color settings. Outside
 * design mode, the constructor builds the designer components, applies the custom queue font and
 * sets chart label precision. It also binds each color editor to a chart series color, and every
 * color change runs SeriesColorChanged to repaint both charts. LoadMidUI then gets the shared
 * queue controller, moves the grid into its host window and fills the combo editors. The fixed
 * TOptQStatus arrays group job states for pause, resume, abort and first-job navigation.
 * DBAccessHelper hands out one reused database helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Quest.Tuning.Common;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        #region "Private Variables"

        private bool changeColor;
        private int NumCallsAddToDataSet;
        /// <summary>
        /// Cached helper, created and retargeted only through DBAccessHelper so every caller shares
        /// one instance.
        /// </summary>
        private Quest.Tuning.Oracle.Common.TDBAccessHelper FDBAccessHelper;
        private JobInfo QueueJobReportInfo;
        private JobInfo[] JobInfoList;
        QueueGroup QueueGroupForJobReport;
        QueueGroup QueueGroupForSummaryReport;
        frmQueueSummaryReportOption SummaryReportOption;

        private bool FLicensePrompt;

        private int AddJobCount;
        private const string QueueJobPlanOri = "QueueJobPlanOri.xml";
        private const string QueueJobPlanBest = "QueueJobPlanBest.xml";

        private frmOptConfirmation mOptConfirm;

        private System.Collections.Hashtable FHashSql;
        private System.Collections.Hashtable FHashPara;

        private System.DateTime ConnProfileDateTime;

        private string FCurrGroupID;
        private QueueGroup FQueueGroup;
        private bool FIsGoFirstReviewJob;
        private QueueGroup FQueueGroupForPauseResume;
        private string FSchemaFromConn;
        private TQueueController FQueueController;
        
        #endregion "Private Variables"

        #region "constants"

        /// <summary>
        /// Five in-progress states: waiting for scan, scanning, scan waiting on the dispatcher,
        /// working and working-but-needs-review. As an instance field, each control builds its own
        /// copy of this array.
        /// </summary>
        private TOptQStatus[] abortableStatus = { TOptQStatus.WaitForScan,
                                            TOptQStatus.Scanning,
                                            TOptQStatus.WaitScanOnDispatcher,
                                            TOptQStatus.Working,
                                            TOptQStatus.WorkingNeedReviewSQL };

        /// <summary>
        /// Job-processing list holding just the Pausing and Resuming values, used to recognise a
        /// pause or resume in flight.
        /// </summary>
        private TListOfJobProcessing ProcessPausingOrResuming = new TListOfJobProcessing(new TJobProcessing[] { TJobProcessing.Pausing, TJobProcessing.Resuming });

        /// <summary>
        /// Pause/resume tracking starts at Default when the control is created.
        /// </summary>
        private TPauseResumeStatus FPauseResumeStatus = TPauseResumeStatus.Default;

        private TUIActionTime FActionTime = new TUIActionTime();

        /// <summary>
        /// Seven states, mixing active work (Working, WorkingNeedReviewSQL, PreparingSQL), a
        /// user-wait error state and three completed states.
        /// </summary>
        private TOptQStatus[] ValidStatusForUIAorAIM = { TOptQStatus.Working,
                                                    TOptQStatus.WorkingNeedReviewSQL,
                                                    TOptQStatus.WaitForUserErrorAborted,
                                                    TOptQStatus.CompletedWithNoImprovement,
                                                    TOptQStatus.CompletedAll,
                                                    TOptQStatus.RtnCompletedJob,
                                                    TOptQStatus.PreparingSQL };

        /// <summary>
        /// Sixteen settled paused states, all named with the Pause suffix. They differ from the
        /// transitional Pausing states in StatusForPausing.
        /// </summary>
        private TOptQStatus[] StatusForResume = { TOptQStatus.ExecutingPause,
                                            TOptQStatus.OptimizingPause,
                                            TOptQStatus.ScanningPause,
                                            TOptQStatus.WaitExecutionOnDispatcherPause,
                                            TOptQStatus.WaitForOptToExePause,
                                            TOptQStatus.WaitScanOnDispatcherPause,
                                            TOptQStatus.WaitOptimizationOnDispatcherPause,
                                            TOptQStatus.WaitForScnToOptPause,
                                            TOptQStatus.JobPause,
                                            TOptQStatus.PauseNeedReviewSQL,
                                            TOptQStatus.WaitForOptPauseOptionFalseNoBindVar,
                                            TOptQStatus.WaitForOptPauseOptionFalse,
                                            TOptQStatus.WaitForOptPauseNoBindVar,
                                            TOptQStatus.OptimizingPauseOptionFalseNoBindVar,
                                            TOptQStatus.OptimizingPauseOptionFalse,
                                            TOptQStatus.OptimizingPauseNoBindVar };

        /// <summary>
        /// All four of these states also appear in abortableStatus. The dispatcher-scan wait is the
        /// one abortable state missing here.
        /// </summary>
        private TOptQStatus[] StatusForPause = { TOptQStatus.Working,
                                            TOptQStatus.WorkingNeedReviewSQL,
                                            TOptQStatus.Scanning,
                                            TOptQStatus.WaitForScan };

        /// <summary>
        /// Transitional states where a pause has been asked for but not reached. They match neither
        /// the paused list nor the pausable list.
        /// </summary>
        private TOptQStatus[] StatusForPausing = { TOptQStatus.ScanningPausing,
                                                    TOptQStatus.JobPausing,
                                                    TOptQStatus.ExecutingPausing,
                                                    TOptQStatus.OptimizingPausing };

        #endregion "constants"

        private System.Collections.Hashtable FHashJob = new System.Collections.Hashtable();
        private string FCurrentJobID = "";

        /// <summary>
        /// The same four states as the WaitForUserErrorAborted list, with WorkingNeedReviewSQL
        /// added in front. This section therefore accepts one more status than that one.
        /// </summary>
        private TOptQStatus[] GoFirstJobStatusForSectionWorkingNeedReviewJob = { TOptQStatus.WorkingNeedReviewSQL,
                                                                                TOptQStatus.WaitForUserNoScan,
                                                                                TOptQStatus.WaitForUserErrorAborted,
                                                                                TOptQStatus.ScanAbort,
                                                                                TOptQStatus.ScanError };

        private TOptQStatus[] GoFirstJobStatusForSectionWaitForUserErrorAborted = { TOptQStatus.WaitForUserNoScan, 
                                                                                    TOptQStatus.WaitForUserErrorAborted,
                                                                                    TOptQStatus.ScanAbort,
                                                                                    TOptQStatus.ScanError };

        /// <summary>
        /// Single-state arrays, kept as arrays so they can be passed the same way as the
        /// multi-state lists.
        /// </summary>
        private TOptQStatus[] GoFirstJobStatusForSectionNoImprovement = { TOptQStatus.NoImprovement };

        private TOptQStatus[] GoFirstJobStatusForSectionCompletedWithNoImprovement = { TOptQStatus.CompletedWithNoImprovement };


        /// <summary>
        /// Built once per control when its fields are initialised, so the number format follows the
        /// culture at that moment.
        /// </summary>
        string Greater_100 = "> " + DisplayFormat.ToDisplay(100);
        /// <summary>
        /// The standard "p" specifier multiplies by 100, so 1.00 renders as one hundred percent in
        /// the current culture's style, prefixed with "&gt; ".
        /// </summary>
        string Greater_100pcent = "> " + (1.00).ToString("p");

        #region "Designer Variables"


        #endregion "Designer Variables"

        #region IQueueStatusBarShowable Members
        /// <summary>
        /// Counts the grid view's data rows only; DevExpress DataRowCount leaves out group rows.
        /// </summary>
        public int GridRowCount
        {
            get { return grdViewJobList.DataRowCount; }
        }

        /// <summary>
        /// Reports whether the processing bar is shown, so the status bar can match its own display
        /// to it.
        /// </summary>
        public bool ProgressBarVisible
        {
            get { return barProcessing.Visible; }
        }
        #endregion

        /// <summary>
        /// All setup is skipped when DesignMode is true, so nothing here runs in that case.
        /// </summary>
        public ucQueueMidUI()
        {
            if (!this.DesignMode)
            {
                InitializeComponent();

                CustomFontUtil.Subscribe(CustomFontUserType.Queue, this.grdViewJobList);
                CustomFontUtil.Subscribe(CustomFontUserType.Queue, this);
                // Chart labels use the culture's decimal digit count; with a culture using 2
                // digits, a value like 12.345 shows as 12.35.
                foreach (Series series in chartCostCompare.Series)
                {
                    series.Label.PointOptions.ValueNumericOptions.Precision = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalDigits;
                }

                // Each call ties a color editor and its label to one chart color and two stored
                // parameters: fill color and text color. The first three calls cover the cost
                // comparison chart and the last four cover the SQL classification chart, all
                // sharing one repaint callback.
                OraColorEditHelper.Instance.Setup(colorEditPanelCompare1,
                    lblColorCompare1,
                    rcQueueUI.Chart_Original,
                    SeriesColorChanged,
                    TParaBase.ParameterKey.QTChartOrgTableColor,
                    TParaBase.ParameterKey.QTChartOrgTableTextColor);

                OraColorEditHelper.Instance.Setup(colorEditPanelCompare2,
                    lblColorCompare2,
                    rcQueueUI.Chart_BestAlternative,
                    SeriesColorChanged,
                    TParaBase.ParameterKey.QTChartTunedTableColor,
                    TParaBase.ParameterKey.QTChartTunedTableTextColor);

                OraColorEditHelper.Instance.Setup(colorEditPanelCompare3,
                    lblColorCompare3,
                    rcQueueUI.Chart_BestAlternativeNoImprovement,
                    SeriesColorChanged,
                    TParaBase.ParameterKey.QTChartNoImprovedTableColor,
                    TParaBase.ParameterKey.QTChartNoImprovedTableTextColor);

                OraColorEditHelper.Instance.Setup(colorEditPanelClassi1,
                    lblColorClassi1,
                    rcQueueUI.Chart_ProblematicSQL,
                    SeriesColorChanged,
                    TParaBase.ParameterKey.QTChartProblematicSQLColor,
                    TParaBase.ParameterKey.QTChartProblematicSQLTextColor);

                OraColorEditHelper.Instance.Setup(colorEditPanelClassi2,
                    lblColorClassi2,
                    rcQueueUI.Chart_ComplexSQL,
                    SeriesColorChanged,
                    TParaBase.ParameterKey.QTChartComplexSQLColor,
                    TParaBase.ParameterKey.QTChartComplexSQLTextColor);

                OraColorEditHelper.Instance.Setup(colorEditPanelClassi3,
                    lblColorClassi3,
                    rcQueueUI.Chart_SimpleSQL,
                    SeriesColorChanged,
                    TParaBase.ParameterKey.QTChartSimpleSQLColor,
                    TParaBase.ParameterKey.QTChartSimpleSQLTextColor);

                OraColorEditHelper.Instance.Setup(colorEditPanelClassi4,
                    lblColorClassi4,
                    rcQueueUI.Chart_InvalidSQL,
                    SeriesColorChanged,
                    TParaBase.ParameterKey.QTChartInvalidSQLColor,
                    TParaBase.ParameterKey.QTChartInvalidSQLTextColor);
            }
        }

        /// <summary>
        /// Hides both legends and refreshes both charts, whichever editor changed, so the new
        /// series colors show up on redraw.
        /// </summary>
        private void SeriesColorChanged()
        {
            chartCostCompare.Legend.Visible = false;
            chartSQLClassification.Legend.Visible = false;
            chartCostCompare.RefreshData();
            chartSQLClassification.RefreshData();
        }

        /// <summary>
        /// Returns at once on a disposed control and applies no font change of its own.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (this.IsDisposed) return;
        }

        /// <summary>
        /// Creates the helper on the first call, then keeps reusing it. A call with a different
        /// profile string only reassigns ConnProfileStr on the same object. For example, calling
        /// with profile A and then profile B leaves one helper pointing at B.
        /// </summary>
        private Quest.Tuning.Oracle.Common.TDBAccessHelper DBAccessHelper(string aConnProfile)
        {
            if (FDBAccessHelper == null)
            {
                FDBAccessHelper = new Quest.Tuning.Oracle.Common.TDBAccessHelper(aConnProfile);
            }
            if (FDBAccessHelper.ConnProfileStr != aConnProfile)
            {
                FDBAccessHelper.ConnProfileStr = aConnProfile;
            }
            return FDBAccessHelper;
        }

        #region "Methods"

        /// <summary>
        /// Skipped in design mode. This runs the post-construction setup that needs the controller
        /// and the designer controls in place.
        /// </summary>
        private void LoadMidUI()
        {
            if (!this.DesignMode)
            {
                // Passes ExecuteInUIFromUserControl as the controller's callback for running work
                // on this control's UI.
                FQueueController = TQueueController.getQueueController(ExecuteInUIFromUserControl);
                // The grid is moved into tlwJobList before Dock is set, so Fill sizes it to its
                // new parent.
                grdJobList.Parent = tlwJobList;

                this.grdJobList.Dock = DockStyle.Fill;

                // Grid animation is turned off so rows are never animated on the job list.
                this.grdViewJobList.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;

                InitConnectionProfileTable();
                InitNextUserActionBarItem();
                // The status, job type, criteria, user action and submitted-by editors are filled
                // here, before the grid shows data through them.
                TOptQStatus_UI.InitOptStatusImageCombo(repositoryItemComboBox_OptStatus1);
                InitJobTypeImageCombo();

                InitBestAltCriteriaCombo();

                InitUserActionCombo();
                TProductModule_UI.InitSubmittedByImageCombo(repositoryItemImageComboBox_SubmittedBy);
                // The original-SQL editor gets the shared popup, passing its document's current
                // read-only flag.
                ucTextEditorOriSQL1.AttachCommonPopup(ucTextEditorOriSQL1.syeSQLText.Document.ReadOnly);
                // Both popup editors start at zero width, which collapses them until something
                // resizes them.
                pceJobExplanation.Width = 0;
                pceSQLList.Width = 0;
                this.initHelp();
            }
        }
        #endregion "Methods"

        /// <summary>
        /// Casts the base control object. A null stays null, and an object of another type throws
        /// InvalidCastException.
        /// </summary>
        public ucQueueBaseUI QueueBaseUI
        {
            get { return (ucQueueBaseUI)BaseUserControlObj; }
        }
    }
}
