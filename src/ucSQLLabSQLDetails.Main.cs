/*
 * Handles the bookkeeping around lab actions on the current tuning session. It releases
 * concurrency reservations when an action fails and collects the scenario keys an action would
 * replace. It also prompts for test-run criteria and checks outline privilege. The prompt methods
 * load saved criteria through CallMain, show a settings dialog, then save the serialized result
 * back and store it on FCurrentSession. Reservations are identified by lists of strings built with
 * LabCommon.ToKey and released through ConcurrentRemove under the TLabProcessing kind that matches
 * the action. FCurrentSession is the shared state that almost every method here reads.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Quest.Tuning.Common;
using System.Windows.Forms;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Processing;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.FileAccess;
using Quest.Tuning.Oracle.Lab;
using System.Linq;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.PIDetails;
using System.Xml;
using System.IO;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Releases the reservations held for a failed action by mapping the action to the
        /// TLabProcessing kinds it was registered under. Actions that replace existing scenarios
        /// first release the DeleteScenario reservations in ToBeDeleted, guarded against null or
        /// empty lists. Some actions also release a session-level key built from FCurrentSession
        /// alone, in addition to the per-scenario keys in keystocheck.
        /// </summary>
        private void ActionFailRemoveConcurrent(TAction aAction, List<List<string>> keystocheck, List<List<string>> ToBeDeleted)
        {
            switch (aAction)
            {
                // The three optimize variants share the single Optimize processing kind, so their
                // reservations are released identically.
                case TAction.Optimize:
                case TAction.OptimizeAndBatch:
                case TAction.Optimize_FromDataDictChanged:
                    if (ToBeDeleted != null && ToBeDeleted.Count > 0)
                    {
                        ConcurrentRemove(ToBeDeleted, TLabProcessing.DeleteScenario);
                    }
                    ConcurrentRemove(keystocheck, TLabProcessing.Optimize);
                    break;
                case TAction.GenBaseline:
                case TAction.GenBaselineAndBatch:
                    if (ToBeDeleted != null && ToBeDeleted.Count > 0)
                    {
                        ConcurrentRemove(ToBeDeleted, TLabProcessing.DeleteScenario);
                    }
                    ConcurrentRemove(keystocheck, TLabProcessing.GenBaseline);
                    break;
                // Real and virtual plan requests, including those coming from the comparer, were
                // all registered under GetPlan.
                case TAction.GetPlan:
                case TAction.GetPlan_FromComparer:
                case TAction.GetVirtualPlan:
                case TAction.GetVirtualPlan_FromComparer:
                    ConcurrentRemove(keystocheck, TLabProcessing.GetPlan);
                    break;
                case TAction.RefreshAllPlan:
                    ConcurrentRemove(keystocheck, TLabProcessing.RefreshAllPlan);
                    break;
                case TAction.FillMissingPlan:
                case TAction.CTRFillPlan:
                    ConcurrentRemove(keystocheck, TLabProcessing.FillMissingPlan);
                    break;
                case TAction.GenerateVirtualIndex:
                    if (ToBeDeleted != null && ToBeDeleted.Count > 0)
                    {
                        ConcurrentRemove(ToBeDeleted, TLabProcessing.DeleteScenario);
                    }
                    ConcurrentRemove(keystocheck, TLabProcessing.IndexGenerate);
                    break;
                // These actions fall through with nothing released by this method.
                case TAction.GetScenarioList:
                case TAction.DeleteScenario:
                case TAction.GetScenario:
                    break;
                case TAction.Execute:
                case TAction.ExecuteSpecial:
                case TAction.Execute_FromComparer:
                    ConcurrentRemove(keystocheck, TLabProcessing.Execute);
                    break;
                case TAction.RunResult:
                    break;
                // A batch run clears both session-level ordering keys, the regular one and the CTR
                // one, before the per-scenario BatchRunOrdering keys.
                case TAction.BatchRun:
                    ConcurrentRemove(LabCommon.ToKey(FCurrentSession), TLabProcessing.SessionBatchRunOrdering);
                    ConcurrentRemove(LabCommon.ToKey(FCurrentSession), TLabProcessing.CTRSessionBatchRunOrdering);
                    ConcurrentRemove(keystocheck, TLabProcessing.BatchRunOrdering);
                    break;
                case TAction.AutoBaseline:
                    if (ToBeDeleted != null && ToBeDeleted.Count > 0)
                    {
                        ConcurrentRemove(ToBeDeleted, TLabProcessing.DeleteScenario);
                    }
                    // Auto baseline also holds a session-wide SessionAutoBaseline key, which is
                    // released alongside the per-scenario AutoBaseline keys.
                    ConcurrentRemove(LabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoBaseline);
                    ConcurrentRemove(keystocheck, TLabProcessing.AutoBaseline);
                    break;
                case TAction.AbortRequest:
                    break;
                case TAction.AutoOptimize:
                    if (ToBeDeleted != null && ToBeDeleted.Count > 0)
                    {
                        ConcurrentRemove(ToBeDeleted, TLabProcessing.DeleteScenario);
                    }
                    ConcurrentRemove(LabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoOptimize);
                    ConcurrentRemove(keystocheck, TLabProcessing.AutoOptimize);
                    break;
                case TAction.ExplorePlan:
                    if (ToBeDeleted != null && ToBeDeleted.Count > 0)
                    {
                        ConcurrentRemove(ToBeDeleted, TLabProcessing.DeleteScenario);
                    }
                    // Plan exploration maps to the AutoAnalyze kinds, at both session and scenario
                    // level.
                    ConcurrentRemove(LabCommon.ToKey(FCurrentSession), TLabProcessing.SessionAutoAnalyze);
                    ConcurrentRemove(keystocheck, TLabProcessing.AutoAnalyze);
                    break;
                case TAction.RenameScenario:
                    break;
                case TAction.AbortAutoAnalyzing:
                    break;
                case TAction.FormatSQL:
                    ConcurrentRemove(keystocheck, TLabProcessing.FormatSQL);
                    break;
                case TAction.OptimizeAndIndex:
                    if (ToBeDeleted != null && ToBeDeleted.Count > 0)
                    {
                        ConcurrentRemove(ToBeDeleted, TLabProcessing.DeleteScenario);
                    }
                    ConcurrentRemove(keystocheck, TLabProcessing.OptimizeAndIndex);
                    break;
                case TAction.CTRTestRun:
                    break;
                // Both current-test-run variants release the per-scenario CTRTestRun keys and the
                // session-level CTR batch ordering key.
                case TAction.CTRTestRunCurrent:
                case TAction.CTRTestRunCurrentSpecial:
                    ConcurrentRemove(keystocheck, TLabProcessing.CTRTestRun);
                    ConcurrentRemove(LabCommon.ToKey(FCurrentSession), TLabProcessing.CTRSessionBatchRunOrdering);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Serializes the whole document by writing it through an XmlTextWriter into a StringWriter
        /// and returning the text accumulated in the StringWriter.
        /// </summary>
        public string GetXMLAsString(XmlDocument myxml)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter tx = new XmlTextWriter(sw);
            myxml.WriteTo(tx);
            return sw.ToString();
        }

        /// <summary>
        /// Returns false when the connection check fails, when no saved criteria come back (null or
        /// empty), or when the dialog is not confirmed with OK. On OK the settings are serialized
        /// with ToXML(false), stored on the session and persisted through
        /// SaveTestRunCurrentCriteria.
        /// </summary>
        private bool PromptTestRunCurrentCriteria(List<List<string>> keystocheck)
        {
            if (CheckConnection(FCurrentSession.ConnectionProfile) == false)
            {
                return false;
            }
            string str = LoadTestRunCurrentCriteria(FCurrentSession.SessionID);
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            using (frmTestingRunCurrentSettings frm = new frmTestingRunCurrentSettings(FCurrentSession.ConnectionProfile, FCurrentSession.DBAccessHelper.OraSvrMajorVersion, str))
            {
                // The Guid returned by the enter event must be passed to the matching exit event,
                // which is why the exit call appears on both the cancel path and the OK path.
                Guid actionGuid = UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeSQL", "TestRunSpecial-Current");
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    UserStatisticsCollector.Instance.SendFeatureExitEvent(actionGuid, "OptimizeSQL", "TestRunSpecial-Current");
                    return false;
                }

                UserStatisticsCollector.Instance.SendFeatureExitEvent(actionGuid, "OptimizeSQL", "TestRunSpecial-Current");
                string testrunxml = frm.CurrentTestRunSetting.ToXML(false);
                FCurrentSession.TestRunCriteriaXML = testrunxml;
                SaveTestRunCurrentCriteria(FCurrentSession.SessionID, testrunxml);
            }
            return true;
        }

        /// <summary>
        /// Works like PromptTestRunCurrentCriteria, but serializes with ToXML(true) and may insert
        /// the original scenario's key into keystocheck. It also pushes a new optimization goal to
        /// the session and grid. A false result means the caller should not proceed, either because
        /// the user cancelled or because a reservation failed.
        /// </summary>
        private bool PromptTestRunCriteria(TestRunMode aTestRunMode, bool IsTestRunSelected, List<List<string>> keystocheck, bool isOriginalHasTime)
        {
            if (CheckConnection(FCurrentSession.ConnectionProfile) == false)
            {
                return false;
            }
            string str = LoadTestRunCriteria(FCurrentSession.SessionID);
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            // Computed before the dialog is built, because the dialog takes it as an argument and
            // the check further down reuses it.
            bool hasOriginal = HasOriginal(keystocheck);
            using (frmTestingRunSettings frm = new frmTestingRunSettings(FCurrentSession.ConnectionProfile, FCurrentSession.DBAccessHelper.OraSvrMajorVersion, str, aTestRunMode, IsTestRunSelected, hasOriginal, isOriginalHasTime, false))
            {
                Guid actionGuid = UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeSQL", "TestRunSettings");
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    UserStatisticsCollector.Instance.SendFeatureExitEvent(actionGuid, "OptimizeSQL", "TestRunSettings");
                    return false;
                }

                UserStatisticsCollector.Instance.SendFeatureExitEvent(actionGuid, "OptimizeSQL", "TestRunSettings");
                string testrunxml = frm.CurrentTestRunSetting.ToXML(true);
                FCurrentSession.TestRunCriteriaXML = testrunxml;
                SaveTestRunCriteria(FCurrentSession.SessionID, testrunxml);
                // Reads the property just assigned, so this block is skipped only when ToXML
                // produced an empty or null string.
                if (!string.IsNullOrEmpty(FCurrentSession.TestRunCriteriaXML))
                {
                    TestRunSettings trs = frm.CurrentTestRunSetting;
                    TCriteriaDetails td = trs.TestRunCriteriaObject.CriteriaDetailsObject;
                    TOrderAndTermination tot = td.OrderAndTerminationObject;
                    // When a customized setup ends runs by a percentage of the original's run time
                    // and the original is not among the selected keys, the original has to be run
                    // as well. The only exception is reusing an existing original timing.
                    if (trs.CurrentPage == TestRunPage.CustomizedSetup &&
                        tot.TerminationCriteria == TerminationCriterias.ByOriginalRunTimePercent &&
                        hasOriginal == false)
                    {
                        // The original is skipped only when a timing exists and the user chose to
                        // reuse it. For example, with isOriginalHasTime true and
                        // CancelPercentUseExistingOriginal null, GetValueOrDefault yields false,
                        // so the original is still added.
                        if (!isOriginalHasTime || !tot.CancelPercentUseExistingOriginal.GetValueOrDefault())
                        {
                            // Reserves the session's scenario-0 key under BatchRunOrdering. If the
                            // reservation does not succeed, the user is warned and false is
                            // returned, even though the criteria have already been saved above.
                            if (ConcurrentAdd(LabCommon.ToKey(FCurrentSession, 0), TLabProcessing.BatchRunOrdering) != ConcurrentSearchingRtn.Success)
                            {
                                ShowMessage.Warning(TuningLab.rcTuningLab.CheckConcurrentError_Content, TuningLab.rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
                                return false;
                            }

                            // The original scenario's key goes to the front of keystocheck, ahead
                            // of every scenario the caller selected.
                            keystocheck.Insert(0, LabCommon.ToKey(FCurrentSession, FCurrentSession.OriginalScenario.ScenarioID));
                        }
                    }

                    // The optimization goal is derived from the chosen best-alternative criteria
                    // and set on the session. The grid handler is then invoked so the displayed
                    // scenario details reflect the new goal.
                    TOptimizationGoal newOptGoal = TBestAlternativeCriterias.ToOptGoal(td.BestAlternativeCriteriasObject.BestAltCriteria);
                    FCurrentSession.OptimizationGoal = newOptGoal;
                    GridScenarioDetail_OnOptimizationGoalChanged(FCurrentSession);
                }
            }
            return true;
        }

        /// <summary>
        /// Sends a request session carrying only the ID through CallMain. It returns null when the
        /// reply is not a TuningSession; otherwise it returns the criteria XML the reply carries,
        /// which may itself be null or empty.
        /// </summary>
        private string LoadTestRunCurrentCriteria(string aID)
        {
            TuningSession ls = new TuningSession();
            ls.SessionID = aID;
            ls = CallMain(TLabUItoUIActions.Lab_GetTestRunCurrentCriteria, ls) as TuningSession;
            if (ls == null)
            {
                return null;
            }
            return ls.TestRunCriteriaXML;
        }

        /// <summary>
        /// Same request pattern as LoadTestRunCurrentCriteria, but using the regular test-run
        /// criteria action.
        /// </summary>
        private string LoadTestRunCriteria(string aID)
        {
            TuningSession ls = new TuningSession();
            ls.SessionID = aID;
            ls = CallMain(TLabUItoUIActions.Lab_GetTestRunCriteria, ls) as TuningSession;
            if (ls == null)
            {
                return null;
            }
            return ls.TestRunCriteriaXML;
        }

        /// <summary>
        /// Persists the current-run criteria through CallMain. The reply is ignored, so a failed
        /// save is not reported to the caller.
        /// </summary>
        private void SaveTestRunCurrentCriteria(string aID, string xml)
        {
            TuningSession ls = new TuningSession();
            ls.SessionID = aID;
            ls.TestRunCriteriaXML = xml;
            CallMain(TLabUItoUIActions.Lab_ModifyTestRunCurrentCriteria, ls);
        }

        /// <summary>
        /// Persists the regular test-run criteria the same way, also ignoring the reply.
        /// </summary>
        private void SaveTestRunCriteria(string aID, string xml)
        {
            TuningSession ls = new TuningSession();
            ls.SessionID = aID;
            ls.TestRunCriteriaXML = xml;
            CallMain(TLabUItoUIActions.Lab_ModifyTestRunCriteria, ls);
        }

        /// <summary>
        /// Returns true when deletion is NOT allowed, which covers two cases: the concurrency check
        /// for DeleteScenario fails, or OnCheckAllowDelete declines. In both cases the
        /// DeleteScenario reservations for ToBeDeleted are released here. On a false return they
        /// stay in place for the caller to use or release. ConcurrentSearchObjList is passed by
        /// reference so IsActionAllowed can update it.
        /// </summary>
        private bool PromptDelete(ref List<TConcurrentSearchingObj> ConcurrentSearchObjList, List<List<string>> ToBeDeleted, string msg, string ctrmsg, string PromptHeader)
        {
            bool notallow = false;
            if (IsActionAllowed(TAction.DeleteScenario, ToBeDeleted, ref ConcurrentSearchObjList) != ConcurrentSearchingRtn.Success)
            {
                ConcurrentRemove(ToBeDeleted, TLabProcessing.DeleteScenario);
                notallow = true;
            }
            else
            {
                List<int> scenarioids = new List<int>();
                // Treats element 1 of every key as the scenario ID. int.Parse throws if that
                // element is missing or not numeric.
                for (int i = 0; i < ToBeDeleted.Count; i++)
                {
                    scenarioids.Add(int.Parse(ToBeDeleted[i][1]));
                }
                if (OnCheckAllowDelete(scenarioids, msg, ctrmsg, PromptHeader) == false)
                {
                    ConcurrentRemove(ToBeDeleted, TLabProcessing.DeleteScenario);
                    notallow = true;
                }
            }
            return notallow;
        }

        /// <summary>
        /// Appends, and never clears, the keys of existing scenarios that the action will
        /// regenerate. The optimize family, GenerateVirtualIndex, AutoOptimize and OptimizeAndIndex
        /// collect both engine-generated and index scenarios. The baseline actions collect
        /// baselines, and ExplorePlan collects plan-explorer plans. Every other action adds
        /// nothing, leaving the list as it was passed in.
        /// </summary>
        private void GetToBeDeleted(TAction aAction, List<List<string>> ToBeDeleted)
        {
            switch (aAction)
            {
                case TAction.Optimize:
                case TAction.OptimizeAndBatch:
                case TAction.Optimize_FromDataDictChanged:
                    {
                        foreach (Scenario scen in FCurrentSession.YieldScenarioByType(TScenarioType.EngGenerated))
                        {
                            ToBeDeleted.Add(LabCommon.ToKey(FCurrentSession, scen));
                        }
                        foreach (Scenario scen in FCurrentSession.YieldScenarioByType(TScenarioType.Index))
                        {
                            ToBeDeleted.Add(LabCommon.ToKey(FCurrentSession, scen));
                        }
                        break;
                    }
                case TAction.GenBaseline:
                case TAction.GenBaselineAndBatch:
                // AutoBaseline shares the baseline collection, matching the DeleteScenario release
                // done for it in ActionFailRemoveConcurrent.
                case TAction.AutoBaseline:
                    {
                        foreach (Scenario scen in FCurrentSession.YieldScenarioByType(TScenarioType.Baseline))
                        {
                            ToBeDeleted.Add(LabCommon.ToKey(FCurrentSession, scen));
                        }
                        break;
                    }
                case TAction.GenerateVirtualIndex:
                    {
                        foreach (Scenario scen in FCurrentSession.YieldScenarioByType(TScenarioType.EngGenerated))
                        {
                            ToBeDeleted.Add(LabCommon.ToKey(FCurrentSession, scen));
                        }
                        foreach (Scenario scen in FCurrentSession.YieldScenarioByType(TScenarioType.Index))
                        {
                            ToBeDeleted.Add(LabCommon.ToKey(FCurrentSession, scen));
                        }
                        break;
                    }
                case TAction.AutoOptimize:
                    {
                        foreach (Scenario scen in FCurrentSession.YieldScenarioByType(TScenarioType.EngGenerated))
                        {
                            ToBeDeleted.Add(LabCommon.ToKey(FCurrentSession, scen));
                        }
                        foreach (Scenario scen in FCurrentSession.YieldScenarioByType(TScenarioType.Index))
                        {
                            ToBeDeleted.Add(LabCommon.ToKey(FCurrentSession, scen));
                        }
                        break;
                    }
                case TAction.ExplorePlan:
                    {
                        foreach (Scenario scen in FCurrentSession.YieldScenarioByType(TScenarioType.PlanExplorerPlan))
                        {
                            ToBeDeleted.Add(LabCommon.ToKey(FCurrentSession, scen));
                        }
                        break;
                    }
                case TAction.OptimizeAndIndex:
                    {
                        foreach (Scenario scen in FCurrentSession.YieldScenarioByType(TScenarioType.EngGenerated))
                        {
                            ToBeDeleted.Add(LabCommon.ToKey(FCurrentSession, scen));
                        }
                        foreach (Scenario scen in FCurrentSession.YieldScenarioByType(TScenarioType.Index))
                        {
                            ToBeDeleted.Add(LabCommon.ToKey(FCurrentSession, scen));
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Caches positive answers in ProfileWithPrivilege, keyed by connection profile; the stored
        /// value is null because only the key's presence matters. A profile found without the
        /// privilege is not cached, so DBAccessHelper is queried again on every call for it. A null
        /// session or an empty profile name yields false without any query.
        /// </summary>
        private bool HasOutlinePrivilege()
        {
            if (FCurrentSession == null || string.IsNullOrEmpty(FCurrentSession.ConnectionProfile))
            {
                return false;
            }
            if (ProfileWithPrivilege.ContainsKey(FCurrentSession.ConnectionProfile))
            {
                return true;
            }
            else
            {
                if (FCurrentSession.DBAccessHelper.UserHasOutlinePrivilege)
                {
                    ProfileWithPrivilege[FCurrentSession.ConnectionProfile] = null;
                    return true;
                }
                return false;
            }
        }
    }
}
