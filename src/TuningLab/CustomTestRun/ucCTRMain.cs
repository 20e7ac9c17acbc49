/*
 * Hosts the four test-run pages (SQL selection, bind values, wizard, results) and shows exactly
 * one of them, chosen from the stage stored in the current session's CustomTestRun data.
 * GetCurrentStage and most handlers go through EnsureSessionInit first, which loads that data from
 * the main side or creates it, so CustomTestRun is non-null afterwards. Buttons and top-bar links
 * compute a new stage, persist it with SaveStage and then call Navigate, which saves the outgoing
 * page, shows and loads the new one and calls Endisable to refresh links, the warning bar and
 * button visibility. Return_ methods receive replies to CallMain requests and forward them to the
 * child pages. Editing a finished run is guarded by a concurrency marker and a snapshot that a
 * later commit or rollback resolves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    public partial class ucCTRMain : ucCTRBase
    {
        /// <summary>
        /// Last IsExaData value seen by HandleExaData; the child pages are told only when it
        /// differs, so a first call with true notifies them and a first call with false does not.
        /// </summary>
        private bool PrevExadata = false;

        /// <summary>
        /// Both fonts are shared by every link; EndisableCore swaps between them and assigns only
        /// when the font actually differs.
        /// </summary>
        private readonly Font LinkBold = new Font(TCommon.DefaultFont.Name, 8.5f, FontStyle.Bold);
        private readonly Font LinkNormal = new Font(TCommon.DefaultFont.Name, 8.5f, FontStyle.Regular);
        /// <summary>
        /// Top-bar links in the order Init defines them; each link's Tag holds the CTRPage it leads
        /// to.
        /// </summary>
        private List<DevExpressHyperLinkEdit> Links = new List<DevExpressHyperLinkEdit>();

        /// <summary>
        /// Set by the private Navigate to the page just shown; SaveSettings, GetStatusText and the
        /// link highlight read it, and it stays null until the first navigation.
        /// </summary>
        internal ucCTRBase CurrPage { get; set; }

        public ucCTRSetupSQL SetupSQLPage
        {
            get
            {
                return ucCTRSetupSQL1;
            }
        }

        public ucCTRSetupBind SetupBindPage
        {
            get
            {
                return ucCTRSetupBind1;
            }
        }

        public ucCTRResultMain ResultPage
        {
            get
            {
                return ucCTRResultMain1;
            }
        }

        public ucScenarioExplorerGrid ScenarioGrid
        {
            get
            {
                return ucCTRSetupSQL1.ScenarioExplorerGrid;
            }
        }

        public static int ScenarioID{ get; set; }

        public ucCTRMain()
        {
            InitializeComponent();
            // Init wires up session-dependent handlers and resources, so it is skipped when
            // DesignMode reports true.
            if (!DesignMode)
            {
                Init();
            }
        }
        
        #region Init

        private void Init()
        {
            // Registers this instance in the static CTRMain slot of ucCTRBase, so the value is
            // shared by all pages and replaced by the most recently constructed host.
            ucCTRBase.CTRMain = this;

            DevExpressGridView ScenarioExplorerGridView = SetupSQLPage.ScenarioExplorerGrid.ScenarioExplorerGridView;

            // Any edit in the scenario grid, such as ticking an alternative, re-evaluates which
            // links and buttons are available.
            ScenarioExplorerGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(ScenarioExplorerGridView_CellValueChanged);

            this.picMsg.Image = SystemIcons.Information.ToBitmap();

            // The call order fixes the link order in flpLinks, SQL then Bind then Wizard; no link
            // is defined for the result page.
            DefineLink(rcCTR.Main_TopBar_SelectAlternatives, CTRPage.SQL);
            DefineLink(rcCTR.Main_TopBar_DefineBindValues, CTRPage.Bind);
            DefineLink(rcCTR.Main_TopBar_FinishSetup, CTRPage.Wizard);

            Endisable();
        }

        private void ScenarioExplorerGridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            Endisable();
        }

        private void DefineLink(string text, CTRPage page)
        {
            // A ">" arrow label is added only before the second and later links, so three links
            // give the sequence link > link > link.
            if (Links.Count > 0)
            {
                LabelControl arrow = new LabelControl();

                arrow.Anchor = AnchorStyles.Left;
                arrow.ForeColor = System.Drawing.Color.White;
                arrow.Text = ">";

                flpLinks.Controls.Add(arrow);
            }

            DevExpressHyperLinkEdit link = new DevExpressHyperLinkEdit();

            link.InnerLable.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            link.AutoSize = true;
            link.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            link.BackColor = System.Drawing.Color.Transparent;
            link.ShowUnderLineWhenEdit = false;
            link.FontLineStyle = TFontLineStyle.NoLine;

            link.Text = text;
            link.Tag = page;
            link.UseParentColorIfTransparent = false;

            link.OpenLink += link_OpenLink;
            flpLinks.Controls.Add(link);

            Links.Add(link);
        }
        #endregion Init
        #region OpenLink

        /// <summary>
        /// Forward clicks (target page greater than the current stage's page) go through the Go
        /// handlers so their validation still runs; clicks on the same or an earlier page go
        /// through the Back handlers. For example, on Bind, the Wizard link calls
        /// btnGoSetupWizard_Click, the SQL link calls btnBackSetupSQL_Click, and the Bind link
        /// re-runs btnBackSetupBind_Click. The comparison treats CTRPage values as ordered.
        /// </summary>
        void link_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
            {
                DevExpressHyperLinkEdit link = sender as DevExpressHyperLinkEdit;
                if (link != null)
                {
                    CTRPage page = (CTRPage)link.Tag;
                    if (CTRStageUtil.GetPage(GetCurrentStage()) < page)
                    {
                        switch (page)
                        {
                            case CTRPage.Bind: btnGoSetupBind_Click(null, null); break;
                            case CTRPage.Wizard: btnGoSetupWizard_Click(null, null); break;
                        }
                    }
                    else
                    {
                        switch (page)
                        {
                            case CTRPage.SQL: btnBackSetupSQL_Click(null, null); break;
                            case CTRPage.Bind: btnBackSetupBind_Click(null, null); break;
                        }
                    }
                }

                // Marked handled only when CTR data exists, which stops the editor from trying to
                // open the link text itself.
                e.Handled = true;
            }
        }
        #endregion OpenLink
        #region Endisable


        internal override void Endisable()
        {
            ConciseInvoke.Call(EndisableCore);
        }

        /// <summary>
        /// Rebuilds link state, the warning bar and button visibility from the current stage;
        /// layout is suspended for the whole pass and resumed before the progress bar is updated.
        /// </summary>
        private void EndisableCore()
        {
            TCommon.SuspendLayoutCascade(this);

            CTRStage CurrStage = GetCurrentStage();
            // This local shadows the CurrPage property: it is derived from the stored stage and is
            // the page asked for its warning and refreshed at the end, while the highlight test
            // below uses this.CurrPage, the page last shown by Navigate.
            ucCTRBase CurrPage = CTRMainPagesToControl(CurrStage);

            foreach (DevExpressHyperLinkEdit link in Links)
            {
                CTRPage TargetPage = (CTRPage)link.Tag;

                // A link is enabled exactly when CanGo allows moving to its page from the current
                // stage.
                link.Enabled = CanGo(TargetPage);

                Font font = null;

                // The link of the page now shown is drawn bold and yellow; every other link normal
                // and white.
                if (this.CurrPage == CTRMainPagesToControl(TargetPage))
                {
                    font = LinkBold;
                    link.ForeColor = Color.FromArgb(255, 242, 0);
                }
                else
                {
                    font = LinkNormal;
                    link.ForeColor = Color.White;
                }
                // Assigning only on change avoids a font reset and relayout on every refresh.
                if (!link.Font.Equals(font))
                {
                    link.Font = font;
                }

                link.UnderLineForeColor = System.Drawing.Color.Transparent;
                link.Refresh();
                link.Update();
            }

            // In read-only mode the bar shows a fixed message with a link; clicking it is handled
            // by rchWarning_LinkClicked, which tries to switch into edit mode.
            if (CTRStageUtil.GetMode(CurrStage) == CTRMode.ReadOnly)
            {
                string msg = rcCTR.Main_YellowBar_ReadOnly_Mode;

                // The Tag caches the message last written, so the rich text is cleared and
                // reformatted only when the message changes.
                if (rchWarning.Tag as string != msg)
                {
                    rchWarning.Clear();
                    rchWarning.RtfFormatWithLink(RTF.WrapInHeader(msg)
                        , new RichEditLink(rcCTR.Warning_Here, String.Empty));

                    rchWarning.Tag = msg;
                }
            }
            else
            {
                // Outside read-only mode the page for the current stage writes its own warning, if
                // any, into rchWarning.
                CurrPage.GetWarning(rchWarning);
            }

            // The yellow bar is hidden whenever the warning text is empty or whitespace.
            pnlWarning.Visible = !String.IsNullOrWhiteSpace(rchWarning.Text);

            // Finish Review appears only in read-only mode and Discard Changes only in edit mode;
            // other modes show neither, and the separator below is hidden with them.
            btnFinishReview.Visible = CTRStageUtil.GetMode(CurrStage) == CTRMode.ReadOnly;
            btnDiscardChanges.Visible = CTRStageUtil.GetMode(CurrStage) == CTRMode.Edit;

            // Per page: SQL shows Go Bind; Bind shows Back SQL and Go Wizard; Wizard shows Back
            // Bind and Go Result.
            btnGoSetupBind.Visible = CTRStageUtil.GetPage(CurrStage) == CTRPage.SQL;
            lblSeparator.Visible = btnDiscardChanges.Visible || btnFinishReview.Visible;
            btnBackSetupSQL.Visible = btnGoSetupWizard.Visible = CTRStageUtil.GetPage(CurrStage) == CTRPage.Bind;
            btnBackSetupBind.Visible = btnGoResult.Visible = CTRStageUtil.GetPage(CurrStage) == CTRPage.Wizard;

            // The result stage hides both the top link bar and the button strip, so leaving it
            // relies on controls inside the result page.
            pnlTop.Visible = flpButtons.Visible = CurrStage != CTRStage.Result;

            btnGoSetupBind.Enabled = CanGo(CTRPage.Bind);
            btnGoSetupWizard.Enabled = CanGo(CTRPage.Wizard);
            btnGoResult.Enabled = CanGo(CTRPage.Result);

            // The host state is settled before the current page refreshes its own controls.
            CurrPage.Endisable();

            TCommon.ResumeLayoutCascade(this);

            LabMain.UpdateProgressBar();
        }

        /// <summary>
        /// CanNext is the validation result for the target page: SQL always passes, Bind and Wizard
        /// pass unchecked in read-only mode, and Result never passes in read-only mode, so Go
        /// Result stays disabled there. The return parses as (CanNext &amp;&amp; delta &lt;= 1) ||
        /// delta &lt;= 0: the current and earlier pages are always reachable, the next page only
        /// when CanNext holds, and a page two or more ahead never, e.g. a delta of 2 returns false
        /// even when CanNext is true.
        /// </summary>
        private bool CanGo(CTRPage TargetPage)
        {
            EnsureSessionInit();

            bool CanNext = false;
            CTRStage CurrStage = GetCurrentStage();
            switch (TargetPage)
            {
                case CTRPage.SQL: CanNext = true; break;
                case CTRPage.Bind: CanNext = CTRStageUtil.GetMode(CurrStage) != CTRMode.ReadOnly ? ucCTRSetupSQL1.CanNextStage() : true; break;
                case CTRPage.Wizard: CanNext = CTRStageUtil.GetMode(CurrStage) != CTRMode.ReadOnly ? ucCTRSetupBind1.CanNextStage() : true; break;
                case CTRPage.Result: CanNext = CTRStageUtil.GetMode(CurrStage) != CTRMode.ReadOnly ? ucCTRSetupWizard1.CanNextStage() : false; break;
            }

            int delta = ((int)TargetPage) - ((int)CTRStageUtil.GetPage(CurrStage));
            return CanNext && delta <= 1 || delta <= 0;
        }

        /// <summary>
        /// EnsureSessionInit runs first so CustomTestRun is non-null here; it requires
        /// CurrentSession itself to be set.
        /// </summary>
        private CTRStage GetCurrentStage()
        {
            EnsureSessionInit();
            return this.CurrentSession.CustomTestRun.Stage;
        }

        #endregion Endisable

        #region LoadSession

        /// <summary>
        /// Does nothing without a valid session. A session that IsShowBlank judges empty gets the
        /// description panel in front; otherwise the main panel is raised and the page for the
        /// stored stage is loaded.
        /// </summary>
        internal override void LoadSession(bool reload)
        {
            if (IsCurrentSessionValid())
            {
                EnsureSessionInit();

                if (IsShowBlank())
                {
                    pnlDesc.BringToFront();
                    pnlDesc.Visible = true;
                }
                else
                {
                    pnlMain.BringToFront();
                    CTRStage page = DecidePage(CurrentSession);
                    if (page != CTRStage.Invalid)
                    {
                        Navigate(CTRMainPagesToControl(page), reload);
                    }
                }
                Endisable();
            }
        }

        /// <summary>
        /// Lazily loads the test-run data through Lab_CTRLoadStage using a clone without scenarios;
        /// when the reply is null or has no data, a fresh CTRSessionData is created instead. An
        /// Invalid stage is then replaced by Brandnew_SelectAlternatives through SaveStage, so
        /// callers can read the stage right after this call.
        /// </summary>
        protected override void EnsureSessionInit()
        {
            if (CurrentSession.CustomTestRun == null)
            {
                TuningSession sess = CallMain(TLabUItoUIActions.Lab_CTRLoadStage, CurrentSession.CloneWithoutScenario()) as TuningSession;
                
                if (sess != null)
                {
                    CurrentSession.CustomTestRun = sess.CustomTestRun;
                }

                CurrentSession.CustomTestRun = CurrentSession.CustomTestRun ?? new CTRSessionData();
            }

            if (CurrentSession.CustomTestRun.Stage == CTRStage.Invalid)
            {
                SaveStage(CTRStage.Brandnew_SelectAlternatives);
            }
        }

        #endregion LoadSession

        #region Navigate

        /// <summary>
        /// SaveSettings runs while CurrPage still refers to the page being left, so that page's
        /// edits are saved before CurrPage is switched to arg.
        /// </summary>
        private void Navigate(ucCTRBase arg, bool reload)
        {
            SaveSettings();

            TCommon.SuspendLayoutCascade(this);

            arg.BringToFront();
            arg.Visible = true;

            CurrPage = arg;
            // Several stages map to the same control, so each control other than arg is hidden,
            // possibly more than once, and stages with no control are skipped.
            foreach (CTRStage stage in TCommon.EnumValues<CTRStage>())
            {
                ucCTRBase tabPage = CTRMainPagesToControl(stage);
                if (tabPage != null && tabPage != arg)
                {
                    tabPage.Visible = false;
                }
            }
            flpLinks.Focus(); // 必须在load之前

            // The page loads before Endisable so link and button availability reflect the freshly
            // loaded page.
            arg.LoadSession(reload);
            Endisable();

            TCommon.ResumeLayoutCascade(this);
        }

        /// <summary>
        /// Will determine stage by using arguement arg
        /// Same as SaveStage + Navigate
        /// </summary>
        /// <param name="arg"></param>
        public void Navigate(CTRStage arg)
        {
            EnsureSessionInit();
            SaveStage(arg);
            Navigate(CTRMainPagesToControl(arg), false);
        }

        /// <summary>
        /// Returns null for any page value without a control here.
        /// </summary>
        private ucCTRBase CTRMainPagesToControl(CTRPage arg)
        {
            switch (arg)
            {
                case CTRPage.SQL: return ucCTRSetupSQL1;
                case CTRPage.Bind: return ucCTRSetupBind1;
                case CTRPage.Wizard: return ucCTRSetupWizard1;
                case CTRPage.Result: return ucCTRResultMain1;
                default: return null;
            }
        }

        private ucCTRBase CTRMainPagesToControl(CTRStage arg)
        {
            return CTRMainPagesToControl(CTRStageUtil.GetPage(arg));
        }

        /// <summary>
        /// Falls back to Brandnew_SelectAlternatives when there is no test-run data or its stage is
        /// Invalid, so it never returns Invalid.
        /// </summary>
        private CTRStage DecidePage(TuningSession sess)
        {
            CTRStage page = CTRStage.Brandnew_SelectAlternatives;

            if (sess.CustomTestRun != null && sess.CustomTestRun.Stage != CTRStage.Invalid)
            {
                page = sess.CustomTestRun.Stage;
            }

            return page;
        }
        
        #endregion Navigate

        #region IsShowBlanck

        /// <summary>
        /// The blank description is shown only when all three hold: at most one scenario, no stage
        /// past Brandnew_SelectAlternatives, and no SQL text in the original scenario. For example,
        /// one scenario at Brandnew_SelectAlternatives whose original SQL is empty gives true;
        /// adding a second scenario gives false.
        /// </summary>
        private bool IsShowBlank()
        {
            if (CurrentSession.ScenarioList.Count > 1)
            {
                return false;
            }
            if (CurrentSession.CustomTestRun != null && CurrentSession.CustomTestRun.Stage > CTRStage.Brandnew_SelectAlternatives)
            {
                return false;
            }
            if (IsOriginalScenarioHasSQLText())
            {
                return false;
            }

            return true;
        }

        private bool IsOriginalScenarioHasSQLText()
        {
            if (CurrentSession != null)
            {
                // Asks the main side for scenario 0 through a clone carrying a new Scenario(0),
                // then checks the reply's OriginalScenario for non-whitespace text from
                // EitherSQLText; a null reply counts as no text.
                TuningSession sess = CallMain(TLabUItoUIActions.Lab_GetScenario, CurrentSession.CloneWithoutScenario(new Scenario(0))) as TuningSession;

                return (sess != null) && sess.OriginalScenario != null && !String.IsNullOrWhiteSpace(sess.OriginalScenario.EitherSQLText());
            }
            return false;
        }

        #endregion IsShowBlanck

        private void ucCTRMain_Load(object sender, EventArgs e)
        {
            // The help file and topic are applied across the whole control tree, so F1 on any
            // child shows the same topic.
            helpProvider1.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(helpProvider1, this, HelpTopics.SQLRE_CUS_DIFFERENTBIND);

            string desc = rcCTR.Main_Desc_TheTestRunDifferentBindValuesFeatureAllowsYouToSelectOneOrMoreAlternativesFromTheSQLDetailsPageToTestRunUsingDifferentSetsOfBindValuesToUseThisFeatureYouNeedToHaveAtLeastOneAlternativeThatContainsBindVariablesPleaseVisit0ToOptimizeASQLStatementWithBindVariablesOnceYouHaveSomeAlternativesThatYouWantToTestRunTheirPerformanceForDifferentSetsOfBindValuesComeBackHereToSelectThem;

            // The description is wrapped in an RTF header and given the SQL Details link;
            // rtfDesc_LinkClicked handles clicks on it.
            rtfDesc.RtfFormatWithLink(RTF.WrapInHeader(desc), new RichEditLink(rcCTR.Main_Desc_SQLDetails, String.Empty));
        }

        private void rtfDesc_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            LabMain.GoToSQLDetail();
        }

        #region SaveLoad

        /// <summary>
        /// Saves all four pages; LoadLayout below restores them in a different order and, for
        /// LabModeRelatedOnly, skips the bind page.
        /// </summary>
        internal override void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            ucCTRSetupSQL1.SaveLayout(aScope);
            ucCTRSetupBind1.SaveLayout(aScope);
            ucCTRResultMain1.SaveLayout(aScope);
            ucCTRSetupWizard1.SaveLayout(aScope);
        }

        internal override void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            switch (aScope)
            {
                case TLabSaveLoadLayoutScope.All:
                    ucCTRSetupSQL1.LoadLayout(aScope);
                    ucCTRSetupBind1.LoadLayout(aScope);
                    ucCTRSetupWizard1.LoadLayout(aScope);
                    ucCTRResultMain1.LoadLayout(aScope);
                    break;
                // Only the mode-dependent pages reload here; any scope other than All and
                // LabModeRelatedOnly loads nothing.
                case TLabSaveLoadLayoutScope.LabModeRelatedOnly:
                    ucCTRSetupSQL1.LoadLayout(aScope);
                    ucCTRSetupWizard1.LoadLayout(aScope);
                    ucCTRResultMain1.LoadLayout(aScope);
                    break;
                default:
                    break;
            }
        }

        #endregion SaveLoad

        #region Return

        /// <summary>
        /// Runs only when the reply belongs to the session currently shown. The loop stops at the
        /// first selected scenario, looked up in actual, whose CTRStatus is not Valid, and then
        /// suggests unchecking. If the SQL page then reports every selected scenario valid, it
        /// continues to the Bind page through btnGoSetupBind_Click, which repeats its own checks.
        /// </summary>
        internal void Return_FillPlanComplete(TuningSession actual, TuningSession incoming)
        {
            if (this.CurrentSession != null
                && actual != null
                && incoming != null
                && this.CurrentSession.SessionID == actual.SessionID)
            {
                bool AllValid = true;
                foreach (Scenario scen in incoming.ScenarioList)
                {
                    Scenario found = actual.GetScenarioById(scen.ScenarioID);
                    if (found.CTRSelected)
                    {
                        AllValid = AllValid && found.CTRStatus == CTRScenarioStatus.Valid;
                    }
                    if (!AllValid)
                    {
                        break;
                    }
                }
                if (!AllValid)
                {
                    SetupSQLPage.SuggestUncheckScenario();
                }

                if (SetupSQLPage.IsAllSelectedValid())
                {
                    btnGoSetupBind_Click(null, null);
                }

                Endisable();
            }
        }

        #endregion Return

        #region Button Click Handle

        /// <summary>
        /// Outside read-only mode, three outcomes in order: if any selected scenario still needs a
        /// plan, FillPlan starts and the reply re-enters through Return_FillPlanComplete; otherwise
        /// invalid selections prompt an uncheck suggestion; otherwise the stage moves to the Bind
        /// page. Read-only mode skips both checks.
        /// </summary>
        private void btnGoSetupBind_Click(object sender, EventArgs e)
        {
            SaveSettings();

            if (CTRStageUtil.GetMode(GetCurrentStage()) != CTRMode.ReadOnly && SetupSQLPage.IsAnyNeedFillPlan())
            {
                SetupSQLPage.FillPlan();
            }
            else if (CTRStageUtil.GetMode(GetCurrentStage()) != CTRMode.ReadOnly && !SetupSQLPage.IsAllSelectedValid())
            {
                SetupSQLPage.SuggestUncheckScenario();
            }
            else
            {
                CTRSessionData ctr = CurrentSession.CustomTestRun;

                // CTRStageUtil.SwitchTo derives the Bind-page stage from the current stage, and
                // DecidePage then reads back what was saved.
                SaveStage(CTRStageUtil.SwitchTo(ctr.Stage, CTRPage.Bind));
                Navigate(DecidePage(CurrentSession));
            }
        }

        /// <summary>
        /// No validation when going back; the settings of the page being left are still saved
        /// inside the private Navigate.
        /// </summary>
        private void btnBackSetupSQL_Click(object sender, EventArgs e)
        {
            CTRSessionData ctr = CurrentSession.CustomTestRun;

            SaveStage(CTRStageUtil.SwitchTo(ctr.Stage, CTRPage.SQL));
            Navigate(DecidePage(CurrentSession));
        }

        private void btnBackSetupBind_Click(object sender, EventArgs e)
        {
            CTRSessionData ctr = this.CurrentSession.CustomTestRun;
            SaveStage(CTRStageUtil.SwitchTo(ctr.Stage, CTRPage.Bind));
            Navigate(DecidePage(this.CurrentSession));
        }

        /// <summary>
        /// Outside read-only mode an invalid bind setup shows its explanation popup and stays on
        /// the page; otherwise the stage moves to the Wizard page.
        /// </summary>
        private void btnGoSetupWizard_Click(object sender, EventArgs e)
        {
            SaveSettings();

            if (CTRStageUtil.GetMode(GetCurrentStage()) != CTRMode.ReadOnly && !SetupBindPage.IsValid())
            {
                SetupBindPage.ShowInvalidExplanationPopup();
            }
            else
            {
                CTRSessionData ctr = this.CurrentSession.CustomTestRun;

                SaveStage(CTRStageUtil.SwitchTo(ctr.Stage, CTRPage.Wizard));
                Navigate(DecidePage(this.CurrentSession));
            }
        }

        #region User Statistics

        /// <summary>
        /// Each Custom collector asks the static statistics class for a computed value and sends it
        /// under the OptimizeSQL category; that class reads the CurrentSession assigned in
        /// btnGoResult_Click just before these calls.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession()
        {
            var result = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Number of Alternatives included in the Multi Bind Test Run Session", result);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession()
        {
            var result = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Number Of Bind Sets Included In The Multi Bind Test Run Session", result);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRunSession()
        {
            var result = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRunSession();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl Number of Alternatives included in the Multi Bind Test Run Session", result);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRunSession()
        {
            var result = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRunSession();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl Number Of Bind Sets Included In The Multi Bind Test Run Session", result);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_SelectWhatToTest()
        {
            var result = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_SelectWhatToTest();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite MultiBindTestRun SelectWhatToTest", result);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_SelectWhatToTest()
        {
            var result = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_SelectWhatToTest();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl MultiBindTestRun SelectWhatToTest", result);
        }


        /// <summary>
        /// Plain feature events carry no value; they only record that the action happened.
        /// </summary>
        private void Collect_UsageStatistics_SQLRewrite_TestRunDifferentBindValues()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite Test Run Different Bind Values");
        }

        private void Collect_UsageStatistics_PlanControl_TestRunDifferentBindValues()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl Test Run Different Bind Values");
        }

        private void Collect_UsageStatistics_SQLRewrite_MultiBindTestRun_EditSetup()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite MultiBindTestRun EditSetup");
        }

        private void Collect_UsageStatistics_PlanControl_MultiBindTestRun_EditSetup()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl MultiBindTestRun EditSetup");
        }



        #endregion

        /// <summary>
        /// Read-only mode continues straight to the results. Otherwise WhatsNext decides: Deleted
        /// commits the bind sets when editing an existing setup and continues; Select runs the
        /// built list, or commits and continues when it is empty, then saves the wizard selection;
        /// any other choice runs the list directly. Only a continuing run sends usage events,
        /// releases the editing marker and moves to the Result stage.
        /// </summary>
        private void btnGoResult_Click(object sender, EventArgs e)
        {
            bool Continue = false;
            SaveSettings();

            if (CTRStageUtil.GetMode(GetCurrentStage()) == CTRMode.ReadOnly)
            {
                Continue = true;
            }
            else
            {
                if (CurrentSession.CustomTestRun.WizardSettings.WhatsNext == CTRWhatsNext.Deleted)
                {
                    if (CurrentSession.CustomTestRun.Stage == CTRStage.Edit_ConfirmSetup)
                    {
                        // Commit is sent only in Edit_ConfirmSetup, the stage in which
                        // rchWarning_LinkClicked took a snapshot; it pairs with the rollback in
                        // btnDiscardChanges_Click.
                        CallMain(TLabUItoUIActions.Lab_CTRMultiBindVarSetsCommit, CurrentSession.CloneWithoutScenario());
                    }
                    Continue = true;
                }
                else if (CurrentSession.CustomTestRun.WizardSettings.WhatsNext == CTRWhatsNext.Select)
                {
                    SortedDictionary<int, List<int>> ScenarioBindSetPairs = new SortedDictionary<int, List<int>>();
                    // The map comes from ConstructExecuteList for the current wizard choice; a
                    // count of zero means nothing was chosen to run.
                    ScenarioBindSetPairs = ConstructExecuteList(CurrentSession.CustomTestRun.WizardSettings.WhatsNext);

                    if (ScenarioBindSetPairs.Count > 0)
                    {
                        // Continue follows TestRun's result, so a run that does not start leaves
                        // the page and stage unchanged.
                        Continue = TestRun(ScenarioBindSetPairs, CurrentSession.CustomTestRun.WizardSettings.WhatsNext);
                    }
                    else
                    {
                        if (CurrentSession.CustomTestRun.Stage == CTRStage.Edit_ConfirmSetup)
                        {
                            CallMain(TLabUItoUIActions.Lab_CTRMultiBindVarSetsCommit, CurrentSession.CloneWithoutScenario());
                        }
                        Continue = true;
                    }

                    if (Continue)
                    {
                        ucCTRSetupWizard1.SaveSelection(GridParent.Result);
                    }
                   
                }
                else
                {
                    Continue = TestRun(ConstructExecuteList(CurrentSession.CustomTestRun.WizardSettings.WhatsNext), CurrentSession.CustomTestRun.WizardSettings.WhatsNext);
                }

                if (Continue)
                {
                    switch (CurrentSession.Mode)
                    {
                        case LabMode.SQLRewrite:
                            // The statistics class reads this static session, so it must be
                            // assigned before the collectors run.
                            SQLRewriteCustomUsageStatistics.CurrentSession = CurrentSession;
                            Collect_UsageStatistics_SQLRewrite_TestRunDifferentBindValues();
                            if (CurrentSession.CustomTestRun.Stage == CTRStage.Edit_ConfirmSetup)
                            {
                                Collect_UsageStatistics_SQLRewrite_MultiBindTestRun_EditSetup();
                            }
                            Collect_UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_SelectWhatToTest();
                            Collect_UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession();
                            Collect_UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession();
                            break;
                        case LabMode.PlanControl:
                            PlanControlCustomUsageStatistics.CurrentSession = CurrentSession;
                            Collect_UsageStatistics_PlanControl_TestRunDifferentBindValues();
                            if (CurrentSession.CustomTestRun.Stage == CTRStage.Edit_ConfirmSetup)
                            {
                                Collect_UsageStatistics_PlanControl_MultiBindTestRun_EditSetup();
                            }
                            Collect_UsageStatistics_Custom_PlanControl_SelectWhatToTest();
                            Collect_UsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRunSession();
                            Collect_UsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRunSession();
                            break;
                    }
                }
            }

            if (Continue)
            {
                // The editing marker is removed before the stage changes, so the session is no
                // longer flagged as being edited once the results page shows.
                ConcurrentRemove(LabCommon.ToKey(CurrentSession), TLabProcessing.CTREditing);
                SaveStage(CTRStage.Result);
                Navigate(DecidePage(CurrentSession));
            }
        }

        #endregion

        /// <summary>
        /// Delegates to the page shown last; before any navigation, or without a valid session,
        /// nothing is saved.
        /// </summary>
        internal override void SaveSettings()
        {
            if (IsCurrentSessionValid() && CurrPage != null)
            {
                CurrPage.SaveSettings();
            }
        }

        #region Return_...

        /// <summary>
        /// Only the SQL and Bind pages take session updates from here.
        /// </summary>
        internal void Return_SessionUpdated(TuningSession aSession)
        {
            this.ucCTRSetupSQL1.Return_SessionUpdated(aSession);
            this.ucCTRSetupBind1.Return_SessionUpdated(aSession);
        }

        /// <summary>
        /// Static reset that covers the result summary control rather than the result page itself.
        /// </summary>
        internal static void ResetDefaultLayout()
        {
            ucCTRSetupSQL.ResetDefaultLayout();
            ucCTRSetupBind.ResetDefaultLayout();
            ucCTRResultSummary.ResetDefaultLayout();
            ucCTRSetupWizard.ResetDefaultLayout();
        }

        internal void Return_RefreshDescDetail(TuningSession rtnSession, string tempScenarioID)
        {
            this.ucCTRSetupSQL1.Return_RefreshDescDetail(rtnSession, tempScenarioID);
        }

        /// <summary>
        /// In read-only mode the link unlocks editing: if no concurrent unlock check is already
        /// registered for the session, a snapshot is taken for a later commit or rollback, change
        /// tracking is cleared, the stage switches to Edit mode with the editing marker added, and
        /// the page is re-enabled and rechecked. A registered check shows a concurrency warning
        /// instead. In other modes the current page handles the click.
        /// </summary>
        private void rchWarning_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            #region MouseLeft mode

            CTRStage CurrStage = GetCurrentStage();
            ucCTRBase CurrPage = CTRMainPagesToControl(CurrStage);

            if (CTRStageUtil.GetMode(CurrStage) == CTRMode.ReadOnly)
            {
                if (ConcurrentNoHit(LabCommon.ToKey(this.CurrentSession), TLabProcessing.CheckUnlockToEditCTRSettings))
                {
                    //Take a snap shot of the current session data 
                    CallMain(TLabUItoUIActions.Lab_CTRMultiBindVarSetsSnapshot, CurrentSession.CloneWithoutScenario());
                    CurrentSession.CustomTestRun.RWizardSettingsDataChange.ClearChanges();
                    rchWarning.Text = String.Empty;
                    // Clearing the Tag as well as the text makes EndisableCore rebuild the
                    // read-only message if the stage becomes read-only again.
                    rchWarning.Tag = null;

                    //To goback to the edit stage

                    CTRStage Stage = GetCurrentStage();
                    if (CTRStageUtil.Is(Stage, CTRMode.ReadOnly))
                    {
                        SaveStage(CTRStageUtil.SwitchTo(Stage, CTRMode.Edit));
                        ConcurrentAdd(LabCommon.ToKey(CurrentSession), TLabProcessing.CTREditing);
                    }

                    // The control is looked up from the stage read before SaveStage, which maps to
                    // the same page because only the mode changes.
                    ucCTRBase CurrentControl = CTRMainPagesToControl(Stage);
                    CurrentControl.Enabled = true;

                    CurrentControl.Recheck();
                }
                else
                {
                    ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
                }
            }
            else
            {
                CurrPage.WarningClicked();
            }

            Endisable();

            #endregion
        }

        /// <summary>
        /// Ensures CTR data exists before the SQL page processes the deletion.
        /// </summary>
        internal void Return_DeleteScenario(TuningSession IncomingSession)
        {
            EnsureSessionInit();

            ucCTRSetupSQL1.Return_DeleteScenario(IncomingSession);
        }

        /// <summary>
        /// The execution bookkeeping runs whenever the reply has CTR data; the result page is
        /// updated only when the reply is for the session shown.
        /// </summary>
        internal void Return_TestRunComplete(TuningSession IncomingSession, TuningSession SentSession)
        {
            if (this.CurrentSession != null && IncomingSession != null && IncomingSession.CustomTestRun != null)
            {
                CheckCurrentExecuting(IncomingSession, SentSession);

                if (this.CurrentSession.Equals(IncomingSession))
                {
                    ucCTRResultMain1.Return_TestRunComplete(IncomingSession);
                }
            }
        }

        internal void Return_TestRun(TuningSession IncomingSession, TuningSession SentSession)
        {
            if (this.CurrentSession != null && IncomingSession != null && IncomingSession.CustomTestRun != null)
            {
                CheckCurrentExecuting(IncomingSession, SentSession);

                if (this.CurrentSession.Equals(IncomingSession))
                {
                    ucCTRResultMain1.Return_TestRun(IncomingSession);
                }
            }

            // An Abort action is forwarded to the main side even when the reply carries no CTR
            // data or belongs to another session.
            if (IncomingSession != null && IncomingSession.LabSessionUIAction == TLabSessionAndScenarioUIAction.Abort)
            {
                CallMain(TLabUItoUIActions.Lab_AbortRequest, IncomingSession.CloneWithoutScenario());

                Endisable();
            }
        }

        /// <summary>
        /// Scans result scenarios and bind sets in order and returns at the first bind set whose
        /// status is ExecStart, ExecProgress or ExecEnd; all other statuses are skipped. The start
        /// and progress branch records the matching current-session pair as CurrentExecuting.
        /// ExecEnd clears it only when the reply holds exactly one scenario with exactly one bind
        /// set; for example, a reply whose first bind set is ExecEnd but which has two bind sets
        /// returns without changes.
        /// </summary>
        private void CheckCurrentExecuting(TuningSession IncomingSession, TuningSession SentSession)
        {
            if (IncomingSession.CustomTestRun != null)
            {
                CTRSessionData TempCTR = IncomingSession.CustomTestRun;
                if (TCommon.HasElement(TempCTR.ResultScenarios))
                {
                    foreach (CTRResultScenario CTRResultScenario in TempCTR.ResultScenarios)
                    {
                        if (TCommon.HasElement(CTRResultScenario.ResultBindSets))
                        {
                            foreach (CTRResultBindSet CTRResultBindset in CTRResultScenario.ResultBindSets)
                            {
                                switch (CTRResultBindset.Status)
                                {
                                    case TLabScenarioStatus.ExecStart:
                                    case TLabScenarioStatus.ExecProgress:
                                        if (this.CurrentSession != null && this.CurrentSession.Equals(IncomingSession))
                                        {
                                            CTRSessionData session = this.CurrentSession.CustomTestRun;
                                            CTRResultScenario CheckCTRScenario = session.ResultScenarios.Find(CTRResultScenario.ID);
                                            CTRResultBindSet CheckCTRBindSet = CheckCTRScenario.ResultBindSets.Find(CTRResultBindset.ID);
                                            session.CurrentExecuting = new  Tuple<CTRResultScenario, CTRResultBindSet>(CheckCTRScenario, CheckCTRBindSet);
                                            // A progress status for a pair missing from the
                                            // current command's ID list marks both copies ended
                                            // and clears CurrentExecuting.
                                            if (CheckCTRBindSet.Status == TLabScenarioStatus.ExecProgress
                                                || CTRResultBindset.Status == TLabScenarioStatus.ExecProgress)
                                            {
                                                if (session.CommandArguments == null
                                                    || session.CommandArguments.IDList == null
                                                    || !session.CommandArguments.IDList.ContainsKey(CTRResultScenario.ID)
                                                    || !session.CommandArguments.IDList[CTRResultScenario.ID].Contains(CTRResultBindset.ID))
                                                {
                                                    //Not contains, but status is exec progress -> abort
                                                    CheckCTRBindSet.Status = TLabScenarioStatus.ExecEnd;
                                                    CTRResultBindset.Status = TLabScenarioStatus.ExecEnd;
                                                    if (this.CurrentSession != null && this.CurrentSession.Equals(IncomingSession))
                                                    {
                                                        session.CurrentExecuting = null;
                                                    }
                                                }
                                            }
                                        }
                                        return;

                                    case TLabScenarioStatus.ExecEnd:

                                        //Check if all completed 
                                        if (TempCTR.ResultScenarios.Count == 1 && CTRResultScenario.ResultBindSets.Count == 1)
                                        {
                                            if (SentSession != null)
                                            {
                                                if (SentSession.CustomTestRun.CommandArguments != null)
                                                {
                                                    List<int> CommandIDs = null;
                                                    // The finished bind set is removed from the sent
                                                    // command's ID list for that scenario, and the
                                                    // scenario's Aborting marker is removed.
                                                    if (SentSession.CustomTestRun.CommandArguments.IDList.TryGetValue(TempCTR.ResultScenarios[0].ID, out CommandIDs))
                                                    {
                                                        CommandIDs.Remove(CTRResultScenario.ResultBindSets[0].ID);
                                                    }
                                                    ConcurrentRemove(LabCommon.ToKey(IncomingSession, TempCTR.ResultScenarios[0].ID), TLabProcessing.Aborting);
                                                }
                                            }

                                            if (this.CurrentSession != null && this.CurrentSession.CustomTestRun != null)
                                            {
                                                this.CurrentSession.CustomTestRun.CurrentExecuting = null;
                                            }
                                        }
                                        return;

                                    default:
                                        continue;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The result page gets both the goal and the test-run refresh, and the wizard the goal,
        /// only for the session shown and only when the reply has CTR data.
        /// </summary>
        internal void Return_Goal(TuningSession incomingSession)
        {
            if (this.CurrentSession != null && this.CurrentSession.Equals(incomingSession) && incomingSession.CustomTestRun != null)
            {
                ucCTRResultMain1.Return_Goal(incomingSession);
                ucCTRResultMain1.Return_TestRun(incomingSession);
                ucCTRSetupWizard1.Return_Goal(incomingSession);
            }
        }

        internal void Return_LabLoadLabComplete(TuningSession incomingSession)
        {
            if (this.CurrentSession != null && this.CurrentSession.Equals(incomingSession))
            {
                // The bind page is notified only while the stage is on the Bind page, and the
                // shown page is rechecked only when the CTR tab is visible.
                if (CTRStageUtil.GetPage(GetCurrentStage()) == CTRPage.Bind)
                {
                    ucCTRSetupBind1.Return_LabLoadLabComplete(incomingSession);
                }
                if (IsCTRTabShown())
                {
                   CurrPage.Recheck();
                }
            }
        }

        #endregion Return_...

        /// <summary>
        /// Releases the editing marker and goes to the Result stage without committing or rolling
        /// back anything.
        /// </summary>
        private void btnFinishReview_Click(object sender, EventArgs e)
        {
            ConcurrentRemove(LabCommon.ToKey(CurrentSession), TLabProcessing.CTREditing);
            SaveStage(CTRStage.Result);
            Navigate(CTRStage.Result);
        }

        /// <summary>
        /// After a Yes, the editing marker is always released, but the rest runs only in Edit mode:
        /// the wizard selection is saved with GridParent.None if the wizard is shown, the stage is
        /// set to Result, the main side rolls back to the snapshot taken when editing was unlocked,
        /// and the results page is shown.
        /// </summary>
        private void btnDiscardChanges_Click(object sender, EventArgs e)
        {
            DialogResult Response = ShowMessage.Confirmation(rcCTR.Prompt_Discard, MessageBoxButtons.YesNo);
            if (Response == DialogResult.Yes)
            {
                ConcurrentRemove(LabCommon.ToKey(CurrentSession), TLabProcessing.CTREditing);

                if (CTRStageUtil.Is(CurrentSession.CustomTestRun.Stage, CTRMode.Edit))
                {
                    if (CurrPage == this.ucCTRSetupWizard1)
                    {
                        ucCTRSetupWizard1.SaveSelection(GridParent.None);
                    }

                    SaveStage(CTRStage.Result);

                    // Roll back
                    CallMain(TLabUItoUIActions.Lab_CTRMultiBindVarSetsRollback, CurrentSession.CloneWithoutScenario());
                    Navigate(CTRStage.Result);
                }
            }
        }

        internal void HandleExaData()
        {
            if (CurrentSession != null)
            {
                // A null IsExaData counts as false, so an unknown value behaves like a non-Exadata
                // session.
                bool CurrentExadata = CurrentSession.IsExaData.GetValueOrDefault(false);
                if (PrevExadata != CurrentExadata)
                {
                    this.ucCTRSetupSQL1.HandleExaData();
                    this.ucCTRSetupWizard1.HandleExaData();
                    this.ucCTRResultMain1.HandleExaData();
                }
                PrevExadata = CurrentExadata; 
            }
        }

        /// <summary>
        /// The scenario count comes from SetupSQLSelection when present, otherwise from scenarios
        /// flagged CTRSelected; the plural text is used only for counts above one, so zero uses the
        /// singular form. The bind-set count is appended only on the bind page: three selected
        /// scenarios and one bind set give the plural scenario text with 3 followed by the singular
        /// bind-set text with 1.
        /// </summary>
        internal string GetStatusText()
        {
            int count = 0;
            string countAndMsg = String.Empty;
            string statusMsg = String.Empty;
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
            {
                if (CurrentSession.CustomTestRun.SetupSQLSelection != null)
                {
                    count = CurrentSession.CustomTestRun.SetupSQLSelection.Count;
                }
                else
                {
                    count = (from sce in CurrentSession.ScenarioList where sce.CTRSelected == true select sce).Count();
                }
                countAndMsg = count > 1 ? rcQueueCommon.StatusText_ScenarioMultiple : rcQueueCommon.StatusText_ScenarioSingle;
                statusMsg = string.Format(countAndMsg, count);

                if (CurrentSession.CustomTestRun.BindVarSets != null && CurrPage == this.ucCTRSetupBind1)
                {
                    count = CurrentSession.CustomTestRun.BindVarSets.BindSets.Count;
                    countAndMsg = count > 1 ? rcCTR.StatusText__0BindSets : rcCTR.StatusText__0BindSet;
                    statusMsg = statusMsg + string.Format(countAndMsg, count);
                }
            }
            return statusMsg;
        }

        internal void RefreshStatusBar()
        {
            // The main view builds the status bar from this control, presumably through
            // GetStatusText.
            LabMain.RefreshStatusBar(this);
        }
    }
}
