/*
 * Handles connection and schema changes for the current tuning session, reports which concurrent
 * lab processes are running, and builds the tab-page child controls on first use. A schema change
 * sends a cloned session through the controller, then applies the translated result back onto
 * FCurrentSession and refreshes the connection hints and SQL translation.
 * CheckConcurrentForOngoingProcess runs three concurrency queries, at lab level, across the lab
 * and for one scenario, and raises ref flags and counters. DuringIgnoreOutdatedFlagProcess reduces
 * those flags to a single busy answer. Each Ensure method creates its child control once, attaches
 * the shared ChildrenUI handlers and loads the saved layout, and the remaining methods send
 * usage-statistics feature events.
 */
using ActiproSoftware.SyntaxEditor.AddIns.Languages.Sql;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Collections;
using Quest.Tuning.Collections.Business;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.Oracle;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.Business;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.ConnectionPoolWrapper.Monitor;
using Quest.Tuning.Oracle.Metadata;
using Quest.Tuning.Oracle.PlanFilter;
using Quest.Tuning.Oracle.Preferences;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.Oracle.Queue.TuningLab.ToPlanFilter;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLab.Optimize;
using Quest.Tuning.Oracle.SQLab.Optimize.CarteBlanche;
using Quest.Tuning.Oracle.SQLab.Profiling;
using Quest.Tuning.Oracle.SQLab.Profiling.SQLComparer;
using Quest.Tuning.Oracle.SQLab.Profiling.WhatIf;
using Quest.Tuning.Oracle.SQLab.Statistics;
using Quest.Tuning.Oracle.SQLab.Statistics.AWRSQL;
using Quest.Tuning.Oracle.SQLab.Tuning;
using Quest.Tuning.Oracle.SQLCapture;
using Quest.Tuning.Oracle.SQLCapture.Preferences;
using Quest.Tuning.Oracle.SQLCapture.STS;
using Quest.Tuning.Oracle.SQLCapture.Trace;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Security.Principal;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    #region For ucSQLLabMainMidUI

    public partial class ucSQLLabMainMidUI : BaseUserControlMidLvl, ucLabBaseUI.ILabStatusBarShowable
    {

        /// <summary>
        /// Runs whenever the schema combo box value changes, whether the user picked it or the code
        /// below set it. The chosen schema is compared with the session's ParsingSchema, and the
        /// connection is reapplied through the controller only when they differ.
        /// </summary>
        private void comboBoxEditSchema_EditValueChanged(object sender, EventArgs e)
        {
            // The handler may be wired to any ComboBoxEdit, so it works on the sender; a sender of
            // any other type is ignored.
            ComboBoxEdit comboBoxEditor = sender as ComboBoxEdit;
            if (comboBoxEditor == null)
                return;

            // An empty string means no explicit schema. The combo's null value, the
            // rcSQLLabMidUI.Default entry and an empty string all map to it. For example, picking
            // the Default entry gives schemaSelected = "".
            string schemaSelected = string.Empty;
            if ((comboBoxEditor.EditValue != null)&& (!object.Equals(comboBoxEditor.EditValue, rcSQLLabMidUI.Default))&&(!object.Equals(comboBoxEditor.EditValue, string.Empty)))
                schemaSelected = comboBoxEditor.EditValue.ToString();

            // Exits early when nothing changed, which also stops a controller round trip when
            // EditValue is reassigned to the same schema further down.
            if (schemaSelected == FCurrentSession.ParsingSchema)
                return;//do nothing

            // The request goes out on a clone, so FCurrentSession is left alone if the controller
            // rejects the change. The clone is made without its scenario, and the profile is
            // copied explicitly next to the new schema.
            TuningSession session = FCurrentSession.CloneWithoutScenario();

            session.ConnectionProfile = FCurrentSession.ConnectionProfile;
            session.ParsingSchema = schemaSelected;

            // The controller returns the translated session on success and null on failure. A null
            // result skips every update to FCurrentSession below, but the combo colour and the
            // refresh calls still run.
            TuningSession session_translated = (TuningSession)BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabSetConnection, session);

            if (session_translated != null)
            {
                // The new profile and schema are applied first, then the outdated flag and the SQL
                // translation are taken from the translated session. The report is reloaded last,
                // and only if the resolution tab has already been created.
                PostSetConnection(FCurrentSession, session.ConnectionProfile, session.ParsingSchema, session_translated);

                UpdateConnectionOutdateFlagInUI(FCurrentSession);

                FCurrentSession.UpdateTunSessionWithSQLTranslation(session_translated);

                if (ucResolution != null)
                    ucResolution.AskForReloadReport(session_translated);
            }

            // Keeps the named combo in step with the normalized value. If the Default entry was
            // picked, its text differs from "", so EditValue is replaced with an empty string.
            // This assignment raises the change event again.
            if ((comboBoxEditSchema.EditValue != null) && (comboBoxEditSchema.EditValue.ToString() != schemaSelected))
                comboBoxEditSchema.EditValue = schemaSelected;

            // Gray text marks the "no explicit schema" state: null, empty or Default. Any real
            // schema name is shown in black.
            if ((comboBoxEditSchema.EditValue == null)||(comboBoxEditSchema.EditValue.ToString() == string.Empty)|| object.Equals(comboBoxEditSchema.EditValue, rcSQLLabMidUI.Default))
                comboBoxEditSchema.Properties.Appearance.ForeColor = Color.Gray;
            else comboBoxEditSchema.Properties.Appearance.ForeColor = Color.Black;

            // These refreshes run whether or not the controller accepted the change, so tooltips,
            // schema hints and the translation always match the state FCurrentSession ends up in.
            RefreshConnectionToolTips(FCurrentSession);
            RefreshSchemaComboxHints(FCurrentSession);

            RefreshSQLTranslation(FCurrentSession);
        }

        /// <summary>
        /// Asks the controller to bring this module into focus. It passes no argument.
        /// </summary>
        void EnsureModuleShown()
        {
            BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.FocusSelfModule, null);
        }

        /// <summary>
        /// Asks the controller to focus the tab that belongs to aSession.
        /// </summary>
        void EnsureSessionShown(TuningSession aSession)
        {
            BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.FocusSessionTab, aSession);
        }


        /// <summary>
        /// Returns true when a concurrent process is running that counts as busy for scenID.
        /// Scenario ID 0 is checked against a wider set of activities than any specific scenario
        /// ID.
        /// </summary>
        bool DuringIgnoreOutdatedFlagProcess(int scenID)
        {
            // Every flag starts false, because CheckConcurrentForOngoingProcess only ever sets
            // flags to true and never clears them.
            bool planning = false; bool rewriting = false; bool indexing = false; bool rewritingIndexing = false; bool autoopting = false;
            bool executing = false; bool batchRunning = false; bool CTRBatchRunning = false; bool baselining = false; bool autobaselining = false;
            bool formatting = false; bool GenAltBatchRunning = false; 
            bool BaselineBatchRunning = false; 
            bool loadlabing = false; bool autoanalyzing = false; 

            // The abort, batch-run and get-plan counters are filled by the call but not used in
            // the result.
            int countabort = 0; int countbatchrun = 0; int countgetplan = 0;

            // The locals are bound to the ref parameters by position, so each local takes whatever
            // the callee writes to the parameter in the same slot.
            CheckConcurrentForOngoingProcess(scenID, ref countabort, ref countbatchrun, ref countgetplan, ref indexing, ref rewriting,
                ref rewritingIndexing, ref autoopting, ref planning, ref executing, ref batchRunning, ref CTRBatchRunning, ref baselining, 
                ref autobaselining, ref formatting, ref GenAltBatchRunning, ref BaselineBatchRunning,
                ref loadlabing, ref autoanalyzing);


            // For scenario ID 0 the result is the OR of thirteen locals, all except formatting and
            // autoanalyzing. For any other ID only seven take part: indexing, executing,
            // batchRunning, CTRBatchRunning, GenAltBatchRunning, BaselineBatchRunning and
            // loadlabing. The three counters never affect the answer.
            return (scenID == 0)? (indexing || rewriting || rewritingIndexing || autoopting || planning || executing || batchRunning 
                || CTRBatchRunning || baselining || autobaselining
                ||GenAltBatchRunning||BaselineBatchRunning||loadlabing):
                            (indexing || executing || batchRunning || CTRBatchRunning || GenAltBatchRunning || BaselineBatchRunning || loadlabing);
        }

        /// <summary>
        /// Check if any concurrent process is ongoing now
        /// </summary>
        public void CheckConcurrentForOngoingProcess(int _HighlightedID, ref int _CountAbort, ref int _CountBatchRun, ref int _CountGetPlan,
            ref bool _Planning, ref bool _Rewriting, ref bool _Indexing, ref bool _RewritingAndIndexing, ref bool _AutoOpting, ref bool _Executing, ref bool _BatchRunning, ref bool _CTRBatchRunning, 
            ref bool _Baselining, ref bool _AutoBaselining, ref bool _Formatting, ref bool _GenAltAndBatchRunning, ref bool _BaselineAndBatchRunning,
            ref bool _LabLoading, ref bool _AutoAnalyzing)
        {
            //some processes will produce several concurrent process entities at one time


            List<string> strKey = LabCommon.ToKey(FCurrentSession);

            // First query: it matches the lab key as a prefix, so it picks up lab-level entries.
            // Only the lab-wide process kinds in the switch below raise flags here.
            ConcurrentSummary summary1 = BaseUserControlObj.ConcurrentCountingAllProcesses(
                new List<TConcurrentObj> { new TConcurrentObj(strKey, null, null) }, TKeyMatchStyle.Match_Head, TObjectMatchStyle.EqualsTo_Same);
           
            // Flags are only ever set to true, never reset. Callers must pass in false values and
            // zero counters, because the method adds to whatever it receives.
            if (summary1.ActionCount.Count > 0)
            {
                // Each value in ActionCount is one action kind. A flag is raised once per matching
                // kind, however many instances that kind reports.
                foreach (ConcurrentSummary.OneActionCount cs in summary1.ActionCount.Values)
                    if (cs.Command.Value is TLabProcessing)//the lab as a whole set level
                    {
                        // Command values that are not TLabProcessing are skipped by the type test
                        // above. The cast is safe inside that branch.
                        TLabProcessing whichprocess = (TLabProcessing)cs.Command.Value;
                        switch (whichprocess)
                        {
                            // The session, lab and execute variants of auto-optimize all collapse
                            // into one flag. The cases below group their related process kinds the
                            // same way.
                            case TLabProcessing.AutoOptimize://session
                            case TLabProcessing.SessionAutoOptimize://lab
                            case TLabProcessing.AutoOptimizeExecute:
                                _AutoOpting = true;
                                break;
                            case TLabProcessing.CTRSessionBatchRunOrdering:
                            case TLabProcessing.SessionCTRTestRun:
                                _CTRBatchRunning = true;
                                break;
                            case TLabProcessing.SessionBatchRunOrdering:
                            case TLabProcessing.SessionBatchRunExecuting:
                                _BatchRunning = true;
                                break;
                            case TLabProcessing.AutoBaseline:
                            case TLabProcessing.SessionAutoBaseline:
                            case TLabProcessing.AutoBaselineExecute:
                                _AutoBaselining = true;
                                break;
                            case TLabProcessing.SessionGenAltAndBatchRun:
                                _GenAltAndBatchRunning = true;
                                break;
                            case TLabProcessing.SessionBaselineAndBatchRun:
                                _BaselineAndBatchRunning = true;
                                break;
                            case TLabProcessing.LoadLab:
                                _LabLoading = true;
                                break;
                            case TLabProcessing.AutoAnalyze:
                            case TLabProcessing.AutoAnalyzeExecute:
                            case TLabProcessing.SessionAutoAnalyze:
                                _AutoAnalyzing = true;
                                break;
                            // Any other lab-level process, including scenario-level kinds, leaves
                            // the flags untouched at this stage.
                            default:
                                break;
                        } 
                    }
            }

            //all the other processes on this scenario except for SessionLevel
            ConcurrentSummary summary3 = BaseUserControlObj.ConcurrentCountingAllProcesses(
                new List<TConcurrentObj> { new TConcurrentObj(strKey, null, null) }, TKeyMatchStyle.No_Match, TObjectMatchStyle.EqualsTo_Same);
         
            // Second query, using TKeyMatchStyle.No_Match. Here the counters are incremented once
            // per matching action entry, not by any instance count stored in the entry. For
            // example, BatchRunOrdering and BatchRunExecuting both present adds 2 to
            // _CountBatchRun.
            if (summary3.ActionCount.Count > 0)
                foreach (ConcurrentSummary.OneActionCount cs in summary3.ActionCount.Values)
                    if (cs.Command.Value is TLabProcessing)
                    {
                        // This switch has no default, so process kinds that are not listed are
                        // ignored.
                        switch ((TLabProcessing)cs.Command.Value)
                        {
                            // Aborting is only counted. It sets no flag.
                            case TLabProcessing.Aborting:
                                _CountAbort++;
                                break;
                            case TLabProcessing.BatchRunOrdering:
                            case TLabProcessing.BatchRunExecuting:
                                _CountBatchRun++;
                                break;
                            // Indexing, optimizing, optimize-and-index and baseline generation
                            // raise flags from this lab-wide query, so they apply whichever
                            // scenario is highlighted.
                            case TLabProcessing.IndexGenerate:
                                _Indexing=true;
                                break;
                            case TLabProcessing.Optimize:
                                _Rewriting=true;
                                break;
                            case TLabProcessing.OptimizeAndIndex:
                                _RewritingAndIndexing=true;
                                break;
                            case TLabProcessing.GenBaseline:
                                _Baselining = true;
                                break;
                            // Plan retrieval is only counted here. It sets _Planning only when the
                            // scenario-specific query below finds it.
                            case TLabProcessing.GetPlan:
                            case TLabProcessing.RefreshAllPlan:
                            case TLabProcessing.FillMissingPlan:
                                _CountGetPlan++;
                                break; 
                        }
                    }

            //this scenario
            ConcurrentSummary summary4 = BaseUserControlObj.ConcurrentCountingAllProcesses(
                new List<TConcurrentObj> { new TConcurrentObj(LabCommon.ToKey(FCurrentSession, _HighlightedID), null, null) }, TKeyMatchStyle.Match_Head, TObjectMatchStyle.EqualsTo_Same);
           
            // Third query: the key is built from the session and _HighlightedID and matched as a
            // prefix, so only processes on the highlighted scenario are reported.
            if (summary4.ActionCount.Count > 0)
            {
                foreach (ConcurrentSummary.OneActionCount cs in summary4.ActionCount.Values)
                    if (cs.Command.Value is TLabProcessing)
                    {
                        // The cast only runs after the `is TLabProcessing` test, so values of
                        // other command types never reach the switch.
                        TLabProcessing whichprocess = (TLabProcessing)cs.Command.Value; 

                        switch (whichprocess)
                        {
                            // All three plan-retrieval kinds on this scenario mean planning is in
                            // progress.
                            case TLabProcessing.GetPlan:
                            case TLabProcessing.RefreshAllPlan:
                            case TLabProcessing.FillMissingPlan:
                                _Planning = true;
                                break;
                            // These kinds are listed so they are explicitly ignored at scenario
                            // level. Batch-run kinds are already counted by the second query.
                            case TLabProcessing.EditScenario:
                            case TLabProcessing.LeaveLab:
                            case TLabProcessing.BatchRunOrdering:
                            case TLabProcessing.BatchRunExecuting:
                                break;
                            // A normal execution and a custom test run both count as executing.
                            case TLabProcessing.Execute:
                            case TLabProcessing.CTRTestRun:
                                _Executing = true;
                                break;
                            case TLabProcessing.FormatSQL:
                                _Formatting = true;
                                break;
                            default:
                                break;
                        }
                    }
            }
        }

        /// <summary>
        /// The ShowCreateSessionDesc preference decides the path: when it is false a session tab is
        /// created straight away in the default creation mode; otherwise the description is shown
        /// instead.
        /// </summary>
        public void CreateDefaultSessionIfDefaultToCreate()
        {
            if (TParaQueue.Instance.ShowCreateSessionDesc == false)
                this.SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(TParaQueue.Instance.DefaultCreateTuningSessionMode);
            else ShowDesc();
        }


        /// <summary>
        /// Returns true only when TConnectionManager reports 0 for this one profile under the
        /// Tuning product module. Every non-zero result is treated as unavailable.
        /// </summary>
        bool CheckConnection(string aConnectionProfile)
        {
            int dbavail = TConnectionManager.IsConnectionProfileValid(new string[] { aConnectionProfile }, TBaseCommon.ProductModule.Tuning);
            if (dbavail == 0)
                return true;
            else return false;
        }


        #region Ensure Out Tab UIs Exist

        /// <summary>
        /// Creates the SQL details control the first time it is needed. Later calls skip creation,
        /// but they still apply baseline-mode setup.
        /// </summary>
        void EnsureDetailUIExist()
        {
            if (ucSQLDetails == null)
            {
                // Shows the wait cursor while the control is built and its layout loaded. The
                // finally block puts it back even if construction throws.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    #region assign attributes
                    ucSQLDetails = new ucSQLLabSQLDetails();
                    // Layout is suspended across the whole control tree during setup and resumed
                    // once the layout has loaded, so the control is not re-laid-out after each
                    // property change.
                    TCommon.SuspendLayoutCascade(ucSQLDetails);

                    ucSQLDetails.Dock = System.Windows.Forms.DockStyle.Fill;
                    ucSQLDetails.Location = new System.Drawing.Point(0, 0);
                    ucSQLDetails.Name = "ucSQLDetails";
                    ucSQLDetails.Size = new System.Drawing.Size(789, 526);

                    // The back-reference stays null while the control is added to the tab page and
                    // its handlers are wired. It is set to this only at the end.
                    ucSQLDetails.SQLLabMainMidUIRef =null;

                    ucSQLDetails.TabIndex = 0;
                    tabpageSQLDetails.Controls.Add(ucSQLDetails);
                  
                    #endregion

                    
                    // Routes the child's progress, UI-proc, execute and concurrency requests to
                    // this control. The SQL text scenario sub-control reports concurrency through
                    // the same handler.
                    ucSQLDetails.OnProgressBar += new ucSQLLabSQLDetails.delegate_GeneralProcWithPara(Handler_OnProgressBar);
                    ucSQLDetails.FGeneralProcInUI += new TGeneralProcInUI(ChildrenUI_GeneralProcInUI);
                    ucSQLDetails.FExecuteInUIToUserControl += new TGeneralProcInUI(ChildrenUI_ExecuteInUIToUserControl);
                    ucSQLDetails.FConcurrentManipulation += ChildrenUI_ConcurrentManipulation;
                    ucSQLDetails.SQLTextScenario.FConcurrentManipulation += ChildrenUI_ConcurrentManipulation;
                    ucSQLDetails.ShowIndexIL += new System.EventHandler(ucSQLDetails_ShowIndexIL);
                    ucSQLDetails.ShowOptimizeIL += new System.EventHandler(ucSQLDetails_ShowOptimizeIL);
                    // These four handlers let this control decide whether the details UI may
                    // change, restart, delete or get a plan.
                    ucSQLDetails.OnCheckAllowChange += new CheckAllowChangesHandler(ucSQLDetails_OnCheckAllowChange);
                    ucSQLDetails.OnCheckAllowRestart += new CheckAllowChangesHandler(ucSQLDetails_OnCheckAllowRestart);
                    ucSQLDetails.OnCheckAllowDelete += new CheckAllowChangesHandler(ucSQLDetails_OnCheckAllowDelete);
                    ucSQLDetails.OnCheckAllowGetPlan += new CheckAllowChangesHandler(ucSQLDetails_OnCheckAllowGetPlan);

                    ucSQLDetails.SQLLabMainMidUIRef = this;
                    THelpFile.AssignHelpTopic(hlpTungLab, ucSQLDetails, HelpTopics.TungLab_SQLPropTab);
                    // The saved layout is loaded after the back-reference and handlers are in
                    // place and before layout is resumed.
                    ucSQLDetails.LoadLayout(TLabSaveLoadLayoutScope.All);

                    TCommon.ResumeLayoutCascade(ucSQLDetails);
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }

            // Runs on every call, not only after creation. Each time the details tab is ensured
            // while the current lab session is in Baseline mode, the details UI is re-initialised
            // for it.
            if ((CurrentLabSession != null) && (CurrentLabSession.Mode == LabMode.Baseline))
                ucSQLDetails.InitForBaselineMode();
        }

        /// <summary>
        /// Creates the scenario comparison control once. After the first call, later calls do
        /// nothing.
        /// </summary>
        void EnsureCompareUIExist()
        {
            if (ucCompareScenario == null)
            {
                #region create UI and set attributes
                // Unlike the details control, creation here is not wrapped in a wait cursor or a
                // try/finally.
                ucCompareScenario = new ucSQLLabCompareScenario();
                TCommon.SuspendLayoutCascade(ucCompareScenario);
                ucCompareScenario.CurrentSession = null;//it is very important to ensure setting this first otherwise LoadPublicGrid will fail because of CurrentSession==null

                ucCompareScenario.Dock = System.Windows.Forms.DockStyle.Fill;
                ucCompareScenario.Location = new System.Drawing.Point(0, 0);
                ucCompareScenario.Name = "ucCompareScenario";
                ucCompareScenario.Size = new System.Drawing.Size(795, 529);

                ucCompareScenario.SQLLabMainMidUIRef = null;

                ucCompareScenario.TabIndex = 0;
                tabpageCompareScenario.Controls.Add(ucCompareScenario);

                // Besides the shared handlers, this child gets both the direct and the dispatcher
                // variants of the controller bridge.
                ucCompareScenario.FGeneralProcInUI += new TGeneralProcInUI(ChildrenUI_GeneralProcInUI);
                ucCompareScenario.FExecuteInController += new TExecuteInController(ChildrenUI_ExecuteInController);
                ucCompareScenario.FExecuteInController_Dispatcher += new TExecuteInController(ChildrenUI_ExecuteInController_Dispatcher);
                ucCompareScenario.FExecuteInUIToUserControl += new TGeneralProcInUI(ChildrenUI_ExecuteInUIToUserControl);
                ucCompareScenario.FConcurrentManipulation += ChildrenUI_ConcurrentManipulation;

                ucCompareScenario.SQLLabMainMidUIRef = this;
              
                // The grid is loaded with no argument before the session is forced in. That is why
                // CurrentSession is cleared first.
                ucCompareScenario.LoadPublicGrid(null);
                THelpFile.AssignHelpTopic(hlpTungLab, ucCompareScenario, HelpTopics.TungLab_CompareTab);
                // The current lab session is loaded, then a batch restart is begun and ended as an
                // immediate pair, before the saved layout is applied.
                ucCompareScenario.ForceLoadSession(CurrentLabSession);
                BeginBatchRestart();
                EndBatchRestart();
                ucCompareScenario.LoadLayout(TLabSaveLoadLayoutScope.All);
                TCommon.ResumeLayoutCascade(ucCompareScenario);
                #endregion
            }
        }

        /// <summary>
        /// Creates the resolution (tuning report) control once.
        /// </summary>
        void EnsureResolutionUIExist()
        {
            if (ucResolution == null)
            {
                #region Create UI and set its attributes
                ucResolution = new ucSQLLabResolution();
                // All three baseline SQL text properties start out as the same auto-optimize
                // progress status string.
                ucResolution.BaselineSessionOriginalFormattedSQLText = rcTuningLab.TLabStatus_AutoOptExecProgress;
                ucResolution.BaselineSessionOriginalNonFormattedSQLText = rcTuningLab.TLabStatus_AutoOptExecProgress;
                ucResolution.BaselineSessionSGASQLText = rcTuningLab.TLabStatus_AutoOptExecProgress;


                ucResolution.Dock = System.Windows.Forms.DockStyle.Fill;


                // The control starts with no PL/SQL classification and with the report tab
                // unselected.
                ucResolution.IsPLSQL = TIsPLSQL.None;
                ucResolution.IsReportTabSelected = false;
                ucResolution.Location = new System.Drawing.Point(0, 0);
                ucResolution.Name = "ucResolution";
                ucResolution.Size = new System.Drawing.Size(795, 529);

                // The back-reference stays null until the control is on its tab page and its
                // handlers are wired.
                ucResolution.SQLLabMainMidUIRef = null;

                ucResolution.TabIndex = 0;
                tabpageResolution.Controls.Add(ucResolution);

                // Only the controller, UI and concurrency bridges are wired. This child gets no
                // progress-bar or general UI-proc handler.
                ucResolution.FExecuteInController += new TExecuteInController(ChildrenUI_ExecuteInController);
                ucResolution.FExecuteInUIToUserControl += new TGeneralProcInUI(ChildrenUI_ExecuteInUIToUserControl);
                ucResolution.FConcurrentManipulation += ChildrenUI_ConcurrentManipulation;

                //for tuning report
                ucResolution.SQLLabMainMidUIRef = this;
                THelpFile.AssignHelpTopic(hlpTungLab, ucResolution, HelpTopics.TungLab_SQLPropTab);
                // Instead of being handed data, the report pulls the tuning session and the
                // current lab session from this control through these delegates.
                ucResolution.GetTuningSessionFromMidUI += GetTuningSession;
                ucResolution.GetCurrentLabSessionFromMidUI += GetCurrentLabSession;
                // Must run after both getter delegates are attached, because it fills the session
                // and scenario list by calling back through them.
                ucResolution.UpdateCurrentSessionAndScenarioList();
                #endregion
            }
        }

        /// <summary>
        /// Creates the best-practices control once. Unlike the details and compare controls, its
        /// layout is not suspended during setup.
        /// </summary>
        void EnsureBestPracticesUIExist()
        {
            if (ucSQLLabBP == null)
            {
                #region Create UI and set its attributes
                ucSQLLabBP = new ucSQLabBestPractices();
                ucSQLLabBP.CurrentSession = null;//it is very important to ensure setting this first otherwise LoadPublicGrid will fail because of CurrentSession==null

                ucSQLLabBP.Dock = System.Windows.Forms.DockStyle.Fill;
                ucSQLLabBP.Location = new System.Drawing.Point(0, 0);
                ucSQLLabBP.Name = "ucSQLLabBP";
                ucSQLLabBP.Size = new System.Drawing.Size(795, 529);

                ucSQLLabBP.SQLLabMainMidUIRef = null;

                ucSQLLabBP.TabIndex = 0;
                tabpageBestPractices.Controls.Add(ucSQLLabBP);

                // Progress, UI-proc and concurrency requests from this child are routed to the
                // same handlers used by the details control.
                ucSQLLabBP.OnProgressBar += new ucSQLabBestPractices.delegate_GeneralProcWithPara(Handler_OnProgressBar);
                ucSQLLabBP.FExecuteInUIToUserControl += new TGeneralProcInUI(ChildrenUI_ExecuteInUIToUserControl);
                ucSQLLabBP.FGeneralProcInUI += new TGeneralProcInUI(ChildrenUI_GeneralProcInUI);
                ucSQLLabBP.FConcurrentManipulation += ChildrenUI_ConcurrentManipulation;
                

                ucSQLLabBP.SQLLabMainMidUIRef = this;

                // The current lab session is loaded only after the back-reference is set, then the
                // saved layout is applied.
                ucSQLLabBP.ForceLoadSession(CurrentLabSession);
                ucSQLLabBP.LoadLayout(TLabSaveLoadLayoutScope.All);
                #endregion
            }
        }

        /// <summary>
        /// Creates the deploy control once.
        /// </summary>
        void EnsureDeployUIExist()
        {
            if (ucSQLLabDeployPage1 == null)
            {
                #region Create UI and set its attributes
                ucSQLLabDeployPage1 = new ucSQLLabDeployPage();
               
                ucSQLLabDeployPage1.Dock = System.Windows.Forms.DockStyle.Fill;
                ucSQLLabDeployPage1.Location = new System.Drawing.Point(0, 0);
                ucSQLLabDeployPage1.Name = "ucSQLLabDeployPage1";
                ucSQLLabDeployPage1.Size = new System.Drawing.Size(795, 529);
                ucSQLLabDeployPage1.SQLLabMainMidUIRef = null;
                ucSQLLabDeployPage1.TabIndex = 0;
                
                this.tabpageDeploy.Controls.Add(ucSQLLabDeployPage1);


               
                // The back-reference is set between wiring the UI handler and the concurrency
                // handler.
                ucSQLLabDeployPage1.FExecuteInUIToUserControl += new TGeneralProcInUI(ChildrenUI_ExecuteInUIToUserControl);
                ucSQLLabDeployPage1.SQLLabMainMidUIRef = this;
                ucSQLLabDeployPage1.FConcurrentManipulation += ChildrenUI_ConcurrentManipulation;
                // This control's layout load takes no scope argument, unlike the other child
                // controls.
                ucSQLLabDeployPage1.LoadLayout();
                THelpFile.AssignHelpTopic(hlpTungLab, ucSQLLabDeployPage1, HelpTopics.TungLab_Deploy);

                // The current session is assigned last, after the layout and help topic are in
                // place.
                ucSQLLabDeployPage1.CurrentSession = CurrentLabSession;
                #endregion
            }
        }

        /// <summary>
        /// Creates the custom test run control once. Its shared handlers are registered on
        /// ucCTRBase rather than on the new instance.
        /// </summary>
        void EnsureCTRUIExist()
        {
            if (ucCTRMain == null)
            {
                #region Create UI and set its attributes
                // The handlers and the LabMain reference are set on ucCTRBase before ucCTRMain is
                // constructed, so they are already in place while the control is built.
                ucCTRBase.FExecuteInUIToUserControl += new TGeneralProcInUI(ChildrenUI_ExecuteInUIToUserControl);
                ucCTRBase.LabMain = this;
                ucCTRBase.FConcurrentManipulation += ChildrenUI_ConcurrentManipulation;
                ucCTRMain = new ucCTRMain();
                TCommon.SuspendLayoutCascade(ucCTRMain);
                ucCTRMain.Dock = System.Windows.Forms.DockStyle.Fill;
                ucCTRMain.TabIndex = 0;

                // The control is added to the CTR tab page while its layout is still suspended.
                this.tabpageCTR.Controls.Add(ucCTRMain);

                // The saved layout is loaded first, then the Exadata handling runs, before layout
                // is resumed.
                ucCTRMain.LoadLayout(TLabSaveLoadLayoutScope.All);
                ucCTRMain.HandleExaData();//test Exadata
                TCommon.ResumeLayoutCascade(ucCTRMain);
                #endregion
            }
        }

        /// <summary>
        /// Sends a single "OptimizeSQL" feature event with no property dictionary.
        /// </summary>
        void UsageStatistics_SQLRewrite_TestForScalability()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite TestForScalability");
        }

        /// <summary>
        /// Each Collect method below works the same way: it builds a property dictionary from
        /// PlanControlCustomUsageStatistics and sends it as an "OptimizeSQL" feature event under
        /// its own label.
        /// </summary>
        void Collect_UsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type()
        {
            var ustDictionary = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type();

            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Optimize Intelligence Type", ustDictionary);
        }

        void Collect_UsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota()
        {
            var ustDictionary = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota();
           
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Custom Extended Total Quota", ustDictionary);
        }

        /// <summary>
        /// Reports the number of alternatives generated, as computed by
        /// PlanControlCustomUsageStatistics.
        /// </summary>
        void Collect_UsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated()
        {

            var ustDictionary = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated();
 
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Number of Alternatives Generated", ustDictionary);
        }

        /// <summary>
        /// The method name says SQL Classification, but the event label sent is "Original SQL
        /// Classification".
        /// </summary>
        void Collect_UsageStatistics_Custom_PlanControl_SQL_Classification()
        {

            var ustDictionary = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_SQL_Classification();
            
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Original SQL Classification", ustDictionary);
        }


        /// <summary>
        /// Reports the improvement percentage of the best alternative, as computed by
        /// PlanControlCustomUsageStatistics.
        /// </summary>
        void Collect_UsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement()
        {
            var ustDictionary = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement();

            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Percentage of Best Alternative Improvement", ustDictionary);
        }

       
        /// <summary>
        /// The method name says TestRun Mode, but the event label sent is "Test Run Setting Mode".
        /// </summary>
        void Collect_UsageStatistics_Custom_PlanControl_TestRun_Mode()
        {
            var ustDictionary = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Mode();

            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Test Run Setting Mode", ustDictionary);
        }

        /// <summary>
        /// Reports where and how the SQL is used during test runs.
        /// </summary>
        void Collect_UsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed()
        {
            var ustDictionary = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Test Run Usage - Where and How SQL Used", ustDictionary);
        }

        /// <summary>
        /// Reports the test-run symptoms dictionary under the same "OptimizeSQL" category.
        /// </summary>
        void Collect_UsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms()
        {
            var ustDictionary = PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms();
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom Plan Control Test Run Usage - Symptoms", ustDictionary);
        }
        #endregion
    }
    #endregion
}
