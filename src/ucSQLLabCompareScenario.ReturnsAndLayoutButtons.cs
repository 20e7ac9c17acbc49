/*
 * Routes tuning-session callbacks and user actions into a comparison view that shows two SQL text
 * and plan panes, left and right, next to a scenario explorer grid. Each Return_ handler ignores
 * the reply unless its checks pass. Most of them require that the session ID matches
 * FCurrentSession, that the session has at least one scenario and that the control is shown. They
 * then take the first scenario of the reply and hand it to a Handle_ method for each pane, and
 * that method acts only if the pane currently shows that scenario ID. The rest keeps the layout in
 * step: style radios, the frozen compare rows in the grid, tool-window heights toggled through
 * FCurrentToolWindowStyle, and the split position shared by both panes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;
using System.Collections;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraGrid;
using System.Drawing;
using DevExpress.XtraLayout;
using DevExpress.Data;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Quest.Tuning.Oracle.Common;
using DevExpress.XtraGrid.Views.Grid;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.Preferences;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Gui;
using Quest.Tuning.Common.Foundation;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabCompareScenario : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Event

        #region IsSQLModified

        /// <summary>
        /// Refreshes a pane through Handle_SQLUpdated only when the pane shows this scenario and
        /// the scenario is no longer fetching a plan. Calls for other scenarios, or arriving
        /// mid-fetch, are dropped.
        /// </summary>
        private void Handle_IsSQLModified(ucSQLTextAndPlan aSQLTextAndPLan, Scenario aScenario)
        {
            if (aSQLTextAndPLan.TextEditor.SelectedScenarioID == aScenario.ScenarioID && aScenario.Status != TLabScenarioStatus.GettingPlan)
            {
                Handle_SQLUpdated(aSQLTextAndPLan, aScenario, false);
            }
        }

        #endregion

        #region PlanOutdated

        /// <summary>
        /// Both panes receive the same first scenario of the reply. Each filters by its own
        /// selection, so neither, one or both may update, depending on what each pane shows.
        /// </summary>
        internal void Return_PlanOutdated(TuningSession aSession)
        {
            if (aSession != null && FCurrentSession != null && aSession.SessionID == FCurrentSession.SessionID && aSession.ScenarioList.Count > 0 && IsShown())
            {
                Handle_PlanOutdated(ucSQLTextAndPlan_Left, aSession.ScenarioList[0]);
                Handle_PlanOutdated(ucSQLTextAndPlan_Right, aSession.ScenarioList[0]);
            }
        }

        /// <summary>
        /// Copies the outdated flags of all three plan kinds into the pane's plan view; the
        /// actual-plan flag is read from ExplainPlanFlag. An "other" warning is raised when the
        /// scenario has any same-plan scenarios, or when its flag for that plan kind reports only a
        /// plan difference.
        /// </summary>
        private static void Handle_PlanOutdated(ucSQLTextAndPlan tap, Scenario s)
        {
            if (tap.TextEditor.SelectedScenario != null && tap.TextEditor.SelectedScenarioID == s.ScenarioID)
            {
                tap.Plan.ActualPlanOutdated = LabCommon.IsOutdated(s.ExplainPlanFlag);
                tap.Plan.SGAPlanOutdated = LabCommon.IsOutdated(s.SGAPlanFlag);
                tap.Plan.VirtualPlanOutdated = LabCommon.IsOutdated(s.VirtualPlanFlag);
                tap.Plan.ExplainOtherWarning = TCommon.HasElement(s.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(s.ExplainPlanFlag);
                tap.Plan.SGAOtherWarning = TCommon.HasElement(s.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(s.SGAPlanFlag);
                tap.Plan.VirtualOtherWarning = TCommon.HasElement(s.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(s.VirtualPlanFlag);
                // Runs after all six assignments so the warning panel is rebuilt from the complete
                // set of flags at once.
                tap.Plan.ReloadWarningPanelXML();
            }
        }

        #endregion

        #region GetPlan

        /// <summary>
        /// Handles a finished plan request. It has the same session, scenario-count and visibility
        /// checks as the other Return_ handlers, and the plan type decides which plan is refreshed.
        /// </summary>
        internal void Return_GetPlan(TuningSession tuneLab, TPlanType aPlanType)
        {
            if (tuneLab != null && FCurrentSession != null && tuneLab.SessionID == FCurrentSession.SessionID && tuneLab.ScenarioList.Count > 0 && IsShown())
            {
                Scenario s = tuneLab.ScenarioList[0];

                // The session's copy of the scenario is replaced with the returned one before any
                // pane is touched.
                FCurrentSession.UpdateScenario(s);

                // work around for showing the edited baseline tab.
                if (aPlanType == TPlanType.VirtualPlan && FCurrentSession.Mode == LabMode.Plan)
                {
                    // Scenario ID 0 is the one Return_SessionUpdated treats as the baseline. Its
                    // text is pushed into the baseline editor only when some SQL text exists, so a
                    // reply with no text leaves the editor unchanged.
                    if (s.ScenarioID == 0 && FormattedUnformattedSQLUtil.EitherSQLText(s) != null)
                    {
                        FormattedUnformattedSQLUtil.AssignBothSQLText(ucSQLLabTextEditor_BaselineOriginalSQL.MainSQLEditor, s);
                        ucSQLLabTextEditor_BaselineOriginalSQL.SGASQLText = s.SGAText;
                    }
                }

                // Only VirtualPlan and SGAPlan replies reach the panes. Any other plan type ends
                // after the session update and the baseline step.
                switch (aPlanType)
                {
                    case TPlanType.VirtualPlan:
                        Handle_GetPlan(ucSQLTextAndPlan_Left, s, TPlanType.VirtualPlan);
                        Handle_GetPlan(ucSQLTextAndPlan_Right, s, TPlanType.VirtualPlan);
                        break;
                    case TPlanType.SGAPlan:
                        Handle_GetPlan(ucSQLTextAndPlan_Left, s, TPlanType.SGAPlan);
                        Handle_GetPlan(ucSQLTextAndPlan_Right, s, TPlanType.SGAPlan);
                        break;
                }
            }
        }

        /// <summary>
        /// For the pane showing this scenario, once the status has left GettingPlan, the pane
        /// reloads through Handle_SQLUpdated. If the status says the plan request ended without a
        /// plan, only that plan type is cleared from the pane instead.
        /// </summary>
        private void Handle_GetPlan(ucSQLTextAndPlan aTextAndPlan, Scenario aScenario, TPlanType aPlanType)
        {
            if (aTextAndPlan.TextEditor.SelectedScenarioID == aScenario.ScenarioID && aScenario.Status != TLabScenarioStatus.GettingPlan)
            {
                if (!StatusUtil.IsGetPlanEndWithoutPlan(aScenario.Status))
                {
                    Handle_SQLUpdated(aTextAndPlan, aScenario, false);
                }
                else
                {
                    ClearPlan(aTextAndPlan, aPlanType);
                }
            }
        }

        #endregion

        #region ExecuteSQL

        /// <summary>
        /// A null session returns at once. Otherwise the same matching rules as the other Return_
        /// handlers apply before either pane is considered.
        /// </summary>
        internal void Return_ExecuteSQLUpdate(TuningSession tune)
        {
            if (tune == null)
            {
                return;
            }

            if (IsShown())
            {
                if (FCurrentSession != null && tune.SessionID == FCurrentSession.SessionID && tune.ScenarioList.Count > 0)
                {
                    Scenario s = tune.ScenarioList[0];

                    // Each pane gets its own selection-changed handler as the callback, so a
                    // matching pane reloads through the same path it uses when the user picks a
                    // scenario.
                    Handle_ExecuteSQLUpdate(ucSQLTextAndPlan_Left, s, this.syeSQLTextEditor_OnSelectedSecnarioChanged_Left, tune);
                    Handle_ExecuteSQLUpdate(ucSQLTextAndPlan_Right, s, this.syeSQLTextEditor_OnSelectedSecnarioChanged_Right, tune);
                }
            }
        }

        /// <summary>
        /// Fires the callback only for the pane showing this scenario. The scenario must also have
        /// an SGA plan, or be an Index or UserDefined scenario that has an explain plan. Any other
        /// case leaves the pane as it is.
        /// </summary>
        private void Handle_ExecuteSQLUpdate(ucSQLTextAndPlan aSQLTextAndPlan, Scenario aScenario, ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler aCall, TuningSession aSession)
        {
            if (aSQLTextAndPlan.TextEditor.SelectedScenario != null && aScenario.ScenarioID == aSQLTextAndPlan.TextEditor.SelectedScenarioID)
            {
                if (aScenario.HasSGAPlan() || ((aScenario.GeneratedType == TScenarioType.Index || aScenario.GeneratedType == TScenarioType.UserDefined) && aScenario.HasExplainPlan()))
                {
                    aCall(aSession);
                }
            }
        }

        #endregion

        #region

        /// <summary>
        /// Runs when SQL execution completes. The explorer is refreshed, then the right pane may
        /// get a default scenario, and actions are updated for the returned session.
        /// </summary>
        internal void Return_ExecuteSQLCompleteUpdate(TuningSession aTunLab)
        {
            if (aTunLab == null)
            {
                return;
            }

            if (IsShown())
            {
                ucScenarioExplorer.Refresh();
                if (FCurrentSession != null && FCurrentSession.BestScenario != null && ucSQLTextAndPlan_Right.TextEditor.SelectedScenario == null)
                {
                    // Only an empty right pane is filled; an existing selection is kept. The check
                    // looks at BestScenario, but the ID used to pick the row is BestAlternativeID,
                    // which the pane maps to its navigator index.
                    ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioIndex = ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(FCurrentSession.BestAlternativeID);
                }
                UpdateActions(aTunLab);
            }
        }

        #endregion

        #region SessionUpdated

        /// <summary>
        /// Acts only in Plan mode when the session has scenarios and the control is shown. Unlike
        /// the other Return_ handlers, it does not compare the session ID with FCurrentSession.
        /// </summary>
        internal void Return_SessionUpdated(TuningSession aSession)
        {
            if (aSession != null && aSession.Mode == LabMode.Plan && aSession.ScenarioList.Count > 0 && IsShown())
            {
                Scenario aBaselineScenario = aSession.GetScenarioById(0);
                if (aBaselineScenario != null)
                {
                    // Text is copied only when some SQL text exists, so an update without text
                    // does not blank the baseline editor.
                    if (FormattedUnformattedSQLUtil.EitherSQLText(aBaselineScenario) != null)  //update baselin sql
                    {
                        FormattedUnformattedSQLUtil.AssignBothSQLText(this.ucSQLLabTextEditor_BaselineOriginalSQL.MainSQLEditor, aBaselineScenario);
                        ucSQLLabTextEditor_BaselineOriginalSQL.SGASQLText = aBaselineScenario.SGAText;
                    }
                    // Unknown leaves the editor's PL/SQL setting as it was; any known value sets
                    // it true exactly when the session reports IsPLSQL.
                    if (aSession.IsPLSQL != TIsPLSQL.Unknown)
                    {
                        this.ucSQLLabTextEditor_BaselineOriginalSQL.IsPLSQL = aSession.IsPLSQL == TIsPLSQL.IsPLSQL;
                    }
                }
                // The best-scenario icons and grid rows are refreshed only once the engine has
                // chosen a best scenario.
                if (aSession.HasEngineBest())
                {
                    this.RefreshBestIcon(aSession);
                    ScenarioExplorerGrid.Refresh(); // update grid row
                }
            }
        }

        #endregion

        /// <summary>
        /// Each pane is checked on its own. A pane reloads its scenario details when its editor has
        /// no SQL text in either form or its plan XML is null or empty. A pane that has both is
        /// left alone.
        /// </summary>
        internal void RefreshSQLEditorData()
        {

            if (string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(ucSQLTextAndPlan_Left.TextEditor.MainSQLEditor)) || string.IsNullOrEmpty(ucSQLTextAndPlan_Left.Plan.Xml))
            {
                LoadCurrentScenarioDetail(ucSQLTextAndPlan_Left);
            }
            if (string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(ucSQLTextAndPlan_Right.TextEditor.MainSQLEditor)) || string.IsNullOrEmpty(ucSQLTextAndPlan_Right.Plan.Xml))
            {
                LoadCurrentScenarioDetail(ucSQLTextAndPlan_Right);
            }
        }

        #endregion

        #region override

        /// <summary>
        /// Only the width of the view-style bar is scaled here, by QAutoScaleFactor on the width
        /// axis; aFactor and aSpecified are not read.
        /// </summary>
        protected override void CustomScaleControl(System.Drawing.SizeF aFactor, System.Windows.Forms.BoundsSpecified aSpecified)
        {
            barCompareViewStyle.Width = DPI.Scale(barCompareViewStyle.Width, QAutoScaleFactor, BoundsScale.WidthScale);
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Resets the frozen compare rows and the sort order; it does nothing with fewer than two
        /// scenarios. It works only when freezing is already on (FixedRowCount &gt; 0). Then it
        /// freezes one row if the compare source and compare-with rows are the same, else two. It
        /// focuses the right pane's scenario and rebuilds the sort inside a BeginSort/EndSort pair.
        /// </summary>
        public void ChangeFreezeRow()
        {
            if (FCurrentSession == null || FCurrentSession.ScenarioList.Count <= 1)
            {
                return;
            }
            DevExpressGridControl bginGridControl = ScenarioGrid.ScenarioExplorerGridView.GridControl as DevExpressGridControl;
            GridView bginGridView = ScenarioGrid.ScenarioExplorerGridView;
            if (bginGridControl.FixedRowCount > 0)
            {
                if (ucScenarioExplorer.GridComparSourceRowHandle == ucScenarioExplorer.GridComparWithRowHandle)
                {
                    bginGridControl.FixedRowCount = 1;
                }
                else
                {
                    bginGridControl.FixedRowCount = 2;
                }

                // With no scenario in the right pane, focus goes to row handle 0. Otherwise the
                // right pane's scenario ID is looked up as a grid row handle.
                int wrNewFocusRowHandle = ucSQLTextAndPlan_Right.TextEditor.SelectedScenario == null ? 0 : ucScenarioExplorer.GetRowHandleByID(Convert.ToInt32(ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID));
                bginGridView.FocusedRowHandle = wrNewFocusRowHandle;
                bginGridView.BeginSort();
                // The finally block makes EndSort run even if the sort changes throw; without it
                // the view would stay in its batched-sort state.
                try
                {
                    GridColumnSortInfo wrColumnOrder = null;
                    // Only the primary sort column survives the reset; any secondary sort columns
                    // are dropped. With no sort at all, the grid falls back to sorting by scenario
                    // name.
                    if (bginGridView.SortInfo.Count > 0)
                    {
                        wrColumnOrder = bginGridView.SortInfo[0];
                    }
                    bginGridView.SortInfo.Clear();
                    if (wrColumnOrder != null)
                    {
                        bginGridView.SortInfo.Add(wrColumnOrder);
                    }
                    else
                    {
                        ScenarioGrid.ColScenarioName.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                        bginGridView.SortInfo.Add(ScenarioGrid.ColScenarioName, DevExpress.Data.ColumnSortOrder.Ascending);
                    }
                }
                finally
                {
                    bginGridView.EndSort();
                }
            }
        }

        #region Init()

        /// <summary>
        /// Points the help provider at the Oracle help file and binds the comparison-page topic to
        /// the tool window container.
        /// </summary>
        public void initHelp()
        {
            hlpComparison.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hlpComparison, toolWindowContainer1, HelpTopics.LABPerformanceComparerPage);
        }

        /// <summary>
        /// The session's optimization goal is handed to the grid first. Then the icons for the
        /// selected scenario are refreshed in both panes and in the grid. aTune must not be null.
        /// </summary>
        public void RefreshBestIcon(TuningSession aTune)
        {
            
            ScenarioExplorerGrid.SetSelectedOptimizeGoal(aTune.OptimizationGoal);
            ucSQLTextAndPlan_Left.TextEditor.RefreshIconForSelectedScenario();
            ucSQLTextAndPlan_Right.TextEditor.RefreshIconForSelectedScenario();
            ScenarioExplorerGrid.RefreshBestIcon();
        }

        /// <summary>
        /// Lab mode uses the full set of six styles and its own selector. PlanExplorer and Plan
        /// share the baseline preference and baseline selector but keep separate first-load flags.
        /// The saved preference is copied into a radio button only on that mode's first load. Later
        /// calls keep whatever radio is checked but still swap the popup and apply the saved style.
        /// Modes not listed do nothing.
        /// </summary>
        public void InitRadButtonStatus(LabMode aLabMode)
        {
            switch (aLabMode)
            {
                case LabMode.Lab:
                    if (FIsFirstLoadLayout)
                    {
                        // A saved style with no case here leaves every radio unchecked, yet
                        // ChangeStyle below still applies it.
                        switch (TParaQueue.Instance.ScenarioComparisonViewStyle.Value)
                        {
                            case TComparisonSytle.SQLAndPlanTopToBottom:
                                radSQLPlanTB.Checked = true; break;
                            case TComparisonSytle.SQLAndPlanLeftToRight:
                                radSQLPlanLR.Checked = true; break;
                            case TComparisonSytle.SQLOnlyTopToBottom:
                                radSQLTB.Checked = true; break;
                            case TComparisonSytle.SQLOnlyLeftToRight:
                                radSQLLR.Checked = true; break;
                            case TComparisonSytle.PlanOnlyTopToBottom:
                                radPlanTB.Checked = true; break;
                            case TComparisonSytle.PlanOnlyLeftToRight:
                                radPlanLR.Checked = true; break;
                        }
                    }
                    // The flag is cleared on every call for this mode, so later calls never
                    // overwrite the user's radio choice from preferences.
                    this.FIsFirstLoadLayout = false;
                    this.repComparisonViewStyle.PopupControl = pccStyleSelector;
                    ChangeStyle(TParaQueue.Instance.ScenarioComparisonViewStyle.Value);
                    break;
                case LabMode.PlanExplorer:
                    if (FIsFirstLoadLayout_PlanExplorer)
                    {
                        switch (TParaQueue.Instance.ScenarioComparisonViewStyle_Baseline.Value)
                        {
                            case TComparisonSytle.PlanOnlyLeftToRight_Baseline:
                                radPlanLR_Baseline.Checked = true; break;
                            case TComparisonSytle.PlanOnlyTopToBottom_Baseline:
                                radPlanTB_Baseline.Checked = true; break;
                            case TComparisonSytle.SQLAndPlanLeftToRight_Baseline:
                                radSQLPlanLR_Baseline.Checked = true; break;
                            case TComparisonSytle.SQLAndPlanTopToBottom_Baseline:
                                radSQLPlanTB_Baseline.Checked = true; break;
                        }
                    }
                    this.FIsFirstLoadLayout_PlanExplorer = false;
                    this.repComparisonViewStyle.PopupControl = pccStyleSelector_Baseline;
                    ChangeStyle(TParaQueue.Instance.ScenarioComparisonViewStyle_Baseline.Value);
                    break;
                case LabMode.Plan:
                    if (this.FIsFirstLoadLayout_Baseline)
                    {
                        switch (TParaQueue.Instance.ScenarioComparisonViewStyle_Baseline.Value)
                        {
                            case TComparisonSytle.PlanOnlyLeftToRight_Baseline:
                                radPlanLR_Baseline.Checked = true; break;
                            case TComparisonSytle.PlanOnlyTopToBottom_Baseline:
                                radPlanTB_Baseline.Checked = true; break;
                            case TComparisonSytle.SQLAndPlanLeftToRight_Baseline:
                                radSQLPlanLR_Baseline.Checked = true; break;
                            case TComparisonSytle.SQLAndPlanTopToBottom_Baseline:
                                radSQLPlanTB_Baseline.Checked = true; break;
                        }
                    }
                    this.FIsFirstLoadLayout_Baseline = false;
                    this.repComparisonViewStyle.PopupControl = pccStyleSelector_Baseline;
                    ChangeStyle(TParaQueue.Instance.ScenarioComparisonViewStyle_Baseline.Value);
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Passes through to the explorer grid; calls are expected to be matched by ResumeGrid.
        /// </summary>
        internal void SuspendGrid()
        {
            ScenarioExplorerGrid.SuspendGrid();
        }

        internal void ResumeGrid()
        {
            ScenarioExplorerGrid.ResumeGrid();
        }

        #region Control Event

        /// <summary>
        /// Swaps the scenarios of the two panes. The grid's compare-source and compare-with values
        /// are passed to the panes' scenario-ID lookup, each to the opposite pane. Both are
        /// captured before either pane changes, so both assignments use the pair as it was before
        /// the swap.
        /// </summary>
        private void btnSwap_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int wrLeft = ScenarioExplorerGrid.GridComparSourceRowHandle;
            int wrRight = ScenarioExplorerGrid.GridComparWithRowHandle;
            ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioIndex = ucSQLTextAndPlan_Left.TextEditor.GetSelecteIndexByScenarioID(wrRight);
            ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioIndex = ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(wrLeft);
            // The navigator combo index is set only when the combo has items, so an empty list is
            // never given an index.
            if (ucSQLTextAndPlan_Left.icbSQLNavigator.Properties.Items.Count > 0)
            {
                ucSQLTextAndPlan_Left.icbSQLNavigator.SelectedIndex = ucSQLTextAndPlan_Left.TextEditor.GetSelecteIndexByScenarioID(wrRight);
            }
            if (ucSQLTextAndPlan_Right.icbSQLNavigator.Properties.Items.Count > 0)
            {
                ucSQLTextAndPlan_Right.icbSQLNavigator.SelectedIndex = ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(wrLeft);
            }
        }

        /// <summary>
        /// Starts auto-analysis with the right pane's editor, tagged as a request coming from the
        /// comparer.
        /// </summary>
        private void ucSQLTextAndPlan_Right_OnAutoAnalyze(object sender, EventArgs e)
        {
            Action(ucSQLTextAndPlan_Right.TextEditor, TLabUItoUIActions.Lab_AutoAnalyze_FromComparer);
        }

        /// <summary>
        /// Copies the right pane's split position to the left so both panes keep the same division
        /// between SQL and plan; the next handler does the reverse.
        /// </summary>
        private void ucSQLTextAndPlan_Right_SplitPositionChangeHandler(object sender, EventArgs e)
        {
            ucSQLTextAndPlan_Left.SplitPosition = ucSQLTextAndPlan_Right.SplitPosition;
        }

        private void ucSQLTextAndPlan_Left_SplitPositionChangeHandler(object sender, EventArgs e)
        {
            ucSQLTextAndPlan_Right.SplitPosition = ucSQLTextAndPlan_Left.SplitPosition;
        }

        /// <summary>
        /// Also wired to the picture beside the radio: a PictureEdit sender checks the radio first.
        /// The style is applied only while the radio is checked, so a click that leaves it
        /// unchecked changes nothing. The five handlers below follow the same pattern for their own
        /// styles.
        /// </summary>
        private void radSQLPlanTB_Click(object sender, System.EventArgs e)
        {
            if (sender is PictureEdit)
            {
                radSQLPlanTB.Checked = true;
            }
            if (radSQLPlanTB.Checked)
            {
                ChangeStyle(TComparisonSytle.SQLAndPlanTopToBottom);
            }
        }

        private void radSQLPlanLR_Click(object sender, System.EventArgs e)
        {
            if (sender is PictureEdit)
            {
                radSQLPlanLR.Checked = true;
            }
            if (radSQLPlanLR.Checked)
            {
                ChangeStyle(TComparisonSytle.SQLAndPlanLeftToRight);
            }
        }

        private void radSQLTB_Click(object sender, System.EventArgs e)
        {
            if (sender is PictureEdit)
            {
                radSQLTB.Checked = true;
            }
            if (radSQLTB.Checked)
            {
                ChangeStyle(TComparisonSytle.SQLOnlyTopToBottom);
            }
        }

        private void radSQLLR_Click(object sender, System.EventArgs e)
        {
            if (sender is PictureEdit)
            {
                radSQLLR.Checked = true;
            }
            if (radSQLLR.Checked)
            {
                ChangeStyle(TComparisonSytle.SQLOnlyLeftToRight);
            }
        }

        private void radPlanTB_Click(object sender, System.EventArgs e)
        {
            if (sender is PictureEdit)
            {
                radPlanTB.Checked = true;
            }
            if (radPlanTB.Checked)
            {
                ChangeStyle(TComparisonSytle.PlanOnlyTopToBottom);
            }
        }

        private void radPlanLR_Click(object sender, System.EventArgs e)
        {
            if (sender is PictureEdit)
            {
                radPlanLR.Checked = true;
            }
            if (radPlanLR.Checked)
            {
                ChangeStyle(TComparisonSytle.PlanOnlyLeftToRight);
            }
        }

        /// <summary>
        /// A mouse-up on the layout item only checks its radio; no style is applied in this
        /// handler. The five handlers below do the same for their own radios.
        /// </summary>
        private void layTextSPTB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.radSQLPlanTB.Checked = true;
        }

        private void LayTextSTB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.radSQLTB.Checked = true;
        }

        private void LayTextPTB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.radPlanTB.Checked = true;
        }

        private void layTextPLR_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.radPlanLR.Checked = true;
        }

        private void LayTextSLR_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.radSQLLR.Checked = true;
        }

        private void layTextSPLR_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.radSQLPlanLR.Checked = true;
        }

        /// <summary>
        /// Toggles between the maximized and restored layout. Both tool windows must be docked in
        /// containers, otherwise nothing happens. The caption read before any change picks the
        /// action. For example, a caption of Maximize maximizes and flips the caption to Restore.
        /// The image and hint are then chosen from the new caption, so these lines must run after
        /// the caption flip.
        /// </summary>
        private void barChangeGridVisableRows_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (tlwScenarioExplorer.ToolWindowContainer == null || tlwComparisionScenario.ToolWindowContainer == null)
            {
                return;
            }
            ChangeToolWindowHeight(((BarButtonItem)e.Item).Caption == rcSQLLabCompareScenario.Maximize ? rcSQLLabCompareScenario.Maximize : rcSQLLabCompareScenario.Restore);
            ((BarButtonItem)e.Item).Caption = ((BarButtonItem)e.Item).Caption == rcSQLLabCompareScenario.Maximize ? rcSQLLabCompareScenario.Restore : rcSQLLabCompareScenario.Maximize;
            ((BarButtonItem)e.Item).ImageIndex = ((BarButtonItem)e.Item).Caption == rcSQLLabCompareScenario.Maximize ? C_MAXIMIZE_IMG : C_RESTORE_IMG;
            ((BarButtonItem)e.Item).Hint = ((BarButtonItem)e.Item).Caption == rcSQLLabCompareScenario.Maximize ? rcSQLLabCompareScenario.MakeSQLAndPlanTheLargest : rcSQLLabCompareScenario.RestoreSQLAndPlanToTheirOriginalSizes;
            tlwScenarioExplorer.Focus();
            // Setting the style to None stops both resize handlers from forcing heights after this
            // manual toggle.
            FCurrentToolWindowStyle = TToolWindowStyle.None;
        }

        /// <summary>
        /// While a style is set, the explorer container's height is pinned on each resize: the
        /// current grid height under Maximize, the saved height under Restore. Under None, any
        /// height is allowed.
        /// </summary>
        private void tlwScenarioExplorer_Resize(object sender, EventArgs e)
        {
            if (tlwScenarioExplorer.ToolWindowContainer == null)
            {
                return;
            }
            if (FCurrentToolWindowStyle == TToolWindowStyle.Maximize)
            {
                tlwScenarioExplorer.ToolWindowContainer.Height = _FCurrentGridHeight;
            }
            else if (FCurrentToolWindowStyle == TToolWindowStyle.Restore)
            {
                tlwScenarioExplorer.ToolWindowContainer.Height = this.FOldScenarioExplorerToolGridHeight;
            }
        }

        /// <summary>
        /// Under Restore, the comparison container takes the space the explorer leaves. For
        /// example, a total of 600 and a saved explorer height of 200 give 400.
        /// </summary>
        private void tlwComparisionScenario_Resize(object sender, EventArgs e)
        {
            if (tlwComparisionScenario.ToolWindowContainer == null)
            {
                return;
            }
            if (FCurrentToolWindowStyle == TToolWindowStyle.Restore)
            {
                tlwComparisionScenario.ToolWindowContainer.Height = this.FTotalHeight - this.FOldScenarioExplorerToolGridHeight;
            }
        }

        /// <summary>
        /// Draws a red two-pixel separator under the frozen rows. With one frozen row (source
        /// equals compare-with), the line target is the top row's visible index. With two, it is
        /// the next visible row after that. Nothing is drawn when no rows are frozen.
        /// </summary>
        private void ucScenarioExplorer_OnDrawFreeRowLine(object sender, PaintEventArgs e)
        {
            DevExpressGridControl bginGridControl = sender as DevExpressGridControl;
            GridView bginGridView = ScenarioGrid.ScenarioExplorerGridView;
            if (bginGridControl.FixedRowCount > 0)
            {
                bginGridControl.DrawLineBrushes = Brushes.Red;
                bginGridControl.DrawLineWidth = 2;
                bginGridControl.IndicatorWidth = 17;
                if (ScenarioGrid.GridComparSourceRowHandle == ScenarioExplorerGrid.GridComparWithRowHandle)
                {
                    bginGridControl.DrawTargetRowHandle = bginGridView.GetVisibleIndex(bginGridView.TopRowIndex);
                }
                else
                {
                    bginGridControl.DrawTargetRowHandle = bginGridView.GetNextVisibleRow(bginGridView.GetVisibleIndex(bginGridView.TopRowIndex));
                }
                bginGridControl.DrawRowLineSeparator(bginGridControl, e);
            }
        }

        /// <summary>
        /// Ignored when the right pane is empty or already shows this ID. With frozen rows, the
        /// focused row's offset from the top row decides what happens. For example, top row 10 and
        /// focused visible index 11 give offset 1. Offset 1 inside two frozen rows, while the
        /// separator is not at the top row, returns without change. Offset 0 copies the left pane's
        /// selection to the right. Any other offset selects the ID in the right pane.
        /// </summary>
        private void ucScenarioExplorer_OnSelectedRowChange(int aScenariosID)
        {
            if (ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null && ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.ScenarioID != aScenariosID)
            {
                GridView bginGridView = ScenarioExplorerGrid.ScenarioExplorerGridView;
                DevExpressGridControl bginGridControl = bginGridView.GridControl as DevExpressGridControl;
                if ((bginGridView.GridControl as DevExpressGridControl).FixedRowCount > 0)
                {
                    int FocusedRowVisibleIndex = bginGridView.GetVisibleIndex(bginGridView.FocusedRowHandle) - bginGridView.TopRowIndex;
                    if (FocusedRowVisibleIndex == 1 && FocusedRowVisibleIndex < (bginGridView.GridControl as DevExpressGridControl).FixedRowCount && bginGridControl.DrawTargetRowHandle != bginGridView.TopRowIndex)
                    {
                        return;
                    }
                    else if (FocusedRowVisibleIndex == 0 && FocusedRowVisibleIndex < (bginGridView.GridControl as DevExpressGridControl).FixedRowCount)
                    {
                        ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioIndex = ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioIndex;
                    }
                    else
                    {
                        ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioIndex = ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(aScenariosID);
                        // An ID of -1 also clears the right pane after the lookup.
                        if (aScenariosID == -1)
                        {
                            ucSQLTextAndPlan_Right.Clear();
                        }
                    }
                }
                else
                {
                    ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioIndex = ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(aScenariosID);
                    if (aScenariosID == -1)
                    {
                        ucSQLTextAndPlan_Right.Clear();
                    }
                }
            }
        }

        #endregion Control Event

        /// <summary>
        /// The focused, selected and hidden-selection rows share one background color, so a
        /// selected row looks the same whether or not the grid has focus.
        /// </summary>
        private void SetGridAppearanceColor(System.Drawing.Color c)
        {
            this.ucScenarioExplorer.ScenarioExplorerGridView.Appearance.HideSelectionRow.BackColor = c;
            this.ucScenarioExplorer.ScenarioExplorerGridView.Appearance.SelectedRow.BackColor = c;
            this.ucScenarioExplorer.ScenarioExplorerGridView.Appearance.FocusedRow.BackColor = c;
        }

        #endregion
    }
}
