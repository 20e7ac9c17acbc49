/*
 * Records which Optimize SQL test-run and rewrite settings were used, and gives the main lab view
 * helpers for sessions, tooltips, the progress bar and change confirmation. Each collector method
 * asks PlanControlCustomUsageStatistics or SQLRewriteCustomUsageStatistics for a payload and
 * passes it straight to UserStatisticsCollector.Instance.SendFeatureEvent under the "OptimizeSQL"
 * category with a fixed event name. The session helpers look sessions up by ID in TuningLabList.
 * The check-allow handlers fill in default prompt text when the caller gave none, then leave the
 * decision to CTRCheckAllowChanges with a change kind that matches the operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.Oracle;

using Quest.Tuning.Common.BasicCtrls;
using DevExpress.XtraEditors;
using DevExpress.Utils;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Queue.TuningLab.Optimize.PlanControl;
using Quest.Tuning.Oracle.Common.DevControls;
using Quest.Tuning.Oracle.Queue.TuningLab.Optimize.SQLRewrite;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.Oracle.Queue.TuningLab.Indexing;
using Quest.Tuning.Oracle.Common.WorkloadManager;
using Quest.Tuning.Oracle.Common.WorkloadManager.Frame;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.Queue.TuningLab.PerfAnalyze;
using Quest.Tuning.Oracle.Queue.TuningLab.StatisticsManagement;
using Quest.Tuning.Oracle.Queue.TuningLab.SQLGenie;
using Quest.Tuning.Common.Business.Preferences;
using Quest.Tuning.Common.Business.Common;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.SQLWorkload.TuneMethod;
using Quest.Tuning.Oracle.Queue.TuningLab.Transform;
using Quest.Tuning.Oracle.Queue.TuningLab.PLSQLAssess;
using Quest.Tuning.Common.Foundation.Licensing.Server;
using ucLabBaseUI;

using DPContractDefine;

using Quest.Tuning.Common.Business.CollectUserStatistics;


namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabMainMidUI : BaseUserControlMidLvl, ILabStatusBarShowable
    {
        #region Usage Statistics Collector

        /// <summary>
        /// Every collector below follows the same two steps: build the payload, then send it.
        /// Nothing here reads or changes the payload. The event name is sent exactly as written, so
        /// editing that string changes the name the data is reported under.
        /// </summary>
        private void Collect_UsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution()
        {
            // The payload is whatever the static statistics class returns at call time, so it
            // reflects settings as they stand when this method runs, not when the test run was
            // configured.
            var customData = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution();
            // The first argument groups the event under the Optimize SQL feature. The second is
            // the event's display name and is passed through unchanged.
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Test Run Usage - Freqeuncy and Slow First Execution", customData);
        }

        /// <summary>
        /// Reports the run-on choice for custom plan control test runs. The event name labels it as
        /// the execution method.
        /// </summary>
        private void Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn()
        {
            var customData = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Test Run Custom - Exectuion Method", customData);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved()
        {
            var customData = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Test Run Custom - Rows Retrieved", customData);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod()
        {
            var customData = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Test Run Custom - Run Time Retrieval Method", customData);
        }

        /// <summary>
        /// Reports the execution order chosen for a custom plan control test run.
        /// </summary>
        private void Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder()
        {
            var customData = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Test Run Custom - Execution Order", customData);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria()
        {
            var customData = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Test Run Custom - Termination Criteria", customData);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria()
        {
            var customData = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Test Run Custom - Best Alternative Criteria", customData);
        }

        /// <summary>
        /// Reports the additional SQL set to execute in a custom plan control test run. The label
        /// in the event name is spelled out separately from the method name.
        /// </summary>
        private void Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_AdditonialSQLtoExecute()
        {
            var customData = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_AdditonialSQLtoExecute();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Test Run Custom - Additional SQL to Execute", customData);
        }

        /// <summary>
        /// The plan control "Special" events below use short, space-separated event names rather
        /// than the descriptive "Test Run Custom -" labels above. Any consumer matching on these
        /// names depends on these exact strings.
        /// </summary>
        private void Collect_UsageStatistics_Custom_PlanControl_TestRun_Special_RunOn()
        {
            var customData = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Special_RunOn();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl TestRun Special RunOn", customData);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved()
        {
            var customData = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl TestRun Special RowsRetrieved", customData);
        }

        private void Collect_UsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod()
        {
            var customData = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom PlanControl TestRun Special RunTimeRetrievalMethod", customData);
        }

        /// <summary>
        /// The SQL rewrite collectors start here and draw their payloads from
        /// SQLRewriteCustomUsageStatistics. This event name keeps underscores, unlike its siblings,
        /// and is sent verbatim.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunOn()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunOn();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom_SQLRewrite_TestRun_Special_RunOn", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Special_RowsRetrieved()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Special_RowsRetrieved();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite TestRun Special RowsRetrieved", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunTimeRetrievalMethod()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunTimeRetrievalMethod();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite TestRun Special RunTimeRetrievalMethod", customData);
        }

        /// <summary>
        /// The optimize-intelligence events (level and type) describe how the rewrite search was
        /// set up, not test-run behaviour.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Optimize Intelligence Level", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Type()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Type();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Optimize Intelligence Type", customData);
        }

        /// <summary>
        /// The quota and hint-count events report the custom optimize settings. The numbers come
        /// entirely from the statistics class.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Total_Quota()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Total_Quota();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Optimize Custom Total Quota", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Number_of_Hints_Selected()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Number_of_Hints_Selected();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Optimize Custom Number of Hints Selected", customData);
        }

        /// <summary>
        /// Reports how many SQL alternatives were produced. Together with the improvement
        /// percentage event, it summarises the outcome of a rewrite.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_Number_of_SQL_Alternatives_Generated()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_Number_of_SQL_Alternatives_Generated();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Number of SQL Alternatives Generated", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_Percentage_of_Best_Alternative_Improvement()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_Percentage_of_Best_Alternative_Improvement();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Percentage of Best Alternative Improvement", customData);
        }

        /// <summary>
        /// The event name says "Original SQL Classification" while the method name does not. The
        /// string is what gets sent.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_SQL_Classification()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_SQL_Classification();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Original SQL Classification", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Mode()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Mode();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Test Run Setting Mode", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Usage_WhereAndHowSQLUsed()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Usage_WhereAndHowSQLUsed();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Test Run Usage - Where and How SQL Used", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Symptoms()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Symptoms();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Test Run Usage - Symptoms", customData);
        }

        /// <summary>
        /// This event name has no "Custom SQLRewrite" prefix, so it is told apart from the plan
        /// control frequency event only by that missing prefix.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Frequency_And_SlowFirstExecution()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Frequency_And_SlowFirstExecution();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Test Run Usage - Freqeuncy and Slow First Execution", customData);
        }

        /// <summary>
        /// The SQL rewrite "Test Run Custom" events mirror the plan control set above one-for-one,
        /// with a "Custom SQLRewrite" prefix in each name.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunOn()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunOn();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Test Run Custom - Exectuion Method", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RowsRetrieved()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RowsRetrieved();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Test Run Custom - Rows Retrieved", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunTimeRetrievalMethod()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunTimeRetrievalMethod();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Test Run Custom - Run Time Retrieval Method", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_ExecutionOrder()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Custom_ExecutionOrder();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Test Run Custom - Execution Order", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_TerminationCriteria()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Custom_TerminationCriteria();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Test Run Custom - Termination Criteria", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_BestAlternativeCriteria()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Custom_BestAlternativeCriteria();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Test Run Custom - Best Alternative Criteria", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_AdditonialSQLtoExecute()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_TestRun_Custom_AdditonialSQLtoExecute();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Test Run Custom - Additional SQL to Execute", customData);
        }

        /// <summary>
        /// The remaining SQL rewrite events cover index generation: the quotas, intelligence type,
        /// index type and number of index alternatives.
        /// </summary>
        private void Collect_UsageStatistics_Custom_SQLRewrite_Custom_Index_Generation_Quota()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_Custom_Index_Generation_Quota();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Custom Index Generation Quota", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_Custom_Index_Set_Generation_Quota()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_Custom_Index_Set_Generation_Quota();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Custom Index Set Generation Quota", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_Index_Generation_Intelligence_Type()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_Index_Generation_Intelligence_Type();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Index Generation Intelligence Type", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_Index_Type()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_Index_Type();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Index Type", customData);
        }

        private void Collect_UsageStatistics_Custom_SQLRewrite_Number_of_Index_Alternatives_Generated()
        {
            var customData = SQLRewriteCustomUsageStatistics.UsageStatistics_Custom_SQLRewrite_Number_of_Index_Alternatives_Generated();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQLRewrite Number of Index Alternatives Generated", customData);
        }

        #endregion Usage Statistics Collector

        /// <summary>
        /// Hands the ID to TuningLabList.GetSession and returns its result as-is, so any handling
        /// of an unknown ID is up to that list.
        /// </summary>
        public TuningSession GetTuningSession(string aSessionID)
        {
            return TuningLabList.GetSession(aSessionID);
        }

        /// <summary>
        /// Returns null when there is no current lab session. Otherwise it looks the session up
        /// again in TuningLabList by its SessionID instead of returning CurrentLabSession directly,
        /// so the caller gets the list's entry for that ID.
        /// </summary>
        public TuningSession GetCurrentLabSession()
        {
            return (CurrentLabSession != null)
                ? TuningLabList.GetSession(CurrentLabSession.SessionID)
                : null;
        }

        /// <summary>
        /// Hover handler for buttons with a super tooltip. It expects the sender to be a
        /// DevExpressSimpleButton. It copies that button's SuperTip into fresh show arguments and
        /// shows it through toolTipController1 at the current screen cursor position, not at the
        /// button's location.
        /// </summary>
        void btn_MouseHover(object sender, EventArgs e)
        {
            DevExpressSimpleButton button = sender as DevExpressSimpleButton;
            ToolTipControllerShowEventArgs showArgs = new ToolTipControllerShowEventArgs();
            showArgs.SuperTip = button.SuperTip;
            toolTipController1.ShowHint(showArgs, Control.MousePosition);
        }

        #region Utility
        /// <summary>
        /// Brings the SQL details tab to the front by making it the selected page of the header tab
        /// control.
        /// </summary>
        internal void GoToSQLDetail()
        {
            tabHeaderControl.SelectedTabPage = tabHeaderSQLDetails;
        }

        /// <summary>
        /// Requests the bind variable data types only when TCommon.HasElement reports that
        /// TOracleCommon.BindVarDataTypes has none. Once they are loaded, later calls do nothing,
        /// so it is cheap to call before any code that needs them.
        /// </summary>
        internal void EnsureHasBindVarDataType()
        {
            // The action targets all scenarios and passes no argument, because the data type list
            // is shared rather than tied to a scenario.
            if (!TCommon.HasElement(TOracleCommon.BindVarDataTypes)) // if it's not there...
                Action_OnLabMidUI(TAction.GetBindVarDataTypes, TScenarioScope.All, null);
        }

        /// <summary>
        /// Thin wrapper over LabCommon.Concurrent. It always searches the child UIs through
        /// ChildrenUI_ConcurrentManipulation in NoHit mode with a null extra argument. The caller
        /// supplies the session key and the action to look for.
        /// </summary>
        internal ConcurrentSearchingRtn ConcurrentNoHit(List<string> aKey, object action)
        {
            return LabCommon.Concurrent(ChildrenUI_ConcurrentManipulation, aKey, action, null, ConcurrentAction.NoHit);
        }

        /// <summary>
        /// Sets the progress bar from the current session's state and notifies the listener. With
        /// no OnProgressBar subscriber it returns at once and leaves ProgressBarVisible unchanged.
        /// </summary>
        internal void UpdateProgressBar()
        {
            if (OnProgressBar != null)
            {
                // FCurrentSession must be set when a subscriber exists, because its key scopes the
                // search to the current session. The CheckProgressBar action asks whether any
                // child work for that key still needs the bar.
                var rtn = ConcurrentNoHit(FCurrentSession.ToKey(), TLabProcessing.CheckProgressBar);
                // Only TurnOn shows the bar. Every other result hides it. The property is set
                // before the event fires, so handlers that read ProgressBarVisible see the new
                // value.
                ProgressBarVisible = (rtn == ConcurrentSearchingRtn.TurnOn);
                OnProgressBar(ProgressBarVisible);
            }
        }
        #endregion

        #region Check Allow Changes

        /// <summary>
        /// Confirms modifying scenarios. The change-test-run prompt is chosen only when the caller
        /// passed null. The normal prompt is passed through unchanged, even when null.
        /// </summary>
        private bool ucSQLDetails_OnCheckAllowChange(List<int> ids, string normalPromptMessage, string ctrPromptMessage, string PromptHeader)
        {
            // The original-SQL prompt applies only when exactly one ID is given and it equals the
            // original scenario's ID. For example, with the original scenario ID 5, ids [5] get
            // the original-SQL prompt, while [5, 7] or [7] get the generic scenario prompt. A
            // missing session or original scenario also falls to the generic prompt.
            if (FCurrentSession != null && FCurrentSession.OriginalScenario != null && ids.Count == 1 && ids[0] == FCurrentSession.OriginalScenario.ScenarioID) // original
                ctrPromptMessage = ctrPromptMessage ?? rcCTR.Prompt_YouAreAboutToModifyTheOriginalSQLTestRunResultsAndBindValuesDefinedInTheTestRunDifferentBindValuesTabWillAlsoBeRemovedBeforeContinuingYouMayBackUpTheBindValuesThereUsingTheExportFunctionAreYouSureYouWantToContinue;
            else
                ctrPromptMessage = ctrPromptMessage ?? rcCTR.Prompt_YouAreAboutToModifyAScenarioWhichIsIncludedInTheTestRunDifferentBindValuesTabContinuingWithTheModificationWillResultInTheScenarioRemovedFromThereAreYouSureYouWantToContinue;
            // Modify is the change kind, so CTRCheckAllowChanges judges the request against the
            // listed scenarios using whichever prompts were settled above.
            return CTRCheckAllowChanges(ids, CTRConcernedChanges.Modify, normalPromptMessage, ctrPromptMessage, PromptHeader);
        }

        /// <summary>
        /// Confirms a restart, which clears all optimization results. Both prompts get defaults
        /// that warn about that clear, but only when the caller left them null.
        /// </summary>
        private bool ucSQLDetails_OnCheckAllowRestart(List<int> ids, string normalPromptMessage, string ctrPromptMessage, string PromptHeader)
        {
            normalPromptMessage = normalPromptMessage ?? rcTuningLab.YouAreAboutToClearAllOptimizationResultsAreYouSureYouWantToContinue;
            ctrPromptMessage = ctrPromptMessage ?? rcCTR.Prompt_YouAreAboutToClearAllOptimizationResultsTestRunResultsAndBindValuesDefinedInTheTestRunDifferentBindValuesTabWillAlsoBeRemovedBeforeContinuingYouMayBackUpTheBindValuesThereUsingTheExportFunctionAreYouSureYouWantToContinue;
            // The check runs with the Clear kind and a null scenario list, because a restart
            // affects every scenario rather than the given IDs.
            return CTRCheckAllowChanges(null, CTRConcernedChanges.Clear, normalPromptMessage, ctrPromptMessage, PromptHeader);
        }

        /// <summary>
        /// Confirms deleting the given scenarios. No default prompts are supplied here, so whatever
        /// the caller passed, including null, reaches CTRCheckAllowChanges with the Delete kind.
        /// </summary>
        private bool ucSQLDetails_OnCheckAllowDelete(List<int> ids, string normalPromptMessage, string ctrPromptMessage, string PromptHeader)
        {
            return CTRCheckAllowChanges(ids, CTRConcernedChanges.Delete, normalPromptMessage, ctrPromptMessage, PromptHeader);
        }

        /// <summary>
        /// Confirms fetching plans for the given scenarios. Prompts pass through untouched, and the
        /// GetPlan kind tells CTRCheckAllowChanges which operation is being checked.
        /// </summary>
        private bool ucSQLDetails_OnCheckAllowGetPlan(List<int> ids, string normalPromptMessage, string ctrPromptMessage, string PromptHeader)
        {
            return CTRCheckAllowChanges(ids, CTRConcernedChanges.GetPlan, normalPromptMessage, ctrPromptMessage, PromptHeader);
        }

        #endregion
    }
}
