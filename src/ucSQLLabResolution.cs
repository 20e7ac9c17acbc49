/*
 * Shows a resolution report for the lab session that the parent mid UI has focused, drawn by an
 * embedded print control. The parent pushes changes in through ChangeFocusedSession,
 * UpdateScenarioList and the Return_ callbacks, and the control pulls the current session back
 * through the GetCurrentLabSessionFromMidUI and GetTuningSessionFromMidUI events. ShowReport waits
 * while a LoadLab request is busy. Otherwise it fetches the SQL and plans of each needed scenario
 * one at a time through FExecuteInUIToUserControl, copies them into the current session and, in
 * baseline mode, restores the original SQL text cached by Return_SessionUpdated. Scenario lists
 * are ordered by a natural name comparer, with the benchmark, best and worst scenarios pulled to
 * the top.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.Tracing;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Foundation.Concurrent;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.MessageBox;
using Actions = Quest.Tuning.Oracle.Queue.TuningLab.ucMainMidLabBaseUI.TLabUItoUIActions;

using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    ///     Represents the UI for SQL to optimize.
    /// </summary>
    public class ucSQLLabResolution : BaseXtraUserControl
    {
        #region Private Members
        /// <summary>
        /// The session the report describes. Only UpdateCurrentSessionAndScenarioList assigns it,
        /// and it gives the same reference to the print control. The callbacks compare incoming
        /// sessions to it by SessionID, so updates for other sessions are ignored.
        /// </summary>
        private TuningSession FCurrentSession;
        private ucSQLLabMainMidUI FSQLLabMainMidUIRef;
        /// <summary>
        /// Gates rendering: ChangeFocusedSession, Return_LabLoadLabComplete and CheckAndShowReport
        /// build the report only while this is true.
        /// </summary>
        private Boolean FIsReportTabSelected;
        /// <summary>
        /// Read only in baseline mode, where ShowReport copies it onto the current session.
        /// Return_SessionUpdated sets it only when the session has a decided value.
        /// </summary>
        private TIsPLSQL FIsPLSQL;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private ucPrintControl ucPrintControl;
        private System.Windows.Forms.HelpProvider hlpSQLReport;

        /// <summary>
        /// Custom event publisher
        /// </summary>
        public event delegate_GetTuningSessionFromMidUI GetTuningSessionFromMidUI;
        /// <summary>
        /// Supplies the session to report on. If nothing subscribes,
        /// UpdateCurrentSessionAndScenarioList leaves FCurrentSession unchanged.
        /// </summary>
        public event delegate_GetCurrentLabSessionFromMidUI GetCurrentLabSessionFromMidUI;
        public event TExecuteInController FExecuteInController;
        public event TExecuteInController FExecuteInController_Dispatcher;
        /// <summary>
        /// ShowReport calls this with Lab_GetScenario for each scenario it needs. It expects back a
        /// session whose first scenario carries the fetched SQL text and plans.
        /// </summary>
        public event TGeneralProcInUI FExecuteInUIToUserControl;
        /// <summary>
        /// Passed to LabCommon.Concurrent so that ShowReport and CheckAndShowReport can ask whether
        /// a LoadLab or progress-bar request for the session is still pending.
        /// </summary>
        public event TConcurrentManipulation FConcurrentManipulation;
        public event TGeneralProcInUI FGeneralProcInUI;

	/// <summary>
	/// Looks up a session by its ID. UpdateScenarioList uses it to replace the passed-in session
	/// with the mid UI's own instance.
	/// </summary>
	public delegate TuningSession delegate_GetTuningSessionFromMidUI(String aTuningSessionID);
	public delegate TuningSession delegate_GetCurrentLabSessionFromMidUI();	

	public ucSQLLabResolution()
	{
	    InitializeComponent();	
	}

        /// <summary>
        /// Property used to make its parent MidUI accessible so that some of methods in Parent MidUI can be invoked
        /// </summary>
        public ucSQLLabMainMidUI SQLLabMainMidUIRef
        {
            get
            {
                return FSQLLabMainMidUIRef;
            }
            set
            {
                FSQLLabMainMidUIRef = value;
            }
        }

        public bool IsReportTabSelected
        {
            get
            {
                return FIsReportTabSelected;
            }
            set
            {
                FIsReportTabSelected = value;
            }
        }

        /// <summary>
        /// 7.6.8, Since we're using original SQL in report, sharing this among user controls would be more convenient.
        /// </summary>
        public String BaselineSessionOriginalFormattedSQLText { get; set; }
        public String BaselineSessionOriginalNonFormattedSQLText { get; set; }
        /// <summary>
        /// Backed by a field that starts as an empty string, while the two auto-properties above
        /// start as null until Return_SessionUpdated fills them.
        /// </summary>
        public String BaselineSessionSGASQLText 
        {
            get { return FBaselineSessionSGASQLText; }
            set { FBaselineSessionSGASQLText = value; }
        }
        private String FBaselineSessionSGASQLText = String.Empty;

        public TIsPLSQL IsPLSQL
        {
            get { return FIsPLSQL; }
            set { FIsPLSQL = value; }
        }

        #region TLab

        internal void CleanUpBeforeModuleClose()
        {
        }

        /// <summary>
        /// May be called off the UI thread, so the refresh is marshalled with Invoke. It runs only
        /// for the session currently shown. CheckAndShowReport then decides whether to ask the
        /// user.
        /// </summary>
        internal void AskForReloadReport(Object aTuneSession)
        {
            TuningSession fTuningSession = aTuneSession as TuningSession;

            if (fTuningSession != null && FCurrentSession != null && fTuningSession.SessionID == FCurrentSession.SessionID)
                Invoke(new delegate_GeneralProc(CheckAndShowReport));
        }

        /// <summary>
        /// Once the lab has loaded, renders the report on the UI thread. This happens only if the
        /// report tab is visible and the loaded session is the one being shown.
        /// </summary>
        internal void Return_LabLoadLabComplete(Object aTuneSession)
        {
            if (IsReportTabSelected)
            {
                TuningSession fTuningSession = aTuneSession as TuningSession;

                if (fTuningSession != null && FCurrentSession != null && fTuningSession.SessionID == FCurrentSession.SessionID)
                    Invoke(new delegate_GeneralProc(ShowReport));
            }
        }

        internal void Return_GetScenarioListSQLAndPlan_Complete(Object aTuneSession)
        {
        }

        /// <summary>
        /// Merges scenario detail from the incoming session into FCurrentSession whenever both are
        /// non-null; it does not compare their session IDs.
        /// </summary>
        internal void Return_GetScenarioListSQLAndPlan_Update(Object aTuneSession)
        {
            TuningSession fTuningSession = aTuneSession as TuningSession;
            if (fTuningSession != null && FCurrentSession != null)
                FCurrentSession.UpdateTunSessionWithScenarioDetail(fTuningSession);
        }

        /// <summary>
        /// Re-reads the focused session first, so ShowReport works on the new session rather than
        /// the previous one.
        /// </summary>
        internal void ChangeFocusedSession()
        {
            UpdateCurrentSessionAndScenarioList();

            if (IsReportTabSelected)
                ShowReport();
        }

        #endregion

        /// <summary>
        /// Passes false so that switching sessions does not prune the print control's
        /// selected-scenario list.
        /// </summary>
        internal void UpdateCurrentSessionAndScenarioList()
        {
            if (GetCurrentLabSessionFromMidUI != null)
            {
                ucPrintControl.CurrentSession = FCurrentSession = GetCurrentLabSessionFromMidUI();

                UpdateScenarioList(FCurrentSession, false); // we don't allow to generate report without any scenario
            }
        }

        /// <summary>
        ///     Show the SQL Report Form so that user can print the report  or email it.
        /// </summary>
        public void ShowReport()
        {
            if (FCurrentSession != null)
            {
                // Stops if a LoadLab request for this session is still queued or running, or if
                // the session has no original scenario yet. Either way, the report would lack its
                // baseline data.
                if (LabCommon.Concurrent(FConcurrentManipulation, LabCommon.ToKey(FCurrentSession), TLabProcessing.LoadLab, null,
                                        ConcurrentAction.IsThereReqToDoListGetLock)
                    == ConcurrentSearchingRtn.Busy
                        ||  FCurrentSession.OriginalScenario == null)
                {
                    // Shows a loading message and drops any old report, so nothing stale for
                    // another state is displayed. A later LoadLab completion renders it.
                    ucPrintControl.WaitToGenerateReport(rcTuningLab.ResolutionReport_LoadingLabSession);
                    ucPrintControl.Report = null;
                    return;
                }
                else
                    ucPrintControl.WaitToGenerateReport();

                // Stays null when no scenario needs fetching, which skips the fetch loop below.
                List<int> fScenarioIDsToBeExecuted = null;
                // Every scenario ID of the session, with benchmark, best and worst first and the
                // rest in natural name order. The report also receives this list.
                List<int> fFullScenarioIDList = GetListOfScenIDSortedByScenName(FCurrentSession, SortMethod.ScenarioList);
                // The scenarios the user ticked in the print control's pop-up, returned as a
                // session. They are reduced to IDs in the same order.
                TuningSession fSelectedSession = ucPrintControl.GetAllSelectedScenario();
                List<int> fSelectedScenarioIDList = GetListOfScenIDSortedByScenName(fSelectedSession, SortMethod.ScenarioList);

                //1. If user chooses to have all scenarios in report and
                //2. if none of the sections are checked 

                if (TParaQueue.Instance.ResolutionReportScenarioList.Value 
                        && TParaQueue.Instance.ResolutionReportScenarioListMode.Value == TParaQueue.TPlanScenarioListMode.AllAlternatives)
                    fScenarioIDsToBeExecuted = fFullScenarioIDList;
                else if (IsAnySectionsCheckedInReportOptions())
                    fScenarioIDsToBeExecuted = fSelectedScenarioIDList;

                //1 will make sure that the scenario is not loaded initially but only when the user
                //expands a section where it's needed. If none of the section is missing and user
                //chooses to have all scenarios in the report, then the following if statement will
                //not be checked because other sections already contain the scenario it needs.
                if (fScenarioIDsToBeExecuted != null && fScenarioIDsToBeExecuted.Count > 0 && IsAnySectionsCheckedInReportOptions())
                {
                    // A scenario-free copy of the session, used as the carrier for each
                    // single-scenario request.
                    TuningSession fTuningSession = FCurrentSession.CloneWithoutScenario();

                    for (Int32 i = 0; i < fScenarioIDsToBeExecuted.Count; i++)
                    {
                        // The previous request may have returned null, so a fresh carrier is
                        // cloned before continuing.
                        if (fTuningSession == null)
                            fTuningSession = FCurrentSession.CloneWithoutScenario();
                        // Cleared each pass so every request carries exactly one scenario.
                        fTuningSession.ClearAllScenario();
                        Scenario fOldScen = FCurrentSession.GetScenarioById(fScenarioIDsToBeExecuted[i]);
                        if (fOldScen != null)
                        {
                            // A clone is sent so the request works on its own copy rather than on
                            // the scenario object held by FCurrentSession.
                            fTuningSession.AddScenario(fOldScen.Clone());
                            // The returned session becomes the carrier for the next pass. It is
                            // null-checked here and re-cloned at the top of the loop if it is
                            // null.
                            fTuningSession = (TuningSession)FExecuteInUIToUserControl(new TCommandWithCallerID(Actions.Lab_GetScenario, TQueueUserControl.ucTuneMainMidUI), fTuningSession);
                            if (fTuningSession != null && fTuningSession.ScenarioList.Count > 0)
                            {
                                Scenario fScen = fTuningSession.ScenarioList[0];
                                // Writes the fetched scenario into FCurrentSession. The text and
                                // plan fields are then also copied onto fOldScen, the object
                                // looked up before the request.
                                FCurrentSession.UpdateScenario(fScen);
                                fOldScen.FormattedSQLText = fScen.FormattedSQLText;
                                fOldScen.UnformattedSQLText = fScen.UnformattedSQLText;
                                fOldScen.SGAText = fScen.SGAText;

                                fOldScen.ExplainPlan = fScen.ExplainPlan;
                                fOldScen.ExplainDBMSXPlan = fScen.ExplainDBMSXPlan;
                                fOldScen.VirtualPlan = fScen.VirtualPlan;
                                fOldScen.VirtualDBMSXPlan = fScen.VirtualDBMSXPlan;
                                fOldScen.SGAPlan = fScen.SGAPlan;
                                fOldScen.SGADBMSXPlan = fScen.SGADBMSXPlan;
                            }
                        }
                    }
                }

                // In baseline mode, the original scenario's SQL text is replaced with the copies
                // cached by Return_SessionUpdated, along with the PL/SQL flag.
                if (FCurrentSession.Mode == LabMode.Baseline) //7.6.8
                {
                    FCurrentSession.OriginalScenario.FormattedSQLText = this.BaselineSessionOriginalFormattedSQLText;
                    FCurrentSession.OriginalScenario.UnformattedSQLText = this.BaselineSessionOriginalNonFormattedSQLText;
                    FCurrentSession.OriginalScenario.SGAText = this.BaselineSessionSGASQLText;

                    FCurrentSession.IsPLSQL = IsPLSQL;
                }

                // The report gets both the full and the selected ID lists, each in the same sorted
                // order.
                ucPrintControl.Report = new frmResolutionReport(FCurrentSession, fFullScenarioIDList, fSelectedScenarioIDList);
            }
        }

        /// <summary>
        /// Points the help provider at the Oracle help file and binds the print control to the
        /// resolution-report topic.
        /// </summary>
        public void initHelp()
        {
            hlpSQLReport.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hlpSQLReport, ucPrintControl, HelpTopics.LabResolutionReport);
        }

        /// <summary>
        /// Caches the baseline session's PL/SQL flag and the SQL text of scenario ID 0, which
        /// ShowReport reapplies in baseline mode. A scenario with neither formatted nor unformatted
        /// text leaves the cache as it was.
        /// </summary>
        internal void Return_SessionUpdated(TuningSession aSession)
        {
            if (aSession != null)
            {
                if (aSession.Mode == LabMode.Baseline)
                {   
                    if (aSession.IsPLSQL != TIsPLSQL.Undecided)
                        IsPLSQL = aSession.IsPLSQL;

                    if (aSession.ScenarioList.Count > 0)
                    {
                        Scenario fScen = aSession.GetScenarioById(0);

                        if (fScen != null && FormattedUnformattedSQLUtil.EitherSQLText(fScen) != null)  //7.6.8
                        {
                            this.BaselineSessionOriginalFormattedSQLText = fScen.FormattedSQLText;          
                            this.BaselineSessionOriginalNonFormattedSQLText = fScen.UnformattedSQLText;     
                            this.BaselineSessionSGASQLText = fScen.SGAText;                   
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes only when the tab is showing, a session exists and no progress-bar request is
        /// pending. The conditions short-circuit, so the Yes/No prompt appears only after the
        /// others pass, and a No keeps the current report.
        /// </summary>
        private void CheckAndShowReport()
        {
            if (FIsReportTabSelected && FCurrentSession != null
                && (LabCommon.Concurrent(FConcurrentManipulation, LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckProgressBar, null,
                                        ConcurrentAction.IsThereReqToDoListGetLock) == ConcurrentSearchingRtn.Normal
                    && ShowMessage.Information(rcTuningLab.ResolutionReport_RefreshReport, MessageBoxButtons.YesNo) == DialogResult.Yes))
                ShowReport();
        }

        /// <summary>
        /// Fetches the mid UI's copy of the session by ID. When the flag is set and the session has
        /// scenarios, deleted IDs are pruned from the selection. The pop-up's check boxes are
        /// rebuilt only if this is the session currently shown.
        /// </summary>
        public void UpdateScenarioList(object aIncomingSession, Boolean aNeedToDeleteScenFromSelectedScenList)
        {
            List<int> fFullScenarioIDList = null;

            TuningSession fIncomingSession = aIncomingSession as TuningSession;
            if (fIncomingSession != null && GetTuningSessionFromMidUI != null)
            {
                fIncomingSession = GetTuningSessionFromMidUI(fIncomingSession.SessionID);

                fFullScenarioIDList = GetFullScenarioIDList(fIncomingSession.ScenarioList);
                if (fFullScenarioIDList != null & aNeedToDeleteScenFromSelectedScenList)
                    ucPrintControl.RemoveDeletedItemFromSelectedScenarioIDList(fIncomingSession.SessionID, fFullScenarioIDList);

                if (FCurrentSession != null && fIncomingSession.SessionID == FCurrentSession.SessionID)
                {
                    List<DevExpress.XtraEditors.Controls.CheckedListBoxItem> fSortedList = GetListSortedByScenName(fIncomingSession);
                    ucPrintControl.UpdateHyperLinkAndCheckBoxInResolutionReportPopUp(fSortedList, fIncomingSession);
                }
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when the list is null or empty. That null skips the
        /// pruning in UpdateScenarioList.
        /// </summary>
        private List<int> GetFullScenarioIDList(BindingListWithOnRemove<Scenario> aScenarioList)
        {
            List<int> fReturn = null;

            if (aScenarioList != null && aScenarioList.Count > 0)
            {
                fReturn = new List<int>();
                for (Int32 i = 0; i < aScenarioList.Count; i++)
                    fReturn.Add(aScenarioList[i].ScenarioID);
            }
            return fReturn;
        }

        /// <summary>
        /// True if any of the five report sections is enabled in the queue parameters.
        /// </summary>
        private bool IsAnySectionsCheckedInReportOptions()
        {
            return TParaQueue.Instance.ResolutionReportSummary.Value
                    || TParaQueue.Instance.ResolutionReportComparisonGraph.Value
                    || TParaQueue.Instance.ResolutionReportExStatisticsComparison.Value
                    || TParaQueue.Instance.ResolutionReportSessionInfo.Value
                    || TParaQueue.Instance.ResolutionReportScenarioList.Value;
        }

        #region PrintControl

        /// <summary>
        /// Skipped at design time. At run time it sets 100% zoom, rebuilds the report whenever the
        /// print control reports a registry change, and wires up help.
        /// </summary>
        private void ucSQLLabResolution_Load(object sender, EventArgs e)
        {
            if (DesignMode || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;

            ucPrintControl.PrintBarManager.PrintControl.ExecCommand(PrintingSystemCommand.Zoom100); /// 7.6.8,  obsolete ZoomPageWidth
            ucPrintControl.OnRegChange += new delegate_ResolutionReportRegChange(ucPrintControl_OnRegChange);

            initHelp();
        }

        private void ucPrintControl_OnRegChange(object sender, EventArgs e)
        {
            ShowReport();
        }

        #endregion

        #region Sorting for Scenario List

        /// <summary>
        /// ComparisonGraph and ScenarioList are handled the same way by GetScenSortedByScenName.
        /// </summary>
        private enum SortMethod
        {
            OtherCheckboxes,
            ComparisonGraph,
            ScenarioList
        }

        /// <summary>
        /// Sorts and reorders only when the session equals FCurrentSession and has scenarios. Any
        /// other session comes back in its stored order. OtherCheckboxes drops worst, best and
        /// benchmark. The other modes move them to the top, and the last one moved ends first,
        /// giving benchmark, best, worst.
        /// </summary>
        private List<Scenario> GetScenSortedByScenName(TuningSession aTuningSession, SortMethod aSortMethod)
        {
            // A copy, so removing or reordering never changes the session's own list.
            List<Scenario> fReturn = new List<Scenario>(aTuningSession.ScenarioList);

            if (FCurrentSession != null && FCurrentSession.Equals(aTuningSession))
            {
                if (aTuningSession.ScenarioList.Count > 0)
                {
                    fReturn = new List<Scenario>(aTuningSession.ScenarioList);
                    fReturn.Sort(new ComparerByAlphabetAndNumeric());

                    switch (aSortMethod)
                    {
                        case SortMethod.OtherCheckboxes:
                            fReturn.Remove(FCurrentSession.WorstScenario);
                            fReturn.Remove(FCurrentSession.BestScenario);
                            fReturn.Remove(FCurrentSession.BenchmarkScenario);
                            return fReturn;
                        case SortMethod.ScenarioList:
                            TryMoveToTop(fReturn, FCurrentSession.WorstScenario);
                            TryMoveToTop(fReturn, FCurrentSession.BestScenario);
                            TryMoveToTop(fReturn, FCurrentSession.BenchmarkScenario);
                            return fReturn;
                        case SortMethod.ComparisonGraph:
                            TryMoveToTop(fReturn, FCurrentSession.WorstScenario);
                            TryMoveToTop(fReturn, FCurrentSession.BestScenario);
                            TryMoveToTop(fReturn, FCurrentSession.BenchmarkScenario);
                            return fReturn;
                        default:
                            return fReturn;
                    }
                }
            }

            return fReturn;
        }

        /// <summary>
        /// Does nothing if the scenario is null or not in the list; otherwise it moves it to index
        /// 0.
        /// </summary>
        private void TryMoveToTop(List<Scenario> list, Scenario scen)
        {
            if (scen != null && list.Remove(scen))
                list.Insert(0, scen);
        }

        private List<int> GetListOfScenIDSortedByScenName(TuningSession aTuningSession, SortMethod SortMethod)
        {
            List<int> fReturn = new List<int>();

            List<Scenario> fScenSortedList = GetScenSortedByScenName(aTuningSession, SortMethod);
            foreach (Scenario aScenario in fScenSortedList)
                fReturn.Add(aScenario.ScenarioID);
            return fReturn;
        }

        /// <summary>
        /// Builds pop-up items keyed by scenario ID and labelled with the name. Benchmark, best and
        /// worst are left out.
        /// </summary>
        private List<DevExpress.XtraEditors.Controls.CheckedListBoxItem> GetListSortedByScenName(TuningSession aTuningSession)
        {
            List<DevExpress.XtraEditors.Controls.CheckedListBoxItem> fRetun = new List<DevExpress.XtraEditors.Controls.CheckedListBoxItem>();
           
            List<Scenario> fScenSortedList = GetScenSortedByScenName(aTuningSession, SortMethod.OtherCheckboxes);
            foreach (Scenario aScenario in fScenSortedList)
                fRetun.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem(aScenario.ScenarioID, aScenario.ScenarioName));
            return fRetun;
        }

        #region IComparer

        /// <summary>
        /// Class for sorting lists of strings that may terminate in numbers
        /// such that the numbers within those strings are compared as numbers.
        /// </summary>
        public class ComparerByAlphabetAndNumeric : IComparer<Scenario>
        {
            #region IComparer<Scenario> 메버
            /// <summary>
            /// Natural ordering by scenario name. Each name is split into alternating runs of
            /// digits and non-digits. For example, "Alt 2" and "Alt 10" both start with the run
            /// "Alt ", then the digit runs 2 and 10 compare as integers, so "Alt 2" sorts first. A
            /// null name on either side counts as equal.
            /// </summary>
            public int Compare(Scenario aCompareObject1, Scenario aCompareObject2)
            {
                object a = aCompareObject1.ScenarioName as object;
                object b = aCompareObject2.ScenarioName as object;

                var x = a as string;
                if (x == null)
                    return 0;

                var y = b as string;
                if (y == null)
                    return 0;

                int lenX = x.Length;
                int lenY = y.Length;

                int indexX = 0;
                int indexY = 0;

                while (indexX < lenX && indexY < lenY)
                {
                    char chX = x[indexX];
                    char chY = y[indexY];

                    // The run buffers are sized to the whole name, and new string keeps the unused
                    // slots, so each part string is as long as its name.
                    char[] spaceX = new char[lenX];
                    int spaceX_index = 0;

                    char[] spaceY = new char[lenY];
                    int spaceY_index = 0;

                    do
                    {
                        spaceX[spaceX_index++] = chX;
                        indexX++;
                        if (indexX >= lenX)
                            break;
                        chX = x[indexX];
                    }
                    while (
                             (Char.IsDigit(chX) == Char.IsDigit(spaceX[0]))
                         );

                    do
                    {
                        spaceY[spaceY_index++] = chY;
                        indexY++;

                        if (indexY >= lenY)
                            break;
                        chY = y[indexY];
                    }
                    while (
                              (Char.IsDigit(chY) == Char.IsDigit(spaceY[0]))
                          );

                    string partOfX = new string(spaceX);
                    string partOfY = new string(spaceY);

                    int result;
                    if (Char.IsDigit(spaceX[0]) && Char.IsDigit(spaceY[0]))
                    {
                        // A digit run too large for Int32 makes Int32.Parse throw an
                        // OverflowException.
                        int intPartOfX = Int32.Parse(partOfX);
                        int intPartOfY = Int32.Parse(partOfY);
                        result = intPartOfX.CompareTo(intPartOfY);
                    }
                    else
                        result = partOfX.CompareTo(partOfY);

                    if (result != 0)
                        return result;
                }
                // If all runs compared equal, the shorter name sorts first. For example, "Alt"
                // against "Alt 1" gives 3 - 5 = -2.
                return lenX - lenY;
            }
            #endregion
        }
        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container when one exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the control with the print control and creates the help provider. It hooks the
        /// Load handler that does the run-time set-up.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucPrintControl = new ucPrintControl();
            this.hlpSQLReport = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // ucPrintControl
            // 
            this.ucPrintControl.BackColor = System.Drawing.SystemColors.Control;
            this.ucPrintControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPrintControl.Location = new System.Drawing.Point(1, 0);
            this.ucPrintControl.Name = "ucPrintControl";
            this.ucPrintControl.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ucPrintControl.Size = new System.Drawing.Size(621, 453);
            this.ucPrintControl.TabIndex = 0;
            // 
            // ucSQLLabResolution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucPrintControl);
            this.Name = "ucSQLLabResolution";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.Size = new System.Drawing.Size(623, 453);
            this.Load += new System.EventHandler(this.ucSQLLabResolution_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
