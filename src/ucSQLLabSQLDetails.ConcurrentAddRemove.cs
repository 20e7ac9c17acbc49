/*
 * Works out which concurrency keys a lab action touches and whether that action may start on them,
 * showing the user a message when it may not. GetKeysToCheck turns an action, a grid scope and an
 * optional argument into a list of string keys, taken from the current session, the scenario grids
 * or the argument. IsActionAllowed takes such a list, refuses some actions outright in CTR
 * sessions, and maps each action to a TLabProcessing value before checking it against the shared
 * FConcurrentManipulation state through LabCommon.Concurrent or Concurrent. The ConcurrentAdd and
 * ConcurrentRemove wrappers fix the ConcurrentAction argument, and HasOriginal inspects a built
 * key list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Concurrent Checking

        /// <summary>
        /// Passes one key to LabCommon.Concurrent against the shared FConcurrentManipulation with
        /// ConcurrentAction.Add and null as the fourth argument, returning that call's result
        /// unchanged.
        /// </summary>
        private ConcurrentSearchingRtn ConcurrentAdd(List<string> aKey, Object action)
        {
            return LabCommon.Concurrent(FConcurrentManipulation, aKey, action, null, ConcurrentAction.Add);
        }

        /// <summary>
        /// Multi-key form of ConcurrentAdd; aSearchingObjList goes by ref so LabCommon.Concurrent
        /// can fill or replace the caller's list, which is how IsActionAllowed hands it back to its
        /// own caller.
        /// </summary>
        private ConcurrentSearchingRtn ConcurrentAdd(List<List<string>> keys, Object action,
            ref List<TConcurrentSearchingObj> aSearchingObjList)
        {
            return LabCommon.Concurrent(FConcurrentManipulation, keys, action, null, ConcurrentAction.Add,
                ref aSearchingObjList);
        }

        /// <summary>
        /// Counterpart of the single-key ConcurrentAdd that passes ConcurrentAction.Remove for the
        /// same FConcurrentManipulation state.
        /// </summary>
        private ConcurrentSearchingRtn ConcurrentRemove(List<string> aKey, Object action)
        {
            return LabCommon.Concurrent(FConcurrentManipulation, aKey, action, null, ConcurrentAction.Remove);
        }

        /// <summary>
        /// Multi-key remove; unlike the multi-key add it takes no searching-object list.
        /// </summary>
        private ConcurrentSearchingRtn ConcurrentRemove(List<List<string>> keys, Object action)
        {
            return LabCommon.Concurrent(FConcurrentManipulation, keys, action, null, ConcurrentAction.Remove);
        }

        /// <summary>
        /// Unlike its neighbours, this one does not call LabCommon but hands the key and action to
        /// FSQLLabMainMidUIRef.ConcurrentNoHit.
        /// </summary>
        private ConcurrentSearchingRtn ConcurrentNoHit(List<string> aKey, Object action)
        {
            return FSQLLabMainMidUIRef.ConcurrentNoHit(aKey, action);
        }

        /// <summary>
        /// Runs in four steps: the CTR block list, the empty-key check, the per-action concurrency
        /// call, then the messages chosen by the result code. The code it returns is what the
        /// caller acts on.
        /// </summary>
        private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys,
            ref List<TConcurrentSearchingObj> aSearchingObjList)
        {
            // The caller's list is replaced on every call, so after an early return (CTR block or
            // no keys) the caller gets an empty list, not its old contents.
            aSearchingObjList = new List<TConcurrentSearchingObj>();

            ConcurrentSearchingRtn rtn = ConcurrentSearchingRtn.None;
            // This gate comes before the key count check, so a blocked action is refused in a CTR
            // session even when no keys were built.
            if (FCurrentSession.FromProductModule == TBaseCommon.ProductModule.OptiCTRLab)
            {
                //It is CTR session, these actions are not allowed.
                switch (aActionWantToPerform)
                {
                    case TAction.Optimize:
                    case TAction.GenBaseline:
                    case TAction.GetPlan:
                    case TAction.RefreshAllPlan:
                    case TAction.FillMissingPlan:
                    case TAction.GenerateVirtualIndex:
                    case TAction.DeleteScenario:
                    case TAction.AutoOptimize:
                    case TAction.ExplorePlan:
                    case TAction.CreateUserDefined:
                    case TAction.ModifyIndex:
                    case TAction.ModifyIndexStatus:
                    case TAction.NewIndex:
                    case TAction.AddIndex:
                    case TAction.DeleteIndex:
                    case TAction.UnlinkIndex:
                    case TAction.RestartLabKeepOriginal:
                    case TAction.RestartLabClearOriginal:
                    case TAction.OptimizeAndIndex:
                    case TAction.AutoBaseline:
                    case TAction.SendToDeployTab:
                    case TAction.SendToOutlineDataTab:
                    case TAction.OptimizeAndBatch:
                    case TAction.GenBaselineAndBatch:
                    case TAction.CTRFillPlan:
                    case TAction.Optimize_FromDataDictChanged:
                        rtn = ConcurrentSearchingRtn.WarningMessage;
                        // The error is shown instead of the concurrent warning, and the return
                        // skips the warning further down, so the user sees one message while the
                        // caller still receives WarningMessage.
                        ShowMessage.Error(rcTuningLab.Error_OptQLabSessionFunctionNotAllowed, MessageBoxButtons.OK);
                        return rtn;
                }
            }

            // An empty key list returns NoHit at once with no message, so the NoHit handling at
            // the end only ever sees a NoHit returned by one of the concurrency calls.
            if (Keys.Count <= 0)
            {
                rtn = ConcurrentSearchingRtn.NoHit;
                return rtn;
            }

            // Several TAction values share one TLabProcessing value; for example,
            // GetPlan_FromComparer and GetVirtualPlan are both checked as GetPlan. Actions with no
            // case here, such as TestForBMF, GetScenarioList, AbortExecute and AbortGetPlan, make
            // no call and leave rtn as None.
            switch (aActionWantToPerform)
            {
                #region

                case TAction.GetPlan:
                case TAction.GetPlan_FromComparer:
                case TAction.GetVirtualPlan:
                case TAction.GetVirtualPlan_FromComparer:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.GetPlan, ref aSearchingObjList);
                    break;
                case TAction.RefreshAllPlan:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.RefreshAllPlan, ref aSearchingObjList);
                    break;
                case TAction.FillMissingPlan:
                // CTRFillPlan is in the CTR block list above, so it reaches this case only for
                // sessions from other product modules, where it is checked the same way as
                // FillMissingPlan.
                case TAction.CTRFillPlan:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.FillMissingPlan, ref aSearchingObjList);
                    break;
                case TAction.Optimize:
                case TAction.OptimizeAndBatch:
                case TAction.Optimize_FromDataDictChanged:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.Optimize, ref aSearchingObjList);
                    break;
                case TAction.GenBaseline:
                case TAction.GenBaselineAndBatch:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.GenBaseline, ref aSearchingObjList);
                    break;
                case TAction.DeleteScenario:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.DeleteScenario, ref aSearchingObjList);
                    break;
                case TAction.Execute:
                case TAction.ExecuteSpecial:
                case TAction.Execute_FromComparer:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.Execute, ref aSearchingObjList);
                    break;
                case TAction.CTRTestRunCurrent:
                case TAction.CTRTestRunCurrentSpecial:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.CTRTestRun, ref aSearchingObjList);
                    break;
                // BatchRun is checked as BatchRunOrdering, and CTRTestRun further down maps to the
                // same value.
                case TAction.BatchRun:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.BatchRunOrdering, ref aSearchingObjList);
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
                case TAction.PauseSession:
                    // Every abort action and PauseSession are checked as one
                    // TLabProcessing.Aborting value, no matter which kind of work they abort.
                    rtn = ConcurrentAdd(Keys, TLabProcessing.Aborting, ref aSearchingObjList);
                    break;
                case TAction.AutoOptimize:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.AutoOptimize, ref aSearchingObjList);
                    break;
                case TAction.AutoBaseline:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.AutoBaseline, ref aSearchingObjList);
                    break;
                case TAction.ExplorePlan:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.AutoAnalyze, ref aSearchingObjList);
                    break;
                case TAction.GenerateVirtualIndex:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.IndexGenerate, ref aSearchingObjList);
                    break;
                case TAction.RestartLabKeepOriginal:
                case TAction.RestartLabClearOriginal:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.RestartLab, ref aSearchingObjList);
                    break;
                case TAction.FormatSQL:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.FormatSQL, ref aSearchingObjList);
                    break;
                case TAction.OptimizeAndIndex:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.OptimizeAndIndex, ref aSearchingObjList);
                    break;
                case TAction.SendToDeployTab:
                case TAction.SendToOutlineDataTab:
                    // Both send actions call Concurrent with CheckAllOperationsAllowed and
                    // DeployBaseline, rather than ConcurrentAdd.
                    rtn = Concurrent(Keys, TLabProcessing.DeployBaseline, null,
                        ConcurrentAction.CheckAllOperationsAllowed, ref aSearchingObjList);
                    break;
                case TAction.CTRTestRun:
                    rtn = ConcurrentAdd(Keys, TLabProcessing.BatchRunOrdering, ref aSearchingObjList);
                    break;
                case TAction.CreateUserDefined:
                    rtn = Concurrent(Keys, TLabProcessing.CreateUserDefined, null,
                        ConcurrentAction.CheckAllOperationsAllowed, ref aSearchingObjList);
                    break;
                case TAction.ModifyIndex:
                case TAction.ModifyIndexStatus:
                case TAction.NewIndex:
                case TAction.AddIndex:
                case TAction.DeleteIndex:
                case TAction.UnlinkIndex:
                case TAction.RunResult:
                case TAction.ResumeSession:
                    // These run only when nothing else runs on their keys: OK then; otherwise the
                    // warning is shown and AbortInvoke stops them.
                    rtn = Concurrent(Keys, TLabProcessing.EditScenario, null,
                        ConcurrentAction.CheckAllOperationsAllowed, ref aSearchingObjList);
                    // Only this group shows the warning for AbortInvoke; an AbortInvoke from any
                    // other case returns to the caller without a message from this method.
                    if (rtn == ConcurrentSearchingRtn.AbortInvoke)
                    {
                        ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
                    }
                    break;
                    #endregion
            }

            // A WarningMessage from any concurrency call above ends up here; the CTR refusal also
            // yields WarningMessage but returned before this point.
            if (rtn == ConcurrentSearchingRtn.WarningMessage)
            {
                ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
            }

            // A NoHit (no keys) for an action missing from the list below shows the concurrent warning.
            if (rtn == ConcurrentSearchingRtn.NoHit)
            {
                switch (aActionWantToPerform)
                {
                    case TAction.GetPlan:
                    case TAction.GetPlan_FromComparer:
                    case TAction.GetVirtualPlan:
                    case TAction.GetVirtualPlan_FromComparer:
                    case TAction.RefreshAllPlan:
                    case TAction.FillMissingPlan:
                    case TAction.Optimize:
                    case TAction.GenerateVirtualIndex:
                    case TAction.DeleteScenario:
                    case TAction.GenBaseline:
                    case TAction.Execute:
                    case TAction.ExecuteSpecial:
                    case TAction.Execute_FromComparer:
                    case TAction.BatchRun:
                    case TAction.AutoOptimize:
                    case TAction.ExplorePlan:
                    case TAction.AbortBatchRunAuto:
                    case TAction.AbortAutoOptimize:
                    case TAction.AbortRequest:
                    case TAction.CTRFillPlan:
                    case TAction.FormatSQL:
                    case TAction.AutoBaseline:
                    case TAction.AbortAutoBaseline:
                    case TAction.OptimizeAndIndex:
                    case TAction.OptimizeAndBatch:
                    case TAction.GenBaselineAndBatch:
                    case TAction.Optimize_FromDataDictChanged:
                    case TAction.CTRTestRun:
                    case TAction.CTRTestRunCurrent:
                    case TAction.CTRTestRunCurrentSpecial:
                    case TAction.PauseSession:
                        break;
                    // For example, a NoHit for ModifyIndex or CreateUserDefined lands here and
                    // shows the warning, while a NoHit for GetPlan passes silently through the
                    // list above.
                    default:
                        ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
                        break;
                }
            }

            // On the normal path rtn is None for unmapped actions or whatever the concurrency call
            // returned; the messages above do not change it.
            return rtn;
        }

        #endregion Concurrent Checking

        /// <summary>
        /// Most cases build keys from FCurrentSession and the scenario grids filtered by aScope; a
        /// few use aArg instead. Each key is a List&lt;string&gt; from LabCommon.ToKey, and the
        /// list may come back empty, which IsActionAllowed treats as NoHit.
        /// </summary>
        private List<List<string>> GetKeysToCheck(ucSQLLabSQLDetails.TAction aAction, TActionScope aScope, object aArg)
        {
            // The as-cast gives null when aArg is not a TuningSession; only the
            // Optimize_FromDataDictChanged, CTRFillPlan and CTR test run cases read it, and they
            // dereference it.
            TuningSession session = aArg as TuningSession;
            List<List<string>> KeysToCheck = new List<List<string>>();//Will add all keys we have confirmed
            switch (aAction)
            {
                case TAction.PauseSession://Pause Session will treat differently.
                    // Each pair holds a test of whether some work is running now and the abort
                    // action whose keys that work would hold.
                    List<Tuple<Func<bool>, TAction>> ParisToTestPauseSession = new List<Tuple<Func<bool>, TAction>>();
                    ParisToTestPauseSession.Add(new Tuple<Func<bool>, TAction>(IsSessionBatchOrdering, TAction.AbortBatchRunAuto));
                    ParisToTestPauseSession.Add(new Tuple<Func<bool>, TAction>(IsAutoOptimizingAbortable, TAction.AbortAutoOptimize));
                    ParisToTestPauseSession.Add(new Tuple<Func<bool>, TAction>(IsAutoBaseliningAbortable, TAction.AbortAutoBaseline));
                    ParisToTestPauseSession.Add(new Tuple<Func<bool>, TAction>(IsAutoAnalyzingAbortable, TAction.AbortAutoAnalyzing));
                    ParisToTestPauseSession.Add(new Tuple<Func<bool>, TAction>(IsSessionBatchExecuting, TAction.AbortRequest));
                    ParisToTestPauseSession.Add(new Tuple<Func<bool>, TAction>(IsRewriting, TAction.AbortOptimize));
                    ParisToTestPauseSession.Add(new Tuple<Func<bool>, TAction>(IsBaselining, TAction.AbortBaseline));
                    ParisToTestPauseSession.Add(new Tuple<Func<bool>, TAction>(IsIndexing, TAction.AbortIndex));
                    ParisToTestPauseSession.Add(new Tuple<Func<bool>, TAction>(IsRewritingAndIndexing, TAction.AbortOptimizeAndIndex));
                    ParisToTestPauseSession.Add(new Tuple<Func<bool>, TAction>(IsExecuting, TAction.AbortExecute));
                    ParisToTestPauseSession.Add(new Tuple<Func<bool>, TAction>(IsPlanning, TAction.AbortGetPlan));

                    SortedDictionary<string, List<string>> TmpKeysToCheck = new SortedDictionary<string, List<string>>();
                    foreach (Tuple<Func<bool>, TAction> tmpTuplePair in ParisToTestPauseSession)
                    {
                        // The tests run in list order, and each one that returns true recurses
                        // with its abort action and the same scope and argument, so pausing
                        // collects the keys of every abort that applies.
                        if (tmpTuplePair.Item1())
                        {
                            foreach (List<string> tmpKey in GetKeysToCheck(tmpTuplePair.Item2, aScope, aArg))
                            {
                                // Keys are joined with "|" as the dictionary key, so duplicates
                                // collapse. For example, when IsRewriting and IsIndexing are both
                                // true, AbortOptimize and AbortIndex each yield
                                // ToKey(FCurrentSession, 0), and that key is kept once.
                                TmpKeysToCheck[TCommon.ConcatElement(tmpKey, "|")] = tmpKey;
                            }
                        }
                    }
                    // The result comes out ordered by the joined string, not by the order of the
                    // pairs above.
                    foreach (KeyValuePair<string, List<string>> pair in TmpKeysToCheck)
                    {
                        KeysToCheck.Add(pair.Value);
                    }
                    break;
                case TAction.Optimize_FromDataDictChanged:
                    // Uses scenario 0 of the session passed in aArg rather than FCurrentSession.
                    KeysToCheck.Add(LabCommon.ToKey(session, 0));
                    break;
                case TAction.GetPlan_FromComparer:
                case TAction.GetVirtualPlan_FromComparer:
                case TAction.Execute_FromComparer:
                    // aArg must be a TuningSession with at least one scenario; the direct cast and
                    // the [0] index throw otherwise. Only that first scenario is keyed.
                    KeysToCheck.Add(LabCommon.ToKey((TuningSession)aArg, ((TuningSession)aArg).ScenarioList[0].ScenarioID));
                    break;
                case TAction.GetScenarioList:
                case TAction.ModifyIndex:
                case TAction.ModifyIndexStatus:
                case TAction.RestartLabKeepOriginal:
                case TAction.RestartLabClearOriginal:
                case TAction.ResumeSession:
                    // These actions lock the session as a whole, through ToKey with no scenario
                    // ID.
                    KeysToCheck.Add(LabCommon.ToKey(FCurrentSession));
                    break;
                case TAction.Optimize:
                case TAction.GenBaseline:
                case TAction.GenerateVirtualIndex:
                case TAction.AutoOptimize:
                case TAction.ExplorePlan:
                case TAction.OptimizeAndIndex:
                case TAction.AbortOptimize:
                case TAction.AbortBaseline:
                case TAction.AbortIndex:
                case TAction.AbortOptimizeAndIndex:
                case TAction.AutoBaseline:
                case TAction.OptimizeAndBatch:
                case TAction.GenBaselineAndBatch:
                    // This group keys only scenario 0 of the current session, whatever the scope.
                    KeysToCheck.Add(LabCommon.ToKey(FCurrentSession, 0));
                    break;
                case TAction.AbortExecute:
                    // Keys the scenario that ucScenarioMode reports as currently executing.
                    KeysToCheck.Add(LabCommon.ToKey(FCurrentSession, ucScenarioMode.CurrentlyExecutingSQL.ScenarioID));
                    break;
                case TAction.AbortGetPlan:
                    // Aborting plan retrieval keys every scenario of the current session.
                    KeysToCheck.AddRange(LabCommon.ToKey(FCurrentSession, FCurrentSession.ScenarioList));
                    break;
                case TAction.AbortAutoOptimize:
                case TAction.AbortAutoBaseline:
                    // Scenario 0 is included when it can resume execution or when the test-run
                    // criteria relate to the original; for AbortAutoBaseline it is always
                    // included.
                    if (FCurrentSession.GetScenarioById(0).CanResumeExecute() || TestRunSettingsUtil.IsOriginalRelated(false, FCurrentSession.TestRunCriteriaXML) || aAction == TAction.AbortAutoBaseline)
                    {
                        KeysToCheck.Add(LabCommon.ToKey(FCurrentSession, 0));
                    }
                    List<Scenario> ScenariosToLoop = new List<Scenario>();
                    // Auto-optimize adds keys for the engine-generated scenarios, and
                    // auto-baseline for the baseline scenarios.
                    if (aAction == TAction.AbortAutoOptimize)
                    {
                        ScenariosToLoop.AddRange(FCurrentSession.GetScenarioByType(TScenarioType.EngGenerated));
                    }
                    else
                    {
                        ScenariosToLoop.AddRange(FCurrentSession.GetScenarioByType(TScenarioType.Baseline));
                    }
                    foreach (Scenario tmpScenario in ScenariosToLoop)
                    {
                        KeysToCheck.Add(LabCommon.ToKey(FCurrentSession, tmpScenario.ScenarioID));
                    }
                    break;
                case TAction.DeleteScenario:
                    //In filter mode or selected scenario case, double click option is 'disable', and it seems impossible to check tag, so we will handle in find concurrent function.
                    KeysToCheck.AddRange(LabCommon.ToKey(FCurrentSession, ScenarioGrid.YieldScenarioIDsByScope(aScope)));
                    // Drops at most one key, the first with exactly two parts whose second part is
                    // "0". The break is needed because removing from KeysToCheck inside its own
                    // foreach makes the next iteration throw InvalidOperationException.
                    foreach (List<string> key in KeysToCheck)
                    {
                        if (key.Count == 2 && key[1].Equals("0"))
                        {
                            KeysToCheck.Remove(key);
                            break;
                        }
                    }
                    break;
                case TAction.AbortRequest:
                case TAction.AbortBatchRunAuto:
                    //From scope, From grid, Certain scenarioIDs(in click case, there wont be creation or initialization state
                    List<Scenario> ScenarioList = new List<Scenario>(0);
                    // Scopes not listed here leave ScenarioList empty, so no keys are produced.
                    switch (aScope)
                    {
                        case TActionScope.All:
                        case TActionScope.Selected:
                        case TActionScope.Instance:
                        case TActionScope.FilterMode:
                        case TActionScope.FilterNoneRestore:
                        case TActionScope.MultiSelected:
                            ScenarioList.AddRange(ScenarioGrid.YieldScenariosByScope(aScope));
                            break;
                        case TActionScope.CreationInitialization_ExecuteSpecific:
                            // In this scope aArg must be a List<Scenario>; the as-cast otherwise
                            // leaves ScenarioList null and the loop below throws.
                            ScenarioList = aArg as List<Scenario>;
                            break;
                    }
                    foreach (var tmpScenario in ScenarioList)
                    {
                        // Keeps a scenario only when FConcurrentManipulation shows it is not
                        // already aborting and it can be aborted, so repeated abort requests add
                        // nothing for it.
                        if (!LabCommon.AlreadyAbortingAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, tmpScenario, ConcurrentAction.CheckAllOperationsAllowed)
                            && LabCommon.CanAbortScenarioAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, tmpScenario))
                        {
                            KeysToCheck.Add(LabCommon.ToKey(FCurrentSession, tmpScenario));
                        }
                    }
                    break;
                case TAction.BatchRun:
                    //From scope, From grid, Empty(in right key/resume case, if no selection on grid, we will get selected ScenarioID2
                    if (aScope == TActionScope.CreationInitialization_ExecuteSpecific)
                    {
                        // In this scope the grid is ignored, and every scenario of the session
                        // that can resume execution is keyed.
                        List<int> tmpScenarioIDList = new List<int>();
                        foreach (Scenario scenario in FCurrentSession.ScenarioList)
                        {
                            if (scenario.CanResumeExecute())
                            {
                                tmpScenarioIDList.Add(scenario.ScenarioID);
                            }
                        }
                        KeysToCheck.AddRange(LabCommon.ToKey(FCurrentSession, tmpScenarioIDList));
                    }
                    else
                    {
                        KeysToCheck.AddRange(LabCommon.ToKey(FCurrentSession, ScenarioGrid.YieldScenarioIDsByScope(aScope)));
                        // When the scope yields no scenario IDs, one key for
                        // ucSQLTextScenario.SelectedScenarioID is added, so this branch always
                        // returns at least one key.
                        if (KeysToCheck.Count == 0)
                        {
                            //when resume batch execute can be run without selecting anything.
                            //Data sources might be in filter, so we need add 
                            KeysToCheck.Add(LabCommon.ToKey(FCurrentSession, ucSQLTextScenario.SelectedScenarioID));
                        }
                    }
                    break;
                case TAction.TestForBMF:
                    // Reads ScenarioExplorerGrid rather than ScenarioGrid, keeping original,
                    // engine-generated, and user-defined scenarios that have no index references.
                    foreach (Scenario tmpScenario in ScenarioExplorerGrid.YieldScenariosByScope(aScope))
                    {
                        if (tmpScenario.GeneratedType == TScenarioType.Original ||
                        tmpScenario.GeneratedType == TScenarioType.EngGenerated ||
                        (tmpScenario.GeneratedType == TScenarioType.UserDefined && tmpScenario.IndexReferences.Count <= 0))
                        {
                            KeysToCheck.Add(LabCommon.ToKey(FCurrentSession, tmpScenario));
                        }
                    }
                    break;
                case TAction.FillMissingPlan:
                    // Keys the scenarios of the session that CallMain returns for
                    // Lab_GetScenarioIDsWithoutPlan, not those of FCurrentSession; a null result
                    // from CallMain would throw here.
                    TuningSession session1 = CallMain(TLabUItoUIActions.Lab_GetScenarioIDsWithoutPlan, FCurrentSession) as TuningSession;
                    KeysToCheck.AddRange(LabCommon.ToKey(session1, session1.ScenarioList));
                    break;
                case TAction.CTRFillPlan:
                    // Keys every scenario of the session passed in aArg.
                    KeysToCheck.AddRange(LabCommon.ToKey(session, session.ScenarioList));
                    break;
                case TAction.CreateUserDefined:
                    // In this scope only scenario 0 is keyed, and the break skips the grid-based
                    // fallback below.
                    if (aScope == TActionScope.CreationInitialization_ExecuteSpecific)
                    {
                        KeysToCheck.Add(LabCommon.ToKey(FCurrentSession, 0));//Create UserDefined refers to Original.
                        break;
                    }
                    //From Scope, From selection
                    KeysToCheck.AddRange(LabCommon.ToKey(FCurrentSession, ScenarioGrid.YieldScenarioIDsByScope(aScope)));
                    if (KeysToCheck.Count == 0)
                    {
                        KeysToCheck.Add(LabCommon.ToKey(FCurrentSession, ucSQLTextScenario.SelectedScenarioID));
                    }
                    break;
                case TAction.CTRTestRun:
                case TAction.CTRTestRunCurrent:
                case TAction.CTRTestRunCurrentSpecial:
                    KeysToCheck.AddRange(LabCommon.ToKey(session, session.ScenarioList));
                    break;
                default:
                    //From Scope, From selection
                    KeysToCheck.AddRange(LabCommon.ToKey(FCurrentSession, ScenarioGrid.YieldScenarioIDsByScope(aScope)));
                    // As in the BatchRun branch, an empty scope result falls back to the scenario
                    // selected in ucSQLTextScenario.
                    if (KeysToCheck.Count == 0)
                    {
                        KeysToCheck.Add(LabCommon.ToKey(FCurrentSession, ucSQLTextScenario.SelectedScenarioID));
                    }
                    break;
            }
            return KeysToCheck;
        }

        /// <summary>
        /// Returns true on the first key with more than one part whose second part is "0"; an empty
        /// list gives false.
        /// </summary>
        private bool HasOriginal(List<List<string>> keystocheck)
        {
            foreach (List<string> tmpKey in keystocheck)
            {
                if (tmpKey.Count > 1 && tmpKey[1] == "0")
                    return true;
            }
            return false;
        }
    }
}
