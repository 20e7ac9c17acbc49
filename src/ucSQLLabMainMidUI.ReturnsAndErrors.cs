/*
 * Handles controller replies for the SQL lab view: the end of bind-variable gathering, clear-data
 * requests, execution and alternative-generation updates, and the cleanup for failed or invalid
 * chained commands. HandleLabGetBindVarList_Complete marshals onto the UI thread, splits the reply
 * into three scenario groups, and either moves the chain to its next stage or unwinds it. The many
 * Concurrent calls are keyed by the session (LabCommon.ToKey(session)) or by session plus
 * scenarios, and each names a TLabProcessing stage. Most handlers then pass the session to
 * ucSQLDetails, which these methods treat as present, and to ucCompareScenario, ucCTRMain or
 * ucResolution only when that view is non-null.
 */
namespace Quest.Tuning.Oracle.Queue
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using Quest.Tuning.Common;
	using Quest.Tuning.Common.Business;
	using Quest.Tuning.Common.Business.Concurrent;
	using Quest.Tuning.Preferences;
	using Quest.Tuning.Preferences.Common;
	using Quest.Tuning.MessageBox;
	using Quest.Tuning.Oracle.Common;
	using Quest.Tuning.SQLWorkload;
	using Quest.Tuning.Oracle.SQLWorkload;
    using Quest.Tuning.Oracle.Queue.TuningLab;
    using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;

    public partial class ucSQLLabMainMidUI : BaseUserControlMidLvl, ucLabBaseUI.ILabStatusBarShowable
	{
		/// <summary>
		/// Entry point for the bind-variable list reply; it only schedules the real work so the
		/// caller's thread is not blocked.
		/// </summary>
		private void HandleLabGetBindVarList_Complete(TuningSession IncomingSession, TLabControllerActions ctrlAction)
		{
            // Control.BeginInvoke queues the delegate on the thread that owns this control's
            // handle and returns at once, so the core handler runs on the UI thread after the
            // current message finishes.
            this.BeginInvoke((MethodInvoker)(() => { HandleLabGetBindVarList_CompleteCore(IncomingSession, ctrlAction); }));
        }

		/// <summary>
		/// Splits the returned session into lab, no-bind-variable and CTR test run groups, then
		/// either continues the chained command for the lab group or unwinds its concurrency
		/// entries and resets the other groups' statuses. The UI explorer state is updated at
		/// several points, so the order of the steps below matters.
		/// </summary>
		private void HandleLabGetBindVarList_CompleteCore(TuningSession IncomingSession, TLabControllerActions ctrlAction)
		{
            TuningSession RequestForCTRTestRunSession;
            TuningSession RequestForLabSession;
            TuningSession RequestNoBindVarSession;
            // Works on a clone restricted to the specified scenarios; the three out sessions
            // receive the scenario groups that the later branches handle separately.
            ScreenSessionToGoOn(TuningLabList.GetCloneSessionWithSpecifiedScenarioOnly(IncomingSession), false, false,
                out RequestForLabSession, out RequestNoBindVarSession, out RequestForCTRTestRunSession);
			// The lab group is cloned again in the same way and then given the incoming
			// ClearScenarioType and Tags, so the next stage sees the same scenario set as the one
			// that was screened.
			RequestForLabSession = TuningLabList.GetCloneSessionWithSpecifiedScenarioOnly(RequestForLabSession);
			RequestForLabSession.ClearScenarioType = IncomingSession.ClearScenarioType;
			RequestForLabSession.Tags = IncomingSession.Tags;
            // An empty lab group means no scenario can continue; the else branch then closes the
            // session-level processing entries instead.
            if (RequestForLabSession != null && RequestForLabSession.ScenarioList.Count > 0)
            {
                RequestForLabSession.ChainCommandType = IncomingSession.ChainCommandType; // We must repopulate the ChainCommandType previously destroyed with CloneWithoutScenario. 
                // RunResult has its own combined path that edits the bind variables and runs the
                // result in one call; every other chain type goes through ModifyBindVar.
                if (IncomingSession.ChainCommandType == TLabChainCommandType.RunResult)
                {
                    // No further UpdateActions call is made on this path; the method continues
                    // with the CTR and detection steps below.
                    ModifyBindVarAndRunResult(RequestForLabSession);
                }
                else if (ModifyBindVar(RequestForLabSession))
                {
                    // ModifyBindVar returned true, so the chain advances: PostBindVarStage picks
                    // the follow-up action, e.g. BatchRun becomes BatchRunAuto and
                    // GenBaselineAndBatchRun becomes GenBaseline.
                    Action_OnLabMidUI(PostBindVarStage(IncomingSession.ChainCommandType), TScenarioScope.None, RequestForLabSession);
                }
                else 
                {
                    // Bind-variable editing did not go ahead, so the chain stops here: one key for
                    // the whole session and one key per scenario in the lab group.
                    List<String> lKey = LabCommon.ToKey(RequestForLabSession);
                    List<List<String>> lRewriteOrAlternativeKeys = LabCommon.ToKey(RequestForLabSession, RequestForLabSession.ScenarioList);
                    // The explorer is marked aborted before the concurrency entries are touched,
                    // so the grid reflects the stop even for chain types not listed in the switch.
                    ucSQLDetails.UpdateScenarioExplorerState(RequestForLabSession, TLabControllerActions.LabGetBindVarList_Abort);
                    // Each chain type releases the processing stages it would have started; types
                    // not listed here (e.g. RunResult) change no entries.
                    switch (IncomingSession.ChainCommandType)
                    {
                        case TLabChainCommandType.ExecuteSpecial:
                        case TLabChainCommandType.Execute:
                            // Execute and ExecuteSpecial use only the per-scenario keys.
                            Concurrent(lRewriteOrAlternativeKeys, TLabProcessing.Execute);
                            break;
                        case TLabChainCommandType.CTRTestRunCurrentSpecial:
                        case TLabChainCommandType.CTRTestRunCurrent:
                            Concurrent(lRewriteOrAlternativeKeys, TLabProcessing.CTRTestRun);
                            break;
                        // Batch-style runs clear the per-scenario ordering plus both the
                        // session-level ordering and the CTR session ordering entries.
                        case TLabChainCommandType.BatchRun:
                        case TLabChainCommandType.TestForScalability:
                        case TLabChainCommandType.CTRTestRun:
                            Concurrent(lRewriteOrAlternativeKeys, TLabProcessing.BatchRunOrdering);
                            Concurrent(lKey, TLabProcessing.SessionBatchRunOrdering);
                            Concurrent(lKey, TLabProcessing.CTRSessionBatchRunOrdering);
                            break;
                        // The three Auto types share one pattern: per-scenario stage, then every
                        // DeleteScenario entry for the session via Remove_All, then the
                        // session-level stage.
                        case TLabChainCommandType.AutoOptimize:
                            Concurrent(lRewriteOrAlternativeKeys, TLabProcessing.AutoOptimize);
                            Concurrent(lKey, TLabProcessing.DeleteScenario, null, ConcurrentAction.Remove_All);
                            Concurrent(lKey, TLabProcessing.SessionAutoOptimize);
                            break;
                        case TLabChainCommandType.AutoAnalyze:
                            Concurrent(lRewriteOrAlternativeKeys, TLabProcessing.AutoAnalyze);
                            Concurrent(lKey, TLabProcessing.DeleteScenario, null, ConcurrentAction.Remove_All);
                            Concurrent(lKey, TLabProcessing.SessionAutoAnalyze);
                            break;
                        case TLabChainCommandType.AutoBaseline:
                            Concurrent(lRewriteOrAlternativeKeys, TLabProcessing.AutoBaseline);
                            Concurrent(lKey, TLabProcessing.DeleteScenario, null, ConcurrentAction.Remove_All);
                            Concurrent(lKey, TLabProcessing.SessionAutoBaseline);
                            break;
                        // The rewrite and baseline chains hand off to their error handlers, which
                        // also finish the UI through Return_GenAlternativeComplete.
                        case TLabChainCommandType.RewriteAndBatchRun:
                            OptimizeErrorInvalid(IncomingSession, ctrlAction);
                            break;
                        case TLabChainCommandType.GenBaselineAndBatchRun:
                            GenBaselineErrorInvalid(IncomingSession, ctrlAction);
                            break;
                    }
                    // Refreshes the enabled actions after the abort so buttons reflect that
                    // nothing is running.
                    UpdateActions(RequestForLabSession);
                }
            }
			else
			{
                // No lab scenarios remain, so every session-level stage this chain could have
                // opened is passed to Concurrent for the session key, ending with all
                // DeleteScenario entries.
                List<String> lKey = LabCommon.ToKey(IncomingSession);
                Concurrent(lKey, TLabProcessing.SessionBatchRunOrdering);
                Concurrent(lKey, TLabProcessing.CTRSessionBatchRunOrdering);
                Concurrent(lKey, TLabProcessing.SessionAutoOptimize);
                Concurrent(lKey, TLabProcessing.SessionAutoAnalyze);
                Concurrent(lKey, TLabProcessing.SessionAutoBaseline);
                Concurrent(lKey, TLabProcessing.DeleteScenario, null, ConcurrentAction.Remove_All);
            }
            // Scenarios that ended up without bind variables are dropped from the pre-command
            // concurrency bookkeeping.
            if (RequestNoBindVarSession.ScenarioList.Count > 0)
            {
                RemoveConcurrentForStoppingAtPreCommand(LabCommon.ToKey(RequestNoBindVarSession, RequestNoBindVarSession.ScenarioList));
            }
            // CTR test run scenarios stop before starting: their concurrency entries are removed
            // and their status is set to an aborted-before-started value.
            if (RequestForCTRTestRunSession.ScenarioList.Count > 0)
            {
                RemoveConcurrentForStoppingAtPreCommand(LabCommon.ToKey(RequestForCTRTestRunSession, RequestForCTRTestRunSession.ScenarioList));
				// The three Auto chain types share the AutoOpt aborted status and Execute types
				// get the plain one; other types leave the statuses as they are, yet the
				// controller call below still runs.
				switch (IncomingSession.ChainCommandType)
				{
						case TLabChainCommandType.AutoOptimize:
								 RequestForCTRTestRunSession.SetStatus(StatusUtil.AbortOrPause(TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted, true));
								 break;
						case TLabChainCommandType.AutoAnalyze:
								 RequestForCTRTestRunSession.SetStatus(StatusUtil.AbortOrPause(TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted, true));
								 break;
						case TLabChainCommandType.AutoBaseline:
								 RequestForCTRTestRunSession.SetStatus(StatusUtil.AbortOrPause(TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted, true));
								 break;
						case TLabChainCommandType.Execute:
						case TLabChainCommandType.ExecuteSpecial:
								 RequestForCTRTestRunSession.SetStatus(StatusUtil.AbortOrPause(TLabScenarioStatus.ExecutingAbortedBeforeStarted, true));
								 break;
						default: break;
				}
				// The status change goes through the controller, and its reply, cast with as so it
				// is null if the result is not a TuningSession, is stored in TuningLabList.
				TuningLabList.SetStatus(BaseUserControlObj.ExecuteInController((TLabUIActions.LabChangeScenarioStatus), RequestForCTRTestRunSession) as TuningSession);
            }
			// Detecting is passed to Concurrent for the session key in every branch, once the
			// groups have been handled.
			Concurrent(LabCommon.ToKey(IncomingSession), TLabProcessing.Detecting);
			UpdateActions(IncomingSession);
            if (ucResolution != null)
            {
                ucResolution.AskForReloadReport(IncomingSession);
            }
			// If a search finds no batch-run ordering entry still under way for this session, the
			// explorer is put into its aborted state.
			if(Concurrent(LabCommon.ToKey(IncomingSession), TLabProcessing.BatchRunOrdering, null, ConcurrentAction.Search) == ConcurrentSearchingRtn.Not_processed)
			{
				ucSQLDetails.UpdateScenarioExplorerAbortedState(IncomingSession);
			}
            // When every screened scenario fell into the no-bind-variable group and none into the
            // lab or CTR groups, the explorer shows an error, e.g. lab 0, CTR 0, no-bind 2 gives
            // LabGetBindVarList_Error.
            if (RequestNoBindVarSession.ScenarioList.Count > 0 && RequestForCTRTestRunSession.ScenarioList.Count == 0 && RequestForLabSession.ScenarioList.Count == 0)
            {
                ucSQLDetails.UpdateScenarioExplorerState(IncomingSession, TLabControllerActions.LabGetBindVarList_Error);
            }
		}

        /// <summary>
        /// Applies the ClearData flags carried by the incoming session to the matching scenarios of
        /// the held session, refreshes the visible plans when it is the current session, and resets
        /// Custom Test Run bind-set results. SentSession is only passed on to the CTR view.
        /// </summary>
        private void HandleClearData(TuningSession incomingSession, TuningSession actualSession, TuningSession SentSession)
        {
            // With either session null nothing is cleared.
            if (incomingSession != null && actualSession != null)
            {
                foreach (Scenario scenario in incomingSession.ScenarioList)
                {
                    Scenario actualScenario = actualSession.GetScenario(scenario);
                    // Scenarios with no flags, or with no match in the held session, are skipped.
                    if (scenario.ClearData != ClearData.None && actualScenario != null)
                    {
                        // The flags are tested one by one, so one scenario can clear several
                        // groups, e.g. Statistics with PlanSGA resets the run statistics and the
                        // SGA plan values together.
                        if (scenario.ClearData.HasFlag(ClearData.Statistics))
                        {
                            actualScenario.Tested = false;
                            actualScenario.InitExecSQLResults();
                            actualScenario.ExceedTime = LabXML.DefaultDateTime;
                            actualScenario.AbortedAt = LabXML.DefaultDateTime;
                            // -1 and the LabXML defaults serve as the not-yet-run values for
                            // counts, costs and times.
                            actualScenario.NumberOfRun = -1;
                            actualScenario.RunNumber = -1;
                            actualScenario.RuntimeMethod = RuntimeMethod.None;
                            actualScenario.TempTermTime = LabXML.DefaultTimeSpan;
                            actualScenario.TestRunCriteriaXML = null;
                        }
                        if (scenario.ClearData.HasFlag(ClearData.PlanExplain))
                        {
                            // An explain-plan cost of -1 marks no plan, alongside zeroed
                            // smart-scan and bloom-filter counts and empty formatted text.
                            actualScenario.PlanCost = -1;
                            actualScenario.ExplainPlan_SmartScanCount = actualScenario.ExplainPlan_BloomFilterCount = 0;
                            actualScenario.FormattedSQLText = string.Empty;
                        }
                        if (scenario.ClearData.HasFlag(ClearData.PlanVirtual))
                        {
                            actualScenario.VirtualPlan_SmartScanCount = actualScenario.VirtualPlan_BloomFilterCount = 0;
                        }
                        if (scenario.ClearData.HasFlag(ClearData.PlanSGA))
                        {
                            actualScenario.SGAPlanCost = -1;
                            actualScenario.SGAPlanBaselineInUse = null;
                            actualScenario.SGAPlan_SmartScanCount = actualScenario.SGAPlan_BloomFilterCount = 0;
                        }
                        // OptimizationDetail and IndexRecomDetail belong to the session, so any
                        // one scenario with these flags clears them for the whole session.
                        if (scenario.ClearData.HasFlag(ClearData.OptimizationDetail))
                        {
                            actualSession.OptimizationDetail = null;
                        }
                        if (scenario.ClearData.HasFlag(ClearData.IndexRecomDetail))
                        {
                            actualSession.IndexRecomDetail = null;
                        }
						// The views are only touched when IsCurrentSessionID is true for the
						// incoming session; the data above is reset either way.
						if (IsCurrentSessionID(incomingSession))
						{
							if (scenario.ClearData.HasFlag(ClearData.PlanExplain))
							{
								ClearPlan(incomingSession, scenario, TPlanType.Explain);
							}
							if (scenario.ClearData.HasFlag(ClearData.PlanVirtual))
							{
								ClearPlan(incomingSession, scenario, TPlanType.Virtual);
							}
							if (scenario.ClearData.HasFlag(ClearData.PlanSGA))
							{
								ClearPlan(incomingSession, scenario, TPlanType.SGA);
								ucSQLDetails.ClearSGAPlanBaseline(actualScenario);
							}
							// Either session-level flag clears the session HTML and sends
							// Lab_ClearData on to the tune-session tab view.
							if (scenario.ClearData.HasFlag(ClearData.OptimizationDetail) || scenario.ClearData.HasFlag(ClearData.IndexRecomDetail))
							{
								ucSQLDetails.ClearSessionHTML();
								BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_ClearData, TQueueUserControl.ucTuneSessionTabMidUI), incomingSession);
							}
						}
                    }
                }

                // The CTR reset needs CTR data on both sessions and a result-scenario list on the
                // held one.
                if (incomingSession.CustomTestRun != null && actualSession.CustomTestRun != null && actualSession.CustomTestRun.ResultScenarios != null)
                {
                    bool bRefresh = false;
                    CTRSessionData incomingData = incomingSession.CustomTestRun;
                    CTRSessionData aData = actualSession.CustomTestRun;
                    // Result scenarios are matched by ID; unmatched incoming entries are ignored.
                    foreach (CTRResultScenario incomingResultScenario in incomingData.ResultScenarios)
                    {
                        CTRResultScenario aResultScenario = aData.ResultScenarios.Find(incomingResultScenario.ID);
                        if (aResultScenario != null)
                        {
                            // AssignData runs for every matched result scenario, whether or not
                            // any bind set carries the Statistics flag.
                            aResultScenario.AssignData(incomingResultScenario);
							if (aResultScenario.ResultBindSets !=  null)
							{
								foreach (CTRResultBindSet incomingResultBindset in incomingResultScenario.ResultBindSets)
								{
									// Only bind sets flagged for Statistics are reset: their
									// stored fields are removed and their Stat block, when
									// present, is reinitialised.
									if (incomingResultBindset.ClearData.HasFlag(ClearData.Statistics))
									{
										CTRResultBindSet aResultBindSet = aResultScenario.ResultBindSets.Find(incomingResultBindset.ID);
										if (aResultBindSet != null)
										{
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.AbortedAt);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.Error);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.DBMSXPlan);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.ExceedTime);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.ExceedTimeCriteria);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.PlanCost);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.SmartScan);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.BloomFilter);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.RowCount);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.RunNum);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.SGAPlanBaselineInUse);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.SGAPlanFlag);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.StartedAt);
											aResultBindSet.RemoveData(CTRResultBindSetOtherField.TotalToRun);
											if (aResultBindSet.Stat != null) {
												aResultBindSet.Stat.InitData();
											}
											// Set when at least one bind set was reset, so the CTR
											// view is refreshed once after the loop instead of
											// once per bind set.
											bRefresh = true;
										}
									}
								}
							}
                        }
                    }

                    if (bRefresh)
					{
                        ucCTRMain.Return_TestRun(incomingSession, SentSession);
                    }
                }

            }
        }

		/// <summary>
		/// Passes the translated SQL to the details view when it exists.
		/// </summary>
		private void RefreshSQLTranslation(TuningSession incomingSession)
        {
            if (ucSQLDetails != null)
            {
                ucSQLDetails.Return_SQLTranslation(incomingSession);
            }
		}

		/// <summary>
		/// Updates the best-scenario icon in each explorer grid and repaints it; compare and CTR
		/// views are skipped when null.
		/// </summary>
		private void RefreshBestIcon(TuningSession ActualSession)
		{
			ucSQLDetails.RefreshBestIcon(ActualSession);
			ucSQLDetails.ScenarioExplorerGrid.Refresh();
            if (ucCompareScenario != null)
            {
                ucCompareScenario.RefreshBestIcon(ActualSession);
                ucCompareScenario.ScenarioExplorerGrid.Refresh();
            }
			if (ucCTRMain != null)
			{
				ucCTRMain.SetupSQLPage.RefreshBestIcon(ActualSession);
				ucCTRMain.SetupSQLPage.ScenarioExplorerGrid.Refresh();
			}
		}

		/// <summary>
		/// Stores an execution progress update and forwards it to the details and compare views.
		/// </summary>
		private void Return_ExecuteSQLUpdate(TuningSession incomingSession)
		{
			// Available indexes are managed only for the current session.
			if (IsCurrentSessionID(incomingSession))
			{
				ManageAvailableIndex(incomingSession);
			}
			// TuningLabList is updated before the child views are called.
			TuningLabList.UpdateOrAddSession(incomingSession);
			ucSQLDetails.Return_ExecuteSQLUpdate(incomingSession);
            if (ucCompareScenario != null)
            {
                ucCompareScenario.Return_ExecuteSQLUpdate(incomingSession);
            }
		}

		/// <summary>
		/// Clears the plan.
		/// </summary>
		/// <param name="incomingSession">The incoming session.</param>
		/// <param name="type">The type.</param>
		private void ClearPlan(TuningSession incomingSession, TPlanType type)
		{
			// Targets the first scenario of the session, so the list must hold at least one
			// scenario.
			ClearPlan(incomingSession, incomingSession.ScenarioList[0], type);
		}

        /// <summary>
        /// Clears one plan type for one scenario in every view that shows it.
        /// </summary>
        private void ClearPlan(TuningSession incomingSession, Scenario scenario, TPlanType type)
        {
            // The details view is cleared only if the scenario is the one selected in its SQL text
            // panel.
            if (ucSQLDetails.SQLTextScenario.SelectedScenarioID == scenario.ScenarioID)
            {
                ucSQLDetails.ClearPlan(type);
            }
            if (ucCompareScenario != null)
            {
                ucCompareScenario.ClearPlan(incomingSession, scenario, type);
            }
            // Only explain plans are cleared on the deploy page, and only when it exists.
            if (type == TPlanType.Explain && ucSQLLabDeployPage1 != null)
            {
                ucSQLLabDeployPage1.ClearActualPlan(incomingSession, scenario);
            }
        }

        /// <summary>
        /// Resumes the scenario grids of the details view and of the compare and CTR views when
        /// they exist.
        /// </summary>
        private void ChildResume()
        {
            if (ucCompareScenario != null)
            {
                ucCompareScenario.ResumeGrid();
            }
            ucSQLDetails.ResumeGrid();
			if (ucCTRMain != null)
			{
				ucCTRMain.ScenarioGrid.ResumeGrid();
			}
        }

        /// <summary>
        /// Points the details explorer grid, the SQL text panel and the compare grid at the given
        /// session.
        /// </summary>
        private void ChildSetSession(TuningSession aSession)
        {
            ucSQLDetails.ScenarioExplorerGrid.CurrentTuningSession = aSession;
            ucSQLDetails.SQLTextScenario.CurrentSession = aSession;
            if (ucCompareScenario != null)
            {
                ucCompareScenario.ScenarioExplorerGrid.CurrentTuningSession = aSession;
            }
        }

		/// <summary>
		/// Forwards execution completion to the compare and details views; updateExplorer decides
		/// whether the explorer state is also set from ctrlAction.
		/// </summary>
		private void Return_ExecuteSQLCompleteUpdate(TuningSession incomingSession, TLabControllerActions ctrlAction, bool updateExplorer)
        {
			{
                if (ucCompareScenario != null)
                {
                    ucCompareScenario.Return_ExecuteSQLCompleteUpdate(incomingSession);
                }
                ucSQLDetails.Return_ExecuteSQLCompleteUpdate(incomingSession);
				if (updateExplorer)
				{
					ucSQLDetails.UpdateScenarioExplorerState(incomingSession, ctrlAction);
				}
			}
		}

		/// <summary>
		/// Sets the goal.
		/// </summary>
		/// <param name="incomingSession">The incoming session.</param>
		private void SetGoal(TuningSession incomingSession)
		{
			// The same OptimizationGoal is copied to every explorer grid that is present.
			ucSQLDetails.ScenarioExplorerGrid.CurrentLabOptimizationGoal = incomingSession.OptimizationGoal;
            if (ucCompareScenario != null)
            {
                ucCompareScenario.ScenarioExplorerGrid.CurrentLabOptimizationGoal = incomingSession.OptimizationGoal;
            }
			if (ucCTRMain != null)
			{
				ucCTRMain.SetupSQLPage.ScenarioExplorerGrid.CurrentLabOptimizationGoal = incomingSession.OptimizationGoal;
			}
		}

		/// <summary>
		/// Refreshes enabled actions in the details and compare views.
		/// </summary>
		private void UpdateActions(TuningSession incomingSession)
		{
			ucSQLDetails.UpdateUIComponentsIfRelevant(incomingSession);
            if (ucCompareScenario != null)
            {
                ucCompareScenario.UpdateActions(incomingSession);

            }
			// The CTR view is re-enabled only when it is the selected control and the session is
			// the current one.
			if (IsCurrentlySelectedUC(ucCTRMain))
			{
				if (IsCurrentSessionID(incomingSession))
				{
					ucCTRMain.Endisable();
				}
			}
		}

		/// <summary>
		/// Resets every scenario still in ExecWaitingToStart to None through the controller.
		/// </summary>
		private void ClearWaitExecuteStatus(TuningSession ActualSession)
		{
			TuningSession clearStatusSession = null;
			// A scenario-free clone receives bare scenarios carrying only the IDs to reset, e.g.
			// three scenarios with one waiting gives a one-scenario request.
			clearStatusSession = ActualSession.CloneWithoutScenario();
			foreach (Scenario s in ActualSession.ScenarioList)
			{
				if (s.Status == TLabScenarioStatus.ExecWaitingToStart)
				{
					clearStatusSession.AddScenario(new Scenario(s.ScenarioID));
				}
			}
			// Nothing is sent when no scenario was waiting.
			if (clearStatusSession.ScenarioList.Count > 0)
			{
				// With CTR test run arguments the bind-set status is reset through
				// LabCTRChangeBindSetStatus; otherwise the scenario status is reset through
				// LabChangeScenarioStatus.
				if (clearStatusSession.HasCTRTestRunArguments())
				{
					clearStatusSession.CustomTestRun.CommandArguments.BindSetStatus = TLabScenarioStatus.None;
					TuningLabList.SetStatus(BaseUserControlObj.ExecuteInController((TLabUIActions.LabCTRChangeBindSetStatus), clearStatusSession) 
						as TuningSession);
				}
				else
				{
					clearStatusSession.SetStatus(TLabScenarioStatus.None);
					TuningLabList.SetStatus(BaseUserControlObj.ExecuteInController((TLabUIActions.LabChangeScenarioStatus), clearStatusSession) 
						as TuningSession);
				}
			}
		}

		/// <summary>
		/// Second step of a generate-then-batch-run chain: after alternatives are generated,
		/// batch-runs the original and the new alternatives of type altType.
		/// </summary>
		private void GenAltAndBatchRun(TuningSession incomingSession, TuningSession ActualSession, TScenarioType altType)
		{
			// Does nothing unless the details view reports this gen-alt-and-batch-run as still
			// running.
			if (ucSQLDetails.IsGenAltAndBatchRunning(incomingSession))
			{
				Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.SessionGenAltAndBatchRun);
				// Continues only if the concurrency check with Remove_With_Checking_Establishment
				// reports no abort under way for the session.
				if (!LabCommon.AlreadyAbortingAccordingToConcurrent(new TConcurrentManipulation(LabBaseUI.ConcurrentManipulationWithCounting), incomingSession, 0, ConcurrentAction.Remove_With_Checking_Establishment))
				{
					TuningSession RequestForSession = incomingSession.CloneWithoutScenario();
					List<Scenario> lRuntimeScenarios = new List<Scenario>();
					// Originals are added before alternatives, so the batch request lists them
					// first.
					lRuntimeScenarios.AddRange(ActualSession.GetScenarioByType(TScenarioType.Original));
					lRuntimeScenarios.AddRange(ActualSession.GetScenarioByType(altType));
					foreach (Scenario s in lRuntimeScenarios)
					{
						// Only scenarios that CanResumeExecute are cloned into the request; the
						// held scenarios are not changed.
						if (s.CanResumeExecute())
						{
							RequestForSession.AddScenario(s.Clone());
						}
					}
					// An empty request ends the chain with an action refresh instead of starting a
					// batch run.
					if (RequestForSession.ScenarioList.Count > 0)
					{
						RequestForSession.ChainCommandType = incomingSession.ChainCommandType;
						ucSQLDetails.BatchRunStageStart(ActualSession);
						Action_OnLabMidUI(TAction.BatchRunAuto, TScenarioScope.None, RequestForSession);
					}
					else
					{
						UpdateActions(incomingSession);
					}
				}
			}
		}

		/// <summary>
		/// Unwinds a failed generate-baseline chain: the gen-and-batch, detection, baseline and
		/// scenario-deletion entries are passed to Concurrent, then the completion handler runs
		/// with false.
		/// </summary>
		private void GenBaselineErrorInvalid(TuningSession incomingSession, TLabControllerActions ctrlAction)
		{
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.SessionGenAltAndBatchRun);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.Detecting);
			Concurrent(LabCommon.ToKey(incomingSession, 0), TLabProcessing.GenBaseline);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.DeleteScenario, null, ConcurrentAction.Remove_All);
			Return_GenAlternativeComplete(incomingSession, ctrlAction, false);
		}

		/// <summary>
		/// Same unwinding for the rewrite chain, with Optimize in place of GenBaseline and no
		/// Detecting call.
		/// </summary>
		private void OptimizeErrorInvalid(TuningSession incomingSession, TLabControllerActions ctrlAction)
		{
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.SessionGenAltAndBatchRun);
			Concurrent(LabCommon.ToKey(incomingSession, 0), TLabProcessing.Optimize);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.DeleteScenario, null, ConcurrentAction.Remove_All);
			Return_GenAlternativeComplete(incomingSession, ctrlAction, false);
		}

		/// <summary>
		/// Maps a chained command to the action that follows bind-variable editing; CTRTestRun,
		/// CTRTestRunCurrent, RunResult and any unlisted type give None.
		/// </summary>
		private ucSQLLabMainMidUI.TAction PostBindVarStage(TLabChainCommandType chainCommandType)
		{
			switch (chainCommandType)
			{
				case TLabChainCommandType.ExecuteSpecial: return ucSQLLabMainMidUI.TAction.ExecuteSpecial;
				case TLabChainCommandType.Execute: return ucSQLLabMainMidUI.TAction.Execute;
				case TLabChainCommandType.TestForScalability: return ucSQLLabMainMidUI.TAction.TestForScalability;
				case TLabChainCommandType.BatchRun: return ucSQLLabMainMidUI.TAction.BatchRunAuto;
				case TLabChainCommandType.AutoAnalyze: return ucSQLLabMainMidUI.TAction.AutoAnalyze;
				case TLabChainCommandType.AutoOptimize: return ucSQLLabMainMidUI.TAction.AutoOptimize;
				case TLabChainCommandType.AutoBaseline: return ucSQLLabMainMidUI.TAction.AutoBaseline;
				case TLabChainCommandType.RewriteAndBatchRun: return ucSQLLabMainMidUI.TAction.Optimize;
				case TLabChainCommandType.GenBaselineAndBatchRun: return ucSQLLabMainMidUI.TAction.GenBaseline;
				default: return ucSQLLabMainMidUI.TAction.None;
			}
		}

		/// <summary>
		/// Unwinds a failed Auto Baseline run: scenario-zero and session stages, detection, then
		/// all deletion and execute entries before the completion handler.
		/// </summary>
		private void AutoBaselineErrorInvalid(TuningSession incomingSession, TLabControllerActions ctrlAction)
		{
			Concurrent(LabCommon.ToKey(incomingSession, 0), TLabProcessing.AutoBaseline);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.SessionAutoBaseline);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.Detecting);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.DeleteScenario, null, ConcurrentAction.Remove_All);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.AutoBaselineExecute, null, ConcurrentAction.Remove_All);
			Return_GenAlternativeComplete(incomingSession, ctrlAction, false);
		}

		/// <summary>
		/// Unwinds a failed execution per scenario key and updates the explorer through
		/// Return_ExecuteSQLCompleteUpdate.
		/// </summary>
		private void ExecuteErrorInvalid(TuningSession incomingSession, TLabControllerActions ctrlAction)
		{
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.Detecting);
			Concurrent(LabCommon.ToKey(incomingSession, incomingSession.ScenarioList), TLabProcessing.Aborting);
			Concurrent(LabCommon.ToKey(incomingSession, incomingSession.ScenarioList), TLabProcessing.CTRTestRun);
			Concurrent(LabCommon.ToKey(incomingSession, incomingSession.ScenarioList), TLabProcessing.Execute);
			Return_ExecuteSQLCompleteUpdate(incomingSession, ctrlAction, true);
		}

		/// <summary>
		/// Same unwinding as Auto Baseline, using the Auto Optimize stages.
		/// </summary>
		private void AutoOptErrorInvalid(TuningSession incomingSession, TLabControllerActions ctrlAction)
		{
			Concurrent(LabCommon.ToKey(incomingSession, 0), TLabProcessing.AutoOptimize);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.SessionAutoOptimize);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.Detecting);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.DeleteScenario, null, ConcurrentAction.Remove_All);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.AutoOptimizeExecute, null, ConcurrentAction.Remove_All);
			Return_GenAlternativeComplete(incomingSession, ctrlAction, false);
		}

		/// <summary>
		/// Same unwinding as Auto Baseline, using the Auto Analyze stages.
		/// </summary>
		private void AutoAnalyzeErrorInvalid(TuningSession incomingSession, TLabControllerActions ctrlAction)
		{
			Concurrent(LabCommon.ToKey(incomingSession, 0), TLabProcessing.AutoAnalyze);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.SessionAutoAnalyze);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.Detecting);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.DeleteScenario, null, ConcurrentAction.Remove_All);
			Concurrent(LabCommon.ToKey(incomingSession), TLabProcessing.AutoAnalyzeExecute, null, ConcurrentAction.Remove_All);
			Return_GenAlternativeComplete(incomingSession, ctrlAction, false);
		}

		/// <summary>
		/// Stores a progress update from alternative generation and refreshes the details, compare
		/// and resolution views with it.
		/// </summary>
		private void Return_GenAlternativeUpdate(TuningSession incomingSession, bool aExecuteRelated)
		{
			TuningLabList.UpdateOrAddSession(incomingSession);
			ucSQLDetails.Return_AutoGenUpdate(incomingSession, aExecuteRelated);
			// Bind variables are refreshed with false here; aExecuteRelated is passed only to the
			// auto-generation update.
			ucSQLDetails.Return_BindVarUpdated(incomingSession, false);
            if (ucCompareScenario != null)
            {
                ucCompareScenario.Return_AutoGenAlternativeUpdate(incomingSession);
            }
			UpdateActions(incomingSession);
			if (ucResolution != null)
			{
                ucResolution.UpdateScenarioList(incomingSession, false);
			}
		}
	}
}
