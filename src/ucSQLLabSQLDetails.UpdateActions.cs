/*
 * Refreshes the toolbar and menus of the SQL lab detail view and keeps them in step with the
 * current tuning session. UpdateActions ignores any session other than FCurrentSession. For the
 * current one it sets item visibility by lab mode (Tuning, Baseline or PlanExplorer), then gathers
 * the selected scenario and the flags of processes still running from
 * CheckConcurrentForOngoingProcess. From these it works out which buttons are enabled, copies
 * several of those states to ucScenarioMode, sets up the abort button for the mode, and only then
 * enables the submenus through BarSubItemEndisable. UpdateProgressMsg pushes a progress value, and
 * calls BeginScenarioModeXMLUpdate first so that a saved state layout is loaded when the session
 * differs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using Devart.Data.Oracle;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Foundation;
using Quest.Tuning.Oracle.Common.ErrorText;
using Quest.Tuning.Common.SQLTransforms;
using Quest.Tuning.Common.Resources;
using Quest.Tuning.Oracle.Common.Business;
using Quest.Tuning.Oracle.Common.OracleResources;
using Quest.Tuning.Foundation.Collection;
using Quest.Tuning.Oracle.Common.SQLTransforms;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.SQLPipe;
using Quest.Tuning.Oracle.SQLWorkload;


namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Form Related
        #region UpdateActions
        /// <summary>
        /// Sets the visibility, captions and enabled state of every lab command from the session's
        /// mode, the scenario selected in the editor and the grid, and the processes now running;
        /// it ends by enabling each submenu from its children.
        /// </summary>
        private void UpdateActions(TuningSession aTuningSession)
        {
            // A refresh raised for a background session is ignored, so the controls only ever show
            // FCurrentSession; a null argument also does nothing. The ucScenarioMode.Suspend call
            // below is matched by the Resume call at the end of this block.
            if (aTuningSession != null && aTuningSession.SessionID == FCurrentSession.SessionID)
            {
                ucScenarioMode.Suspend();
                // Tuning-only visibility is worked out once into subItemRewrite.Visibility and
                // copied to the other tuning-only items, so they show and hide together; in
                // Baseline or PlanExplorer mode all of them become Never.
                subItemRewrite.Visibility = btnBatchRunNonTested.Visibility = FCurrentSession.Mode == LabMode.Tuning ? BarItemVisibility.Always : BarItemVisibility.Never;
                subItemIndex.Visibility = subItemRewrite.Visibility;
                btnAddToSQLTranslator.Visibility = subItemRewrite.Visibility;
                btnDeployOutline.Visibility = btnSetBestAltForOptQ.Visibility =
                    btnAlterSession.Visibility = btnIndexImpactAnalysis.Visibility = btnAccept.Visibility =
                    btnPopUserIndex.Visibility = btnPopGenIndex.Visibility = btnMenuBMFCurrent.Visibility =
                    btnGetPlanforScenarioWithouPlan.Visibility = btnCreateUserDefined.Visibility = btnOptimizeAndIndex.Visibility =
                    btnGenerateVirtualIndex.Visibility = btnPopOptimizeAndBatch.Visibility = btnPopOptimize.Visibility = btnOptimize.Visibility = btnAutoOptimize.Visibility = subItemRewrite.Visibility;
                // Baseline-only items follow subItemBaseline the same way: Always in Baseline
                // mode, Never in the other modes.
                subItemBaseline.Visibility = FCurrentSession.Mode == LabMode.Baseline ? BarItemVisibility.Always : BarItemVisibility.Never;
                btnPopGenerateBaselineAndBatch.Visibility = btnPopGenerateBaseline.Visibility =
                    btnAutoOptimizeBaseline.Visibility = btnGenerateBaseline.Visibility = subItemBaseline.Visibility;
                // Deploy baseline is shown in Baseline and PlanExplorer modes and hidden only in
                // Tuning.
                btnDeployBaseline.Visibility = FCurrentSession.Mode == LabMode.Baseline || FCurrentSession.Mode == LabMode.PlanExplorer ? BarItemVisibility.Always : BarItemVisibility.Never;
                subItemPlan.Visibility = FCurrentSession.Mode == LabMode.PlanExplorer ? BarItemVisibility.Never : BarItemVisibility.Always;
                // These items are hidden only in PlanExplorer. btnAlterSession also appears in the
                // tuning chain above, and this later assignment decides its final visibility, so
                // in Baseline mode it ends up Always.
                btnAbortAll.Visibility = btnAbortAuto.Visibility = btnAbortExecute.Visibility = btnAbortSelected.Visibility =
                    btnGetPlan.Visibility = btnGetPlanAll.Visibility = btnGetPlanCurrent.Visibility = btnAlterSession.Visibility =
                    btnShowFast.Visibility = btnDeleteSelected.Visibility = btnRunResult.Visibility =
                    FCurrentSession.Mode == LabMode.PlanExplorer ? BarItemVisibility.Never : BarItemVisibility.Always;
                btnPlanExpAutoAnalyze.Visibility = FCurrentSession.Mode == LabMode.PlanExplorer ? BarItemVisibility.Always : BarItemVisibility.Never;
                btnPlanExpAbort.Visibility = FCurrentSession.Mode == LabMode.PlanExplorer ? BarItemVisibility.Always : BarItemVisibility.Never;
                btnMenuDeployPlan.Visibility = FCurrentSession.Mode == LabMode.PlanExplorer ? BarItemVisibility.Always : BarItemVisibility.Never;
                btnApplyOutlineHints.Visibility = FCurrentSession.Mode == LabMode.PlanExplorer ? BarItemVisibility.Always : BarItemVisibility.Never;
                // In PlanExplorer the clear and keep commands are worded for analysis results and
                // the original SQL; in the other modes they are worded for optimization results
                // and the original scenario.
                btnClearOptResults.Caption = FCurrentSession.Mode == LabMode.PlanExplorer ? rcLabCommon.ClearAnalyzeResults : rcLabCommon.ClearOptimizationResults;
                btnKeepOriginalSce.Caption = FCurrentSession.Mode == LabMode.PlanExplorer ? rcLabCommon.KeepOriginalSQL : rcLabCommon.KeepOriginalScenario;
                btnClearOriginalSce.Caption = FCurrentSession.Mode == LabMode.PlanExplorer ? rcLabCommon.ClearOriginalSQL : rcLabCommon.ClearOriginalScenario;
                // Double-click cycling in the SQL navigator is off only in Baseline mode.
                ucSQLTextScenario.icbSQLNavigator.Properties.CycleOnDblClick = FCurrentSession.Mode != LabMode.Baseline;

                // Only in Tuning mode does popGetPlan hold a fourth link to
                // btnGetPlanforScenarioWithouPlan. The count check of 3 keeps repeated refreshes
                // from adding the link twice. Baseline mode removes the link at index 3 when it is
                // there, and PlanExplorer leaves the menu as it is.
                switch (FCurrentSession.Mode)
                {
                case LabMode.Tuning:
                {
                    if (popGetPlan.LinksPersistInfo.Count == 3)
                    {
                        popGetPlan.LinksPersistInfo.Add(new LinkPersistInfo(btnGetPlanforScenarioWithouPlan));
                    }
                    break;
                }
                case LabMode.Baseline:
                {
                    if (popGetPlan.LinksPersistInfo.Count >= 4)
                    {
                        popGetPlan.LinksPersistInfo.Remove(popGetPlan.LinksPersistInfo[3]);
                    }
                    break;
                }

                default:
                    break;
                };

                // These defaults stay in force when no scenario is selected or nothing is running:
                // counters 0, the scenario ID -1, the type NotAssigned and every flag false.
                int curScenarioCount = ScenarioExplorerGrid.ScenarioCount;
                bool hasSelectedRows = GridMultiSelectBehavior.HasSelectedDataRowHandles(ScenarioExplorerGrid.ScenarioExplorerGridView);
                int rewriteNrsInProgress = 0, executionNrsInProgress = 0, planNrsInProgress = 0, scenarioIDBeingRewritten = -1;
                TScenarioType selectedScenarioType = TScenarioType.NotAssigned;
                bool optimizing = false, generatingForBatchRun = false, autoOptimizing = false, executingAll = false, 
                    executingExceptGenerated = false, executing = false, 
                    generatingPlans = false, rewritingAndGeneratePlans = false,
                    generatingIndex = false, rewritingAndIndex = false, generatingBaselines = false, 
                    generatingBaselinesAndBatchRun = false, autoOptimizingBaseline = false, 
                    selectedScenarioIsOriginal = false, selectedScenarioTextNotEmpty = false, 
                    selectedScenarioHasIndex = false, autoAnalyzing = false;
                Scenario selectedScenario = SQLTextScenario.SelectedScenario;

                // The emptiness of the text is read from the editor, not from the scenario object.
                // The ID of the selected scenario is what the concurrency check below looks up.
                if (selectedScenario != null)
                {
                    scenarioIDBeingRewritten = selectedScenario.ScenarioID;
                    selectedScenarioType = selectedScenario.GeneratedType;
                    selectedScenarioIsOriginal = selectedScenarioType == TScenarioType.Original;
                    selectedScenarioTextNotEmpty = !ucSQLTextScenario.IsSQLTextBlank;
                    selectedScenarioHasIndex = SQLTextScenario.IndexReferences.Count > 0;
                }
                
                // Batch-style actions need more than one scenario, or a single Original scenario
                // with text. For example, 2 scenarios give true whatever is selected; 1 scenario
                // with no selection gives false.
                bool enabledPopBatchRun = curScenarioCount > 1 || (curScenarioCount == 1 && selectedScenarioIsOriginal && selectedScenarioTextNotEmpty);
                // CheckConcurrentForOngoingProcess fills the counters and flags through ref. With
                // no scenarios it is skipped, so every flag stays false.
                if (curScenarioCount > 0)
                {
                    SQLLabMainMidUIRef.CheckConcurrentForOngoingProcess(scenarioIDBeingRewritten, ref rewriteNrsInProgress, ref executionNrsInProgress, ref planNrsInProgress, ref generatingPlans, ref optimizing,
                        ref generatingIndex, ref rewritingAndIndex, ref autoOptimizing, ref executing, ref executingAll, ref executingExceptGenerated, ref generatingBaselines, ref autoOptimizingBaseline,
                        ref rewritingAndGeneratePlans, ref generatingForBatchRun, ref generatingBaselinesAndBatchRun, ref rewritingAndGeneratePlans, ref autoAnalyzing);
                }

                // Plans can be generated when rows are selected in the grid and no scenario is
                // open, or when the open scenario has text.
                bool enabledToGenerateExecutionPlans = (selectedScenario == null && hasSelectedRows) || (selectedScenario != null && selectedScenarioTextNotEmpty);
                
                btnGetPlanforScenarioWithouPlan.Enabled = btnGetPlan.Enabled = enabledToGenerateExecutionPlans && !generatingPlans;
                btnGetPlanCurrent.Enabled = btnGetPlanAll.Enabled = btnGetPlanforScenarioWithouPlan.Enabled;

                // With no selected scenario, execution depends only on whether an execution is
                // already running.
                btnExecuteCurrent.Enabled = btnExecuteSpecialCurrent.Enabled = btnExecute.Enabled = ((selectedScenario != null ? selectedScenarioTextNotEmpty : true) && !executing);

                // Batch runs need text (or no selection), at least one scenario, and no run-all or
                // run-except-generated execution in progress.
                bool ableToBatchAndRewrite = (selectedScenario == null || (selectedScenario != null && selectedScenarioTextNotEmpty)) && curScenarioCount > 0 && !executingAll && !executingExceptGenerated;

                btnBatchRunAll.Enabled = ableToBatchAndRewrite;
                btnBatchRunSelected.Enabled = enabledToGenerateExecutionPlans && !executingAll && !executingExceptGenerated;
                // ScenarioList is copied into a List so that Exists can be used. The non-tested
                // run also needs at least one scenario whose CanResumeExecute returns true.
                btnBatchRunNonTested.Enabled = ableToBatchAndRewrite && new List<Scenario>((IEnumerable<Scenario>)FCurrentSession.ScenarioList).Exists(x => x.CanResumeExecute());
                btnBatchRunAuto.Enabled = ableToBatchAndRewrite;
                btnCreateUserDefined.Enabled = selectedScenarioTextNotEmpty;
                // Deploying a baseline needs text, and either PlanExplorer mode or Baseline mode
                // with an Original or Baseline scenario selected.
                btnDeployBaseline.Enabled = selectedScenarioTextNotEmpty && (FCurrentSession.Mode == LabMode.PlanExplorer || (FCurrentSession.Mode == LabMode.Baseline && (selectedScenarioType == TScenarioType.Original || selectedScenarioType == TScenarioType.Baseline)));
                btnMenuDeployPlan.Enabled = selectedScenarioTextNotEmpty && FCurrentSession.Mode == LabMode.PlanExplorer && (selectedScenarioType == TScenarioType.Original || selectedScenarioType == TScenarioType.PlanExplorerPlan);
                btnApplyOutlineHints.Enabled = selectedScenarioTextNotEmpty && FCurrentSession.Mode == LabMode.PlanExplorer;
                // Needs more than one scenario and a selected type that is neither Original nor
                // Index. With no selection the type is NotAssigned, which passes the type test.
                btnAddToSQLTranslator.Enabled = curScenarioCount > 1 && (selectedScenarioType != TScenarioType.Original && !(selectedScenarioType == TScenarioType.Index));

                // Each generate or optimize action is disabled while a process of its own kind is
                // running, and all of them also need enabledPopBatchRun.
                btnPopOptimizeAndBatch.Enabled = !generatingForBatchRun && enabledPopBatchRun;
                btnPopGenerateBaselineAndBatch.Enabled = !generatingBaselinesAndBatchRun && enabledPopBatchRun;
                btnPopOptimize.Enabled = btnOptimize.Enabled = !optimizing && enabledPopBatchRun;
                btnPopGenerateBaseline.Enabled = btnGenerateBaseline.Enabled = !generatingBaselines && enabledPopBatchRun;
                btnOptimizeAndIndex.Enabled = !rewritingAndIndex && enabledPopBatchRun;
                btnPopUserIndex.Enabled = btnPopGenIndex.Enabled = btnGenerateVirtualIndex.Enabled = !generatingIndex && enabledPopBatchRun;
                btnAutoOptimize.Enabled = !autoOptimizing && enabledPopBatchRun;
                btnAutoOptimizeBaseline.Enabled = !autoOptimizingBaseline && enabledPopBatchRun;
                btnPlanExpAutoAnalyze.Enabled = !autoAnalyzing && enabledPopBatchRun;
                btnAutoOptimize.Enabled = !autoOptimizing && enabledPopBatchRun;
                // Changing the connection is allowed only while none of the listed processes is
                // running.
                SQLLabMainMidUIRef.AllowSetConnection(!(autoOptimizing || executingAll || executingExceptGenerated || executing ||
                    generatingPlans || generatingIndex || optimizing || rewritingAndIndex || 
                    generatingBaselines || autoOptimizingBaseline || generatingForBatchRun || generatingBaselinesAndBatchRun));
                // Copies the menu states just computed to the matching buttons of the scenario
                // mode panel, so these lines must follow the assignments above.
                ucScenarioMode.EnabledButton(ScenarioExplorerAction.BatchRun, btnBatchRunAuto.Enabled);
                ucScenarioMode.EnabledButton(ScenarioExplorerAction.Optimize, btnOptimize.Enabled);
                ucScenarioMode.EnabledButton(ScenarioExplorerAction.Index, btnGenerateVirtualIndex.Enabled);
                ucScenarioMode.EnabledButton(ScenarioExplorerAction.AutoOptimize, btnAutoOptimize.Enabled);
                ucScenarioMode.EnabledButton(ScenarioExplorerAction.UserDefined, btnCreateUserDefined.Enabled);
                ucScenarioMode.EnabledButton(ScenarioExplorerAction.GenBaseline, btnGenerateBaseline.Enabled);
                ucScenarioMode.EnabledButton(ScenarioExplorerAction.AutoBaseline, btnAutoOptimizeBaseline.Enabled);

                // Abort-execute follows ucScenarioMode's own check. Abort-selected needs grid
                // rows, at least one of which is abortable.
                btnAbortExecute.Enabled = ucScenarioMode.CanAbortCurrentlyExecutingSQL();
                btnAbortSelected.Enabled = hasSelectedRows && IsAnySelectedScenarioAbortable();
                btnFormatSQL.Enabled = selectedScenarioTextNotEmpty && !ucSQLTextScenario.EditorReadOnly;
                btnAlterSession.Enabled = btnExecute.Enabled;
                // Deploy outline needs text, no index references, and an engine-generated,
                // user-defined or baseline scenario type as reported by the editor.
                btnDeployOutline.Enabled = selectedScenarioTextNotEmpty && !selectedScenarioHasIndex && (ucSQLTextScenario.SelectedScenarioType == TScenarioType.EngGenerated || ucSQLTextScenario.SelectedScenarioType == TScenarioType.UserDefined || ucSQLTextScenario.SelectedScenarioType == TScenarioType.Baseline);
                btnRunResult.Enabled = selectedScenarioTextNotEmpty && !executingAll && !executingExceptGenerated && !executing && !autoOptimizing && !autoOptimizingBaseline;
                // The clear and keep commands need either text in the editor or more than one
                // scenario.
                bool ableToClearOrKeepScenario = selectedScenarioTextNotEmpty || curScenarioCount > 1;
                btnClearOptResults.Enabled = ableToClearOrKeepScenario;
                btnKeepOriginalSce.Enabled = ableToClearOrKeepScenario;
                btnClearOriginalSce.Enabled = ableToClearOrKeepScenario;
                btnClearOptResults.Enabled = ableToClearOrKeepScenario;
                // The editor refreshes its own actions first, and btnOpen then reads the
                // OpenEnabled value that this refresh produces.
                ucSQLTextScenario.UpdateActions(aTuningSession);
                btnOpen.Enabled = ucSQLTextScenario.OpenEnabled;

                // The schema control gets the session's profile only when it is non-empty and
                // differs from the one already set.
                if (aTuningSession.ConnectionProfile != string.Empty && ucSchema.ConnectionProfile != aTuningSession.ConnectionProfile)
                {
                    ucSchema.ConnectionProfile = aTuningSession.ConnectionProfile;
                }
                
                if (aTuningSession.ConnectionProfile != string.Empty)
                {
                    ucSQLTextScenario.SetConnection(aTuningSession.ConnectionProfile);
                }

                FSQLLabMainMidUIRef.UpdateProgressBar();

                // Tells whether an abort-all is already pending for this session. When it is, most
                // branches below do not enable the abort button again.
                bool AlreadyAbortedOrCancelled = LabCommon.AlreadyAbortingAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, 0, ConcurrentAction.AbortAll);
                // Sets up the abort button for each mode; btnAbortAuto stays hidden in
                // PlanExplorer.
                switch (FCurrentSession.Mode)
                {
                // The first matching running process decides the caption, hint and icon of the
                // abort button. A test run counts only when executions outnumber rewrites: 3
                // executions and 3 rewrites give 0, so that branch is skipped. The test-run branch
                // does not check the pending abort-all.
                case LabMode.Baseline:
                {
                    btnAbortAuto.Caption = rcLabSQLDetail.AbortGeneratePlans;
                    btnAbortAuto.ImageIndex = 34;
                    if (executingAll && (executionNrsInProgress - rewriteNrsInProgress) > 0)
                    {
                        btnAbortAuto.Enabled = true;
                        btnAbortAuto.Hint = btnAbortAuto.Caption = rcLabSQLDetail.AbortTestRun;
                        btnAbortAuto.ImageIndex = 35;
                    }
                    else if (optimizing && !AlreadyAbortedOrCancelled)
                    {
                        btnAbortAuto.Enabled = true;
                        btnAbortAuto.Hint = btnAbortAuto.Caption = rcLabSQLDetail.AbortRewrite;
                        btnAbortAuto.ImageIndex = 73;
                    }
                    else if (generatingBaselines && !AlreadyAbortedOrCancelled)
                    {
                        btnAbortAuto.Enabled = true;
                        btnAbortAuto.Hint = btnAbortAuto.Caption = rcLabSQLDetail.AbortGeneratePlans;
                        btnAbortAuto.ImageIndex = 73;
                    }
                    else if (generatingIndex && !AlreadyAbortedOrCancelled)
                    {
                        btnAbortAuto.Enabled = true;
                        btnAbortAuto.Hint = btnAbortAuto.Caption = rcLabSQLDetail.AbortIndex;
                        btnAbortAuto.ImageIndex = 74;
                    }
                    else if (rewritingAndIndex && !AlreadyAbortedOrCancelled)
                    {
                        btnAbortAuto.Enabled = true;
                        btnAbortAuto.Hint = btnAbortAuto.Caption = rcLabSQLDetail.AbortRewriteAndIndex;
                        btnAbortAuto.ImageIndex = 75;
                    }
                    else if (generatingForBatchRun && !AlreadyAbortedOrCancelled)
                    {
                        btnAbortAuto.Enabled = true;
                        btnAbortAuto.Hint = btnAbortAuto.Caption = rcLabSQLDetail.AbortRewriteAndTestRun;
                        btnAbortAuto.ImageIndex = 73;
                    }
                    else if (generatingBaselinesAndBatchRun && !AlreadyAbortedOrCancelled)
                    {
                        btnAbortAuto.Enabled = true;
                        btnAbortAuto.Hint = btnAbortAuto.Caption = rcLabSQLDetail.AbortGeneratePlansAndTestRun;
                        btnAbortAuto.ImageIndex = 73;
                    }
                    else if (FCurrentSession.GetScenarioById(0) != null && autoOptimizing && !AlreadyAbortedOrCancelled)
                    {
                        btnAbortAuto.Enabled = true;
                        btnAbortAuto.Caption = rcLabSQLDetail.AbortOptimize;
                        btnAbortAuto.ImageIndex = 34;
                    }
                    else if (FCurrentSession.GetScenarioById(0) != null && autoOptimizingBaseline && !AlreadyAbortedOrCancelled)
                    {
                        btnAbortAuto.Enabled = true;
                        btnAbortAuto.Caption = rcLabSQLDetail.AbortOptimizeUsingPlanControl;
                        btnAbortAuto.ImageIndex = 34;
                    }
                    else
                    {
                        // With nothing running the button is disabled, gets a generic hint, and
                        // keeps the AbortGeneratePlans caption set above.
                        btnAbortAuto.Enabled = false;
                        btnAbortAuto.Hint = rcLabSQLDetail.AbortCurrentRunningProcess;
                    }
                    break;
                }

                // Tuning mode uses one Stop button, enabled when any condition holds. For plans, 2
                // plans in progress and 1 rewrite give 1 > 0, so the button is enabled.
                case LabMode.Tuning:
                {
                    btnAbortAuto.Caption = rcLabSQLDetail.Stop;
                    btnAbortAuto.Hint = rcLabSQLDetail.StopAllRunningProcesses;
                    if ((executingAll && (executionNrsInProgress - rewriteNrsInProgress) > 0) ||
                        (optimizing && !AlreadyAbortedOrCancelled) ||
                        (generatingBaselines && !AlreadyAbortedOrCancelled) ||
                        (generatingIndex && !AlreadyAbortedOrCancelled) ||
                        (rewritingAndIndex && !AlreadyAbortedOrCancelled) ||
                        (generatingForBatchRun && !AlreadyAbortedOrCancelled) ||
                        (generatingBaselinesAndBatchRun && !AlreadyAbortedOrCancelled) ||
                        (generatingPlans && planNrsInProgress - rewriteNrsInProgress > 0) ||
                        (FCurrentSession.GetScenarioById(0) != null && autoOptimizing && !AlreadyAbortedOrCancelled) ||
                        (FCurrentSession.GetScenarioById(0) != null && autoOptimizingBaseline && !AlreadyAbortedOrCancelled) ||
                        (btnAbortExecute.Enabled))
                    {
                        btnAbortAuto.Enabled = true;
                    }
                    else
                    {
                        btnAbortAuto.Enabled = false;
                    }
                    // The plan explorer abort copies the Stop state, and is also enabled while
                    // auto-analysis runs and no abort-all is pending.
                    btnPlanExpAbort.Enabled = btnAbortAuto.Enabled;
                    if (FCurrentSession.GetScenarioById(0) != null && autoAnalyzing && !AlreadyAbortedOrCancelled)
                    {
                        btnPlanExpAbort.Enabled = true;
                    }
                    break;
                }

                // PlanExplorer only sets its own abort button; btnAbortAuto keeps whatever state
                // it already had.
                case LabMode.PlanExplorer:
                {
                    btnPlanExpAbort.Enabled = FCurrentSession.GetScenarioById(0) != null && autoAnalyzing && !AlreadyAbortedOrCancelled;
                    break;
                }

                default:
                    break;
                };
             
                // The BMF menu item needs BMF installed, rows selected in the grid and the
                // plan-generation conditions met; otherwise it is disabled.
                if (_BMFInstalled)
                {
                    if (hasSelectedRows && enabledToGenerateExecutionPlans)
                    {
                        btnMenuBMFCurrent.Enabled = true;
                    }
                    else
                    {
                        btnMenuBMFCurrent.Enabled = false;
                    }
                }
                else
                {
                    btnMenuBMFCurrent.Enabled = false;
                }
                btnIndexImpactAnalysis.Enabled = selectedScenarioTextNotEmpty && selectedScenarioHasIndex;
                // Accept needs text and a WithReturnHandle that is neither empty nor the string
                // "False".
                btnAccept.Enabled = selectedScenarioTextNotEmpty && !FCurrentSession.WithReturnHandle.Equals(string.Empty) && !FCurrentSession.WithReturnHandle.Equals("False");
                btnDeleteSelected.Enabled = hasSelectedRows;
                // Choosing the best alternative needs a session opened from the SQLAdvisor module
                // and a selected scenario type other than Original.
                btnSetBestAltForOptQ.Enabled = FCurrentSession.FromProductModule == TBaseCommon.ProductModule.SQLAdvisor && selectedScenarioType != TScenarioType.Original;

                // Submenus are evaluated last, because BarSubItemEndisable reads the Enabled
                // values set above.
                BarSubItemEndisable(subItemPlan);
                BarSubItemEndisable(subItemRewrite);
                BarSubItemEndisable(subItemBaseline);
                BarSubItemEndisable(subItemIndex);
                BarSubItemEndisable(subItemBatchRun);
                BarSubItemEndisable(subItemExecute);
                ucScenarioMode.UpdateShowAltervativeText();
                // Scenario names can be edited only when no restart-lab process is found for this
                // session.
                ScenarioExplorerGrid.CanEditName = ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRestartLab) == ConcurrentSearchingRtn.NotFound;
                ScenarioExplorerGrid.Endisable();
                ucScenarioMode.Resume();
            }
        }

        
        /// <summary>
        /// A submenu is enabled when at least one linked item is enabled; the loop returns at the
        /// first one found. A submenu whose items are all disabled, or that has no links, is
        /// disabled.
        /// </summary>
        private void BarSubItemEndisable(BarSubItem bsi)
        {
            foreach (LinkPersistInfo item in bsi.LinksPersistInfo)
            {
                if (item.Item.Enabled)
                {
                    bsi.Enabled = true;
                    return;
                }
            }
            bsi.Enabled = false;
        }
        #endregion



        
        #region UpdateProgressMsg
        /// <summary>
        /// The progress percentage goes to the scenario mode panel between the begin and end
        /// layout-update calls, so a saved layout can be applied when the session differs.
        /// </summary>
        private void UpdateProgressMsg(TuningSession aTunLab)
        {
            BeginScenarioModeXMLUpdate(aTunLab);
            ucScenarioMode.UpdateProgress(aTunLab.ProgressPercentage);
            EndScenarioModeXMLUpdate(aTunLab);
        }
        #endregion

        #region BeginScenarioModeXMLUpdate
        /// <summary>
        /// The flag is set when the session is not the current one. Nothing here clears it, so a
        /// flag left true by an earlier call also leads to a reload.
        /// </summary>
        private void BeginScenarioModeXMLUpdate(TuningSession aTune)
        {
            if (aTune.SessionID != FCurrentSession.SessionID)
            {
                FIsScenarioModeXMLUpdate = true;
            }

            if (FIsScenarioModeXMLUpdate)
            {
                // The store key is built from the session ID, the control name and StateLayout.
                // Adding string.Empty turns a null stored value into an empty string before it is
                // passed to BeginUpdateStateLayout.
                string stateLayoutKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[] { aTune.SessionID, ucScenarioMode.Name, UIMember.StateLayout }).ToString();
                string stateLayout = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, stateLayoutKey) + string.Empty;
                ucScenarioMode.BeginUpdateStateLayout(stateLayout);
            }
        }
        #endregion
        #endregion
    }
}
