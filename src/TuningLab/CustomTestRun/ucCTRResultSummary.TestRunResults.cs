/*
 * Drives the results page of a custom test run. Init wires the summary panel, result grid, chart,
 * plan viewer, bind-variable view and SQL editor to each other. Loading rebuilds the
 * result-scenario tree from the session's selected alternatives and bind sets, and toolbar and
 * right-click buttons start or abort test runs. Replies from the main side arrive through the
 * Return_ methods, which refresh the summary, grid, chart and button states, mostly only while
 * this page is the current main page. LoadDetail compares "session|scenario|bindset" keys with the
 * last loaded ones, so SQL text and plans are fetched only when focus really moves or a reload is
 * forced. Abort bookkeeping is shared between the concurrent-processing keys and the summary
 * panel's AbortedList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.SQLab;

using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.MessageBox;
using System.Linq;
namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    public partial class ucCTRResultSummary : ucCTRResultBase
    {
        /// <summary>
        /// Key of the scenario whose SQL text is in the editor. LoadDetail refetches scenario
        /// details only when the new key differs or a reload is forced.
        /// </summary>
        private string PrevLoadedDetailScenKey = string.Empty;
        /// <summary>
        /// Key of the scenario/bind-set pair last shown in the plan, statistics and bind-variable
        /// panes, in the same "session|scenario|bindset" form built by ToLoadDetailKey.
        /// </summary>
        private string PrevLoadedDetailBindSetKey = string.Empty;

        #region Init
        /// <summary>
        /// Runs once from the constructor outside design mode. It subscribes to the child controls'
        /// events and builds the grid's right-click menu from the same bar items the toolbar uses,
        /// so the Enabled states set in Endisable apply in both places.
        /// </summary>
        void Init()
        {
            ucExplainPlan1.IsShowSGAPlanUpdatePopup = false;
            ucExplainPlan1.Init(Quest.Tuning.Common.Business.TDatabaseType.ORACLE, TParaComm.Instance.LanguageName_ForApplication);
            ucExplainPlan1.OnProvideWarningText += new ucExplainPlan.stringTPlanTypeWarning(ucExplainPlan1_OnProvideWarningText);
            ucExplainPlan1.ShowPlanStep += new ucExplainPlan.ShowPlanStepHandler(ucExplainPlan1_ShowPlanStep);
            ucExplainPlan1.ShowPlanHelp += new ucExplainPlan.ShowPlanHelpHandler(ucExplainPlan1_ShowPlanHelp);

            // The summary panel gets the toolbar abort button so its own abort state can follow
            // that button.
            ucResultSummary1.SetBarAbortButton(btnAbort);
            ucResultSummary1.OnNavigate += new ucResultSummary.void_CTRStage(ucResultSummary1_OnNavigate);
            ucResultSummary1.OnCTRChangeFocusedAlternative += new ucResultSummary.void_CTRChangeFocusedAlternative(ucResultSummary1_OnCTRChangeFocusedAlternative);

            ucResultSummary1.OnAbortAll += new EventHandler(ucResultSummary1_OnAbortAll);
            ucResultSummary1.OnAbortCurrent += new EventHandler(ucResultSummary1_OnAbortCurrent);

            // Groups the single-bind-set run buttons and the batch-run buttons into sub-menus for
            // the grid's context menu.
            BarSubItem TestRunCurrentMenu = new BarSubItem(this.barManager1, this.btnTestRunCurrent_MenuBar.Caption);
            TestRunCurrentMenu.AddItem(this.btnTestRunCurrent);
            TestRunCurrentMenu.AddItem(this.btnTestRunSpecial);

            BarSubItem TestRunAllMenu = new BarSubItem(this.barManager1, rcTuningLab.Explorer_BatchRun);
            TestRunAllMenu.AddItem(btnTestRunNonTested);
            TestRunAllMenu.AddItem(this.btnTestRunAll);
            TestRunAllMenu.AddItem(this.btnTestRunSelected);

            // btnAbortCurrent is created here rather than in InitializeComponent, so Endisable and
            // the context menu depend on Init having run. Image 5 is qso_AbortCurrent.png in
            // imageCollection1.
            btnAbortCurrent = new BarButtonItem(barManager1, rcCTR.Button_AbortCurrentExecution, 5);
            btnAbortCurrent.ItemClick += new ItemClickEventHandler(btnAbortCurrent_ItemClick);

            ucResultGrid1.GridParent = GridParent.Result;
            ucResultGrid1.InsertRightClickMenuItem(btnAbortCurrent, 0, false);
            ucResultGrid1.InsertRightClickMenuItem(btnAbort, 0, true);
            ucResultGrid1.InsertRightClickMenuItem(TestRunCurrentMenu, 0, false);
            ucResultGrid1.InsertRightClickMenuItem(TestRunAllMenu, 0, true);
            ucResultGrid1.InitOtherMenuItem();
            // A focus change in the grid reaches LoadDetail directly. The chart's OnLoadDetail
            // only moves grid focus, so both controls end up on the same detail path.
            ucResultGrid1.OnLoadDetail += new LoadCTRDetailHandler(LoadDetail);
            ucResultGrid1.GoalChanged += new GoalHandler(GoalChanged);

            ucResultGrid1.SelectionChanged += new EventHandler(ucResultGrid1_SelectionChanged);

            ucResultChart1.OnLoadDetail += new LoadCTRDetailHandler(ucResultChart1_OnLoadDetail);
            ucResultChart1.OnCheckCurrent += new CheckCurrentHandler(ucResultChart1_OnCheckCurrent);
            ucResultChart1.GoalChanged += new GoalHandler(GoalChanged);

            ucBindVariablesInfo1.DisablCursor(true);

            ucSQLLabTextEditor1.SetPopupMenuItems();
            ucSQLLabTextEditor1.DisplayOnly = true;
        }

        /// <summary>
        /// Lets the chart ask whether a scenario/bind-set pair is the grid's focused row. It
        /// compares object references, not IDs.
        /// </summary>
        bool ucResultChart1_OnCheckCurrent(CTRResultScenario scen, CTRResultBindSet bs)
        {
            return ucResultGrid1.CurrentScenario == scen && ucResultGrid1.CurrentBindSet == bs;
        }

        /// <summary>
        /// Supplies the plan viewer's warning panel from the focused bind set's SGA plan flag. With
        /// no bind set focused it returns empty text and still reports IsWarningText as true.
        /// </summary>
        string ucExplainPlan1_OnProvideWarningText(TPlanType planType, out string WarningText, out bool IsWarningText)
        {
            CTRResultBindSet result_bs = ucResultGrid1.CurrentBindSet;
            if (result_bs == null)
            {
                IsWarningText = true;
                WarningText = string.Empty;
                return string.Empty;
            }
            return TPlanFlagHelper.GetPlanWarningPanelXML(CurrentSession, result_bs.SGAPlanFlag, TPlanType.BindSet, false, string.Empty, null, false, out WarningText, out IsWarningText);
        }

        /// <summary>
        /// BeginInvoke defers the chart sync and button refresh to a later message on the UI
        /// thread, after the grid has finished handling its selection change.
        /// </summary>
        private void ucResultGrid1_SelectionChanged(object sender, EventArgs e)
		{
			BeginInvoke(new MethodInvoker(delegate
			  {
				  ucResultChart1.SelectionChanged();
				  Endisable();
			  }));
		}

		/// <summary>
		/// The goal is saved before it is applied. The grid and the chart both raise this event, so
		/// either one changes the goal for the whole page.
		/// </summary>
		void GoalChanged(TOptimizationGoal goal)
		{
			SaveGoal(goal);
			ChangeGoal(goal);
		}

		/// <summary>
		/// Both plan-viewer help events open the same help topic by ID.
		/// </summary>
		void ucExplainPlan1_ShowPlanStep(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}
		void ucExplainPlan1_ShowPlanHelp(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		/// <summary>
		/// The summary panel only asks the grid to focus a row. The grid then raises OnLoadDetail,
		/// which loads the panes.
		/// </summary>
		void ucResultSummary1_OnCTRChangeFocusedAlternative(int aAltID, int aBindSetID)
		{
			SetAlternativeFocusRow(aAltID, aBindSetID);
		}


		void ucResultSummary1_OnNavigate(CTRStage stage)
		{
			MainNavigate(stage);
		}

		void SetAlternativeFocusRow(int aAltID, int aBindSetID)
		{
			ucResultGrid1.SetFocusRow(aAltID, aBindSetID);
		}
		#endregion

		#region LOAD
		/// <summary>
		/// Steps run in order: make sure CTR session data exists, load the SQL selection and bind
		/// sets, then stop if Recheck fails. Otherwise show the summary with the last test-run
		/// criteria, rebuild the result tree and refresh every button state.
		/// </summary>
		internal override void LoadSession(bool reload)
		{
			EnsureSessionInit();
			CTRSessionData ctrd = CurrentSession.CustomTestRun;

			LoadSQLSelection();
			LoadBindSets();
			// When Recheck fails, the result tree and button states keep whatever they held
			// before.
			if (this.Recheck() == false)
				return;

			LoadResultSummary(true); // last testrun criteria
			DispatchLoadResult();

			MainEndisable();
		}
        /// <summary>
        /// Delegates to the base overload with both flags set to true.
        /// </summary>
        public override bool Recheck()
		{
            return Recheck(true, true);
		}
        /// <summary>
        /// Creates CTR data on first use. A session still at stage NA is moved to the Result stage,
        /// so later loads return to this page.
        /// </summary>
        protected override void EnsureSessionInit()
        {
            if (CurrentSession.CustomTestRun == null)
                CurrentSession.CustomTestRun = new CTRSessionData();
            if (CurrentSession.CustomTestRun.Stage == CTRStage.NA) // The first time
                SaveStage(CTRStage.Result);
        }

		/// <summary>
		/// Pushes the run status and counts to the summary panel. For example, 3 selected
		/// alternatives and 4 bind sets give NumOfAlt 3 and NumOfBindSets 4. With full set, it also
		/// asks the main side for the last test-run criteria.
		/// </summary>
		private void LoadResultSummary(bool full)
		{
			if (CurrentSession != null && CurrentSession.CustomTestRun != null)
			{
				CTRSessionData ctrd = CurrentSession.CustomTestRun;
				ucResultSummary1.UpdateMainStatus(ctrd, CountExecuting());
				ucResultSummary1.NumOfAlt = ctrd.SetupSQLSelection.Count;
				ucResultSummary1.NumOfBindSets = ctrd.BindVarSets.BindSets.Count;

				if (full == true)
				{
					// The reply is used only if it is a TuningSession with non-empty criteria XML.
					// Otherwise LatestTestRunMethod keeps its previous text.
					object resp = CallMain(TLabUItoUIActions.Lab_GetLastMultiBindSetTestRunCriteria, CurrentSession.CloneWithoutScenario());
					if (resp != null && resp is TuningSession && string.IsNullOrEmpty(((TuningSession)resp).TestRunCriteriaXML) == false)
						ucResultSummary1.LatestTestRunMethod = TestRunSettingsDisplay.DisplayOneLine(((TuningSession)resp).TestRunCriteriaXML, -1);
				}
			}
		}

		/// <summary>
		/// this method call by other view event or internal instance
		/// </summary>
		private void DispatchLoadResult()
		{
			// Builds a new result tree holding only IDs: one scenario per selected alternative,
			// each with one result bind set per defined bind set. For example, 3 alternatives and
			// 4 bind sets give 3 scenarios with 4 child rows each. The tree is then handed to the
			// grid and chart, and the main side is told to load results.
			if (CurrentSession != null && CurrentSession.CustomTestRun != null)
			{
				CTRSessionData ctrd = CurrentSession.CustomTestRun;

				CTRResultScenarios rss = new CTRResultScenarios();
				foreach (int sid in ctrd.SetupSQLSelection)
				{
					CTRResultScenario rs = new CTRResultScenario();
					rs.SetData(CTRResultScenarioOtherField.ID, sid);

					rs.ResultBindSets = new CTRResultBindSets();
					foreach (CTRBindSet bs in ctrd.BindVarSets.BindSets)
					{
						CTRResultBindSet rbs = new CTRResultBindSet();
						rbs.SetData(CTRResultBindSetOtherField.ID, bs.ID);
						rs.ResultBindSets.Add(rbs);
					}
					// NOTE: because result scenario data will construct from SetupSQLSelection everytime, so client side will find ResultScenarios[i].Expanded always empty, so we really want server side remember which scentario from each other result rows expanded.
					if (ctrd.ResultScenarios != null)
					{
						// Only the Expanded and ChartInvisible state carries over from the
						// previous tree, matched by scenario ID. A scenario that is new to the
						// selection starts with default values.
						CTRResultScenario rs_old = ctrd.ResultScenarios.Find(sid);
						if (rs_old != null)
						{
							rs.Expanded = rs_old.Expanded;
							rs.ChartInvisible = rs_old.ChartInvisible;
						}
					}
					rss.Add(rs);
				}
				// Replaces the whole tree. Any other data on the old entries is dropped.
				ctrd.ResultScenarios = rss;

				// The selection is restored before the grid reloads its data.
				ucResultGrid1.RestoreSelection();
				ucResultGrid1.LoadData();
				ucResultChart1.LoadData();
				CallMain(TLabUItoUIActions.Lab_CTRResultLoadResult, CurrentSession.CloneWithoutScenario());
			}
		}
		#endregion

		#region Save
		/// <summary>
		/// The grid layout is saved only when CTR data exists, while the dock layout is always
		/// saved. The statistics tree saves its bind-set layout when a bind-set row is focused, its
		/// scenario-average layout when only a scenario row is focused, and nothing when neither
		/// is.
		/// </summary>
		internal override void SaveLayout(TLabSaveLoadLayoutScope aScope)
		{
			if (CurrentSession != null && CurrentSession.CustomTestRun != null)
				ucResultGrid1.SaveLayout(aScope);
			SaveLoadLayout.SaveDockManager(dockManager1, CTRConstants.QueueTuningCTRResultSummaryDock);

            if (ucResultGrid1.CurrentBindSet != null)
            {
                ucScenarioStatisticsTreeList1.SaveLayoutCustomTestRun_IndividualBindSetStatistics();
            }
            else if (ucResultGrid1.CurrentScenario != null)
            {
                ucScenarioStatisticsTreeList1.SaveLayout_CustomTestRun_AlternativeAverageStatistics();
            }
            
        }
		#endregion
		#region Load
		internal override void LoadLayout(TLabSaveLoadLayoutScope aScope)
		{
			if (CurrentSession != null && CurrentSession.CustomTestRun != null)
				this.ucResultGrid1.LoadLayout(aScope);
			SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, CTRConstants.QueueTuningCTRResultSummaryDock);
		}

		/// <summary>
		/// Static: resets the grid's default layout and deletes the saved dock layout for this
		/// page.
		/// </summary>
		static internal void ResetDefaultLayout()
		{
			ucResultGrid.ResetDefaultLayout();
			SaveLoadLayout.DeleteLayout(CTRConstants.QueueTuningCTRResultSummaryDock);
		}
		#endregion

		#region Endisable
		/// <summary>
		/// Does nothing until the result tree exists. Every run button depends on CanBatchRun. The
		/// buttons that act on the focused item also need a bind-set row focused, or at least one
		/// selected row for Test Selected.
		/// </summary>
		internal override void Endisable()
		{
			if (CurrentSession != null && CurrentSession.CustomTestRun != null && CurrentSession.CustomTestRun.ResultScenarios != null)
			{
				bool eTestRun = this.CanBatchRun();
				btnAbort.Enabled = CanAbortAll();
				// Because && short-circuits, the CurrentExecuting key is built only when
				// CanAbortCurrent() is true. The key matches the one
				// ucResultSummary1_OnAbortCurrent adds to AbortedList, so the button stays
				// disabled until Return_TestRunComplete clears that list.
				btnAbortCurrent.Enabled = CanAbortCurrent() && !AlreadyAborted(CurrentSession.SessionID.ToString() + "|" + CurrentSession.CustomTestRun.CurrentExecuting.Item1.ID.ToString() + "|" + CurrentSession.CustomTestRun.CurrentExecuting.Item2.ID.ToString());
				btnTestRun.Enabled = btnTestRunAll.Enabled = eTestRun;
				btnTestRunNonTested.Enabled = eTestRun && CanResumeExecute();
				btnTestRunCurrent_MenuBar.Enabled = btnTestRunCurrent.Enabled = btnTestRunSpecial.Enabled = eTestRun && ucResultGrid1.CurrentBindSet != null;
				btnTestRunSelected.Enabled = eTestRun && this.ucResultGrid1.IsAnySelected();

                // In Resolve mode the main button takes the caption, hint and image of the Resume
                // (non-tested) button, and abort becomes Stop with image 6 (qso_Stop.png). In
                // other modes the main button mirrors Test All, the non-tested item is hidden and
                // abort uses image 1.
                if (CurrentSession.Mode == LabMode.Resolve)
                {
                    btnTestRun.Caption = btnTestRunNonTested.Caption;//"Resume"
                    btnTestRun.Hint = btnTestRunNonTested.Hint;
                    btnTestRun.ImageIndex = btnTestRunNonTested.ImageIndex;
                    btnTestRunNonTested.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    btnAbort.ImageIndex = 6;//standard "stop" sign
                    btnAbort.Caption = rcLabSQLDetail.Stop;
                    btnAbort.Hint = rcLabSQLDetail.StopAllRunningProcesses;
                }
                else
                {
                    btnTestRun.Caption = btnTestRunAll.Caption;//"Test All"
                    btnTestRun.Hint = btnTestRunAll.Hint;
                    btnTestRun.ImageIndex = btnTestRunAll.ImageIndex;
                    btnTestRunNonTested.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    btnAbort.ImageIndex = 1;//standard "sadface" sign (red circle with "X")
                    btnAbort.Caption = rcLabSQLDetail.AbortTestRun;
                    btnAbort.Hint = rcLabSQLDetail.AbortTheTestRunProcess;
                }

                // The summary panel updates its own controls after the toolbar buttons have been
                // set.
                ucResultSummary1.Endisable();
			}
		}

		/// <summary>
		/// ConstructExecuteList returns scenario ID mapped to bind-set IDs. This is true when the
		/// non-tested list has at least one scenario entry.
		/// </summary>
		public bool CanResumeExecute()
        {
            SortedDictionary<int, List<int>> tempList = ConstructExecuteList(CTRWhatsNext.NonTested);
            return tempList.Count > 0;
        }

		#endregion

		#region Button click event

		 /// <summary>
		 /// In Resolve mode it resumes untested cases, or shows an information message if none
		 /// remain. In other modes it tests everything.
		 /// </summary>
		 void btnTestRun_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentSession.Mode == LabMode.Resolve)
            {
                if (CanResumeExecute())
                    btnTestRunNonTested_ItemClick(sender, e);
                else
                    ShowMessage.Information(rcTuningLab.TestRunNonTested_Msg_NA, btnTestRunNonTested.Caption, MessageBoxButtons.OK);
            }
            else
            {
                btnTestRunAll_ItemClick(sender, e);
            }
		}

		/// <summary>
		/// NumOfAlt is refreshed after the run starts, from the current selection count.
		/// </summary>
		void btnTestRunAll_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CurrentSession != null && CurrentSession.CustomTestRun != null)
			{
				 TestRun(ConstructExecuteList(CTRWhatsNext.All), CTRWhatsNext.All);
                 ucResultSummary1.NumOfAlt = CurrentSession.CustomTestRun.SetupSQLSelection.Count;
			}
		}

		private void btnTestRunSelected_ItemClick(object sender, ItemClickEventArgs e)
		{
            TestRun(ConstructExecuteList(CTRWhatsNext.Select), CTRWhatsNext.Select);
		}

        private void btnTestRunNonTested_ItemClick(object sender, ItemClickEventArgs e)
        {
            TestRun(ConstructExecuteList(CTRWhatsNext.NonTested), CTRWhatsNext.NonTested);
		}

		/// <summary>
		/// Runs only the grid's focused scenario/bind-set pair. With no bind-set row focused the
		/// helper returns null and nothing runs.
		/// </summary>
		private void btnTestRunCurrent_ItemClick(object sender, ItemClickEventArgs e)
		{
            SortedDictionary<int, List<int>> BindSetInfo = GetCurrentFocusedBindSet();
            if (BindSetInfo != null && BindSetInfo.Count > 0)
                TestRun(BindSetInfo, CTRWhatsNext.Current);
		}

		/// <summary>
		/// Same pair as the current run, but requested as CurrentSpecial.
		/// </summary>
		private void btnTestRunSpecial_ItemClick(object sender, ItemClickEventArgs e)
		{
            SortedDictionary<int, List<int>> BindSetInfo = GetCurrentFocusedBindSet();
            if (BindSetInfo != null && BindSetInfo.Count > 0)
                TestRun(BindSetInfo, CTRWhatsNext.CurrentSpecial);
		}

 
        /// <summary>
        /// In Resolve mode the session key is marked Aborting locally, a pause is sent and buttons
        /// are refreshed at once. In other modes only an abort request is sent, and button states
        /// change when replies arrive.
        /// </summary>
        private void btnAbort_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentSession != null)
            {
                if (CurrentSession.Mode == LabMode.Resolve)
                {
                    List<string> key = LabCommon.ToKey(CurrentSession);
                    ConcurrentAdd(key, TLabProcessing.Aborting);
                    CallMain(TLabUItoUIActions.Lab_PauseSession, CurrentSession.CloneWithoutScenario());
                    Endisable();
                }
                else
                {
                    CallMain(TLabUItoUIActions.Lab_AbortRequest, CurrentSession.CloneWithoutScenario());
               }
            }
        }

		/// <summary>
		/// Reuses the summary panel's abort-current path, then refreshes buttons so the
		/// just-aborted pair disables the button.
		/// </summary>
		private void btnAbortCurrent_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.ucResultSummary1_OnAbortCurrent(sender, e);
            Endisable();
		}


        /// <summary>
        /// Builds a one-entry execute list for the focused pair. For example, scenario 5 with bind
        /// set 2 gives {5: [2]}. It returns null if either part is not focused.
        /// </summary>
        private SortedDictionary<int, List<int>> GetCurrentFocusedBindSet()
        {
            SortedDictionary<int, List<int>> BindSetInfo = null;
            if (this.ucResultGrid1 != null && this.ucResultGrid1.CurrentScenario != null && this.ucResultGrid1.CurrentBindSet!=null)
            {
                BindSetInfo = new SortedDictionary<int, List<int>>();
                BindSetInfo[this.ucResultGrid1.CurrentScenario.ID] = new List<int>();
                BindSetInfo[this.ucResultGrid1.CurrentScenario.ID].Add(this.ucResultGrid1.CurrentBindSet.ID);
            }
            return BindSetInfo;
        }

        #endregion
        #region Return
        /// <summary>
        /// It runs everytime when a test case (combination of scenario id and bind set id in a test run)is done
        /// </summary>
        /// <param name="IncomingSession"></param>
        internal void Return_TestRun(TuningSession IncomingSession)
        {
            // Replies for another session, or that arrive while another main page is shown, are
            // ignored.
            if (CurrentSession != null
                    && CurrentSession.Equals(IncomingSession)
                    && MainCurrPage() == ucCTRResultBase.ResultMain)
            {
                CTRSessionData ctrSessionData = CurrentSession.CustomTestRun;
                CTRSessionData ctrSessionData_ret = IncomingSession.CustomTestRun;

                if (ctrSessionData_ret != null)
                {
                    CTRResultScenario singleCompletedResultScenario = null;
                    CTRResultBindSet singleCompletedResultBindSet = null;
                    // Only the first result scenario and its first bind set in the reply are read.
                    if (TCommon.HasElement(ctrSessionData_ret.ResultScenarios) && TCommon.HasElement(ctrSessionData_ret.ResultScenarios[0].ResultBindSets))
                    {
                        singleCompletedResultScenario = ctrSessionData_ret.ResultScenarios[0];
                        singleCompletedResultBindSet = singleCompletedResultScenario.ResultBindSets[0];
                    }

                    // A reply whose bind set holds exactly two values, ID and Status, with an
                    // error, cancel, abort or give-up status counts as a status-only report. For
                    // it, the summary reload and grid refresh are skipped, while the chart and
                    // buttons still update.
                    bool skipUpdateGridWhileFrequentlyReturns = false;
                    if (singleCompletedResultBindSet != null && singleCompletedResultBindSet.Values.Count == 2
                        && singleCompletedResultBindSet.Values.ContainsKey(CTRResultBindSetOtherField.ID) && singleCompletedResultBindSet.Values.ContainsKey(CTRResultBindSetOtherField.Status))
                    {
                        switch (singleCompletedResultBindSet.Status)
                        {
                            case TLabScenarioStatus.ExecError:
                            case TLabScenarioStatus.ExecSetupError:
                            case TLabScenarioStatus.ExecCancelled:
                            case TLabScenarioStatus.ExecAborted:
                            case TLabScenarioStatus.ExecGiveUp:
                                
                            case TLabScenarioStatus.EvalError:
                            case TLabScenarioStatus.EvalSyntaxError:
                            case TLabScenarioStatus.EvalSemanticsError:
                            case TLabScenarioStatus.EvalBindVariableError:
                            case TLabScenarioStatus.EvalPerfError:
                                skipUpdateGridWhileFrequentlyReturns = true;break;
                            default :break;
                                
                        }
                    }
                    

                    // The summary is reloaded only when the session has CTR test-run arguments and
                    // the reply carries a bind set or goal figures.
                    if (CurrentSession.HasCTRTestRunArguments())
                        if (singleCompletedResultBindSet != null || (ctrSessionData_ret.OptGoalFigures != null))
						{
                            if (skipUpdateGridWhileFrequentlyReturns == false)
							{
								 // extreme scenario - all are finised before a lot of return and never trigger UI event
								bool LastTestRun_Isthislastone = singleCompletedResultBindSet != null && singleCompletedResultScenario.ID == ctrSessionData.CommandArguments.FirstScenID && singleCompletedResultBindSet.ID == ctrSessionData.CommandArguments.FirstBindSetID && (singleCompletedResultBindSet.Status == TLabScenarioStatus.ExecProgress || singleCompletedResultBindSet.Status == TLabScenarioStatus.ExecWaitingToStart);
								// A full reload, which fetches the last criteria again, happens
								// only when the reply is the first pair named in the command
								// arguments and that pair is in progress or waiting to start.
								LoadResultSummary(LastTestRun_Isthislastone);
							}
						}

                    // When the returned status maps to ExecAborted, the Aborting mark for that
                    // exact session/scenario/bind-set key is removed.
                    if (singleCompletedResultBindSet != null && StatusUtil.AbortOrPause(singleCompletedResultBindSet.Status, false) == TLabScenarioStatus.ExecAborted)
                        ConcurrentRemove(LabCommon.ToKey(IncomingSession, singleCompletedResultScenario.ID, singleCompletedResultBindSet.ID), TLabProcessing.Aborting);

                    if (!skipUpdateGridWhileFrequentlyReturns)
                        ucResultGrid1.RefreshGrid();

                    // The chart appends every reply, including status-only ones.
                    ucResultChart1.Append(IncomingSession);
                    Endisable();
                }
            }
        }
        /// <summary>
        /// zero return at all bindset of a scen
        /// it also runs when it is done by all test case
        /// </summary>
        /// <param name="IncomingSession"></param>
        internal void Return_TestRunComplete(TuningSession IncomingSession)
        {
            // Sent when a scenario or the whole run finishes. While this page is shown, it reloads
            // the summary (not full), force-reloads the detail panes and reloads the chart.
            if (CurrentSession != null
                    && CurrentSession.Equals(IncomingSession)
                    && IncomingSession.CustomTestRun != null
                    && ucResultGrid1 != null)
            {
                if (MainCurrPage() == ucCTRResultBase.ResultMain)
                {
                    LoadResultSummary(false);
                    // Passing true makes LoadDetail reload even when the focused keys are
                    // unchanged, so the finished run's plan and statistics replace the old ones.
                    LoadDetail(ucResultGrid1.CurrentScenario, ucResultGrid1.CurrentBindSet, true);
                    ucResultChart1.LoadData();//Reload both ChartRunning and ChartResult to remove magnifier zoom by user
                }
                // The check on Count is needed because ScenarioList[0] is read. The run and
                // ordering marks for the session are removed and AbortedList is emptied, which
                // enables Abort Current again for later runs.
                if (IncomingSession.ScenarioList.Count > 0)
                {
                    ConcurrentRemove(LabCommon.ToKey(IncomingSession), TLabProcessing.BatchRunOrdering);
                    ConcurrentRemove(LabCommon.ToKey(IncomingSession), TLabProcessing.SessionCTRTestRun);
                    ConcurrentRemove(LabCommon.ToKey(IncomingSession), TLabProcessing.CTRTestRun);
                    ucResultSummary1.AbortedList.Clear();
                    ConcurrentRemove(LabCommon.ToKey(IncomingSession, IncomingSession.ScenarioList[0].ScenarioID), TLabProcessing.Aborting);
                }
                
                // Runs after the marks are removed, so button states reflect the cleared
                // processing state.
                if (MainCurrPage() == ucCTRResultBase.ResultMain)
                    Endisable();  // Be closer to real time in endisable buttons
            }
        }
        #endregion
        #region LoadDetail

        /// <summary>
        /// Chart clicks only move grid focus. A bind-set ID of -1 focuses the scenario row, and the
        /// grid then raises OnLoadDetail.
        /// </summary>
        void ucResultChart1_OnLoadDetail(CTRResultScenario scen, CTRResultBindSet bs, bool aForceReload)
        {
            ucResultGrid1.SetFocusRow(scen.ID, bs != null ? bs.ID : -1/*row focus on scen row instead of bs row*/);
        }

        /// <summary>
        /// Example, session 7: focus moves from scenario 3 bind set 1 to scenario 3 bind set 2. The
        /// scenario key "7|3| " is unchanged, so the SQL text stays, while "7|3|2" differs from
        /// "7|3|1", so the bind-set panes are cleared and reloaded. The bind-set panes are loaded
        /// only when the requested pair equals the grid's focused pair; otherwise only the key is
        /// recorded.
        /// </summary>
        void LoadDetail(CTRResultScenario scen, CTRResultBindSet bs, bool aForceReloadScenarioDetails)
        {
            string prevScenBSKey = string.Empty;
            string prevScenKey = string.Empty;
            if (this.ucResultGrid1 != null && this.ucResultGrid1.CurrentScenario != null)
            {
                prevScenKey = ToLoadDetailKey(this.ucResultGrid1.CurrentScenario);
                prevScenBSKey = ToLoadDetailKey(this.ucResultGrid1.CurrentScenario, this.ucResultGrid1.CurrentBindSet);
            }
            string scenKey = ToLoadDetailKey(scen);
            string scenBSKey = ToLoadDetailKey(scen, bs);
            if (PrevLoadedDetailScenKey != scenKey || aForceReloadScenarioDetails)
            {
                this.ClearScenDetail();
                LoadScenarioDetail(scen);
                PrevLoadedDetailScenKey = scenKey;
            }
            if (PrevLoadedDetailBindSetKey != scenBSKey || aForceReloadScenarioDetails)//always reload/refresh if the same bindset gets new testrun
            {
                // accelerate the switch result if changing from bs to scen only
                if ((PrevLoadedDetailBindSetKey != scenBSKey && prevScenBSKey == scenBSKey) || bs == null)
                    ClearBindSetDetail();
                if (prevScenBSKey == scenBSKey)
                    LoadBindSetDetail(scen, bs);
                PrevLoadedDetailBindSetKey = scenBSKey;
            }
        }
        /// <summary>
        /// Resets the SQL editor before another scenario's text is loaded.
        /// </summary>
        void ClearScenDetail()
        {
            ucSQLLabTextEditor1.ClearDetail();
            ucSQLLabTextEditor1.ClearAvailableIndex();
            ucSQLLabTextEditor1.ClearDetail();
            ucSQLLabTextEditor1.ClearEditValue();
            ucSQLLabTextEditor1.ClearOriginal();
        }
        /// <summary>
        /// Leaves the plan viewer showing its no-plan message, and empties the bind-variable and
        /// statistics panes.
        /// </summary>
        void ClearBindSetDetail()
        {
            ucExplainPlan1.SetLabModeForPanelMessage(LabModeInPlan.Special);
            ucExplainPlan1.Clear();
            ucExplainPlan1.ShowNoPlanMessage = true;
            ucExplainPlan1.RefreshPlanPanel();
            ucBindVariablesInfo1.Clear();
            
            this.ucScenarioStatisticsTreeList1.ChangeScenario(null);
        }

        /// <summary>
        /// Missing parts become a single space. Session 7, scenario 3 and no bind set give "7|3| ",
        /// so a scenario row and its bind-set rows never share a key.
        /// </summary>
        string ToLoadDetailKey(CTRResultScenario scen, CTRResultBindSet bs = null)
        {
            return (CurrentSession != null ? CurrentSession.SessionID : ' '.ToString()) + "|" + (scen != null ? scen.ID.ToString() : ' '.ToString()) + "|" + (bs != null ? bs.ID.ToString() : ' '.ToString());
        }
        /// <summary>
        /// Fetches the scenario from the main side and fills the editor with its SQL text, indexes,
        /// tables, PL/SQL flag and connection. Nothing changes if the reply has no scenario.
        /// </summary>
        void LoadScenarioDetail(CTRResultScenario scen)
        {
            if (CurrentSession != null && scen != null)
            {
                ucExplainPlan1.SetLabModeForPanelMessage(LabModeInPlan.Special);

                TuningSession ses = CallMain(TLabUItoUIActions.Lab_GetScenario, CurrentSession.CloneWithoutScenario(new Scenario(scen.ID))) as TuningSession;
                if (ses != null && TCommon.HasElement(ses.ScenarioList))
                {
                    Scenario result = ses.ScenarioList[0];
                    //we want to keep the original
                    if (CurrentSession.Mode == LabMode.Test)
                    {
                        TuningSession ses0 = CallMain(TLabUItoUIActions.Lab_GetScenario, CurrentSession.CloneWithoutScenario(new Scenario(0))) as TuningSession;
                        if (ses0 != null && TCommon.HasElement(ses0.ScenarioList))
                        {
                            Scenario ran0 = ses0.ScenarioList[0];//We trust main thread to fetch the 1st item for original scenario
                            result.FormattedSQLText = ran0.FormattedSQLText;
                            result.SGAText = ran0.SGAText;
                        }
                    }
                    ucSQLLabTextEditor1.ScenarioID = result.ScenarioID;
                    // The editor's UI mode is switched only for generated alternatives. For the
                    // original it keeps its current mode.
                    if (result.GeneratedType != TScenarioType.Original)
                        ucSQLLabTextEditor1.SetUIMode(CurrentSession.Mode, result.GeneratedType);

                    FormattedUnformattedSQLUtil.AssignBothSQLText(ucSQLLabTextEditor1, result);
                    ucSQLLabTextEditor1.ManageAvailableIndex(CurrentSession.AvailableIndex);
                    ucSQLLabTextEditor1.SGASQLText = result.SGAText;
                    ucSQLLabTextEditor1.IndexReferences = result.IndexReferences;
                    ucSQLLabTextEditor1.SetTablelistIndicator(result.TablelistIndicator, false);
                    ucSQLLabTextEditor1.RelatedTables = LabCommon.DescDetailToTables(result.DescDetail); //118979
                    ucSQLLabTextEditor1.IsPLSQL = CurrentSession.IsPLSQL == TIsPLSQL.IsPLSQL;
                    ucSQLLabTextEditor1.SetConnection(CurrentSession.ConnectionProfile);
                }
            }
        }

        /// <summary>
        /// Statistics come from the bind set if one is given, or else from the scenario. The plan
        /// and bind values are loaded only for a bind set, by asking the main side for detail on
        /// that single pair.
        /// </summary>
        void LoadBindSetDetail(CTRResultScenario scen, CTRResultBindSet bs)
        {
            if (CurrentSession != null)
            {
                List<TBindVar> workbindvars = null;
                if (bs != null)
                    ucScenarioStatisticsTreeList1.LoadData(bs);
                else if (scen != null)
                    ucScenarioStatisticsTreeList1.LoadData(scen);
                
                if (bs != null)
                {
                    // Maps each lab mode to the plan panel's message mode, using the pairs written
                    // in this switch.
                    switch (CurrentSession.Mode)
                    {
                        case LabMode.Resolve: ucExplainPlan1.SetLabModeForPanelMessage(LabModeInPlan.Test); break;
                        case LabMode.Test: ucExplainPlan1.SetLabModeForPanelMessage(LabModeInPlan.Resolve); break;// 118527
                        case LabMode.Dev: ucExplainPlan1.SetLabModeForPanelMessage(LabModeInPlan.Existing); break;
                        default: ucExplainPlan1.SetLabModeForPanelMessage(LabModeInPlan.None); break;
                    }
                    TuningSession ses = CurrentSession.CloneWithoutScenario();
                    ses.CustomTestRun = new CTRSessionData();
                    SetCommandArgument(ses.CustomTestRun, scen.ID, bs.ID);
                    TuningSession ses_resultbindsetLightState = CallMain(TLabUItoUIActions.Lab_CTRResultLoadResultDetail, ses) as TuningSession;
                    if (ses_resultbindsetLightState != null && ses_resultbindsetLightState.CustomTestRun != null && TCommon.HasElement(ses_resultbindsetLightState.CustomTestRun.ResultScenarios) && TCommon.HasElement(ses_resultbindsetLightState.CustomTestRun.ResultScenarios[0].ResultBindSets))
                    {
                        CTRResultBindSet result = ses_resultbindsetLightState.CustomTestRun.ResultScenarios[0].ResultBindSets[0];
                        // The plan XML and DBMS_XPLAN text are reassigned only when they differ.
                        // The plan is redrawn when either changed or the SGA plan flag is
                        // outdated.
                        bool newPlan = false;
                        if (ucExplainPlan1.SGAPlanXml != result.Plan)
                        {
                            ucExplainPlan1.SGAPlanXml = result.Plan;
                            newPlan = true;
                        }
                        if (ucExplainPlan1.SGADBMSXPlan != result.DBMSXPlan)
                        {
                            ucExplainPlan1.SGADBMSXPlan = result.DBMSXPlan;
                            newPlan = true;
                        }
                        ucExplainPlan1.SGAPlanOutdated = LabCommon.IsOutdated(result.SGAPlanFlag);
                        if (newPlan || (ucExplainPlan1.SGAPlanOutdated == true)) // because check again evaluate clear status, update Endisable Check Again menu item
                            ucExplainPlan1.ShowSGAPlan();

                        #region Relevant Index Highlight
                        //we would like to highlight all indexes available at the moment (radiobutton checked)
                        List<string> availableIndices = new List<string>();
                        // Index names referenced in the editor are highlighted in the plan.
                        // Highlights from the previous plan are cleared first.
                        foreach (TIndexObject each in ucSQLLabTextEditor1.GetReferencedIndex())
                        {
                            availableIndices.Add(each.SchemaDotIndexName);
                        }
                        ucExplainPlan1.ClearTextHighlightStyle();
                        if (availableIndices.Count > 0)
                            ucExplainPlan1.HighlightIndexName(availableIndices);
                        #endregion
                        Scenario s = CurrentSession.GetScenarioById(ses_resultbindsetLightState.CustomTestRun.ResultScenarios[0].ID);
                        
                        if (scen != null && s != null && s.BindVars.Count > 0 && CurrentSession.CustomTestRun.BindVarSets != null && CurrentSession.CustomTestRun.BindVarSets.BindVars.Count > 0)
                        {
                            workbindvars = new List<TBindVar>();
                            // Each scenario bind variable is cloned and matched by name to the CTR
                            // bind-variable list. Its value is taken at the same index from the
                            // bind set's Values. For example, with scenario binds A and B, CTR
                            // list [B, A] and values ["x", "y"], A gets "y" and B gets "x". An
                            // unmatched variable keeps its cloned value.
                            for (int bvIndex = 0; bvIndex < s.BindVars.Count; bvIndex++)
                            {
                                TBindVar bindVarDesc = s.BindVars[bvIndex].Clone();
                                // locate bind values for this design result row and add information to the bindVarDesc structures
                                for (int bv = 0; bv < CurrentSession.CustomTestRun.BindVarSets.BindVars.Count; bv++)
                                {
                                    Quest.Tuning.Oracle.Common.CTRBindVar ctrBindVarDesc = CurrentSession.CustomTestRun.BindVarSets.BindVars[bv];
                                    if (bindVarDesc.Name == ctrBindVarDesc.Name)
                                    {
                                        // we found the correct Bind Var Description (ctrBindVarDesc), so set the value in the return structure
                                        bindVarDesc.Value = CurrentSession.CustomTestRun.BindVarSets.GetBindSet(bs.ID).Values[bv];
                                        bindVarDesc.DataType = CurrentSession.CustomTestRun.BindVarSets.BindVars[bv].DataType;
                                        
                                        break;
                                    }
                                }
                                workbindvars.Add(bindVarDesc);
                            }
                        }
                    }
                }

                // The list stays null when no bind set is given, the reply is empty, or either
                // bind-variable list is empty. The display then receives the no-details text.
                ucBindVariablesInfo1.Display(workbindvars, rcCTR.BindInfo_NoBindVariablesDetails, string.Empty);
            }
        }

        /// <summary>
        /// Replaces any existing command arguments with a single entry, {sid: [bsid]}.
        /// </summary>
        private void SetCommandArgument(CTRSessionData arg, int sid, int bsid)
        {
            arg.CommandArguments = new CTRCommandArguments();
            arg.CommandArguments.IDList = new SortedDictionary<int, List<int>>();
            arg.CommandArguments.IDList[sid] = new List<int>() { bsid };
        }

        #endregion
        #region Return Goal
        /// <summary>
        /// Ignored unless this page is the current main page. Otherwise it reloads the summary (not
        /// full) and passes the reply to the grid and chart.
        /// </summary>
        internal void Return_Goal(TuningSession incomingSession)
        {
            if (MainCurrPage() == ucCTRResultBase.ResultMain)
            {
                LoadResultSummary(false);
                ucResultGrid1.Return_Goal(incomingSession);
                ucResultChart1.Return_Goal(incomingSession);
            }
        }
        #endregion

        #region ucResultSummary1.OnAbortAll Abort All Executions Button Click
        /// <summary>
        /// Routes the summary panel's abort-all action through the toolbar button, so both go
        /// through btnAbort_ItemClick.
        /// </summary>
        void ucResultSummary1_OnAbortAll(object sender, EventArgs e)
        {
            btnAbort.PerformClick();
        }
        #endregion
        #region ucResultSummary1.OnAbortCurrent  Abort Current Execution Button Click
        /// <summary>
        /// Linear search of AbortedList for the "session|scenario|bindset" key.
        /// </summary>
        private bool AlreadyAborted(string aKey)
        {
            if (ucResultSummary1.AbortedList.IndexOf(aKey) == -1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Aborts the pair that is executing now, if it carries no Aborting mark, is not in
        /// AbortedList, and is actually running or being checked. Each path that aborts records the
        /// key in AbortedList, marks it Aborting and sends the request. If the user declines the
        /// confirmation, nothing is recorded.
        /// </summary>
        void ucResultSummary1_OnAbortCurrent(object sender, EventArgs e)
        {
            if (CurrentSession != null)
            {
                CTRSessionData ctrd = CurrentSession.CustomTestRun;
                if (ctrd.CurrentExecuting != null)
                {
                    // Only allow 1 CurrentExecuting
                    TuningSession ses = CurrentSession.CloneWithoutScenario();

                    ses.CustomTestRun = new CTRSessionData();
                    SetCommandArgument(ses.CustomTestRun, ctrd.CurrentExecuting.Item1.ID, ctrd.CurrentExecuting.Item2.ID);
                    List<string> key = LabCommon.ToKey(ses, ctrd.CurrentExecuting.Item1.ID, ctrd.CurrentExecuting.Item2.ID);

                    // The local abort check uses the same key format as Endisable and
                    // AlreadyAborted.
                    bool canAbort = ConcurrentCount(key, TLabProcessing.Aborting) == 0 && !AlreadyAborted(ses.SessionID.ToString() + "|" + ctrd.CurrentExecuting.Item1.ID.ToString() + "|" + ctrd.CurrentExecuting.Item2.ID.ToString());

                    if (canAbort)
                    {
                        bool imactuallyrunning = ConcurrentCount(key, TLabProcessing.CTRTestRun) > 0;
                        bool imactuallycheckingone = ConcurrentCount(key, TLabProcessing.CheckCTRTestRun) > 0;

                        if (canAbort && (imactuallyrunning || imactuallycheckingone))
                        {
                            // Confirmation is asked only for the original scenario and only when
                            // IsOriginalRelated returns true for the criteria XML. If no criteria
                            // come back, the abort proceeds without asking.
                            if (CurrentSession.GetScenarioById(ctrd.CurrentExecuting.Item1.ID).GeneratedType == TScenarioType.Original)
                            {
                                //only confirm message for original
                                object resp = CallMain(TLabUItoUIActions.Lab_GetMultiBindSetTestRunCriteria, ses);
                                if (resp != null && resp is TuningSession && string.IsNullOrEmpty(((TuningSession)resp).TestRunCriteriaXML) == false)
                                {
                                    bool bUserBS = Quest.Tuning.Oracle.Lab.TestRunSettingsUtil.IsOriginalRelated(true, ((TuningSession)resp).TestRunCriteriaXML); // if test TOP1 

                                    if (bUserBS)
                                    {
                                        if (ShowMessage.Confirmation(rcScenarioExplorer.AbortTestRunProcess, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            ucResultSummary1.AbortedList.Add(ses.SessionID.ToString() + "|" + ctrd.CurrentExecuting.Item1.ID.ToString() + "|" + ctrd.CurrentExecuting.Item2.ID.ToString());
                                            ConcurrentAdd(key, TLabProcessing.Aborting);
                                            CallMain(TLabUItoUIActions.Lab_CTRAbortOneOfTheExecution, ses);
                                        }
                                    }
                                    else
                                    {
                                        ucResultSummary1.AbortedList.Add(ses.SessionID.ToString() + "|" + ctrd.CurrentExecuting.Item1.ID.ToString() + "|" + ctrd.CurrentExecuting.Item2.ID.ToString());
                                        ConcurrentAdd(key, TLabProcessing.Aborting);
                                        CallMain(TLabUItoUIActions.Lab_CTRAbortOneOfTheExecution, ses);
                                    }
                                }
                                else
                                {
                                    ucResultSummary1.AbortedList.Add(ses.SessionID.ToString() + "|" + ctrd.CurrentExecuting.Item1.ID.ToString() + "|" + ctrd.CurrentExecuting.Item2.ID.ToString());
                                    ConcurrentAdd(key, TLabProcessing.Aborting);
                                    CallMain(TLabUItoUIActions.Lab_CTRAbortOneOfTheExecution, ses);
                                }
                            }
                            else  // Testing alternatives
                            {
                                ucResultSummary1.AbortedList.Add(ses.SessionID.ToString() + "|" + ctrd.CurrentExecuting.Item1.ID.ToString() + "|" + ctrd.CurrentExecuting.Item2.ID.ToString());
                                ConcurrentAdd(key, TLabProcessing.Aborting);
                                CallMain(TLabUItoUIActions.Lab_CTRAbortOneOfTheExecution, ses);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region ucExplainPlan1.OnExecute Check Again Click
        /// <summary>
        /// Check Again in the plan viewer reruns the focused bind set through btnTestRunCurrent
        /// when a batch run is allowed, and warns otherwise.
        /// </summary>
        private void ucExplainPlan1_OnExecute(object sender, EventArgs e)
        {
            if (CanBatchRun())
                btnTestRunCurrent.PerformClick();
            else
                ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
        }
        #endregion

        private void ucSQLLabTextEditor1_OnConnectClick()
        {
            // The editor is allowed to connect only when the profile check returns 0.
            if (TConnectionManager.IsConnectionProfileValid(new[] { CurrentSession.ConnectionProfile }, TBaseCommon.ProductModule.SQLLabTest) == 0)
            {
                this.ucSQLLabTextEditor1.CanConnect();
            }
        }


        /// <summary>
        /// Clicking the main part of the drop-down button runs the focused bind set, the same as
        /// the Current item.
        /// </summary>
        private void btnTestRunCurrent_MenuBar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnTestRunCurrent.PerformClick();
        }



        #region  Dynamic Sample Test - Outdated flag
        /// <summary>
        /// Applies only when the reply names the grid's current scenario. Every bind set of that
        /// scenario gets ConnModified set on all three plan flags, and the focused bind set's plan
        /// warning and SGA plan are redrawn.
        /// </summary>
        internal void Return_OutdateFlag(Scenario scen)
        {
            if (ucResultGrid1.CurrentScenario != null  && scen.ScenarioID == ucResultGrid1.CurrentScenario.ID)
            {
                foreach (CTRResultBindSet each in ucResultGrid1.CurrentScenario.ResultBindSets)
                {
                    each.ExplainPlanFlag = TPlanFlagHelper.Set(each.ExplainPlanFlag, TPlanFlag.ConnModified);
                    each.VirtualPlanFlag = TPlanFlagHelper.Set(each.VirtualPlanFlag, TPlanFlag.ConnModified);
                    each.SGAPlanFlag = TPlanFlagHelper.Set(each.SGAPlanFlag, TPlanFlag.ConnModified);
                    if (ucResultGrid1.CurrentBindSet != null && each.ID == ucResultGrid1.CurrentBindSet.ID)
                    {
                        ucExplainPlan1.SGAPlanOutdated = LabCommon.IsOutdated(each.SGAPlanFlag);
                        ucExplainPlan1.ReloadWarningPanelXML();
                        ucExplainPlan1.ShowSGAPlan();
                    }
                }
            }
        }
        #endregion

        internal void HandleExaData()
        {
            ucResultGrid1.HandleExaData();
        }

        /// <summary>
        /// Adds the toolbar's show-caption menu item once the control has loaded.
        /// </summary>
        private void ucCTRResultSummary_Load(object sender, EventArgs e)
        {
            TCommonPopupActions.ToolBar.AttachShowCaptionMenuItem(barManager1);
        }
        #region Save Grid Layout
        /// <summary>
        /// Stores the grid selection with GridParent.None.
        /// </summary>
        internal override void SaveSettings()
        {
            ucResultGrid1.StoreSelection(GridParent.None);
        }
        #endregion
    }
}
