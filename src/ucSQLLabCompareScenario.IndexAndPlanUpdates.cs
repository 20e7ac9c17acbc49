/*
 * Keeps two side-by-side SQL text and plan panes, left and right, in step with the current tuning
 * session held in FCurrentSession. ChangeStyle arranges the panes and their splitters for a
 * comparison style and saves the style per lab mode. EnterTab and ForceLoadSession bind a session
 * to the panes and the scenario grid, then fill each pane through LoadScenarioDetail.
 * UpdateTextAndPlan feeds UpdatePlan, which fills one plan and then links it to its compare plan
 * for difference display. The Return_ callbacks and IndexReferenceUpdated ignore any session whose
 * ID differs from FCurrentSession, and most of them also do nothing while the control is not
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabCompareScenario : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Event Subscription Method
        /// <summary>
        /// Applies a comparison layout. Every style sets the orientation of the outer split
        /// (Horizontal true puts the panes left and right, false stacks them) and switches off the
        /// SQL or plan part where the style drops it. Only the two SQLAndPlan styles call Rotate on
        /// each pane. When a session exists it then sets splitter positions, saves the style if it
        /// changed, and shows the style's text in the style selector.
        /// </summary>
        private void ChangeStyle(TComparisonSytle aSelectStyle)
        {
            // Suspended here and resumed at the end, so the many property changes below cause a
            // single layout pass.
            this.SuspendLayout();
            switch (aSelectStyle)
            {
                case TComparisonSytle.SQLAndPlanTopToBottom:
                    this.splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Both;
                    this.splitContainerControl_Vertical.Horizontal = false;
                    ucSQLTextAndPlan_Left.SplitComtailnerHorizontal = true;
                    ucSQLTextAndPlan_Right.SplitComtailnerHorizontal = true;
                    ucSQLTextAndPlan_Left.Rotate();
                    ucSQLTextAndPlan_Right.Rotate();
                    break;
                case TComparisonSytle.SQLAndPlanLeftToRight:
                    this.splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Both;
                    this.splitContainerControl_Vertical.Horizontal = true;
                    ucSQLTextAndPlan_Left.SplitComtailnerHorizontal = false;
                    ucSQLTextAndPlan_Right.SplitComtailnerHorizontal = false;
                    ucSQLTextAndPlan_Left.Rotate();
                    ucSQLTextAndPlan_Right.Rotate();
                    break;
                case TComparisonSytle.SQLOnlyTopToBottom:
                    this.splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Both;
                    ucSQLTextAndPlan_Left.PlanVisible = false;
                    ucSQLTextAndPlan_Right.PlanVisible = false;
                    this.splitContainerControl_Vertical.Horizontal = false;
                    break;
                case TComparisonSytle.SQLOnlyLeftToRight:
                    this.splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Both;
                    ucSQLTextAndPlan_Left.PlanVisible = false;
                    ucSQLTextAndPlan_Right.PlanVisible = false;
                    this.splitContainerControl_Vertical.Horizontal = true;
                    break;
                case TComparisonSytle.PlanOnlyTopToBottom:
                    this.splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Both;
                    ucSQLTextAndPlan_Left.SQLLabTextVisible = false;
                    ucSQLTextAndPlan_Right.SQLLabTextVisible = false;
                    this.splitContainerControl_Vertical.Horizontal = false;
                    break;
                case TComparisonSytle.PlanOnlyLeftToRight:
                    this.splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Both;
                    ucSQLTextAndPlan_Left.SQLLabTextVisible = false;
                    ucSQLTextAndPlan_Right.SQLLabTextVisible = false;
                    this.splitContainerControl_Vertical.Horizontal = true;
                    break;
                case TComparisonSytle.PlanOnlyLeftToRight_Baseline:
                    this.splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Both;
                    this.splitContainerControl_Vertical.Horizontal = true;
                    this.ucSQLTextAndPlan_Left.SQLLabTextVisible = false;
                    this.ucSQLTextAndPlan_Right.SQLLabTextVisible = false;
                    break;
                case TComparisonSytle.PlanOnlyTopToBottom_Baseline:
                    this.splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Both;
                    this.splitContainerControl_Vertical.Horizontal = false;
                    this.ucSQLTextAndPlan_Left.SQLLabTextVisible = false;
                    this.ucSQLTextAndPlan_Right.SQLLabTextVisible = false;
                    break;
                case TComparisonSytle.SQLAndPlanLeftToRight_Baseline:
                    // The baseline SQL-and-plan styles keep only Panel1 of the top split visible
                    // and also set that split's orientation, which no other style touches.
                    this.splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Panel1;
                    this.splitContainerControl_TopHorizontal.Horizontal = false;
                    this.splitContainerControl_Vertical.Horizontal = true;
                    this.ucSQLTextAndPlan_Left.SQLLabTextVisible = false;
                    this.ucSQLTextAndPlan_Right.SQLLabTextVisible = false;
                    break;
                case TComparisonSytle.SQLAndPlanTopToBottom_Baseline:
                    this.splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Panel1;
                    this.splitContainerControl_TopHorizontal.Horizontal = true;
                    this.splitContainerControl_Vertical.Horizontal = false;
                    this.ucSQLTextAndPlan_Left.SQLLabTextVisible = false;
                    this.ucSQLTextAndPlan_Right.SQLLabTextVisible = false;
                    this.splitContainerControl_Vertical.Horizontal = false;
                    break;
            }
            // With no session loaded, only orientation and visibility change: splitters are not
            // positioned, nothing is saved and the selector text stays as it was.
            if (FCurrentSession != null)
            {
                switch (FCurrentSession.Mode)
                {
                    case Oracle.Common.LabMode.SQLTuning:
                        if (this.splitContainerControl_Vertical.Horizontal)
                        {
                            // Side by side, the outer splitter halves the width and each pane's
                            // inner splitter sits at a quarter of the height; a 1200 x 800 control
                            // gives 600 and 200 (integer division). Stacked, the two measures swap
                            // roles.
                            this.splitContainerControl_Vertical.SplitterPosition = this.Width / 2;
                            this.ucSQLTextAndPlan_Right.splitContainerControl1.SplitterPosition = this.Height / 4; ;
                            this.ucSQLTextAndPlan_Left.splitContainerControl1.SplitterPosition = this.Height / 4;
                        }
                        else
                        {
                            this.splitContainerControl_Vertical.SplitterPosition = this.Height / 4;
                            this.ucSQLTextAndPlan_Right.splitContainerControl1.SplitterPosition = this.Width / 2;
                            this.ucSQLTextAndPlan_Left.splitContainerControl1.SplitterPosition = this.Width / 2;
                        }
                        // SQL tuning keeps its own saved style, while index and summary tuning
                        // share the _Baseline setting. The save runs only when the stored value
                        // differs, so reapplying the same style writes nothing.
                        if (TParaQueue.Instance.ScenarioComparisonViewStyle.Value != aSelectStyle)
                        {
                            TParaQueue.Instance.ScenarioComparisonViewStyle.Value = aSelectStyle;
                            TParaQueue.Instance.SaveComparisonViewStyleToReg();
                        }
                        break;
                    case Quest.Tuning.Oracle.Common.LabMode.IndexTuning:
                        if (this.splitContainerControl_Vertical.Horizontal)
                        {
                            this.splitContainerControl_Vertical.SplitterPosition = this.Width / 2;
                            this.ucSQLTextAndPlan_Right.splitContainerControl1.SplitterPosition = this.Height / 4; ;
                            this.ucSQLTextAndPlan_Left.splitContainerControl1.SplitterPosition = this.Height / 4;
                        }
                        else
                        {
                            this.splitContainerControl_Vertical.SplitterPosition = this.Height / 4;
                            this.ucSQLTextAndPlan_Right.splitContainerControl1.SplitterPosition = this.Width / 2;
                            this.ucSQLTextAndPlan_Left.splitContainerControl1.SplitterPosition = this.Width / 2;
                        }
                        if (TParaQueue.Instance.ScenarioComparisonViewStyle_Baseline.Value != aSelectStyle)
                        {
                            TParaQueue.Instance.ScenarioComparisonViewStyle_Baseline.Value = aSelectStyle;
                            TParaQueue.Instance.SaveComparisonViewStyleToReg();
                        }
                        break;
                    case Quest.Tuning.Oracle.Common.LabMode.SummaryTuning:
                        if (this.splitContainerControl_Vertical.Horizontal)
                        {
                            this.splitContainerControl_Vertical.SplitterPosition = this.Width / 2;
                            this.ucSQLTextAndPlan_Right.splitContainerControl1.SplitterPosition = this.Height / 4; ;
                            this.ucSQLTextAndPlan_Left.splitContainerControl1.SplitterPosition = this.Height / 4;
                        }
                        else
                        {
                            this.splitContainerControl_Vertical.SplitterPosition = this.Height / 4;
                            this.ucSQLTextAndPlan_Right.splitContainerControl1.SplitterPosition = this.Width / 2;
                            this.ucSQLTextAndPlan_Left.splitContainerControl1.SplitterPosition = this.Width / 2;
                        }
                        if (TParaQueue.Instance.ScenarioComparisonViewStyle_Baseline.Value != aSelectStyle)
                        {
                            TParaQueue.Instance.ScenarioComparisonViewStyle_Baseline.Value = aSelectStyle;
                            TParaQueue.Instance.SaveComparisonViewStyleToReg();
                        }
                        break;
                }
                // NullText is what the style selector shows when it holds no value, so this keeps
                // the displayed name matching the applied style.
                this.repComparisonViewStyle.NullText = ViewStyleText(aSelectStyle);
                ucSQLLabTextEditor_BaselineOriginalSQL.SetSQLNavigatorVisible = false;
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Passes the same index list to both panes' editors; a null list is ignored and leaves
        /// what they already hold.
        /// </summary>
        public void ManageAvailableIndex(IEnumerable<TIndexObject> ios)
        {
            if (ios != null)
            {
                ucSQLTextAndPlan_Left.TextEditor.ManageAvailableIndex(ios);
                ucSQLTextAndPlan_Right.TextEditor.ManageAvailableIndex(ios);
            }
        }

        /// <summary>
        /// Empties the available-index list in both editors, the opposite of ManageAvailableIndex.
        /// </summary>
        public void ClearAvailableIndex()
        {
            ucSQLTextAndPlan_Left.TextEditor.ClearAvailableIndex();
            ucSQLTextAndPlan_Right.TextEditor.ClearAvailableIndex();
        }

        /// <summary>
        /// Asks each pane's editor to regenerate its index script.
        /// </summary>
        public void UpdateCurrentIndexSripts()
        {
            this.ucSQLTextAndPlan_Left.TextEditor.UpdateIndexScript();
            this.ucSQLTextAndPlan_Right.TextEditor.UpdateIndexScript();
        }

        /// <summary>
        /// Refreshes one pane after its scenario's index references change. It reloads UI mode,
        /// IDs, references and table-list indicator from the stored scenario and decides whether
        /// the virtual plan tab should show. The virtual plan is drawn only when the tab becomes
        /// visible in this call.
        /// </summary>
        private void IndexUpdated(int aScenarioID, ucSQLTextAndPlan aTextAndPlan)
        {
            var scen = FCurrentSession.GetScenarioById(aScenarioID);
            ucSQLTextAndPlan tap = aTextAndPlan;
            tap.TextEditor.SetUIMode(FCurrentSession.Mode, scen.GeneratedType);
            tap.TextEditor.SessionID = FCurrentSession.SessionID;

            tap.TextEditor.ScenarioID = scen.ScenarioID;
            tap.TextEditor.IndexReferences = scen.IndexReferences;
            tap.TextEditor.SetTablelistIndicator(scen.TablelistIndicator, false);
            tap.Plan.IsEmptySQLText = string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(tap.TextEditor.MainSQLEditor));

            // b first holds whether the tab was visible before this call.
            bool b = tap.Plan.VirtualPlanTabVisible;
            // && binds tighter than ||, so an Index scenario always gets the tab, while a
            // UserDefined one needs at least one index reference.
            tap.Plan.VirtualPlanTabVisible = scen.GeneratedType == TScenarioType.Index || scen.GeneratedType == TScenarioType.UserDefined && scen.IndexReferences.Count > 0;
            // b ends true only on a hidden-to-visible change: before false and after true gives
            // true && (false ^ true) = true; before true and after true gives true && false =
            // false; after false gives false.
            b = tap.Plan.VirtualPlanTabVisible && b ^ tap.Plan.VirtualPlanTabVisible;
            // A scenario without index references has its virtual plan XML emptied, so no plan
            // from earlier references stays on screen.
            if (scen.IndexReferences.Count == 0)
                tap.Plan.VirtualPlanXml = string.Empty;
            tap.Plan.PanlTabVisable = true;
            if (b)
            {
                tap.Plan.ShowVirtualPlan();
            }
        }

        /// <summary>
        /// Loads a scenario's SQL text, index references and plan into one pane. The UI mode uses
        /// the editor's currently selected scenario type, not a type read from aScenario.
        /// Referenced index names are highlighted in the plan. reload is passed through to
        /// UpdatePlan.
        /// </summary>
        private void UpdateTextAndPlan(Scenario aScenario, ucSQLTextAndPlan aTextAndPlan, bool reload)
        {
            ucSQLTextAndPlan tap = aTextAndPlan;
            tap.TextEditor.SetUIMode(FCurrentSession.Mode, tap.TextEditor.SelectedScenarioType);
            tap.TextEditor.SessionID = FCurrentSession.SessionID;
            tap.TextEditor.ScenarioID = aScenario.ScenarioID;
            // Text is copied only when the scenario has some SQL, so a scenario with none leaves
            // the editor's existing text in place.
            if (FormattedUnformattedSQLUtil.EitherSQLText(aScenario) != null)
            {
                FormattedUnformattedSQLUtil.AssignBothSQLText(tap.TextEditor.MainSQLEditor, aScenario);
                tap.TextEditor.OriginalSQLText = string.IsNullOrEmpty(aScenario.OriginalSQLText) ? string.Empty : aScenario.OriginalSQLText;
            }
            // An empty or null reference list does not overwrite the editor's current references.
            if (aScenario.IndexReferences != null && aScenario.IndexReferences.Count > 0)
            {
                tap.TextEditor.IndexReferences = aScenario.IndexReferences;
            }
            tap.TextEditor.SetTablelistIndicator(aScenario.TablelistIndicator, false);
            // Computed from the editor after the assignment above, so it reflects whatever text
            // the pane really shows.
            tap.Plan.IsEmptySQLText = string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(tap.TextEditor.MainSQLEditor));
            var nameList = new List<string>();
            foreach (var item in tap.TextEditor.GetReferencedIndex())
            {
                nameList.Add(item.SchemaDotIndexName);
            }
            // Old highlighting is removed first so indexes no longer referenced lose their
            // marking; with an empty name list the plan is left unhighlighted.
            tap.Plan.ClearTextHighlightStyle();
            if (nameList.Count > 0)
                tap.Plan.HighlightIndexName(nameList);
            // While the plan is still being fetched, or the fetch ended without a plan, the Actual
            // and SGA plans are emptied instead of populated; the virtual plan is left untouched.
            if (aScenario.Status != TLabScenarioStatus.GettingPlan && !StatusUtil.IsGetPlanEndWithoutPlan(aScenario.Status))
            {
                UpdatePlan(aScenario, tap, reload);
            }
            else
            {
                ClearPlan(tap, Quest.Tuning.Common.TPlanType.Actual);
                ClearPlan(tap, Quest.Tuning.Common.TPlanType.SGA);
            }

        }

        /// <summary>
        /// Clears one plan type for a scenario, but only when the call is for the current session.
        /// Each pane is checked on its own, so if both panes show the same scenario both are
        /// cleared.
        /// </summary>
        internal void ClearPlan(TuningSession tuneLab, Scenario scen, Quest.Tuning.Common.TPlanType aPlanType)
        {
            if (tuneLab != null && FCurrentSession != null && tuneLab.SessionID == FCurrentSession.SessionID && scen != null)
            {
                bool isleftScen = (ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID == scen.ScenarioID);
                bool isRightScen = (ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID == scen.ScenarioID);
                if (isleftScen)
                {
                    ClearPlan(ucSQLTextAndPlan_Left, aPlanType);
                }
                if (isRightScen)
                {
                    ClearPlan(ucSQLTextAndPlan_Right, aPlanType);
                }
            }
        }


        /// <summary>
        /// Empties the XML and DBMS_XPLAN text for one plan type. The viewer is cleared and redrawn
        /// only when it is currently showing that type, so the visible plan matches the emptied
        /// data. Types outside these three cases do nothing.
        /// </summary>
        internal void ClearPlan(ucSQLTextAndPlan tap, TPlanType type)
        {
            ucExplainPlan ep = tap.Plan;
            switch (type)
            {
                case TPlanType.Actual:
                    ep.ActualPlanXml = String.Empty;
                    ep.ActualDBMSXPlan = String.Empty;
                    if (ep.CurrentPlanType == type)
                    {
                        ep.Clear();
                        ep.ShowActualPlan();
                    }
                    break;
                case TPlanType.Virtual:
                    ep.VirtualPlanXml = String.Empty;
                    ep.VirtualDBMSXPlan = String.Empty;
                    if (ep.CurrentPlanType == type)
                    {
                        ep.Clear();
                        ep.ShowVirtualPlan();
                    }
                    break;
                case TPlanType.SGA:
                    ep.SGAPlanXml = String.Empty;
                    ep.SGADBMSXPlan = String.Empty;
                    if (ep.CurrentPlanType == type)
                    {
                        ep.Clear();
                        ep.ShowSGAPlan();
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the pane's plan and then pairs it with its compare plan. The force flag comes from
        /// the main UI through FExecuteInUIToUserControl and is cast to bool, so that call must
        /// return a boxed bool for this scenario ID.
        /// </summary>
        private void UpdatePlan(Scenario aScenario, ucSQLTextAndPlan aTextAndPlan, bool reload)
        {

            bool isForceGetPlan = (bool)FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TLabUItoUIActions.Lab_DuringIgnoreOutdatedFlagProcess, TQueueUserControl.ucTuneMainMidUI), aScenario.ScenarioID);
            // Arguments in order: the editor holds index references, summary mode, the force flag,
            // the editor has no SQL, a plan baseline is in use, and reload.
            LabCommon.PopulatePlan(aScenario, aTextAndPlan.Plan, aTextAndPlan.TextEditor.IndexReferences.Count > 0
                , FCurrentSession.Mode == Quest.Tuning.Oracle.Common.LabMode.SummaryTuning, isForceGetPlan, string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(aTextAndPlan.TextEditor.MainSQLEditor))
                , !string.IsNullOrEmpty(FCurrentSession.PlanBaselineInUse), reload);
            ucExplainPlan planToUpdade = aTextAndPlan.Plan;
            ucExplainPlan planToRefer = aTextAndPlan.Plan.ComparePlan;
            // When the two plans differ, each gets the other's XML as its comparison target, with
            // BlankPlanDifference used in place of an empty XML. When they are equal, only the
            // compare plan is reset to BlankPlanDifference.
            if (planToUpdade.Xml != planToRefer.Xml)
            {
                planToUpdade.CompareToPlanXML = string.IsNullOrEmpty(planToRefer.Xml) ? BlankPlanDifference : planToRefer.Xml;
                planToRefer.CompareToPlanXML = string.IsNullOrEmpty(planToUpdade.Xml) ? BlankPlanDifference : planToUpdade.Xml;
            }
            else
            {
                planToRefer.CompareToPlanXML = BlankPlanDifference;
            }
        }

        /// <summary>
        /// Subscribes this control's handlers to ucScenarioExplorer; aGrid is not read. Each call
        /// adds another subscription, so a second call would make every handler run twice per
        /// event.
        /// </summary>
        internal void LoadPublicGrid(ucScenarioExplorerGrid aGrid)
        {
            this.ucScenarioExplorer.OnSelectedRowChange += new ucScenarioExplorerGrid.delegate_SelectedRowChange(ucScenarioExplorer_OnSelectedRowChange);
            this.ucScenarioExplorer.OnChangeRowBackColor += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(ucScenarioExplorer_OnChangeRowBackColor);
            this.ucScenarioExplorer.OnDrawFreeRowLine += new PaintEventHandler(ucScenarioExplorer_OnDrawFreeRowLine);
        }

        /// <summary>
        /// Switches the scenario grid to its double style and moves the layout panel that holds it
        /// into tlwScenarioExplorer.
        /// </summary>
        internal void BringGridToFront()
        {
            this.ucScenarioExplorer.GridStyle = ucScenarioExplorerGrid.TGridStyle.Double;
            baseTableLayoutPanel3.Parent = tlwScenarioExplorer;
        }

        internal void BringUIToFront()
        {
            this.BringToFront();
        }

        #endregion

        /// <summary>
        /// Thin wrapper over SQLHighlightUtils.HighlightSQLDiff2016, which compares the two editors
        /// it is given.
        /// </summary>
        static void SetHighlightSQLDiff(ActiproSoftware.SyntaxEditor.SyntaxEditor se1, ActiproSoftware.SyntaxEditor.SyntaxEditor se2)
        {
            SQLHighlightUtils.HighlightSQLDiff2016(se1, se2);
        }
        /// <summary>
        /// Reloads one pane, then re-marks the differences in both the SQL editors and the
        /// index-script editors. The marking depends on both sides, so it is redone whenever either
        /// pane changes.
        /// </summary>
        private void Handle_SQLUpdated(ucSQLTextAndPlan aTextAndPlan, Scenario scen, bool reload)
        {
            this.UpdateTextAndPlan(scen, aTextAndPlan, reload);
            SetHighlightSQLDiff(this.ucSQLTextAndPlan_Left.TextEditor.Editor, this.ucSQLTextAndPlan_Right.TextEditor.Editor);
            SetHighlightSQLDiff(this.ucSQLTextAndPlan_Left.TextEditor.EditorIndexScript, this.ucSQLTextAndPlan_Right.TextEditor.EditorIndexScript);
        }

        /// <summary>
        /// Shows a session when its tab is entered. A full clear and reload happens only for a new
        /// or different session. The rest refreshes the available indexes, session bindings, grid
        /// focus, pane contents, navigator visibility and the plan panel message. Plan updates are
        /// batched between BeginUpdate and EndUpdate, and a null session does nothing.
        /// </summary>
        internal void EnterTab(TuningSession aNewSession)
        {
            if (aNewSession != null)
            {
                this.ucSQLTextAndPlan_Left.Plan.BeginUpdate();
                this.ucSQLTextAndPlan_Right.Plan.BeginUpdate();
                // Sessions are compared by SessionID, so a new object with the same ID keeps the
                // current data and skips LoadUI.
                if (FCurrentSession == null || FCurrentSession.SessionID != aNewSession.SessionID)
                {
                    ClearAllData();
                    CurrentSession = aNewSession;
                    FCanLoadUI = true;
                    LoadUI();
                }
                this.ManageAvailableIndex(aNewSession.AvailableIndex);

                if (this.ucScenarioExplorer.CurrentTuningSession != aNewSession)
                {
                    this.ucScenarioExplorer.CurrentTuningSession = FCurrentSession;
                }
                if (this.ucSQLTextAndPlan_Right.TextEditor.CurrentSession != aNewSession)
                {
                    this.ucSQLTextAndPlan_Right.TextEditor.CurrentSession = FCurrentSession; ;
                }
                if (this.ucSQLTextAndPlan_Left.TextEditor.CurrentSession != aNewSession)
                {
                    this.ucSQLTextAndPlan_Left.TextEditor.CurrentSession = FCurrentSession;
                }
                if (ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null)
                {
                    // Moves grid focus to the row of the scenario the right pane already shows.
                    this.ScenarioExplorerGrid.ScenarioExplorerGridView.FocusedRowHandle = this.ScenarioExplorerGrid.GetRowHandleByID(this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID);
                }
                if (FCurrentSession != null && FCurrentSession.ScenarioList.Count > 0)
                {
                    if (FCurrentSession.OriginalScenario != null)
                    {
                        // The left pane is loaded with 0 only when the session has an original
                        // scenario.
                        this.LoadScenarioDetail(this.ucSQLTextAndPlan_Left, 0);
                    }
                    // A BestAlternativeID of -1 means no best alternative is known, so the right
                    // pane keeps its current selection; for example -1 with the right pane on 5
                    // loads 5 again.
                    var bestIDToShow = FCurrentSession.BestAlternativeID;
                    if (bestIDToShow == -1)
                    {
                        bestIDToShow = ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID;
                    }
                    this.LoadScenarioDetail(this.ucSQLTextAndPlan_Right, bestIDToShow);
                    OnSelectedSecnarioChanged(ucSQLTextAndPlan_Right);
                }
                // Chained assignment: both SQL navigator panels are visible only in index tuning.
                ucSQLTextAndPlan_Left.pnlSQLNavigator.Visible = ucSQLTextAndPlan_Right.pnlSQLNavigator.Visible
                    = (aNewSession.Mode == Oracle.Common.LabMode.IndexTuning);
                ucSQLTextAndPlan_Left.TextEditor.RefreshIconForSelectedScenario();
                ucSQLTextAndPlan_Right.TextEditor.RefreshIconForSelectedScenario();
                // Gives each plan the lab mode for its panel message; a mode outside these three
                // leaves the message mode unchanged.
                switch (aNewSession.Mode)
                {
                    case Oracle.Common.LabMode.SQLTuning:
                        ucSQLTextAndPlan_Left.Plan.SetLabModeForPanelMessage(LabModeInPlan.SQLTuning);
                        ucSQLTextAndPlan_Right.Plan.SetLabModeForPanelMessage(LabModeInPlan.SQLTuning);
                        break;
                    case Quest.Tuning.Oracle.Common.LabMode.IndexTuning:
                        ucSQLTextAndPlan_Left.Plan.SetLabModeForPanelMessage(LabModeInPlan.IndexTuning);
                        ucSQLTextAndPlan_Right.Plan.SetLabModeForPanelMessage(LabModeInPlan.IndexTuning);
                        break;
                    case Quest.Tuning.Oracle.Common.LabMode.SummaryTuning:
                        ucSQLTextAndPlan_Left.Plan.SetLabModeForPanelMessage(LabModeInPlan.SummaryTuning);
                        ucSQLTextAndPlan_Right.Plan.SetLabModeForPanelMessage(LabModeInPlan.SummaryTuning);
                        break;
                }

                this.ucSQLTextAndPlan_Left.Plan.EndUpdate();
                this.ucSQLTextAndPlan_Right.Plan.EndUpdate();
            }
        }

        /// <summary>
        /// Unlike EnterTab, this always clears and rebinds when given a session, even one with the
        /// same ID. It also resets the available indexes and the baseline SQL editor, applies the
        /// session's connection profile, and fills panes only when they are empty or would
        /// duplicate each other.
        /// </summary>
        internal void ForceLoadSession(TuningSession aNewSession)
        {
            this.SuspendLayout();
            if (aNewSession != null)
            {
                ClearAllData();
                this.ClearAvailableIndex();
                CurrentSession = aNewSession;
                FCanLoadUI = true;
                this.ucScenarioExplorer.CurrentTuningSession = FCurrentSession;
                this.ucSQLTextAndPlan_Right.TextEditor.CurrentSession = FCurrentSession; ;
                this.ucSQLTextAndPlan_Left.TextEditor.CurrentSession = FCurrentSession;
                this.ucSQLLabTextEditor_BaselineOriginalSQL.CurrentSession = FCurrentSession;
                LoadUI();
                if (FCurrentSession.ScenarioList.Count > 0)
                {
                    // With at least one scenario, the baseline SQL editor selects index 0.
                    this.ucSQLLabTextEditor_BaselineOriginalSQL.SelectedScenarioIndex = 0;
                }
                this.ucSQLTextAndPlan_Right.TextEditor.UpdateUIComponent(FCurrentSession);
                this.ucSQLTextAndPlan_Left.TextEditor.UpdateUIComponent(FCurrentSession);
                this.ucSQLLabTextEditor_BaselineOriginalSQL.UpdateUIComponent(FCurrentSession);

                // The left and right plan navigators and the baseline options panel all follow
                // index tuning mode.
                this.ucSQLTextAndPlan_Left.PlanNavigatorVisible = this.ucSQLTextAndPlan_Right.PlanNavigatorVisible = ucSQLLabTextEditor_BaselineOriginalSQL.SetBaselineOptionsPanelVisible
                    = (FCurrentSession.Mode == LabMode.IndexTuning);
                // The baseline options panel can be visible but always starts disabled here.
                ucSQLLabTextEditor_BaselineOriginalSQL.SetBaselineOptionsPanelEnable = false;
                SetConnection(FCurrentSession.ConnectionProfile);
                if (ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null)
                {
                    this.ScenarioExplorerGrid.ScenarioExplorerGridView.FocusedRowHandle = this.ScenarioExplorerGrid.GetRowHandleByID(this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID);
                }
                if (FCurrentSession != null && FCurrentSession.ScenarioList.Count > 0)
                {
                    if (FCurrentSession.OriginalScenario != null)
                    {
                        // The left pane is reloaded only if its editor has no SQL or its plan has
                        // no XML, so a pane that already has both keeps its content.
                        if (string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(ucSQLTextAndPlan_Left.TextEditor.MainSQLEditor))
                            || string.IsNullOrEmpty(ucSQLTextAndPlan_Left.Plan.Xml))
                        {
                            this.LoadScenarioDetail(ucSQLTextAndPlan_Left, 0);
                        }
                    }
                    // Here a missing best alternative (-1) falls back to 0, whereas EnterTab falls
                    // back to the right pane's selection.
                    var bestIDToShow = FCurrentSession.BestAlternativeID;
                    if (bestIDToShow == -1)
                    {
                        bestIDToShow = 0;
                    }
                    // The right pane is reloaded when its editor has no SQL or it shows the same
                    // scenario as the left pane.
                    if (string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(ucSQLTextAndPlan_Right.TextEditor.MainSQLEditor))
                        || (ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID == ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID))
                    {
                        this.LoadScenarioDetail(ucSQLTextAndPlan_Right, bestIDToShow);
                    }
                }
                ucSQLTextAndPlan_Left.pnlSQLNavigator.Visible = ucSQLTextAndPlan_Right.pnlSQLNavigator.Visible
                    = (aNewSession.Mode == Oracle.Common.LabMode.IndexTuning);
                ucSQLTextAndPlan_Left.TextEditor.RefreshIconForSelectedScenario();
                ucSQLTextAndPlan_Right.TextEditor.RefreshIconForSelectedScenario();
                switch (aNewSession.Mode)
                {
                    case Oracle.Common.LabMode.SQLTuning:
                        ucSQLTextAndPlan_Left.Plan.SetLabModeForPanelMessage(LabModeInPlan.SQLTuning);
                        ucSQLTextAndPlan_Right.Plan.SetLabModeForPanelMessage(LabModeInPlan.SQLTuning);
                        break;
                    case Quest.Tuning.Oracle.Common.LabMode.IndexTuning:
                        ucSQLTextAndPlan_Left.Plan.SetLabModeForPanelMessage(LabModeInPlan.IndexTuning);
                        ucSQLTextAndPlan_Right.Plan.SetLabModeForPanelMessage(LabModeInPlan.IndexTuning);
                        break;
                    case Quest.Tuning.Oracle.Common.LabMode.SummaryTuning:
                        ucSQLTextAndPlan_Left.Plan.SetLabModeForPanelMessage(LabModeInPlan.SummaryTuning);
                        ucSQLTextAndPlan_Right.Plan.SetLabModeForPanelMessage(LabModeInPlan.SummaryTuning);
                        break;
                }
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Handles progress from automatic alternative generation. It applies the first scenario of
        /// the update to whichever panes show it, then may move the right pane to the best
        /// alternative. It returns early for another session, a session without scenarios, or a
        /// hidden control.
        /// </summary>
        internal void Return_AutoGenAlternativeUpdate(TuningSession aTunLab)
        {
            if (aTunLab == null || FCurrentSession == null || aTunLab.SessionID != FCurrentSession.SessionID || FCurrentSession.ScenarioList.Count == 0 || (!IsShown()))
            {
                return;
            }
            if (aTunLab.ScenarioList.Count > 0)
            {
                Scenario updatedScen = aTunLab.ScenarioList[0];
                Handle_AutoGenAlternativeUpdate(this.ucSQLTextAndPlan_Left, updatedScen);
                Handle_AutoGenAlternativeUpdate(this.ucSQLTextAndPlan_Right, updatedScen);

                // With no best alternative, the choice depends on the right pane. If it has no
                // selection (-1), scenario 0 is chosen; otherwise -1 is kept and the selection is
                // left alone.
                var bestIDToShow = FCurrentSession.BestAlternativeID;
                if (bestIDToShow == -1)
                {
                    if (ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID == -1)
                    {
                        bestIDToShow = 0;
                    }
                    else
                    {
                        bestIDToShow = -1;
                    }
                }
                // The right pane switches only when its editor has no SQL, so content already on
                // screen is not replaced. The ID is turned into a list index before it is
                // assigned.
                if (bestIDToShow != -1 && string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(ucSQLTextAndPlan_Right.TextEditor.MainSQLEditor)))
                {
                    ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioIndex = ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(bestIDToShow);
                }
            }
        }

        /// <summary>
        /// Reloads a pane without the reload flag. This happens only if the pane shows this
        /// scenario and the scenario now has SQL text, an explain plan or a virtual plan.
        /// </summary>
        private void Handle_AutoGenAlternativeUpdate(ucSQLTextAndPlan aTextAndPlan, Scenario aScenario)
        {
            if (aTextAndPlan.TextEditor.SelectedScenarioID == aScenario.ScenarioID)
            {
                if (aScenario.HasSQLText() || aScenario.HasExplainPlan() || aScenario.HasVirtualPlan())
                {
                    this.Handle_SQLUpdated(aTextAndPlan, aScenario, false);
                }
            }
        }

        /// <summary>
        /// On completion for the current shown session, the right pane selects the best alternative
        /// if one exists (not -1). UpdateActions then runs for the session either way.
        /// </summary>
        internal void Return_GenAlternativeComplete(TuningSession aTunLab)
        {
            if (FCurrentSession != null && aTunLab != null && aTunLab.SessionID == FCurrentSession.SessionID && this.IsShown())
            {
                var bestIDToShow = FCurrentSession.BestAlternativeID;
                {
                    if (bestIDToShow != -1)
                        ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioIndex = ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(bestIDToShow);
                    UpdateActions(aTunLab);
                    return;
                }
            }
        }

        /// <summary>
        /// Matches the session by its ID string and refreshes each pane whose selected scenario has
        /// this ID. Unlike the Return_ handlers, it does not check whether the control is shown.
        /// </summary>
        internal void IndexReferenceUpdated(string aTuningSessionID, int ScenarioID)
        {
            if (aTuningSessionID != null && FCurrentSession != null && aTuningSessionID == FCurrentSession.SessionID)
            {
                if (this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenario != null && this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID == ScenarioID)
                {
                    IndexUpdated(ScenarioID, ucSQLTextAndPlan_Left);
                }
                if (this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null && this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID == ScenarioID)
                {
                    IndexUpdated(ScenarioID, ucSQLTextAndPlan_Right);
                }
            }
        }

        /// <summary>
        /// Merges the reported session into FCurrentSession. The baseline editor's PL/SQL flag is
        /// set only when the report states a known value; Unknown leaves it as it was.
        /// </summary>
        internal void Return_IsSessionModified(TuningSession tuneLab)
        {
            if (tuneLab != null && FCurrentSession != null && tuneLab.SessionID == FCurrentSession.SessionID && this.IsShown())
            {
                FCurrentSession.UpdateTunSession(tuneLab);
                if (tuneLab.IsPLSQL != TIsPLSQL.Unknown)
                {
                    this.ucSQLLabTextEditor_BaselineOriginalSQL.IsPLSQL = tuneLab.IsPLSQL == TIsPLSQL.IsPLSQL;
                }
            }
        }

        /// <summary>
        /// Takes the first scenario of the report, stores it in the current session first, and then
        /// passes it to the handler for each pane.
        /// </summary>
        internal void Return_IsSQLModified(TuningSession tuneLab)
        {
            if (tuneLab != null && FCurrentSession != null && tuneLab.SessionID == FCurrentSession.SessionID && tuneLab.ScenarioList.Count > 0 && this.IsShown())
            {
                Scenario scen = tuneLab.ScenarioList[0];
                FCurrentSession.UpdateScenario(scen);
                Handle_IsSQLModified(this.ucSQLTextAndPlan_Left, scen);
                Handle_IsSQLModified(this.ucSQLTextAndPlan_Right, scen);
            }
        }
    }
}
