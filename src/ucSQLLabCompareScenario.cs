/*
 * Lets the user compare tuning scenarios of one session in two SQL-and-plan panes (left and
 * right), docked in a tool window under a scenario explorer grid. Setting CurrentSession resets
 * the first-load layout flag, the style radio buttons and the grid's session mode whenever the lab
 * mode changes, and then refreshes the grid layout. The constructor sets up the explorer grid and
 * connects the child controls' events. InitChildrenUIEvent links the two plan views so that each
 * compares against the other. LoadUI applies the maximize/restore button state and the
 * session-mode visibility, and ChangeToolWindowHeight divides the two tool windows' combined
 * height between the grid and the comparison area.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common;
using DevExpress.XtraGrid;
using Quest.Tuning.Oracle.Common;
using SQLWorkload_Oracle;
using DevExpress.LookAndFeel;
using System.Xml.Serialization;
using Quest.Tuning.Common.Business;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Oracle.Common.MessageBox;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabCompareScenario : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Private

        private DevExpress.XtraBars.BarButtonItem btnShowCaptionViewStyle;

        private bool FCanLoadUI;
        /// <summary>
        /// Session whose scenarios are compared; most methods here do nothing while it is null.
        /// </summary>
        private TuningSession FCurrentSession;

        /// <summary>
        /// The CurrentSession setter sets this back to true whenever the lab mode changes, so the
        /// layout is treated as a first load again for the new mode.
        /// </summary>
        private bool FIsFirstLoadLayout = true;
        private bool FIsFirstLoadLayout_Baseline = true;
        private bool FIsFirstLoadLayout_PlanExplorer = true;

        /// <summary>
        /// Heights saved by ChangeToolWindowHeight on Maximize; only the explorer height is read
        /// back on Restore.
        /// </summary>
        private int FOldCompareToolGridHeight = 0;
        private int FOldScenarioExplorerToolGridHeight = 0;

        /// <summary>
        /// XML for an explain plan with no content.
        /// </summary>
        private string BlankPlanDifference = @"<ExplainPlan />";
        /// <summary>
        /// Explorer grid height computed on Maximize from the grid's row and panel metrics.
        /// </summary>
        private int _FCurrentGridHeight;

        /// <summary>
        /// Sum of both tool window container heights, recomputed on every ChangeToolWindowHeight
        /// call that finds at least one grid row.
        /// </summary>
        private int FTotalHeight = 0;

        ucSQLLabMainMidUI FSQLLabMainMidUIRef;

        /// <summary>
        /// Set to Maximize or Restore by ChangeToolWindowHeight.
        /// </summary>
        TToolWindowStyle FCurrentToolWindowStyle;

        private bool prevIsExaData;


        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwScenarioExplorer;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwComparisionScenario;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Vertical;
        private DevExpress.Utils.ImageCollection imIconList;
        public ucSQLTextAndPlan ucSQLTextAndPlan_Left;
        public ucSQLTextAndPlan ucSQLTextAndPlan_Right;
        private System.Windows.Forms.HelpProvider hlpComparison;
        private DevExpress.XtraBars.BarDockControl barDockControl7;
        private DevExpress.XtraBars.BarDockControl barDockControl8;
        private DevExpress.XtraBars.BarDockControl barDockControl6;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarManager mag_ViewStyle;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarEditItem barCompareViewStyle;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repComparisonViewStyle;
        private DevExpress.XtraEditors.PopupContainerControl pccStyleSelector;
        private ucScenarioExplorerGrid ucScenarioExplorer;
        private DevExpress.XtraBars.BarButtonItem barChangeGridVisableRows;
        private System.Windows.Forms.ImageList imgViewStyle;
        private DevExpress.XtraEditors.PictureEdit PicSPLR;
        private DevExpress.XtraEditors.PictureEdit picPTB;
        private DevExpress.XtraEditors.PictureEdit picSTB;
        private DevExpress.XtraEditors.PictureEdit picSPTB;
        private DevExpress.XtraEditors.PictureEdit picPLR;
        private DevExpress.XtraEditors.PictureEdit picSLR;
        private DevExpress.XtraEditors.CheckEdit radSQLLR;
        private DevExpress.XtraEditors.CheckEdit radSQLPlanLR;
        private DevExpress.XtraEditors.CheckEdit radPlanTB;
        private DevExpress.XtraEditors.CheckEdit radSQLPlanTB;
        private DevExpress.XtraEditors.CheckEdit radSQLTB;
        private DevExpress.XtraEditors.CheckEdit radPlanLR;
        private DevExpress.XtraBars.BarButtonItem barBtnSwap;
        private DevExpress.XtraEditors.PopupContainerControl pccStyleSelector_Baseline;
        private DevExpress.XtraEditors.CheckEdit radPlanTB_Baseline;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        private DevExpress.XtraEditors.CheckEdit radSQLPlanTB_Baseline;
        private DevExpress.XtraEditors.PictureEdit pictureEdit5;
        private DevExpress.XtraEditors.PictureEdit pictureEdit6;
        private DevExpress.XtraEditors.CheckEdit radPlanLR_Baseline;
        private DevExpress.XtraEditors.CheckEdit radSQLPlanLR_Baseline;
        private DevExpress.XtraEditors.PictureEdit pictureEdit7;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_TopHorizontal;
        private ucSQLLabTextEditor ucSQLLabTextEditor_BaselineOriginalSQL;
        private DevExpress.XtraBars.BarSubItem barSubItemOther;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel3;
        private DevExpress.XtraEditors.CheckEdit chkAutoRowHeight;
        private DevExpress.XtraEditors.PanelControl pnlGridAutoHeight;

        #endregion

        #region Properties

        /// <summary>
        /// Internal alias for the designer-created explorer grid; ScenarioExplorerGrid exposes the
        /// same instance publicly.
        /// </summary>
        private ucScenarioExplorerGrid ScenarioGrid
        {
            get
            {
                return this.ucScenarioExplorer;
            }
        }

        /// <summary>
        /// Setting the session compares the old and new LabMode; only a mode change resets the
        /// layout and radio buttons.
        /// </summary>
        public TuningSession CurrentSession
        {
            get
            {
                return FCurrentSession;
            }
            set
            {
                // With no previous session the previous mode counts as None, so the first session
                // whose mode is not None always triggers the reset.
                LabMode prevLabMode = LabMode.None;
                if (FCurrentSession != null)
                {
                    prevLabMode = FCurrentSession.Mode;
                }
                FCurrentSession = value;

                // Assigning null skips the mode reset but still stores null and refreshes the grid
                // layout below.
                if (value != null && prevLabMode != value.Mode)
                {
                    FIsFirstLoadLayout = true;
                    InitRadButtonStatus(value.Mode);

                    this.ucScenarioExplorer.SetSessionMode(value.Mode);
                }
                // Runs on every assignment, including one that keeps the same mode or sets null.
                UpdateGridLayout();

            }
        }

        /// <summary>
        /// Hidden from the designer's property grid because it only exposes a child control.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ucScenarioExplorerGrid ScenarioExplorerGrid
        {
            get
            {
                return ScenarioGrid;
            }
        }

        public ucSQLLabMainMidUI SQLLabMainMidUIRef
        {
            get { return FSQLLabMainMidUIRef; }
            set { FSQLLabMainMidUIRef = value; }
        }

        #endregion

        #region Event

        /// <summary>
        /// FExecuteInUIToUserControl is invoked directly in SendToManagePlan, so a handler must be
        /// subscribed before a stability warning can be clicked.
        /// </summary>
        public event TExecuteInController FExecuteInController;
        public event TExecuteInController FExecuteInController_Dispatcher;
        public event TGeneralProcInUI FExecuteInUIToUserControl;
        public event Quest.Tuning.Common.Business.Concurrent.TConcurrentManipulation FConcurrentManipulation;
        public event TGeneralProcInUI FGeneralProcInUI;

        #endregion

        #region Constucter and public

        /// <summary>
        /// Builds the designer controls, then sets up the explorer grid and wires each pane's
        /// events to this control's handlers.
        /// </summary>
        public ucSQLLabCompareScenario()
        {
            InitializeComponent();

            // Tags the shared explorer grid as owned by the comparison view.
            ucScenarioExplorer.GridOwner = ucScenarioExplorerGrid.TGridOwner.ScenarioComparison;
            ucScenarioExplorer.ScenarioExplorerGridView.OptionsBehavior.AllowPartialRedrawOnScrolling = false;
            // Grouping is turned off and the group panel is hidden, so the grid shows a flat list
            // of scenarios.
            ucScenarioExplorer.ScenarioExplorerGridView.OptionsCustomization.AllowGroup = false;
            ucScenarioExplorer.ScenarioExplorerGridView.OptionsView.ShowGroupPanel = false;
            ucScenarioExplorer.ScenarioExplorerGridView.OptionsView.ShowGroupedColumns = false;
            ucSQLTextAndPlan_Left.Plan.PanlTabVisable = true;
            ucSQLTextAndPlan_Right.Plan.PanlTabVisable = true;

            // Both panes' connect buttons go to the same handler.
            ucSQLTextAndPlan_Left.TextEditor.OnConnectClick += new ucSQLLabTextEditor.voidvoid(IndexUI_OnConnectClick);
            ucSQLTextAndPlan_Right.TextEditor.OnConnectClick += new ucSQLLabTextEditor.voidvoid(IndexUI_OnConnectClick);

            // Page-change events are wired per side, with separate handlers before and after the
            // change.
            ucSQLTextAndPlan_Left.OnSelectedPageChanging += new ucSQLTextAndPlan.voidOnSelectedPageChanging(ucSQLTextAndPlan_Left_OnSelectedPageChanging);
            ucSQLTextAndPlan_Right.OnSelectedPageChanging += new ucSQLTextAndPlan.voidOnSelectedPageChanging(ucSQLTextAndPlan_Right_OnSelectedPageChanging);

            ucSQLTextAndPlan_Left.OnSelectedPageChanged += new ucSQLTextAndPlan.voidOnSelectedPageChanged(ucSQLTextAndPlan_Left_OnSelectedPageChanged);
            ucSQLTextAndPlan_Right.OnSelectedPageChanged += new ucSQLTextAndPlan.voidOnSelectedPageChanged(ucSQLTextAndPlan_Right_OnSelectedPageChanged);

            // Warning panel clicks pass through SendToManagePlan together with the scenario ID
            // shown on that side.
            ucSQLTextAndPlan_Left.Plan.OnClickWarningPanel += new ucExplainPlan.voidTWarningPanelType(LeftPlan_OnClickWarningPanel);
            ucSQLTextAndPlan_Right.Plan.OnClickWarningPanel += new ucExplainPlan.voidTWarningPanelType(RightPlan_OnClickWarningPanel);

            ucSQLLabTextEditor_BaselineOriginalSQL.OnGetPlanClick += new ucSQLLabTextEditor.voidvoid(ucSQLLabTextEditor_BaselineOriginalSQL_OnGetPlanClick);
            // Popup menu items are set up after the get-plan handler is attached.
            ucSQLLabTextEditor_BaselineOriginalSQL.SetPopupMenuItems();

        }

        /// <summary>
        /// Routes a left-pane warning click with the left scenario ID.
        /// </summary>
        private void LeftPlan_OnClickWarningPanel(TWarningPanelType warnType)
        {
            SendToManagePlan(warnType, ucSQLTextAndPlan_Left, this.ScenarioIDLeft);
        }

        /// <summary>
        /// Routes a right-pane warning click with the right scenario ID.
        /// </summary>
        private void RightPlan_OnClickWarningPanel(TWarningPanelType warnType)
        {
            SendToManagePlan(warnType, ucSQLTextAndPlan_Right, this.ScenarioIDRight);
        }

        /// <summary>
        /// Only Stability warnings do anything. Scenario ID 0 sends the session's SQL handle, and
        /// any other ID sends that pane's unformatted main SQL text. Both go to ucTuneMainMidUI.
        /// </summary>
        private void SendToManagePlan(TWarningPanelType warnType, ucSQLTextAndPlan tap, int aID)
        {
            switch (warnType)
            {
                case TWarningPanelType.None:
                    break;
                case TWarningPanelType.Stability:
                    if (aID == 0)
                    {
                        FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_SendSQLHandleToManagePlan, TQueueUserControl.ucTuneMainMidUI), FCurrentSession.SQLHandle);
                    }
                    else
                    {
                        FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_OpenManagePlan, TQueueUserControl.ucTuneMainMidUI), FormattedUnformattedSQLUtil.GetUnformattedSQL(tap.TextEditor.MainSQLEditor));

                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the baseline editor's get-plan request with the comparer-specific action.
        /// </summary>
        private void ucSQLLabTextEditor_BaselineOriginalSQL_OnGetPlanClick()
        {
            Action(ucSQLLabTextEditor_BaselineOriginalSQL, TLabUItoUIActions.Lab_GetPlan_FromComparer);
        }

        /// <summary>
        /// Runs only for the session currently shown. Fills empty panes: the left pane gets the
        /// explorer's current scenario and the right pane gets the session's original scenario.
        /// </summary>
        public void InitSQLTextFocused(TuningSession aTuningSession)
        {
            if (aTuningSession != null && FCurrentSession != null && aTuningSession.SessionID == FCurrentSession.SessionID)
            {
                // An index of -1 means the pane has no scenario selected yet.
                if (this.ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioIndex == -1)
                {
                    if(this.ucScenarioExplorer.CurrentScenarioID != -1)
                    this.ucSQLTextAndPlan_Left.FocusSelectedScenario(this.ucScenarioExplorer.CurrentScenarioID);
                }
                // The right pane is filled only when the explorer has a current scenario, even
                // though the original scenario's ID is what gets focused.
                if (this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioIndex == -1
                    && this.ucScenarioExplorer.CurrentScenarioID != -1
                    && FCurrentSession != null)
                {
                    this.ucSQLTextAndPlan_Right.FocusSelectedScenario(FCurrentSession.OriginalScenario.ScenarioID);
                }
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Links each plan view to the other for comparison and subscribes to scenario selection on
        /// both editors. Each call adds another subscription, so it is meant to be called once.
        /// </summary>
        private void InitChildrenUIEvent()
        {
            ucSQLTextAndPlan_Left.Plan.ComparePlan = ucSQLTextAndPlan_Right.Plan;
            ucSQLTextAndPlan_Right.Plan.ComparePlan = ucSQLTextAndPlan_Left.Plan;

            this.ucSQLTextAndPlan_Right.TextEditor.OnSelectedSecnarioChanged += new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(syeSQLTextEditor_OnSelectedSecnarioChanged_Right);
            this.ucSQLTextAndPlan_Left.TextEditor.OnSelectedSecnarioChanged += new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(syeSQLTextEditor_OnSelectedSecnarioChanged_Left);
        }
        /// <summary>
        /// Image indexes for barChangeGridVisableRows: one for the maximize icon and one for the
        /// restore icon.
        /// </summary>
        const int C_MAXIMIZE_IMG = 16;
        const int C_RESTORE_IMG = 17;

        /// <summary>
        /// Syncs the maximize/restore button with the caption and the dock layout, then applies
        /// mode-dependent visibility when a session is set.
        /// </summary>
        private void LoadUI()
        {
            // The hint follows the caption: a Maximize caption gets the hint that enlarges SQL and
            // plan, and any other caption gets the restore hint.
            barChangeGridVisableRows.Hint = (barChangeGridVisableRows.Caption == rcSQLLabCompareScenario.Maximize ? rcSQLLabCompareScenario.MakeSQLAndPlanTheLargest : rcSQLLabCompareScenario.RestoreSQLAndPlanToTheirOriginalSizes);
            // The result is true when the Maximize caption and the comparison container sitting at
            // (0,0) are both true or both false. Example: caption Maximize with the container at
            // the origin gives true == true, so the restore image is shown; with the container
            // elsewhere it gives true == false, so the maximize image is shown.
            barChangeGridVisableRows.ImageIndex = ((barChangeGridVisableRows.Caption == rcSQLLabCompareScenario.Maximize) == (tlwComparisionScenario.ToolWindowContainer != null && tlwComparisionScenario.ToolWindowContainer.Location == new System.Drawing.Point(0, 0))) ? C_RESTORE_IMG : C_MAXIMIZE_IMG;

            // Because && binds tighter than ||, the button is disabled when either container is
            // missing or when neither container sits at the origin. Nothing here enables it again.
            if (this.tlwScenarioExplorer.ToolWindowContainer == null || this.tlwComparisionScenario.ToolWindowContainer == null
                || this.tlwComparisionScenario.ToolWindowContainer.Location != new System.Drawing.Point(0, 0) && this.tlwScenarioExplorer.ToolWindowContainer.Location != new System.Drawing.Point(0, 0))
            {
                this.barChangeGridVisableRows.Enabled = false;
            }

            if (FCurrentSession != null)
            {
                ucExplainPlan right = ucSQLTextAndPlan_Right.Plan;
                ucExplainPlan left = ucSQLTextAndPlan_Left.Plan;

                // SPM mode hides the plan tab panels on both sides and is the only mode that shows
                // the auto row height checkbox.
                bool value = FCurrentSession.Mode != LabMode.SPM ? true : false;
                left.PanlTabVisable = right.PanlTabVisable = value;
                chkAutoRowHeight.Visible = (FCurrentSession.Mode == LabMode.SPM) ? true : false;
                
                // Each editor keeps its own selected scenario type when switching mode.
                this.ucSQLTextAndPlan_Left.TextEditor.SetUIMode(FCurrentSession.Mode, ucSQLTextAndPlan_Left.TextEditor.SelectedScenarioType);
                this.ucSQLTextAndPlan_Right.TextEditor.SetUIMode(FCurrentSession.Mode, ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioType);

                this.ucSQLLabTextEditor_BaselineOriginalSQL.SetUIMode(FCurrentSession.Mode, ucSQLLabTextEditor_BaselineOriginalSQL.SelectedScenarioType);
            }
        }

        /// <summary>
        /// Clears both comparison panes; the baseline editor is left as is.
        /// </summary>
        internal void Clear()
        {
            this.ucSQLTextAndPlan_Left.Clear();
            this.ucSQLTextAndPlan_Right.Clear();
        }

        /// <summary>
        /// Does the same work as Clear, but is private.
        /// </summary>
        private void ClearAllData()
        {
            this.ucSQLTextAndPlan_Left.Clear();
            this.ucSQLTextAndPlan_Right.Clear();
        }

        /// <summary>
        /// Maximize shrinks the explorer to a few rows and gives the rest of the height to the
        /// comparison window. Restore puts the saved explorer height back. Any other flag only
        /// recomputes FTotalHeight.
        /// </summary>
        private void ChangeToolWindowHeight(string flag)
        {
            // An empty grid leaves the heights and the saved values unchanged.
            if (this.ScenarioExplorerGrid.ScenarioExplorerGridView.RowCount < 1)
            {
                return;
            }

            // Recomputed on every call, so Restore splits the current total rather than the total
            // at maximize time.
            FTotalHeight = tlwScenarioExplorer.ToolWindowContainer.Height + tlwComparisionScenario.ToolWindowContainer.Height;

            if (flag == rcSQLLabCompareScenario.Maximize)
            {
                FOldCompareToolGridHeight = tlwComparisionScenario.ToolWindowContainer.Height;
                FOldScenarioExplorerToolGridHeight = tlwScenarioExplorer.ToolWindowContainer.Height;

                // Row and panel sizes come from the grid's current view info.
                GridViewInfo g = ScenarioExplorerGrid.ScenarioExplorerGridView.GetViewInfo() as GridViewInfo;

                _FCurrentGridHeight = 0;

                // Two minimum-height rows are reserved when the grid has at most one fixed row,
                // and three otherwise. Example: MinRowHeight 20, column panel 22, group panel 0
                // gives 40+22+0+3 = 65, plus 15 without a horizontal scrollbar = 80; with a total
                // of 600 the explorer gets 80 and the comparison window gets 520.
                if (((DevExpressGridControl)g.GridControl).FixedRowCount <= 1)
                {
                    _FCurrentGridHeight = _FCurrentGridHeight + (g.MinRowHeight * 2) + g.ViewRects.ColumnPanel.Height + g.ViewRects.GroupPanel.Height + 3;
                }
                else
                {
                    _FCurrentGridHeight = _FCurrentGridHeight + (g.MinRowHeight * 3) + g.ViewRects.ColumnPanel.Height + g.ViewRects.GroupPanel.Height + 3;
                }
                // Adds 30 px when a horizontal scrollbar is visible, otherwise 15 px.
                if ((ScenarioExplorerGrid.ScenarioExplorerGridView.GridControl as DevExpressGridControl).HorzScrollVisible(ScenarioExplorerGrid.ScenarioExplorerGridView))
                {
                    _FCurrentGridHeight += 30;
                }
                else
                {
                    _FCurrentGridHeight += 15;
                }

                this.FCurrentToolWindowStyle = TToolWindowStyle.Maximize;

                tlwScenarioExplorer.ToolWindowContainer.Height = _FCurrentGridHeight;
                tlwComparisionScenario.ToolWindowContainer.Height = FTotalHeight - _FCurrentGridHeight;
            }

            // The comparison window takes whatever remains of the current total. A Restore with no
            // earlier Maximize uses the initial saved height of 0.
            if (flag == rcSQLLabCompareScenario.Restore)
            {
                FCurrentToolWindowStyle = TToolWindowStyle.Restore;
                tlwScenarioExplorer.ToolWindowContainer.Height = FOldScenarioExplorerToolGridHeight;
                tlwComparisionScenario.ToolWindowContainer.Height = FTotalHeight - FOldScenarioExplorerToolGridHeight;

            }
        }

        /// <summary>
        /// Forwards to the public overload only when a session is loaded.
        /// </summary>
        private void UpdateActions()
        {
            if (FCurrentSession != null)
            {
                UpdateActions(FCurrentSession);
            }
        }

        /// <summary>
        /// Runs only when the given session is the one currently shown. It refreshes both editors'
        /// actions, may move the right pane to the best alternative, and then refreshes the grid.
        /// </summary>
        public void UpdateActions(TuningSession aTuningSession)
        {
            if ((aTuningSession != null) && (FCurrentSession != null) && (aTuningSession.SessionID == FCurrentSession.SessionID))
            {
                this.ucSQLTextAndPlan_Right.TextEditor.UpdateActions(FCurrentSession);
                this.ucSQLTextAndPlan_Left.TextEditor.UpdateActions(FCurrentSession);

                // When a best scenario exists, the right pane switches to the best alternative if
                // it is empty or still showing the original scenario.
                if (CurrentSession.BestScenario != null)
                {
                    if (this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenario == null || ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioID == CurrentSession.OriginalScenario.ScenarioID)
                    {
                        this.ucSQLTextAndPlan_Right.TextEditor.SelectedScenarioIndex = ucSQLTextAndPlan_Right.TextEditor.GetSelecteIndexByScenarioID(this.FCurrentSession.BestAlternativeID);
                    }
                }
                ScenarioExplorerGrid.Endisable();
            }
        }

        /// <summary>
        /// Names of the saved layout files: bars, grid (with a separate ExaData variant), dock,
        /// tree, and left/right plan views (with _SGA variants).
        /// </summary>
        const string QueueTuningCompareMainBar = "QueueTuningCompareMainBar.xml";
        const string QueueTuningCompareSubBar = "QueueTuningCompareSubBar.xml";
        const string QueueTuningCompareGrid = "QueueTuningCompareGrid.xml";
        const string QueueTuningCompareGridExaData = "QueueTuningCompareGridExaData.xml";
        const string QueueTuningCompareDock = "QueueTuningCompareDock.xml";
        const string QueueTuningCompareTree = "QueueTuningCompareTree.xml";
        const string QueueTuningComparePlanLeft = "QueueTuningComparePlanLeft.xml";
        const string QueueTuningComparePlanRight = "QueueTuningComparePlanRight.xml";
        const string QueueTuningComparePlanLeft_SGA = "QueueTuningComparePlanLeft_SGA.xml";
        const string QueueTuningComparePlanRight_SGA = "QueueTuningComparePlanRight_SGA.xml";

        /// <summary>
        /// Maps a comparison style to its caption. Each _Baseline style shares the caption of its
        /// plain form, SQL-only styles have no baseline form, and any other value gives an empty
        /// string.
        /// </summary>
        private string ViewStyleText(TComparisonSytle aStyle)
        {
            switch (aStyle)
            {
                case TComparisonSytle.PlanOnlyLeftToRight:
                case TComparisonSytle.PlanOnlyLeftToRight_Baseline:
                    return rcSQLLabCompareScenario.PlanOnlyLeftRight;
                case TComparisonSytle.PlanOnlyTopToBottom:
                case TComparisonSytle.PlanOnlyTopToBottom_Baseline:
                    return rcSQLLabCompareScenario.PlanOnlyTopBottom;
                case TComparisonSytle.SQLAndPlanLeftToRight:
                case TComparisonSytle.SQLAndPlanLeftToRight_Baseline:
                    return rcSQLLabCompareScenario.SQLAndPlanLeftRight;
                case TComparisonSytle.SQLAndPlanTopToBottom:
                case TComparisonSytle.SQLAndPlanTopToBottom_Baseline:
                    return rcSQLLabCompareScenario.SQLAndPlanTopBottom;
                case TComparisonSytle.SQLOnlyLeftToRight:
                    return rcSQLLabCompareScenario.SQLOnlyLeftRight;
                case TComparisonSytle.SQLOnlyTopToBottom:
                    return rcSQLLabCompareScenario.SQLOnlyTopBottom;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Name of the saved layout file for the view style bar.
        /// </summary>
        const string QueueTuningCompareViewStyleBar = "QueueTuningCompareViewStyleBar.xml";

        #endregion
    }
}
