/*
 * Takes one lab action raised by the mid-level lab UI, sends it to the controller and folds the
 * answer back into the cached lab sessions and the child panels. Action_OnLabMidUI reads the
 * passed object as a TuningSession, finds the matching cached session in TuningLabList, and sets
 * the goal for run-type chain commands before it switches on the action. Some cases call
 * BaseUserControlObj.ExecuteInController.Invoke or ExecuteInController.Invoke and act on the
 * returned session right away. Others pass through ExecuteInController_Dispatcher and hand its
 * return value straight back. State shared across cases is the TuningLabList cache,
 * FCurrentSession and the processing flags set by Concurrent, keyed by LabCommon.ToKey.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Devart.Data.Oracle;
using ConcurrentNs = Quest.Tuning.Common.Business.Concurrent;
using DebugLog = Quest.Tuning.Common.Business.DebugLog;
using LabUI = Quest.Tuning.Oracle.Queue.Base;
using QPTU.Business.Usage;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.Preferences;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Queue.OptimizeAndIndex.ucSQLLabDeploy;
using Quest.Tuning.Oracle.Workload.Scenario;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabMainMidUI : Quest.Tuning.Common.BaseUserControlMidLvl, ucLabBaseUI.ILabStatusBarShowable
    {
        #region Interface

        /// <summary>
        /// Returns the controller's answer for the action, a bool for the page-visibility queries,
        /// or null when nothing was produced. Several cases call this method again for a follow-on
        /// action, so every case has to stay valid when reached that way.
        /// </summary>
        private object Action_OnLabMidUI(TAction aAction, TScenarioScope aScope, object aObject) {
            //it should be optimize before all action in Session is taken.
            EnsureDetailUIExist();

            // Stays null for any action the switch does not match, and for cases whose controller
            // call fails or that produce no value.
            object result = null;

            // Null when aObject is not a TuningSession. SendSQLHandleToManagePlan, for one, passes
            // a plain string.
            TuningSession iSession = aObject as TuningSession;
            // Cached copy of the same session. The BatchRunAuto and CTR cases write test-run
            // settings onto it, and the modify cases compare results against it, so changes reach
            // the cache and not only the request object.
            TuningSession labSession = TuningLabList.GetSession(iSession);
            // The chain command on the incoming session decides whether a goal is set. This is
            // independent of aAction, so a run-type chain gets its goal even when the action
            // itself is, for example, PreCommand.
            if (iSession != null) {
                switch (iSession.ChainCommandType) {
                    case TLabChainCommandType.AutoOptimize:
                    case TLabChainCommandType.AutoBaseline:
                    case TLabChainCommandType.AutoAnalyze:
                    case TLabChainCommandType.BatchRun:
                    case TLabChainCommandType.Execute:
                    case TLabChainCommandType.RunResult:                    
                    case TLabChainCommandType.ExecuteSpecial:
                    case TLabChainCommandType.CTRTestRun:
                        SetGoal(iSession);
                        break;
                }
            }

            // Each case picks the controller action that matches the UI action. Cases differ in
            // whether they use the returned session to refresh the cache or the panels.
            switch (aAction) {
                case TAction.CloseLabSession:
                    // Closes the cached session found by ID rather than the request object, so the
                    // controller sees the full cached state.
                    TuningSession tmpSession = TuningLabList.GetSession(iSession.SessionID);
                    result = (TuningSession)this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCloseLab, tmpSession);
                    // A non-null answer replaces or adds the cache entry, so later TuningLabList
                    // lookups see the closed state.
                    if (result != null) TuningLabList.UpdateOrAddSession((TuningSession)result);
                    break;
                case TAction.SaveLabSession:
                    //updates to correct ScenarioSet
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabSaveLab, aObject);
                    // Only a non-null save result is written back. A failed save leaves the cache
                    // as it was.
                    if (result != null) TuningLabList.UpdateOrAddSession((TuningSession)result);
                    break;
                case TAction.PerformValidation:
                    // Validation results go back into the cache the same way, keyed by the
                    // returned session.
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabPerformValidation, aObject);
                    if (result != null) TuningLabList.UpdateOrAddSession((TuningSession)result);
                    break;
                case TAction.ModifyIsPLSQL:
                    // The request object is cast, not taken from iSession, so a non-session
                    // argument fails here rather than being sent as null.
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyLab, (TuningSession)aObject);
                    if (result != null) {
                        // The compare step returns the session used from here on. The update
                        // notice is then sent with true for that reconciled copy.
                        labSession = Return_CompareIsSessionModified(result, labSession);
                        Return_SessionUpdated(labSession, true);
                    }
                    break;
                case TAction.ModifySessionName:
                    // Unlike ModifyIsPLSQL, a rename only reconciles the cached copy and does not
                    // send the session-updated notice.
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyLab, iSession);
                    if (result != null) {
                        labSession = Return_CompareIsSessionModified(result, labSession);
                        // The session tab puts the new name on its session, the one cached here,
                        // before this call, so the name from before the rename is gone; the
                        // report is asked to reload after every rename the controller accepts.
                        if (ucResolution != null) {
                            ucResolution.AskForReloadReport(result);
                        }
                    }
                    break;
                case TAction.ModifyLab:
                    // Goes through this control's own ExecuteInController rather than
                    // BaseUserControlObj's. The best icon is refreshed from the request session,
                    // not from the controller's answer.
                    result = this.ExecuteInController.Invoke(TLabUIActions.LabModifyLab, iSession);
                    if (result != null) {
                        RefreshBestIcon(iSession); //refeah possible adding BestAlt
                        if (ucResolution != null) {
                            // Passes false as the second argument, as the other UpdateScenarioList
                            // calls here do.
                            ucResolution.UpdateScenarioList(result, false);
                        }
                    }
                    break;
                case TAction.ModifyScenario:
                    // The modify result decides the rest of the case. When the controller hands
                    // back the very object it was given, the method returns at once with null.
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyScenario, iSession);
                    // Null when the controller returned something other than a session. The null
                    // check in the condition below covers that case.
                    TuningSession iRefreshableSession = result as TuningSession;//case with only one scenario and single table
                    // Reference comparison: a different object means the controller produced a new
                    // session to refresh from.
                    if (result != aObject)
                    {
                        // The compare page is refreshed only for a single-scenario result whose
                        // table list indicator is not Default, and only when that page exists.
                        // Example: one scenario with a non-Default indicator refreshes it; two
                        // scenarios skip it.
                        if (iRefreshableSession != null && iRefreshableSession.ScenarioList.Count == 1 && iRefreshableSession.ScenarioList[0].TablelistIndicator != TTablelistIndicator.Default && ucCompareScenario != null)
                        {
                            ucCompareScenario.Return_IsSQLModified(iRefreshableSession);
                        }
                        // Runs for every new result, including one that is not a session, in which
                        // case a null is passed.
                        RefreshSQLTranslation(iRefreshableSession);
                    }
                    else
                    {
                        // Skips the final return, though the effect is the same null.
                        return null;
                    }
                    break;
                case TAction.ModifyScenarioComment:
                    // Comment changes are handed through without touching the cache.
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyScenarioComment, iSession);
                    break;
                case TAction.RefreshDescDetail:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabRefreshDescDetail, iSession);
                    break;
                case TAction.GetScenario:
                    {
                        // Loads full scenario detail. The loaded session is cached and becomes the
                        // result; any other answer leaves result null. CreateUserDefined below
                        // also calls this case to reload scenario 0.
                        TuningSession aSession = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabLoadScenarioDetail, aObject) as TuningSession;
                        if (aSession != null) {
                            TuningLabList.UpdateOrAddSession(aSession);
                            result = aSession;
                        }
                    }
                    break;
                case TAction.GetSQLRelatedDBObj:
                    // Looks up related database objects only when the session's connection profile
                    // passes CheckConnection. Otherwise result stays null.
                    if (CheckConnection(iSession.ConnectionProfile)) {
                        TuningSession aSession = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabGetSQLRelatedDBObj, aObject) as TuningSession;
                        if (aSession != null) {
                            result = aSession;
                        }
                    }
                    break;
                case TAction.GetScenarioList:
                    // Loading is skipped for a session with an empty ID, which leaves result null.
                    if (iSession.SessionID != String.Empty)
                    {
                        // Marks the session as loading before the dispatch. The key is built from
                        // the session alone, so every scenario of the lab shares this flag. The
                        // flag is not removed in this method.
                        Concurrent(LabCommon.ToKey(iSession), TLabProcessing.LoadLab, null, ConcurrentNs.ConcurrentAction.Add);
                        result = (TuningSession)this.ExecuteInController_Dispatcher(TLabUIActions.LabLoadLab, aObject);
                    }
                    break;
                case TAction.ResumeSession: 
                    // Resume, like pause below, needs a non-empty session ID and otherwise returns
                    // null.
                    if (iSession.SessionID != String.Empty) {
                        result = (TuningSession)this.ExecuteInController_Dispatcher(TLabUIActions.LabResumeSession, aObject);
                    }                    
                    break;
                case TAction.PauseSession:
                    if (iSession.SessionID != String.Empty) {
                        result = (TuningSession)this.ExecuteInController_Dispatcher(TLabUIActions.LabPauseSession, aObject);
                    }                    
                    break;
                case TAction.GetPlan:
                    // A failed connection check sends no plan request and clears the GetPlan flag
                    // for this session's scenarios instead. Nothing else will clear it for this
                    // attempt.
                    if (CheckConnection(iSession.ConnectionProfile)) {
                        result = this.ExecuteInController_Dispatcher(TLabUIActions.LabGetScenarioPlan, aObject);
                    }
                    else
                    {
                        // The key combines the session with its scenario list, so only the flags
                        // of the requested scenarios are removed.
                        Concurrent(LabCommon.ToKey(iSession, iSession.ScenarioList), TLabProcessing.GetPlan, null, ConcurrentNs.ConcurrentAction.Remove);
                    }
                    break;
                case TAction.GetVirtualPlanForIndex:
                    // The virtual-plan request for index work is dispatched without any connection
                    // check.
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabGetScenarioVirtualPlan, aObject);
                    break;
                case TAction.GetPlanForIndex:
                    // Maps to the same tablespace request that PreCommand sends when a session has
                    // indexes.
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabRequestTablespace, aObject);
                    break;
                case TAction.RefreshAllPlan:
                    // Whole-lab plan refresh. PreCommand also reaches this case for a
                    // RefreshAllPlan chain.
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabRefreshAllPlan, aObject);
                    break;
                case TAction.FillMissingPlan:
                    // Reached directly or from PreCommand for a FillMissingPlan chain.
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabFillMissingPlan, aObject);
                    break;
                case TAction.Optimize:
                    // Single optimize pass, dispatched with the raw object.
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabOptimize, aObject);
                    break;
                case TAction.DeleteScenario:
                    // Deletion is dispatched. The cache is not updated here.
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabDeleteScenario, aObject);
                    break;
                case TAction.GetBindVarList:
                    // Bind variables are dropped on both the request session and its cached copy
                    // before the fresh list is requested, so stale values cannot survive in either
                    // place.
                    iSession.DiscardBindVar();
                    TuningLabList.GetSession(iSession).DiscardBindVar(iSession);
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabGetBindVarList, aObject);
                    break;
                case TAction.GetBindVarListWithExeSQL:
                    // Same discard-then-request order as GetBindVarList, but the controller is
                    // also asked to run the SQL to gather them.
                    iSession.DiscardBindVar();
                    TuningLabList.GetSession(iSession).DiscardBindVar(iSession);
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabGetBindVarListWithExeSQL, aObject);
                    break;
                case TAction.Execute:
                    {
                        // A non-session argument is handed back unchanged instead of being
                        // executed.
                        TuningSession aProcessingSession = iSession;
                        if (aProcessingSession == null) return aObject;
                        // Sends one request per scenario, each a session clone holding a clone of
                        // just that scenario. Example: three scenarios give three LabExecuteSQL
                        // calls, and result keeps only the third answer. An empty list leaves
                        // result null.
                        foreach (var aScenario in aProcessingSession.ScenarioList)
                        {
                            result = this.ExecuteInController_Dispatcher(TLabUIActions.LabExecuteSQL, iSession.CloneWithoutScenario(aScenario.Clone()));
                        }
                    }
                    break;
                case TAction.ExecuteSpecial:
                    {
                        // Same per-scenario fan-out as Execute, using the special-execution
                        // controller action.
                        TuningSession aProcessingSession = iSession;
                        if (aProcessingSession == null) return aObject;
                        foreach (var aScenario in aProcessingSession.ScenarioList)
                        {
                            result = this.ExecuteInController_Dispatcher(TLabUIActions.LabExecuteSpecialSQL, iSession.CloneWithoutScenario(aScenario.Clone()));
                        }
                    }
                    break;  
                case TAction.TestForScalability:
                    // Usage is recorded before the session check, so it is counted even when
                    // aObject is not a session.
                    UsageStatistics_SQLRewrite_TestForScalability();
                    TuningSession scalabilitySession = iSession as TuningSession;
                    if (scalabilitySession == null) return aObject;
                    // Start values for the out-parameters. ReverseConnectionString fills user ID,
                    // connection string and mode from the profile through ref.
                    OraConnectMode connectMode = OraConnectMode.UserOnly;
                    string aUserID = "", aPassword = "", aConnectionString = "";
                    TConnectionManager.ReverseConnectionString(scalabilitySession.ConnectionProfile, ref aUserID, ref aConnectionString, ref connectMode);
                    // The connection string pulled from the profile is converted into the form the
                    // scalability context takes. The password is fetched separately from the
                    // profile.
                    aConnectionString = TBMFProcessor.ConvertConnectionString(scalabilitySession.ConnectionProfile, aConnectionString);
                    aPassword = TConnectionManager.GetPassword(scalabilitySession.ConnectionProfile);

                    var ctx = new TBMFContext(aUserID, aPassword, aConnectionString, scalabilitySession.ParsingSchema, connectMode);
                    // Each scenario becomes one named SQL entry with its run text. BindVars is
                    // overwritten on every pass, so the context ends with the last scenario's bind
                    // variables. Example: scenarios A then B give SQLs [A, B] and B's bind
                    // variables.
                    foreach (var aScenario in scalabilitySession.ScenarioList)
                    {
                        var sql = new TSqlAlt { Name = aScenario.ScenarioName, Text = aScenario.SQLRunText };
                        ctx.BindVars = aScenario.BindVars;
                        ctx.SQLs.Add(sql);
                    }
                    var wizardSession = new WFSSQLToBMF();
                    wizardSession.ConnectionProfile = scalabilitySession.ConnectionProfile;
                    // The version check decides both the XML form of the context and whether the
                    // options dialog is shown first.
                    bool isNewerThan57 = TBMFProcessor.IsBMFNewerThan57();
                    wizardSession.ContextXML = ctx.ToXML(isNewerThan57);

                    // The options form is created in a using block, so it is disposed even when
                    // the dialog is cancelled or opening fails.
                    using (var frmBMFOptions = new SQLab.frmBMFOptions())
                    {
                        if(isNewerThan57)
                        {
                            Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(DebugLog.LogCategory.ScalabilityTest, "BMF is newer than 5.7");
                            // Modal over this control. The tool is opened only when the user
                            // confirms with OK.
                            frmBMFOptions.ShowDialog(this);
                            if (frmBMFOptions.DialogResult == DialogResult.OK)
                            {
                                TBMFProcessor.OpeningBMF(TBMFProcessor.ConstructBMFXml(wizardSession.ToXML()));
                            }
                        }
                        else
                        {
                            Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(DebugLog.LogCategory.ScalabilityTest, "BMF is older than 5.7");
                            // Older versions skip the dialog and open directly with the same
                            // wizard XML.
                            TBMFProcessor.OpeningBMF(TBMFProcessor.ConstructBMFXml(wizardSession.ToXML()));
                        }
                        // Logged after either branch, including when the dialog was cancelled.
                        Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(DebugLog.LogCategory.ScalabilityTest, "Completed");
                    }
                    break;
                case TAction.BatchRunAuto:
                    {
                        TuningSession aSession1 = iSession as TuningSession;
                        if (aSession1 == null) return aObject;

                        // When CTR test-run arguments are present, the connection profile and
                        // parsing schema are copied onto the cached session's custom test run. The
                        // result page is then told about the run before dispatch.
                        if (iSession.HasCTRTestRunArguments()) {
                            labSession.CustomTestRun.ConnectionProfile = iSession.ConnectionProfile;
                            labSession.CustomTestRun.Schema = iSession.ParsingSchema;
                            
                            ucCTRMain.ResultPage.Return_TestRun(iSession);
                        }
                        
                        // Batch run sends the whole session at once, unlike the CTR current runs
                        // below, which send one request per scenario.
                        result = this.ExecuteInController_Dispatcher(TLabUIActions.LabBatchRunAuto, iSession);
                    }
                    break;
                case TAction.CTRTestRunCurrent:
                    {
                        var aScenariosSession = iSession;
                        if (aScenariosSession == null) return aObject;
                        
                        // Same CTR preparation as BatchRunAuto, applied before the per-scenario
                        // fan-out.
                        if (iSession.HasCTRTestRunArguments()) {
                            labSession.CustomTestRun.ConnectionProfile = iSession.ConnectionProfile;
                            labSession.CustomTestRun.Schema = iSession.ParsingSchema;

                            ucCTRMain.ResultPage.Return_TestRun(iSession);
                        }

                        // One multi-bind-set execution per scenario clone. Only the last answer is
                        // kept in result.
                        foreach (var aScenario in aScenariosSession.ScenarioList)
                        {
                            result = this.ExecuteInController_Dispatcher(TLabUIActions.LabMultiBindSetExecuteScenarios, iSession.CloneWithoutScenario(aScenario.Clone()));
                        }
                    }
                    break;

                case TAction.CTRTestRunCurrentSpecial:
                    {
                        var aScenariosSession = iSession;
                        if (aScenariosSession == null) return aObject;

                        // Preparation matching CTRTestRunCurrent, followed by the special
                        // multi-bind-set execution.
                        if (iSession.HasCTRTestRunArguments()) {
                            labSession.CustomTestRun.ConnectionProfile = iSession.ConnectionProfile;
                            labSession.CustomTestRun.Schema = iSession.ParsingSchema;

                            ucCTRMain.ResultPage.Return_TestRun(iSession);
                        }

                        foreach (var aScenario in aScenariosSession.ScenarioList)
                        {
                            result = this.ExecuteInController_Dispatcher(TLabUIActions.LabMultiBindSetExecuteSpecialScenarios, iSession.CloneWithoutScenario(aScenario.Clone()));
                        }
                    }
                    break;
                case TAction.AutoOptimize:
                    {
                        // The auto optimize, analyze and baseline cases each return aObject for a
                        // non-session argument. Otherwise they dispatch the whole session at once.
                        TuningSession aExecuteScenariosSession = iSession as TuningSession;
                        if (aExecuteScenariosSession == null) return aObject;
                        result = this.ExecuteInController_Dispatcher(TLabUIActions.LabAutoOptimize, iSession);
                    }
                    break;
                case TAction.AutoAnalyze:
                    TuningSession aExecuteScenariosSession1 = iSession as TuningSession;
                    if (aExecuteScenariosSession1 == null) return aObject;

                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabAutoAnalyze, iSession);
                    break;
                case TAction.AutoBaseline:
                    TuningSession aExecuteScenariosSession2 = iSession as TuningSession;
                    if (aExecuteScenariosSession2 == null) return aObject;
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabAutoBaseline, iSession);
                    break;
                case TAction.AbortRequest:
                    // Abort takes one of three paths, depending on what the details panel reports
                    // as running: auto optimize, auto baseline, or anything else that is not batch
                    // ordering. When optimizing with scenarios, each scenario is aborted on its
                    // own through a direct Invoke.
                    if (ucSQLDetails.IsAutoOptimizing() && iSession.ScenarioList.Count > 0)
                    {
                        foreach (var aScenario in iSession.ScenarioList)
                        {
                            result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabAutoOptimizeAbortOneOfTheExecution, iSession.CloneWithoutScenario(aScenario.Clone()));
                            // The key is built from the whole scenario list, so each pass removes
                            // the same execute and aborting flags.
                            Concurrent(LabCommon.ToKey(iSession, iSession.ScenarioList), TLabProcessing.AutoOptimizeExecute, null, ConcurrentNs.ConcurrentAction.Remove);
                            Concurrent(LabCommon.ToKey(iSession, iSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentNs.ConcurrentAction.Remove);

                            var tmpScenario = result as TuningSession;
                            // A session answer refreshes the generated-alternative view and marks
                            // that scenario as aborted in the explorer.
                            if (tmpScenario != null) {           
                                Return_GenAlternativeUpdate(iSession, true);                               
                                ucSQLDetails.UpdateScenarioExplorerAbortedState(tmpScenario);
                            }
                        }
                    }
                    else if (ucSQLDetails.IsAutoBaselining())
                    {
                        if (iSession.ScenarioList.Count > 0)
                        {
                            // A lone scenario with ID 0 whose test-run criteria count as
                            // original-related is aborted with one session-wide request. Its flags
                            // are keyed by the cached session's scenario list, not the request's.
                            if (iSession.ScenarioList.Count == 1 && iSession.ScenarioList[0].ScenarioID == 0 && TestRunSettingsUtil.IsOriginalRelated(false, labSession.TestRunCriteriaXML))
                            {
                                result = this.ExecuteInController_Dispatcher(TLabUIActions.LabAbortRequest, iSession);
                                Concurrent(LabCommon.ToKey(iSession, labSession.ScenarioList), TLabProcessing.AutoBaselineExecute, null, ConcurrentNs.ConcurrentAction.Remove);
                                Concurrent(LabCommon.ToKey(iSession, labSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentNs.ConcurrentAction.Remove);
                            }
                            else
                            {
                                // Any other non-empty baseline selection is aborted scenario by
                                // scenario, with the same flag removal and explorer update as the
                                // optimize path.
                                foreach (var aScenario in iSession.ScenarioList)
                                {
                                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabAutoBaselineAbortOneOfTheExecution, iSession.CloneWithoutScenario(aScenario.Clone()));
                                    Concurrent(LabCommon.ToKey(iSession, iSession.ScenarioList), TLabProcessing.AutoBaselineExecute, null, ConcurrentNs.ConcurrentAction.Remove);
                                    Concurrent(LabCommon.ToKey(iSession, iSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentNs.ConcurrentAction.Remove);

                                    var tmpScenario = result as TuningSession;
                                    if (tmpScenario != null)
                                    {
                                        Return_GenAlternativeUpdate(iSession, true);
                                        ucSQLDetails.UpdateScenarioExplorerAbortedState(tmpScenario);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An empty scenario list while baselining falls back to one
                            // session-wide abort, with the flags cleared for every cached
                            // scenario.
                            result = this.ExecuteInController_Dispatcher(TLabUIActions.LabAbortRequest, iSession);
                            Concurrent(LabCommon.ToKey(iSession, labSession.ScenarioList), TLabProcessing.AutoBaselineExecute, null, ConcurrentNs.ConcurrentAction.Remove);
                            Concurrent(LabCommon.ToKey(iSession, labSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentNs.ConcurrentAction.Remove);
                        }
                    }
                    else if (!ucSQLDetails.IsSessionBatchOrdering())
                    {
                        // Outside optimize and baseline, batch ordering gets no abort here. The
                        // combined generate-and-batch flag is cleared before the abort when that
                        // mode is running for FCurrentSession.
                        if (ucSQLDetails.IsGenAltAndBatchRunning(FCurrentSession)) {
                            Concurrent(LabCommon.ToKey(iSession), TLabProcessing.SessionGenAltAndBatchRun, null, ConcurrentNs.ConcurrentAction.Remove);
                            result = this.ExecuteInController_Dispatcher(TLabUIActions.LabAbortRequest, iSession);
                        }
                        else {
                            result = this.ExecuteInController_Dispatcher(TLabUIActions.LabAbortRequest, iSession);
                        }
                    }
                    break;
                case TAction.GenerateVirtualIndex:
                    // Virtual index generation is served by the index-advice controller action.
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabIndexAdvice, aObject);
                    break;
                case TAction.GetScenarioIDsWithoutPlan:
                    // Asks which scenarios lack an actual plan. The answer is returned as is.
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabGetIDOfScenariosWithoutActualPlan, iSession);
                    break;
                case TAction.CreateUserDefined:
                    // The original scenario is checked only when the cached lab has zero or one
                    // scenario. Larger labs go straight to creating the user-defined alternative.
                    if (TuningLabList.GetSession(iSession.SessionID).ScenarioList.Count <= 1) //Currently only supports custom alternative for session which has single alternative.
                    {
                        // Builds a session holding only scenario 0 from the cached lab, so the
                        // validity check covers just the original SQL.
                        TuningSession scenarioZeroSession = TuningLabList.GetSession(iSession.SessionID).CloneWithoutScenario();
                        scenarioZeroSession.AddScenario(TuningLabList.GetSession(iSession.SessionID).GetScenarioById(0));

                        TuningSession scenarioZeroCheckResult = (TuningSession)BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCheckValidScenario, scenarioZeroSession);
                        // A null answer is treated as invalid. Scenario 0 is reloaded by calling
                        // this method's GetScenario case, the panels are refreshed with it, the
                        // error is shown, and the break ends the whole case so no alternative is
                        // created.
                        if (scenarioZeroCheckResult == null)
                        {
                            scenarioZeroCheckResult = (TuningSession)Action_OnLabMidUI(TAction.GetScenario, TScenarioScope.AllHighlighted, scenarioZeroSession);
                            TuningLabList.UpdateOrAddSession(scenarioZeroCheckResult);
                            ucSQLDetails.ChangeFocusScenario(scenarioZeroCheckResult.ScenarioList[0].ScenarioID);
                            ucSQLDetails.Return_GetPlan(scenarioZeroCheckResult);
                            // The demo plan is cleared after the plan has been handed to the
                            // details panel.
                            ClearPlan(scenarioZeroCheckResult, TPlanType.Demo);
                            if (ucCompareScenario != null)
                                ucCompareScenario.RefreshSQLEditorData();
                            UpdateActions(TuningLabList.GetSession(scenarioZeroCheckResult));

                            MessageBox.ShowMessage.Error(Quest.Tuning.Oracle.Queue.TuningLab.rcSQLLabMidUI.TheOriginalSQLIsInvalidAddingUserDefinedAlternativesFailed, MessageBoxButtons.OK);
                            break;
                        }
                        else if(scenarioZeroCheckResult != null)
                        {
                            // A valid original is cached, and its bind variables are pushed to the
                            // details panel before the alternative is created.
                            TuningLabList.UpdateOrAddSession(scenarioZeroCheckResult);
                            ucSQLDetails.Return_BindVarUpdated(scenarioZeroCheckResult, false);
                        }
                    }
                    // Creation runs after the check, or directly for labs with more than one
                    // scenario.
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCreateUserDefinedAlternative, aObject);
                    if (result != null) {
                        TuningSession resultSession = result as TuningSession;
                        if (resultSession != null)
                        {
                            // Available indexes are handled before the session is cached. The grid
                            // then shows every scenario, and focus moves to the first scenario of
                            // the answer.
                            ManageAvailableIndex(resultSession);
                            TuningLabList.UpdateOrAddSession(resultSession);
                            ucSQLDetails.ShowAllScenarioInGrid();
                            ucSQLDetails.ChangeFocusScenario(resultSession.ScenarioList[0].ScenarioID);
                            UpdateActions(TuningLabList.GetSession(resultSession));
                            if (ucResolution != null)
                            {
                                ucResolution.UpdateScenarioList(resultSession, false);
                            }
                        }
                    }
                    break;
                case TAction.ModifyIndex:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyIndex, aObject);
                    if (result != null)
                    {
                        TuningSession updatedSession = result as TuningSession;
                        // Only indexes the controller flagged Updated are copied into
                        // FCurrentSession. The index-sync step then runs with true.
                        foreach (var tmpIndex in updatedSession.AvailableIndex)
                        {
                            if (tmpIndex.UIAction == TLabSessionAndScenarioUIAction.Updated)
                            {
                                FCurrentSession.Assign(tmpIndex);
                            }
                        }
                        PostUpdateIndex(updatedSession, true);                        
                    }
                    break;
                case TAction.ModifyIndexStatus:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyIndexStatus, aObject);
                    if (result != null)
                    {
                        TuningSession updatedSession = result as TuningSession;
                        // Same merge as ModifyIndex. The sync step is called with false for a
                        // status-only change.
                        foreach (var tmpIndex in updatedSession.AvailableIndex)
                        {
                            if (tmpIndex.UIAction == TLabSessionAndScenarioUIAction.Updated)
                            {
                                FCurrentSession.Assign(tmpIndex);
                            }
                        }
                        PostUpdateIndex(updatedSession, false);
                    }
                    break;
                case TAction.NewIndex:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabNewIndex, aObject);
                    if (result != null)
                    {
                        TuningSession newSession = result as TuningSession;
                        // Reads the first available index and the first scenario's first index
                        // reference from the answer. Both are assigned into FCurrentSession before
                        // the sync.
                        FCurrentSession.Assign(newSession.AvailableIndex[0]);
                        FCurrentSession.GetScenario(newSession.ScenarioList[0]).AssignIndex(newSession.ScenarioList[0].IndexReferences[0]);
                        PostUpdateIndex(newSession, true);                        
                    }
                    break;
                case TAction.AddIndex:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabAddIndex, aObject);
                    if (result != null)
                    {
                        TuningSession newSession = result as TuningSession;
                        // Same steps as NewIndex, for the add-index controller action.
                        FCurrentSession.Assign(newSession.AvailableIndex[0]);
                        FCurrentSession.GetScenario(newSession.ScenarioList[0]).AssignIndex(newSession.ScenarioList[0].IndexReferences[0]);
                        PostUpdateIndex(newSession, true);
                    }
                    break;
                case TAction.DeleteIndex:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabDeleteIndex, aObject);
                    if (result != null)
                    {
                        TuningSession updatedSession = result as TuningSession;
                        foreach (var tmpIndex in updatedSession.AvailableIndex)
                        {
                            // Indexes flagged Added are removed from FCurrentSession and those
                            // flagged Updated are assigned. Indexes with any other flag are left
                            // untouched.
                            switch (tmpIndex.UIAction)
                            {
                                case TLabSessionAndScenarioUIAction.Added:
                                    FCurrentSession.Remove(tmpIndex);
                                    break;
                                case TLabSessionAndScenarioUIAction.Updated:
                                    FCurrentSession.Assign(tmpIndex);
                                    break;
                            }
                        }
                        // The first returned scenario's index references are then removed from the
                        // matching scenario in FCurrentSession.
                        FCurrentSession.GetScenario(updatedSession.ScenarioList[0]).RemoveIndex(updatedSession.ScenarioList[0].IndexReferences);
                        PostUpdateIndex(updatedSession, true);
                    }
                    break;
                case TAction.UnlinkIndex:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabUnlinkIndex, aObject);
                    if (result != null)
                    {
                        TuningSession updatedSession = result as TuningSession;
                        foreach (var tmpIndex in updatedSession.AvailableIndex)
                        {
                            // Indexes flagged Updated or Unlinked are both copied into
                            // FCurrentSession.
                            if (tmpIndex.UIAction == TLabSessionAndScenarioUIAction.Updated || tmpIndex.UIAction == TLabSessionAndScenarioUIAction.Unlinked)
                            {
                                FCurrentSession.Assign(tmpIndex);
                            }
                        }

                        foreach (var tmpScenario in updatedSession.ScenarioList)
                        {
                            // For each returned scenario flagged Updated, the work is done on the
                            // first scenario of the answer. The reference sent in the request is
                            // swapped for the one the controller returned.
                            if (tmpScenario.LabScenarioUIAction == TLabSessionAndScenarioUIAction.Updated)
                            {
                                Scenario tmpCurrentScenario = FCurrentSession.GetScenario(updatedSession.ScenarioList[0]);
                                int foundIndex = tmpCurrentScenario.IndexReferences.IndexOf(iSession.ScenarioList[0].IndexReferences[0]);
                                // IndexOf gives -1 when the requested reference is not in the
                                // current scenario, and the swap is then skipped.
                                if (foundIndex >= 0)
                                {
                                    tmpCurrentScenario.IndexReferences[foundIndex] = updatedSession.ScenarioList[0].IndexReferences[0];
                                }
                            }
                        }

                        PostUpdateIndex(updatedSession, true);
                    }
                    break;
                case TAction.RestartLabKeepOriginal:
                    // Restart that leaves the original's results in place.
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabRestartLabKeepOriginal, aObject);
                    break;
                case TAction.RestartLabClearOriginal:
                    // The engine is told to clear the original's results too; the keep-original restart keeps them.
                    iSession.ClearScenarioType = LabXML.TScenarioTypeToText(TScenarioType.Original);
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabRestartLabClearOriginal, aObject);
                    break;
                case TAction.PreCommand:
                    // When there is no session, nothing is prepared and result stays null.
                    if (iSession != null )
                    {
                        // The tablespace request needs a chain type outside the listed automatic,
                        // run-result, rewrite and generate-baseline kinds, and a session with
                        // indexes. Example: a BatchRun chain with indexes takes this branch; the
                        // same chain without indexes falls to the switch below.
                        if (iSession.ChainCommandType != TLabChainCommandType.AutoOptimize && iSession.ChainCommandType != TLabChainCommandType.RunResult 
                            && iSession.ChainCommandType != TLabChainCommandType.AutoBaseline && iSession.ChainCommandType != TLabChainCommandType.AutoAnalyze 
                            && iSession.ChainCommandType != TLabChainCommandType.RewriteAndBatchRun && iSession.ChainCommandType != TLabChainCommandType.GenBaselineAndBatchRun
                            && iSession.HasIndex() /*when session don't have indexes DIT will take long time and client doesn't FIG up. QPTU-2015*/)
                        {
                            // Marks the session as detecting before the request, using a
                            // session-only key.
                            Concurrent(LabCommon.ToKey(iSession), TLabProcessing.Detecting, null, ConcurrentNs.ConcurrentAction.Add);
                            result = this.ExecuteInController_Dispatcher(TLabUIActions.LabRequestTablespace, iSession);
                        }
                        else 
                        {
                            // Follow-on actions are started by calling this method again. Their
                            // answers are not stored, so result stays null on this path.
                            switch(iSession.ChainCommandType )
                            {
                                case TLabChainCommandType.AutoOptimize:
                                case TLabChainCommandType.AutoBaseline:
                                case TLabChainCommandType.AutoAnalyze:
                                case TLabChainCommandType.BatchRun:
                                case TLabChainCommandType.Execute:
                                case TLabChainCommandType.RewriteAndBatchRun:
                                case TLabChainCommandType.GenBaselineAndBatchRun:
                                case TLabChainCommandType.ExecuteSpecial:
                                    // Run-type chains mark detection and then fetch the bind
                                    // variable list.
                                    Concurrent(LabCommon.ToKey(iSession), TLabProcessing.Detecting, null, ConcurrentNs.ConcurrentAction.Add);
                                    Action_OnLabMidUI (TAction.GetBindVarList, TScenarioScope.None, iSession );
                                    break;
                                case TLabChainCommandType.RunResult:
                                case TLabChainCommandType.TestForScalability:
                                    // RunResult and TestForScalability chains mark detection and
                                    // fetch bind variables by executing the SQL.
                                    Concurrent(LabCommon.ToKey(iSession), TLabProcessing.Detecting, null, ConcurrentNs.ConcurrentAction.Add);
                                    Action_OnLabMidUI( TAction.GetBindVarListWithExeSQL, TScenarioScope.None, iSession );
                                    break;
                                case TLabChainCommandType.RefreshAllPlan:
                                    // Plan refresh chains set no detecting flag before their
                                    // follow-on action.
                                    Action_OnLabMidUI( TAction.RefreshAllPlan, TScenarioScope.None, iSession );
                                    break;
                                case TLabChainCommandType.FillMissingPlan:
                                    Action_OnLabMidUI(TAction.FillMissingPlan, TScenarioScope.None, iSession);
                                    break;
                                case TLabChainCommandType.CTRTestRun:
                                    // A CTRTestRun chain runs as a batch run. It only gets here
                                    // when the session has no indexes, since CTRTestRun is not
                                    // excluded above.
                                    Action_OnLabMidUI( TAction.BatchRunAuto, TScenarioScope.None, iSession );
                                    break;   
                                case TLabChainCommandType.CTRTestRunCurrent:
                                    Action_OnLabMidUI( TAction.CTRTestRunCurrent, TScenarioScope.None, iSession );
                                    break;
                                case TLabChainCommandType.CTRTestRunCurrentSpecial:
                                    Action_OnLabMidUI(TAction.CTRTestRunCurrentSpecial, TScenarioScope.None, iSession);
                                    break;    
                                        
                            }
                        }
                    }
                    break;
                case TAction.GenerateBestPractices:
                    // Generation of best practices is dispatched, and its answer is returned
                    // without caching.
                    result = ExecuteInController_Dispatcher(TLabUIActions.LabGenerateBestPractices, aObject);
                    break;
                case TAction.SaveBestPracticesSQLText:
                    // Saving the best-practices SQL text uses this control's own
                    // ExecuteInController.
                    result = ExecuteInController.Invoke(TLabUIActions.LabSaveBestPracticesSQLText, aObject);
                    break;
                case TAction.GetBestPractices:
                    result = ExecuteInController_Dispatcher(TLabUIActions.LabGetBestPractices, aObject);
                    break;
                case TAction.GetSessionParameter:
                    // The session parameter, outline category and best-alternative calls pass the
                    // argument through and return the answer unchanged.
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabGetSessionParameter, aObject);
                    break;
                case TAction.SetSessionParameter:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabSetSessionParameter, aObject);
                    break;
                case TAction.GetOutlineCategory:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabGetOutlineCategory, aObject);
                    break;
                case TAction.SetBestAltForOptQ:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabSetBestAltForOptQ, aObject);
                    break;
                case TAction.FormatSQL:
                    // Formatting is dispatched with the raw object.
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabFormat, aObject);
                    break;
                case TAction.GetScenarioListSQLAndPlan:
                    // Returns the scenarios' SQL and plans as listed by the controller.
                    result = ExecuteInController_Dispatcher(TLabUIActions.LabGetListOfScenarios, aObject);
                    break;
                case TAction.SaveIndexToAIM:
                    // Index saving is dispatched. The cache is not touched.
                    result = ExecuteInController_Dispatcher(TLabUIActions.LabSaveIndexToAIM, aObject);
                    break;
                case TAction.InitDeployOutline:
                    // A failed connection check returns null at once, without calling the
                    // controller.
                    if (CheckConnection(iSession.ConnectionProfile))
                    {
                        result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabInitDeployOutline, aObject);
                    }
                    else
                    {
                        return null;
                    }
                    break;
                case TAction.DeployOutline:
                    // Deployment of the outline is not gated by a connection check here.
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabDeployOutline, aObject);
                    break;
                case TAction.OptimizeAndIndexOptimizeStage:
                    // The two optimize-and-index stages each have their own controller action.
                    result = ExecuteInController_Dispatcher(TLabUIActions.LabOptimizeAndIndexOptimizeStage, aObject);
                    break;
                case TAction.OptimizeAndIndexIndexStage:
                    result = ExecuteInController_Dispatcher(TLabUIActions.LabOptimizeAndIndexIndexStage, aObject);
                    break;
                case TAction.LabImportLabFromOptQ:
                    // Sets the loading flag before the import, as GetScenarioList does before a
                    // load.
                    Concurrent(LabCommon.ToKey(iSession), TLabProcessing.LoadLab, null, ConcurrentNs.ConcurrentAction.Add);
                    result = this.ExecuteInController_Dispatcher(TLabUIActions.LabImportLabFromOptQ, aObject);
                    break;
                case TAction.SendToDeployTab:
                    // Only a single-scenario request moves the view. Fix-out-of-plan labs open the
                    // fix-plan tab and others open the deploy tab, and the deploy page then
                    // selects that scenario.
                    if (iSession != null && iSession.ScenarioList.Count == 1 )
                    {
                        if (iSession.Mode == LabMode.FixOutOfPlan)
                        {                            
                            ((DevExpress.XtraTab.XtraTabControl)tabHeaderControl).SelectedTabPage = tabHeaderFixPlan;
                        }
                        else
                        {                            
                            ((DevExpress.XtraTab.XtraTabControl)tabHeaderControl).SelectedTabPage = tabHeaderDeploy;
                        }

                        if (ucSQLLabDeployPage1 != null)
                        {
                            ucSQLLabDeployPage1.ChooseScenario(iSession.ScenarioList[0].ScenarioID);
                        }
                    }
                    break;
                case TAction.SendToOutlineDataTab:
                    // Always opens the fix-plan tab for a single scenario and selects it on the
                    // deploy page if that page exists.
                    if (iSession != null && iSession.ScenarioList.Count == 1 ) 
                    {
                        ((DevExpress.XtraTab.XtraTabControl)tabHeaderControl).SelectedTabPage = tabHeaderFixPlan;

                        if (ucSQLLabDeployPage1 != null)
                        {
                            ucSQLLabDeployPage1.ChooseScenario(iSession.ScenarioList[0].ScenarioID);
                        }
                    }
                    
                    break;
                case TAction.GetSQLHandle:
                    // The handle is applied only when the answer belongs to the current session.
                    // Handle and baseline-in-use are copied onto FCurrentSession, the answer is
                    // cached, and the deploy page and actions are refreshed. Result stays null.
                    TuningSession reqInfoSession = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabRequestPlanBaselineSQLHandle, aObject) as TuningSession;
                    if (reqInfoSession != null && IsCurrentSessionID(reqInfoSession))
                    {
                        FCurrentSession.SQLHandle = reqInfoSession.SQLHandle;
                        FCurrentSession.PlanBaselineInUse = reqInfoSession.PlanBaselineInUse;
                        TuningLabList.UpdateOrAddSession(reqInfoSession);
                        if (ucSQLLabDeployPage1 != null)
                        {
                            ucSQLLabDeployPage1.Return_SQLHandleUpdate(reqInfoSession, false);
                        }
                        UpdateActions(reqInfoSession);
                    }
                    break;
                case TAction.IsDeployPageShown:
                    // The page queries return true when the named tab is the one selected in the
                    // header tab control.
                    result = ((DevExpress.XtraTab.XtraTabControl)tabHeaderControl).SelectedTabPage == tabHeaderDeploy;
                    break;
                case TAction.IsComparePageShown:
                    result = ((DevExpress.XtraTab.XtraTabControl)tabHeaderControl).SelectedTabPage == tabHeaderCompare;
                    break;
                case TAction.IsBPPageShown:
                    result = ((DevExpress.XtraTab.XtraTabControl)tabHeaderControl).SelectedTabPage == tabHeaderBestPractices;
                    break;                
                case TAction.IsCTRPageShown:
                    result = ((DevExpress.XtraTab.XtraTabControl)tabHeaderControl).SelectedTabPage == tabHeaderCTR;
                    break;
                case TAction.CTRSetupSQLSaveSelection:
                    // The CTR save actions discard the controller's answer, so result stays null.
                    BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRSetupSQLSaveSelection, aObject);
                    break;
                case TAction.CTRSetupSQLLoadSelection:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRSetupSQLLoadSelection, aObject);
                    // The CTR load actions cache whatever session comes back. The as cast gives
                    // null for any other answer.
                    TuningLabList.UpdateOrAddSession(result as TuningSession);
                    break;
                case TAction.CTRSetupBindSaveBindSets:
                    BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRSetupBindSaveBindSets, aObject);
                    break;
                case TAction.CTRSetupBindLoadBindSets:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRSetupBindLoadBindSets, aObject);
                    TuningLabList.UpdateOrAddSession(result as TuningSession);
                    break;
                case TAction.CTRSetupWizardSaveSettings:
                    BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRSetupWizardSaveSettings, aObject);
                    break;
                case TAction.CTRSetupWizardLoadSettings:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRSetupWizardLoadSettings, aObject);
                    TuningLabList.UpdateOrAddSession(result as TuningSession);
                    break;
                case TAction.CTRResultLoadResult:
                    // The result load is dispatched, but its answer is not kept.
                    ExecuteInController_Dispatcher(TLabUIActions.LabCTRResultLoadResult, aObject);
                    break;
                case TAction.CTRResultLoadResultDetail:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRResultLoadResultDetail, aObject);
                    TuningLabList.UpdateOrAddSession(result as TuningSession);
                    break;
                case TAction.CTRResultSaveGoal:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRResultSaveGoal, aObject);
                    TuningLabList.UpdateOrAddSession(result as TuningSession);
                    break;
                case TAction.CTRAbortOneOfTheExecution:
                    // Aborting one CTR execution caches the returned session like the loads do.
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRAbortOneOfTheExecution, aObject);
                    TuningLabList.UpdateOrAddSession(result as TuningSession);
                    break;
                case TAction.CTRSaveStage:
                    BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRSaveStage, aObject);
                    break;
                case TAction.CTRLoadStage:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRLoadStage, aObject);
                    TuningLabList.UpdateOrAddSession(result as TuningSession);
                    break;
                case TAction.CTRMultiBindVarSetsSnapshot :
                    // The snapshot, rollback and commit calls for bind sets return the controller
                    // answer without caching.
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRMultiBindVarSetsSnapshot, aObject);
                    break;
                case TAction.CTRMultiBindVarSetsRollback:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRMultiBindVarSetsRollback, aObject);
                    break;
                case TAction.CTRMultiBindVarSetsCommit:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRMultiBindVarSetsCommit, aObject);
                    break;                
                case TAction.CTRSetupWizardCheckChange:
                    // The change check also refreshes the cache from its answer.
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRSetupWizardCheckChange, aObject);
                    TuningLabList.UpdateOrAddSession(result as TuningSession);
                    break;
                case TAction.CTRIsEmptyScenarios:
                    // The emptiness checks and the clear-selection call return the controller's
                    // answer as is.
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRIsEmptyScenarios, aObject);
                break;
                case TAction.CTRIsEmptyBindSets:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRIsEmptyBindSets, aObject);
                break;
                case TAction.CTRConfirmedClearSQLSelection:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRConfirmedClearSQLSelection, aObject);
                break;
                case TAction.CTRSaveUserData: 
                    BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRSaveUserData, aObject);
                    break;
                case TAction.CTRLoadUserData:
                    // User data loads are cached, while saves are not.
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRLoadUserData, aObject);
                    TuningLabList.UpdateOrAddSession(result as TuningSession);
                    break;
                case TAction.GetBindVarDataTypes:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabGetBindVarDataTypes, aObject);


                    // Data types from a session answer are copied to
                    // TOracleCommon.BindVarDataTypes, a member reached through the type rather
                    // than an instance.
                    TuningSession tempSession = result as TuningSession;
                    if (tempSession != null)
                    {
                        TOracleCommon.BindVarDataTypes = tempSession.DataTypes;
                    }
                    break;
                case TAction.CaptureBindVars:
                    // Capture of bind variables for the selection or for all scenarios is passed
                    // straight through.
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCaptureBindVars, aObject);
                    break;
                case TAction.CaptureBindVarsAll:
                    result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCaptureBindVarsAll, aObject);
                    break;
                case TAction.GetDeployDetail:
                    // Deploy detail is cached and returned only when the answer is a session.
                    TuningSession deployDetailSession = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabGetDeployBaselineDetail, aObject) as TuningSession;
                    if (deployDetailSession != null)
                    {
                        TuningLabList.UpdateOrAddSession(deployDetailSession);
                        result = deployDetailSession;
                    }
                    break;
                case TAction.SendSQLHandleToManagePlan:
                    // Here aObject carries the SQL handle as a string. The connection comes from
                    // CurrentLabSession, not from the request.
                    WFCToManagePlan toManagePlanInfo = new WFCToManagePlan();
                    toManagePlanInfo.ConnectionProfile = CurrentLabSession.ConnectionProfile;
                    toManagePlanInfo.SQLHandle = aObject as string;
                    this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.SendSQLHandleToManagePlan, toManagePlanInfo);
                    break;
                case TAction.OpenManagePlan:
                    // Opening plan management sends only the current lab's connection profile.
                    WFCToManagePlan basicManagePlanInfo = new WFCToManagePlan();
                    basicManagePlanInfo.ConnectionProfile = CurrentLabSession.ConnectionProfile;
                    this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.OpenManagePlan, basicManagePlanInfo);
                    break;
                case TAction.GenBaseline:
                    // Baseline generation dispatches the session.
                    result = ExecuteInController_Dispatcher(TLabUIActions.LabGenBaseline, iSession);                    
                    break;
                case TAction.DeployBaseline:
                    // The first scenario's deploy argument takes the SQL handle held on
                    // FCurrentSession before deploying. Afterwards the answer is cached, the
                    // deploy page is notified, and the outdated flag is loaded with 0.
                    iSession.ScenarioList[0].DeployBaselineArgument.SQLHandle = FCurrentSession.SQLHandle;
                    result = this.ExecuteInController.Invoke(TLabUIActions.LabDeployBaseline, iSession);
                    TuningLabList.UpdateOrAddSession(result as TuningSession);
                    if (ucSQLLabDeployPage1 != null)
                    {
                        ucSQLLabDeployPage1.Return_Deploy(result as TuningSession);
                    }
                    LoadOutdatedFlag(iSession, 0);
                    break;
                case TAction.BaselineScript:
                    // The same handle stamping is done before the baseline script is produced. The
                    // script answer is not cached.
                    iSession.ScenarioList[0].DeployBaselineArgument.SQLHandle = FCurrentSession.SQLHandle;
                    result = this.ExecuteInController.Invoke(TLabUIActions.LabBaselineScript, iSession);
                    break;
                case TAction.ModifyTestRunCurrentCriteria:
                    // The test-run criteria actions, single and multi-bind-set, current and saved,
                    // pass the object through and return the controller's answer.
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyTestRunCurrentCriteria, aObject);
                    break;
                case TAction.ModifyTestRunCriteria:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyTestRunCriteria, aObject);
                    break;
                case TAction.ModifyMultiBindSetTestRunCriteria:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyMultiBindSetTestRunCriteria, aObject);
                    break;
                case TAction.GetMultiBindSetTestRunCriteria:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabGetMultiBindSetTestRunCriteria, aObject);
                    break;
                case TAction.GetLastMultiBindSetTestRunCriteria:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabGetLastMultiBindSetTestRunCriteria, aObject);
                    break;
                case TAction.GetTestRunCriteria:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabGetTestRunCriteria, aObject);
                    break;
                case TAction.GetTestRunCurrentCriteria:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabGetTestRunCurrentCriteria, aObject);
                    break;
                case TAction.GetMultiBindSetTestRunCurrentCriteria:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabGetMultiBindSetTestRunCurrentCriteria, aObject);
                    break;
                case TAction.ModifyMultiBindSetTestRunCurrentCriteria:
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyMultiBindSetTestRunCurrentCriteria, aObject);
                    break;
                case TAction.RenameScenario:
                    // A non-null rename answer refreshes the resolution page's scenario list when
                    // that page exists.
                    result = this.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabRenameScenario, aObject);
                    if (result != null && ucResolution != null)
                    {
                        ucResolution.UpdateScenarioList(result, false);
                    }
                    break;
                case TAction.GetTranslateProfile:
                    // The translation profile calls send the request session through this
                    // control's ExecuteInController.
                    result = this.ExecuteInController.Invoke(TLabUIActions.LabSQLTranslationGetProfiles, iSession);
                    break;
                case TAction.CreateTranslateProfile:
                    result = this.ExecuteInController.Invoke(TLabUIActions.LabSQLTranslationCreateProfile, iSession);
                    break;
                case TAction.DeployTranslation:
                    // A deployed translation refreshes the translation view from the answer.
                    result = ExecuteInController.Invoke(TLabUIActions.LabSQLTranslationDeploy, iSession);
                    if (result != null)
                    {
                        TuningSession tmpTS = result as TuningSession;
                        RefreshSQLTranslation(tmpTS);
                    }
                    break;
                case TAction.MatchExistingTranslation:
                    // Matching an existing translation returns the controller's answer without
                    // further handling.
                    result = ExecuteInController.Invoke(TLabUIActions.LabSQLTranslationMatchExistingTranslation, iSession);
                    break;
                case TAction.GetExplanPlanFromTxt:
                    // Builds the explain plan from text through the controller and returns it.
                    result = ExecuteInController.Invoke(TLabUIActions.LabGetExplanPlanFromTxt, iSession);
                    break;
                case TAction.CTRFillPlan:
                    // Plan filling for CTR is dispatched with the raw object.
                    result = ExecuteInController_Dispatcher(TLabUIActions.LabCTRFillPlan, aObject);
                    break;
            }
            // Cases that hand back aObject or null have already returned. Everything else arrives
            // here with result.
            return result;
        }

        #endregion
    }
}
