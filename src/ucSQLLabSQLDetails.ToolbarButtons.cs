/*
 * Restores and saves the layout of the tuning lab's SQL detail view and routes its toolbar
 * commands. Layout storage is keyed by the current session's lab mode. Plan Explorer, Baseline and
 * the remaining modes each load and save their dock arrangement and main toolbar under separate
 * names, while the grid, schema, plan and statistics panes handle their own layouts. Almost every
 * toolbar click handler comes down to a call to Action_OnGrid with an action and a focused,
 * selected or all scope. The AutoStart methods first register work for a cloned session in the
 * concurrency registry; only when that succeeds do they update the displayed session's
 * scenario-mode state and pass the work to CallMain.
 */
using ActiproSoftware.Products.SyntaxEditor;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.SearchControls;
using Quest.Tuning.Common.SearchControls.LocalSchemas;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.Properties;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common.Foundation;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Load Layout here
        /// </summary>
        /// <param name="AScope"></param>
        internal void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            // The All scope reloads every pane's layout, while LabModeRelatedOnly reloads only the
            // mode-keyed dock and toolbar layouts. Any other scope changes no layout but still
            // reaches the title refresh after the switch.
            switch (aScope)
            {
                case TLabSaveLoadLayoutScope.All:
                    // Layout and painting are suspended for the whole reload so the view does not
                    // redraw or re-arrange once per restored setting. Each suspend here is matched
                    // by a resume further down, and a missing resume would leave that control
                    // frozen.
                    TCommon.SuspendLayoutCascade(this);
                    ucPlan.BeginUpdate();

                    // Suspends each tool window and then each of its direct child controls, from
                    // the top down.
                    for (int i = 0; i < dockManager1.ToolWindows.Count; i++)
                    {
                        dockManager1.ToolWindows[i].SuspendPainting();
                        dockManager1.ToolWindows[i].SuspendLayout();

                        for (int j = 0; j < dockManager1.ToolWindows[i].Controls.Count; j++)
                        {
                            dockManager1.ToolWindows[i].Controls[j].SuspendLayout();
                        }
                    }

                    // Pane layouts are restored before the dock layout, while every tool window is
                    // still suspended.
                    LoadGridLayout();

                    ucSchema.LoadLayout();
                    LoadPlanLayout();
                    ucScenarioStatisticsTreeList1.LoadLayout();

                    // Without a session the lab mode is unknown, so the dock and toolbar layouts
                    // are left as they are, although the pane layouts above have already loaded.
                    if (FCurrentSession != null)
                    {
                        // Each mode reads its own stored layout names, and Optimize shares the
                        // plain names with any mode other than Plan Explorer and Baseline. For
                        // example, a Baseline session reads QueueTuningSQLDetailDock_Baseline and
                        // QueueTuningSQLDetailMainBar_Baseline.
                        switch (FCurrentSession.Mode)
                        {
                            case LabMode.PlanExplorer:
                                SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, QueueTuningSQLDetailDock_PlanExplorer);
                                SaveLoadLayout.LoadBarManager(TOracleCommon.rsLayoutsRM, barMainTools, QueueTuningSQLDetailMainBar_PlanExplorer);
                                break;
                            case LabMode.Baseline:
                                SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, QueueTuningSQLDetailDock_Baseline);
                                SaveLoadLayout.LoadBarManager(TOracleCommon.rsLayoutsRM, barMainTools, QueueTuningSQLDetailMainBar_Baseline);
                                break;
                            default:
                                SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, QueueTuningSQLDetailDock);
                                SaveLoadLayout.LoadBarManager(TOracleCommon.rsLayoutsRM, barMainTools, QueueTuningSQLDetailMainBar);
                                break;
                        }

                        // A loaded toolbar layout can change how the Get Plan button is painted,
                        // so the show-caption toggle is brought back in line with it.
                        TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaptionMain, btnGetPlan);
                    }

                    // Resumes in the reverse order of the suspension above, with children before
                    // their tool window and the last window first, so each parent resumes only
                    // after its children.
                    for (int i = dockManager1.ToolWindows.Count - 1; i >= 0; i--)
                    {
                        for (int j = dockManager1.ToolWindows[i].Controls.Count - 1; j >= 0; j--)
                        {
                            dockManager1.ToolWindows[i].Controls[j].ResumeLayout();
                        }
                        dockManager1.ToolWindows[i].ResumeLayout();
                        dockManager1.ToolWindows[i].ResumePainting();
                    }

                    // EndUpdate pairs with the BeginUpdate at the start of this case, and the
                    // cascade resume pairs with the cascade suspend.
                    ucPlan.EndUpdate();
                    TCommon.ResumeLayoutCascade(this);
                    break;
                // Only the mode-keyed dock and bar layouts are reloaded here. The grid, schema,
                // plan and statistics layouts stay as they are, and tool windows are not suspended
                // one by one.
                case TLabSaveLoadLayoutScope.LabModeRelatedOnly:
                    TCommon.SuspendLayoutCascade(this);
                    if (FCurrentSession != null)
                    {
                        switch (FCurrentSession.Mode)
                        {
                            case LabMode.PlanExplorer:
                                SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, QueueTuningSQLDetailDock_PlanExplorer);
                                SaveLoadLayout.LoadBarManager(TOracleCommon.rsLayoutsRM, barMainTools, QueueTuningSQLDetailMainBar_PlanExplorer);
                                break;
                            case LabMode.Baseline:
                                SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, QueueTuningSQLDetailDock_Baseline);
                                SaveLoadLayout.LoadBarManager(TOracleCommon.rsLayoutsRM, barMainTools, QueueTuningSQLDetailMainBar_Baseline);
                                break;
                            default:
                                SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, QueueTuningSQLDetailDock);
                                SaveLoadLayout.LoadBarManager(TOracleCommon.rsLayoutsRM, barMainTools, QueueTuningSQLDetailMainBar);
                                break;
                        }

                        // Unlike the All case, the caption state is read from the Get Plan
                        // button's first toolbar link rather than from the item itself.
                        TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaptionMain, btnGetPlan.Links[0]);

                        // Reads the link's paint style before the clicks below, which may change
                        // it.
                        bool lLinkCaptionGlyph = btnGetPlan.Links[0].PaintStyle == BarItemPaintStyle.CaptionGlyph;
                        // Each pair of clicks toggles the show-caption button twice and leaves it
                        // where it started, while its click handling still runs twice. The first
                        // pair runs when the item's paint style is Standard and the second when
                        // the link showed caption and glyph, so both pairs can run, giving four
                        // clicks.
                        if (btnGetPlan.PaintStyle == BarItemPaintStyle.Standard)
                        {
                            btnShowCaptionMain.PerformClick(); btnShowCaptionMain.PerformClick();
                        }
                        if (lLinkCaptionGlyph)
                        {
                            btnShowCaptionMain.PerformClick(); btnShowCaptionMain.PerformClick();
                        }
                    }
                    // Matches the cascade suspend at the start of this case and runs whether or
                    // not a session is present.
                    TCommon.ResumeLayoutCascade(this);
                    break;
                default: //nothing
                    break;
            }

            //to refresh tool window title bar's title text
            if (FCurrentSession != null)
            {
                // Baseline titles the windows with the original SQL and plans, Plan Explorer with
                // the SQL text and plans, and every other mode with alternative details and
                // alternatives. This runs after every scope, including one that loads nothing.
                switch (FCurrentSession.Mode)
                {
                    case LabMode.Baseline:
                        tlwSQLText.Text = rcLabSQLDetail.OriginalSQL;
                        tlwScenarioExplorer.Text = rcLabSQLDetail.Plans;
                        break;
                    case LabMode.PlanExplorer:
                        tlwSQLText.Text = rcLabSQLDetail.SQLText;
                        tlwScenarioExplorer.Text = rcLabSQLDetail.Plans;
                        break;
                    default:
                        tlwSQLText.Text = rcLabSQLDetail.AlternativeDetails;
                        tlwScenarioExplorer.Text = rcLabSQLDetail.Alternatives;
                        break;
                }

                // The bind variables window title is the same in every mode.
                tlwBindVars.Text = rcLabSQLDetail.BindVariables;
            }

        } //LoadLayout

        /// <summary>
        /// Save Layout here
        /// </summary>
        /// <param name="AScope"></param>
        internal void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            // Mirrors LoadLayout: All saves every pane's layout, while LabModeRelatedOnly saves
            // only the mode-keyed dock and toolbar layouts.
            switch (aScope)
            {
                case TLabSaveLoadLayoutScope.All:
                    // The grid layout is saved even without a session, since only the mode-keyed
                    // layouts need one.
                    SaveGridLayout();
                    if (FCurrentSession != null)
                    {
                        // Saves to the same names LoadLayout reads for each mode. Only Optimize
                        // saves to the plain names, and a mode outside the three listed saves no
                        // dock or bar layout.
                        switch (FCurrentSession.Mode)
                        {
                            case LabMode.Baseline:
                                SaveLoadLayout.SaveBarManager(barMainTools, QueueTuningSQLDetailMainBar_Baseline);
                                SaveLoadLayout.SaveDockManager(dockManager1, QueueTuningSQLDetailDock_Baseline);
                                break;
                            case LabMode.PlanExplorer:
                                SaveLoadLayout.SaveBarManager(barMainTools, QueueTuningSQLDetailMainBar_PlanExplorer);
                                SaveLoadLayout.SaveDockManager(dockManager1, QueueTuningSQLDetailDock_PlanExplorer);
                                break;
                            case LabMode.Optimize:
                                SaveLoadLayout.SaveBarManager(barMainTools, QueueTuningSQLDetailMainBar);
                                SaveLoadLayout.SaveDockManager(dockManager1, QueueTuningSQLDetailDock);
                                break;
                            default:
                                break;
                        }
                    }
                    ucSchema.SaveLayout();
                    // The plan layout is saved under the plan type the plan pane currently shows.
                    SavePlanLayout(ucPlan.CurrentPlanType);
                    ucScenarioStatisticsTreeList1.SaveLayout();
                    break;
                case TLabSaveLoadLayoutScope.LabModeRelatedOnly:
                    if (FCurrentSession != null)
                    {
                        switch (FCurrentSession.Mode)
                        {
                            case LabMode.Baseline:
                                SaveLoadLayout.SaveBarManager(barMainTools, QueueTuningSQLDetailMainBar_Baseline);
                                SaveLoadLayout.SaveDockManager(dockManager1, QueueTuningSQLDetailDock_Baseline);
                                break;
                            case LabMode.PlanExplorer:
                                SaveLoadLayout.SaveBarManager(barMainTools, QueueTuningSQLDetailMainBar_PlanExplorer);
                                SaveLoadLayout.SaveDockManager(dockManager1, QueueTuningSQLDetailDock_PlanExplorer);
                                break;
                            case LabMode.Optimize:
                                SaveLoadLayout.SaveBarManager(barMainTools, QueueTuningSQLDetailMainBar);
                                SaveLoadLayout.SaveDockManager(dockManager1, QueueTuningSQLDetailDock);
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default: //nothing
                    break;
            }
        } //SaveLayout

        /// <summary>
        /// This method is static, so the stored layouts can be cleared without an instance of the
        /// view. It deletes this view's named layouts and asks the schema, plan, statistics and
        /// outline components to reset theirs, so later loads cannot read the deleted settings.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            SaveLoadLayout.DeleteLayout(QueueTuningSQLDetailMainBar);
            SaveLoadLayout.DeleteLayout(QueueTuningSQLDetailGrid);
            SaveLoadLayout.DeleteLayout(QueueTuningSQLDetailGrid_PlanExplorer);
            SaveLoadLayout.DeleteLayout(QueueTuningSQLDetailGridExaData);
            SaveLoadLayout.DeleteLayout(QueueTuningSQLDetailGridExaData_PlanExplorer);
            SaveLoadLayout.DeleteLayout(QueueTuningSQLDetailSubBar);
            SaveLoadLayout.DeleteLayout(QueueTuningSQLDetailDock);
            SaveLoadLayout.DeleteLayout(QueueTuningSQLDetailDock_Baseline);
            SaveLoadLayout.DeleteLayout(QueuefrmAddSQLToTranslator_NoTranslatedSQL);
            SaveLoadLayout.DeleteLayout(QueuefrmAddSQLToTranslator_WithTranslatedSQL);

            // Schema layouts are reset by their Queue and TuningLab scope rather than by a name
            // belonging to this view.
            ucSchemaInfo.ResetDefaultLayout(TOracleCommon.Layouts.Queue, TOracleCommon.TLayoutsSubName.TuningLab);

            // Both plan layout names used by this view are reset.
            ucExplainPlan.ResetDefaultLayout(QueueTuningSQLDetailPlan);
            ucExplainPlan.ResetDefaultLayout(QueueTuningSQLDetailPlan_SGA);
            ucScenarioStatisticsTreeList.ResetDefaultLayout();
            frmDeployOutline.ResetDefaultLayout();
        }

        /// <summary>
        /// 1. Action group for button command such as Auto, Optimize ,etc...
        /// 2. No parameter required
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOptimize_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This handler and the ones after it map a button to an action and a scope, where the
            // scope names which scenarios in the explorer grid the action covers.
            Action_OnGrid(TAction.Optimize, TActionScope.Focused);
        }

        private void btnAutoOptimizeBaseline_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AutoBaseline, TActionScope.Focused);
        }

        private void btnAutoAnalyze_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.ExplorePlan, TActionScope.Focused);
        }

        private void btnAutoOptimize_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AutoOptimize, TActionScope.Focused);
        }

        private void btnBatchRunSelected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.BatchRun, TActionScope.Selected);
        }

        private void btnBatchRunAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.BatchRun, TActionScope.All);
        }

        private void btnBatchRunAuto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // In Optimize mode the automatic batch run goes through the non-tested handler with
            // the focused scope, and in every other mode it runs over all scenarios.
            if (FCurrentSession.Mode == LabMode.Optimize)
            {
                btnBatchRunNonTested_ItemClick(sender, e); 
            }
            else
            {
                btnBatchRunAll_ItemClick(sender, e); 
            }
        }

        private void btnBatchRunNonTested_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.BatchRun, TActionScope.Focused);
        }

        void ProcessExecuteCurrent()
        {
            // Execute always uses the selected scope, and each caller decides whether more than
            // one selected row is allowed.
            Action_OnGrid(TAction.Execute, TActionScope.Selected);
        }

        private void btnExecute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Execution goes ahead only when WarningSingleOnly, asked with the SelectionMade
            // warning type, returns false. btnExecuteCurrent runs the same work without this
            // check.
            if (!GridMultiSelectBehavior.WarningSingleOnly(ScenarioExplorerGrid.ScenarioExplorerGridView, GridMultiSelectBehavior.WarningType.SelectionMade))
            {
                ProcessExecuteCurrent();
            }
        }

        private void btnExecuteCurrent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ProcessExecuteCurrent();
        }

        private void btnExecuteSpecialCurrent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same single-selection gate as btnExecute, here in front of the special execute
            // action.
            if (!GridMultiSelectBehavior.WarningSingleOnly(ScenarioExplorerGrid.ScenarioExplorerGridView, GridMultiSelectBehavior.WarningType.SelectionMade))
            {
                Action_OnGrid(TAction.ExecuteSpecial, TActionScope.Selected);
            }
        }

        private void btnPopUserIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // BeginInvoke queues the work on the UI thread to run after this click handler
            // returns, not inside it. The index tab of the SQL text pane opens only when
            // Action_OnGrid returns a non-null result.
            BeginInvoke(new MethodInvoker(() =>
            {
                if (Action_OnGrid(TAction.CreateUserDefined, TActionScope.Focused) != null)
                {
                    ucSQLTextScenario.ShowIndexTab();
                }
            }));
        }

        private void btnPopGenIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The popup item and the toolbar button below both generate virtual indexes for the
            // focused scenario.
            Action_OnGrid(TAction.GenerateVirtualIndex, TActionScope.Focused);
        }

        private void btnGenerateVirtualIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.GenerateVirtualIndex, TActionScope.Focused);
        }

        private void btnOptimizeAndIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.OptimizeAndIndex, TActionScope.Focused);
        }

        private void btnAbortAuto_ItemClick(object sender, ItemClickEventArgs e)
        {
            // In Optimize mode every kind of running work is handled by one pause of the whole
            // session, which happens when any check below is true. The || chain stops at the first
            // true check.
            if (FCurrentSession.Mode == LabMode.Optimize)
            {
                if (IsSessionBatchOrdering() || IsAutoOptimizingAbortable() || IsAutoBaseliningAbortable() ||
                    IsAutoAnalyzingAbortable() || IsSessionBatchExecuting() || IsRewriting() || IsBaselining() ||
                    IsIndexing() || IsRewritingAndIndexing() || IsExecuting() || IsPlanning())
                {
                    Action_OnGrid(TAction.PauseSession, TActionScope.All);
                }
            }
            else
            {
                // Outside Optimize mode, the first matching check in this order picks one specific
                // abort, so a batch ordering run wins over auto-optimize, which wins over
                // auto-baseline, and so on. A batch execution, or no match at all, falls back to
                // aborting every scenario's request.
                if (IsSessionBatchOrdering())
                {
                    Action_OnGrid(TAction.AbortBatchRunAuto, TActionScope.All);
                }
                else if (IsAutoOptimizingAbortable())
                {
                    Action_OnGrid(TAction.AbortAutoOptimize, TActionScope.All);
                }
                else if (IsAutoBaseliningAbortable())
                {
                    Action_OnGrid(TAction.AbortAutoBaseline, TActionScope.All);
                }
                else if (IsAutoAnalyzingAbortable())
                {
                    Action_OnGrid(TAction.AbortAutoAnalyzing, TActionScope.All);
                }
                else if (IsSessionBatchExecuting())
                {
                    btnAbortAll_ItemClick(sender, e);
                }
                else if(IsRewriting())
                {
                    Action_OnGrid(TAction.AbortOptimize, TActionScope.All);
                }
                else if(IsBaselining())
                {
                    Action_OnGrid(TAction.AbortBaseline, TActionScope.All);
                }
                else if (IsIndexing())
                {
                    Action_OnGrid(TAction.AbortIndex, TActionScope.All);
                }
                else if (IsRewritingAndIndexing())
                {
                    Action_OnGrid(TAction.AbortOptimizeAndIndex, TActionScope.All);
                }
                else
                {
                    btnAbortAll_ItemClick(sender, e);
                }
            }
        }

        private bool IsPlanning()
        {
            // Asks ConcurrentNoHit about the planning task for the current session's key, and any
            // non-zero result read as an int counts as planning in progress.
            return ((int)ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckPlanning) != 0);
        }

        private bool IsExecuting()
        {
            // A non-null CurrentlyExecutingSQL is taken to mean a scenario is executing.
            return ucScenarioMode.CurrentlyExecutingSQL != null;
        }

        private void btnOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            ucSQLTextScenario.ShowDialogForOpen();
        }

        private void btnAbortExecute_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The explicit list holds only the currently executing scenario, so the abort targets
            // that scenario and not the grid's focused row.
            Action_OnGrid(TAction.AbortRequest, TActionScope.Focused, new List<Scenario>() { ucScenarioMode.CurrentlyExecutingSQL });
        }

        private void btnAbortAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AbortRequest, TActionScope.All);
        }

        private void btnAbortSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AbortRequest, TActionScope.Selected);
        }

        private void dockManager1_ToolWindowDragged(object sender, EventArgs e)
        {
            // The event follows the user's drag of a tool window by its title bar. The explorer is
            // refreshed when it, or a window sharing its container, has the focus; the focused
            // tool window is null when no tool window holds the focus.
            if (dockManager1.FocusedToolWindow == tlwScenarioExplorer || dockManager1.FocusedToolWindow != null &&
                ((TabbedMdiWindow)dockManager1.FocusedToolWindow).TabbedMdiContainer == ((TabbedMdiWindow)tlwScenarioExplorer).TabbedMdiContainer)
            {
                ucScenarioMode.RefreshUI();
            }
        }

        public void ScenarioModeRefreshUI()
        {
            // Public entry point that lets code outside this control refresh the scenario mode
            // pane.
            ucScenarioMode.RefreshUI();
        }

        private void dockManager1_AutoHideToolWindowHiding(object sender, TabbedMdiWindowEventArgs e)
        {
            // Same test as the drag handler, applied to the window being auto-hidden: the explorer
            // itself or any window in its container triggers a refresh.
            if (e.TabbedMdiWindow == tlwScenarioExplorer ||
                e.TabbedMdiWindow.TabbedMdiContainer == ((TabbedMdiWindow)tlwScenarioExplorer).TabbedMdiContainer)
            {
                ucScenarioMode.RefreshUI();
            }
        }

        internal void AutoStartGetPlan(TuningSession aSession)
        {
            if (aSession != null)
            {
                // Work is keyed on a clone of the session whose scenario is a new Scenario(0), so
                // the session passed in is not the object registered.
                TuningSession lTuningSession = aSession.CloneWithoutScenario(new Scenario(0));
                var lConSearchingObjList = new List<TConcurrentSearchingObj>();
                // ConcurrentAdd registers the GetPlan task under the clone's key, and any result
                // other than NoError stops here with no state change and nothing sent. This key is
                // built from the clone's scenario list, while the indexing and rewrite methods
                // build one key for scenario 0 and wrap it in a list.
                if (ConcurrentAdd(LabCommon.ToKey(lTuningSession, lTuningSession.ScenarioList), TLabProcessing.GetPlan, ref lConSearchingObjList) == ConcurrentSearchingRtn.NoError)
                {
                    // Scenario-mode state is updated only when the session is the one this view
                    // shows, but CallMain runs for any session.
                    if (FCurrentSession.SessionID == aSession.SessionID)
                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                    CallMain(TLabUItoUIActions.Lab_GetPlan, lTuningSession);
                }
            }
        }

        internal void AutoStartIndexing(TuningSession aSession)
        {
            // Unlike AutoStartGetPlan, indexing also requires CheckConnection to pass for the
            // session's connection profile.
            if (aSession != null && CheckConnection(aSession.ConnectionProfile))
            {
                TuningSession lTuningSession = aSession.CloneWithoutScenario(new Scenario(0));
                var lConSearchingObjList = new List<TConcurrentSearchingObj>();
                if (ConcurrentAdd(new List<List<string>> { LabCommon.ToKey(lTuningSession, 0) }, TLabProcessing.IndexGenerate, ref lConSearchingObjList) == ConcurrentSearchingRtn.NoError)
                {
                    if (FCurrentSession.SessionID == aSession.SessionID)
                    {
                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                        // ClearState runs before IndexState is set, so the reset does not wipe the
                        // new started state.
                        ucScenarioMode.ClearState();
                        ucScenarioMode.IndexState = SEIndexState.Started;
                    }
                    CallMain(TLabUItoUIActions.Lab_GenerateVirtualIndex, lTuningSession);
                }
            }
        }

        //#W-775099 Queue - Tweak SQL Workflow Improvement
        internal void AutoStartRewrite(TuningSession aSession)
        {
            if (aSession != null && CheckConnection(aSession.ConnectionProfile))
            {
                TuningSession lTuningSession = aSession.CloneWithoutScenario(new Scenario(0));
                var lConSearchingObjList = new List<TConcurrentSearchingObj>();

                ConcurrentSearchingRtn lRtn;
                // Baseline sessions register a GenBaseline task and every other mode registers an
                // Optimize task. The same mode test later picks the started state and the action
                // sent to CallMain, so all three choices always agree.
                if (lTuningSession.Mode == LabMode.Baseline)
                {
                    lRtn = ConcurrentAdd(new List<List<string>> { LabCommon.ToKey(lTuningSession, 0) }, TLabProcessing.GenBaseline, ref lConSearchingObjList);
                }
                else
                {
                    lRtn = ConcurrentAdd(new List<List<string>> { LabCommon.ToKey(lTuningSession, 0) }, TLabProcessing.Optimize, ref lConSearchingObjList);
                }

                if (lRtn == ConcurrentSearchingRtn.NoError)
                {
                    if (FCurrentSession.SessionID == aSession.SessionID)
                    {
                        ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                        // Earlier state is cleared first, so only the started flag for the chosen
                        // task is set.
                        ucScenarioMode.ClearState();
                        if (lTuningSession.Mode == LabMode.Baseline)
                            ucScenarioMode.GenBaselineState = SEGenBaselineState.Started;
                        else
                            ucScenarioMode.OptimizeState = SEOptimizeState.Started;
                    }

                    if (lTuningSession.Mode == LabMode.Baseline)
                        CallMain(TLabUItoUIActions.Lab_GenBaseline, lTuningSession);
                    else
                        CallMain(TLabUItoUIActions.Lab_Optimize, lTuningSession);
                }
            }
        }
    }
}
