/*
 * Runs the lab's grid commands through a single gate: Action_OnGrid receives an action, a scope
 * and an optional argument, and decides whether and how to send that action on through CallMain.
 * Control passes through a fixed series of steps: snapshot and save the session, check
 * preconditions, check concurrency rules against the scenario keys from GetKeysToCheck, ask the
 * user to confirm, validate the connection, and validate the optimizer. It then registers
 * session-level processing, asks for test-run criteria, rebuilds the argument session from the
 * keys that survived, and dispatches. FCurrentSession, the key list and the ucScenarioMode state
 * flags are shared across all these steps, and each failed step releases its concurrency entries
 * before returning null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.Oracle.Queue.TuningLab.TestRunCriteria;
using DevExpress.XtraGrid.Columns;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Action_OnGrid

        /// <summary>
        /// Returns whatever CallMain returns for the dispatched action, or null when a check fails,
        /// the user cancels, or the action has no dispatch case. The order of the stages matters:
        /// later stages read lKeysToChecks after the concurrency and bypass steps have trimmed it.
        /// They also read FCurrentSession after GetLabConnectionAndSchema may have replaced it. The
        /// finally block refreshes the available actions on every exit, including early returns and
        /// exceptions.
        /// </summary>
        internal object Action_OnGrid(TAction aAction, TActionScope aScope, object aArg)
        {

            try
            {
                // Written before any check, so rejected and cancelled requests are logged too;
                // aArg is formatted directly, so a null argument shows as an empty value.
                TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.AutoPilot, String.Format("Action_OnGrid: Action({0}), Scope({1}), aArg({2})", aAction.ToString(), aScope.ToString(), aArg));

                TuningSession lArgSession;

                // Optimize_FromDataDictChanged is the only action that carries its own session in
                // aArg, so aArg must be a TuningSession for this action or the cast throws.
                if (aAction == TAction.Optimize_FromDataDictChanged)
                {
                    lArgSession = (TuningSession)aArg;
                }
                else
                {
                    // Every other action works on a scenario-less clone of the current session;
                    // scenarios are added back later from the surviving keys, so what is sent
                    // holds only the scenarios the action targets.
                    lArgSession = FCurrentSession.CloneWithoutScenario();
                }

                // Saves the current lab session before long-running or editor-dependent actions;
                // the first argument reports whether the main SQL editor's text was modified. The
                // two groups differ only in the second flag, true for plan, run and optimize
                // actions and false for the session-parameter and scalability-test actions.
                // Actions not listed, such as DeleteScenario or the Abort family, are not saved
                // here.
                switch (aAction)
                {
                    case TAction.Optimize: //re-optimize workflow, clean all the empty scenario.
                    case TAction.GenBaseline:
                    case TAction.GetPlan:
                    case TAction.GetPlan_FromComparer:
                    case TAction.GetVirtualPlan:
                    case TAction.GetVirtualPlan_FromComparer:
                    case TAction.RefreshAllPlan:
                    case TAction.FillMissingPlan:
                    case TAction.GenerateVirtualIndex:
                    case TAction.Execute:
                    case TAction.ExecuteSpecial:
                    case TAction.Execute_FromComparer:
                    case TAction.RunResult:
                    case TAction.BatchRun:
                    case TAction.AutoOptimize:
                    case TAction.ExplorePlan:
                    case TAction.CreateUserDefined:
                    case TAction.FormatSQL:
                    case TAction.InitDeployOutline:
                    case TAction.DeployOutline:
                    case TAction.OptimizeAndIndex: //re-optimized and index workflow, clean all the empty scenario.
                    case TAction.AutoBaseline:
                    case TAction.SendToDeployTab: //Use user selected SQL to create Original scenario. sync to base13 code under Action_GetOptimizedQ
                    case TAction.SendToOutlineDataTab:
                    case TAction.OptimizeAndBatch: //re-optimized and batch run workflow, clean all the empty scenario.
                    case TAction.GenBaselineAndBatch:
                    case TAction.CTRFillPlan:
                    case TAction.CTRTestRun:
                    case TAction.CTRTestRunCurrent:
                    case TAction.CTRTestRunCurrentSpecial:
                    case TAction.Optimize_FromDataDictChanged:
                        // Saving first means the SQL text the user has just edited is part of the
                        // session before any plan or run request is built from it.
                        SQLLabMainMidUIRef.SaveCurrentLabSession(FormattedUnformattedSQLUtil.IsModified(ucSQLTextScenario.MainSQLEditor), true, false); //sync to base13 code under Action_GetOptimizedQ
                        break;
                    case TAction.GetSessionParameter:
                    case TAction.SetSessionParameter:
                    case TAction.TestForBMF:
                        SQLLabMainMidUIRef.SaveCurrentLabSession(FormattedUnformattedSQLUtil.IsModified(ucSQLTextScenario.MainSQLEditor), false, false);
                        break;
                }


                // lRtn stays null for every early return and for any action whose dispatch case
                // decides not to call into main; lScenarioType stays empty unless optimizer
                // validation reports RestricationNotPass.
                object lRtn = null;
                string lScenarioType = string.Empty;
                ConcurrentSearchingRtn lCSearchRtn = ConcurrentSearchingRtn.Empty;
                List<TConcurrentSearchingObj> lHitRuleList = new List<TConcurrentSearchingObj>();
                // Each key is a list of strings whose element at index 1 is read as a scenario ID
                // throughout this method; for example a key whose second element is "5" targets
                // scenario 5. Later stages shrink this list, and only the keys still present at
                // the end are sent on.
                List<List<string>> lKeysToChecks = GetKeysToCheck(aAction, aScope, aArg);

                // Up-front checks that need no connection and no concurrency lookup, so the user
                // gets an immediate message and nothing has been registered yet that would need
                // releasing.
                switch (aAction)
                {
                    case TAction.GetPlan:
                    case TAction.GetVirtualPlan:
                        // A plan request is refused only when a scenario is selected and the
                        // editor holds no text in either its formatted or unformatted form; with
                        // no selected scenario the request continues.
                        if (SQLTextScenario.SelectedScenario != null && string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(SQLTextScenario.MainSQLEditor)))
                        {
                            Tuning.MessageBox.ShowMessage.Error(LabCommon.GetErrorNoSQLTextContent(FCurrentSession.Mode), Oracle.Queue.TuningLab.rcTuningLab.Error_NoSQLText_Head, MessageBoxButtons.OK);
                            return null;
                        }
                        break;
                    case TAction.TestForBMF:
                        // An empty key list here means none of the targeted scenarios qualified
                        // for the scalability test, so the action stops with an error instead of
                        // reaching the later generic empty-key return silently.
                        if (lKeysToChecks.Count == 0)
                        {
                            Tuning.MessageBox.ShowMessage.Error(Oracle.Queue.TuningLab.rcTuningLab.Error_BMFNotForIndexGeneratedAlt, MessageBoxButtons.OK);
                            return null;
                        }
                        break;
                    case TAction.BatchRun:
                        // Only a whole-session batch run with nothing to test shows the
                        // informational message; a checked-items batch run with no keys falls
                        // through to the generic empty-key return below.
                        if(aScope == TActionScope.All && lKeysToChecks.Count == 0)
                        {
                            Tuning.MessageBox.ShowMessage.Information(Oracle.Queue.TuningLab.rcTuningLab.TestRunNonTested_Msg_NA, MessageBoxButtons.OK);
                            return null;
                        }
                        break;
                }

                // Concurrency rules are consulted only for the actions listed; for all others,
                // such as GetSessionParameter, RenameScenario or the CTR test runs, lCSearchRtn
                // stays Empty and the bypass handling below does nothing.
                switch (aAction)
                {
                    case TAction.Optimize:
                    case TAction.GenBaseline:
                    case TAction.GetPlan:
                    case TAction.GetPlan_FromComparer:
                    case TAction.GetVirtualPlan:
                    case TAction.GetVirtualPlan_FromComparer:
                    case TAction.RefreshAllPlan:
                    case TAction.FillMissingPlan:
                    case TAction.GenerateVirtualIndex:
                    case TAction.DeleteScenario:
                    case TAction.Execute:
                    case TAction.ExecuteSpecial:
                    case TAction.Execute_FromComparer:
                    case TAction.RunResult:
                    case TAction.BatchRun:
                    case TAction.AbortRequest:
                    case TAction.AutoOptimize:
                    case TAction.ExplorePlan:
                    case TAction.AbortBatchRunAuto:
                    case TAction.AbortAutoOptimize:
                    case TAction.CreateUserDefined:
                    case TAction.ModifyIndex:
                    case TAction.ModifyIndexStatus:
                    case TAction.NewIndex:
                    case TAction.AddIndex:
                    case TAction.DeleteIndex:
                    case TAction.UnlinkIndex:
                    case TAction.RestartLabKeepOriginal:
                    case TAction.RestartLabClearOriginal:
                    case TAction.FormatSQL:
                    case TAction.OptimizeAndIndex:
                    case TAction.AbortOptimize:
                    case TAction.AbortBaseline:
                    case TAction.AbortIndex:
                    case TAction.AbortOptimizeAndIndex:
                    case TAction.RefreshDescDetail:
                    case TAction.RefreshDescDetail_FromComparer:
                    case TAction.AutoBaseline:
                    case TAction.AbortAutoBaseline:
                    case TAction.SendToDeployTab:
                    case TAction.SendToOutlineDataTab:
                    case TAction.OptimizeAndBatch:
                    case TAction.GenBaselineAndBatch:
                    case TAction.AbortAutoAnalyzing:
                    case TAction.CTRFillPlan:
                    case TAction.PauseSession:
                    case TAction.ResumeSession:
                    case TAction.Optimize_FromDataDictChanged:
                        // IsActionAllowed fills lHitRuleList by reference with the rules that
                        // matched; its return value decides whether the action is abandoned,
                        // partly bypassed or left untouched.
                        lCSearchRtn = IsActionAllowed(aAction, lKeysToChecks, ref lHitRuleList);
                        break;
                }

                // AbortInvoke ends the action at once. ByPassAction keeps it going but strips the
                // keys whose rule asked for the scope to be skipped, so those scenarios are
                // excluded from what is sent later.
                switch (lCSearchRtn)
                {
                    case ConcurrentSearchingRtn.AbortInvoke:
                        return null;
                    case ConcurrentSearchingRtn.ByPassAction:
                        foreach (TConcurrentSearchingObj lSearchObj in lHitRuleList)
                        {
                            // List<List<string>>.Remove compares by reference, because
                            // List<string> does not override Equals, so a key is dropped only when
                            // the rule holds the very same list instance found in lKeysToChecks.
                            if (lSearchObj.HitConcurrentRuleRtn == ConcurrentSearchingRtn.ByPassScope)
                            {
                                // remove the scope
                                lKeysToChecks.Remove(lSearchObj.ConcurrentObj.Keys);
                            }
                        }
                        break;
                }

                // With no keys left, the action stops unless it works on the session as a whole:
                // GetScenarioList and the optimize, baseline and virtual-index generation
                // families. For example, Execute whose only key was bypassed returns null here,
                // while Optimize continues with an empty key list. This guarantees a non-empty key
                // list to every later step of a non-exempt action.
                if (lKeysToChecks.Count <= 0 && aAction != TAction.GetScenarioList && aAction != TAction.Optimize && aAction != TAction.OptimizeAndBatch && aAction != TAction.Optimize_FromDataDictChanged && aAction != TAction.GenBaseline && aAction != TAction.GenBaselineAndBatch && aAction != TAction.GenerateVirtualIndex && aAction != TAction.OptimizeAndIndex)
                {
                    return null;
                }

                switch (aAction)
                {
                    case TAction.RestartLabKeepOriginal:
                    case TAction.RestartLabClearOriginal:
                        // Restart is checked with a fixed list holding ID 0; when refused, the
                        // RestartLab processing entry registered for these keys is released so the
                        // lab is not left marked as restarting.
                        if (!OnCheckAllowRestart(new List<int> { 0 }, null, null, null))
                        {
                            ConcurrentRemove(lKeysToChecks, TLabProcessing.RestartLab);
                            return null;
                        }
                        break;
                    case TAction.GetSessionParameter:
                        // Safe to index the first key here because GetSessionParameter is not
                        // exempt from the empty-key return above, so at least one key remains; its
                        // second element is the scenario ID checked for change permission.
                        if (!OnCheckAllowChange(new List<int> { int.Parse(lKeysToChecks[0][1]) }, null, null, null))
                        {
                            return null;
                        }
                        break;
                    // The confirmation text depends on the checked grid scenarios rather than on
                    // lKeysToChecks, and the IDs passed to OnCheckAllowDelete come from that same
                    // scenario list.
                    case TAction.DeleteScenario:
                        string tLabel = string.Empty;
                        string tContent = string.Empty;
                        List<Scenario> lScenarios = ScenarioExplorerGrid.GetScenariosByScope(TActionScope.CheckedGridItem);
                        // Applies when any checked scenario is of the Original type, is the
                        // session's original scenario, or has ID 0. If that is the only checked
                        // scenario, both label and content stay empty and the list is passed on
                        // unchanged.
                        if (lScenarios.Exists(x => x.GeneratedType == TScenarioType.Original || x.ScenarioID == FCurrentSession.OriginalScenario.ScenarioID || x.ScenarioID == 0))
                        {
                            if (lScenarios.Count != 1)
                            {
                                // Two checked scenarios produce a named prompt for the one that
                                // does not have ID 0; for example, checking IDs 0 and 7 names
                                // scenario 7. Three or more produce the generic prompt.
                                tLabel = Tuning.Oracle.Queue.TuningLab.rcTuningLab.DeleteScenariosExceptOriginal;

                                if (lScenarios.Count == 2)
                                {
                                    var lSelectedScenario = lScenarios[0];
                                    if (lSelectedScenario.ScenarioID == 0)
                                        lSelectedScenario = lScenarios[1];
                                    tContent = string.Format(Tuning.Oracle.Queue.TuningLab.CustomTestRun.rcCTR.Prompt__0IsIncludedInTheTestRunDifferentBindValuesTabDeletingItWillAlsoHaveItRemovedFromThereAreYouSureYouWantToContinue, lSelectedScenario.ScenarioName);
                                }
                                else
                                {
                                    tContent = Tuning.Oracle.Queue.TuningLab.CustomTestRun.rcCTR.Prompt_OneOrMoreOfTheDeletingScenariosAreIncludedInTheTestRunDifferentBindValuesTabDeletingThemWillAlsoHaveThemRemovedFromThereAreYouSureYouWantToContinue;
                                }

                                // Drops the first entry with ID 0 and stops, so at most one entry
                                // is removed; an Original-type scenario with a non-zero ID stays
                                // in the list.
                                for (int i = 0; i < lScenarios.Count; i++)
                                {
                                    if (lScenarios[i].ScenarioID == 0)
                                    {
                                        lScenarios.RemoveAt(i);
                                        break;
                                    }
                                }
                            }
                        }
                        else if (lScenarios.Count == 1)
                        {
                            // A single ordinary scenario gets both its name in the heading and the
                            // named prompt about the test-run tab.
                            tLabel = String.Format(Tuning.Oracle.Queue.TuningLab.rcTuningLab.DeleteAltiveScenario, lScenarios[0].ScenarioName);
                            tContent = string.Format(Tuning.Oracle.Queue.TuningLab.CustomTestRun.rcCTR.Prompt__0IsIncludedInTheTestRunDifferentBindValuesTabDeletingItWillAlsoHaveItRemovedFromThereAreYouSureYouWantToContinue, lScenarios[0].ScenarioName);
                        }
                        else
                        {
                            // Several ordinary scenarios use the plural scenarios word in the
                            // heading and the generic prompt.
                            tLabel = String.Format(Tuning.Oracle.Queue.TuningLab.rcTuningLab.DeleteAltiveScenario, Tuning.Oracle.Queue.TuningLab.rcLabSQLDetail.Scenarios);
                            tContent = Tuning.Oracle.Queue.TuningLab.CustomTestRun.rcCTR.Prompt_OneOrMoreOfTheDeletingScenariosAreIncludedInTheTestRunDifferentBindValuesTabDeletingThemWillAlsoHaveThemRemovedFromThereAreYouSureYouWantToContinue;
                        }

                        // The IDs are taken after the ID 0 entry may have been removed above, so
                        // the permission check sees, for example, [7] rather than [0, 7].
                        var lIds = new List<int>();
                        foreach (var lDr in lScenarios)
                        {
                            lIds.Add(lDr.ScenarioID);
                        }

                        // Declining releases the DeleteScenario processing entry for the keys so
                        // the grid does not keep showing them as being deleted.
                        if (!OnCheckAllowDelete(lIds, tLabel, tContent, null))
                        {
                            ConcurrentRemove(lKeysToChecks, TLabProcessing.DeleteScenario);
                            return null;
                        }
                        break;
                    case TAction.Optimize:
                    case TAction.GenBaseline:
                    case TAction.GetPlan:
                    case TAction.GetPlan_FromComparer:
                    case TAction.GetVirtualPlan:
                    case TAction.GetVirtualPlan_FromComparer:
                    case TAction.RefreshAllPlan:
                    case TAction.FillMissingPlan:
                    case TAction.GenerateVirtualIndex:
                    case TAction.AutoOptimize:
                    case TAction.FormatSQL:
                    case TAction.OptimizeAndIndex:
                    case TAction.AutoBaseline:
                    case TAction.OptimizeAndBatch:
                    case TAction.GenBaselineAndBatch:
                    case TAction.Optimize_FromDataDictChanged:
                        // Every targeted scenario is checked, because these actions regenerate
                        // plans; an empty key list, which only the exempt optimize family can
                        // reach here, yields an empty ID list.
                        var lCheckIds = new List<int>();
                        foreach (List<string> lKey in lKeysToChecks)
                        {
                            lCheckIds.Add(int.Parse(lKey[1]));
                        }
                        // On refusal, ActionFailRemoveConcurrent releases whatever concurrency
                        // state was registered for this action and these keys before returning.
                        if (!OnCheckAllowGetPlan(lCheckIds, null, null, null))
                        {
                            ActionFailRemoveConcurrent(aAction, lKeysToChecks);
                            return null;
                        }
                        break;
                    case TAction.Execute:
                    case TAction.ExecuteSpecial:
                    case TAction.Execute_FromComparer:
                    case TAction.RunResult:
                    case TAction.BatchRun:
                        // Only scenarios needing a fresh plan are checked. Because && binds
                        // tighter than ||, the test reads: explain plan outdated, or (has index
                        // references and virtual plan outdated). A scenario with a current explain
                        // plan and no index references is therefore skipped.
                        lCheckIds = new List<int>();
                        foreach (List<string> lKey in lKeysToChecks)
                        {
                            int lCheckId = int.Parse(lKey[1]);
                            Scenario lScenario = FCurrentSession.GetScenarioById(lCheckId);
                            if (lScenario != null)
                            {
                                //Execute's actions need to get the latest sql which has the explain plan and virtual plan.
                                if (LabCommon.IsOutdated(lScenario.ExplainPlanFlag) || TCommon.HasElement(lScenario.IndexReferences) && LabCommon.IsOutdated(lScenario.VirtualPlanFlag))
                                {
                                    lCheckIds.Add((int)lCheckId);
                                }
                            }
                        }
                        // When no scenario is outdated the permission check is skipped entirely,
                        // so an up-to-date run is never blocked by it.
                        if (lCheckIds.Count > 0 && !OnCheckAllowGetPlan(lCheckIds, null, null, null))
                        {
                            ActionFailRemoveConcurrent(aAction, lKeysToChecks);
                            return null;
                        }
                        break;
                    case TAction.CreateUserDefined:
                        lCheckIds = new List<int>();
                        foreach (List<string> lKey in lKeysToChecks)
                        {
                            int lCheckId = int.Parse(lKey[1]);
                            Scenario lScenario = FCurrentSession.GetScenarioById(lCheckId);
                            // Same outdated-plan test as for execution, but applied only to the
                            // scenario whose ID is 0; keys for other scenarios never add an ID
                            // here.
                            if (lScenario != null && lScenario.ScenarioID == 0)
                            {
                                //Not only the explain and virtual plan is actual, but also having the virtual index attahced.
                                if (LabCommon.IsOutdated(lScenario.ExplainPlanFlag) || TCommon.HasElement(lScenario.IndexReferences) && LabCommon.IsOutdated(lScenario.VirtualPlanFlag))
                                {
                                    lCheckIds.Add((int)lCheckId);
                                }
                            }
                        }
                        if (lCheckIds.Count > 0 && !OnCheckAllowGetPlan(lCheckIds, null, null, null))
                        {
                            ActionFailRemoveConcurrent(aAction, lKeysToChecks);
                            return null;
                        }
                        break;
                }

                // Filled by GetToBeDeleted with keys of scenarios that the optimize or baseline
                // run would discard; the list is also passed into PerformValidation and
                // ActionFailRemoveConcurrent so those entries can be handled or released together.
                List<List<string>> lToBeDeletedKeys = new List<List<string>>(0);
                switch (aAction)
                {
                    case TAction.Optimize:
                    case TAction.GenBaseline:
                    case TAction.GenerateVirtualIndex:
                    case TAction.AutoOptimize:
                    case TAction.ExplorePlan:
                    case TAction.OptimizeAndIndex:
                    case TAction.AutoBaseline:
                    case TAction.OptimizeAndBatch:
                    case TAction.GenBaselineAndBatch:
                    case TAction.Optimize_FromDataDictChanged:
                        // Scenarios to discard are gathered only when no concurrency rule was hit;
                        // a ByPassAction result ends these actions instead, because part of the
                        // session is already busy.
                        if (lCSearchRtn == ConcurrentSearchingRtn.Empty)
                        {
                            GetToBeDeleted(aAction, lToBeDeletedKeys);
                            if (lToBeDeletedKeys.Count > 0)
                            {
                                // Only the baseline actions and ExplorePlan are prompted here; for
                                // the optimize family lAllowDelete stays false, so they continue
                                // with lToBeDeletedKeys filled.
                                bool lAllowDelete = false;
                                switch (aAction)
                                {
                                    case TAction.GenBaseline:
                                    case TAction.AutoBaseline:
                                    case TAction.GenBaselineAndBatch:
                                        lAllowDelete = PromptDelete(ref lHitRuleList, lToBeDeletedKeys, Oracle.Queue.TuningLab.rcTuningLab.csDeleteBaselineScenarioWarnMsg, Oracle.Queue.TuningLab.CustomTestRun.rcCTR.Prompt_ReOptimizingWillDeleteAllThePlanScenariosDeletedScenariosWillAlsoBeRemovedFromTheTestRunDifferentBindValuesTabAreYouSureYouWantToContinue, string.Empty);
                                        break;
                                    case TAction.ExplorePlan:
                                        lAllowDelete = PromptDelete(ref lHitRuleList, lToBeDeletedKeys, Oracle.Queue.TuningLab.rcTuningLab.csDeletePlanExplorerScenarioWarnMsg, null, string.Empty);
                                        break;
                                }

                                // A false result continues to the connection step with the
                                // collected keys; a true result releases the processing entry that
                                // matches the action and ends it.
                                if (!lAllowDelete)
                                    break;

                                switch (aAction)
                                {
                                    case TAction.ExplorePlan:
                                        ConcurrentRemove(lKeysToChecks, TLabProcessing.AutoAnalyze);
                                        break;
                                    case TAction.GenBaseline:
                                    case TAction.GenBaselineAndBatch:
                                        ConcurrentRemove(lKeysToChecks, TLabProcessing.GenBaseline);
                                        break;
                                    case TAction.AutoBaseline:
                                        ConcurrentRemove(lKeysToChecks, TLabProcessing.AutoBaseline);
                                        break;
                                }
                                return null;
                            }
                        }
                        else if (lCSearchRtn == ConcurrentSearchingRtn.ByPassAction)
                        {
                            // For these session-wide actions a partial bypass is not acted on; the
                            // action ends with nothing dispatched.
                            return null;
                        }
                        break;
                }

                //Indicate the Connection and the Schema are ready.
                bool lValidConnection = false;
                // Stays at the value assigned below for actions outside the optimize family, so
                // the result switch after the loop ignores it for them.
                TValidationResult PerformValidationResult;
                switch (aAction)
                {
                    case TAction.Optimize:
                    case TAction.GenBaseline:
                    case TAction.GetPlan:
                    case TAction.GetPlan_FromComparer:
                    case TAction.GetVirtualPlan:
                    case TAction.GetVirtualPlan_FromComparer:
                    case TAction.RefreshAllPlan:
                    case TAction.FillMissingPlan:
                    case TAction.GenerateVirtualIndex:
                    case TAction.Execute:
                    case TAction.ExecuteSpecial:
                    case TAction.Execute_FromComparer:
                    case TAction.RunResult:
                    case TAction.BatchRun:
                    case TAction.AutoOptimize:
                    case TAction.ExplorePlan:
                    case TAction.GetSessionParameter:
                    case TAction.SetSessionParameter:
                    case TAction.GetOutlineCategory:
                    case TAction.FormatSQL:
                    case TAction.InitDeployOutline:
                    case TAction.DeployOutline:
                    case TAction.OptimizeAndIndex:
                    case TAction.SaveIndexScriptToAIM:
                    case TAction.TestForBMF:
                    case TAction.AutoBaseline:
                    case TAction.SendToDeployTab: //Visit the connection, parser, Improve the validation of user selected SQL sync to base13 code under Action_GetOptimizedQ
                    case TAction.OptimizeAndBatch:
                    case TAction.GenBaselineAndBatch:
                    case TAction.CTRFillPlan:
                    case TAction.CTRTestRun:
                    case TAction.CTRTestRunCurrent:
                    case TAction.CTRTestRunCurrentSpecial:
                    case TAction.Optimize_FromDataDictChanged:
                        // GetLabConnectionAndSchema takes FCurrentSession by ref and may replace
                        // it, so lArgSession is brought up to date from it right away; every later
                        // read of FCurrentSession sees the refreshed session.
                        lValidConnection = SQLLabMainMidUIRef.GetLabConnectionAndSchema(ref FCurrentSession, true);
                        lArgSession.UpdateTunSession(FCurrentSession);

                        // Fails when no valid connection or schema was obtained, when a baseline
                        // session's database fails the after-11g test, or when the profile is not
                        // connected and reconnecting fails. CheckConnection only runs when
                        // CheckIsConnected reports false.
                        if (!lValidConnection || (FCurrentSession.Mode == LabMode.Baseline && !IsBaselineSessionAndConnectionDBAfter11g) || (!CheckIsConnected(FCurrentSession.ConnectionProfile) && !CheckConnection(FCurrentSession.ConnectionProfile)))
                        {
                            ActionFailRemoveConcurrent(aAction, lKeysToChecks, lToBeDeletedKeys);
                            ucSchema.IsValidConnecton = false;
                            return null;
                        }
                        break;
                    case TAction.CreateUserDefined:
                    case TAction.ModifyIndex:
                    case TAction.ModifyIndexStatus:
                    case TAction.NewIndex:
                    case TAction.AddIndex:
                    case TAction.DeleteIndex:
                    case TAction.UnlinkIndex:
                    case TAction.RefreshDescDetail:
                    case TAction.RefreshDescDetail_FromComparer:
                        // The index and description actions use the same connection and schema
                        // test, but the live connection check below is conditional.
                        lValidConnection = SQLLabMainMidUIRef.GetLabConnectionAndSchema(ref FCurrentSession, true);
                        lArgSession.UpdateTunSession(FCurrentSession);

                        if (!lValidConnection || (FCurrentSession.Mode == LabMode.Baseline && !IsBaselineSessionAndConnectionDBAfter11g))
                        {
                            ucSchema.IsValidConnecton = false;
                            return null;
                        }

                        //SR 687435:  Tester sent a few seconds later
                        //                    Now, I noticed that I was not asked to re-connect when I modified a virtual index.
                        if ((aAction != TAction.CreateUserDefined ||
                            aAction == TAction.CreateUserDefined && FCurrentSession.ScenarioList.Count <= 1))
                        {
                            // The condition reduces to: the action is not CreateUserDefined, or
                            // the session has at most one scenario. CreateUserDefined on a session
                            // with three scenarios therefore skips the reconnect attempt.
                            if (!CheckIsConnected(FCurrentSession.ConnectionProfile) && !CheckConnection(FCurrentSession.ConnectionProfile))
                            {
                                return null;
                            }
                        }
                        break;
                    case TAction.DeleteScenario:
                        // Deleting needs a live connection only when a targeted scenario carries
                        // index references. The first such scenario decides: once a connection is
                        // confirmed, the loop ends, and a failed reconnect releases the
                        // DeleteScenario entry and stops.
                        foreach (List<string> lKey in lKeysToChecks)
                        {
                            // Keys with fewer than two elements carry no scenario ID and are
                            // skipped.
                            if (lKey.Count >= 2 && FCurrentSession.GetScenarioById(Convert.ToInt32(lKey[1])).IndexReferences.Count > 0)
                            {
                                if (CheckIsConnected(FCurrentSession.ConnectionProfile) || CheckConnection(FCurrentSession.ConnectionProfile))
                                {
                                    break;
                                }
                                else
                                {
                                    ConcurrentRemove(lKeysToChecks, TLabProcessing.DeleteScenario);
                                    return null;
                                }
                            }
                        }
                        break;
                }

                // The starting value means "passed" for every action that does not run optimizer
                // validation, so the loop below ends after one pass for them.
                PerformValidationResult = TValidationResult.EditorCountOverPass;
                // PerformValidation is repeated while it returns Ignore, so a validation the user
                // chose to re-run is evaluated again with the same hit rules and keys to delete.
                do
                {
                    switch (aAction)
                    {
                        case TAction.Optimize:
                        case TAction.GenerateVirtualIndex:
                        case TAction.AutoOptimize:
                        case TAction.OptimizeAndIndex:
                        case TAction.OptimizeAndBatch:
                        case TAction.Optimize_FromDataDictChanged:
                            PerformValidationResult = PerformValidation(aAction, aScope, aArg, ref lHitRuleList, lToBeDeletedKeys);
                            break;
                    }
                }
                while (PerformValidationResult == TValidationResult.Ignore);

                switch (aAction)
                {
                    case TAction.Optimize:
                    case TAction.GenerateVirtualIndex:
                    case TAction.AutoOptimize:
                    case TAction.OptimizeAndIndex:
                    case TAction.OptimizeAndBatch:
                    case TAction.Optimize_FromDataDictChanged:
                        // Only the optimize family reacts to the validation result. Results other
                        // than the three handled here, including the initial pass value, continue
                        // with lScenarioType left empty.
                        switch (PerformValidationResult)
                        {
                            case TValidationResult.ValError:
                                ActionFailRemoveConcurrent(aAction, lKeysToChecks, lToBeDeletedKeys);
                                return null;
                            // The limit event raised depends on the action: index generation
                            // raises ShowIndexIL, the rest raise ShowOptimizeIL. Each is raised
                            // only when a handler is attached, and the action then stops with its
                            // concurrency state released.
                            case TValidationResult.EditorCountOverLimit:
                                if (aAction == TAction.GenerateVirtualIndex)
                                {
                                    if (ShowIndexIL != null)
                                        ShowIndexIL(this, null);
                                }
                                else
                                {
                                    if (ShowOptimizeIL != null)
                                        ShowOptimizeIL(this, null);
                                }
                                ActionFailRemoveConcurrent(aAction, lKeysToChecks, lToBeDeletedKeys);
                                return null;
                            // Builds a comma-joined list of the engine-generated and index
                            // scenario type texts; it is later put into ClearScenarioType on the
                            // argument session and also suppresses the usage-statistics call in
                            // the dispatch step.
                            case TValidationResult.RestricationNotPass:
                                var lScenarioTypes = new List<string>();
                                lScenarioTypes.Add(LabXML.TScenarioTypeToText(TScenarioType.EngGenerated));
                                lScenarioTypes.Add(LabXML.TScenarioTypeToText(TScenarioType.Index));
                                lScenarioType = TCommon.ConcatElement(lScenarioTypes, ','.ToString());
                                break;
                        }
                        break;
                }

                // Marks the whole session as busy with the automatic workflow before the criteria
                // prompt, so a cancelled prompt goes through ActionFailRemoveConcurrent like every
                // other failure after this point.
                switch (aAction)
                {
                    case TAction.AutoOptimize:
                        ConcurrentAdd(LabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoOptimize);
                        break;
                    case TAction.AutoBaseline:
                        ConcurrentAdd(LabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoBaseline);
                        break;
                    case TAction.ExplorePlan:
                        ConcurrentAdd(LabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoAnalyze);
                        break;
                }

                // get user's criteria before sendmessage to main and after everything it ok.
                switch (aAction)
                {
                    // Special execution asks for run criteria for the targeted keys; cancelling
                    // releases the action's concurrency entries.
                    case TAction.ExecuteSpecial:
                        if (!PromptTestRunCurrentCriteria(lKeysToChecks))
                        {
                            ActionFailRemoveConcurrent(aAction, lKeysToChecks, lToBeDeletedKeys);
                            return null;
                        }
                        break;
                    case TAction.AutoOptimize:
                    case TAction.AutoBaseline:
                    case TAction.OptimizeAndBatch:
                    case TAction.GenBaselineAndBatch:
                        // The automatic and batch workflows share the auto-optimize criteria
                        // dialog. The second argument is true only for checked-grid-item scope,
                        // and the last tells the dialog whether the original scenario already has
                        // an execution result.
                        if (!PromptTestRunCriteria(TestRunMode.AutoOptimize, aScope == TActionScope.CheckedGridItem, lKeysToChecks, FCurrentSession.OriginalScenario.HasExeResult))
                        {
                            ActionFailRemoveConcurrent(aAction, lKeysToChecks, lToBeDeletedKeys);
                            return null;
                        }
                        // lArgSession was cloned before the prompt, so the optimization goal is
                        // read again from FCurrentSession after the dialog returns.
                        lArgSession.OptimizationGoal = FCurrentSession.OptimizationGoal;

                        break;
                    case TAction.BatchRun:
                        if (!PromptTestRunCriteria(TestRunMode.BatchRun, aScope == TActionScope.CheckedGridItem, lKeysToChecks, FCurrentSession.OriginalScenario.HasExeResult))
                        {
                            ActionFailRemoveConcurrent(aAction, lKeysToChecks, lToBeDeletedKeys);
                            return null;
                        }
                        lArgSession.OptimizationGoal = FCurrentSession.OptimizationGoal;
                        break;
                    case TAction.GenerateVirtualIndex:
                    case TAction.OptimizeAndIndex:
                        // Virtual index handling runs last among the prompts; a false result stops
                        // the action with the scenarios to delete released as well.
                        if (!HandleVirtualIndex())
                        {
                            ActionFailRemoveConcurrent(aAction, lKeysToChecks, lToBeDeletedKeys);
                            return null;
                        }
                        break;
                }

                // Re-Indicate the Connection and the Schema are ready, it may change at PerformValidation
                if (!ucSchema.IsValidConnecton) ucSchema.IsValidConnecton = lValidConnection;

                //Get updated scenarios from grid to given session, before send to main from lab sql details
                switch (aAction)
                {
                    case TAction.Optimize:
                    case TAction.GenBaseline:
                    case TAction.GetPlan:
                    case TAction.GetPlan_FromComparer:
                    case TAction.GetVirtualPlan:
                    case TAction.GetVirtualPlan_FromComparer:
                    case TAction.RefreshAllPlan:
                    case TAction.FillMissingPlan:
                    case TAction.DeleteScenario:
                    case TAction.GetScenario:
                    case TAction.Execute:
                    case TAction.ExecuteSpecial:
                    case TAction.Execute_FromComparer:
                    case TAction.RunResult:
                    case TAction.BatchRun:
                    case TAction.AbortRequest:
                    case TAction.AutoOptimize:
                    case TAction.ExplorePlan:
                    case TAction.AbortBatchRunAuto:
                    case TAction.AbortAutoOptimize:
                    case TAction.CreateUserDefined:
                    case TAction.ModifyIndex:
                    case TAction.ModifyIndexStatus:
                    case TAction.NewIndex:
                    case TAction.AddIndex:
                    case TAction.DeleteIndex:
                    case TAction.UnlinkIndex:
                    case TAction.GetSessionParameter:
                    case TAction.SetSessionParameter:
                    case TAction.GetOutlineCategory:
                    case TAction.FormatSQL:
                    case TAction.InitDeployOutline:
                    case TAction.DeployOutline:
                    case TAction.OptimizeAndIndex:
                    case TAction.TestForBMF:
                    case TAction.AbortOptimize:
                    case TAction.AbortBaseline:
                    case TAction.AbortIndex:
                    case TAction.AbortOptimizeAndIndex:
                    case TAction.SetBestAltForOptQ:
                    case TAction.RefreshDescDetail:
                    case TAction.RefreshDescDetail_FromComparer:
                    case TAction.AutoBaseline:
                    case TAction.SendToDeployTab:
                    case TAction.SendToOutlineDataTab:
                    case TAction.OptimizeAndBatch:
                    case TAction.GenBaselineAndBatch:
                    case TAction.AbortAutoAnalyzing:
                    case TAction.CTRFillPlan:
                    case TAction.CTRTestRun:
                    case TAction.CTRTestRunCurrent:
                    case TAction.CTRTestRunCurrentSpecial:
                    case TAction.Optimize_FromDataDictChanged:
                        // Rebuilds the argument session from scratch and adds only the scenarios
                        // named by the surviving keys, so bypassed keys are excluded. For the
                        // exempt optimize family with no keys, the session goes out with no
                        // scenarios.
                        lArgSession = lArgSession.CloneWithoutScenario();
                        foreach (List<string> lKey in lKeysToChecks)
                        {
                            // Keys without a scenario ID element are skipped; the scenario is
                            // looked up in FCurrentSession, which may have been refreshed by the
                            // connection step.
                            if (lKey.Count >= 2)
                                lArgSession.UpdateScenario(FCurrentSession.GetScenarioById(Convert.ToInt32(lKey[1])));
                        }
                        break;
                }

                //Collect RefreshDescDetail Fail ScenarioID
                if (aAction == TAction.NewIndex || aAction == TAction.UnlinkIndex)
                {
                    // Adding or unlinking an index needs the table list from the description
                    // details; when none is loaded, the user must agree to refresh it, and
                    // answering No ends the action.
                    if (string.IsNullOrEmpty(this.CurrentScenarioDescDetailXML))
                    {
                        if (Tuning.MessageBox.ShowMessage.Question(Oracle.Queue.TuningLab.rcLabSQLDetail.TableListWillBeUpdatedContinue, Oracle.Queue.TuningLab.rcLabSQLDetail.UpdateTableList, string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ucSQLTextScenario.FireRefreshDescDetail();
                            //Triger refresh desc detail before adding a secondary index
                            if (this.RefreshDescDetailsFailedList.Contains(string.Concat(FCurrentSession.SessionID, ScenarioID)))
                            {
                                // The failure list is checked by the session ID concatenated with
                                // the current scenario ID; session 12 with scenario 3 looks for
                                // "123". A refresh that fails for this pair ends the action with
                                // an error.
                                Tuning.MessageBox.ShowMessage.Error(Oracle.Queue.TuningLab.rcLabSQLDetail.PleaseInputAValidSQLToGetTheTableList, MessageBoxButtons.OK);
                                return null;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                }

                // Final dispatch: each case prepares the argument session and passes it to
                // CallMain with the matching UI action, and the result becomes the method's return
                // value.
                switch (aAction)
                {
                    case TAction.SetBestAltForOptQ:
                        // The first scenario from the keys becomes the user-defined best
                        // alternative; with no scenarios, nothing is sent and null is returned.
                        if (lArgSession.ScenarioList.Count > 0)
                        {
                            lArgSession.UserDefinedBestAltID = lArgSession.ScenarioList[0].ScenarioID;
                            lRtn = CallMain(TLabUItoUIActions.Lab_SetBestAltForOptQ, lArgSession);
                        }
                        break;
                    case TAction.FormatSQL:
                        lRtn = CallMain(TLabUItoUIActions.Lab_FormatSQL, lArgSession);
                        break;
                    case TAction.GetScenarioList:
                        lRtn = CallMain(TLabUItoUIActions.Lab_GetScenarioList, lArgSession);
                        break;
                    case TAction.ResumeSession:
                        lRtn = CallMain(TLabUItoUIActions.Lab_ResumeSession, lArgSession);
                        break;
                    case TAction.PauseSession:
                        //Mark the scenario is in aborting state
                        if (aScope != TActionScope.All)
                        {
                            // Each state is tested independently, so every workflow in the Started
                            // state is marked Aborting, but only for CurrentSelection scope.
                            // Execution is marked for any scope other than All, such as checked
                            // grid items.
                            if (ucScenarioMode.OptimizeState == SEOptimizeState.Started && aScope == TActionScope.CurrentSelection)
                                ucScenarioMode.OptimizeState = SEOptimizeState.Aborting;
                            if (ucScenarioMode.GenBaselineState == SEGenBaselineState.Started && aScope == TActionScope.CurrentSelection)
                                ucScenarioMode.GenBaselineState = SEGenBaselineState.Aborting;
                            if (ucScenarioMode.IndexState == SEIndexState.Started && aScope == TActionScope.CurrentSelection)
                                ucScenarioMode.IndexState = SEIndexState.Aborting;
                            if (ucScenarioMode.AutoOptimizeState == SEAutoOptimizeState.Started && aScope == TActionScope.CurrentSelection)
                                ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.Aborting;
                            if (ucScenarioMode.AutoBaselineState == SEAutoBaselineState.Started && aScope == TActionScope.CurrentSelection)
                                ucScenarioMode.AutoBaselineState = SEAutoBaselineState.Aborting;
                            if (ucScenarioMode.BatchRunState == SEBatchRunState.Started && aScope == TActionScope.CurrentSelection)
                                ucScenarioMode.BatchRunState = SEBatchRunState.Aborting;
                            if (ucScenarioMode.ExecuteState == SEExecuteState.Started)
                                ucScenarioMode.ExecuteState = SEExecuteState.Aborting;
                        }
                        lRtn = CallMain(TLabUItoUIActions.Lab_PauseSession, lArgSession);
                        break;
                    case TAction.GetScenario:
                        if (lArgSession.ScenarioList.Count > 0)
                        {
                            // object.Equals compares the boxed argument with the enum value, so
                            // baseline text is loaded only when aArg is exactly
                            // TScenarioType.Baseline; a null or other argument loads the normal
                            // text.
                            lArgSession.ScenarioList[0].LoadWithBaselineSQLText = object.Equals(aArg, TScenarioType.Baseline);
                            lRtn = CallMain(TLabUItoUIActions.Lab_GetScenario, lArgSession);
                        }
                        break;
                    case TAction.GetVirtualPlan:
                    case TAction.GetVirtualPlan_FromComparer:
                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                        lRtn = CallMain(TLabUItoUIActions.Lab_GetVirtualPlan, lArgSession);
                        break;
                    case TAction.CTRFillPlan:
                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                        lRtn = CallMain(TLabUItoUIActions.Lab_CTRFillPlan, lArgSession);
                        break;

                    case TAction.GetPlan:
                    case TAction.GetPlan_FromComparer:
                        // The chain command type tells the receiving side this request is a plain
                        // plan fetch; the comparer variant uses the same path.
                        lArgSession.ChainCommandType = TLabChainCommandType.GetPlan;
                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                        lRtn = CallMain(TLabUItoUIActions.Lab_GetPlan, lArgSession);
                        break;
                    case TAction.Optimize:
                    case TAction.OptimizeAndBatch:
                    case TAction.Optimize_FromDataDictChanged:

                        // ClearState runs before OptimizeState is set, so any earlier workflow
                        // flags are reset and only the optimize flag is left Started.
                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                        ucScenarioMode.ClearState();
                        ucScenarioMode.OptimizeState = SEOptimizeState.Started;

                        switch (aAction)
                        {
                            case TAction.OptimizeAndBatch:
                                // Usage statistics are collected only when validation did not
                                // restrict the scenario types and the argument session already
                                // holds a system-generated alternative.
                                if (string.IsNullOrEmpty(lScenarioType) && HasSystemGenAltInSession(lArgSession))
                                {
                                    Collect_UsageStatistics_Custom_SQLRewrite_Continuous_Optimization(TAction.OptimizeAndBatch);
                                }
                                // Registers the combined rewrite-and-batch processing for the
                                // session and sends a pre-command with the RewriteAndBatchRun
                                // chain type instead of a direct optimize call.
                                lArgSession.ClearScenarioType = lScenarioType;
                                ConcurrentAdd(LabCommon.ToKey(FCurrentSession), TLabProcessing.SessionGenAltAndBatchRun);
                                lArgSession.ChainCommandType = TLabChainCommandType.RewriteAndBatchRun;

                                //To save time, a Q and its aternatives only when:
                                // 1)	user initiates batch run with none of the scenarios having actual plan; or
                                // 2)	a scenario is edited (and hence has plan flag marked as outdated).
                                foreach (Scenario lScenario in FCurrentSession.ScenarioList)
                                {
                                    // Adds every session scenario that can resume execution, in
                                    // addition to those from the keys, so the batch phase of the
                                    // chain sees them.
                                    if (lScenario.CanResumeExecute())
                                    {
                                        lArgSession.UpdateScenario(lScenario);
                                    }
                                }

                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lArgSession);
                                break;
                            case TAction.Optimize:
                            case TAction.Optimize_FromDataDictChanged:
                                // The data-dictionary variant shares the optimize call but never
                                // records usage statistics.
                                if (aAction == TAction.Optimize && string.IsNullOrEmpty(lScenarioType) && HasSystemGenAltInSession(lArgSession))
                                {
                                    Collect_UsageStatistics_Custom_SQLRewrite_Continuous_Optimization(TAction.Optimize);
                                }
                                lArgSession.ClearScenarioType = lScenarioType;
                                lRtn = CallMain(TLabUItoUIActions.Lab_Optimize, lArgSession);
                                break;
                        }
                        break;
                    case TAction.GenBaseline:
                    case TAction.GenBaselineAndBatch:
                        // Same state reset as the optimize family, marking the baseline workflow
                        // as Started.
                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                        ucScenarioMode.ClearState();
                        ucScenarioMode.GenBaselineState = SEGenBaselineState.Started;

                        switch (aAction)
                        {
                            case TAction.GenBaseline:
                                lRtn = CallMain(TLabUItoUIActions.Lab_GenBaseline, lArgSession);
                                break;
                            case TAction.GenBaselineAndBatch:
                                // Baseline followed by a batch run registers the shared
                                // SessionGenAltAndBatchRun entry and goes through the pre-command
                                // path with its own chain type.
                                ConcurrentAdd(LabCommon.ToKey(FCurrentSession), TLabProcessing.SessionGenAltAndBatchRun);
                                lArgSession.ChainCommandType = TLabChainCommandType.GenBaselineAndBatchRun;
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lArgSession);
                                break;
                        }
                        break;
                    case TAction.RefreshAllPlan:
                    case TAction.FillMissingPlan:
                    case TAction.Execute:
                    case TAction.ExecuteSpecial:
                    case TAction.Execute_FromComparer:
                    case TAction.RunResult:
                    case TAction.BatchRun:
                    case TAction.AutoOptimize:
                    case TAction.ExplorePlan:
                    case TAction.TestForBMF:
                    case TAction.AutoBaseline:
                    case TAction.CTRTestRun:
                    case TAction.CTRTestRunCurrent:
                    case TAction.CTRTestRunCurrentSpecial:

                        // Run-type actions use a separate clone holding the argument session's
                        // scenarios; the automatic workflows and ExplorePlan below still send
                        // lArgSession, while the others send this clone.
                        TuningSession lTuningSession = FCurrentSession.CloneWithoutScenario();
                        lTuningSession.AddScenario(lArgSession.ScenarioList);
                        if (aScope == TActionScope.CurrentSelection)
                        {
                            // For the current selection, the scenario list is marked to be left
                            // out of the session XML.
                            lTuningSession.OmitScenarioInXML = true;
                        }

                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                        switch (aAction)
                        {
                            // Batch, automatic and plain execution reset earlier workflow flags;
                            // ExplorePlan and the CTR runs leave the flags as they are.
                            case TAction.BatchRun:
                                ucScenarioMode.ClearState();
                                ucScenarioMode.BatchRunState = SEBatchRunState.Started;
                                break;
                            case TAction.AutoOptimize:
                                lArgSession.ClearScenarioType = lScenarioType;
                                ucScenarioMode.ClearState();
                                ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.Started;
                                break;
                            case TAction.AutoBaseline:
                                ucScenarioMode.ClearState();
                                ucScenarioMode.AutoBaselineState = SEAutoBaselineState.Started;
                                break;
                            case TAction.Execute:
                            case TAction.ExecuteSpecial:
                            case TAction.Execute_FromComparer:
                            case TAction.RunResult:
                            case TAction.TestForBMF:
                                ucScenarioMode.ClearState();
                                break;
                            case TAction.AbortRequest:
                            case TAction.ExplorePlan:
                                break;
                        }

                        // Most of these actions differ only in the chain command type set on the
                        // pre-command session.
                        switch (aAction)
                        {
                            case TAction.ExecuteSpecial:
                                lTuningSession.ChainCommandType = TLabChainCommandType.ExecuteSpecial;
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lTuningSession);
                                break;
                            case TAction.Execute:
                            case TAction.Execute_FromComparer:
                                lTuningSession.ChainCommandType = TLabChainCommandType.Execute;
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lTuningSession);
                                break;
                            case TAction.RunResult:
                                lTuningSession.ChainCommandType = TLabChainCommandType.RunResult;
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lTuningSession);
                                break;
                            case TAction.RefreshAllPlan:
                                lTuningSession.ChainCommandType = TLabChainCommandType.RefreshAllPlan;
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lTuningSession);
                                break;
                            case TAction.FillMissingPlan:
                                lTuningSession.ChainCommandType = TLabChainCommandType.FillMissingPlan;
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lTuningSession);
                                break;
                            case TAction.BatchRun:
                                // The scope is passed along as the single tag so the batch run
                                // knows whether it covers all scenarios or only the checked ones;
                                // the session is also marked with the batch-run ordering entry.
                                lTuningSession.Tags = new List<object> { aScope };
                                lTuningSession.ChainCommandType = TLabChainCommandType.BatchRun;

                                ConcurrentAdd(LabCommon.ToKey(FCurrentSession), TLabProcessing.SessionBatchRunOrdering);
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lTuningSession);
                                break;
                            case TAction.AutoOptimize:
                                // Same usage-statistics rule as the optimize path, after which
                                // scenarios able to resume execution are added, as for
                                // OptimizeAndBatch.
                                if (string.IsNullOrEmpty(lScenarioType) && HasSystemGenAltInSession(lArgSession))
                                {
                                    Collect_UsageStatistics_Custom_SQLRewrite_Continuous_Optimization(TAction.AutoOptimize);
                                }
                                lArgSession.ClearScenarioType = lScenarioType;
                                lArgSession.ChainCommandType = TLabChainCommandType.AutoOptimize;

                                //To save time, a Q and its aternatives only when:
                                // 1)	user initiates batch run with none of the scenarios having actual plan; or
                                // 2)	a scenario is edited (and hence has plan flag marked as outdated).
                                foreach (Scenario lScenario in FCurrentSession.ScenarioList)
                                {
                                    if (lScenario.CanResumeExecute())
                                    {
                                        lArgSession.UpdateScenario(lScenario);
                                    }
                                }

                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lArgSession);
                                break;
                            case TAction.ExplorePlan:
                                // ExplorePlan sends lArgSession under the AutoAnalyze chain type;
                                // its SessionAutoAnalyze entry was registered before the prompts.
                                lArgSession.ChainCommandType = TLabChainCommandType.AutoAnalyze;
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lArgSession);
                                break;
                            case TAction.AutoBaseline:
                                lArgSession.ChainCommandType = TLabChainCommandType.AutoBaseline;
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lArgSession);
                                break;
                            case TAction.TestForBMF:
                                // The scalability test is sent under the TestForScalability chain
                                // type.
                                lTuningSession.ChainCommandType = TLabChainCommandType.TestForScalability;
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lTuningSession);
                                break;
                            case TAction.CTRTestRun:
                                lTuningSession.ChainCommandType = TLabChainCommandType.CTRTestRun;
                                // Only the full CTR test run registers the CTR batch-run ordering
                                // entry; the current and current-special variants are sent without
                                // one.
                                ConcurrentAdd(LabCommon.ToKey(FCurrentSession), TLabProcessing.CTRSessionBatchRunOrdering);
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lTuningSession);
                                break;
                            case TAction.CTRTestRunCurrent:
                                lTuningSession.ChainCommandType = TLabChainCommandType.CTRTestRunCurrent;
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lTuningSession);
                                break;
                            case TAction.CTRTestRunCurrentSpecial:
                                lTuningSession.ChainCommandType = TLabChainCommandType.CTRTestRunCurrentSpecial;
                                lRtn = CallMain(TLabUItoUIActions.Lab_PreCommand, lTuningSession);
                                break;
                        }
                        break;
                    case TAction.GenerateVirtualIndex:
                        // Index generation follows the same pattern as optimize: usage statistics,
                        // then the type list from validation, then the state reset and IndexState
                        // set to Started.
                        if (string.IsNullOrEmpty(lScenarioType) && HasSystemGenAltInSession(lArgSession))
                        {
                            Collect_UsageStatistics_Custom_SQLRewrite_Continuous_Optimization(TAction.GenerateVirtualIndex);
                        }

                        lArgSession.ClearScenarioType = lScenarioType;
                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                        ucScenarioMode.ClearState();
                        ucScenarioMode.IndexState = SEIndexState.Started;

                        lRtn = CallMain(TLabUItoUIActions.Lab_GenerateVirtualIndex, lArgSession);
                        break;
                    case TAction.DeleteScenario:
                        lRtn = CallMain(TLabUItoUIActions.Lab_DeleteScenario, lArgSession);
                        break;
                    case TAction.AbortRequest:
                    case TAction.AbortBatchRunAuto:
                    case TAction.AbortAutoOptimize:
                    case TAction.AbortOptimize:
                    case TAction.AbortBaseline:
                    case TAction.AbortIndex:
                    case TAction.AbortOptimizeAndIndex:
                    case TAction.AbortAutoBaseline:
                    case TAction.AbortAutoAnalyzing:
                        //For those actions are clicked from grid, please keep the scenario being aborting state!
                        switch (aAction)
                        {
                            case TAction.AbortRequest:
                            case TAction.AbortOptimize:
                            case TAction.AbortBaseline:
                            case TAction.AbortIndex:
                            case TAction.AbortOptimizeAndIndex:
                                // Unlike pausing, this is an else-if chain: only the first Started
                                // workflow in this order is marked Aborting. Execution is checked
                                // last and only when none of the others is Started.
                                if (aScope != TActionScope.All)
                                {
                                    if (ucScenarioMode.OptimizeState == SEOptimizeState.Started && aScope == TActionScope.CurrentSelection)
                                        ucScenarioMode.OptimizeState = SEOptimizeState.Aborting;
                                    else if (ucScenarioMode.GenBaselineState == SEGenBaselineState.Started && aScope == TActionScope.CurrentSelection)
                                        ucScenarioMode.GenBaselineState = SEGenBaselineState.Aborting;
                                    else if (ucScenarioMode.IndexState == SEIndexState.Started && aScope == TActionScope.CurrentSelection)
                                        ucScenarioMode.IndexState = SEIndexState.Aborting;
                                    else if (ucScenarioMode.AutoOptimizeState == SEAutoOptimizeState.Started && aScope == TActionScope.CurrentSelection)
                                        ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.Aborting;
                                    else if (ucScenarioMode.AutoBaselineState == SEAutoBaselineState.Started && aScope == TActionScope.CurrentSelection)
                                        ucScenarioMode.AutoBaselineState = SEAutoBaselineState.Aborting;
                                    else if (ucScenarioMode.BatchRunState == SEBatchRunState.Started && aScope == TActionScope.CurrentSelection)
                                        ucScenarioMode.BatchRunState = SEBatchRunState.Aborting;
                                    else if (ucScenarioMode.ExecuteState == SEExecuteState.Started)
                                        ucScenarioMode.ExecuteState = SEExecuteState.Aborting;
                                }
                                break;
                            case TAction.AbortBatchRunAuto:
                                // The automatic abort actions mark their own workflow regardless
                                // of scope; AbortAutoAnalyzing changes no state flag.
                                ucScenarioMode.BatchRunState = SEBatchRunState.Aborting;
                                break;
                            case TAction.AbortAutoOptimize:
                                ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.Aborting;
                                break;
                            case TAction.AbortAutoBaseline:
                                ucScenarioMode.AutoBaselineState = SEAutoBaselineState.Aborting;
                                break;
                            case TAction.AbortAutoAnalyzing:
                                break;
                        }

                        // Every abort variant goes to main through the single AbortRequest UI
                        // action with the scenarios from the keys.
                        lRtn = CallMain(TLabUItoUIActions.Lab_AbortRequest, lArgSession);
                        break;
                    case TAction.CreateUserDefined:
                        lArgSession.CreateUserDefinedArgument = new TLabCreateUserDefinedArgument();
                        // The first scenario from the keys is the reference for the new
                        // user-defined scenario; CreateUserDefined is not exempt from the
                        // empty-key return, so a key is present at this point.
                        lArgSession.CreateUserDefinedArgument.ReferenceScenarioID = lArgSession.ScenarioList[0].ScenarioID;
                        lRtn = CallMain(TLabUItoUIActions.Lab_CreateUserDefined, lArgSession);
                        // The original SQL state is marked after the call here, whereas the other
                        // dispatch cases mark it before calling main.
                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                        break;
                    case TAction.NewIndex:
                        lRtn = CallMain(TLabUItoUIActions.Lab_NewIndex, lArgSession);
                        break;
                    case TAction.AddIndex:
                        foreach (Scenario lScenario in lArgSession.ScenarioList)
                        {
                            // Each targeted scenario's index references are replaced by the single
                            // reference in aArg, so main receives only the index being added, not
                            // the scenario's full set.
                            lScenario.IndexReferences.Clear();
                            lScenario.IndexReferences.Add(aArg as TIndexReference);
                        }
                        lRtn = CallMain(TLabUItoUIActions.Lab_AddIndex, lArgSession);
                        break;
                    case TAction.DeleteIndex:
                        // Deleting replaces each scenario's references with the list in aArg, so
                        // only the indexes to delete are sent.
                        foreach (Scenario lScenario in lArgSession.ScenarioList)
                        {
                            lScenario.IndexReferences.Clear();
                            lScenario.IndexReferences.AddRange(aArg as List<TIndexReference>);
                        }
                        lRtn = CallMain(TLabUItoUIActions.Lab_DeleteIndex, lArgSession);
                        break;
                    case TAction.ModifyIndex:
                        // The session's available indexes are replaced by the one index object
                        // being modified.
                        lArgSession.AvailableIndex.Clear();
                        lArgSession.AvailableIndex.Add(aArg as TIndexObject);
                        lRtn = CallMain(TLabUItoUIActions.Lab_ModifyIndex, lArgSession);
                        break;
                    case TAction.ModifyIndexStatus:
                        lArgSession.AvailableIndex.Clear();
                        // Status changes send the full list of index objects from aArg in place of
                        // the available indexes.
                        lArgSession.AvailableIndex.AddRange(aArg as List<TIndexObject>);
                        lRtn = CallMain(TLabUItoUIActions.Lab_ModifyIndexStatus, lArgSession);
                        break;
                    case TAction.UnlinkIndex:
                        foreach (Scenario lScenario in lArgSession.ScenarioList)
                        {
                            lScenario.IndexReferences.Clear();
                            lScenario.IndexReferences.Add(aArg as TIndexReference);
                        }
                        lRtn = CallMain(TLabUItoUIActions.Lab_UnlinkIndex, lArgSession);
                        break;
                    case TAction.RestartLabClearOriginal:
                        lRtn = CallMain(TLabUItoUIActions.Lab_RestartLabClearOriginal, lArgSession);
                        break;
                    case TAction.RestartLabKeepOriginal:
                        lRtn = CallMain(TLabUItoUIActions.Lab_RestartLabKeepOriginal, lArgSession);
                        break;
                    case TAction.GetSessionParameter:
                        lRtn = CallMain(TLabUItoUIActions.Lab_GetSessionParameter, lArgSession);
                        break;
                    case TAction.SetSessionParameter:
                        if (lArgSession.ScenarioList.Count > 0)
                        {
                            // The parameters are attached to the first scenario only; the call is
                            // made even when there is no scenario.
                            lArgSession.ScenarioList[0].SessionParameter = aArg as List<TSessionParameter>;
                        }
                        lRtn = CallMain(TLabUItoUIActions.Lab_SetSessionParameter, lArgSession);
                        break;
                    case TAction.GetOutlineCategory:
                        lRtn = CallMain(TLabUItoUIActions.Lab_GetOutlineCategory, lArgSession);
                        break;
                    case TAction.RefreshDescDetail:
                    case TAction.RefreshDescDetail_FromComparer:
                        lRtn = CallMain(TLabUItoUIActions.Lab_RefreshDescDetail, lArgSession);
                        break;
                    case TAction.InitDeployOutline:
                        lRtn = CallMain(TLabUItoUIActions.Lab_InitDeployOutline, lArgSession);
                        break;
                    case TAction.DeployOutline:
                        // The outline category and name are taken from a two-element string array
                        // in that order, for example {"CAT", "OL1"}; any other argument sends the
                        // request without setting them.
                        if (lArgSession.ScenarioList.Count > 0 && aArg is string[] && ((string[])aArg).Length == 2)
                        {
                            lArgSession.ScenarioList[0].DeployOutlineCategory = ((string[])aArg)[0];
                            lArgSession.ScenarioList[0].DeployOutlineName = ((string[])aArg)[1];
                        }
                        lRtn = CallMain(TLabUItoUIActions.Lab_DeployOutline, lArgSession);
                        break;
                    case TAction.SaveIndexScriptToAIM:
                        // The export runs only when a scenario is current, meaning ScenarioID is
                        // not -1; otherwise lRtn stays null.
                        if (ScenarioID != -1)
                        {
                            WFSIndexToIndexImpact lWFSIndexToIndex = new WFSIndexToIndexImpact();
                            lWFSIndexToIndex.ConnectionProfile = lArgSession.ConnectionProfile;
                            // Uses the parsing schema unless it is empty or equal to the Default
                            // resource text, in which case the connection profile's current schema
                            // is used.
                            lWFSIndexToIndex.SetSchema = (!String.IsNullOrEmpty(lArgSession.ParsingSchema) && lArgSession.ParsingSchema != TuningLab.rcLabSQLDetail.Default) ? lArgSession.ParsingSchema : TConnectionManager.GetCurrentSchema(lArgSession.ConnectionProfile);
                            // The indexes come from the scenario selected in the SQL text view,
                            // not from the keys, and main receives the impact object instead of a
                            // session.
                            lWFSIndexToIndex.Indexes = FCurrentSession.GetIndexes(FCurrentSession.GetScenarioById(SQLTextScenario.SelectedScenarioID));
                            lRtn = CallMain(TLabUItoUIActions.Lab_SaveIndexToAIM, lWFSIndexToIndex);
                        }
                        break;
                    case TAction.OptimizeAndIndex:
                        if (string.IsNullOrEmpty(lScenarioType) && HasSystemGenAltInSession(lArgSession))
                        {
                            Collect_UsageStatistics_Custom_SQLRewrite_Continuous_Optimization(TAction.OptimizeAndIndex);
                        }
                        lArgSession.ClearScenarioType = lScenarioType;
                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                        ucScenarioMode.ClearState();
                        // Marks the combined rewrite-and-index run so the mode panel can treat
                        // optimize and index as one workflow.
                        ucScenarioMode.IsRunningRewriteAndIndex = true;
                        ucScenarioMode.OptimizeState = SEOptimizeState.Started; //Add for Jira 10.5.0  9 Stop Optimize and Stop Index buttons are enabled while sql is being rewritten and indexed.

                        lRtn = CallMain(TLabUItoUIActions.Lab_OptimizeAndIndex, lArgSession);
                        break;
                    case TAction.SendToDeployTab:
                        lRtn = CallMain(TLabUItoUIActions.Lab_SendToDeployTab, lArgSession);
                        break;
                    case TAction.SendToOutlineDataTab:
                        lRtn = CallMain(TLabUItoUIActions.Lab_SendToOutlineDataTab, lArgSession);
                        break;
                    case TAction.RenameScenario:
                        // Renaming passes aArg straight to main; the argument session built above
                        // is not used.
                        lRtn = CallMain(TLabUItoUIActions.Lab_RenameScenario, aArg);
                        break;
                }

                // Null when the action had no dispatch case or its case chose not to call main.
                return lRtn;
            }
            finally
            {
                // Runs on every exit path, so the enabled actions always reflect FCurrentSession,
                // including a session replaced during the connection step.
                UpdateActions(FCurrentSession);
            }
        }

        #endregion
    }
}
