/*
 * Runs a two-sided scenario comparison view: a left and a right SQL text-and-plan pane, each with
 * its own scenario navigator, plus a scenario grid whose row colors show which scenario is the
 * comparison source (left) and which one it is compared with (right). A navigator selection change
 * is dropped unless it belongs to the current session and the compare page is visible. Otherwise
 * it is queued with BeginInvoke, so the grid's marker values and freeze row are updated before the
 * scenario detail is fetched through FExecuteInUIToUserControl and loaded into that pane. The Load
 * handler wires the grid's scenario events to both navigators and sets the colors, and every dock,
 * drag and resize event goes to CheckToolWindowStatus to set the maximize/restore button. The
 * layout methods load, save and reset the grid, bar, dock and plan layouts, and the pane action
 * handlers send execute and plan requests for the pane's selected scenario as a cloned session.
 */
using DevExpress.LookAndFeel;
using DevExpress.Sparkline;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabCompareScenario : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Row-style handler for the scenario grid. In Double style it gives the left pane's
        /// scenario Color_ComparSource and the right pane's scenario Color_ComparWith, with extra
        /// rules for the top one or two visible rows when frozen rows exist. Some branches also
        /// call SetGridAppearanceColor so the grid's selection colors match. In Single style every
        /// row gets the default color, and any other style leaves the row untouched.
        /// </summary>
        private void ucScenarioExplorer_OnChangeRowBackColor(object sender, RowStyleEventArgs e)
        {
            GridView gridView = sender as GridView;
            // The grid control is read only for FixedRowCount, which tells whether frozen rows are
            // present.
            var gridControl = gridView.GridControl as DevExpressGridControl;

            if (ucScenarioExplorer.GridStyle == ucScenarioExplorerGrid.TGridStyle.Double)
            {
                // Math.Max clamps any negative ID to 0, including the -1 that
                // LoadCurrentScenarioDetail treats as no selection, so an empty side compares as
                // 0.
                int iLeftScenarioID = Math.Max(ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID, 0);
                int iRightScenarioID = Math.Max(ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID, 0);
                int iCurrentRowScenarioID = Math.Max(Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, "ScenarioID")), 0);
                // The top visible row and the row under it are turned from visible indexes into
                // row handles before their ScenarioID cells are read.
                int iTopRowScenarioID = Math.Max(Convert.ToInt32(gridView.GetRowCellValue(gridView.GetVisibleRowHandle(gridView.TopRowIndex), "ScenarioID")), 0);
                int iNextTopRowScenarioID = Math.Max(Convert.ToInt32(gridView.GetRowCellValue(gridView.GetVisibleRowHandle(gridView.TopRowIndex + 1), "ScenarioID")), 0);
                bool bTopCurrent = e.RowHandle == gridView.TopRowIndex;
                bool bNextTopCurrent = e.RowHandle == gridView.TopRowIndex + 1;
                bool bHaveFreeze = gridControl.FixedRowCount > 0;

                // When both panes show the same scenario, that scenario's row alone takes the
                // source color and the selection colors follow it. For example, left 5 and right 5
                // color the row with ID 5 and then return.
                if (iLeftScenarioID == iRightScenarioID && ucScenarioExplorer.GetRowHandleByID(iLeftScenarioID) == e.RowHandle)
                {
                    e.Appearance.BackColor = TCommon.Color_ComparSource;
                    SetGridAppearanceColor(TCommon.Color_ComparSource);
                    return;
                }

                // These branches apply only when the top visible row is being styled, the two
                // sides differ and frozen rows exist.
                if (bTopCurrent && iLeftScenarioID != iRightScenarioID && bHaveFreeze)
                {
                    // Scrolled to the very top, row 0 takes the source color while the grid's
                    // selection colors switch to Color_ComparWith.
                    if (gridView.TopRowIndex == 0)
                    {

                        if (e.RowHandle == 0)
                        {
                            e.Appearance.BackColor = TCommon.Color_ComparSource;
                            SetGridAppearanceColor(TCommon.Color_ComparWith);
                            return;
                        }

                        e.Appearance.BackColor = TCommon.Color_ComparWith;
                        SetGridAppearanceColor(TCommon.Color_ComparWith);
                        return;
                    }
                    else if (gridView.TopRowIndex == 1)
                    {
                        // With one row scrolled past, the top row takes the source color only if
                        // it holds the right pane's scenario, and Color_ComparWith otherwise.
                        if (iTopRowScenarioID == iRightScenarioID)
                        {
                            e.Appearance.BackColor = TCommon.Color_ComparSource;
                            SetGridAppearanceColor(TCommon.Color_ComparSource);
                            return;
                        }
                        e.Appearance.BackColor = TCommon.Color_ComparWith;
                        return;
                    }
                    else
                    {
                        // Scrolled further down, the top row always takes the source color.
                        e.Appearance.BackColor = TCommon.Color_ComparSource;
                        return;
                    }
                }
                else if (bNextTopCurrent && iLeftScenarioID != iRightScenarioID && bHaveFreeze)
                {
                    // For the second visible row with TopRowIndex 1, the row gets Color_ComparWith
                    // when the top row holds the right scenario and the source color when this row
                    // holds it. For example, right = 7 with top row ID 7 gives this row
                    // Color_ComparWith. Every other case gets Color_ComparWith together with
                    // matching selection colors.
                    if (gridView.TopRowIndex == 1 && iTopRowScenarioID == iRightScenarioID)
                    {
                        e.Appearance.BackColor = TCommon.Color_ComparWith;
                        return;
                    }
                    else if (gridView.TopRowIndex == 1 && iNextTopRowScenarioID == iRightScenarioID)
                    {
                        e.Appearance.BackColor = TCommon.Color_ComparSource;
                        SetGridAppearanceColor(TCommon.Color_ComparSource);
                        return;
                    }
                    else
                    {
                        e.Appearance.BackColor = TCommon.Color_ComparWith;
                        SetGridAppearanceColor(TCommon.Color_ComparWith);
                        return;
                    }
                }
                else if (bTopCurrent && bHaveFreeze)
                {
                    // Reached only when left and right are equal (the branch above needs them to
                    // differ) and this top row is not that shared scenario, since that case
                    // returned earlier.
                    e.Appearance.BackColor = TCommon.Color_ComparSource;
                    return;
                }
                else if (iCurrentRowScenarioID == iLeftScenarioID)
                {
                    // Rows outside the top positions are colored by ID alone: the left scenario
                    // gets the source color, the right scenario gets Color_ComparWith plus
                    // selection colors, and the rest get the default.
                    e.Appearance.BackColor = TCommon.Color_ComparSource;
                    return;
                }
                else if (iCurrentRowScenarioID == iRightScenarioID)
                {
                    e.Appearance.BackColor = TCommon.Color_ComparWith;
                    SetGridAppearanceColor(TCommon.Color_ComparWith);
                }
                else
                {
                    e.Appearance.BackColor = ucScenarioExplorer.COLOR_DEFAULT_ROW_BACKCOLOR;
                }
            }
            else if (ucScenarioExplorer.GridStyle == ucScenarioExplorerGrid.TGridStyle.Single)
            {
                // Single style puts the row, hidden-selection, selected and focused colors back to
                // the grid defaults, replacing the Color_ComparWith selection colors set in Load.
                e.Appearance.BackColor = ucScenarioExplorer.COLOR_DEFAULT_ROW_BACKCOLOR;
                gridView.Appearance.HideSelectionRow.BackColor = ucScenarioExplorer.COLOR_DEFAULT_HIDESELECTIONROW_BACKCOLOR;
                gridView.Appearance.SelectedRow.BackColor = ucScenarioExplorer.COLOR_DEFAULT_SELECTEDROW_BACKCOLOR;
                gridView.Appearance.FocusedRow.BackColor = ucScenarioExplorer.COLOR_DEFAULT_FOCUSEDROW_BACKCOLOR;
            }
        }

        /// <summary>
        /// Wired to the grid's OnRefillScenarios in Load, so both navigators always get the same
        /// list, and the tool window state is then checked again.
        /// </summary>
        public void RefillNavigator(List<Scenario> listOfScenario)
        {
            RefillNavigator(ucSQLTextAndPlan_Left, listOfScenario);
            RefillNavigator(ucSQLTextAndPlan_Right, listOfScenario);

            CheckToolWindowStatus();
        }

        /// <summary>
        /// Refresh navigator action.
        /// </summary>
        /// <param name="aTextAndPlan"></param>
        /// <param name="listOfScenario"></param>
        public void RefillNavigator(ucSQLTextAndPlan aTextAndPlan, List<Scenario> listOfScenario)
        {
            // The navigator is refilled first. A null or empty list then clears the plan and,
            // except in TuningBaseline mode, the main SQL editor too.
            aTextAndPlan.TextEditor.NavigatorRefillItem(listOfScenario);

            if (listOfScenario == null || listOfScenario.Count <= 0)
            {
                aTextAndPlan.Plan.Clear();
                if (FCurrentSession.Mode != LabMode.LabMode_TuningBaseline)
                {
                    FormattedUnformattedSQLUtil.Clear(aTextAndPlan.TextEditor.MainSQLEditor);
                }
            }
        }

        /// <summary>
        /// The no-plan message is turned off while the actual, SGA and virtual plan XML are emptied
        /// and the plan cleared, and turned back on last so the empty pane can show it.
        /// </summary>
        public void ClearUIOnScenarioChanged(ucSQLTextAndPlan tap)
        {
            tap.Plan.ShowNoPlanMessage = false;
            tap.Plan.ActualPlanXml = string.Empty;
            tap.Plan.SGAPlanXml = string.Empty;
            tap.Plan.VirtualPlanXml = string.Empty;
            tap.Plan.VirtualPlanTabVisible = false;
            tap.Plan.Clear();
            tap.Plan.ShowNoPlanMessage = true;

            // In TuningBaseline mode the text editor keeps its detail and only the plan is reset.
            if (FCurrentSession.Mode != LabMode.LabMode_TuningBaseline)
            {
                tap.TextEditor.ClearDetail();
            }
        }

        private bool IsShown()
        {
            // Asks the main UI through the command channel whether the compare page is visible.
            // The reply is unboxed straight to bool.
            return (bool)FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_IsComparePageShown, TQueueUserControl.ucTuneMainMidUI), null);
        }

        /// <summary>
        /// Left navigator handler: it ignores a missing session, a null argument, another session's
        /// change and a hidden page, and otherwise reloads the left pane.
        /// </summary>
        private void syeSQLTextEditor_OnSelectedSecnarioChanged_Left(TuningSession aTune)
        {
            if (FCurrentSession == null || aTune == null
                || FCurrentSession.SessionID != aTune.SessionID)
            {
                return;
            }

            if (IsShown() == false)
            {
                return;
            }

            OnSelectedSecnarioChanged(ucSQLTextAndPlan_Left);
        }

        private void syeSQLTextEditor_OnSelectedSecnarioChanged_Right(TuningSession aTune)
        {
            if (FCurrentSession == null || aTune == null
                || FCurrentSession.SessionID != aTune.SessionID)
            {
                return;
            }

            if (IsShown() == false)
            {
                return;
            }

            // Unlike the left side, a change on the right also moves grid focus to that scenario
            // when it is not already the grid's current one.
            if (ucSQLTextAndPlan_Right.TextEditor.SelectedScenario != null 
                && ucScenarioExplorer.CurrentScenarioID != ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.ScenarioID)
            {
                ucScenarioExplorer.SetGridViewFocusedRow(ucSQLTextAndPlan_Right.TextEditor.SelectedScenario.ScenarioID);
            }
            OnSelectedSecnarioChanged(ucSQLTextAndPlan_Right);
        }

        /// <summary>
        /// Load left or right detail (SQL and Plan) when left or right SELECTED scenario changed (navigation/scenario grid).
        /// </summary>
        private void OnSelectedSecnarioChanged(ucSQLTextAndPlan aTextAndPlan)
        {
            // BeginInvoke queues the reload on the UI thread so it runs after the navigator's
            // change notification has returned, not inside it.
            this.BeginInvoke((MethodInvoker)delegate
            {
                InvokeOnSelectedSecnarioChanged(aTextAndPlan);
            });
        }

        private void InvokeOnSelectedSecnarioChanged(ucSQLTextAndPlan aTextAndPlan)
        {
            // Both marker values take the clamped scenario IDs from both panes, whichever side
            // changed, and ChangeFreezeRow runs before the detail is loaded.
            ucScenarioExplorer.GridComparSourceRowHandle = Math.Max(ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID, 0);
            ucScenarioExplorer.GridComparWithRowHandle = Math.Max(ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID, 0);

            ChangeFreezeRow();


            LoadCurrentScenarioDetail(aTextAndPlan);
        }

        /// <summary>
        /// Loads scenario aID into a pane. If the pane already has that scenario selected, the
        /// detail is reloaded directly here.
        /// </summary>
        private void LoadScenarioDetail(ucSQLTextAndPlan aTextAndPlan, int aID)
        {
            if (aTextAndPlan.TextEditor.SelectedScenarioID != aID)
            {
                //following statement will trigger SelectedScenario(Right) changed and auto call LoadCurrentScenarioDetail
                aTextAndPlan.TextEditor.SelectedScenarioIndex = aTextAndPlan.TextEditor.GetSelecteIndexByScenarioID(aID);
            }
            else
            {
                LoadCurrentScenarioDetail(aTextAndPlan);
            }
        }

        /// <summary>
        /// Load current selected scenario detail(SQL and Plan).
        /// </summary>
        private void LoadCurrentScenarioDetail(ucSQLTextAndPlan aTextAndPlan)
        {
            // An ID of -1 means nothing is selected and nothing is done. Otherwise all plan
            // changes sit between BeginUpdate and EndUpdate.
            int id = aTextAndPlan.TextEditor.SelectedScenarioID;
            if (id != -1)
            {
                aTextAndPlan.Plan.BeginUpdate();
                // Grid focus is recorded before loading and given back to the grid view afterwards
                // if the grid had it.
                bool focused = ucScenarioExplorer.ScenarioExplorerGridView.GridControl.Focused;

                // The request is a session clone with no scenarios, carrying only a new Scenario
                // holding the ID. The pane is cleared and filled only when the reply has at least
                // one scenario.
                TuningSession mysession = FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_GetScenario,
                    TQueueUserControl.ucTuneMainMidUI), FCurrentSession.CloneWithoutScenario(new Scenario(id))) as TuningSession;
                if (mysession != null && mysession.ScenarioList.Count > 0)
                {
                    //Reset plan
                    ClearUIOnScenarioChanged(aTextAndPlan);

                    Scenario scen = mysession.ScenarioList[0];
                    // The fetched scenario takes its GeneratedType from the session's own copy. If
                    // the session has no such scenario, Handle_SQLUpdated is skipped and the pane
                    // stays cleared.
                    Scenario orig = FCurrentSession.GetScenarioById(scen.ScenarioID);
                    if (orig != null)
                    {
                        scen.GeneratedType = orig.GeneratedType;
                        Handle_SQLUpdated(aTextAndPlan, scen, true);
                    }

                }

                if (aTextAndPlan.TextEditor.SelectedScenario != null)
                {
                    // The plan panel tab is hidden in PlanExplorer mode, and IsEmptySQLText is
                    // true when the editor has neither formatted nor unformatted SQL text.
                    aTextAndPlan.Plan.PanlTabVisable = FCurrentSession.Mode == LabMode.LabMode_PlanExplorer ? false : true;

                    aTextAndPlan.Plan.IsEmptySQLText = string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(aTextAndPlan.TextEditor.MainSQLEditor));
                }

                if (focused)
                {
                    ucScenarioExplorer.ScenarioExplorerGridView.Focus();
                }
                aTextAndPlan.Plan.EndUpdate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components, then the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ucSQLLabCompareScenario_Load(object sender, EventArgs e)
        {
            // The setup runs only at run time, never in the designer.
            if (DesignMode == false && LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                InitChildrenUIEvent();
                initHelp();

                //If not readonly will cause the left text editor can't receive key event,and tuning sql can't be writable.
                ucSQLTextAndPlan_Left.TextEditor.DisplayOnly = true;
                ucSQLTextAndPlan_Right.TextEditor.DisplayOnly = true;

                // The same two colors that the row-style handler uses mark each pane's navigator
                // and selected scenario: source on the left and Color_ComparWith on the right.
                ucSQLTextAndPlan_Left.icbSQLNavigator.BackColor = TCommon.Color_ComparSource;
                ucSQLTextAndPlan_Right.icbSQLNavigator.BackColor = TCommon.Color_ComparWith;

                ucSQLTextAndPlan_Left.SetSelectScenarioBackColor(TCommon.Color_ComparSource);
                ucSQLTextAndPlan_Right.SetSelectScenarioBackColor(TCommon.Color_ComparWith);

                repComparisonViewStyle.NullText = ViewStyleText(TComparisonSytle.None);

                // The returned show-caption button is kept so LoadLayout can refresh its state
                // once the bar layout is restored.
                btnShowCaptionViewStyle = TCommonPopupActions.ToolBar.AttachShowCaptionMenuItem(mag_ViewStyle);

                // Freeze rows and graph display are read from the stored preferences.
                ScenarioGrid.SetGridFreezeRowValue(TParaQueue.Instance.ComparisonFreezeRows);
                ScenarioExplorerGrid.SetGridShowGraphicValue(TParaQueue.Instance.ComparisonShowGraph.Value);

                InitRadButtonStatus(TParaQueue.Instance.DefaultCreateTuningSessionMode);

                //Save default WorkspaceGridStackHeight.
                FOldScenarioExplorerToolGridHeight =
                    tlwScenarioExplorer.ToolWindowContainer.Height;
                FOldCompareToolGridHeight = tlwComparisionScenario.ToolWindowContainer.Height;

                // Selection colors start as Color_ComparWith with black text. The row-style
                // handler later changes them in Double style and resets them in Single style.
                ScenarioGrid.ScenarioExplorerGridView.Appearance.HideSelectionRow.BackColor
                    = TCommon.Color_ComparWith;
                ScenarioGrid.ScenarioExplorerGridView.Appearance.SelectedRow.BackColor
                    = TCommon.Color_ComparWith;
                ScenarioGrid.ScenarioExplorerGridView.Appearance.FocusedRow.BackColor
                    = TCommon.Color_ComparWith;

                ScenarioGrid.ScenarioExplorerGridView.Appearance.HideSelectionRow.ForeColor
                    = Color.Black;
                ScenarioGrid.ScenarioExplorerGridView.Appearance.SelectedRow.ForeColor
                    = Color.Black;
                ScenarioGrid.ScenarioExplorerGridView.Appearance.FocusedRow.ForeColor
                    = Color.Black;

                // Refill goes through RefillNavigator. Add, remove and show-first go straight to
                // each navigator, both panes subscribed in the same way, and OnUpdateActions goes
                // to UpdateActions.
                ScenarioGrid.OnRefillScenarios += this.RefillNavigator;
                ScenarioGrid.OnAddScenarios += this.ucSQLTextAndPlan_Left.TextEditor.NavigatorAddItem;
                ScenarioGrid.OnAddScenarios += this.ucSQLTextAndPlan_Right.TextEditor.NavigatorAddItem;
                ScenarioGrid.OnRemoveScenarios += this.ucSQLTextAndPlan_Left.TextEditor.NavigatorRemoveItem;
                ScenarioGrid.OnRemoveScenarios += this.ucSQLTextAndPlan_Right.TextEditor.NavigatorRemoveItem;
                ScenarioGrid.OnNavigatorShowFirstScenario += this.ucSQLTextAndPlan_Left.TextEditor.NavigatorShowFirstScenario;
                ScenarioGrid.OnNavigatorShowFirstScenario += this.ucSQLTextAndPlan_Right.TextEditor.NavigatorShowFirstScenario;
                ScenarioGrid.OnUpdateActions += this.UpdateActions;


                // Both editors are made read-only here, after DisplayOnly has been set above.
                ucSQLTextAndPlan_Left.TextEditor.ReadOnlyWithNoAllowCheck();
                ucSQLTextAndPlan_Right.TextEditor.ReadOnlyWithNoAllowCheck();
                CheckToolWindowStatus();

                InitScenarioExplorer();
                // The bar item's Tag holds a show-caption handler delegate, which lets
                // barCompareViewStyle_ShowCaptionEventHandler set the paint style of its links.
                barCompareViewStyle.Tag = new TCommonPopupActions.BeforeChangeShowCaptionEventHandler(barCompareViewStyle_ShowCaptionEventHandler);

                // The grid's compare items go in at position 3 of the Other menu, and view style,
                // swap and maximize/restore are appended after them.
                ScenarioExplorerGrid.InsertCompareRightClickMenuItem(barSubItemOther, 3, true);
                barSubItemOther.AddItem(barCompareViewStyle);
                barSubItemOther.AddItem(barBtnSwap);
                barSubItemOther.AddItem(barChangeGridVisableRows);
                             
            }
        }

        /// <summary>
        /// Sets the paint style on every link of the item: caption with glyph when shown, caption
        /// in menu otherwise. It then sets Cancel to true.
        /// </summary>
        private void barCompareViewStyle_ShowCaptionEventHandler(object sender, TCommonPopupActions.BarItemShowCaptionChangedEventArgs e)
        {
            BarItemPaintStyle style;
            if (e.IsShow)
            {
                style = BarItemPaintStyle.CaptionGlyph;
            }
            else
            {
                style = BarItemPaintStyle.CaptionInMenu;
            }
            for (int i = 0; i < e.BarItem.Links.Count; i++)
            {
                e.BarItem.Links[i].UserPaintStyle = style;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// This handler and the dock, drag and size handlers below all go to CheckToolWindowStatus,
        /// so the button state follows every layout change.
        /// </summary>
        private void ucSQLLabCompareScenario_Resize(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        private void tlwComparisionScenario_DockChanged(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        private void tlwScenarioExplorer_DockChanged(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        private void dockManager1_ToolWindowDragged(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        private void tlwScenarioExplorer_SizeChanged(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        private void tlwComparisionScenario_SizeChanged(object sender, EventArgs e)
        {
            CheckToolWindowStatus();
        }

        /// <summary>
        /// Refrest button status.
        /// </summary>
        private void CheckToolWindowStatus()
        {
            // With either tool window undocked from a container, the maximize/restore button is
            // disabled.
            if (tlwScenarioExplorer.ToolWindowContainer == null || tlwComparisionScenario.ToolWindowContainer == null)
            {
                barChangeGridVisableRows.Enabled = false;
                return;
            }

            bool isLeftFirst;
            // A window counts as first when its container sits at (0,0) and its Top differs from
            // the other's, which means the two are stacked. The explorer first gives isLeftFirst
            // false and the comparison window first gives true. Equal tops or neither at the
            // origin disable the button.
            if (tlwScenarioExplorer.ToolWindowContainer.Location == new Point(0, 0) &&
                tlwScenarioExplorer.ToolWindowContainer.Top != tlwComparisionScenario.ToolWindowContainer.Top)
            {
                barChangeGridVisableRows.Enabled = true;
                isLeftFirst = false;
            }
            else if (tlwComparisionScenario.ToolWindowContainer.Location == new Point(0, 0) &&
                tlwComparisionScenario.ToolWindowContainer.Top != tlwScenarioExplorer.ToolWindowContainer.Top)
            {
                barChangeGridVisableRows.Enabled = true;
                isLeftFirst = true;
            }
            else
            {
                barChangeGridVisableRows.Enabled = false;
                isLeftFirst = false;
            }

            // The image depends on caption and order. With caption Maximize, the comparison window
            // first shows C_RESTORE_IMG and the explorer first shows C_MAXIMIZE_IMG. With Restore
            // it is the other way round. Any other caption leaves the image unchanged.
            if (barChangeGridVisableRows.Caption == rcSQLLabCompareScenario.Maximize)
            {
                barChangeGridVisableRows.ImageIndex = isLeftFirst ? C_RESTORE_IMG : C_MAXIMIZE_IMG;
            }
            else if (barChangeGridVisableRows.Caption == rcSQLLabCompareScenario.Restore)
            {
                barChangeGridVisableRows.ImageIndex = isLeftFirst ? C_MAXIMIZE_IMG : C_RESTORE_IMG;
            }
        }

        #region LayoutLoad 
        /// <summary>
        /// Load control all layout.
        /// </summary>
        /// <param name="aScope"></param>
        internal void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            // For scope All, the grid, bar, dock and both plan layouts are restored inside
            // SuspendLayout/ResumeLayout. Graph display is applied again only when the preference
            // is TextBeforeGraphs.
            if (aScope == TLabSaveLoadLayoutScope.All)
            {
                SuspendLayout();
                LoadGridLayout(null);
                SaveLoadLayout.LoadBarManager(TOracleCommon.rsLayoutsRM, mag_ViewStyle, QueueTuningCompareViewStyleBar);
                SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, QueueTuningCompareDock);

                TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaptionViewStyle, barCompareViewStyle.Links[0]);

                LoadPlanLayout(ucSQLTextAndPlan_Left, ucSQLTextAndPlan_Left.Plan.CurrentPlanType);
                LoadPlanLayout(ucSQLTextAndPlan_Right, ucSQLTextAndPlan_Right.Plan.CurrentPlanType);

                if (TParaQueue.Instance.ComparisonShowGraph.Value == TStatisticDisplayStyle.TextBeforeGraphs)
                {
                    ScenarioExplorerGrid.SetGridShowGraphicValue(TParaQueue.Instance.ComparisonShowGraph.Value);
                }

                ResumeLayout();
            }

            // For each mode, when the stored view style equals that mode's default, the matching
            // style popup is attached, the mode's first-load flag is set and the radio buttons are
            // set up. Baseline and PlanExplorer also show only Panel2 of the top split.
            if (FCurrentSession != null)
            {
                switch (FCurrentSession.Mode)
                {
                    case LabMode.LabMode_Comparator:
                        if (TParaQueue.Instance.ScenarioComparisonViewStyle.Value == TComparisonSytle.SQLAndPlanLeftToRight)
                        {
                            repComparisonViewStyle.PopupControl = pccStyleSelector;
                            FIsFirstLoadLayout = true;
                            InitRadButtonStatus(FCurrentSession.Mode);
                        }
                        break;
                    case LabMode.LabMode_TuningBaseline:
                        if (TParaQueue.Instance.ScenarioComparisonViewStyle_Baseline.Value == TComparisonSytle.PlanOnlyLeftToRight_Baseline)
                        {
                            repComparisonViewStyle.PopupControl = pccStyleSelector_Baseline;
                            splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Panel2;
                            FIsFirstLoadLayout_Baseline = true;
                            InitRadButtonStatus(FCurrentSession.Mode);
                        }
                        break;
                    case LabMode.LabMode_PlanExplorer:
                        if (TParaQueue.Instance.ScenarioComparisonViewStyle_Baseline.Value == TComparisonSytle.PlanOnlyLeftToRight_Baseline)
                        {
                            repComparisonViewStyle.PopupControl = pccStyleSelector_Baseline;
                            splitContainerControl_TopHorizontal.PanelVisibility = SplitPanelVisibility.Panel2;
                            FIsFirstLoadLayout_PlanExplorer = true;
                            InitRadButtonStatus(FCurrentSession.Mode);
                        }
                        break;
                }
            }

            // In baseline mode the explorer window is titled Plans, and SaveLayout sets it back to
            // Alternatives before saving.
            if (FCurrentSession != null && FCurrentSession.Mode == LabMode.LabMode_TuningBaseline)
                tlwScenarioExplorer.Text = TuningLab.rcSQLLabCompareScenario.Plans;


        }

        /// <summary>
        /// Serialize control all layout.
        /// </summary>
        /// <param name="aScope"></param>
        internal void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            if (FCurrentSession != null && FCurrentSession.Mode == LabMode.LabMode_TuningBaseline)
            {
                tlwScenarioExplorer.Text = TuningLab.rcSQLLabCompareScenario.Alternatives;
            }

            // Scope All saves the grid, bar, dock and both plan layouts, while LabModeRelatedOnly
            // saves only the view-style bar. Any other scope saves nothing.
            switch (aScope)
            {
                case TLabSaveLoadLayoutScope.All:
                    SaveGridLayout(null);
                    SaveLoadLayout.SaveBarManager(mag_ViewStyle, QueueTuningCompareViewStyleBar);
                    SaveLoadLayout.SaveDockManager(dockManager1, QueueTuningCompareDock);

                    SavePlanLayout(ucSQLTextAndPlan_Left, ucSQLTextAndPlan_Left.Plan.CurrentPlanType);
                    SavePlanLayout(ucSQLTextAndPlan_Right, ucSQLTextAndPlan_Right.Plan.CurrentPlanType);
                    break;

                case TLabSaveLoadLayoutScope.LabModeRelatedOnly:
                    SaveLoadLayout.SaveBarManager(mag_ViewStyle, QueueTuningCompareViewStyleBar);
                    break;
            }
        }

        /// <summary>
        /// Reset control default layout.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            // Static, so it works without an instance. It deletes the stored grid, tree, three bar
            // and dock layouts and the normal and SGA plan layouts for both sides, then sets the
            // view-style and graph preferences back to their defaults.
            SaveLoadLayout.DeleteLayout(QueueTuningCompareGrid);

            SaveLoadLayout.DeleteLayout(QueueTuningCompareTree);
            SaveLoadLayout.DeleteLayout(QueueTuningCompareMainBar);
            SaveLoadLayout.DeleteLayout(QueueTuningCompareViewStyleBar);
            SaveLoadLayout.DeleteLayout(QueueTuningCompareSubBar);
            SaveLoadLayout.DeleteLayout(QueueTuningCompareDock);

            ucExplainPlan.ResetDefaultLayout(QueueTuningComparePlanLeft);
            ucExplainPlan.ResetDefaultLayout(QueueTuningComparePlanRight);

            ucExplainPlan.ResetDefaultLayout(QueueTuningComparePlanLeft_SGA);
            ucExplainPlan.ResetDefaultLayout(QueueTuningComparePlanRight_SGA);

            TParaQueue.Instance.ScenarioComparisonViewStyle.Value = TComparisonSytle.SQLAndPlanLeftToRight;
            TParaQueue.Instance.ScenarioComparisonViewStyle_Baseline.Value = TComparisonSytle.PlanOnlyLeftToRight_Baseline;

            TParaQueue.Instance.ComparisonShowGraph.Value = TStatisticDisplayStyle.TextBeforeGraphs;
        }
        #endregion

        public void SetConnection(string conn)
        {
            // Both editors get the same connection.
            ucSQLTextAndPlan_Left.TextEditor.SetConnection(conn);
            ucSQLTextAndPlan_Right.TextEditor.SetConnection(conn);
        }

        private void ucSQLTextAndPlan_Left_OnExecute(object sender, EventArgs e)
        {
            // Each pane handler sends its own editor and the matching _FromComparer action to
            // Action.
            Action(ucSQLTextAndPlan_Left.TextEditor, TLabUItoUIActions.Lab_PreExecute_FromComparer);
        }

        private void ucSQLTextAndPlan_Left_OnAutoAnalyze(object sender, EventArgs e)
        {

            Action(ucSQLTextAndPlan_Left.TextEditor, TLabUItoUIActions.Lab_AutoAnalyze_FromComparer);
        }

        private void ucSQLTextAndPlan_Left_OnGetPlan(object sender, EventArgs e)
        {
            Action(ucSQLTextAndPlan_Left.TextEditor, TLabUItoUIActions.Lab_GetPlan_FromComparer);
        }

        private void ucSQLTextAndPlan_Left_OnGetVirtualPlan(object sender, EventArgs e)
        {
            Action(ucSQLTextAndPlan_Left.TextEditor, TLabUItoUIActions.Lab_GetVirtualPlan_FromComparer);
        }


        private void ucSQLTextAndPlan_Left_OnRefreshDescDetail()
        {
            Action(ucSQLTextAndPlan_Left.TextEditor, TLabUItoUIActions.Lab_RefreshDescDetail_FromComparer);
        }

        private void ucSQLTextAndPlan_Right_OnExecute(object sender, EventArgs e)
        {
            Action(ucSQLTextAndPlan_Right.TextEditor, TLabUItoUIActions.Lab_PreExecute_FromComparer);
        }

        private void ucSQLTextAndPlan_Right_OnGetPlan(object sender, EventArgs e)
        {
            Action(ucSQLTextAndPlan_Right.TextEditor, TLabUItoUIActions.Lab_GetPlan_FromComparer);
        }

        private void ucSQLTextAndPlan_Right_OnGetVirtualPlan(object sender, EventArgs e)
        {
            Action(ucSQLTextAndPlan_Right.TextEditor, TLabUItoUIActions.Lab_GetVirtualPlan_FromComparer);
        }

        private void ucSQLTextAndPlan_Right_OnRefreshDescDetail()
        {
            Action(ucSQLTextAndPlan_Right.TextEditor, TLabUItoUIActions.Lab_RefreshDescDetail_FromComparer);
        }

        private void Action(ucSQLLabTextEditor TextEditor, TLabUItoUIActions aTLabUItoUIActions)
        {
            // When neither formatted nor unformatted SQL text exists, an error is shown for the
            // session's mode and nothing is sent.
            if (string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(TextEditor.MainSQLEditor)))
            {
                ShowMessage.Error(LabCommon.GetErrorNoSQLTextContent(FCurrentSession.Mode), TuningLab.rcTuningLab.Error_NoSQLText_Head, MessageBoxButtons.OK);
                return;
            }

            // The request carries a session clone holding only a scenario with the pane's selected
            // ID. The reply from the command channel is not used.
            TuningSession action_session = FCurrentSession.CloneWithoutScenario(new Scenario(TextEditor.SelectedScenarioID));

            FExecuteInUIToUserControl(new TCommandWithCallerID(aTLabUItoUIActions,
                TQueueUserControl.ucTuneMainMidUI), action_session);
        }

        /// <summary>
        /// To enable "Action" menu items, we need to make sure the current session has valid connection profile
        /// </summary>
        private void IndexUI_OnConnectClick()
        {
            // The editors' CanConnect is called only when the session's connection profile fails
            // validation.
            if (TConnectionManager.IsConnectionProfileValid(new string[] { FCurrentSession.ConnectionProfile }) == false)
            {
                ucSQLTextAndPlan_Left.TextEditor.CanConnect();
                ucSQLTextAndPlan_Right.TextEditor.CanConnect();
            }
        }

        /// <summary>
        /// Returns the pane's selected ID as is, without the clamp to 0 used in the row-style
        /// handler.
        /// </summary>
        public int ScenarioIDLeft
        {
            get
            {
                return ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioID;
            }
        }

        public int ScenarioIDRight
        {
            get
            {
                return ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID;
            }
        }
    }
}
