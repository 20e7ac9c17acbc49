/*
 * Serves as the shared base for the custom-test-run pages that work on the lab's current session.
 * Every page instance shares the static LabMain, CTRMain and two static events, so those must be
 * attached before any page method runs. Requests to the main UI go through CallMain, which raises
 * FExecuteInUIToUserControl. Concurrency bookkeeping goes through LabCommon.Concurrent with
 * FConcurrentManipulation. TestRun registers concurrency keys, checks the connection, may show a
 * settings dialog, saves criteria and goal, and then hands main a clone of the session holding one
 * bare Scenario per scenario ID to run. ConstructExecuteList builds the scenario-to-bind-set map
 * that the run uses, and the Recheck helpers validate setup and navigate back to the failing page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.SQLab.TuningLab;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    public partial class ucCTRBase : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Shared by all instances. CurrentSession and both ConcurrentCount overloads read through
        /// it, so it must be set before any page touches the session; while it is null those reads
        /// throw NullReferenceException.
        /// </summary>
        public static ucSQLLabMainMidUI LabMain { get; set; }

        /// <summary>
        /// CallMain invokes this event with no null check, so a handler must be subscribed before
        /// any page calls CallMain; raising an event with no subscribers throws
        /// NullReferenceException.
        /// </summary>
        public static event TGeneralProcInUI FExecuteInUIToUserControl;
        /// <summary>
        /// Passed unchanged to LabCommon.Concurrent by every Concurrent* helper below, so all pages
        /// share one concurrency store.
        /// </summary>
        public static event TConcurrentManipulation FConcurrentManipulation;
        /// <summary>
        /// Shared owner of the pages. MainEndisable, MainCurrPage, MainNavigate, ChangeGoal and the
        /// rejection paths of TestRun all dereference it.
        /// </summary>
        protected static ucCTRMain CTRMain { get; set; }

        /// <summary>
        /// Not cached. Each read goes back to LabMain.CurrentLabSession, so two reads in one method
        /// can return different sessions if the lab switches sessions in between.
        /// </summary>
        public TuningSession CurrentSession { get { return LabMain.CurrentLabSession; } }

        /// <summary>
        /// Tags the action with TQueueUserControl.ucTuneMainMidUI as caller and returns whatever
        /// the handler returns. Callers cast the result themselves: with "as" where null is
        /// tolerated, or directly as in IsCTRTabShown.
        /// </summary>
        public object CallMain(TLabUItoUIActions action, object arg)
        {
            return FExecuteInUIToUserControl(new TCommandWithCallerID(action, TQueueUserControl.ucTuneMainMidUI), arg);
        }

        /// <summary>
        /// Only builds the designer container; session state is loaded later through LoadSession
        /// and the other virtual hooks.
        /// </summary>
        public ucCTRBase()
        {
            InitializeComponent();
        }

        #region Overriden by subordinates

        /// <summary>
        /// Hook for derived pages to refill themselves from CurrentSession; reload tells the
        /// override whether this is a repeat load. The base does nothing.
        /// </summary>
        internal virtual void LoadSession(bool reload) { }

        /// <summary>
        /// Hook for persisting a page's layout for the given scope; paired with LoadLayout, and a
        /// no-op in the base.
        /// </summary>
        internal virtual void SaveLayout(TLabSaveLoadLayoutScope aScope) { }

        /// <summary>
        /// Counterpart of SaveLayout that restores a page's layout for the same scope; the base
        /// does nothing.
        /// </summary>
        internal virtual void LoadLayout(TLabSaveLoadLayoutScope aScope) { }

        /// <summary>
        /// Hook for enabling and disabling a page's controls from current state. CTRMain.Endisable
        /// is called after rejected runs and after loading selections.
        /// </summary>
        internal virtual void Endisable() { }

        #endregion

        #region Utility
        /// <summary>
        /// Asks the owning CTRMain to refresh enabled states across its pages, not just this one.
        /// </summary>
        protected void MainEndisable() { CTRMain.Endisable(); }
        /// <summary>
        /// Returns the page CTRMain currently shows, which may be a different instance from this
        /// one.
        /// </summary>
        protected ucCTRBase MainCurrPage() { return CTRMain.CurrPage; }

        /// <summary>
        /// Moves the owner to the given stage page; Recheck uses it to send the user back to the
        /// SQL or bind page that failed validation.
        /// </summary>
        protected void MainNavigate(CTRStage stage) { CTRMain.Navigate(stage); }

        /// <summary>
        /// The handler must return a boxed bool. Unboxing a null result with this direct cast
        /// throws NullReferenceException.
        /// </summary>
        protected bool IsCTRTabShown() { return (Boolean)CallMain(TLabUItoUIActions.Lab_IsCTRPageShown, null); }

        /// <summary>
        /// Called by TestRun once a run is admitted and before the command arguments are built, so
        /// overrides can persist page settings first.
        /// </summary>
        internal virtual void SaveSettings() { }

        /// <summary>
        /// A session counts as valid only when it exists and its SessionID has at least one
        /// non-whitespace character; null, empty and blank IDs all give false.
        /// </summary>
        protected bool IsCurrentSessionValid() { return CurrentSession != null && !string.IsNullOrWhiteSpace(CurrentSession.SessionID); }

        /// <summary>
        /// Runs a CheckEmpty query for the key and action and returns true only when LabCommon
        /// reports OK. CanBatchRun, CanAbortAll and Recheck combine several of these.
        /// </summary>
        protected bool ConcurrentNoHit(List<string> aKey, object action) { return LabCommon.Concurrent(FConcurrentManipulation, aKey, action, null, ConcurrentAction.CheckEmpty) == ConcurrentSearchingRtn.OK; }
        /// <summary>
        /// Registers the key under the action. A non-OK result gives false, which TestRun treats as
        /// a clash with work already registered and answers with a warning.
        /// </summary>
        protected bool ConcurrentAdd(List<string> aKey, object action) { return LabCommon.Concurrent(FConcurrentManipulation, aKey, action, null, ConcurrentAction.Add) == ConcurrentSearchingRtn.OK; }
        /// <summary>
        /// Multi-key form used by TestRun with the per-scenario keys from ToKey(list).
        /// </summary>
        protected bool ConcurrentAdd(List<List<string>> aKeys, object action) { return LabCommon.Concurrent(FConcurrentManipulation, aKeys, action, null, ConcurrentAction.Add) == ConcurrentSearchingRtn.OK; }
        /// <summary>
        /// The result is discarded; TestRun uses this to undo its ConcurrentAdd on every path that
        /// rejects a run.
        /// </summary>
        protected void ConcurrentRemove(List<string> aKey, object action) { LabCommon.Concurrent(FConcurrentManipulation, aKey, action, null, ConcurrentAction.Remove); }
        /// <summary>
        /// Same call shape as ConcurrentRemove but with the RemoveAll action for the single key;
        /// the result is discarded.
        /// </summary>
        protected void ConcurrentRemoveAll(List<string> aKey, object action) { LabCommon.Concurrent(FConcurrentManipulation, aKey, action, null, ConcurrentAction.RemoveAll); }
        /// <summary>
        /// Multi-key removal matching the multi-key ConcurrentAdd, so a rejected TestRun releases
        /// exactly the keys it registered.
        /// </summary>
        protected void ConcurrentRemove(List<List<string>> aKeys, object action) { LabCommon.Concurrent(FConcurrentManipulation, aKeys, action, null, ConcurrentAction.Remove); }
        /// <summary>
        /// Asks the concurrency store to write its log for the key and action; nothing is returned.
        /// </summary>
        protected void ConcurrentLog(List<string> aKey, object action) { LabCommon.Concurrent(FConcurrentManipulation, aKey, action, null, ConcurrentAction.WriteLog); }

        /// <summary>
        /// Builds one TConcurrentObj from the session key, counts matches with ContainsKey key
        /// matching and EqualObject object matching, then adds up the counts whose command equals
        /// p. For example, entries CTRTestRun:2 and Aborting:1 give 2 when p is CTRTestRun and 0
        /// when p is Execute.
        /// </summary>
        protected int ConcurrentCount(TuningSession session, TLabProcessing p)
        {
            var count = 0;
            var detail = LabMain.BaseUserControlObj.ConcurrentCountingAllProcesses(new List<TConcurrentObj>() { new TConcurrentObj(LabCommon.ToKey(session), null, null) }, TKeyMatchStyle.ContainsKey, TObjectMatchStyle.EqualObject);
            if (detail.ActionCount.Count > 0)
            {
                foreach (ConcurrentSummary.OneActionCount onecount in detail.ActionCount.Values)
                {
                    // Entries whose command is not a TLabProcessing are skipped, so the cast below
                    // never fails.
                    if (onecount.Command.Value is TLabProcessing)
                    {
                        if ((TLabProcessing)onecount.Command.Value == p)
                        {
                            count += onecount.Count;
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Same summing as the session overload, but with a caller-built key. CanAbortCurrent
        /// passes a session+scenario+bind-set key here.
        /// </summary>
        protected int ConcurrentCount(List<string> aKey, TLabProcessing p)
        {
            var count = 0;
            var detail = LabMain.BaseUserControlObj.ConcurrentCountingAllProcesses(new List<TConcurrentObj>() { new TConcurrentObj(aKey, null, null) }, TKeyMatchStyle.ContainsKey, TObjectMatchStyle.EqualObject);
            if (detail.ActionCount.Count > 0)
            {
                foreach (ConcurrentSummary.OneActionCount onecount in detail.ActionCount.Values)
                {
                    if (onecount.Command.Value is TLabProcessing)
                    {
                        if ((TLabProcessing)onecount.Command.Value == p)
                        {
                            count += onecount.Count;
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Default leaves the warning box empty and drops any Tag, so pages without warnings show
        /// nothing; overrides fill both.
        /// </summary>
        internal virtual void GetWarning(DevExpressRichTextEdit rch) { rch.Text = string.Empty; rch.Tag = null; }
        /// <summary>
        /// Called when the user clicks the warning text; the base does nothing.
        /// </summary>
        internal virtual void WarningClicked() { }

        /// <summary>
        /// Validates just this one profile for the QueueProfiler module and is true only on
        /// TError.OK. TestRun releases its concurrency registration when this fails.
        /// </summary>
        protected bool CheckConnection(string aConnectionProfile)
        {
            return TConnectionManager.IsConnectionProfileValid(new string[] { aConnectionProfile }, TBaseCommon.ProductModule.QueueProfiler) == TConnectionManager.TError.OK;
        }

        #region Feature Usage Statistics

        #region SQLRewrite Mode

        /// <summary>
        /// Each usage-statistics sender below posts a single feature event under the "OptimizeSQL"
        /// category. TestRun picks which ones to send from the lab mode and the run scope.
        /// </summary>
        private void UsageStatistics_SQLRewrite_MultiBindTestRun_TestRunAllSQL()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite MultiBindTestRun TestRunAllSQL");
        }

        /// <summary>
        /// Sent by TestRun for the Select scope in SQLRewrite mode.
        /// </summary>
        private void UsageStatistics_SQLRewrite_MultiBindTestRun_TestRunSelectedSQL()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite MultiBindTestRun TestRunSelectedSQL");
        }

        /// <summary>
        /// Sent by TestRun for the NonTested scope in SQLRewrite mode. PlanControl mode has no
        /// matching sender.
        /// </summary>
        private void UsageStatistics_SQLRewrite_MultiBindTestRun_TestRunNonTestedSQL()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite MultiBindTestRun TestRunNonTestedSQL");
        }

        #endregion

        #region PlanControl Mode
        /// <summary>
        /// PlanControl counterparts of the scope events; only the All and Select scopes have one.
        /// </summary>
        private void UsageStatistics_PlanControl_MultiBindTestRun_TestRunAllSQL()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl MultiBindTestRun TestRunAllSQL");
        }

        /// <summary>
        /// Sent by TestRun for the Select scope in PlanControl mode.
        /// </summary>
        private void UsageStatistics_PlanControl_MultiBindTestRun_TestRunSelectedSQL()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl MultiBindTestRun TestRunSelectedSQL");
        }
        #endregion

        /// <summary>
        /// The Custom collectors read their properties from the static stats helper, whose
        /// CurrentSession TestRun sets beforehand. The direct cast throws InvalidCastException if
        /// the helper returns any type other than Dictionary&lt;string, string&gt;.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun(CTRWhatsNext aTestAll)
        {
            var customProperties = (Dictionary<string, string>)(SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun(aTestAll));
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Number of Alternatives included in the Test Run", customProperties);
        }

        /// <summary>
        /// Same pattern as the alternatives counter, keyed by the scope TestRun passes, reporting
        /// the number of bind sets.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun(CTRWhatsNext aTestAll)
        {
            var customProperties = (Dictionary<string, string>)(SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun(aTestAll));
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Number of Bind Sets included in the Test Run", customProperties);
        }

        /// <summary>
        /// PlanControl version of the alternatives counter. It reads
        /// PlanControlCustomUsageStatistics, which TestRun points at the session first.
        /// </summary>
        private void Collect_UsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRun(CTRWhatsNext aTestAll)
        {
            var customProperties = (Dictionary<string, string>)(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRun(aTestAll));
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl Number of Alternatives included in the Test Run", customProperties);
        }

        /// <summary>
        /// PlanControl version of the bind-set counter.
        /// </summary>
        private void Collect_UsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRun(CTRWhatsNext aTestAll)
        {
            var customProperties = (Dictionary<string, string>)(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRun(aTestAll));
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl Number of Bind Sets included in the Test Run", customProperties);
        }

        /// <summary>
        /// The six SQLRewrite test-run option collectors that follow take no scope argument, so
        /// TestRun sends them for every scope once the settings dialog is accepted.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_ExecutionMethod()
        {
            var customProperties = (Dictionary<string, string>)(SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_RunOn());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite MultiBindTestRun TestRun - Exectuion Method", customProperties);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_RowsRetrieved()
        {
            var customProperties = (Dictionary<string, string>)(SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_RowsRetrieved());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite MultiBindTestRun TestRun - Rows Retrieved", customProperties);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_RunTimeRetrievalMethod()
        {
            var customProperties = (Dictionary<string, string>)(SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_RunTimeRetrievalMethod());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite MultiBindTestRun TestRun - Run Time Retrieval Method", customProperties);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_ExecutionOrder()
        {
            var customProperties = (Dictionary<string, string>)(SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_ExecutionOrder());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite MultiBindTestRun Test Run - Execution Order", customProperties);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_TerminationCriteria()
        {
            var customProperties = (Dictionary<string, string>)(SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_TerminationCriteria());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite MultiBindTestRun Test Run - Termination Criteria", customProperties);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_BestAlternativeCriteria()
        {
            var customProperties = (Dictionary<string, string>)(SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Custom_BestAlternativeCriteria());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite MultiBindTestRun Test Run - Best Alternative Criteria", customProperties);
        }

        /// <summary>
        /// PlanControl option collectors, sent by TestRun in the same order as the SQLRewrite set.
        /// </summary>
        private void Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_ExecutionMethod()
        {
            var customProperties = (Dictionary<string, string>)(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RunOn());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl MultiBindTestRun TestRun - Exectuion Method", customProperties);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RowsRetrieved()
        {
            var customProperties = (Dictionary<string, string>)(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RowsRetrieved());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl MultiBindTestRun TestRun - Rows Retrieved", customProperties);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RunTimeRetrievalMethod()
        {
            var customProperties = (Dictionary<string, string>)(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RunTimeRetrievalMethod());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl MultiBindTestRun TestRun - Run Time Retrieval Method", customProperties);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_ExecutionOrder()
        {
            var customProperties = (Dictionary<string, string>)(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_ExecutionOrder());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl MultiBindTestRun Test Run - Execution Order", customProperties);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_TerminationCriteria()
        {
            var customProperties = (Dictionary<string, string>)(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_TerminationCriteria());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl MultiBindTestRun Test Run - Termination Criteria", customProperties);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_BestAlternativeCriteria()
        {
            var customProperties = (Dictionary<string, string>)(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_Custom_BestAlternativeCriteria());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl MultiBindTestRun Test Run - Best Alternative Criteria", customProperties);
        }
        #endregion

        #region Execute Multi Bind Alternatives

        /// <summary>
        /// list maps scenario ID to bind-set IDs. The result is true only when a run request was
        /// handed to main. Every rejection after a successful ConcurrentAdd removes the same keys
        /// again, while an admitted run leaves its keys registered.
        /// </summary>
        protected bool TestRun(SortedDictionary<int, List<int>> list, CTRWhatsNext aScope)
        {
            var admitted = false;
            // Returns before touching the concurrency store, so nothing needs undoing on this
            // path.
            if (CurrentSession == null) return false;
            var ctr = CurrentSession.CustomTestRun;
            // Keys come from the session and the scenario IDs only (list.Keys); bind-set IDs do
            // not take part in the clash check.
            var keystocheck = ToKey(list);

            switch (aScope)
            {
                // Runs the given IDs straight away under CTRTestRun, with no settings dialog.
                case CTRWhatsNext.Current:
                    {
                        // Nothing was registered yet, so rejection only warns.
                        if (!ConcurrentAdd(keystocheck, TLabProcessing.CTRTestRun))
                        {
                            ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
                            return false;
                        }
                        // The key was registered above, so it is removed before returning false.
                        if (!CheckConnection(CurrentSession.ConnectionProfile))
                        {
                            ConcurrentRemove(keystocheck, TLabProcessing.CTRTestRun);
                            return false;
                        }
                        
                        admitted = true;
                        SaveSettings();

                        ctr.CommandArguments = new CTRCommandArguments();
                        // First on the keys throws InvalidOperationException for an empty list,
                        // and the same holds for an empty bind-set list of the first scenario.
                        // Because the dictionary is sorted, {3:[7,9], 5:[2]} gives FirstScenID 3
                        // and FirstBindSetID 7.
                        ctr.CommandArguments.FirstScenID = list.Keys.First<int>();
                        ctr.CommandArguments.FirstBindSetID = list[ctr.CommandArguments.FirstScenID].First<int>();
                        ctr.CommandArguments.IDList = list;
                        // Main receives a session clone that carries, in place of the full
                        // scenarios, one new Scenario per requested ID.
                        var extrasession = CurrentSession.CloneWithoutScenario();
                        foreach (var pair in ctr.CommandArguments.IDList)
                        {
                            extrasession.AddScenario(new Scenario(pair.Key));
                        }
                        CallMain(TLabUItoUIActions.Lab_CTRTestRunCurrent, extrasession);
                        break;
                    }
                // Like Current, but the user must first confirm the current-run settings through
                // PromptCTRTestRunCurrentCriteria.
                case CTRWhatsNext.CurrentSpecial:
                    {
                        #region Check concurrence
                        if (!ConcurrentAdd(keystocheck, TLabProcessing.CTRTestRun))
                        {
                            ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
                            return false;
                        }
                        if (!CheckConnection(CurrentSession.ConnectionProfile))
                        {
                            ConcurrentRemove(keystocheck, TLabProcessing.CTRTestRun);
                            return false;
                        }

                        // False when no stored criteria exist or the dialog is cancelled. The else
                        // branch then undoes the registration and refreshes the controls.
                        var prompted = PromptCTRTestRunCurrentCriteria(keystocheck);

                        #endregion
                        if (prompted)
                        {
                            admitted = true;
                            SaveSettings();

                            ctr.CommandArguments = new CTRCommandArguments();
                            ctr.CommandArguments.FirstScenID = list.Keys.First<int>();
                            ctr.CommandArguments.FirstBindSetID = list[ctr.CommandArguments.FirstScenID].First<int>();
                            ctr.CommandArguments.IDList = list;
                            var extrasession = CurrentSession.CloneWithoutScenario();
                            foreach (var pair in ctr.CommandArguments.IDList)
                            {
                                extrasession.AddScenario(new Scenario(pair.Key));
                            }
                            CallMain(TLabUItoUIActions.Lab_CTRTestRunCurrentSpecial, extrasession);
                        }
                        else
                        {
                            ConcurrentRemove(keystocheck, TLabProcessing.CTRTestRun);
                            CTRMain.Endisable();
                            return false;
                        }
                        break;
                    }
                // Covers All, Select, Changed, NonTested and any other scope. It registers
                // BatchRunOrdering rather than CTRTestRun and goes through the full test-run
                // settings dialog.
                default:
                    {
                        #region Check concurrence
                        if (!ConcurrentAdd(keystocheck, TLabProcessing.BatchRunOrdering))
                        {
                            ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
                            return false;
                        }
                        if (!CheckConnection(CurrentSession.ConnectionProfile))
                        {
                            ConcurrentRemove(keystocheck, TLabProcessing.BatchRunOrdering);
                            return false;
                        }
                        #endregion
                        // Main returns the stored criteria on a session clone. A null result or
                        // empty XML sends control to the final else, which releases the key.
                        var testcriteria = CallMain(TLabUItoUIActions.Lab_GetMultiBindSetTestRunCriteria, CurrentSession.CloneWithoutScenario()) as TuningSession;
                        if (testcriteria != null && !String.IsNullOrEmpty(testcriteria.TestRunCriteriaXML))
                        {
                            // The incremental flag is true for Select, Changed and NonTested.
                            // Contains(0) reports whether scenario 0 (the original SQL) is
                            // selected, and the last argument is whether the original scenario has
                            // bind variables.
                            frmTestingRunSettings frm = new frmTestingRunSettings(CurrentSession.ConnectionProfile, CurrentSession.DBAccessHelper.OraSvrMajorVersion, testcriteria.TestRunCriteriaXML, TestRunMode.CustomTestRun, (aScope == CTRWhatsNext.Select || aScope == CTRWhatsNext.Changed || aScope == CTRWhatsNext.NonTested), ctr.SetupSQLSelection.Contains(0), false, (CurrentSession.OriginalScenario.BindVars.HasElement()));
                            // The finally disposes the dialog on every exit, including the cancel
                            // path that returns false inside the try.
                            try
                            {
                                // send event only when frm is created
                                Guid controlUsageId = UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeSQL", "TestRunSettings");
                                // The enter and exit events bracket the modal dialog, so the pair
                                // is sent whatever the dialog result.
                                var dialogResult = frm.ShowDialog(this);
                                UserStatisticsCollector.Instance.SendFeatureExitEvent(controlUsageId, "OptimizeSQL", "TestRunSettings");
                                if (dialogResult == DialogResult.OK)
                                {
                                    #region Revise the Automathic SQL Selction List

                                    // If this is an incremental testrun (Continue-Group), 
                                    // we need to add Original SQL back to the execution list if previouly original was not selected for execution explicitly.
                                    var originalid = ctr.SetupSQLSelection;
                                    var tr = frm.CurrentTestRunSetting.TestRunCriteriaObject.CriteriaDetailsObject;

                                    // Only when scenario 0 is not selected, the termination is by
                                    // percent of the original's run time, and the user asked to
                                    // add the original; a null AddOriginalIfNotSelected counts as
                                    // no.
                                    if (!originalid.Contains(0) && tr.OrderAndTerminationObject.TerminationCriteria == TerminationCriterias.ByOriginalRunTimePercent)
                                    {
                                        if (tr.OrderAndTerminationObject.AddOriginalIfNotSelected ?? false)
                                        {
                                            // Puts ID 0 first in the selection taken from
                                            // SetupSQLSelection and has main save it, then
                                            // rebuilds the list. For All with selection [4,6] and
                                            // bind sets [1,2], the result is
                                            // {0:[1,2],4:[1,2],6:[1,2]}. Only the All scope reads
                                            // SetupSQLSelection in ConstructExecuteList.
                                            originalid.Insert(0, 0);
                                            CallMain(TLabUItoUIActions.Lab_CTRSetupSQLSaveSelection, CurrentSession.CloneWithoutScenario());
                                            list = ConstructExecuteList(aScope);
                                            keystocheck = ToKey(list);
                                            // Registers the recomputed key set, which now includes
                                            // scenario 0, under BatchRunOrdering; the return value
                                            // is not checked.
                                            ConcurrentAdd(keystocheck, TLabProcessing.BatchRunOrdering);
                                        }
                                    }
                                    #endregion

                                    // The accepted settings are saved through main and mirrored
                                    // into the session's CustomTestRun by SaveTestRunCriteria.
                                    SaveTestRunCriteria(CurrentSession.SessionID, frm.CurrentTestRunSetting.ToXML(true));

                                    // SaveGoal must run before ChangeGoal. SaveGoal persists only
                                    // when the goal differs from CustomTestRun.Goal, and
                                    // ChangeGoal overwrites that field, so the reverse order would
                                    // never persist a changed goal.
                                    var goal = TBestAlternativeCriterias.ToOptGoal(tr.BestAlternativeCriteriasObject.BestAltCriteria);
                                    SaveGoal(goal);
                                    ChangeGoal(goal);

                                    admitted = true;
                                    SaveSettings();

                                    // From the confirm-setup edit stage, the edited bind-variable
                                    // sets are committed through main before the run request is
                                    // sent.
                                    if (ctr.Stage == CTRStage.Edit_ConfirmSetup)
                                    {
                                        CallMain(TLabUItoUIActions.Lab_CTRMultiBindVarSetsCommit, CurrentSession.CloneWithoutScenario());
                                    }

                                    // Unlike the Current branches, only IDList is filled here;
                                    // FirstScenID and FirstBindSetID keep their defaults.
                                    ctr.CommandArguments = new CTRCommandArguments();
                                    ctr.CommandArguments.IDList = list;
                                    var extrasession = CurrentSession.CloneWithoutScenario();
                                    foreach (var pair in ctr.CommandArguments.IDList)
                                    {
                                        extrasession.AddScenario(new Scenario(pair.Key));
                                    }

                                    // collect usage statistics
                                    switch (CurrentSession.Mode)
                                    {
                                        #region SQLRewrite Mode

                                        // The stats helper takes its session from a static
                                        // property, so it is set before any collector runs. The
                                        // Changed scope sends no scope event here but still sends
                                        // the option events below.
                                        case LabMode.SQLRewrite:
                                            {
                                                SQLRewriteCustomUsageStatistics.CurrentSession = CurrentSession;

                                                /* Test All SQL (MultiBindSet, CTR) - SQLRewrite */
                                                /* Test Selectd SQL (MultiBindSet, CTR) - SQLRewrite */
                                                /* Test Non Tested SQL (MultiBindSet, CTR) - SQLRewrite */
                                                if (aScope == CTRWhatsNext.All)
                                                {
                                                    UsageStatistics_SQLRewrite_MultiBindTestRun_TestRunAllSQL();

                                                    /* SQLRewrite Number of Alternatives included in the Test Run  (MultiBindSet, CTR) - SQLRewrite*/
                                                    Collect_UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun(CTRWhatsNext.All);

                                                    /* SQLRewrite Number of Bind Sets included in the Test Run (MultiBindSet, CTR) - SQLRewrite */
                                                    Collect_UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun(CTRWhatsNext.All);
                                                }
                                                else if (aScope == CTRWhatsNext.Select)
                                                {
                                                    UsageStatistics_SQLRewrite_MultiBindTestRun_TestRunSelectedSQL();

                                                    /* SQLRewrite Number of Alternatives included in the Test Run  (MultiBindSet, CTR) - SQLRewrite*/
                                                    Collect_UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun(CTRWhatsNext.Select);

                                                    /* SQLRewrite Number of Bind Sets included in the Test Run (MultiBindSet, CTR) - SQLRewrite */
                                                    Collect_UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun(CTRWhatsNext.Select);
                                                }
                                                else if (aScope == CTRWhatsNext.NonTested)
                                                {
                                                    UsageStatistics_SQLRewrite_MultiBindTestRun_TestRunNonTestedSQL();

                                                    /* SQLRewrite Number of Alternatives included in the Test Run  (MultiBindSet, CTR) - SQLRewrite*/
                                                    Collect_UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun(CTRWhatsNext.NonTested);

                                                    /* SQLRewrite Number of Bind Sets included in the Test Run (MultiBindSet, CTR) - SQLRewrite */
                                                    Collect_UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun(CTRWhatsNext.NonTested);
                                                }

                                                /* SQLRewrite Test Run Options (MultiBindSet, CTR) - SQLRewrite		* */
                                                Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_ExecutionMethod();
                                                Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_RowsRetrieved();
                                                Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_RunTimeRetrievalMethod();
                                                Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_ExecutionOrder();

                                                /* SQLRewrite Test Run Options (MultiBindSet, CTR) - SQLRewrite		* */
                                                Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_TerminationCriteria();

                                                /* SQLRewrite Test Run Options (MultiBindSet, CTR) - SQLRewrite		* */
                                                Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_BestAlternativeCriteria();
                                                break;
                                            }

                                        #endregion

                                        #region PlanControl Mode
                                        // The PlanControl helper gets the same static session
                                        // assignment. Only the All and Select scopes add scope
                                        // events; Changed and NonTested send just the option
                                        // events.
                                        case LabMode.PlanControl:
                                            {
                                                PlanControlCustomUsageStatistics.CurrentSession = CurrentSession;

                                                /* Test All SQL (MultiBindSet, CTR) - PlanControl */
                                                /* Test Selectd SQL (MultiBindSet, CTR) - PlanControl */
                                                if (aScope == CTRWhatsNext.All)
                                                {
                                                    UsageStatistics_PlanControl_MultiBindTestRun_TestRunAllSQL();

                                                    /* PlanControl Number of Alternatives included in the Test Run  (MultiBindSet, CTR) - Plan Control*/
                                                    Collect_UsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRun(CTRWhatsNext.All);

                                                    /* PlanControl Number of Bind Sets included in the Test Run (MultiBindSet, CTR) - PlanControl */
                                                    Collect_UsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRun(CTRWhatsNext.All);
                                                }
                                                else if (aScope == CTRWhatsNext.Select)
                                                {
                                                    UsageStatistics_PlanControl_MultiBindTestRun_TestRunSelectedSQL();

                                                    /* PlanControl Number of Alternatives included in the Test Run  (MultiBindSet, CTR) - Plan Control*/
                                                    Collect_UsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRun(CTRWhatsNext.Select);

                                                    /* PlanControl Number of Bind Sets included in the Test Run (MultiBindSet, CTR) - PlanControl */
                                                    Collect_UsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRun(CTRWhatsNext.Select);
                                                }

                                                /* PlanControl Test Run Options (MultiBindSet, CTR) - Plan Control		* */
                                                Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_ExecutionMethod();
                                                Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RowsRetrieved();
                                                Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RunTimeRetrievalMethod();
                                                Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_ExecutionOrder();

                                                /* PlanControl Test Run Options (MultiBindSet, CTR) - PlanControl		* */
                                                Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_TerminationCriteria();

                                                /* PlanControl Test Run Options (MultiBindSet, CTR) - PlanControl		* */
                                                Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_BestAlternativeCriteria();
                                                break;
                                            }
                                        #endregion

                                        // Other lab modes send no usage statistics but still run.
                                        default:
                                            break;
                                    }

                                    // The run request goes to main only after criteria, goal,
                                    // settings and statistics are all handled.
                                    CallMain(TLabUItoUIActions.Lab_CTRTestRun, extrasession);
                                }
                                else
                                {
                                    // A cancelled dialog undoes the BatchRunOrdering registration
                                    // and refreshes the controls before returning false.
                                    ConcurrentRemove(keystocheck, TLabProcessing.BatchRunOrdering);
                                    CTRMain.Endisable();
                                    return false;
                                }
                            }
                            finally
                            {
                                if (frm != null)
                                {
                                    frm.Dispose();
                                }
                            }
                        }
                        else
                        {
                            ConcurrentRemove(keystocheck, TLabProcessing.BatchRunOrdering);
                            return false;
                        }
                        break;
                    }
            }

            // Reached only via break, that is after a run request was sent, so admitted is true
            // here.
            return admitted;
        }

        /// <summary>
        /// Get custom test run parameters and ask user confirmation whether to proceed the testing.
        /// </summary>
        /// <param name="keystocheck">Keys for concurrent management</param>
        /// <returns>UI is admitted to go on to the scheduled actions.</returns>
        private bool PromptCTRTestRunCurrentCriteria(List<List<string>> keystocheck)
        {
            // With no stored current-run criteria, the method returns false without showing a
            // dialog, and the caller then releases its concurrency key.
            var lastParameter = LoadMultiBindSetTestRunCurrentCriteria(CurrentSession.SessionID);
            if (string.IsNullOrEmpty(lastParameter))
            {
                return false;
            }

            // The using block disposes the dialog on both the cancel and the accept return.
            using (frmTestingRunCurrentSettings frm = new frmTestingRunCurrentSettings(CurrentSession.ConnectionProfile, CurrentSession.DBAccessHelper.OraSvrMajorVersion, lastParameter))
            {
                // send event only when frm is created
                Guid controlUsageId = UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeSQL", "TestRunSpecial-Current");
                // The exit event is sent on both branches, so every enter event has a matching
                // exit.
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    UserStatisticsCollector.Instance.SendFeatureExitEvent(controlUsageId, "OptimizeSQL", "TestRunSpecial-Current");
                    return false;
                }
                UserStatisticsCollector.Instance.SendFeatureExitEvent(controlUsageId, "OptimizeSQL", "TestRunSpecial-Current");

                // Serialized with ToXML(false), whereas TestRun saves the full settings with
                // ToXML(true).
                var currentParameter = frm.CurrentTestRunSetting.ToXML(false);

                // Kept on the live session and also persisted through main, so later runs and
                // later prompts see the same settings.
                CurrentSession.TestRunCriteriaXML = currentParameter;
                SaveMultiBindSetTestRunCurrentCriteria(CurrentSession.SessionID, currentParameter);

                // collect usage statistics
                switch (CurrentSession.Mode)
                {
                    #region SQLRewrite Mode

                    // Option events for the special run. The stats helper is pointed at the
                    // session first, because the collectors read it from there.
                    case LabMode.SQLRewrite:
                        {
                            /* 
                            * SQLRewrite Test Run Special Options (MultiBindSet, CTR) - SQLRewrite		* */
                            SQLRewriteCustomUsageStatistics.CurrentSession = CurrentSession;

                            Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunOn();
                            Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RowsRetrieved();
                            Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunTimeRetrievalMethod();
                            break;
                        }

                    #endregion

                    // PlanControl counterpart; lab modes other than these two send nothing.
                    case LabMode.PlanControl:
                        {
                            /* 
                            * PlanControl Test Run Special Options (MultiBindSet, CTR) - PlanControl		* */
                            PlanControlCustomUsageStatistics.CurrentSession = CurrentSession;

                            Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_Special_RunOn();
                            Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_Special_RowsRetrieved();
                            Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_Special_RunTimeRetrievalMethod();
                            break;
                        }
                }
            }
            return true;
        }

        /// <summary>
        /// The Special collectors report the options chosen in the current-run dialog and are
        /// called only from PromptCTRTestRunCurrentCriteria.
        /// </summary>
        private void Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_Special_RunOn()
        {
            var customProperties = (Dictionary<string, string>)(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Special_RunOn());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl MultiBindTestRun TestRun Special RunOn", customProperties);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_Special_RowsRetrieved()
        {
            var customProperties = (Dictionary<string, string>)(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl MultiBindTestRun TestRun Special RowsRetrieved", customProperties);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_Special_RunTimeRetrievalMethod()
        {
            var customProperties = (Dictionary<string, string>)(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl MultiBindTestRun TestRun Special RunTimeRetrievalMethod", customProperties);
        }

        /// <summary>
        /// SQLRewrite versions of the Special collectors, reading SQLRewriteCustomUsageStatistics.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunOn()
        {
            var customProperties = (Dictionary<string, string>)(SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunOn());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite MultiBindTestRun TestRun Special RunOn", customProperties);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RowsRetrieved()
        {
            var customProperties = (Dictionary<string, string>)(SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Special_RowsRetrieved());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite MultiBindTestRun TestRun Special RowsRetrieved", customProperties);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunTimeRetrievalMethod()
        {
            var customProperties = (Dictionary<string, string>)(SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunTimeRetrievalMethod());
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite MultiBindTestRun TestRun Special RunTimeRetrievalMethod", customProperties);
        }

        /// <summary>
        /// Sends a bare session carrying only the ID as the request. Null is returned when main's
        /// reply is not a TuningSession; otherwise the returned XML, which may be empty.
        /// </summary>
        private string LoadMultiBindSetTestRunCurrentCriteria(string aID)
        {
            var session = new TuningSession();
            session.SessionID = aID;
            session = CallMain(TLabUItoUIActions.Lab_GetMultiBindSetTestRunCurrentCriteria, session) as TuningSession;
            if (session == null)
            {
                return null;
            }
            return session.TestRunCriteriaXML;
        }

        /// <summary>
        /// Writes the current-run criteria for the given session ID through main; the live session
        /// is not touched here.
        /// </summary>
        private void SaveMultiBindSetTestRunCurrentCriteria(string aID, string xml)
        {
            var session = new TuningSession();
            session.SessionID = aID;
            session.TestRunCriteriaXML = xml;
            CallMain(TLabUItoUIActions.Lab_ModifyMultiBindSetTestRunCurrentCriteria, session);
        }
        #endregion

        #region Common

        /// <summary>
        /// One key per scenario ID in the map, combined with the session; bind-set IDs are ignored.
        /// </summary>
        private List<List<string>> ToKey(SortedDictionary<int, List<int>> list)
        {
            return LabCommon.ToKey(CurrentSession, list.Keys);
        }

        /// <summary>
        /// Changes only the in-memory goal and has CTRMain show it; persisting is SaveGoal's job.
        /// Nothing happens when there is no session or CTR data.
        /// </summary>
        protected void ChangeGoal(TOptimizationGoal goal)
        {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
            {
                CurrentSession.CustomTestRun.Goal = goal;
                CTRMain.Return_Goal(CurrentSession);
            }
        }

        /// <summary>
        /// Persists only a real change: a goal equal to the stored one sends nothing. The request
        /// carries just the session ID and the goal.
        /// </summary>
        protected void SaveGoal(TOptimizationGoal goal)
        {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null && CurrentSession.CustomTestRun.Goal != goal)
            {
                var session = new TuningSession();
                session.SessionID = CurrentSession.SessionID;
                session.OptimizationGoal = goal;
                CallMain(TLabUItoUIActions.Lab_CTRResultSaveGoal, session);
            }
        }

        /// <summary>
        /// Stage changes are applied in memory first and then saved from a clone without scenarios;
        /// saving the same stage again does nothing.
        /// </summary>
        protected void SaveStage(CTRStage arg)
        {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null && CurrentSession.CustomTestRun.Stage != arg)
            {
                CurrentSession.CustomTestRun.Stage = arg;
                CallMain(TLabUItoUIActions.Lab_CTRSaveStage, CurrentSession.CloneWithoutScenario());
            }
        }

        /// <summary>
        /// Persists the criteria through main, then updates the in-memory copy on CustomTestRun so
        /// it matches what was saved.
        /// </summary>
        private void SaveTestRunCriteria(string aID, string xml)
        {
            if (CurrentSession != null)
            { 
                var session = new TuningSession();
                session.SessionID = aID;
                session.TestRunCriteriaXML = xml;
                CallMain(TLabUItoUIActions.Lab_ModifyMultiBindSetTestRunCriteria, session);

                CurrentSession.CustomTestRun.TestRunCriteriaXML = xml;
            }
        }

        /// <summary>
        /// Returns scenario ID to sorted bind-set IDs for the scope. With no session, or for a
        /// scope not handled here such as Current, the map is empty.
        /// </summary>
        internal SortedDictionary<int, List<int>> ConstructExecuteList(CTRWhatsNext arg)
        {
            var ret = new SortedDictionary<int, List<int>>();

            if (CurrentSession != null)
            {
                var ctr = CurrentSession.CustomTestRun;

                switch (arg)
                {
                    // Every selected scenario gets every bind set, in BindSets order. The indexer
                    // assignment means a repeated scenario ID simply overwrites its earlier entry.
                    case CTRWhatsNext.All:
                        {
                            foreach (var id in ctr.SetupSQLSelection)
                            {
                                var chosen = ret[id] = new List<int>();
                                foreach (var b in ctr.BindVarSets.BindSets)
                                {
                                    chosen.Add(b.ID);
                                }
                            }

                            break;
                        }
                    // Added and modified bind sets are rerun on scenarios that already have
                    // results, and newly added scenarios get those plus all bind sets. Added [5],
                    // modified [2], results 1 and 3, bind sets 1,2,5, new scenario 7 give
                    // {1:[2,5],3:[2,5],7:[1,2,5]}.
                    case CTRWhatsNext.Changed:
                        {
                            if (ctr.RWizardSettingsDataChange != null)
                            {
                                var wsddc = ctr.RWizardSettingsDataChange;
                                var changes = new List<int>();

                                if (wsddc.SetupBindSetAdd != null && wsddc.SetupBindSetAdd.Count > 0)
                                {
                                    foreach (var added in wsddc.SetupBindSetAdd)
                                    {
                                        changes.Add(added);
                                    }
                                }
                                if (wsddc.SetupBindSetMod != null && wsddc.SetupBindSetMod.Count > 0)
                                {
                                    foreach (var modified in wsddc.SetupBindSetMod)
                                    {
                                        changes.Add(modified);
                                    }
                                }

                                // Each scenario gets its own copy of the list, so the bind sets
                                // appended to changes further down do not reach these scenarios.
                                if (ctr.ResultScenarios != null && changes.Count > 0)
                                {
                                    changes.Sort();
                                    foreach (var rs in ctr.ResultScenarios)
                                    {
                                        ret[rs.ID] = new List<int>(changes);
                                    }
                                }

                                // For new scenarios the list is widened to every bind set and
                                // re-sorted. If a new scenario also has results, this later
                                // assignment replaces its entry.
                                if (wsddc.SetupSQLSelectionAdd != null && wsddc.SetupSQLSelectionAdd.Count > 0)
                                {
                                    foreach (var b in ctr.BindVarSets.BindSets)
                                    {
                                        if (changes.IndexOf(b.ID) < 0)
                                        {
                                            changes.Add(b.ID);
                                        }
                                    }
                                    changes.Sort();
                                    foreach (var sca in wsddc.SetupSQLSelectionAdd)
                                    {
                                        ret[sca] = new List<int>(changes);
                                    }
                                }
                            }

                            break;
                        }
                    // A scenario marked Selected takes all its result bind sets, otherwise only
                    // the selected ones; a null Selected counts as false. Scenarios with nothing
                    // chosen are left out.
                    case CTRWhatsNext.Select:
                        {
                            if (ctr.ResultScenarios != null)
                            {
                                foreach (var s in ctr.ResultScenarios)
                                {
                                    if (s.ResultBindSets != null)
                                    {
                                        var chosen = new List<int>();
                                        foreach (var b in s.ResultBindSets)
                                        {
                                            if (s.Selected.GetValueOrDefault(false) || b.Selected) chosen.Add(b.ID);
                                        }

                                        if (chosen.Count > 0) ret[s.ID] = chosen;
                                    }
                                }
                            }
                            break;
                        }
                    // Only bind sets reporting CanResumeExecute are kept; scenarios with none are
                    // left out of the map.
                    case CTRWhatsNext.NonTested:
                        {
                            if (ctr.ResultScenarios != null)
                            {
                                foreach (var s in ctr.ResultScenarios)
                                {
                                    if (s.ResultBindSets != null)
                                    {
                                        var chosen = new List<int>();
                                        foreach (var b in s.ResultBindSets)
                                        {
                                            if (b.CanResumeExecute()) chosen.Add(b.ID);
                                        }

                                        if (chosen.Count > 0) ret[s.ID] = chosen;
                                    }
                                }
                            }
                            break;
                        }
                }
            }

            // An empty map from here, when passed to TestRun's Current branches, would make First
            // throw.
            return ret;
        }

        /// <summary>
        /// True only when none of the eight processing kinds is registered against the session key.
        /// The chain stops at the first hit.
        /// </summary>
        protected bool CanBatchRun()
        {
            var keys = LabCommon.ToKey(CurrentSession);
            return ConcurrentNoHit(keys, TLabProcessing.SessionBatchRunExecuting)
                && ConcurrentNoHit(keys, TLabProcessing.CTRSessionBatchRunOrdering)
                && ConcurrentNoHit(keys, TLabProcessing.SessionBatchRunOrdering)
                && ConcurrentNoHit(keys, TLabProcessing.SessionCTRTestRun)
                && ConcurrentNoHit(keys, TLabProcessing.Execute)
                && ConcurrentNoHit(keys, TLabProcessing.CTRTestRun)
                && ConcurrentNoHit(keys, TLabProcessing.CheckSessionBatchOrdering)
                && ConcurrentNoHit(keys, TLabProcessing.CheckSessionBatchExecuting);
        }

        /// <summary>
        /// True when no abort is already registered and at least one CheckCTRTestRun or CTRTestRun
        /// entry exists for the session.
        /// </summary>
        protected bool CanAbortAll()
        {
            var keys = LabCommon.ToKey(CurrentSession);
            return ConcurrentNoHit(keys, TLabProcessing.CheckAlreadyAborting)
                && (!ConcurrentNoHit(keys, TLabProcessing.CheckCTRTestRun) || !ConcurrentNoHit(keys, TLabProcessing.CTRTestRun));
        }

        /// <summary>
        /// Keyed on the session plus the executing scenario (Item1) and bind set (Item2). Allowed
        /// when nothing is aborting that pair and it has a CTRTestRun or CheckCTRTestRun count
        /// above zero.
        /// </summary>
        protected bool CanAbortCurrent()
        {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
            {
                var ce = CurrentSession.CustomTestRun.CurrentExecuting;
                if (ce != null)
                {
                    var keys = LabCommon.ToKey(CurrentSession, ce.Item1.ID, ce.Item2.ID);
                    return ConcurrentCount(keys, TLabProcessing.Aborting) == 0
                        && (ConcurrentCount(keys, TLabProcessing.CTRTestRun) > 0
                        || ConcurrentCount(keys, TLabProcessing.CheckCTRTestRun) > 0);
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Main loads the saved selection into the session, then matching scenarios are flagged
        /// CTRSelected. Flags are only set, never cleared, and IDs with no scenario are skipped.
        /// </summary>
        protected virtual void LoadSQLSelection()
        {
            CallMain(TLabUItoUIActions.Lab_CTRSetupSQLLoadSelection, CurrentSession.CloneWithoutScenario());
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
            {
                var list = CurrentSession.CustomTestRun.SetupSQLSelection;
                if (list != null)
                {
                    foreach (var id in list)
                    {
                        var sce = CurrentSession.GetScenarioById(id);
                        if (sce != null)
                        {
                            sce.CTRSelected = true;
                        }
                    }
                }
                MainEndisable();
            }
        }

        /// <summary>
        /// EnsureSessionInit runs first so CustomTestRun exists when BindVarSets is read after main
        /// loads it.
        /// </summary>
        protected virtual void LoadBindSets()
        {
            EnsureSessionInit();
            CallMain(TLabUItoUIActions.Lab_CTRSetupBindLoadBindSets, CurrentSession.CloneWithoutScenario());
            if (CurrentSession.CustomTestRun.BindVarSets != null)
            {
                MainEndisable();
            }
        }

        /// <summary>
        /// Creates the CTR data only when it is missing, so existing data is never replaced.
        /// </summary>
        protected virtual void EnsureSessionInit()
        {
            if (CurrentSession.CustomTestRun == null)
            {
                CurrentSession.CustomTestRun = new CTRSessionData();
            }
        }

        /// <summary>
        /// No CTR data gives true and an empty selection gives false. Outside New/Edit stages the
        /// result is true; in New/Edit any selected scenario failing CTRCommon.IsValidStatus gives
        /// false, and IDs with no scenario are ignored.
        /// </summary>
        protected bool RecheckSQLSelection()
        {
            var cst = CurrentSession.CustomTestRun;
            if (cst != null)
            {
                if (cst.SetupSQLSelection.HasElement())
                {
                    if (CTRStageUtil.Is(cst.Stage, CTRMode.New, CTRMode.Edit))
                    {
                        foreach (var id in cst.SetupSQLSelection)
                        {
                            var sce = CurrentSession.GetScenarioById(id);
                            if (sce != null)
                            {
                                if (!CTRCommon.IsValidStatus(sce))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// In New/Edit stages at least one bind variable and one bind set are required, and then
        /// every set must pass BindSetValidation. Other stages and missing CTR data pass.
        /// </summary>
        protected bool RecheckBindSet()
        {
            var cst = CurrentSession.CustomTestRun;
            if (cst != null)
            {
                if (CTRStageUtil.Is(cst.Stage, CTRMode.New, CTRMode.Edit))
                {
                    if (cst.BindVarSets == null || cst.BindVarSets.BindVars.Count == 0 || cst.BindVarSets.BindSets.Count == 0)
                    {
                        return false;
                    }
                    var validation = new BindSetValidation(cst.BindVarSets);
                    validation.ValidateAll();
                    return validation.IsValid();
                }
                else
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Null when there is no session or no scenario with that ID.
        /// </summary>
        protected Scenario GetBaseScenario(int id)
        {
            if (CurrentSession != null)
            {
                var sce = CurrentSession.GetScenarioById(id);
                if (sce != null)
                {
                    return sce;
                }
            }
            return null;
        }

        /// <summary>
        /// Empty string rather than null when the scenario is not found, so callers can display the
        /// result directly.
        /// </summary>
        protected string GetScenarioName(int id)
        {
            var sce = GetBaseScenario(id);
            if (sce != null)
            {
                return sce.ScenarioName;
            }
            return string.Empty;
        }
        /// <summary>
        /// Order rule;
        /// OrigianmFixup, EG, Index, Baseine, UserDefined
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        protected int SortTier(int sid)
        {
            // An ascending sort puts Original (-5) first and UserDefined (-1) last among known
            // types. NotAssigned, any other type and unknown IDs get 0 and sort after all of them;
            // for example Index (-3) comes before Baseline (-2).
            var ret = 0;
            var sca = GetBaseScenario(sid);
            if (sca != null)
            {
                switch (sca.GeneratedType)
                {
                    case TScenarioType.Original:
                        ret = -5;
                        break;
                    case TScenarioType.EngGenerated:
                        ret = -4;
                        break;
                    case TScenarioType.Index:
                        ret = -3;
                        break;
                    case TScenarioType.Baseline:
                        ret = -2;
                        break;
                    case TScenarioType.UserDefined:
                        ret = -1;
                        break;
                    case TScenarioType.NotAssigned:
                    default:
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Base pages have nothing to check; overrides typically call Recheck(sql, bind).
        /// </summary>
        public virtual bool Recheck()
        {
            bool ret = true;
            return ret;
        }

        /// <summary>
        /// check whether session is ready
        /// </summary>
        /// <param name="sql">Check SQLSelection, if TRUE, it will changet to stage #1 page</param>
        /// <param name="bind">Check BindSet, if TRUE, it will changet to stage #2 page</param>
        /// <returns></returns>
        protected bool Recheck(bool sql, bool bind)
        {
            // Checks run only when CTR data exists and no CheckProcessingLab entry is registered;
            // otherwise the result is true. The SQL check runs first, so failing both navigates to
            // the SQL page, and Edit mode stays in Edit via SwitchTo while other modes go to the
            // New pages.
            var ctr1 = CurrentSession.CustomTestRun;
            if (ctr1 != null && ConcurrentNoHit(LabCommon.ToKey(CurrentSession), TLabProcessing.CheckProcessingLab))
            {
                if (sql && !RecheckSQLSelection())
                {
                    var st1 =(CTRStageUtil.Is(ctr1.Stage, CTRMode.Edit) ? CTRStageUtil.SwitchTo(ctr1.Stage, CTRPage.SQL) : CTRStage.New_SQL);
                    MainNavigate(st1);
                    return false;
                }
                if (bind && !RecheckBindSet())
                {
                    var st2 = (CTRStageUtil.Is(ctr1.Stage, CTRMode.Edit) ? CTRStageUtil.SwitchTo(ctr1.Stage, CTRPage.Bind) : CTRStage.New_Bind);
                    MainNavigate(st2);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Counts CTRTestRun registrations for the whole session, across all scenarios and bind
        /// sets.
        /// </summary>
        protected int CountExecuting()
        {
            return ConcurrentCount(CurrentSession, TLabProcessing.CTRTestRun);
        }
        #endregion
        #endregion
    }
}
