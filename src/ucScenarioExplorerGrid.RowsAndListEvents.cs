/*
 * Manages a DevExpress grid of tuning-lab scenarios: custom row filtering, tooltips, header
 * popups, graph display styles, export preparation and mouse handling. Changes to the lab's
 * scenario list arrive through ScenarioList_ListChanged and ScenarioList_OnAfterRemove and are
 * passed on to subscribed navigator events. The Begin/End batch methods suppress those per-item
 * notifications through the shared FBatchListChange flag and report the whole batch at the end.
 * FGridMouseDownHitInfo is recorded on mouse-down and later read by the mouse-up handler and the
 * comparison-list handler, so those depend on a prior mouse-down in the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    #region ucScenarioExplorerGrid

    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        #region Methods

        #region Filter

        /// <summary>
        /// Setting e.Handled tells the grid that this handler's e.Visible decides the row; rows
        /// left unhandled fall back to the grid's own filter. Rows are read from
        /// FCurrentLab.ScenarioList by e.ListSourceRow, so the grid's data source must be that list
        /// in the same order.
        /// </summary>
        private void grdViewScenarioExplorer_CustomRowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
        {
            // If use user click just show the better alternative, then should filter all the rows that short in improve time
            if (JustShowFasterAlternative)
            {
                // Only generated alternatives are tested; the Original scenario is left unhandled
                // and stays subject to the normal filter.
                if (FCurrentLab != null && FCurrentLab.ScenarioList[e.ListSourceRow].GeneratedType != TScenarioType.Original)
                {
                    // A non-original scenario that does not beat the benchmark under the lab's
                    // current optimization goal is hidden; better ones are left unhandled.
                    if (!FCurrentLab.IsBetterThanBenchmark(FCurrentLab.ScenarioList[e.ListSourceRow], FCurrentLab.OptimizationGoal))
                    {
                        e.Visible = false;
                        e.Handled = true;
                    }
                }
            }
            // Handle total time filter
            else if (FilterColumn == "TotalElapsedTime" && FCurrentLab != null)
            {
                // Every comparison below uses the formatted text of the elapsed time, so all modes
                // work on strings rather than on numeric durations.
                string currExecElapsedStr = LabCommon.GetFormatDateTimeStr(FCurrentLab.ScenarioList[e.ListSourceRow], FilterColumn);

                switch (FCurrentElapsedTimeFilterMode)
                {
                    case TElapsedTimeFilterMode.CustomEqual:
                        // Exact string match against the custom filter text, which is separate
                        // from FCurrentCompareValue used by the other comparison modes.
                        if (currExecElapsedStr.Equals(FilterStringForElapsed))
                        {
                            e.Visible = true;
                            e.Handled = true;
                        }
                        else
                        {
                            e.Visible = false;
                        }
                        e.Handled = true;
                        break;
                    case TElapsedTimeFilterMode.NotBlank:
                        // A null or empty formatted value counts as blank, so this mode keeps only
                        // rows that have some elapsed-time text.
                        if (!string.IsNullOrEmpty(currExecElapsedStr))
                        {
                            e.Visible = true;
                            e.Handled = true;
                        }
                        else
                        {
                            e.Visible = false;
                        }
                        e.Handled = true;
                        break;
                    case TElapsedTimeFilterMode.Blank:
                        if (string.IsNullOrEmpty(currExecElapsedStr))
                        {
                            e.Visible = true;
                            e.Handled = true;
                        }
                        else
                        {
                            e.Visible = false;
                        }
                        e.Handled = true;
                        break;
                    case TElapsedTimeFilterMode.Equal:
                        if (currExecElapsedStr.Equals(FCurrentCompareValue))
                        {
                            e.Visible = true;
                            e.Handled = true;
                        }
                        else
                        {
                            e.Visible = false;
                        }
                        e.Handled = true;
                        break;
                    case TElapsedTimeFilterMode.NotEqual:
                        // Any text differing from the compare value, including an empty one, stays
                        // visible.
                        if (!currExecElapsedStr.Equals(FCurrentCompareValue))
                        {
                            e.Visible = true;
                        }
                        else
                        {
                            e.Visible = false;
                        }
                        e.Handled = true;
                        break;
                    case TElapsedTimeFilterMode.Greater:
                        // Comparer<String>.Default orders by culture-aware string comparison, so
                        // "9" sorts after "10"; the ordering matches duration order only when the
                        // formatted strings share a fixed-width layout.
                        if (Comparer<String>.Default.Compare(currExecElapsedStr, FCurrentCompareValue) > 0)
                        {
                            e.Visible = true;
                            e.Handled = true;
                        }
                        else
                        {
                            e.Visible = false;
                        }
                        e.Handled = true;
                        break;
                    case TElapsedTimeFilterMode.GreaterOrEqual:
                        if (Comparer<String>.Default.Compare(currExecElapsedStr, FCurrentCompareValue) >= 0)
                        {
                            e.Visible = true;
                            e.Handled = true;
                        }
                        else
                        {
                            e.Visible = false;
                        }
                        e.Handled = true;
                        break;
                    case TElapsedTimeFilterMode.Less:
                        if (Comparer<String>.Default.Compare(currExecElapsedStr, FCurrentCompareValue) < 0)
                        {
                            e.Visible = true;
                            e.Handled = true;
                        }
                        else
                        {
                            e.Visible = false;
                        }
                        e.Handled = true;
                        break;
                    case TElapsedTimeFilterMode.LessOrEqual:
                        if (Comparer<String>.Default.Compare(currExecElapsedStr, FCurrentCompareValue) <= 0)
                        {
                            e.Visible = true;
                            e.Handled = true;
                        }
                        else
                        {
                            e.Visible = false;
                        }
                        e.Handled = true;
                        break;
                    case TElapsedTimeFilterMode.Like:
                        // Substring match: a compare value of "01" against "00:01:30" gives
                        // IndexOf 3, so the row is visible.
                        if (currExecElapsedStr.IndexOf(FCurrentCompareValue) >= 0)
                        {
                            e.Visible = true;
                            e.Handled = true;
                        }
                        else
                        {
                            e.Visible = false;
                        }
                        e.Handled = true;
                        break;
                    case TElapsedTimeFilterMode.NotLike:
                        // The inverse of Like: the row is shown only when the compare value does
                        // not occur anywhere in the text.
                        if (currExecElapsedStr.IndexOf(FCurrentCompareValue) < 0)
                        {
                            e.Visible = true;
                            e.Handled = true;
                        }
                        else
                        {
                            e.Visible = false;
                        }
                        e.Handled = true;
                        break;
                    default:
                        // Modes not listed leave the row to the grid's built-in filter.
                        e.Handled = false;
                        break;
                }
            }
        }

        #endregion Filter

        #region AddChangeRemoveRow
        /// <summary>
        /// Row appearance is decided entirely by the external OnChangeRowBackColor subscriber; with
        /// none attached the grid keeps its default style.
        /// </summary>
        private void grdViewScenarioExplorer_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (OnChangeRowBackColor != null)
            {
                OnChangeRowBackColor(sender, e);
            }
        }

        private void grdViewScenarioExplorer_TopRowChanged(object sender, EventArgs e)
        {
            // When FixedRowCount is above zero, scrolling re-evaluates the view's data so the
            // fixed rows are laid out again for the new top row.
            if (grdScenarioExplorer.FixedRowCount > 0)
            {
                (sender as DevExpress.XtraGrid.Views.Grid.GridView).RefreshData();
            }
        }
        
        /// <summary>
        /// Returns true for exactly eleven statuses that mark a scenario as in progress, from
        /// Initializing through Stopping; every other status, including finished or failed ones,
        /// returns false.
        /// </summary>
        private bool ExecutingProcess(TLabScenarioStatus aStatus)
        {
            if (aStatus == TLabScenarioStatus.Initializing || aStatus == TLabScenarioStatus.Connecting ||
                aStatus == TLabScenarioStatus.Priming || aStatus == TLabScenarioStatus.Preparing ||
                aStatus == TLabScenarioStatus.Execuing || aStatus == TLabScenarioStatus.SQLTool ||
                aStatus == TLabScenarioStatus.Running || aStatus == TLabScenarioStatus.Starting ||
                aStatus == TLabScenarioStatus.Validating || aStatus == TLabScenarioStatus.Closing ||
                aStatus == TLabScenarioStatus.Stopping)
                return true;
            else
                return false;
        }
        
        private void grdViewScenarioExplorer_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // The unbound status-icon column receives the same transparent image bytes for every
            // row, so the column holds no per-row data of its own.
            if (e.Column == gridColumnStatusIcon)
            {
                e.Value = TOracleCommonDraw.TransparentGifInByteArray;
            }
        }
        
        /// <summary>
        /// Order matters here: row-count subscribers hear about adds and deletes first, then the
        /// navigator is updated, and only then are the cached maximum values adjusted.
        /// </summary>
        private void ScenarioList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Item changes and moves do not alter the row count, so only additions and deletions
            // raise OnRowCountChanged.
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted)
            {
                if (OnRowCountChanged != null)
                {
                    OnRowCountChanged(sender, e);
                }
            }

            ScenarioList_ListChanged_HandleNavigator(sender, e);
            HandleMaxValueOnListChange(sender, e);
        }

        private void ScenarioList_ListChanged_HandleNavigator(object sender, ListChangedEventArgs e)
        {
            // Only single additions outside a batch are forwarded; during a batch EndBatchAdd
            // reports all added scenarios in one call. e.NewIndex is the new item's position in
            // ScenarioList.
            if (e.ListChangedType == ListChangedType.ItemAdded && !FBatchListChange && OnAddScenarios != null && FCurrentLab.ScenarioList.Count > 0)
            {
                // A null result means the added scenario is not one the navigator should show, so
                // nothing is raised.
                Scenario scenario = FindNavigatorShowableScenarios(FCurrentLab.ScenarioList[e.NewIndex].ScenarioID);
                if (scenario != null)
                {
                    OnAddScenarios(new List<Scenario> { scenario });
                }
            }
        }

        private void ScenarioList_OnAfterRemove(int index, Scenario s)
        {
            // Suppressed during batch removal, which EndBatchRemove reports as one list, and when
            // the grid has no rows left.
            if (!FBatchListChange && ScenarioExplorerGridView.RowCount > 0 && OnRemoveScenarios != null)
            {
                OnRemoveScenarios(new List<Scenario> { s });
            }
        }
        #endregion AddChangeRemoveRow

        #region NavigatorEditHosts

        /// <summary>
        /// Adding does not change focus, so unlike the remove and restart variants the focused-row
        /// handler stays attached.
        /// </summary>
        internal void BeginBatchAdd()
        {
            FBatchListChange = true;
        }

        internal void BeginBatchRemove()
        {
            FBatchListChange = true;
            // Detaching the focus handler keeps it from firing for every row shift while many rows
            // are removed; each BeginBatchRemove must be paired with exactly one EndBatchRemove,
            // because a second reattachment would make the handler run twice.
            this.ScenarioExplorerGridView.FocusedRowChanged -= grdViewScenarioExplorer_FocusedRowChanged;
        }

        internal void BeginBatchRestart()
        {
            FBatchListChange = true;
            // Same pairing rule as batch removal: EndBatchRestart reattaches the focus handler
            // exactly once.
            this.ScenarioExplorerGridView.FocusedRowChanged -= grdViewScenarioExplorer_FocusedRowChanged;
        }

        internal void EndBatchAdd(IList<Scenario> aAddedScenarios)
        {
            FBatchListChange = false;
            // Only navigator-showable scenarios are forwarded, and none are raised when the
            // filtered list is empty.
            List<Scenario> lListToAdd = new List<Scenario>(FindNavigatorShowableScenarios(aAddedScenarios));
            if (lListToAdd.Count > 0)
            {
                if (OnAddScenarios != null)
                {
                    OnAddScenarios(lListToAdd);
                }
            }
            bool modifiedMaxOrMin = false;
            foreach (Scenario scenario in aAddedScenarios)
            {
                // The call sits left of || so it runs for every scenario; with the operands
                // swapped it would be skipped once the flag became true, leaving later scenarios
                // out of the stored maxima.
                modifiedMaxOrMin = StoreMaxOfAllExecResult(scenario) || modifiedMaxOrMin;
            }

            if (modifiedMaxOrMin)
            {
                // The view is refreshed once, and only when at least one scenario changed a stored
                // maximum.
                ScenarioExplorerGridView.RefreshData();
            }
        }

        internal void EndBatchRemove(IList<Scenario> aRemovedScenarios)
        {
            FBatchListChange = false;
            // Restores the focus handler detached by BeginBatchRemove.
            this.ScenarioExplorerGridView.FocusedRowChanged += grdViewScenarioExplorer_FocusedRowChanged;
            if (aRemovedScenarios.Count > 0)
            {
                if (OnRemoveScenarios != null)
                {
                    // Clone a new list that contain THIS scenario to avoid list changed during removing record in SQL Workload UI
                    OnRemoveScenarios(new List<Scenario>(aRemovedScenarios));
                    // The first scenario is shown only after a non-empty removal had a subscriber
                    // to receive it.
                    if (OnNavigatorShowFirstScenario != null)
                    {
                        OnNavigatorShowFirstScenario();
                    }
                }
            }

            // Maxima are recalculated over the remaining scenarios, because a removed scenario may
            // have held the maximum and cannot simply be subtracted.
            FindMaxOfAllExecResult();
        }

        internal void EndBatchRestart()
        {
            FBatchListChange = false;
            this.ScenarioExplorerGridView.FocusedRowChanged += grdViewScenarioExplorer_FocusedRowChanged;
            // Restart refills the navigator with all showable scenarios rather than a delta, since
            // the set of rows may have changed wholesale.
            if (OnRefillScenarios != null)
            {
                // Clone a new list that contain THIS scenario to avoid list changed during removing record in SQL Workload UI
                OnRefillScenarios(new List<Scenario>(GetNavigatorShowableScenarios()));
                if (OnNavigatorShowFirstScenario != null)
                {
                    OnNavigatorShowFirstScenario();
                }
            }

            // The cache is cleared before recalculation so values belonging to restarted runs are
            // not kept as maxima.
            FMaxOfEveryExecResult.Clear();
            FindMaxOfAllExecResult();
        }
        #endregion NavigatorEditHosts

        #region ToolTip

        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // The tooltip controller may serve other controls; only hints for this grid are
            // produced here.
            if (e.SelectedControl != grdScenarioExplorer)
                return;

            ToolTipControlInfo info = null;
            DevExpress.XtraGrid.Views.Grid.GridView view = grdScenarioExplorer.GetViewAt(e.ControlMousePosition) as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view != null)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = view.CalcHitInfo(e.ControlMousePosition);
                if (hi.InRowCell == true)
                {
                    // Comparison-bar cells always get the bar hint; other bar-capable columns get
                    // it only when statistics are drawn as text with graphs.
                    if (hi.Column == this.grdColComparisonBar || (this.StatisticDisplayStyle == TStatisticDisplayStyle.TextBeforeGraphs && this.FColumnsThatCouldBeWithBars.Contains(hi.Column)))
                    {
                        info = new ToolTipControlInfo(new DevExpress.XtraGrid.Views.Base.CellToolTipInfo(hi.RowHandle, hi.Column, null), this.ComparebarHintText(view, hi.RowHandle, hi.Column));
                    }
                    else if (hi.Column == grdColScenarioName)
                    {
                        string currentScenarioStatus = string.Empty;
                        Scenario bestScenario = FCurrentLab.BestScenario;
                        int currentRowScenarioID = -1;

                        // Non-negative handles are data rows; other handles leave the ID at -1,
                        // which matches no scenario.
                        if (hi.RowHandle > -1)
                        {
                            currentRowScenarioID = Convert.ToInt32(grdViewScenarioExplorer.GetRowCellValue(hi.RowHandle, "ScenarioID"));
                        }
                        // A row that is not the best scenario gets a status only if it is the
                        // Original scenario and the lab has a classification; generated non-best
                        // rows get no tooltip.
                        if (bestScenario == null || bestScenario.ScenarioID != currentRowScenarioID)
                        {
                            Scenario currentScenario = FCurrentLab.GetScenarioById(currentRowScenarioID);
                            // The classification type picks the hint text, and UNSET or any
                            // unlisted type falls back to the plain original-SQL text.
                            if (currentScenario != null && currentScenario.GeneratedType == TScenarioType.Original && FCurrentLab.OriginalClassification != null)
                            {
                                switch (FCurrentLab.OriginalClassification.ClassificationType)
                                {
                                    case TClassificationType.Problematic:
                                        currentScenarioStatus = Quest.Tuning.Oracle.Queue.TuningLab.rcScenarioExplorer.ProblematicSQL;
                                        break;
                                    case TClassificationType.Complex:
                                        currentScenarioStatus = Quest.Tuning.Oracle.Queue.TuningLab.rcScenarioExplorer.ComplexSQL;
                                        break;
                                    case TClassificationType.Simple:
                                        currentScenarioStatus = Quest.Tuning.Oracle.Queue.TuningLab.rcScenarioExplorer.SimpleSQL;
                                        break;
                                    case TClassificationType.Invalid:
                                        currentScenarioStatus = Quest.Tuning.Oracle.Queue.TuningLab.rcScenarioExplorer.InvalidSQL;
                                        break;
                                    case TClassificationType.UNSET:
                                    default:
                                        currentScenarioStatus = Quest.Tuning.Oracle.Queue.TuningLab.rcScenarioExplorer.OriginalSQL;
                                        break;
                                }
                            }
                        }
                        else if (bestScenario.ScenarioID == currentRowScenarioID)
                        {
                            // The best scenario's hint depends on the lab mode; other modes leave
                            // the status empty and no tooltip is shown.
                            switch (FCurrentLab.Mode)
                            {
                                case LabMode.OptimizeSQL:
                                    currentScenarioStatus = Quest.Tuning.Oracle.Queue.TuningLab.rcScenarioExplorer.BestAlternative;
                                    break;
                                case LabMode.ImproveSQL:
                                    currentScenarioStatus = Quest.Tuning.Oracle.Queue.TuningLab.rcScenarioExplorer.BestPlan;
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (!string.IsNullOrEmpty(currentScenarioStatus))
                        {
                            info = new ToolTipControlInfo(new DevExpress.XtraGrid.Views.Base.CellToolTipInfo(hi.RowHandle, hi.Column, null), currentScenarioStatus);
                        }
                    }
                }                
            }

            // When no hint was built, e.Info is left as the controller supplied it.
            if (info != null)
            {
                e.Info = info;
            }
        }
        #endregion

        #region CompareListSelectBox
        private void lbcComparisonList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This local shadows the field; the checks below use the field, while the final
            // reselection uses the sender.
            ListBoxControl lbcComparisonList = sender as ListBoxControl;
            // A cleared selection is pointed back at the comparison bar's current field, and
            // nothing else runs in that call.
            if (this.lbcComparisonList.SelectedValue == null)
            {
                if (!String.IsNullOrEmpty(grdColComparisonBar.FieldName))
                {
                    this.lbcComparisonList.SelectedValue = grdColComparisonBar.FieldName;
                }
                return;
            }
            if (FGridMouseDownHitInfo != null && FGridMouseDownHitInfo.Column != null)
            {
                // While the header popup is being shown, selection changes are not applied to the
                // bar; this keeps an opening popup from changing the comparison criterion.
                if (!FShowingComparisonPopup)
                {
                    if (FGridMouseDownHitInfo.Column == grdColComparisonBar || FGridMouseDownHitInfo.Column == grdColComparisonColumn)
                    {
                        // Caption, tooltip, bound field and optimization goal are all taken from
                        // the same list item so they stay consistent, and the column for the newly
                        // compared goal is then hidden.
                        grdColComparisonBar.Caption = this.lbcComparisonList.Text.Trim();
                        grdColComparisonBar.ToolTip = String.Format(Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.cComparisonBar, this.lbcComparisonList.Text.Trim());
                        grdColComparisonBar.FieldName = this.lbcComparisonList.SelectedValue.ToString();
                        SetOptimizationGoalbyFieldName(this.lbcComparisonList.SelectedValue.ToString());
                        HideComparedGoalColumn();
                    }
                }
                else
                {
                    // During popup display the list is forced to match the field of the clicked
                    // column.
                    if (lbcComparisonList.SelectedValue.ToString() != FGridMouseDownHitInfo.Column.FieldName)
                    {
                        lbcComparisonList.SelectedValue = FGridMouseDownHitInfo.Column.FieldName;
                    }
                }
            }
        }
        #endregion CompareListSelectBox

        private void ucScenarioExplorerGrid_Load(object sender, EventArgs e)
        {
            // Both popup menus are attached to the same view; which one appears is decided by the
            // mouse-down interception.
            TCommonPopupActions.GridView.AttachMenu(barScenarioExploer, popCompareScenario, grdViewScenarioExplorer);
            TCommonPopupActions.GridView.AttachMenu(barScenarioExploer, popScenarioExplorer, grdViewScenarioExplorer);

            // The save event is subscribed through TCommonPopupActions.GridView rather than on
            // this control's grid, so the handler filters by sender.
            TCommonPopupActions.GridView.OnBeforeSave += new TCommonPopupActions.GridView.BeforeSaveEventHandler(GridView_OnBeforeSaveEvent);

            // Initialisation that touches lab data and editors is skipped in the designer.
            if (!DesignMode)
            {
                this.InitCTR();
                this.InitGridFieldName();
                this.InitCompareList();

                // A zero width keeps the SQL list popup editor from taking visible space in the
                // layout.
                pceSQLList.Width = 0;
                repositoryItemCheckEditCTRDisabled.Enabled = false;
                repositoryItemCheckEditCTRDisabled.ReadOnly = true;
                // Both CTR check editors get an empty caption and, together with the select-all
                // editor, left-aligned glyphs, so enabled and disabled checkboxes line up.
                repositoryItemCheckEditCTR.Caption = repositoryItemCheckEditCTRDisabled.Caption = string.Empty;
                repositoryItemCheckEditCTR.GlyphAlignment = repositoryItemCheckEditCTRDisabled.GlyphAlignment = repositoryItemCheckEditCTRAll.GlyphAlignment = HorzAlignment.Near;
            }
        }

        private void GridView_OnBeforeSaveEvent(object sender, TCommonPopupActions.SaveEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView lGridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (lGridView == null)
                return;

            // SQL text is gathered only for HTML export of this view; other document types and
            // other grids are left alone.
            if (lGridView == this.grdViewScenarioExplorer && e.DocumentType == TCommonPopupActions.DocumentType.HTML)
            {
                Cursor = Cursors.WaitCursor;
                // The finally block restores the default cursor even when gathering SQL text
                // throws.
                try
                {
                    this.BindingSQLTextOfVisiableScenariosToGridControl();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Builds a collection of formatted SQL text, one entry per visible scenario row in display
        /// order, and stores it in the grid control's Tag for the exporter; when no UI callback is
        /// set, Tag keeps its earlier value.
        /// </summary>
        private void BindingSQLTextOfVisiableScenariosToGridControl()
        {
            if (FExecuteInUIToUserControl != null)
            {
                StringCollection lSQLCollection = new StringCollection();
                // Visible indices are mapped to row handles; group rows return no Scenario and are
                // skipped, so the collection can hold fewer entries than RowCount.
                for (int j = 0; j < grdViewScenarioExplorer.RowCount; j++)
                {
                    int aRowHandle = grdViewScenarioExplorer.GetVisibleRowHandle(j);
                    Scenario lScenario = grdViewScenarioExplorer.GetRow(aRowHandle) as Scenario;
                    if (lScenario != null)
                    {
                        // Each scenario's full data is fetched through the main UI by passing a
                        // lab copy that holds only a Scenario carrying that ID; the first scenario
                        // in the returned lab supplies the SQL text.
                        TuningSession aLab = CallMain(TLabUItoUIActions.Lab_GetScenario, FCurrentLab.CloneWithoutScenario(new Scenario(lScenario.ScenarioID))) as TuningSession;
                        if (aLab != null && TCommon.HasElement(aLab.ScenarioList))
                        {
                            Scenario lClonedScenario = aLab.ScenarioList[0] as Scenario;
                            lSQLCollection.Add(lClonedScenario.FormattedSQLText);
                        }
                    }
                }
                grdViewScenarioExplorer.GridControl.Tag = lSQLCollection;
            }
        }

        public void InitCTR()
        {
            // A single space acts as a blank header caption.
            grdColCTRSelect.Caption = (' ').ToString();
            // The chained assignment gives both CTR columns the same visibility and
            // customization-form availability: true only when the grid belongs to CTR setup.
            grdColCTRSelect.Visible =
            grdColCTRStatus.Visible =
            grdColCTRSelect.OptionsColumn.ShowInCustomizationForm =
            grdColCTRStatus.OptionsColumn.ShowInCustomizationForm =
                FGridOwner == TGridOwner.CTRSetupSQL;
        }

        #region SQLStatisticBarSetupEvents

        /// <summary>
        /// The three graph buttons behave as one radio group: the clicked one is checked and the
        /// other two are cleared.
        /// </summary>
        private void btnGraphOnlyBestSQLCriterial_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnGraphOnlyBestSQLCriterial.Checked = true;
            if (this.btnGraphOnlyBestSQLCriterial.Checked == true)
            {
                this.bthGraphAll.Checked = false;
                this.btnGraphNone.Checked = false;

                this.StatisticDisplayStyle = TStatisticDisplayStyle.OnlyBestSQLCriterial;

                // Refresh repaints the grid so cells are redrawn in the new display style.
                grdScenarioExplorer.Refresh();

                // Double-style grids persist the choice as the comparison setting and others as
                // the SQL-detail setting; the registry is written only when the stored value
                // differs.
                if (this.GridStyle == TGridStyle.Double)
                {
                    if (TParaQueue.Instance.ComparisonShowGraph.Value != this.StatisticDisplayStyle)
                    {
                        TParaQueue.Instance.ComparisonShowGraph.Value = this.StatisticDisplayStyle;
                        TParaQueue.Instance.SaveComparisonShowGraphToReg();
                    }
                }
                else
                {
                    if (TParaQueue.Instance.SQLDetailShowGraph.Value != this.StatisticDisplayStyle)
                    {
                        TParaQueue.Instance.SQLDetailShowGraph.Value = this.StatisticDisplayStyle;
                        TParaQueue.Instance.SaveSQLDetailShowGraphToReg();
                    }
                }
            }
        }

        private void bthGraphAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.bthGraphAll.Checked = true;
            if (this.bthGraphAll.Checked == true)
            {
                this.btnGraphOnlyBestSQLCriterial.Checked = false;
                this.btnGraphNone.Checked = false;

                // Choosing all graphs selects TextBeforeGraphs, the style under which the tooltip
                // handler also gives bar hints for bar-capable columns.
                this.StatisticDisplayStyle = TStatisticDisplayStyle.TextBeforeGraphs;

                grdScenarioExplorer.Refresh();

                if (this.GridStyle == TGridStyle.Double)
                {
                    if (TParaQueue.Instance.ComparisonShowGraph.Value != this.StatisticDisplayStyle)
                    {
                        TParaQueue.Instance.ComparisonShowGraph.Value = this.StatisticDisplayStyle;
                        TParaQueue.Instance.SaveComparisonShowGraphToReg();
                    }
                }
                else
                {
                    if (TParaQueue.Instance.SQLDetailShowGraph.Value != this.StatisticDisplayStyle)
                    {
                        TParaQueue.Instance.SQLDetailShowGraph.Value = this.StatisticDisplayStyle;
                        TParaQueue.Instance.SaveSQLDetailShowGraphToReg();
                    }
                }
            }
        }

        private void btnGraphNone_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnGraphNone.Checked = true;
            if (this.btnGraphNone.Checked == true)
            {
                this.btnGraphOnlyBestSQLCriterial.Checked = false;
                this.bthGraphAll.Checked = false;

                // Text style turns graphs off; persistence follows the same double-grid rule as
                // the other two buttons.
                this.StatisticDisplayStyle = TStatisticDisplayStyle.Text;

                grdScenarioExplorer.Refresh();

                if (this.GridStyle == TGridStyle.Double)
                {
                    if (TParaQueue.Instance.ComparisonShowGraph.Value != this.StatisticDisplayStyle)
                    {
                        TParaQueue.Instance.ComparisonShowGraph.Value = this.StatisticDisplayStyle;
                        TParaQueue.Instance.SaveComparisonShowGraphToReg();
                    }
                }
                else
                {
                    if (TParaQueue.Instance.SQLDetailShowGraph.Value != this.StatisticDisplayStyle)
                    {
                        TParaQueue.Instance.SQLDetailShowGraph.Value = this.StatisticDisplayStyle;
                        TParaQueue.Instance.SaveSQLDetailShowGraphToReg();
                    }
                }
            }
        }
        #endregion SQLStatisticBarSetupEvents

        private void grdScenarioExplorer_Leave(object sender, EventArgs e)
        {
            // Closing the popup and hiding the hint when focus leaves keeps them from lingering
            // over other controls.
            pceSQLList.ClosePopup();
            toolTipController.HideHint();
        }

        private void barBtnFreeze_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FreezeRow(true);
        }

        private void barBtnUnfreeze_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FreezeRow(false);
        }

        /// <summary>
        /// Sends an action to the main UI tagged with this control's caller ID and returns its
        /// result. FExecuteInUIToUserControl must be assigned before calling, or the call throws
        /// NullReferenceException.
        /// </summary>
        public object CallMain(TLabUItoUIActions action, object arg)
        {
            return FExecuteInUIToUserControl(new TCommandWithCallerID(action, TQueueUserControl.ucTuneMainMidUI), arg);
        }

        private void grdViewScenarioExplorer_MouseDown(object sender, MouseEventArgs e)
        {
            // Multi-selection and popup menus are intercepted only for the explorer and CTR-setup
            // owners.
            if (FGridOwner == TGridOwner.ScenarioExploer || FGridOwner == TGridOwner.CTRSetupSQL)
            {
                GridMultiSelectBehavior.InterceptMouseDown(sender, e, this.grdViewScenarioExplorer, FGridOwner == TGridOwner.ScenarioComparison ? this.popCompareScenario : this.popScenarioExplorer);
            }

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = this.grdViewScenarioExplorer.CalcHitInfo(new Point(e.X, e.Y));
            // Stored so the mouse-up and comparison-list handlers can tell which column the press
            // started on.
            FGridMouseDownHitInfo = hitInfo;

            if (e.Button == MouseButtons.Left && hitInfo.InColumn && hitInfo.InColumnPanel && FGridMouseDownHitInfo != null && hitInfo.HitPoint == FGridMouseDownHitInfo.HitPoint)
            {
                // Only a left press on the comparison bar's header, inside the rectangle that
                // GetHeaderRects computes for its caption, opens the criterion popup.
                if (hitInfo.Column == grdColComparisonBar)
                {
                    Rectangle r;
                    GetHeaderRects(hitInfo.Column, hitInfo.Column.Caption, out r);
                    if (r.Contains(e.Location))
                    {
                        // Sorting is turned off so this header click opens the popup instead of
                        // re-sorting the rows.
                        this.grdColComparisonBar.OptionsColumn.AllowSort = DefaultBoolean.False;
                        this.lbcComparisonList.Tag = hitInfo.Column.AbsoluteIndex;
                        this.lbcComparisonList.SelectedValue = hitInfo.Column.FieldName;
                        // The flag is set only around Show so selection changes raised while the
                        // popup opens are treated as display sync, not as a user choice.
                        FShowingComparisonPopup = true;
                        pccExecutionInfo.Show(this.grdViewScenarioExplorer, hitInfo.Column);
                        FShowingComparisonPopup = false;
                    }
                }
            }
        }

        private void grdViewScenarioExplorer_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = this.grdViewScenarioExplorer.CalcHitInfo(new Point(e.X, e.Y));

            if (e.Button == MouseButtons.Left)
            {
                // A header click counts only when the release lands on the same hit point as the
                // press.
                if (hitInfo.InColumn && hitInfo.InColumnPanel && FGridMouseDownHitInfo != null && hitInfo.HitPoint == FGridMouseDownHitInfo.HitPoint)
                {
                    // Releasing on the CTR select header toggles selection of all rows, but not
                    // for the comparison columns or while the select-all editor is read-only.
                    if (hitInfo.Column != this.grdColComparisonBar && hitInfo.Column != this.grdColComparisonColumn && DevExpressGridControl.IsHitColumnHeader(grdColCTRSelect, e) && !repositoryItemCheckEditCTRAll.ReadOnly)
                    {
                        CTRToggleSelectAll();
                    }
                }
                else if (GridMultiSelectBehavior.IsSingle() && grdViewScenarioExplorer.IsDataRow(grdViewScenarioExplorer.FocusedRowHandle))
                {
                    // The status column opens the status popup and the system-remark column opens
                    // the test-run settings popup for the focused row.
                    if (hitInfo.Column == grdColStatus)
                    {
                        StatusPopup(grdViewScenarioExplorer.FocusedRowHandle);
                    }
                    else if (hitInfo.Column == grdColSysRemark)
                    {
                        TestRunSettingPopup(grdViewScenarioExplorer.FocusedRowHandle);
                    }
                }
            }
        }
        #endregion Methods
    }
    #endregion ucScenarioExplorerGrid
}
