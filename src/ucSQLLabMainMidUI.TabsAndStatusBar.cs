/*
 * Routes lab controller results to this control's child views, keeps the tab pages,
 * intelligence-level buttons, layouts and status bar in step with the focused tuning session, and
 * sorts scenarios before a batch continues. Most child controls (compare, resolution, deploy, best
 * practices, CTR) are null-checked at each use, and tab handlers call the matching Ensure...Exist
 * method before touching one. Concurrent-processing markers are added, detected and removed
 * through the two private Concurrent overloads, which pass
 * LabBaseUI.ConcurrentManipulationWithCounting to LabCommon.Concurrent. Status text is stored
 * through LabBaseUI and the bar is refreshed only when the sending control belongs to the selected
 * tab. ForceLoadSession is the central switch: it replaces CurrentLabSession, saves and reloads
 * mode-specific layout around the swap, picks a header tab, and passes the session to every child
 * control that already exists.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabMainMidUI : BaseUserControlMidLvl, ucLabBaseUI.ILabStatusBarShowable
    {
        /// <summary>
        /// Handles a finished alternative-generation run. The compare view and the scenario
        /// explorer are updated first, and the resolution report reload is requested only when the
        /// caller asks for it. UpdateActions runs last, after the children have taken the new
        /// session.
        /// </summary>
        void Return_GenAlternativeComplete(TuningSession incomingSession, TLabControllerActions ctrlAction, bool aReturnToResolution)
        {
            if (ucCompareScenario != null) { ucCompareScenario.Return_GenAlternativeComplete(incomingSession); };
            ucSQLDetails.UpdateScenarioExplorerState(incomingSession, ctrlAction);

            if (aReturnToResolution && ucResolution != null)
            {
                ucResolution.AskForReloadReport(incomingSession);
            }
            UpdateActions(incomingSession);
        }

        /// <summary>
        /// Clears this session's processing markers when a batch is found invalid before it runs,
        /// then does the same completion update as BatchError.
        /// </summary>
        void PreBatchInvalid(TuningSession incomingSession, TLabControllerActions ctrlAction)
        {
            // BatchRunOrdering and Aborting are keyed by the session plus its scenario list, but
            // Detecting is keyed by the session alone, so each removal uses the same key shape the
            // marker was stored under.
            Concurrent(LabCommon.ToKey(incomingSession, incomingSession.ScenarioList), TLabProcessing.BatchRunOrdering, null, ConcurrentAction.Remove);
            Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.Detecting, null, ConcurrentAction.Remove);
            Concurrent(LabCommon.ToKey(incomingSession, incomingSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentAction.Remove);
            // The session-level ordering markers are removed only when no CheckBatchRunOrdering
            // marker exists for the session. While such a check is still registered, both ordering
            // markers stay in place.
            if (Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.CheckBatchRunOrdering, null, ConcurrentAction.Detect)
                == ConcurrentSearchingRtn.NotExist)
            {
                Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.SessionBatchRunOrdering, null, ConcurrentAction.Remove);
                Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.CTRSessionBatchRunOrdering, null, ConcurrentAction.Remove);
            }
            Return_ExecuteSQLCompleteUpdate(incomingSession, ctrlAction, true);
        }

        /// <summary>
        /// Unlike PreBatchInvalid, this leaves every concurrent marker untouched and only runs the
        /// completion update.
        /// </summary>
        void BatchError(TuningSession incomingSession, TLabControllerActions ctrlAction)
        {
            Return_ExecuteSQLCompleteUpdate(incomingSession, ctrlAction, true);
        }

        /// <summary>
        /// Reloads a scenario's details when its plan arrives during a multi-scenario get-plan. It
        /// acts only when the incoming session is the current one and contains a scenario that one
        /// of the open views is showing: details, the left or right side of compare, or deploy.
        /// </summary>
        void LoadDetailForFocusedScenarioWhenItsGetPlanFinishDuringMultiScenGetPlan(TuningSession incomingSession)
        {
            if (IsCurrentSessionID(incomingSession))
            {
                if (incomingSession.GetScenarioById(ucSQLDetails.ScenarioID) != null //the original scenario is just being refreshed
                    || (ucCompareScenario != null && incomingSession.GetScenarioById(ucCompareScenario.ScenarioIDLeft) != null) // the left scenario is just being refreshed
                    || (ucCompareScenario != null && incomingSession.GetScenarioById(ucCompareScenario.ScenarioIDRight) != null) // the right scenario is just being refreshed
                    || (ucSQLLabDeployPage1 != null && incomingSession.GetScenarioById(ucSQLLabDeployPage1.ScenarioID) != null) // the deploy scenario is just being refreshed
                    )
                {
                    // Only the first entry of the incoming ScenarioList is examined, and nothing
                    // happens unless its status is GetPlanDone.
                    if (incomingSession.ScenarioList[0].Status == TLabScenarioStatus.GetPlanDone)
                    {
                        // The request is a copy of the session that carries a bare Scenario
                        // holding only the finished scenario's ID. GetScenario then fetches that
                        // scenario in full.
                        TuningSession SessionJustFinished = incomingSession.CloneWithoutScenario(new Scenario(incomingSession.ScenarioList[0].ScenarioID));
                        SessionJustFinished.OmitScenarioInXML = false;
                        // The result is cast with "as", so any reply that is not a TuningSession
                        // comes back as null and nothing below runs.
                        TuningSession GetScenarioResultSession = Action_OnLabMidUI(TAction.GetScenario, TScenarioScope.All, SessionJustFinished) as TuningSession;
                        if (GetScenarioResultSession != null)
                        {

                            // Which views reload is decided against the incoming session, while
                            // the data they load comes from the fetched session.
                            if (incomingSession.GetScenarioById(ucSQLDetails.ScenarioID) != null)
                            {
                                ucSQLDetails.LoadScenarioDetail(GetScenarioResultSession, false);
                            }

                            // The CTR setup page reloads only if the CTR control exists and its
                            // selected scenario is in the incoming session.
                            if (ucCTRMain != null && incomingSession.GetScenarioById(ucCTRMain.SetupSQLPage.ScenarioID) != null)
                            {
                                ucCTRMain.SetupSQLPage.LoadScenarioDetail(GetScenarioResultSession);
                            }
                            // The fetched session is also passed to the compare, deploy and CTR
                            // plan handlers.
                            Return_GetPlan(GetScenarioResultSession);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Hands a session with new plans to each existing view that shows plans. The compare view
        /// is told the plans are actual plans (TPlanType.ActualPlan).
        /// </summary>
        void Return_GetPlan(TuningSession aSession)
        {
            if (ucCompareScenario != null) { ucCompareScenario.Return_GetPlan(aSession, TPlanType.ActualPlan); }
            if (ucSQLLabDeployPage1 != null) { ucSQLLabDeployPage1.Return_GetPlan(aSession); }
            if (ucCTRMain != null) { ucCTRMain.SetupSQLPage.Return_GetPlan(aSession); }
        }

        /// <summary>
        /// Removes eight kinds of processing marker (test run, execute, ordering, auto optimize,
        /// auto baseline, aborting, refresh and fill plan) for each scenario key in the list. Each
        /// inner list is one scenario's key.
        /// </summary>
        void RemoveConcurrentForStoppingAtPreCommand(List<List<string>> Scenarios)
        {
            Concurrent(Scenarios, TLabProcessing.CTRTestRun, null, ConcurrentAction.Remove);
            Concurrent(Scenarios, TLabProcessing.Execute, null, ConcurrentAction.Remove);
            Concurrent(Scenarios, TLabProcessing.BatchRunOrdering, null, ConcurrentAction.Remove);
            Concurrent(Scenarios, TLabProcessing.AutoOptimize, null, ConcurrentAction.Remove);
            Concurrent(Scenarios, TLabProcessing.AutoBaseline, null, ConcurrentAction.Remove);
            Concurrent(Scenarios, TLabProcessing.Aborting, null, ConcurrentAction.Remove);
            Concurrent(Scenarios, TLabProcessing.RefreshAllPlan, null, ConcurrentAction.Remove);
            Concurrent(Scenarios, TLabProcessing.FillMissingPlan, null, ConcurrentAction.Remove);
        }

        /// <summary>
        /// Docks the main lab panel to fill this control and hides the description control.
        /// ShowDesc does the reverse, swapping Visible and TabIndex between the two.
        /// </summary>
        public void ShowMainUI()
        {
            pnlSQLLabMain.Parent = this;
            pnlSQLLabMain.Dock = DockStyle.Fill;
            pnlSQLLabMain.BringToFront();
            pnlSQLLabMain.TabIndex = 1;
            pnlSQLLabMain.Visible = true;
            ucTunOptDefaultMidUI1.TabIndex = 2;
            ucTunOptDefaultMidUI1.Visible = false;
        }

        /// <summary>
        /// There is no null check here, so the compare control must already have been created, as
        /// the compare tab handler does through EnsureCompareUIExist.
        /// </summary>
        public void ShowCompareListUI()
        {
            ucCompareScenario.BringUIToFront();
        }
        public void ShowDesc()
        {
            ucTunOptDefaultMidUI1.Parent = this;
            ucTunOptDefaultMidUI1.Dock = DockStyle.Fill;
            ucTunOptDefaultMidUI1.BringToFront();
            ucTunOptDefaultMidUI1.TabIndex = 1;
            ucTunOptDefaultMidUI1.Visible = true;
            pnlSQLLabMain.TabIndex = 2;
            pnlSQLLabMain.Visible = false;
        }

        /// <summary>
        /// Leaving the CTR tab saves its settings first. The resolution report flag is then
        /// cleared, so only the resolution branch below sets it back to true.
        /// </summary>
        private void tabController_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.PrevPage == tabpageCTR)
            {
                if (ucCTRMain != null) { ucCTRMain.SaveSettings(); }
            }
            if (ucResolution != null) { ucResolution.IsReportTabSelected = false; };


            // The compare control is created on first use, then given its grid, mode-based radio
            // buttons and the session looked up by the current session ID.
            if (e.Page == tabpageCompareScenario)
            {
                EnsureCompareUIExist();

                ucCompareScenario.BringGridToFront();
                ucCompareScenario.InitRadButtonStatus(CurrentLabSession.Mode);
                TuningSession tSession = GetTuneSessionFromList(CurrentLabSession.SessionID);
                ucCompareScenario.EnterTab(tSession);
                ucCompareScenario.HandleExaData();

                // In PlanControl mode the baseline editor takes both the formatted and unformatted
                // SQL from the details editor, along with the SGA text.
                if (FCurrentSession.Mode == LabMode.PlanControl)
                {
                    FormattedUnformattedSQLUtil.AssignBothSQLText(ucCompareScenario.BaselineOriginalSQLEditor, ucSQLDetails.SQLTextScenario.MainSQLEditor);
                    ucCompareScenario.BaselineSessionSGASQLText = ucSQLDetails.SQLTextScenario.SGASQLText;
                }
            }
            else if (e.Page == tabpageSQLDetails)
            {
                ucSQLDetails.BringUIToFront();
                TuningSession tSession = GetTuneSessionFromList(CurrentLabSession.SessionID);
                ucSQLDetails.EnterTab(tSession);
                LoadOutdatedFlag(tSession, false);

                UpdateActions(tSession);

            }
            else if (e.Page == tabpageBestPractices)
            {

                EnsureBestPracticesUIExist();
                // The best-practices view gets a clone of the stored session. Its original SQL
                // text is taken from the details editor only when that editor is showing the
                // original scenario.
                TuningSession bpNewSession = GetTuneSessionFromList(CurrentLabSession.SessionID).CloneEverything();
                if (ucSQLDetails.SQLTextScenario.SelectedScenarioID == CurrentLabSession.OriginalScenario.ScenarioID)
                {
                    FormattedUnformattedSQLUtil.AssignBothSQLText(bpNewSession.OriginalScenario, ucSQLDetails.SQLTextScenario.MainSQLEditor);
                }
                ucSQLLabBP.UpdateSQLText(bpNewSession);
            }
            else if (e.Page == tabpageResolution)
            {
                EnsureResolutionUIExist();

                // In PlanControl mode the resolution report receives the baseline's formatted,
                // unformatted and SGA SQL text from the details editor before ShowReport runs.
                if (FCurrentSession.Mode == LabMode.PlanControl)
                {

                    ucResolution.BaselineSessionOriginalFormattedSQLText = FormattedUnformattedSQLUtil.GetFormattedSQL(ucSQLDetails.SQLTextScenario.MainSQLEditor);

                    ucResolution.BaselineSessionOriginalNonFormattedSQLText = FormattedUnformattedSQLUtil.GetUnformattedSQL(ucSQLDetails.SQLTextScenario.MainSQLEditor);

                    ucResolution.BaselineSessionSGASQLText = ucSQLDetails.SQLTextScenario.SGASQLText;
                }

                ucResolution.IsReportTabSelected = true;
                ucResolution.ShowReport();

            }
            else if (e.Page == tabpageDeploy)
            {
                // The deploy page is created and loaded only in PlanControl or PlanExplorer mode.
                // In any other mode, selecting this tab loads nothing.
                if (FCurrentSession.Mode == LabMode.PlanControl || FCurrentSession.Mode == LabMode.PlanExplorer)
                {
                    EnsureDeployUIExist();
                    ucSQLLabDeployPage1.CurrentSession = CurrentLabSession;
                    ucSQLLabDeployPage1.LoadAll();
                }
            }
            else if (e.Page == tabpageCTR)
            {
                EnsureCTRUIExist();
                // BeginInvoke queues LoadSession on the UI message loop, so the CTR session loads
                // after this page-changed handler has returned.
                this.BeginInvoke(new MethodInvoker(() => { ucCTRMain.LoadSession(false); }));
            }
            RefreshStatusBar(e.Page);
        }

        /// <summary>
        /// Opens session preferences for the rewrite intelligence level: OptimizeStats in
        /// SQLRewrite mode, Baseline in any other mode. On OK, the settings XML is rebuilt from the
        /// dialog, the level display is updated, and a scenario-free clone is sent to the
        /// controller to be saved.
        /// </summary>
        private void btnIntellLvRewrite_Click(object sender, EventArgs e)
        {
            if (CurrentLabSession == null) return;
            using (frmSessionPreference f = new frmSessionPreference(CurrentLabSession.Mode == LabMode.SQLRewrite ? IntelligenceType.OptimizeStats : IntelligenceType.Baseline, SessionBasedParam.FromParamsXML(CurrentLabSession.RewriteSettings)))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    CurrentLabSession.RewriteSettings = SessionBasedParam.ToParamsXML(f.DictRedirectedParams, ConstLabCommon.XML_RewriteSettings);
                    UpdateIntelligenceLevel(false);
                    this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabSaveRewriteSettings, CurrentLabSession.CloneWithoutScenario());
                }
                else if (f.OpenGlobalOptionInstead)
                {
                    // If the user asks for global options instead, only SQLRewrite and PlanControl
                    // open an options page. Other modes do nothing.
                    switch (CurrentLabSession.Mode)
                    {
                        case LabMode.SQLRewrite: ExecuteInController_Dispatcher(TLabUIActions.LabOpenOptimizeILOption, null); break;
                        case LabMode.PlanControl: ExecuteInController_Dispatcher(TLabUIActions.LabOpenBaselineILOption, null); break;
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as the rewrite button but for the Index dialog type, and the
        /// global-option path always opens the index options. Unlike the rewrite button, it does
        /// not check CurrentLabSession for null first.
        /// </summary>
        private void btnIntellLvIndex_Click(object sender, EventArgs e)
        {
            using (frmSessionPreference f = new frmSessionPreference(IntelligenceType.Index, SessionBasedParam.FromParamsXML(CurrentLabSession.RewriteSettings)))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    CurrentLabSession.RewriteSettings = SessionBasedParam.ToParamsXML(f.DictRedirectedParams, ConstLabCommon.XML_RewriteSettings);
                    UpdateIntelligenceLevel(false);
                    this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabSaveRewriteSettings, CurrentLabSession.CloneWithoutScenario());
                }
                else if (f.OpenGlobalOptionInstead)
                {
                    ExecuteInController_Dispatcher(TLabUIActions.LabOpenIndexILOption, null);
                }
            }
        }

        /// <summary>
        /// The details view's requests reuse the button handlers. Null is passed as the event args,
        /// which the handlers never read.
        /// </summary>
        private void ucSQLDetails_ShowOptimizeIL(object sender, EventArgs e)
        {
            btnIntellLvRewrite_Click(sender, null);
        }

        private void ucSQLDetails_ShowIndexIL(object sender, EventArgs e)
        {
            btnIntellLvIndex_Click(sender, null);
        }

        /// <summary>
        /// Layout is suspended across the whole control while the children load. BP and deploy
        /// layouts load only for the GridLayoutPlusLabMode scope, while details, compare and CTR
        /// load for every scope.
        /// </summary>
        public void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            TCommon.SuspendLayoutCascade(this);

            if (ucSQLDetails != null) { ucSQLDetails.LoadLayout(aScope); }
            if (ucCompareScenario != null) { ucCompareScenario.LoadLayout(aScope); }
            if (aScope == TLabSaveLoadLayoutScope.GridLayoutPlusLabMode)
            {

                if (ucSQLLabBP != null) { ucSQLLabBP.LoadLayout(aScope); }
                if (ucSQLLabDeployPage1 != null) { ucSQLLabDeployPage1.LoadLayout(); }

            }

            if (ucCTRMain != null) { ucCTRMain.LoadLayout(aScope); }




            TCommon.ResumeLayoutCascade(this);
        }

        /// <summary>
        /// Matches LoadLayout scope for scope, but without suspending layout, since nothing is
        /// redrawn.
        /// </summary>
        public void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            if (ucSQLDetails != null) { ucSQLDetails.SaveLayout(aScope); }
            if (ucCompareScenario != null) { ucCompareScenario.SaveLayout(aScope); }
            if (aScope == TLabSaveLoadLayoutScope.GridLayoutPlusLabMode)
            {
                if (ucSQLLabBP != null) { ucSQLLabBP.SaveLayout(aScope); }
                if (ucSQLLabDeployPage1 != null) { ucSQLLabDeployPage1.SaveLayout(); }
            }
            if (ucCTRMain != null) { ucCTRMain.SaveLayout(aScope); }
        }
        /// <summary>
        /// Resets the stored default layouts of every child view type and of the index-generation
        /// and bind-variable forms. It is static, so no instance is needed.
        /// </summary>
        public static void ResetDefaultLayout()
        {

            ucSQLLabSQLDetails.ResetDefaultLayout();
            ucSQLLabCompareScenario.ResetDefaultLayout();
            ucSQLabBestPractices.ResetDefaultLayout();
            ucSQLLabDeployPage.ResetDefaultLayout();

            frmIndexGeneration.ResetDefaultLayout();
            ucCTRMain.ResetDefaultLayout();
            frmBindVariablesForJob.ResetDefaultLayout(TOracleCommon.Layouts.TLayouts_ucSQLQueue_BindVariable);
        }


        #region ucLabBaseUI.ILabStatusBarShowable Members

        /// <summary>
        /// When the CTR control is not the selected one, the text counts rows in the scenario
        /// explorer grid. For example, 3 rows use the multiple-scenario format filled with 3, 1 row
        /// uses the single format, and 0 rows give an empty string. When CTR is selected, its own
        /// text is returned.
        /// </summary>
        public string GetStatusText()
        {
            if (FCurrentSession != null)
            {
                int iTotalRows = 0; string text = string.Empty;
                if (!IsCurrentlySelectedUC(ucCTRMain))
                {
                    iTotalRows = ucSQLDetails.ScenarioExplorerGrid.ScenarioExplorerGridView.DataRowCount;
                    if (iTotalRows == 0) return string.Empty;
                    //This is scenario
                    text = iTotalRows > 1 ? rcQueueCommon.StatusText_ScenarioMultiple : rcQueueCommon.StatusText_ScenarioSingle;
                    return string.Format(text, iTotalRows);
                }
                else
                {
                    return ucCTRMain.GetStatusText();
                }
            }
            else return string.Empty;
        }

        #endregion

        /// <summary>
        /// Holds the current session ID as the only element, or is empty when there is no session.
        /// A new list is built on each read.
        /// </summary>
        public List<string> KeyOfUpperLevelForConcurrentCounting
        {
            get
            {
                List<string> list = new List<string>(0);
                if (CurrentLabSession != null)
                {
                    list.Add(CurrentLabSession.SessionID);
                }
                return list;
            }
        }

        #region

        /// <summary>
        /// Stores the text under the given key in any case. The visible bar changes only if the
        /// sender is the control of the selected tab.
        /// </summary>
        internal void SetStatusText(object senderUI, List<string> aKey, string text)
        {
            LabBaseUI.StoreStatusCustomText(aKey, text);
            RefreshStatusBar(senderUI);
        }

        internal void RefreshStatusBar(object senderUI)
        {
            if (IsCurrentlySelectedUC(senderUI))
            {
                LabBaseUI.RefreshStatusBar();
            }
        }

        /// <summary>
        /// This is user control on this tab, or this is the first level user control based on Labmode
        /// </summary>
        private bool IsCurrentlySelectedUC(object senderUI)
        {
            // Each nested condition passes control down only when its tab/control pair does not
            // match. Any matching pair skips the rest and reaches return true. For example, with
            // the resolution tab selected and a ucSQLLabResolution sender, the first test passes
            // and the second fails, so true is returned. Any other sender or object, such as a tab
            // page, ends at the CTR test and gives false unless it is the CTR pair.
            if (tabController.SelectedTabPage != tabpageCompareScenario || !(senderUI is ucSQLLabCompareScenario))
                if (tabController.SelectedTabPage != tabpageResolution || !(senderUI is ucSQLLabResolution))
                    if (tabController.SelectedTabPage != tabpageSQLDetails || !(senderUI is ucSQLLabSQLDetails))
                        if (tabController.SelectedTabPage != tabpageBestPractices || !(senderUI is ucSQLabBestPractices))
                            if (tabController.SelectedTabPage != tabpageDeploy || !(senderUI is ucSQLLabDeployPage))
                                return tabController.SelectedTabPage == tabpageCTR && senderUI is ucCTRMain
                                    ? true : false;
            return true;
        }

        #endregion
        #region scenario handle methods
        /// <summary>
        /// Splits the scenarios of Original into three scenario-free clones: go on, error, and to
        /// be aborted. Each scenario lands in exactly one of them. With aScreenIndexOnly set,
        /// scenarios that have no index go straight to go-on without screening.
        /// </summary>
        internal void ScreenSessionToGoOn(TuningSession Original, bool aScreenIndexOnly, bool ignoreError, out TuningSession SessionOfScenarioToGoOn, out TuningSession SessionOfScenarioWithError, out TuningSession SessionOfScenarioToBeAborted)
        {
            SessionOfScenarioToBeAborted = Original.CloneWithoutScenario();
            SessionOfScenarioToGoOn = Original.CloneWithoutScenario();
            SessionOfScenarioWithError = Original.CloneWithoutScenario();
            foreach (Scenario s in Original.ScenarioList)
            {
                if (!aScreenIndexOnly || Original.HasIndex(s.ScenarioID))
                {
                    ScreenAbortedOrErrorScenario(Original, SessionOfScenarioToGoOn, SessionOfScenarioWithError, SessionOfScenarioToBeAborted, s, ignoreError);
                }
                else
                {
                    SessionOfScenarioToGoOn.AddScenario(s);
                }
            }
        }

        private void ScreenAbortedOrErrorScenario(TuningSession Original, TuningSession SessionOfScenarioToGoOn, TuningSession SessionOfScenarioWithError, TuningSession SessionOfScenarioToBeAborted, Scenario s, bool ignoreError)
        {
            // Error statuses are checked before the abort check, so a scenario in error is never
            // tested against the aborting markers. With ignoreError set, every scenario goes to
            // the abort check.
            if (!ignoreError)
            {
                if (StatusUtil.IsGetPlanEndWithoutPlan(s.Status)
                || s.Status == TLabScenarioStatus.ConnectError
                || s.Status == TLabScenarioStatus.DetectingBindVarsError
                )
                {
                    SessionOfScenarioWithError.AddScenario(s); return;
                }
            }

            // The abort check uses ConcurrentAction.BothAndRemove. A scenario that fails the check
            // continues in the go-on session.
            if (LabCommon.AlreadyAbortingAccordingToConcurrent(new TConcurrentManipulation(LabBaseUI.ConcurrentManipulationWithCounting), Original, s, ConcurrentAction.BothAndRemove))
            {
                SessionOfScenarioToBeAborted.AddScenario(s);
            }
            else
            {
                SessionOfScenarioToGoOn.AddScenario(s);
            }
        }
        #endregion
        #region private concurrent method
        /// <summary>
        /// Overload for a list of scenario keys. Each call wraps
        /// LabBaseUI.ConcurrentManipulationWithCounting in a new TConcurrentManipulation delegate.
        /// </summary>
        ConcurrentSearchingRtn Concurrent(List<List<string>> keys, object action, object status, ConcurrentAction ConcurrentAction)
        {
            return LabCommon.Concurrent(new TConcurrentManipulation(LabBaseUI.ConcurrentManipulationWithCounting), keys, action, status, ConcurrentAction);
        }
        /// <summary>
        /// Overload for a single key, such as a session-level key from LabCommon.ToKey(session).
        /// </summary>
        ConcurrentSearchingRtn Concurrent(List<string> aKey, object action, object status, ConcurrentAction ConcurrentAction)
        {
            return LabCommon.Concurrent(new TConcurrentManipulation(LabBaseUI.ConcurrentManipulationWithCounting), aKey, action, status, ConcurrentAction);
        }
        #endregion
        /// <summary>
        /// Refreshes the mode caption, tab tooltips and intelligence-level buttons from the current
        /// session. It does nothing when there is no session.
        /// </summary>
        private void UpdateUIComponent()
        {
            if (FCurrentSession != null)
            {
                // Best practices are shown only when the global option is on and the session is in
                // SQLRewrite mode.
                ShowHideBestPractices(TParaPrac.Instance.ShowBestPractice.Value && FCurrentSession.Mode == LabMode.SQLRewrite);
                edtSessionModeText.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.barLeft.Visible = true;
                btnIntellLvRewrite.Visible = true;
                btnIntellLvIndex.Visible = FCurrentSession.Mode == LabMode.SQLRewrite || FCurrentSession.Mode == LabMode.None;
                // This later assignment decides the rewrite button's visibility: it is hidden only
                // in PlanExplorer. The index button shows in SQLRewrite mode and in LabMode.None.
                btnIntellLvRewrite.Visible = FCurrentSession.Mode != LabMode.PlanExplorer;
                switch (FCurrentSession.Mode)
                {
                    case LabMode.SQLRewrite:
                        edtSessionModeText.Caption = rcLabCommon.SessionMode_SQLRewrite;
                        tabHeaderSQLDetails.Tooltip = rcSQLLabMidUI.DetailsOfTheOriginalSQLAndAlternatives;
                        tabHeaderCompare.Tooltip = rcSQLLabMidUI.CompareAlternatives;
                        break;
                    case LabMode.PlanControl:
                        edtSessionModeText.Caption = rcLabCommon.SessionMode_PlanControl;

                        tabHeaderSQLDetails.Tooltip = rcSQLLabMidUI.DetailsOfTheOriginalSQLAndPlans;
                        tabHeaderCompare.Tooltip = rcSQLLabMidUI.ComparePlans;
                        break;
                    case LabMode.PlanExplorer:
                        edtSessionModeText.Caption = rcLabCommon.SessionMode_PlanExplorer;
                        tabHeaderSQLDetails.Tooltip = rcSQLLabMidUI.DetailsOfTheOriginalSQLAndPlans;
                        tabHeaderCompare.Tooltip = rcSQLLabMidUI.ComparePlans;
                        break;
                    // For a session with no mode, the caption follows the default mode for new
                    // tuning sessions, and the tooltips are left unchanged.
                    default:
                        switch (TParaQueue.Instance.DefaultCreateTuningSessionMode)
                        {
                            case LabMode.PlanExplorer:
                                edtSessionModeText.Caption = rcLabCommon.SessionMode_PlanExplorer;
                                break;
                            case LabMode.PlanControl:
                                edtSessionModeText.Caption = rcLabCommon.SessionMode_PlanControl;
                                break;
                            case LabMode.SQLRewrite:
                                edtSessionModeText.Caption = rcLabCommon.SessionMode_SQLRewrite;
                                break;
                        }
                        break;
                }
                // Sessions that come from the SQLTune module get both intelligence buttons, the
                // schema combo and the connect button disabled.
                btnIntellLvIndex.Enabled = (this.FCurrentSession.FromProductModule != TBaseCommon.ProductModule.SQLTune);
                btnIntellLvRewrite.Enabled = (this.FCurrentSession.FromProductModule != TBaseCommon.ProductModule.SQLTune);
                comboBoxEditSchema.Enabled = !(this.FCurrentSession.FromProductModule == TBaseCommon.ProductModule.SQLTune);
                btnConnect.Enabled = !(this.FCurrentSession.FromProductModule == TBaseCommon.ProductModule.SQLTune);
            }

        }
        /// <summary>
        /// The Deploy header is shown and enabled only in PlanControl mode and the FixPlan header
        /// only in PlanExplorer mode, while the deploy page stays visible in both modes.
        /// </summary>
        private void ToggleDeployTab()
        {
            if (FCurrentSession != null)
            {
                tabHeaderDeploy.PageVisible = FCurrentSession.Mode == LabMode.PlanControl;
                tabHeaderDeploy.PageEnabled = FCurrentSession.Mode == LabMode.PlanControl;
                tabHeaderFixPlan.PageVisible = FCurrentSession.Mode == LabMode.PlanExplorer;
                tabHeaderFixPlan.PageEnabled = FCurrentSession.Mode == LabMode.PlanExplorer;

                tabpageDeploy.PageVisible = ((FCurrentSession.Mode == LabMode.PlanControl)
                                            || (FCurrentSession.Mode == LabMode.PlanExplorer));
            }
        }


        /// <summary>
        /// Replaces the focused session and redraws everything that depends on it. Details updates
        /// are batched between BeginUpdate and EndUpdate. The old mode is captured before the swap
        /// so layouts can be saved and reloaded when the mode changes.
        /// </summary>
        private void ForceLoadSession(TuningSession ts)
        {
            if (ts != null)
            {
                if (ucSQLDetails != null) { ucSQLDetails.BeginUpdate(); }
                LabMode m = LabMode.None;
                if (CurrentLabSession != null)
                {
                    m = CurrentLabSession.Mode;
                    if (ucCTRMain != null) { ucCTRMain.SaveSettings(); }
                }
                CurrentLabSession = ts;
                // The mode-related layout is saved after CurrentLabSession is replaced but before
                // any child receives the new session. It is loaded again further down, once the
                // children are updated.
                if (m != CurrentLabSession.Mode)
                {
                    SaveLayout(TLabSaveLoadLayoutScope.LabModeRelatedOnly);
                    //if it's the changing of mode, saved layout based on mode/primary
                }
                UpdateUIComponent();

                // The session is looked up by GroupID. If none is found, only the caption and
                // buttons change and no tab or child view is updated.
                TuningSession tSession = GetTuneSessionFromList(CurrentLabSession.GroupID);
                if (tSession != null)
                {
                    RefreshConnectionStatus(tSession);
                    //Take a snapshot
                    XtraTabPage sel = tabHeaderControl.SelectedTabPage;
                    XtraTabPage tabToPage = null;
                    XtraTabPage tabPageOfSelectedSession;
                    // The tab is the one remembered for this SessionID, or SQL details when none
                    // is remembered. A PlanControl session that may not enter the deploy baseline
                    // tab is sent to SQL details instead. If the SessionID is blank, tabToPage
                    // stays null.
                    if (!string.IsNullOrWhiteSpace(tSession.SessionID))
                    {
                        DictTabHeader.TryGetValue(tSession.SessionID, out tabPageOfSelectedSession);
                        if (tabPageOfSelectedSession != null)
                        {
                            tabToPage = tabPageOfSelectedSession;
                        }
                        else
                        {
                            tabToPage = this.tabHeaderSQLDetails;
                        }
                        if (tSession.Mode == LabMode.PlanControl
                            && tabToPage == tabHeaderDeploy
                            && !this.CanEnterDeployBaselineTab(tSession, false))
                        {
                            tabToPage = this.tabHeaderSQLDetails;
                        }
                    }

                    // ToggleDeployTab runs before the Deploy header is selected so its visibility
                    // is set first. For any other tab it runs after the selection.
                    if (tabToPage == tabHeaderDeploy)
                    {
                        ToggleDeployTab();
                    }

                    tabHeaderControl.SelectedTabPage = tabToPage;

                    if (tabToPage != tabHeaderDeploy)
                    {
                        ToggleDeployTab();
                    }
                    bool bIsSelectedTabChanged = !(tabHeaderControl.SelectedTabPage == sel);

                    #region other session related display in toggled tab
                    if (ucSQLLabDeployPage1 != null) { ucSQLLabDeployPage1.CurrentSession = CurrentLabSession; }
                    if (ucSQLDetails != null) { ucSQLDetails.ForceLoadSession(tSession); } //This is to set another session on the same scenario explorer grid
                    if (ucCompareScenario != null) { ucCompareScenario.ForceLoadSession(tSession); }
                    if (ucSQLLabBP != null) { ucSQLLabBP.ForceLoadSession(tSession); }
                    if (ucResolution != null) { ucResolution.ChangeFocusedSession(); }
                    #endregion

                    #region toggled tab

                    // The CTR control reloads here only if it is the selected control and the
                    // header tab did not change. Layout stays suspended from this load until after
                    // the mode layout has been reloaded.
                    bool CTRSelectedAndSessionChanged = ucCTRMain != null && IsCurrentlySelectedUC(ucCTRMain) && !bIsSelectedTabChanged;//used in this branch
                    if (CTRSelectedAndSessionChanged)
                    {
                        TCommon.SuspendLayoutCascade(this);
                        ucCTRMain.LoadSession(true);
                    }
                    #endregion
                    if (m != CurrentLabSession.Mode)
                    {
                        LoadLayout(TLabSaveLoadLayoutScope.LabModeRelatedOnly);
                        //if it's the changing of mode, saved layout based on mode/primary
                    }

                    if (CTRSelectedAndSessionChanged)
                    {
                        TCommon.ResumeLayoutCascade(this);
                    }

                    // The status bar is updated last, after every child has the new session.
                    LabBaseUI.UpdateStatusBarAfterUISwitched(this);
                }
                if (ucSQLDetails != null) { ucSQLDetails.EndUpdate(); }

            }
        }

        /// <summary>
        /// Reloads only when there is no current session or the group changes, so refocusing the
        /// same group keeps all views as they are. The outgoing session's AvailableIndex is cleared
        /// before the switch.
        /// </summary>
        private void ChangeFocusSession(TuningSession ts)
        {
            if (ts != null)
            {
                TuningSession tSession = ts;
                if (CurrentLabSession == null || CurrentLabSession.GroupID != tSession.GroupID)
                {
                    if (CurrentLabSession != null) { CurrentLabSession.AvailableIndex.Clear(); }
                    ForceLoadSession(tSession);
                }
            }
        }

    }
}
