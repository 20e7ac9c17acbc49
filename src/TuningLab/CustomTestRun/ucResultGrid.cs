/*
 * Shows the results of a custom test run as a two-level master-detail grid. Each top-level row is
 * a CTRResultScenario from CurrentSession.CustomTestRun.ResultScenarios, and each one expands to
 * its ResultBindSets. Columns are built in code and keyed by their Tag enum values. Unbound-data,
 * draw, sort, filter and mouse handlers all dispatch on that Tag, so each value is produced in
 * code rather than read from a bound property. Selection check boxes pass state between the
 * scenario and bind-set levels, and a static dictionary snapshots selections per session and
 * parent. A "compare" column takes on the run's current Goal; clicking its caption opens a goal
 * list that raises GoalChanged. A host is expected to construct the control, call
 * InitOtherMenuItem, then call LoadData and LoadLayout.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Sparkline;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.SQLWorkload;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Queue.Interface;
using Quest.Tuning.Oracle.SQLab;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// User control holding one GridControl with a scenario master view and a bind-set pattern
    /// view. CurrentSession and CallMain are not declared here, so they come from the ucCTRBase
    /// side. The private handlers read that session on almost every paint, mouse move and sort.
    /// </summary>
    public class ucResultGrid : ucCTRBase
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewScenario;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPatternBindSet;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolScenarioCompare;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolPatternBindSetCompare;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RiceScenarioSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RiceScenarioSelectAll;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RiceBindSetSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RiceBindSetSelectAll;
        private DevExpress.XtraEditors.Repository.RepositoryItemSparklineEdit RisePerformanceForBindSets;
        /// <summary>
        /// Hit info recorded by either view's MouseDown. The MouseUp handlers compare its HitPoint
        /// with the release point so that a header toggle happens only when press and release hit
        /// the same spot. The comparison-list handlers read its Column to decide whether a list
        /// change means the user picked a new goal.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo FGridMouseDownHitInfo;
        /// <summary>
        /// Set to true only around the calls that show a comparison popup. While it is true, the
        /// list SelectedIndexChanged handlers copy the pressed column's Tag into the list Tag
        /// instead of raising GoalChanged.
        /// </summary>
        private bool FShowingComparisonPopup;
        /// <summary>
        /// ExaData flag that was in force at the last LoadLayout; it stays null until the first
        /// load. A change against the current flag makes LoadLayout save the present layout under
        /// the old key before loading the new one.
        /// </summary>
        private bool? prevIsExaData;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.PopupMenu popupMenuScenario;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenuBindSet;
        private Quest.Tuning.Common.DevExpressPopupContainerControl ppcSQLList;
        private Quest.Tuning.SQLWorkload.ucPopupLabels ucPopupLabels1;
        private System.Windows.Forms.RichTextBox rtbExplain;
        private DevExpress.XtraEditors.MemoEdit memSQLExplain;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnExpandAll;
        private DevExpress.XtraBars.BarButtonItem btnCollapseAll;
        private Quest.Tuning.Common.DevExpressPopupContainerControl pccScenarioOptGoal;
        private DevExpress.XtraEditors.ListBoxControl lbcScenarioComparisonList;
        private Quest.Tuning.Common.DevExpressPopupContainerControl pccBindSetOptGoal;
        private DevExpress.XtraEditors.ListBoxControl lbcBindSetComparisonList;
        private System.Data.DataSet dsScenarioExplorer;
        private System.Data.DataTable tblScenarioCompareList;
        private System.Data.DataColumn colScenarioCompareText;
        private System.Data.DataColumn colScenarioCompareValue;
        private System.Data.DataSet dsBindSetExplorer;
        private System.Data.DataTable tblBindSetCompareList;
        private System.Data.DataColumn colBindSetCompareText;
        private System.Data.DataColumn colBindSetCompareValue;

        public event LoadCTRDetailHandler OnLoadDetail;
        /// <summary>
        /// Static, so it is shared by every instance and outlives any single control. It is keyed
        /// by session ID plus GridParent, and holds the trimmed selection snapshots written by
        /// StoreSelection and read by RestoreSelection.
        /// </summary>
        private static System.Collections.Generic.Dictionary<Tuple<string, GridParent>, CTRResultScenarios> DictSelection = new System.Collections.Generic.Dictionary<Tuple<string, GridParent>, CTRResultScenarios>();
        public event GoalHandler GoalChanged;
        public event System.EventHandler SelectionChanged;

        /// <summary>
        /// Chooses which saved layout keys GetGridLayout returns, and forms part of the
        /// DictSelection key. It is hidden from the designer and not serialized, so the owner sets
        /// it at run time.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal GridParent GridParent { get; set; }

        /// <summary>
        /// Row handle of the master row that owns the focus. When a detail view is focused it is
        /// that view's SourceRowHandle, otherwise the scenario view's focused row; it is -1 when no
        /// view has focus.
        /// </summary>
        int CurrentMasterRow
        {
            get
            {
                if (gridControl1.FocusedView != null)
                {
                    if (!gridControl1.FocusedView.IsDetailView)
                    {
                        return gridViewScenario.FocusedRowHandle;
                    }
                    else return (gridControl1.FocusedView as GridView).SourceRowHandle;
                }
                else return -1;
            }
        }

        /// <summary>
        /// Scenario of the master row found by CurrentMasterRow. The "as" cast turns a row that is
        /// not a CTRResultScenario into null.
        /// </summary>
        public CTRResultScenario CurrentScenario
        {
            get
            {
                return gridViewScenario.GetRow(CurrentMasterRow) as CTRResultScenario;
            }
        }

        /// <summary>
        /// Returns a bind set only when three things hold: the current master row is expanded, its
        /// visible detail view exists, and that detail view is the focused view. Otherwise it is
        /// null, even if a bind-set row was focused earlier.
        /// </summary>
        public CTRResultBindSet CurrentBindSet
        {
            get
            {
                var gvDetail = gridViewScenario.GetVisibleDetailView(CurrentMasterRow) as GridView;
                if (gridViewScenario.GetMasterRowExpanded(CurrentMasterRow) && gvDetail != null && gridControl1.FocusedView == gvDetail)
                    return gvDetail.GetRow(gvDetail.FocusedRowHandle) as CTRResultBindSet;

                return null;
            }
        }

        /// <summary>
        /// Fixed to Text, so every DrawStat call that passes this property takes its text branch
        /// and writes DisplayText.
        /// </summary>
        TStatisticDisplayStyle StatisticDisplayStyle
        {
            get
            {
                return TStatisticDisplayStyle.Text;
            }
        }

        /// <summary>
        /// Colour for the "Selected" caption that the header draw handlers paint beside the
        /// select-all check box.
        /// </summary>
        private SolidBrush BrushColumnHeaderText = new SolidBrush(Color.FromArgb(59, 59, 59));
        /// <summary>
        /// Horizontal scroll offset shared by all bind-set detail views. It starts at -1 and
        /// LoadData resets it to 0. Any expanded detail that scrolls updates it, and newly expanded
        /// details are moved to it.
        /// </summary>
        private int SyncDetailLeftCoord = -1;

        /// <summary>
        /// The order of these steps matters. InitGrid creates gridControl1, whose skin the
        /// repository-item initialisers copy. The Define methods attach those items to columns they
        /// create. InitCompareList then looks up the goal columns the Define methods made. None of
        /// this runs in the designer.
        /// </summary>
        public ucResultGrid()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                this.InitGrid();

                this.InitRepositoryItemCheckEdit(ref this.RiceScenarioSelect);
                this.InitRepositoryItemCheckEdit(ref this.RiceScenarioSelectAll);
                this.InitRepositoryItemCheckEdit(ref this.RiceBindSetSelect);
                this.InitRepositoryItemCheckEdit(ref this.RiceBindSetSelectAll);

                this.InitRepositoryItemSparklineEdit(ref this.RisePerformanceForBindSets);

                this.DefineScenarioGrid();
                this.DefineBindSetGrid();

                // Must run before any UpdateCompareColumn call, because it finds goal columns by
                // Tag and the compare column later takes on a goal Tag too.
                InitCompareList();

                // Registers this control for TuningLabDetail font changes; UseCustomFont is the
                // override that applies them to every view.
                CustomFontUtil.Subscribe(CustomFontUserType.TuningLabDetail, this);
            }
        }

        /// <summary>
        /// Builds the grid in code. The bind-set view is the LevelTemplate of the single level
        /// node, so each expanded master row gets its own clone of it. That is why the detail
        /// handlers work through the sender view and its SourceRow rather than through
        /// gridViewPatternBindSet.
        /// </summary>
        void InitGrid()
        {
            GridLevelNode grd = new GridLevelNode();
            this.gridViewPatternBindSet = new GridView();
            this.gridControl1 = new GridControl();
            this.gridViewScenario = new GridView();
            this.repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            // 
            // gridViewPatternBindSet
            // 
            this.gridViewPatternBindSet.Appearance.Empty.BackColor = Color.White;
            this.gridViewPatternBindSet.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewPatternBindSet.Appearance.FocusedRow.BackColor = Color.FromArgb(51, 153, 255);
            this.gridViewPatternBindSet.Appearance.FocusedRow.ForeColor = Color.White;
            this.gridViewPatternBindSet.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewPatternBindSet.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewPatternBindSet.Appearance.SelectedRow.BackColor = Color.FromArgb(51, 153, 255);
            this.gridViewPatternBindSet.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewPatternBindSet.DetailVerticalIndent = 5;
            this.gridViewPatternBindSet.GridControl = this.gridControl1;
            this.gridViewPatternBindSet.OptionsBehavior.FocusLeaveOnTab = true;
            this.gridViewPatternBindSet.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewPatternBindSet.OptionsNavigation.UseTabKey = false;
            this.gridViewPatternBindSet.OptionsPrint.AutoWidth = false;
            this.gridViewPatternBindSet.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewPatternBindSet.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewPatternBindSet.OptionsView.ColumnAutoWidth = false;
            this.gridViewPatternBindSet.OptionsView.ShowDetailButtons = false;
            this.gridViewPatternBindSet.OptionsView.ShowGroupPanel = false;
            this.gridViewPatternBindSet.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gridViewPatternBindSet_CustomDrawColumnHeader);
            this.gridViewPatternBindSet.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridViewBindSet_CustomDrawCell);
            this.gridViewPatternBindSet.CustomRowCellEdit +=new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(gridViewPatternBindSet_CustomRowCellEdit);
            this.gridViewPatternBindSet.LeftCoordChanged +=new EventHandler(gridViewBindSet_LeftCoordChanged);
            this.gridViewPatternBindSet.PopupMenuShowing +=new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(gridViewBindSet_PopupMenuShowing);
            this.gridViewPatternBindSet.FocusedRowChanged +=new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridViewBindSet_FocusedRowChanged);
            this.gridViewPatternBindSet.CustomColumnDisplayText +=new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(gridViewPatternBindSet_CustomColumnDisplayText);
            this.gridViewPatternBindSet.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(gridViewBindSet_CustomColumnSort);
            this.gridViewPatternBindSet.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(gridViewBindSet_CustomUnboundColumnData);
            this.gridViewPatternBindSet.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(gridViewPatternBindSet_CustomRowFilter);
            this.gridViewPatternBindSet.MouseDown += new System.Windows.Forms.MouseEventHandler(gridViewPatternBindSet_MouseDown);
            this.gridViewPatternBindSet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewBindSet_MouseUp);
            this.gridViewPatternBindSet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewBindSet_MouseMove);
            // 
            // grd
            // 
            grd.LevelTemplate = this.gridViewPatternBindSet;
            // Whatever string this produces, MasterRowGetRelationName returns this same node's
            // RelationName, so the master view always asks for a relation name the level tree
            // knows.
            grd.RelationName = this.gridControl1.LevelTree.Nodes.ToString();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // Exactly one level node, which matches the relation count of 1 reported for every
            // master row.
            this.gridControl1.LevelTree.Nodes.AddRange(new GridLevelNode[] {
            grd});
            this.gridControl1.LookAndFeel.SkinName = "Office 2013";
            this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            // The scenario view is the top level; the bind-set view is used only as a pattern for
            // detail clones.
            this.gridControl1.MainView = this.gridViewScenario;
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewScenario,
            this.gridViewPatternBindSet});
            // Control-level events. These fire for whichever view is under the mouse or has focus,
            // so their handlers work out the target view themselves.
            this.gridControl1.FocusedViewChanged += new DevExpress.XtraGrid.ViewFocusEventHandler(this.gridControl1_FocusedViewChanged);
            this.gridControl1.BindingContextChanged += new System.EventHandler(this.gridControl1_BindingContextChanged);
            this.gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown);
            this.gridControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseDoubleClick);
            // 
            // gridViewScenario
            // 
            this.gridViewScenario.Appearance.Empty.BackColor = Color.White;
            this.gridViewScenario.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewScenario.Appearance.FocusedRow.BackColor = Color.FromArgb(51, 153, 255);
            this.gridViewScenario.Appearance.FocusedRow.ForeColor = Color.White;
            this.gridViewScenario.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewScenario.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewScenario.Appearance.Row.BackColor = Color.FromArgb(225, 240, 251);
            this.gridViewScenario.Appearance.Row.Options.UseBackColor = true;
            this.gridViewScenario.Appearance.SelectedRow.BackColor = Color.FromArgb(51, 153, 255);
            this.gridViewScenario.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewScenario.DetailVerticalIndent = 5;
            this.gridViewScenario.GridControl = this.gridControl1;
            this.gridViewScenario.OptionsBehavior.FocusLeaveOnTab = true;
            this.gridViewScenario.OptionsDetail.ShowDetailTabs = false;
            this.gridViewScenario.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewScenario.OptionsNavigation.UseTabKey = false;
            this.gridViewScenario.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewScenario.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewScenario.OptionsView.ColumnAutoWidth = false;
            this.gridViewScenario.OptionsView.ShowGroupPanel = false;
            // Printing expands and prints every detail, so a printout shows all bind sets whatever
            // is expanded on screen.
            this.gridViewScenario.OptionsPrint.ExpandAllDetails = true;
            this.gridViewScenario.OptionsPrint.ExpandAllGroups = true;
            this.gridViewScenario.OptionsPrint.PrintDetails = true;
            this.gridViewScenario.OptionsPrint.PrintHeader = true;
            this.gridViewScenario.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(gridViewScenario_CustomDrawColumnHeader);
            this.gridViewScenario.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridViewScenario_CustomDrawCell);
            // Master-detail is driven entirely by events. RelationCount, GetChildList and
            // GetRelationName supply the bind-set list, and Expanded/Collapsed keep the model's
            // Expanded flag in step.
            this.gridViewScenario.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(gridViewScenario_MasterRowExpanded);
            this.gridViewScenario.MasterRowCollapsed += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(gridViewScenario_MasterRowCollapsed);
            this.gridViewScenario.MasterRowCollapsing += new DevExpress.XtraGrid.Views.Grid.MasterRowCanExpandEventHandler(gridViewScenario_MasterRowCollapsing);
            this.gridViewScenario.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(gridViewScenario_MasterRowGetChildList);
            this.gridViewScenario.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(gridViewScenario_MasterRowGetRelationName);
            this.gridViewScenario.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(gridViewScenario_MasterRowGetRelationCount);
            this.gridViewScenario.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(gridViewScenario_CustomRowCellEdit);
            this.gridViewScenario.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewScenario_PopupMenuShowing);
            this.gridViewScenario.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewScenario_FocusedRowChanged);
            this.gridViewScenario.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewScenario_CustomColumnSort);
            this.gridViewScenario.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewScenario_CustomUnboundColumnData);
            this.gridViewScenario.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(gridViewScenario_CustomRowFilter);
            this.gridViewScenario.MouseDown += new System.Windows.Forms.MouseEventHandler(gridViewScenario_MouseDown);
            this.gridViewScenario.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewScenario_MouseUp);
            this.gridViewScenario.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewScenario_MouseMove);
            // 
            // ucResultGrid
            // 
            this.Controls.Add(this.gridControl1);
        }

        /// <summary>
        /// Has to be called by the host after construction, since the menus and bar manager exist
        /// only after InitializeComponent. It adds expand/collapse to both context menus and
        /// attaches the shared grid actions. It also subscribes to the shared OnBeforeSave event.
        /// </summary>
        internal void InitOtherMenuItem()
        {
            // Scenario
            popupMenuScenario.AddItem(this.btnExpandAll).BeginGroup = true;
            popupMenuScenario.AddItem(this.btnCollapseAll);
            // BindSet
            popupMenuBindSet.AddItem(this.btnExpandAll).BeginGroup = true;
            popupMenuBindSet.AddItem(this.btnCollapseAll);

            TCommonPopupActions.GridView.AttachMenu(barManager1, popupMenuScenario, gridViewScenario);
            TCommonPopupActions.GridView.AttachMenu(barManager1, popupMenuBindSet, gridViewPatternBindSet);
            // OnBeforeSave is reached through the shared TCommonPopupActions.GridView member, so
            // the handler filters on sender and ignores saves from other grids.
            TCommonPopupActions.GridView.OnBeforeSave += GridView_OnBeforeSaveEvent;
        }

        /// <summary>
        /// Runs before a shared save action. For the SQL-text document type it gathers the scenario
        /// SQL into GridControl.Tag, from which the save reads it.
        /// </summary>
        private void GridView_OnBeforeSaveEvent(object sender, TCommonPopupActions.SaveEventArgs e)
        {
            var gridview = sender as GridView;
            if (gridview == null)
            {
                return;
            }

            if (gridview == gridViewScenario || gridview == gridViewPatternBindSet)
            {
                if (e.DocumentType == TCommonPopupActions.DocumentType.SQLText)
                {
                    // The wait cursor is put back in the finally block, so an exception from
                    // GridGetSQLs does not leave it stuck.
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        GridGetSQLs();
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the same BarItem into both context menus at the same position, so one command shows
        /// at scenario and bind-set level.
        /// </summary>
        internal void InsertRightClickMenuItem(BarItem aBtn, int index, bool aShowBreakline)
        {
            InsertRightClickMenuItem(popupMenuScenario, aBtn, index, aShowBreakline);
            InsertRightClickMenuItem(popupMenuBindSet, aBtn, index, aShowBreakline);
        }

        /// <summary>
        /// When the menu is empty, index is ignored and the item is appended. Otherwise it is
        /// inserted before the existing link at index, so index has to be a valid link position.
        /// </summary>
        private void InsertRightClickMenuItem(PopupMenu menu, BarItem aBtn, int index, bool aShowBreakline)
        {
            if (menu.ItemLinks.Count > 0)
            {
                menu.InsertItem(menu.ItemLinks[index], aBtn).BeginGroup = aShowBreakline;
            }
            else menu.AddItem(aBtn).BeginGroup = aShowBreakline;
        }

        /// <summary>
        /// The ref parameter replaces the caller's field with a new item that follows the grid
        /// skin. The line chart shows black markers of size 4 and highlights only the minimum
        /// point.
        /// </summary>
        void InitRepositoryItemSparklineEdit(ref RepositoryItemSparklineEdit rise)
        {
            rise = new RepositoryItemSparklineEdit();
            rise.LookAndFeel.SkinName = this.gridControl1.LookAndFeel.SkinName;
            rise.LookAndFeel.UseDefaultLookAndFeel = this.gridControl1.LookAndFeel.UseDefaultLookAndFeel;
            // Relies on the new item's default View being a LineSparklineView; the property sets
            // below assume that cast succeeds.
            var view = rise.View as LineSparklineView;
            view.HighlightStartPoint = false;
            view.HighlightEndPoint = false;
            view.HighlightMaxPoint = false;
            view.HighlightMinPoint = true;
            view.ShowMarkers = true;
            view.MarkerSize = 4;
            view.MarkerColor = Color.Black;
            view.Color = Color.Black;

        }

        /// <summary>
        /// The ref parameter replaces the caller's field. The caption is empty and the glyph sits
        /// at the near edge, so the box aligns left in the narrow selection columns.
        /// </summary>
        void InitRepositoryItemCheckEdit(ref RepositoryItemCheckEdit rice)
        {
            rice = new RepositoryItemCheckEdit();
            rice.Caption = string.Empty;
            rice.LookAndFeel.SkinName = this.gridControl1.LookAndFeel.SkinName;
            rice.LookAndFeel.UseDefaultLookAndFeel = this.gridControl1.LookAndFeel.UseDefaultLookAndFeel;
            rice.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
        }

        /// <summary>
        /// Binds the current run's result scenarios and rebuilds the column and expansion state
        /// that depends on them.
        /// </summary>
        public void LoadData()
        {
            // Resets the shared detail scroll offset, so details expanded after a reload start at
            // the left edge.
            this.SyncDetailLeftCoord = 0;

            // With no result data the method returns at once and the previous data source stays
            // bound.
            if (this.CurrentSession == null || this.CurrentSession.CustomTestRun == null || this.CurrentSession.CustomTestRun.ResultScenarios == null)
            {
                return;
            }

            // A null IsExaData is treated as false, which hides the ExadataBar, SmartScan and
            // BloomFilter columns.
            SetExadata(CurrentSession.IsExaData ?? false);

            // Clearing DataSource first forces a full rebind even when the same list instance is
            // assigned again.
            gridControl1.DataSource = null;
            gridControl1.DataSource = CurrentSession.CustomTestRun.ResultScenarios;
            
            // The compare column depends on the run's Goal, and the expansion state on each
            // scenario's Expanded flag, so both are reapplied after binding.
            UpdateCompareColumn();
            UpdateGridExpandCollapseStatus();
        }

        /// <summary>
        /// Works on the bind-set pattern view. With b false the three ExaData-related columns are
        /// hidden and removed from the customization form. With b true they only become available
        /// there, and their visibility is left to the layout.
        /// </summary>
        private void SetExadata(bool b)
        {
            GridColumn gc;
            gc = FindColumn(this.gridViewPatternBindSet, GVBindVarSpecialColumn.ExadataBar);
            // Minimum width for the column that draws the offloading image in
            // gridViewBindSet_CustomDrawCell.
            gc.MinWidth = 59;
            gc.OptionsColumn.ShowInCustomizationForm = b;
            if (!b)
                gc.Visible = b;
            gc = FindColumn(this.gridViewPatternBindSet, CTRResultBindSetOtherField.SmartScan);
            gc.OptionsColumn.ShowInCustomizationForm = b;
            if (!b)
                gc.Visible = b;
            gc = FindColumn(this.gridViewPatternBindSet, CTRResultBindSetOtherField.BloomFilter);
            gc.OptionsColumn.ShowInCustomizationForm = b;
            if (!b)
                gc.Visible = b;
        }

        /// <summary>
        /// Scenario columns, in order: selection box, name, status icon, status, compare, bind-set
        /// chart, then one column for each goal in CTRCommon.BestGoals.
        /// </summary>
        private void DefineScenarioGrid()
        {
            this.gridViewScenario.Images = this.imageCollection1;
            var defs = new System.Collections.Generic.List<GCDef>();
            // The caption is a single space, so NewColumn's trimmed tooltip for the selection
            // column comes out empty.
            defs.Add(new GCDef() { Caption = ' '.ToString(), Tag = CTRResultScenarioOtherField.Selected });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_ScenarioName, Tag = GVScenarioSpecialColumn.Name });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_Icon, Tag = GVScenarioSpecialColumn.Icon });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_ScenarioStatus, Tag = CTRResultScenarioOtherField.Status });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_Compare, Tag = GVScenarioSpecialColumn.Compare });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_PerformanceForBindSets, Tag = GVScenarioSpecialColumn.Chart });

            // The goal columns here come from BestGoals, while the bind-set grid lists its goals
            // one by one. InitCompareList expects every BestGoals entry to have a column in both
            // views.
            foreach (var goal in CTRCommon.BestGoals())
            {
                defs.Add(new GCDef() { Caption = CTRString.DisplayTextFromAverage(goal), Tag = goal });
            }

            DefineGrid(this.gridViewScenario, defs);

            // The compare column is found by its original Compare Tag only here.
            // UpdateCompareColumn later overwrites that Tag with a goal, so the code keeps this
            // field and compares column Names instead of searching by Tag.
            this.grdcolScenarioCompare = FindColumn(this.gridViewScenario, GVScenarioSpecialColumn.Compare);
            SetCompareColumnAppearance(this.grdcolScenarioCompare);
            // Sorting stays enabled. The MouseDown handler turns it off while the goal popup is
            // open, so a click on the caption opens the popup instead of sorting.
            this.grdcolScenarioCompare.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolScenarioCompare.OptionsColumn.ReadOnly = false;
            this.grdcolScenarioCompare.OptionsFilter.AllowFilter = false;

            var colicon = FindColumn(this.gridViewScenario, GVScenarioSpecialColumn.Icon);
            SetIconColumnAppearance(colicon);


            // Only the selection column is editable. Its value passes through the unbound
            // handlers, which write it back into the scenario with SetData.
            var uc = FindColumn(this.gridViewScenario, CTRResultScenarioOtherField.Selected);
            uc.ColumnEdit = this.RiceScenarioSelect;
            // The repository item is shared by every row's editor, so the handler reads the
            // changed row from the focused view.
            this.RiceScenarioSelect.EditValueChanged += new System.EventHandler(srice_EditValueChanged);
            uc.AppearanceHeader.Options.UseTextOptions = true;
            uc.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            uc.OptionsColumn.AllowEdit = true;
            uc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            uc.OptionsColumn.ReadOnly = false;
            uc.OptionsFilter.AllowFilter = false;
            uc.Width = 19;

            // The bind-set sparkline column cannot be sorted or filtered and is left out of
            // printouts.
            var ri = FindColumn(this.gridViewScenario, GVScenarioSpecialColumn.Chart);
            ri.ColumnEdit = this.RisePerformanceForBindSets;
            ri.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            ri.OptionsFilter.AllowFilter = false;
            ri.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// Bind-set columns: selection box, name, icon, offloading bar, plan cost, status, compare,
        /// bind values, test-run method, row count, an explicit list of goal columns, and last the
        /// SmartScan and BloomFilter counts that SetExadata may hide.
        /// </summary>
        private void DefineBindSetGrid()
        {
            this.gridViewPatternBindSet.Images = this.imageCollection1;
            var defs = new System.Collections.Generic.List<GCDef>();
            defs.Add(new GCDef() { Caption = ' '.ToString(), Tag = CTRResultBindSetOtherField.Selected });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_BindValueSet, Tag = GVBindVarSpecialColumn.Name });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_Icon, Tag = GVBindVarSpecialColumn.Icon });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_OffloadingOperationAndBloomFilterCounters, Tag = GVBindVarSpecialColumn.ExadataBar });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_PlanCost, Tag = CTRResultBindSetOtherField.PlanCost });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_Status, Tag = CTRResultBindSetOtherField.Status });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_Compare, Tag = GVBindVarSpecialColumn.Compare });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_BindValueUsed, Tag = GVBindVarSpecialColumn.BindVar });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_TestRunMethod, Tag = CTRResultBindSetOtherField.TestRunSettings });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_RecordCount, Tag = CTRResultBindSetOtherField.RowCount });

            // Each call adds a column captioned from TOptimizationGoalString and tagged with the
            // goal, so sort, draw and data handlers can read the goal from the Tag.
            OptGoalColumn(defs, TOptimizationGoal.TotalElapsedTime);
            OptGoalColumn(defs, TOptimizationGoal.FirstRowElapsed);
            OptGoalColumn(defs, TOptimizationGoal.TotalCPU);
            OptGoalColumn(defs, TOptimizationGoal.PhysicalRead);
            OptGoalColumn(defs, TOptimizationGoal.LogicalRead);
            OptGoalColumn(defs, TOptimizationGoal.ScanRows);
            OptGoalColumn(defs, TOptimizationGoal.ScanGets);
            OptGoalColumn(defs, TOptimizationGoal.SortRows);
            OptGoalColumn(defs, TOptimizationGoal.RowidGets);
            OptGoalColumn(defs, TOptimizationGoal.ParseCPU);
            OptGoalColumn(defs, TOptimizationGoal.ParseElapsed);
            OptGoalColumn(defs, TOptimizationGoal.ChainedGets);
            OptGoalColumn(defs, TOptimizationGoal.ConsistentGets);
            OptGoalColumn(defs, TOptimizationGoal.ConsistentChanges);
            OptGoalColumn(defs, TOptimizationGoal.ScanLong);
            OptGoalColumn(defs, TOptimizationGoal.ScanShort);
            OptGoalColumn(defs, TOptimizationGoal.SortsInMem);
            OptGoalColumn(defs, TOptimizationGoal.TempSeg);
            OptGoalColumn(defs, TOptimizationGoal.IO);
            OptGoalColumn(defs, TOptimizationGoal.Buffer);
            OptGoalColumn(defs, TOptimizationGoal.TraceCPU);
            OptGoalColumn(defs, TOptimizationGoal.TraceLogicalReads);
            OptGoalColumn(defs, TOptimizationGoal.TotalRowsProcessed);
            OptGoalColumn(defs, TOptimizationGoal.ParseExecuteFetchTotal);
            OptGoalColumn(defs, TOptimizationGoal.TracePhysicalReads);
            OptGoalColumn(defs, TOptimizationGoal.CursorMisses);
            OptGoalColumn(defs, TOptimizationGoal.WaitsTotal);
            OptGoalColumn(defs, TOptimizationGoal.Lock);
            OptGoalColumn(defs, TOptimizationGoal.TraceOther);
            OptGoalColumn(defs, TOptimizationGoal.Network);
            OptGoalColumn(defs, TOptimizationGoal.Optimizer);
            OptGoalColumn(defs, TOptimizationGoal.WaitOther);

            // These two count columns, together with ExadataBar, are the ones SetExadata shows or
            // hides when the ExaData flag changes.
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_OffloadingOperationCount, Tag = CTRResultBindSetOtherField.SmartScan });
            defs.Add(new GCDef() { Caption = rcCTR.Grid_Column_BloomFilterCount, Tag = CTRResultBindSetOtherField.BloomFilter });

            DefineGrid(this.gridViewPatternBindSet, defs);

            // This field points at the pattern view's compare column. Detail clones have their own
            // column objects, so handlers that get a clone compare by Name against this field.
            this.grdcolPatternBindSetCompare = FindColumn(this.gridViewPatternBindSet, GVBindVarSpecialColumn.Compare);
            SetCompareColumnAppearance(this.grdcolPatternBindSetCompare);
            this.grdcolPatternBindSetCompare.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolPatternBindSetCompare.OptionsColumn.ReadOnly = false;
            this.grdcolPatternBindSetCompare.OptionsFilter.AllowFilter = false;

            var colicon = FindColumn(this.gridViewPatternBindSet, GVBindVarSpecialColumn.Icon);
            SetIconColumnAppearance(colicon);

            // Width 17 here against 19 for the scenario column; the header draw handler offsets
            // its caption by 20 px to match this narrower box.
            var uc = FindColumn(this.gridViewPatternBindSet, CTRResultBindSetOtherField.Selected);
            uc.ColumnEdit = this.RiceBindSetSelect;
            this.RiceBindSetSelect.EditValueChanged += new System.EventHandler(bvrice_EditValueChanged);
            uc.AppearanceHeader.Options.UseTextOptions = true;
            uc.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            uc.OptionsColumn.AllowEdit = true;
            uc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            uc.OptionsColumn.ReadOnly = false;
            uc.OptionsFilter.AllowFilter = false;
            uc.Width = 17;
        }

        /// <summary>
        /// A scenario check box changed. The new value is committed to the row, every bind set of
        /// that scenario is set to match, and listeners are notified.
        /// </summary>
        private void srice_EditValueChanged(object sender, EventArgs e)
        {
            var cb = sender as CheckEdit;
            var view = gridControl1.FocusedView;
            if ((cb != null) && (view != null))
            {
                // PostEditor pushes the check state through the unbound set-data path into
                // scen.Selected before the cascade reads it.
                view.PostEditor();
                var scen = (gridViewScenario.GetRow(gridViewScenario.FocusedRowHandle)) as CTRResultScenario;
                // The cascade uses cb.Checked, so an indeterminate scenario becomes fully checked
                // or unchecked together with all its bind sets.
                this.SelectionToBindSets(scen, cb.Checked);
                this.SelectionChanged(sender, e);
            }
        }

        /// <summary>
        /// A bind-set check box changed in a detail clone. After posting, the owning scenario
        /// (SourceRow of that clone) recomputes its tri-state from its bind sets.
        /// </summary>
        private void bvrice_EditValueChanged(object sender, EventArgs e)
        {
            var view = gridControl1.FocusedView;
            if (view != null)
            {
                view.PostEditor();
                // In a detail clone, SourceRow is the master row object, which is the scenario
                // that owns these bind sets.
                var scen = view.SourceRow as CTRResultScenario;
                this.SelectionFromBindSets(scen);
                this.SelectionChanged(sender, e);
            }
        }

        /// <summary>
        /// Sets Selected on every bind set of scen to b and repaints. scen has to be non-null
        /// because its list is enumerated directly.
        /// </summary>
        private void SelectionToBindSets(CTRResultScenario scen, bool b)
        {
            foreach (var scenbindset in scen.ResultBindSets)
            {
                scenbindset.Selected = b;
            }
            this.RefreshGrid();
        }

        /// <summary>
        /// Derives the scenario's tri-state from its bind sets. If all are selected the result is
        /// true, if none it is false, and a mix gives null. For example [true, false] gives null.
        /// An empty list leaves both flags true, so the scenario becomes selected.
        /// </summary>
        private void SelectionFromBindSets(CTRResultScenario scen)
        {
            var allsel = true;
            var allnon = true;
            foreach (var scenbindset in scen.ResultBindSets)
            {
                allsel = allsel && scenbindset.Selected;
                allnon = allnon && !scenbindset.Selected;
            }
            // allsel is tested first, which is what makes an empty bind-set list count as fully
            // selected.
            if (allsel)
                scen.Selected = true;
            else if (allnon)
                scen.Selected = false;
            else
                scen.Selected = null;
            this.RefreshGrid();
        }

        /// <summary>
        /// Turns a column into a fixed-width picture column that cannot be edited, focused, sorted,
        /// filtered or printed, with its caption hidden. The row images come from the unbound
        /// handlers as byte arrays.
        /// </summary>
        void SetIconColumnAppearance(GridColumn colicon)
        {
            // column
            colicon.ToolTip = rcCTR.Grid_Column_Tooltip_StatusIcon;
            colicon.ColumnEdit = this.repositoryItemPictureEdit1;
            // Index 0 of imageCollection1 is the header image for the icon column.
            colicon.ImageIndex = 0;
            colicon.OptionsColumn.AllowEdit = false;
            colicon.OptionsColumn.AllowFocus = false;
            colicon.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            colicon.OptionsColumn.AllowSize = false;
            colicon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colicon.OptionsColumn.FixedWidth = true;
            colicon.OptionsColumn.ReadOnly = true;
            colicon.OptionsColumn.ShowCaption = false;
            colicon.OptionsColumn.ShowInCustomizationForm = false;
            colicon.OptionsFilter.AllowAutoFilter = false;
            colicon.OptionsFilter.AllowFilter = false;
            colicon.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// Adds a goal column definition whose caption is the goal's display string and whose Tag
        /// is the goal itself.
        /// </summary>
        private void OptGoalColumn(System.Collections.Generic.List<GCDef> list, TOptimizationGoal goal)
        {
            list.Add(new GCDef() { Caption = TOptimizationGoalString.StringFrom(goal), Tag = goal });
        }

        /// <summary>
        /// Returns the first column in column order whose Tag equals tag, or null when none does.
        /// tag.Equals on a boxed enum matches type and value. Once UpdateCompareColumn has run, the
        /// compare column also carries a goal Tag and comes before the goal columns, so a goal
        /// search then finds it first.
        /// </summary>
        private GridColumn FindColumn(GridView gv, object tag)
        {
            foreach (GridColumn gc in gv.Columns)
            {
                if (tag.Equals(gc.Tag))
                    return gc;
            }
            return null;
        }

        /// <summary>
        /// Lazy variant that yields every column whose Tag equals tag, in column order.
        /// </summary>
        private System.Collections.Generic.IEnumerable<GridColumn> FindColumns(GridView gv, object tag)
        {
            foreach (GridColumn gc in gv.Columns)
            {
                if (tag.Equals(gc.Tag))
                    yield return gc;
            }
        }

        /// <summary>
        /// Yields each column tagged with any goal in tags. Columns with a non-goal Tag are
        /// skipped.
        /// </summary>
        private System.Collections.Generic.IEnumerable<GridColumn> FindColumns(GridView gv, System.Collections.Generic.IEnumerable<TOptimizationGoal> tags)
        {
            // Copies tags once, so a lazy source is not enumerated again for every column.
            System.Collections.Generic.List<TOptimizationGoal> list = new System.Collections.Generic.List<TOptimizationGoal>(tags);
            foreach (GridColumn gc in gv.Columns)
            {
                if (gc.Tag is TOptimizationGoal && list.Contains(((TOptimizationGoal)gc.Tag)))
                    yield return gc;
            }
        }

        /// <summary>
        /// Creates one unbound column for each definition, in list order; that order is the default
        /// column order.
        /// </summary>
        void DefineGrid(GridView gv, System.Collections.Generic.List<GCDef> defs)
        {
            foreach (GCDef def in defs)
            {
                NewColumn(gv, def.Caption, def.Tag);
            }
        }

        /// <summary>
        /// Creates an editable-off, custom-sorted, unbound column. Because the field name matches
        /// no property, the grid asks CustomUnboundColumnData for each value and CustomColumnSort
        /// for ordering.
        /// </summary>
        static GridColumn NewColumn(GridView gv, string text, object tag)
        {
            DevExpress.XtraGrid.Columns.GridColumn gc = gv.Columns.Add();
            gc.Caption = text;
            // The Name comes from the Tag's string form and never changes. UpdateCompareColumn and
            // the mouse handlers rely on this once the compare column's Tag has been overwritten.
            gc.Name = tag.ToString();
            // The field name is the column count after adding, so the first column gets "1", the
            // second "2", and so on. Every field name in a view is therefore unique and free of
            // any data property.
            gc.FieldName = gv.Columns.Count.ToString();
            gc.OptionsColumn.AllowEdit = false;
            gc.OptionsColumn.AllowSize = true;
            gc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            gc.OptionsColumn.ReadOnly = true;
            // Custom sort mode sends every sort on these columns through the view's
            // CustomColumnSort handler.
            gc.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            gc.Tag = tag;
            gc.ToolTip = text.Trim();
            // An Object unbound type lets the handlers return TimeSpan, double, long, string,
            // bool?, byte arrays or lists, depending on the column.
            gc.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            gc.Visible = true;
            // The starting width is the measured caption plus 10 px. A caption measuring 90 px
            // gives a 100 px column.
            gc.Width = (int)Quest.Tuning.Common.TCommon.MeasureString(gc.Caption, gc.AppearanceHeader.Font).Width + 10;
            return gc;
        }

        /// <summary>
        /// Each master row reports one relation, matching the single level node.
        /// </summary>
        void gridViewScenario_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 1; // only one master/slave relation for each master row
        }

        /// <summary>
        /// The child list is the scenario's own ResultBindSets. A row that is not a scenario leaves
        /// ChildList unset.
        /// </summary>
        void gridViewScenario_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            CTRResultScenario scen = gridViewScenario.GetRow(e.RowHandle) as CTRResultScenario;
            if (scen != null)
            {
                e.ChildList = scen.ResultBindSets;
            }
        }

        /// <summary>
        /// Returns the RelationName of the one level node, so the grid creates the detail from
        /// gridViewPatternBindSet.
        /// </summary>
        void gridViewScenario_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = this.gridControl1.LevelTree.Nodes[0].RelationName;
        }

        /// <summary>
        /// Paints scenario cells that need more than plain text: the name with a best-alternative
        /// trophy, the status text, and goal values where the best scenario for a goal is shown in
        /// bold.
        /// </summary>
        void gridViewScenario_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (this.CurrentSession == null || this.CurrentSession.CustomTestRun == null || this.CurrentSession.CustomTestRun.ResultScenarios == null)
            {
                return;
            }

            var scen = (gridViewScenario.GetRow(e.RowHandle)) as CTRResultScenario;
            var info = (sender as GridView).GetViewInfo() as GridViewInfo;
            var rowInfo = info.GetGridRowInfo(e.RowHandle);
            if (rowInfo == null)
                return;
            var tag = e.Column.Tag;
            if (tag is GVScenarioSpecialColumn && (GVScenarioSpecialColumn)tag == GVScenarioSpecialColumn.Name)
            {
                // 1 check best alternative
                var r = e.Bounds;
                // Image index 1 of imageCollection1 is drawn at the left of the cell for the
                // scenario whose ID is the run's best alternative.
                if (scen.ID == this.CurrentSession.CustomTestRun.GetBestAltID())
                {
                    e.Graphics.DrawImageUnscaled(this.imageCollection1.Images[1], e.Bounds.Location.X + 2, e.Bounds.Location.Y + 2);
                }
                // Text is shifted 24 px right on every row, trophy or not, so names line up.
                r.X += 24;
                r.Width -= 24;
                e.Appearance.ForeColor = Color.Blue;
                e.Appearance.DrawString(e.Cache, e.CellValue as string, r, TOracleCommon.CustomDrawCellDrawStringFormat);
                // Clearing DisplayText stops the default painting from drawing the name a second
                // time over the text drawn above.
                e.DisplayText = "";
            }
            // The status text is drawn only for scenarios the session still knows about; otherwise
            // the cell keeps its default text.
            if (tag is CTRResultScenarioOtherField)
            {
                if ((CTRResultScenarioOtherField)tag == CTRResultScenarioOtherField.Status)
                    if (this.CurrentSession.GetScenarioById(scen.ID) != null)
                    {
                        var st = CTRString.DisplayTextFrom(scen.Status, IsWorking(scen, null));
                        this.DrawStat(e, st, TStatisticDisplayStyle.Text, false, DevExpress.Utils.HorzAlignment.Default);
                    }
            }
            else if (tag is TOptimizationGoal)
            {
                // For goal columns, OptGoalFigures names the scenario with the best figure for
                // this goal; that scenario is emphasised only when it is Complete.
                var go = (TOptimizationGoal)tag;
                var x = CurrentSession.CustomTestRun.OptGoalFigures;
                if (x != null)
                {
                    var rep = -1;
                    // rep is set by GetScenarioIDWithBest and is compared only when that call
                    // returns true.
                    if (x.GetScenarioIDWithBest(go, out rep))
                    {
                        if (scen != null && scen.Status == CTRResultScenarioStatus.Complete && scen.ID == rep)
                        {
                            e.Appearance.Font = CustomFontUtil.GetBoldFont(CustomFontUserType.TuningLabDetail, this);
                            // On a normal row the best colour is used. When the row background
                            // differs from the row appearance (a focused or selected blue row),
                            // white is used so the text stays readable.
                            e.Appearance.ForeColor = e.Appearance.BackColor == gridViewScenario.Appearance.Row.BackColor ? TCommon.Color_BestAlternative : Color.White;
                        }
                    }
                }
                // Goal values are formatted with forceFloat true, so they use
                // DisplayFormat.ToDisplay and not the optional-float format.
                this.DrawStat(e, scen.GetData(go), this.StatisticDisplayStyle, true);
            }
        }

        /// <summary>
        /// Tells whether a scenario, or one of its bind sets, is in the current run's argument ID
        /// list. For example, with IDList {5: [1, 3]}: scenario 5 alone is true, bind set 3 is
        /// true, bind set 2 is false, and any scenario other than 5 is false.
        /// </summary>
        private bool IsWorking(CTRResultScenario rs, CTRResultBindSet bs)
        {
            if (rs != null && CurrentSession != null && CurrentSession.HasCTRTestRunArguments())
            {
                System.Collections.Generic.List<int> li;
                // IDList maps a scenario ID to the bind-set IDs being run; a missing key means the
                // scenario is not running.
                if (CurrentSession.CustomTestRun.CommandArguments.IDList.TryGetValue(rs.ID, out li))
                {
                    // A null bs asks only about the scenario, so any list entry is enough.
                    if (bs == null || li.Contains(bs.ID))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Turns a raw statistic into cell text and alignment. Non-negative TimeSpans and numbers
        /// are right aligned; negative values, used as "no data", stay blank. Strings keep default
        /// alignment, and hori overrides the chosen alignment. Nothing changes unless style is
        /// Text.
        /// </summary>
        private void DrawStat(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e, object p, TStatisticDisplayStyle style, bool forceFloat, DevExpress.Utils.HorzAlignment hori = DevExpress.Utils.HorzAlignment.Default)
        {
            var dha = DevExpress.Utils.HorzAlignment.Default;
            var s = string.Empty;

            // A TimeSpan goes through ToDisplayHMSMS. A negative TimeSpan leaves s empty and the
            // cell blank.
            if (p is TimeSpan)
            {
                var ts = (TimeSpan)p;
                if (p != null && ts.TotalSeconds >= 0)
                {
                    s = DisplayFormat.ToDisplayHMSMS(ts);
                    dha = DevExpress.Utils.HorzAlignment.Far;
                }
            }
            else if (p is string)
            {
                s = p as string;
            }
            else
            {
                var d = Convert.ToDouble(p);
                if (p != null && d >= 0)
                {
                    s = forceFloat ? DisplayFormat.ToDisplay(d) : DisplayFormat.ToDisplayFloatOptional(d);
                    dha = DevExpress.Utils.HorzAlignment.Far;
                }
            }
            // An explicit alignment wins over the one chosen from the value type, as with the
            // right-aligned "greater than" elapsed text.
            if (hori != DevExpress.Utils.HorzAlignment.Default)
                dha = hori;
            // With any other display style the event args are left untouched.
            if (style == TStatisticDisplayStyle.Text)
            {
                e.DisplayText = s;
                e.Appearance.TextOptions.HAlignment = dha;
            }
        }

        /// <summary>
        /// Supplies and accepts scenario cell values. On get, special columns are computed here and
        /// all other columns come from scen.GetData(tag). On set, only the Selected column is
        /// written back.
        /// </summary>
        void gridViewScenario_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (this.CurrentSession == null || this.CurrentSession.CustomTestRun == null || this.CurrentSession.CustomTestRun.ResultScenarios == null)
            {
                return;
            }

            var scen = e.Row as CTRResultScenario;
            if (scen != null)
            {
                var tag = e.Column.Tag;
                if (e.IsGetData)
                {
                    if (tag is GVScenarioSpecialColumn)
                    {
                        switch ((GVScenarioSpecialColumn)tag)
                        {
                            // A scenario no longer found in the session leaves the name value
                            // null.
                            case GVScenarioSpecialColumn.Name:
                                {
                                    var s = CurrentSession.GetScenarioById(scen.ID);
                                    if (s != null)
                                    {
                                        e.Value = s.ScenarioName;
                                        return;
                                    }
                                    break;
                                }

                            // The transparent image is set first, so the cell always has an image
                            // even if the status lookup returns null.
                            case GVScenarioSpecialColumn.Icon:
                                {
                                    e.Value = TOracleCommonDraw.TransparentGifInByteArray;
                                    var bytes = this.GetStatusImageByteArray(scen.Status, IsWorking(scen, null));
                                    if (bytes != null)
                                    {
                                        e.Value = bytes;
                                        return;
                                    }
                                    break;
                                }

                            // Builds the sparkline series: one value per bind set for the run's
                            // current Goal. TimeSpans count as seconds, and missing data is marked
                            // -1.
                            case GVScenarioSpecialColumn.Chart:
                                {
                                    var list = new System.Collections.Generic.List<double>();
                                    var maxx = (double)-1;
                                    var anyNeg = false;
                                    // If any bind set is missing or marked -1, the whole list is
                                    // cleared and the chart draws nothing. For example 2 s, 3 s
                                    // and a bind set with no Stat give [2, 3, -1], and the cell
                                    // ends up empty.
                                    foreach (CTRResultBindSet bindset in scen.ResultBindSets)
                                    {
                                        if (bindset.Stat != null)
                                        {
                                            var dat = bindset.GetData(CurrentSession.CustomTestRun.Goal);
                                            if (dat is TimeSpan)
                                            {
                                                var ts = (TimeSpan)dat;
                                                // LabXML.DefaultTimeSpan marks "no value". Only
                                                // values above it are plotted, and values below it
                                                // are skipped.
                                                if (ts > LabXML.DefaultTimeSpan)
                                                {
                                                    list.Add(ts.TotalSeconds);
                                                    if (maxx == -1 || ts.TotalSeconds > maxx)
                                                        maxx = ts.TotalSeconds;
                                                }
                                                else if (ts == LabXML.DefaultTimeSpan)
                                                {
                                                    // The -1 marker sets anyNeg, which later empties the
                                                    // series.
                                                    list.Add(-1);
                                                    anyNeg = true;
                                                }
                                            }
                                            else if (dat is double)
                                            {
                                                var d = Convert.ToDouble(dat);
                                                if (d > -1)
                                                {
                                                    list.Add(d);
                                                    if (maxx == -1 || d > maxx)
                                                        maxx = d;
                                                }
                                                else if (d == -1)
                                                {
                                                    list.Add(-1);
                                                    anyNeg = true;
                                                }
                                            }
                                            else if (dat is long)
                                            {
                                                var d = Convert.ToInt64(dat);
                                                if (d > -1)
                                                {
                                                    list.Add(d);
                                                    if (maxx == -1 || d > maxx)
                                                        maxx = d;
                                                }
                                                else if (d == -1)
                                                {
                                                    list.Add(-1);
                                                    anyNeg = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            list.Add(-1);
                                            anyNeg = true;
                                        }
                                    }
                                    // Partial series are never shown, so each chart covers every
                                    // bind set or none.
                                    if (anyNeg)
                                    {
                                        list.Clear();
                                    }
                                    e.Value = list;
                                    return;
                                }
                        }

                    }
                    else
                    {
                        // Selected returns the nullable tri-state, so the check box can show an
                        // indeterminate scenario.
                        if (tag is CTRResultScenarioOtherField)
                        {
                            if ((CTRResultScenarioOtherField)tag == CTRResultScenarioOtherField.Selected)
                            {
                                e.Value = scen.Selected;
                            }
                            else
                            {
                                var v = scen.GetData(tag);
                                e.Value = v;
                            }
                        }
                        else
                        {
                            var v = scen.GetData(tag);
                            e.Value = v;
                        }
                        return;
                    }
                }
                else if (e.IsSetData)
                {
                    // Only the selection column takes edits; set requests from other columns are
                    // ignored.
                    if (tag is CTRResultScenarioOtherField)
                    {
                        if ((CTRResultScenarioOtherField)tag == CTRResultScenarioOtherField.Selected)
                        {
                            scen.SetData(tag, e.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a scenario status to a status image. Executing and Analyzing show the executing
        /// image only while the scenario is in the run's argument list. Complete shows the complete
        /// image, and every other status is transparent.
        /// </summary>
        private byte[] GetStatusImageByteArray(CTRResultScenarioStatus arg, bool working)
        {
            switch (arg)
            {
                // A scenario marked executing that is not in the current run shows nothing rather
                // than a moving indicator.
                case CTRResultScenarioStatus.Executing:
                case CTRResultScenarioStatus.Analyzing:
                    if (working)
                        return TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.Executing);
                    break;
                case CTRResultScenarioStatus.Complete:
                    return TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.Complete);
            }
            return TOracleCommonDraw.TransparentGifInByteArray;
        }

        /// <summary>
        /// A left click on the selection header toggles every scenario and all their bind sets.
        /// </summary>
        void gridViewScenario_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.CurrentSession == null || this.CurrentSession.CustomTestRun == null || this.CurrentSession.CustomTestRun.ResultScenarios == null)
            {
                return;
            }

            var info = gridViewScenario.CalcHitInfo(new Point(e.X, e.Y));
            // Press and release must hit the same point. The click must not be on the compare
            // header, must be on the selection column's check area, and select-all must not be
            // read-only.
            if (e.Button == System.Windows.Forms.MouseButtons.Left
                && info.InColumn
                && info.InColumnPanel
                && this.FGridMouseDownHitInfo != null
                && info.HitPoint == this.FGridMouseDownHitInfo.HitPoint
                && info.Column != grdcolScenarioCompare
                && DevExpressGridControl.IsHitColumnHeader(FindColumn(gridViewScenario, CTRResultScenarioOtherField.Selected), e)
                && !RiceScenarioSelectAll.ReadOnly)
            {
                // Fully selected becomes all unselected. Mixed (null) or none selected becomes all
                // selected, because GetValueOrDefault(false) turns null into false.
                var b = IsAllScenarioSelected().GetValueOrDefault(false);
                foreach (CTRResultScenario scen in CurrentSession.CustomTestRun.ResultScenarios)
                {
                    scen.Selected = !b;
                    this.SelectionToBindSets(scen, !b);
                    this.SelectionChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// A new focused scenario reloads the detail pane for that scenario with no bind set, then
        /// notifies selection listeners.
        /// </summary>
        void gridViewScenario_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (this.CurrentSession == null || this.CurrentSession.CustomTestRun == null || this.CurrentSession.CustomTestRun.ResultScenarios == null)
            {
                return;
            }
            // OnLoadDetail is optional and checked for null.
            if (OnLoadDetail != null)
                OnLoadDetail(this.CurrentScenario, null, false);
            this.SelectionChanged(sender, e);
        }

        void gridViewScenario_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.ProcessMouseMove(sender, e);
        }

        /// <summary>
        /// Sets the hand cursor over the compare header's caption, and shows row tooltips for the
        /// name and icon cells. Tooltips change only for hits on non-empty rows.
        /// </summary>
        private void ProcessMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var s = string.Empty;
            var gridview = sender as GridView;
            var info = gridview.CalcHitInfo(new Point(e.X, e.Y));
            var scen = gridview.GetRow(info.RowHandle) as CTRResultScenario;
            // Inside the header area only the compare column's caption rectangle changes the
            // cursor, and the method returns before touching tooltips.
            if (info.InColumnPanel)
            {
                if (info.Column != null && info.Column.Name == this.grdcolScenarioCompare.Name)
                {
                    Rectangle REdit;
                    this.GetHeaderRects(info.Column, info.Column.Caption, out REdit);
                    if (REdit.Contains(e.Location))
                    {
                        this.gridControl1.Cursor = Cursors.Hand;
                        return;
                    }
                    else
                    {
                        this.gridControl1.Cursor = Cursors.Default;
                        return;
                    }
                }
            }
            else if (info.HitTest != GridHitTest.EmptyRow)
            {
                // Only real data rows with a column give a tooltip; other hits clear it through
                // the empty-text path below.
                if (info.InRow && info.RowHandle > -1)
                {
                    if (info.Column != null)
                    {
                        var tag = info.Column.Tag;
                        if (info.Column.Tag is GVScenarioSpecialColumn)
                        {
                            var gvs = (GVScenarioSpecialColumn)tag;
                            if (gvs == GVScenarioSpecialColumn.Name)
                            {
                                // The name tooltip shows the scenario's formatted SQL. It is
                                // fetched through CallMain with Lab_GetScenario on a session clone
                                // built around this scenario ID, and the first returned scenario's
                                // text is used.
                                TuningSession ts = this.CallMain(TLabUItoUIActions.Lab_GetScenario, this.CurrentSession.CloneWithoutScenario(new Scenario((scen).ID))) as TuningSession;
                                if (ts != null)
                                    if (TCommon.HasElement(ts.ScenarioList))
                                        s = ts.ScenarioList[0].FormattedSQLText;
                            }
                            else
                            {
                                // A Waiting scenario's icon gets the status text, because its
                                // image is transparent; other icons map their image bytes back to
                                // text.
                                if (gvs == GVScenarioSpecialColumn.Icon)
                                {
                                    if (scen.Status == CTRResultScenarioStatus.Waiting)
                                        s = CTRString.DisplayTextFrom(scen.Status, IsWorking(scen, null));
                                    else
                                        s = CTRString.StringFrom((byte[])gridview.GetRowCellValue(info.RowHandle, info.Column));
                                }
                            }
                        }
                    }
                }
                // Blank text hides any hint already shown.
                if (string.IsNullOrWhiteSpace(s))
                {
                    toolTipController1.HideHint();
                }
                else
                {
                    toolTipController1.ShowHint(s);
                }
            }
            return;
        }

        /// <summary>
        /// Supplies display text for the offloading bar and status columns in a bind-set clone. All
        /// other columns keep their default text.
        /// </summary>
        private void gridViewPatternBindSet_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            var tag = e.Column.Tag;
            var scen = (sender as GridView).SourceRow as CTRResultScenario;
            if (scen != null)
            {
                // ListSourceRowIndex indexes the scenario's ResultBindSets directly, since that
                // list is the detail's data source.
                var bs = scen.ResultBindSets[e.ListSourceRowIndex];
                if (bs != null)
                {
                    if (tag is GVBindVarSpecialColumn)
                    {
                        if ((GVBindVarSpecialColumn)tag == GVBindVarSpecialColumn.ExadataBar)
                        {
                            // Counts below zero show as 0, so a -1 "no data" count reads as zero.
                            e.DisplayText = string.Format(rcScenarioExplorer.OffloadingOperation0BloomFilter1, Math.Max(0, bs.SmartScan), Math.Max(0, bs.BloomFilter));
                        }
                    }
                    else if (tag is CTRResultBindSetOtherField)
                    {
                        if ((CTRResultBindSetOtherField)tag == CTRResultBindSetOtherField.Status)
                        {
                            e.DisplayText = CTRCommon.GetDisplayTextByScenarioStatus(bs, IsWorking(scen, bs), false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paints bind-set cells: name colour, offloading image, coloured status text, a one-line
        /// test-run summary, row count and goal values. The total elapsed time of runs that did not
        /// finish shows as "greater than" a duration.
        /// </summary>
        private void gridViewBindSet_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            var tag = e.Column.Tag;
            var gv = sender as GridView;
            var scen = gv.SourceRow as CTRResultScenario;
            var bs = gv.GetRow(e.RowHandle) as CTRResultBindSet;
            if (bs != null)
            {
                if (tag is GVBindVarSpecialColumn)
                {
                    var x = (GVBindVarSpecialColumn)tag;
                    switch (x)
                    {
                        case GVBindVarSpecialColumn.Name:
                            // Black on a white background, white on the blue of focused or
                            // selected rows.
                            e.Appearance.ForeColor = e.Appearance.BackColor == System.Drawing.Color.White ? Color.Black : Color.White;
                            break;

                        // When an image exists, it is drawn at a 2,6 px offset and Handled stops
                        // the default text. With no image, the display text from
                        // CustomColumnDisplayText shows instead.
                        case GVBindVarSpecialColumn.ExadataBar:
                            var img = ucScenarioExplorerGrid.GetOffloadingOperationImage(bs.SmartScan, bs.BloomFilter);
                            if (img != null)
                            {
                                e.Graphics.DrawImageUnscaled(img, e.Bounds.Location.X + 2, e.Bounds.Location.Y + 6);
                                e.Handled = true;
                            }
                            break;
                    }
                }
                else if (tag is CTRResultBindSetOtherField)
                {
                    var x = (CTRResultBindSetOtherField)tag;
                    switch (x)
                    {
                        // Default text is cleared and the status string is drawn by hand in a
                        // colour that depends on the status and on whether the row is highlighted.
                        case CTRResultBindSetOtherField.Status:
                            {
                                e.DisplayText = "";
                                e.Appearance.ForeColor = LabCommon.GetDisplayTextColorByScenarioStatus(bs.Status, e.Appearance.BackColor != Color.White);
                                var st = CTRCommon.GetDisplayTextByScenarioStatus(bs, IsWorking(scen, bs), true);
                                e.Appearance.DrawString(e.Cache, st, e.Bounds, TOracleCommon.CustomDrawCellDrawStringFormat);
                            }
                            break;
                        // The summary is shown only when CanShowTestRunSettings finds real
                        // first-row timing data.
                        case CTRResultBindSetOtherField.TestRunSettings:
                            e.Appearance.GetTextOptions().HAlignment = DevExpress.Utils.HorzAlignment.Near;
                            e.DisplayText = CanShowTestRunSettings(bs) ? TestRunSettingsDisplay.DisplayOneLine(bs.TestRunSettings, bs.TotalToRun) : string.Empty;
                            break;
                        case CTRResultBindSetOtherField.RowCount:
                            this.DrawStat(e, e.CellValue, TStatisticDisplayStyle.Text, false);
                            break;
                    }
                }
                else if (tag is TOptimizationGoal)
                {
                    var bindset = gv.GetRow(e.RowHandle) as CTRResultBindSet;
                    var goal = (TOptimizationGoal)tag;
                    var d = bindset.GetData(goal);
                    // Only total elapsed time has a "greater than" form; every other goal is
                    // formatted plainly.
                    if (goal == TOptimizationGoal.TotalElapsedTime)
                    {
                        var ts = new TimeSpan();
                        if (this.IsIncompleteTime(bs, goal, out ts))
                        {
                            this.DrawStat(e, String.Format(rcLabCommon.FormatStr_Greater, Quest.Tuning.Common.DisplayFormat.ToDisplayHMSMS(ts)), this.StatisticDisplayStyle, false, DevExpress.Utils.HorzAlignment.Far);
                        }
                        else
                        {
                            this.DrawStat(e, d, this.StatisticDisplayStyle, false);
                        }
                    }
                    else
                        this.DrawStat(e, d, this.StatisticDisplayStyle, false);
                }
            }
        }

        /// <summary>
        /// True when the bind set has real FirstRowElapsed data with non-negative ticks, which is
        /// taken as the bind set having run.
        /// </summary>
        bool CanShowTestRunSettings(CTRResultBindSet bs)
        {
            return bs.HasRealData<TimeSpan>(TOptimizationGoal.FirstRowElapsed, x => x.Ticks >= 0);
        }

        /// <summary>
        /// Decides whether the elapsed time is only a lower bound. A resumable bind set is not
        /// incomplete. A recorded ExceedTime is incomplete with that value. Recorded start and
        /// abort times are incomplete with their difference. Anything else is complete with the
        /// goal's own TimeSpan.
        /// </summary>
        bool IsIncompleteTime(CTRResultBindSet bs, TOptimizationGoal goal, out TimeSpan value)
        {
            // The checks run in this order, so a resumable bind set is never shown as "greater
            // than", even if it has exceed or abort times.
            if (bs.CanResumeExecute())
            {
                value = LabXML.DefaultTimeSpan;
                return false;
            }
            else if (bs.HasRealData<TimeSpan>(CTRResultBindSetOtherField.ExceedTime, x => x != LabXML.DefaultTimeSpan))
            {
                value = bs.ExceedTime;
                return true;
            }
            else if (bs.HasRealData<DateTime>(CTRResultBindSetOtherField.AbortedAt, x => x != LabXML.DefaultDateTime) &&
                     bs.HasRealData<DateTime>(CTRResultBindSetOtherField.StartedAt, x => x != LabXML.DefaultDateTime))
            {
                // For example, a bind set aborted 45 seconds after it started returns true with 45
                // s, displayed as "greater than" 45 s.
                value = bs.AbortedAt - bs.StartedAt;
                return true;
            }
            // A missing goal value falls back to default(TimeSpan), which is zero.
            value = bs.GetData<TimeSpan>(goal, default(TimeSpan));
            return false;
        }

        /// <summary>
        /// Supplies and accepts bind-set cell values for a clone. Nothing is supplied unless the
        /// run has BindVarSets, the clone has a scenario, and the row is a bind set with a
        /// non-negative ID.
        /// </summary>
        private void gridViewBindSet_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (this.CurrentSession != null && this.CurrentSession.CustomTestRun != null && this.CurrentSession.CustomTestRun.BindVarSets != null)
            {
                var scen = (sender as GridView).SourceRow as CTRResultScenario;
                var bs = e.Row as CTRResultBindSet;
                if (scen != null && bs != null)
                {
                    // A negative ID leaves every cell value unset.
                    if (bs != null && bs.ID > -1)
                    {
                        var tag = e.Column.Tag;
                        if (e.IsGetData)
                        {
                            if (tag is GVBindVarSpecialColumn)
                            {
                                switch ((GVBindVarSpecialColumn)tag)
                                {
                                    // The display name comes from the run's BindVarSets by ID, not
                                    // from the result row.
                                    case GVBindVarSpecialColumn.Name:
                                        {
                                            var b = this.CurrentSession.CustomTestRun.BindVarSets.GetBindSet(bs.ID);
                                            if (b != null)
                                            {
                                                e.Value = b.Name;
                                                return;
                                            }
                                            break;
                                        }
                                    case GVBindVarSpecialColumn.BindVar:
                                        {
                                            var s = CurrentSession.GetScenarioById(scen.ID);
                                            if (s != null)
                                            {
                                                e.Value = this.CurrentSession.CustomTestRun.BindVarSets.GetBindValueDisplayString(scen.ID, bs.ID);
                                                return;
                                            }
                                        }
                                        break;

                                    // Asks the shared explorer helper for the status image. An
                                    // executing image is then swapped for a transparent one when
                                    // this bind set is not part of the current run.
                                    case GVBindVarSpecialColumn.Icon:
                                        {
                                            var b = ucScenarioExplorerGrid.GetStatusImageByteArray(bs.Status, true);
                                            if (b != null)
                                            {
                                                // == on byte arrays compares references, so this
                                                // matches only when the helper returns the same
                                                // cached array instances.
                                                if (b == TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.Executing7) ||
                                                    b == TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.Executing))
                                                {
                                                    if (!IsWorking(scen, bs))
                                                    {
                                                        b = TOracleCommonDraw.TransparentGifInByteArray;
                                                    }
                                                }
                                                e.Value = b;
                                                return;
                                            }
                                        }
                                        e.Value = TOracleCommonDraw.TransparentGifInByteArray;
                                        return;
                                }
                            }
                            else
                            {
                                if (tag is CTRResultBindSetOtherField)
                                {
                                    switch ((CTRResultBindSetOtherField)tag)
                                    {
                                        // The selection value is returned straight from the row,
                                        // with no tri-state at this level.
                                        case CTRResultBindSetOtherField.Selected:
                                            {
                                                e.Value = bs.Selected;
                                            }
                                            return;
                                        case CTRResultBindSetOtherField.TestRunSettings:
                                            e.Value = (CanShowTestRunSettings(bs) ? TestRunSettingsDisplay.DisplayOneLine(bs.TestRunSettings, bs.TotalToRun) : string.Empty);
                                            break;
                                        default:
                                            {
                                                var v = bs.GetData(tag);
                                                e.Value = v;
                                            }
                                            return;
                                    }
                                }
                                else
                                {
                                    var v = bs.GetData(tag);
                                    e.Value = v;
                                }
                                return;
                            }
                        }
                        else
                        {
                            // Only the selection column's edits are written back to the bind set.
                            if (e.IsSetData)
                            {
                                if (tag is CTRResultBindSetOtherField)
                                {
                                    if ((CTRResultBindSetOtherField)tag == CTRResultBindSetOtherField.Selected)
                                    {
                                        bs.SetData(tag, e.Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A left click on the selection header toggles all bind sets of this clone's scenario. A
        /// left click on a status or test-run cell, with single-row selection, opens the matching
        /// detail popup.
        /// </summary>
        private void gridViewBindSet_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var gv = sender as GridView;
            var info = gv.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Press and release must be at the same point on a column header, as for the
                // scenario header.
                if (info.InColumn
                    && info.InColumnPanel
                    && this.FGridMouseDownHitInfo != null
                    && info.HitPoint == this.FGridMouseDownHitInfo.HitPoint)
                {
                    if (info.Column.Name != this.grdcolPatternBindSetCompare.Name)
                    {
                        if (DevExpressGridControl.IsHitColumnHeader(FindColumn(gv, CTRResultBindSetOtherField.Selected), e)
                            && !RiceBindSetSelectAll.ReadOnly)
                        {
                            var scen = gv.SourceRow as CTRResultScenario;
                            // All selected becomes none selected; a mix or none becomes all
                            // selected. The scenario's tri-state is then recomputed from the
                            // result.
                            var b = IsAllBindSetSelected(scen).GetValueOrDefault(false);
                            foreach (CTRResultBindSet bindset in scen.ResultBindSets)
                            {
                                bindset.Selected = !b;
                            }
                            this.SelectionFromBindSets(scen);
                            this.SelectionChanged(sender, e);
                        }
                    }
                }
                else
                {
                    // The popups are used only when the grid is in single-selection mode, and they
                    // read the row the click has focused.
                    if (GridMultiSelectBehavior.IsSingle())
                    {
                        if ((gv).IsDataRow((gv).FocusedRowHandle))
                        {
                            var bs = gv.GetRow((gv).FocusedRowHandle) as CTRResultBindSet;
                            if (info.Column != null)
                            {
                                var tag = info.Column.Tag;
                                if (info.Column.Tag is CTRResultBindSetOtherField)
                                {
                                    switch ((CTRResultBindSetOtherField)tag)
                                    {
                                        case CTRResultBindSetOtherField.Status:
                                            this.StatusPopup(gv, info.Column);
                                            break;
                                        case CTRResultBindSetOtherField.TestRunSettings:
                                            if (CanShowTestRunSettings(bs))
                                            {
                                                this.TestRunSettingPopup(gv, info.Column);
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the shared popup container with status details through the explorer helper:
        /// status, text, error, settings, timings and exceed criteria.
        /// </summary>
        private void StatusPopup(GridView realview, GridColumn col)
        {
            var scen = ((GridView)realview).SourceRow as CTRResultScenario;
            var bindset = ((GridView)realview).GetRow((realview).FocusedRowHandle) as CTRResultBindSet;
            ucScenarioExplorerGrid.PopupContentStatus(true, realview, col, (realview).FocusedRowHandle,
                this.ppcSQLList, this.rtbExplain, bindset.Status,
                CTRCommon.GetDisplayTextByScenarioStatus(bindset, IsWorking(scen, bindset), false),
                bindset.Error ?? string.Empty,
                bindset.TestRunSettings,
                bindset.StartedAt, bindset.AbortedAt, CTRCommon.GuessExceedCriteria(bindset), bindset.ExceedTime);
            // The container is shared with the test-run popup, so the explain box is shown and the
            // label list hidden each time.
            this.rtbExplain.Visible = true;
            this.ucPopupLabels1.Visible = false;
        }

        /// <summary>
        /// Shows the test-run settings as labels in the shared container, sized to fit. Nothing
        /// opens when the settings yield no labels.
        /// </summary>
        private void TestRunSettingPopup(GridView realview, GridColumn col)
        {
            var bindset = ((GridView)realview).GetRow((realview).FocusedRowHandle) as CTRResultBindSet;
            if (bindset != null)
            {
                var list = TestRunSettingsDisplay.PopupContentTestRunSetting891(bindset.TotalToRun, bindset.TestRunSettings);
                if (list.Count > 0)
                {
                    this.ucPopupLabels1.Populate(list);
                    this.ucPopupLabels1.Visible = true;
                    this.rtbExplain.Visible = false;
                    var psz = this.ucPopupLabels1.PreferredSize;
                    // Size and minimum size are both set to the labels' preferred size plus the
                    // container padding, so the popup neither clips nor shrinks.
                    this.ppcSQLList.PopupFormMinSize = this.ppcSQLList.Size = new Size(psz.Width + this.ppcSQLList.Padding.Horizontal, psz.Height + this.ppcSQLList.Padding.Vertical);
                    this.ppcSQLList.Show(realview, (realview).FocusedRowHandle, col);
                }
            }
        }

        /// <summary>
        /// A new focused bind set reloads the detail pane with both the scenario and the bind set,
        /// then notifies selection listeners.
        /// </summary>
        private void gridViewBindSet_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (OnLoadDetail != null)
                OnLoadDetail(this.CurrentScenario, this.CurrentBindSet, false);
            this.SelectionChanged(sender, e);
        }

        /// <summary>
        /// Chooses the cursor and tooltip for the mouse position in a bind-set clone. The hand is
        /// shown over the compare caption, over a status whose text ends with the click-to-view
        /// suffix, and over a test-run cell that has data. Icon and offloading cells get tooltips.
        /// </summary>
        private void gridViewBindSet_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bool result = false;
            string s = string.Empty;
            GridView gridview = sender as GridView;
            GridHitInfo info = gridview.CalcHitInfo(new Point(e.X, e.Y));
            CTRResultScenario scen = gridview.SourceRow as CTRResultScenario;
            CTRResultBindSet bs = gridview.GetRow(info.RowHandle) as CTRResultBindSet;
            if (info.InColumnPanel)
            {
                if (info.Column != null && info.Column.Name == grdcolPatternBindSetCompare.Name)
                {
                    Rectangle REdit;
                    this.GetHeaderRects(info.Column, info.Column.Caption, out REdit);
                    result = REdit.Contains(e.Location);
                }
            }
            else
            {
                if (info.InRow && info.RowHandle > -1)
                {
                    if (info.Column != null)
                    {
                        // Over a data row without a bind-set object, the method leaves the cursor
                        // and hint exactly as they were.
                        if (bs == null)
                        {
                            return;
                        }

                        var tag = info.Column.Tag;
                        if (info.Column.Tag is CTRResultBindSetOtherField)
                        {
                            var x = (CTRResultBindSetOtherField)tag;
                            switch (x)
                            {
                                // The hand appears only when the status text invites a click,
                                // matching when a status popup is useful.
                                case CTRResultBindSetOtherField.Status:
                                    result = CTRCommon.GetDisplayTextByScenarioStatus(bs, IsWorking(scen, bs), true).EndsWith(rcTuningLab.TLabCommonMessage_ClickToViewDetails);
                                    break;
                                case CTRResultBindSetOtherField.TestRunSettings:
                                    result = CanShowTestRunSettings(bs) && bs.HasData(x);
                                    break;
                            }
                        }
                        else
                        {
                            if (info.Column.Tag is GVBindVarSpecialColumn)
                            {
                                var x = (GVBindVarSpecialColumn)tag;
                                switch (x)
                                {
                                    // The two abort statuses get their own text, because their
                                    // image alone does not tell them apart; other icons map image
                                    // bytes back to text.
                                    case GVBindVarSpecialColumn.Icon:
                                        TLabScenarioStatus t = bs.Status;
                                        if (t == TLabScenarioStatus.ExecutionAbortedExceedBenchmark || t == TLabScenarioStatus.ExecutionTerminationCriteriaBreak)
                                        {
                                            s = LabCommon.TLabStatusToString(bs.Status);
                                        }
                                        else
                                        {
                                            s = CTRString.StringFrom((byte[])gridview.GetRowCellValue(info.RowHandle, info.Column));
                                        }
                                        break;
                                    // The tooltip text is built only when the view has cell info
                                    // for this row and column.
                                    case GVBindVarSpecialColumn.ExadataBar:
                                        var gvi = gridview.GetViewInfo() as GridViewInfo;
                                        var gci = gvi.GetGridCellInfo(info.RowHandle, info.Column);
                                        if (gvi.GetGridCellInfo(info.RowHandle, info.Column) != null)
                                        {
                                            s = string.Format(rcScenarioExplorer.NumberOfOffloadingOperations0NumberOfBloomFilters1, Math.Max(0, bs.SmartScan), Math.Max(0, bs.BloomFilter), PointToScreen(new Point(gci.Bounds.X, gci.Bounds.Y)));
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // The cursor is set on every call, so leaving a clickable spot returns it to the
            // default.
            if (result)
            {
                this.gridControl1.Cursor = Cursors.Hand;
            }
            else
            {
                this.gridControl1.Cursor = Cursors.Default;
            }
            if (string.IsNullOrWhiteSpace(s))
            {
                toolTipController1.HideHint();
            }
            else
            {
                toolTipController1.ShowHint(s);
            }
            return;
            }

        /// <summary>
        /// Saves the scenario view and the bind-set pattern view under the keys for this GridParent
        /// and the session's ExaData flag. Nothing is saved without a session.
        /// </summary>
        internal override void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            if (CurrentSession != null)
            {
                string pGridScenario;
                string pGridBindSet;

                // The bind-set key differs with the ExaData flag, so each mode keeps its own
                // column set.
                GetGridLayout(this.GridParent, CurrentSession.IsExaData ?? false, out pGridScenario, out pGridBindSet);
                Quest.Tuning.Common.SaveLoadLayout.SaveGridView(this.gridViewScenario, pGridScenario);
                Quest.Tuning.Common.SaveLoadLayout.SaveGridView(this.gridViewPatternBindSet, pGridBindSet);
            }
        }

        /// <summary>
        /// Expands or collapses each master row to match the scenario's Expanded flag, in list
        /// order.
        /// </summary>
        private void UpdateGridExpandCollapseStatus()
        {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null && CurrentSession.CustomTestRun.ResultScenarios != null)
            {
                for (int i = 0; i < CurrentSession.CustomTestRun.ResultScenarios.Count; i++)
                {
                    // GetRowHandle turns the list index into the view's row handle before
                    // expanding or collapsing.
                    var rh = this.gridViewScenario.GetRowHandle(i);
                    if (CurrentSession.CustomTestRun.ResultScenarios[i].Expanded)
                        this.gridViewScenario.ExpandMasterRow(rh);
                    else
                        this.gridViewScenario.CollapseMasterRow(rh);
                }
            }
        }

        /// <summary>
        /// Loads saved layouts for this GridParent and ExaData mode. When the mode changed since
        /// the last load, the current layout is first saved under the previous mode's key.
        /// </summary>
        internal override void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            if (this.CurrentSession != null)
            {
                string pGridScenario;
                string pGridBindSet;

                var exa = this.CurrentSession.IsExaData ?? false;
                // On the first load prevIsExaData is null and nothing is saved. On a switch, the
                // layout being shown belongs to the old mode, which is !exa.
                if (prevIsExaData != null && prevIsExaData.Value != exa)
                {
                    GetGridLayout(this.GridParent, !exa, out pGridScenario, out pGridBindSet);
                    Quest.Tuning.Common.SaveLoadLayout.SaveGridView(this.gridViewScenario, pGridScenario);
                    Quest.Tuning.Common.SaveLoadLayout.SaveGridView(this.gridViewPatternBindSet, pGridBindSet);
                }
                // rsLayoutsRM is passed along with the key, which LoadGridView takes as the
                // resource to load from.
                GetGridLayout(this.GridParent, exa, out pGridScenario, out pGridBindSet);
                Quest.Tuning.Common.SaveLoadLayout.LoadGridView(TOracleCommon.rsLayoutsRM, this.gridViewScenario, pGridScenario);
                Quest.Tuning.Common.SaveLoadLayout.LoadGridView(TOracleCommon.rsLayoutsRM, this.gridViewPatternBindSet, pGridBindSet);
                this.prevIsExaData = exa;
                // Expansion is reapplied from the model after the layout load.
                this.UpdateGridExpandCollapseStatus();
            }
            // always
            this.gridViewScenario.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;
            this.gridViewPatternBindSet.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;
            this.gridViewPatternBindSet.OptionsView.ShowDetailButtons = false;
        }

        /// <summary>
        /// Maps a parent and mode to layout keys. Result and Wizard each have one scenario key and
        /// two bind-set keys, with and without ExaData.
        /// </summary>
        private void GetGridLayout(GridParent gp, bool exadata, out string gridscen, out string gridbv)
        {
            switch (gp)
            {
                case GridParent.Result:
                    gridscen = CTRConstants.QueueTuningCTRResultSummaryGridScenario;
                    if (exadata)
                        gridbv = CTRConstants.QueueTuningCTRResultSummaryGridBindSet_Exadata;
                    else
                        gridbv = CTRConstants.QueueTuningCTRResultSummaryGridBindSet;
                    break;

                case GridParent.Wizard:
                    gridscen = CTRConstants.QueueTuningCTRSetupWizardGridScenario;
                    if (exadata)
                        gridbv = CTRConstants.QueueTuningCTRSetupWizardGridBindSet_Exadata;
                    else
                        gridbv = CTRConstants.QueueTuningCTRSetupWizardGridBindSet;
                    break;

                // Any other parent, including None, gets null keys.
                default:
                    gridscen = null;
                    gridbv = null;
                    break;
            }
        }

        /// <summary>
        /// Deletes all six stored layouts, for both parents and both modes.
        /// </summary>
        internal static void ResetDefaultLayout()
        {
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(CTRConstants.QueueTuningCTRResultSummaryGridScenario);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(CTRConstants.QueueTuningCTRResultSummaryGridBindSet);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(CTRConstants.QueueTuningCTRResultSummaryGridBindSet_Exadata);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(CTRConstants.QueueTuningCTRSetupWizardGridScenario);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(CTRConstants.QueueTuningCTRSetupWizardGridBindSet);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(CTRConstants.QueueTuningCTRSetupWizardGridBindSet_Exadata);
        }

        /// <summary>
        /// Switches the selection columns and check editors between editable and read-only. It does
        /// nothing when the scenario editor already has the requested state.
        /// </summary>
        public void UpdateSelectedColumn(bool aReadOnly)
        {
            // The scenario editor's ReadOnly stands for all four editors, since they are always
            // changed together below.
            if (RiceScenarioSelect.ReadOnly != aReadOnly)
            {
                GridColumn glsc = FindColumn(this.gridViewScenario, CTRResultScenarioOtherField.Selected);
                GridColumn glbs = FindColumn(this.gridViewPatternBindSet, CTRResultBindSetOtherField.Selected);
                RepositoryItemCheckEdit rsc = RiceScenarioSelect, rsca = RiceScenarioSelectAll, rbs = RiceBindSetSelect, rbsa = RiceBindSetSelectAll;
                glsc.OptionsColumn.AllowEdit = glbs.OptionsColumn.AllowEdit = !aReadOnly;
                rbsa.Enabled = rbs.Enabled = rsca.Enabled = rsc.Enabled = !aReadOnly;
                glsc.OptionsColumn.ReadOnly = glbs.OptionsColumn.ReadOnly = aReadOnly;
                rbsa.ReadOnly = rbs.ReadOnly = rsca.ReadOnly = rsc.ReadOnly = aReadOnly;
                var details = new System.Collections.Generic.List<int>();
                // Each detail clone has its own selection column, so it is updated in the loop;
                // expanded details are noted for a redraw.
                foreach (GridView gv in gridControl1.Views)
                {
                    if (gv.IsDetailView)
                    {
                        glbs = FindColumn(gv, CTRResultBindSetOtherField.Selected);
                        glbs.OptionsColumn.AllowEdit = !aReadOnly;
                        glbs.OptionsColumn.ReadOnly = aReadOnly;
                        if (gridViewScenario.GetMasterRowExpanded(gv.SourceRowHandle))
                            details.Add(gv.SourceRowHandle);
                    }
                }
                // Expanded details are collapsed and re-expanded inside one BeginUpdate/EndUpdate
                // pair, so they refresh without flicker.
                if (details.Count > 0)
                {
                    gridViewScenario.BeginUpdate();
                    foreach (int gv in details)
                    {
                        gridViewScenario.CollapseMasterRow(gv);
                        gridViewScenario.ExpandMasterRow(gv);
                    }
                    gridViewScenario.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Makes each view's compare column stand in for the run's current Goal. It copies that
        /// goal column's caption, tooltip and Tag, hides the goal column, and selects the goal in
        /// both comparison lists.
        /// </summary>
        public void UpdateCompareColumn()
        {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
            {
                var go = this.CurrentSession.CustomTestRun.Goal;
                // Each view is handled on its own; the compare column is found by its unchanging
                // Name.
                foreach (GridView gvl in this.gridControl1.ViewCollection)
                {
                    GridColumn targ = null;
                    if (gvl == this.gridViewScenario)
                        targ = gvl.Columns.ColumnByName(this.grdcolScenarioCompare.Name);
                    else
                        targ = gvl.Columns.ColumnByName(this.grdcolPatternBindSetCompare.Name);
                    if (targ != null)
                    {
                        // All best-goal columns are shown first, so the column hidden for the
                        // previous goal comes back before the new one is hidden.
                        foreach (GridColumn y in FindColumns(gvl, CTRCommon.BestGoals()))
                        {
                            y.Visible = true;
                        }
                        // With a goal of TotalCPU, for example, the compare column takes the
                        // TotalCPU caption and Tag and the TotalCPU column is hidden. A goal with
                        // no column leaves the compare column as it was.
                        foreach (GridColumn gc in FindColumns(gvl, go))
                        {
                            // After the first update the compare column also carries the goal Tag
                            // and comes first, so it is skipped here in favour of the real goal
                            // column.
                            if (gc != null && targ != gc)
                            {
                                this.lbcScenarioComparisonList.SelectedValue = gc.Tag;
                                this.lbcBindSetComparisonList.SelectedValue = gc.Tag;
                                targ.Caption = gc.Caption;
                                targ.ToolTip = string.Format(rcCTR.cComparisonBar, gc.Caption);
                                targ.Tag = gc.Tag;
                                gc.Visible = false;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A blue, underlined header makes the compare caption look clickable; the mouse handlers
        /// add the hand cursor and the popup.
        /// </summary>
        private void SetCompareColumnAppearance(GridColumn gc)
        {
            gc.AppearanceHeader.ForeColor = Color.Blue;
            gc.AppearanceHeader.Font = Quest.Tuning.Common.TCommon.DefaultFontUnderline;
        }

        /// <summary>
        /// Collects the formatted SQL of every scenario in visible row order and puts the
        /// collection in GridControl.Tag for the pending save.
        /// </summary>
        void GridGetSQLs()
        {
            CTRResultScenario rs;
            System.Collections.Specialized.StringCollection sc = new System.Collections.Specialized.StringCollection();
            // RowCount and GetVisibleRowHandle follow the current sort and filter, so the output
            // follows what the user sees.
            for (int i = 0; i < this.gridViewScenario.RowCount; i++)
            {
                int rhandle = gridViewScenario.GetVisibleRowHandle(i);
                rs = gridViewScenario.GetRow(rhandle) as CTRResultScenario;
                if (rs != null)
                {
                    TuningSession ts = this.CallMain(TLabUItoUIActions.Lab_GetScenario, this.CurrentSession.CloneWithoutScenario(new Scenario((rs).ID))) as TuningSession;
                    if (ts != null)
                    {
                        if (TCommon.HasElement(ts.ScenarioList))
                        {
                            Scenario s = ts.ScenarioList[0];
                            sc.Add(s.FormattedSQLText);
                        }
                    }
                }
            }
            // The collection replaces any earlier Tag value on the grid control.
            this.gridViewScenario.GridControl.Tag = sc;
        }

        #region "Grid context menu"

        /// <summary>
        /// Replaces the grid's own row menu with popupMenuScenario at the click's screen position.
        /// </summary>
        private void gridViewScenario_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                // Allow false suppresses the built-in menu so only the shared one appears.
                e.Allow = false;
                TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenuScenario, this.gridControl1.PointToScreen(e.Point), false, false);
            }
        }

        /// <summary>
        /// The bind-set row menu is shown with gridViewScenario passed as the source view.
        /// </summary>
        private void gridViewBindSet_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                e.Allow = false;
                TCommonPopupActions.GridView.ShowGridMenu(gridViewScenario, e, popupMenuBindSet, this.gridControl1.PointToScreen(e.Point), false, false);
            }
        }

        #endregion

        /// <summary>
        /// Refreshes through ConciseInvoke.Call, and does nothing in the designer.
        /// </summary>
        internal void RefreshGrid()
        {
            if (!DesignMode)
                Quest.Tuning.Oracle.Common.ConciseInvoke.Call(RefreshGridCore);
        }

        /// <summary>
        /// Rebinds the scenario list, refreshes the compare column, reloads data in the main view
        /// and visible details, then repaints.
        /// </summary>
        internal void RefreshGridCore()
        {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
            {
                // Assigning the same list again, unlike LoadData, does not clear DataSource first.
                gridControl1.DataSource = this.CurrentSession.CustomTestRun.ResultScenarios;
                this.UpdateCompareColumn();
                RefreshView(gridViewScenario);
                this.gridControl1.Refresh();
            }
        }

        /// <summary>
        /// Refreshes a view's data and then the visible detail views under it. Detail views skip
        /// the recursive call, so only one level is descended.
        /// </summary>
        private static void RefreshView(GridView view)
        {
            if (view != null)
            {
                var ind = view.TopRowIndex;
                view.RefreshData();
                // GetNextVisibleRow returns int.MinValue past the last row, which ends the loop.
                for (; ind != int.MinValue; ind = view.GetNextVisibleRow(ind))
                {
                    if (!view.IsDetailView)
                    {
                        RefreshView(view.GetVisibleDetailView(ind) as GridView);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Reloads the detail pane and notifies listeners when focus moves between master and
        /// detail views. Nothing happens while the control is being disposed.
        /// </summary>
        void gridControl1_FocusedViewChanged(object sender, DevExpress.XtraGrid.ViewFocusEventArgs e)
        {
            if (!Disposing)
            {
                // BeginInvoke defers the work until the focus change is complete, so
                // CurrentScenario and CurrentBindSet see the new focused view.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (OnLoadDetail != null)
                        OnLoadDetail(this.CurrentScenario, this.CurrentBindSet, false);
                    SelectionChanged(sender, e);
                }));
            }
        }

        /// <summary>
        /// Brings the compare column and the displayed values in line with a goal that has just
        /// changed.
        /// </summary>
        internal void Return_Goal(TuningSession incomingSession)
        {
            this.UpdateCompareColumn();
            RefreshView(this.gridViewScenario);
        }

        /// <summary>
        /// Focuses a scenario row, or one of its bind-set rows, by ID, scrolling it into view. It
        /// returns quietly when there is no data or the scenario ID is unknown.
        /// </summary>
        public void SetFocusRow(int scenID, int bsid)
        {
            if (this.CurrentSession == null || this.CurrentSession.CustomTestRun == null || this.CurrentSession.CustomTestRun.ResultScenarios == null)
            {
                return;
            }

            this.gridControl1.Focus();

            var rs = this.CurrentSession.CustomTestRun;
            var scen = rs.ResultScenarios.Find(scenID);

            if (scen == null)
                return;

            // The scenario's list index is turned into a row handle before scrolling.
            var rh = gridViewScenario.GetRowHandle(rs.ResultScenarios.IndexOf(scen));
            this.gridViewScenario.MakeRowVisible(rh);

            var bindset = scen.ResultBindSets.Find(bsid);
            // An unknown bind-set ID focuses the scenario row itself.
            if (bindset == null)
            {
                this.gridControl1.FocusedView = this.gridViewScenario;
                gridViewScenario.FocusedRowHandle = rh;
                return;
            }

            // The master row is expanded first, so the detail view exists before it is fetched and
            // focused.
            this.gridViewScenario.ExpandMasterRow(rh);
            var gvDetail = this.gridViewScenario.GetDetailView(rh, 0) as GridView;
            if (gvDetail == null)
                return;

            this.gridControl1.FocusedView = (gvDetail);
            var rh2 = (gvDetail).GetRowHandle(scen.ResultBindSets.IndexOf(bindset));
            (gvDetail).FocusedRowHandle = rh2;
            gvDetail.MakeRowVisible(rh2);
        }

        #region "grid expand/collapse"

        /// <summary>
        /// Records the expansion on the scenario, then aligns the new detail's horizontal scroll
        /// and font with the other details.
        /// </summary>
        private void gridViewScenario_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            var x = this.gridViewScenario.GetRow(e.RowHandle) as CTRResultScenario;
            if (x != null)
            {
                x.Expanded = true;
                var grdbindset = this.gridViewScenario.GetDetailView(e.RowHandle, 0) as GridView;
                // A newly created clone starts at its own scroll position, so it is moved to the
                // shared offset.
                grdbindset.LeftCoord = this.SyncDetailLeftCoord;
                // The custom font is applied to each new clone, since clones are made after
                // earlier font changes.
                CustomFontUtil.GridViewUseCustomFont(grdbindset, CustomFontUtil.GetFont(CustomFontUserType.TuningLabDetail));
            }
        }

        /// <summary>
        /// Records the collapse so UpdateGridExpandCollapseStatus restores it after reloads.
        /// </summary>
        private void gridViewScenario_MasterRowCollapsed(object sender, CustomMasterRowEventArgs e)
        {
            var x = this.gridViewScenario.GetRow(e.RowHandle) as CTRResultScenario;
            if (x != null)
                x.Expanded = false;
        }

        private void gridViewScenario_MasterRowCollapsing(object sender, MasterRowCanExpandEventArgs e)
        {
        }

        /// <summary>
        /// Scrolling one expanded detail horizontally scrolls all detail views to the same offset.
        /// </summary>
        private void gridViewBindSet_LeftCoordChanged(object sender, System.EventArgs e)
        {
            var gv = sender as GridView;
            // Only a detail whose master row is expanded updates the shared offset.
            if (this.gridViewScenario.GetMasterRowExpanded(gv.SourceRowHandle))
            {
                this.SyncDetailLeftCoord = gv.LeftCoord;
                this.SyncScroll();
            }
        }

        /// <summary>
        /// Copies the shared offset to every detail view in the grid.
        /// </summary>
        private void SyncScroll()
        {
            foreach (var view in gridControl1.Views)
            {
                var gv = view as GridView;
                // Only differing views are assigned. Each assignment raises LeftCoordChanged
                // again, and skipping equal values is what stops that chain.
                if (gv.IsDetailView &&
                    gv.LeftCoord != this.SyncDetailLeftCoord)
                {
                    gv.LeftCoord = this.SyncDetailLeftCoord;
                }
            }
        }

        #endregion

        #region "special column value"

        /// <summary>
        /// Orders scenarios for a sorted column. Goal columns compare values rounded to display
        /// precision, with negative "no data" values placed last. Ties, and the name column, fall
        /// back to SortTier and then SortPrefixNumber on scenario names.
        /// </summary>
        private void gridViewScenario_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            var i1 = e.ListSourceRowIndex1;
            var i2 = e.ListSourceRowIndex2;
            if (i1 < 0 || i2 < 0 || this.CurrentSession == null || this.CurrentSession.CustomTestRun == null || this.CurrentSession.CustomTestRun.ResultScenarios == null)
            {
                return;
            }

            var x = this.CurrentSession.CustomTestRun.ResultScenarios[i1];
            var y = this.CurrentSession.CustomTestRun.ResultScenarios[i2];
            bool bDef = false;
            // This default comparison is used for other columns. Handled stays false there unless
            // the tie path below runs, so the grid's own comparison remains in charge.
            e.Result = Comparer<object>.Default.Compare(e.Value1, e.Value2);

            // The name column is always ordered by tier and then by name prefix.
            if (e.Column.Tag is GVScenarioSpecialColumn)
            {
                if ((GVScenarioSpecialColumn)e.Column.Tag == GVScenarioSpecialColumn.Name)
                {
                    bDef = true;
                }
            }

            else if (e.Column.Tag is TOptimizationGoal)
            {
                TOptimizationGoal goal = (TOptimizationGoal)e.Column.Tag;
                object d1ob;
                double d1;
                ucResultChart.GetStat(x, goal, out d1ob, out d1);
                object d2ob;
                double d2;
                ucResultChart.GetStat(y, goal, out d2ob, out d2);

                // Both values are formatted and parsed back, so two numbers that display the same
                // give 0 and fall through to the tie-break.
                e.Result = Math.Sign(double.Parse(DisplayFormat.ToDisplay(d1)) - double.Parse(DisplayFormat.ToDisplay(d2)));

                // When the raw values differ, a negative (missing) value is pushed after the other
                // one.
                if (d1 != d2)
                {
                    if (d1 < 0)
                        e.Result = 1;
                    if (d2 < 0)
                        e.Result = -1;
                    e.Handled = true;
                }
            }

            // Any tie, including display-level equality, goes to the tie-break path.
            if (e.Result == 0)
            {
                bDef = true;
            }

            // The lower tier sorts first; equal tiers are ordered by SortPrefixNumber on the
            // scenario names.
            if (bDef)
            {
                int a = this.SortTier(x.ID);
                int b = this.SortTier(y.ID);
                if (a != b)
                {
                    e.Result = a - b;
                    e.Handled = true;
                    return;
                }

                e.Result = SortPrefixNumber.Sort(GetScenarioName(x.ID), GetScenarioName(y.ID));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Orders bind sets within one clone. Name sorts by bind-set ID, the offloading bar by a
        /// combined count, and total elapsed time by tier and then duration. Other columns use the
        /// grid's default comparison.
        /// </summary>
        private void gridViewBindSet_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            var gv = sender as GridView;
            var tag = e.Column.Tag;
            var scen = gv.SourceRow as CTRResultScenario;
            var bs1 = scen.ResultBindSets[e.ListSourceRowIndex1];
            var bs2 = scen.ResultBindSets[e.ListSourceRowIndex2];
            if (tag is GVBindVarSpecialColumn)
            {
                switch ((GVBindVarSpecialColumn)e.Column.Tag)
                {
                    case GVBindVarSpecialColumn.Name:
                        // The name column sorts by ID, not by the displayed name text.
                        e.Result = Comparer<int>.Default.Compare(bs1.ID, bs2.ID);
                        e.Handled = true;
                        break;
                    case GVBindVarSpecialColumn.ExadataBar:
                        // Combined key is SmartScan × 10 + BloomFilter. For example 1 and 4 give
                        // 14, while 2 and 0 give 20, so the second row sorts after the first.
                        e.Result = Comparer<int>.Default.Compare(bs1.SmartScan * 10 + bs1.BloomFilter, bs2.SmartScan * 10 + bs2.BloomFilter);
                        e.Handled = true;
                        break;
                }
            }
            else if (tag is TOptimizationGoal)
            {
                var goal = (TOptimizationGoal)e.Column.Tag;
                // Tiers come first. Within a tier, the durations from IsIncompleteTime are
                // compared, whether complete values or lower bounds.
                if (goal == TOptimizationGoal.TotalElapsedTime)
                {
                    var s1 = SortTier(bs1, goal);
                    var s2 = SortTier(bs2, goal);
                    var tsdiff1 = new TimeSpan();
                    var tsdiff2 = new TimeSpan();
                    IsIncompleteTime(bs1, goal, out tsdiff1);
                    IsIncompleteTime(bs2, goal, out tsdiff2);
                    if (s1 != s2)
                    {
                        e.Result = Comparer<int>.Default.Compare(s1, s2);
                    }
                    else
                    {
                        e.Result = Comparer<TimeSpan>.Default.Compare(tsdiff1, tsdiff2);
                    }
                    e.Handled = true;
                }
                else
                    e.Handled = false;
            }
        }
        /// <summary>
        /// Tier for total elapsed time. Complete rows get 0. Incomplete rows with a positive
        /// duration get -1, so they sort before complete ones in ascending order. Incomplete rows
        /// with no positive duration get 1 and sort last.
        /// </summary>
        private int SortTier(CTRResultBindSet bs, object tag)
        {
            if (tag is TOptimizationGoal)
            {
                TOptimizationGoal goal = (TOptimizationGoal)tag;
                if (goal == TOptimizationGoal.TotalElapsedTime)
                {
                    TimeSpan ts;
                    // Any Tag other than total elapsed time lands in tier 0.
                    if (!IsIncompleteTime(bs, goal, out ts))
                        return 0;
                    if (ts.Ticks > 0)
                        return -1;
                    return 1;
                }
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Expands every scenario row inside one update batch, so the grid redraws once.
        /// </summary>
        private void btnExpandAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridViewScenario.BeginUpdate();
            for (int i = 0; i < gridViewScenario.RowCount; i++)
            {
                gridViewScenario.ExpandMasterRow(i);
            }
            gridViewScenario.EndUpdate();
        }

        /// <summary>
        /// Collapses every scenario row inside one update batch.
        /// </summary>
        private void btnCollapseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridViewScenario.BeginUpdate();
            for (int i = 0; i < gridViewScenario.RowCount; i++)
            {
                gridViewScenario.CollapseMasterRow(i);
            }
            gridViewScenario.EndUpdate();
        }

        #region "grid header column"

        /// <summary>
        /// Draws the scenario header check box showing the select-all tri-state, and the "Selected"
        /// caption next to it.
        /// </summary>
        private void gridViewScenario_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            if (!this.DesignMode && this.CurrentSession.CustomTestRun != null && this.CurrentSession.CustomTestRun.ResultScenarios != null && e.Column != null)
            {
                bool c = object.Equals(e.Column.Tag, CTRResultScenarioOtherField.Selected);
                // Called for every column; the boolean tells the helper whether this is the
                // selection column.
                DevExpressGridControl.DrawGridColumnHeaderCheckBox(c, e.Graphics, this.RiceScenarioSelectAll, e, this.IsAllScenarioSelected());
                if (c)
                {
                    // The caption starts 35 px into the header, to clear the check box.
                    Rectangle r = new Rectangle(e.Bounds.X + (int)35, e.Bounds.Y - 2, e.Bounds.Width - (int)35, e.Bounds.Height + 2);
                    e.Appearance.DrawString(e.Cache, rcCTR.Grid_Column_Selected, r, Quest.Tuning.Common.TCommon.DefaultFont, this.BrushColumnHeaderText, TOracleCommon.CustomDrawCellDrawStringFormat);
                }
            }
        }

        /// <summary>
        /// Draws the bind-set header check box for the clone's own scenario. In the pattern view
        /// SourceRow is not a scenario, so the state passed is null.
        /// </summary>
        private void gridViewPatternBindSet_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (!this.DesignMode && this.CurrentSession.CustomTestRun != null && e.Column != null)
            {
                var gv = sender as GridView;
                bool c = object.Equals(e.Column.Tag, CTRResultBindSetOtherField.Selected);
                // The state comes from the scenario that owns this clone, so each expanded detail
                // shows its own select-all state.
                DevExpressGridControl.DrawGridColumnHeaderCheckBox(object.Equals(e.Column.Tag, CTRResultBindSetOtherField.Selected), e.Graphics, this.RiceBindSetSelectAll, e, this.IsAllBindSetSelected(gv.SourceRow as CTRResultScenario));
                if (c)
                {
                    Rectangle r = new Rectangle(e.Bounds.X + (int)20, e.Bounds.Y - 2, e.Bounds.Width - (int)20, e.Bounds.Height + 2);
                    e.Appearance.DrawString(e.Cache, rcCTR.Grid_Column_Selected, r, Quest.Tuning.Common.TCommon.DefaultFont, this.BrushColumnHeaderText, TOracleCommon.CustomDrawCellDrawStringFormat);
                }
            }
        }

        /// <summary>
        /// Tri-state over all scenarios. All true gives true; all false gives false; any null or
        /// any mix gives null. It returns false when there is no data and true for an empty list.
        /// </summary>
        private bool? IsAllScenarioSelected()
        {
            if (this.CurrentSession == null || this.CurrentSession.CustomTestRun == null || this.CurrentSession.CustomTestRun.ResultScenarios == null)
            {
                return false;
            }

            var allsel = true;
            var allnon = true;
            foreach (CTRResultScenario x in CurrentSession.CustomTestRun.ResultScenarios)
            {
                // A null (indeterminate) scenario breaks both "all selected" and "none selected",
                // forcing the mixed result.
                allsel = allsel && x.Selected.GetValueOrDefault(false);
                allnon = allnon && !x.Selected.GetValueOrDefault(true);
            }
            if (allsel)
                return true;
            else if (allnon)
                return false;
            return null;
        }

        /// <summary>
        /// Tri-state over one scenario's bind sets. A null scenario gives null, and an empty list
        /// gives true.
        /// </summary>
        private bool? IsAllBindSetSelected(CTRResultScenario scen)
        {
            if (scen != null)
            {
                var allsel = true;
                var allnon = true;
                foreach (CTRResultBindSet x in scen.ResultBindSets)
                {
                    allsel = allsel && x.Selected;
                    allnon = allnon && !x.Selected;
                }
                if (allsel)
                    return true;
                else if (allnon)
                    return false;
                else
                    return null;
            }
            return null;
        }

        /// <summary>
        /// True when any scenario is fully selected or any bind set anywhere is selected.
        /// </summary>
        public bool IsAnySelected()
        {
            if (this.CurrentSession == null || this.CurrentSession.CustomTestRun == null || this.CurrentSession.CustomTestRun.ResultScenarios == null)
            {
                return false;
            }

            foreach (var scen in this.CurrentSession.CustomTestRun.ResultScenarios)
            {
                // An indeterminate scenario is not counted by itself; its bind sets are checked
                // instead.
                if (scen.Selected.GetValueOrDefault(false))
                    return true;
                if (scen.ResultBindSets != null)
                {
                    foreach (var bindset in scen.ResultBindSets)
                    {
                        if (bindset.Selected)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private void gridViewScenario_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (object.Equals(e.Column.Tag, CTRResultScenarioOtherField.Selected))
            {
            }
        }

        private void gridViewPatternBindSet_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (object.Equals(e.Column.Tag, CTRResultBindSetOtherField.Selected))
            {
            }
        }

        #endregion

        /// <summary>
        /// Replaces the designer's list items with one row per best goal in each comparison table,
        /// holding the goal caption and goal Tag, sorted by caption. Every best goal must have a
        /// column in both views, and no goal may repeat, because each table's key covers text and
        /// value.
        /// </summary>
        void InitCompareList()
        {
            // The designer adds fixed resource items; they are cleared before the lists are bound
            // to the tables.
            lbcScenarioComparisonList.Items.Clear();
            lbcBindSetComparisonList.Items.Clear();
            this.tblScenarioCompareList.Clear();
            this.tblBindSetCompareList.Clear();
            GridColumn gc;
            // Runs before any compare-column update, so FindColumn returns the real goal column
            // here.
            foreach (var goal in CTRCommon.BestGoals())
            {
                gc = FindColumn(gridViewScenario, goal);
                this.tblScenarioCompareList.Rows.Add(new object[] { gc.Caption, gc.Tag });
                gc = FindColumn(gridViewPatternBindSet, goal);
                this.tblBindSetCompareList.Rows.Add(new object[] { gc.Caption, gc.Tag });
            }
            // Sorting the DefaultView shows the goals alphabetically by caption, whatever order
            // BestGoals uses.
            this.tblScenarioCompareList.DefaultView.Sort = this.colScenarioCompareText.ColumnName;
            this.tblBindSetCompareList.DefaultView.Sort = this.colBindSetCompareText.ColumnName;
            lbcScenarioComparisonList.DataSource = tblScenarioCompareList;
            lbcScenarioComparisonList.DisplayMember = colScenarioCompareText.ColumnName;
            lbcScenarioComparisonList.ValueMember = colScenarioCompareValue.ColumnName;
            lbcBindSetComparisonList.DataSource = tblBindSetCompareList;
            lbcBindSetComparisonList.DisplayMember = colBindSetCompareText.ColumnName;
            lbcBindSetComparisonList.ValueMember = colBindSetCompareValue.ColumnName;
        }

        /// <summary>
        /// A click on a goal closes the popup hosting the list.
        /// </summary>
        private void lbcScenarioComparisonList_Click(object sender, EventArgs e)
        {
            this.pccScenarioOptGoal.ClosePopupByOwnerEdit();
        }

        /// <summary>
        /// Reacts to a goal chosen in the scenario comparison list. GoalChanged is raised only when
        /// the last mouse-down was on the scenario compare column and no popup is being shown.
        /// </summary>
        private void lbcScenarioComparisonList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var lc = sender as ListBoxControl;
            // With no selection, the compare column's goal is kept in the list Tag, unless it is
            // None.
            if (lbcScenarioComparisonList.SelectedValue == null)
            {
                //try restore.
                if (this.grdcolScenarioCompare.Tag is TOptimizationGoal && ((TOptimizationGoal)this.grdcolScenarioCompare.Tag) != TOptimizationGoal.None)
                    lbcScenarioComparisonList.Tag = this.grdcolScenarioCompare.Tag;
            }
            else
            {
                // Without a recorded mouse-down column the change is ignored, so setting
                // SelectedValue from code raises nothing.
                if (this.FGridMouseDownHitInfo != null && this.FGridMouseDownHitInfo.Column != null)
                {
                    // The goal is looked up by field name from the selected value's string form
                    // before GoalChanged is raised.
                    if (!this.FShowingComparisonPopup)
                    {
                        if (this.FGridMouseDownHitInfo.Column == this.grdcolScenarioCompare)
                        {
                            if (GoalChanged != null)
                                GoalChanged.Invoke(LabCommon.GetOptimizationGoalbyFieldName(lbcScenarioComparisonList.SelectedValue.ToString()));
                        }
                    }
                    else
                    {
                        // While the popup is being shown, the pressed column's Tag is recorded on
                        // the list instead.
                        if (lc.Tag != this.FGridMouseDownHitInfo.Column.Tag)
                            lc.Tag = this.FGridMouseDownHitInfo.Column.Tag;
                    }
                }
            }
        }

        private void lbcBindSetComparisonList_Click(object sender, EventArgs e)
        {
            this.pccBindSetOptGoal.ClosePopupByOwnerEdit();
        }

        /// <summary>
        /// Bind-set counterpart of the scenario list handler.
        /// </summary>
        private void lbcBindSetComparisonList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var lc = sender as ListBoxControl;
            if (lbcBindSetComparisonList.SelectedValue == null)
            {
                //try restore.
                if (this.grdcolPatternBindSetCompare.Tag is TOptimizationGoal && ((TOptimizationGoal)this.grdcolPatternBindSetCompare.Tag) != TOptimizationGoal.None)
                    lbcBindSetComparisonList.Tag = this.grdcolPatternBindSetCompare.Tag;
            }
            else
            {
                if (this.FGridMouseDownHitInfo != null && this.FGridMouseDownHitInfo.Column != null)
                {
                    if (!this.FShowingComparisonPopup)
                    {
                        // The pressed column belongs to a detail clone, so it is matched to the
                        // pattern's compare column by Name rather than by reference.
                        if (this.FGridMouseDownHitInfo.Column.Name == this.grdcolPatternBindSetCompare.Name)
                        {
                            if (GoalChanged != null)
                                GoalChanged.Invoke(LabCommon.GetOptimizationGoalbyFieldName(lbcBindSetComparisonList.SelectedValue.ToString()));
                        }
                    }
                    else
                    {
                        if (lc.Tag != this.FGridMouseDownHitInfo.Column.Tag)
                            lc.Tag = this.FGridMouseDownHitInfo.Column.Tag;
                    }
                }
            }
        }

        /// <summary>
        /// Records the hit info before any other check, so later mouse-up and list handlers see it
        /// even without data.
        /// </summary>
        private void gridViewScenario_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var info = gridViewScenario.CalcHitInfo(new Point(e.X, e.Y));
            // Overwrites the hit info from any earlier click in either view.
            this.FGridMouseDownHitInfo = info;
            if (this.CurrentSession == null || this.CurrentSession.CustomTestRun == null || this.CurrentSession.CustomTestRun.ResultScenarios == null)
            {
                return;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Left
                    && info.InColumn && info.InColumnPanel
                    && this.FGridMouseDownHitInfo != null
                    && info.HitPoint == this.FGridMouseDownHitInfo.HitPoint
                    && info.Column == grdcolScenarioCompare)
            {
                Rectangle REdit;
                this.GetHeaderRects(info.Column, info.Column.Caption, out REdit);
                // Only a click on the caption text opens the goal list; elsewhere in the header
                // the normal click behaviour applies.
                if (REdit.Contains(e.Location))
                {
                    // Sorting is switched off so this click does not also sort. The
                    // EmptyEditClosed handler switches it back on.
                    this.grdcolScenarioCompare.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    this.lbcScenarioComparisonList.SelectedValue = info.Column.Tag;
                    this.FShowingComparisonPopup = true;
                    this.pccScenarioOptGoal.Show(gridViewScenario, info.Column);
                    this.FShowingComparisonPopup = false;
                }
            }
        }

        /// <summary>
        /// Bind-set counterpart of the scenario MouseDown. The compare column is matched by Name
        /// because the sender is a detail clone.
        /// </summary>
        private void gridViewPatternBindSet_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var gridview = sender as GridView;
            var info = gridview.CalcHitInfo(new Point(e.X, e.Y));
            // Shares the same field as the scenario view, so the last mouse-down in either view
            // wins.
            this.FGridMouseDownHitInfo = info;

            if (e.Button == System.Windows.Forms.MouseButtons.Left
                    && info.InColumn && info.InColumnPanel
                    && this.FGridMouseDownHitInfo != null
                    && info.HitPoint == this.FGridMouseDownHitInfo.HitPoint
                    && info.Column.Name == this.grdcolPatternBindSetCompare.Name)
            {
                Rectangle REdit;
                this.GetHeaderRects(info.Column, info.Column.Caption, out REdit);
                if (REdit.Contains(e.Location))
                {
                    this.grdcolPatternBindSetCompare.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    this.lbcBindSetComparisonList.SelectedValue = info.Column.Tag;
                    this.FShowingComparisonPopup = true;
                    this.pccBindSetOptGoal.Show(gridview, info.Column);
                    this.FShowingComparisonPopup = false;
                }
            }
        }

        /// <summary>
        /// When the popup opens, the list highlights the goal the compare column currently stands
        /// for.
        /// </summary>
        private void pccScenarioOptGoal_EmptyEditPopup(object sender, EventArgs e)
        {
            lbcScenarioComparisonList.SelectedValue = this.grdcolScenarioCompare.Tag;
        }

        private void pccBindSetOptGoal_EmptyEditPopup(object sender, EventArgs e)
        {
            lbcBindSetComparisonList.SelectedValue = this.grdcolPatternBindSetCompare.Tag;
        }

        /// <summary>
        /// Turns sorting back on for the compare column once its popup closes.
        /// </summary>
        private void pccBindSetOptGoal_EmptyEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.grdcolPatternBindSetCompare.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        }

        private void pccScenarioOptGoal_EmptyEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.grdcolScenarioCompare.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        }

        /// <summary>
        /// Selects every bind set that can still be resumed, keeps existing selections, and
        /// recomputes each scenario's tri-state. It expects
        /// CurrentSession.CustomTestRun.ResultScenarios to be set, and does nothing when select-all
        /// is read-only.
        /// </summary>
        public void SelectAllNonSelected()
        {
            if (!this.RiceScenarioSelectAll.ReadOnly)
            {
                foreach (CTRResultScenario scen in this.CurrentSession.CustomTestRun.ResultScenarios)
                {
                    foreach (CTRResultBindSet bindset in scen.ResultBindSets)
                    {
                        // Bind sets that cannot resume are left as they are; the method adds
                        // selections and never removes them.
                        if (bindset.CanResumeExecute())
                        {
                            bindset.Selected = true;
                        }
                        this.RefreshGrid();
                    }
                    this.SelectionFromBindSets(scen);
                }
            }
        }

        /// <summary>
        /// Expands, collapses or toggles the master row that owns the focus. Negative row handles
        /// are ignored.
        /// </summary>
        private void ExpandCollapseGrid(bool bolAutoDetect, bool bolExpand)
        {
            int rowhandle;
            // From a focused detail view, the owning master row is used.
            if (!gridControl1.FocusedView.IsDetailView)
            {
                rowhandle = this.gridViewScenario.FocusedRowHandle;
            }
            else rowhandle = (gridControl1.FocusedView as GridView).SourceRowHandle;

            if (rowhandle >= 0)
            {
                // Auto-detect toggles the current state and ignores bolExpand.
                if (bolAutoDetect)
                {
                    if (this.gridViewScenario.GetMasterRowExpanded(rowhandle))
                        this.gridViewScenario.CollapseMasterRow(rowhandle);
                    else
                        this.gridViewScenario.ExpandMasterRow(rowhandle);
                    return;
                }

                if (bolExpand)
                {
                    this.gridViewScenario.ExpandMasterRow(rowhandle);
                }
                else
                {
                    this.gridViewScenario.CollapseMasterRow(rowhandle);
                }
            }
        }

        /// <summary>
        /// Double-clicking any cell other than a selection check box toggles the expansion of the
        /// focused master row.
        /// </summary>
        private void gridControl1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Hit info is computed from the scenario view, even when the click lands in a detail.
            var info = gridViewScenario.CalcHitInfo(new Point(e.X, e.Y));
            if (info.InRow)
            {
                if (info.Column != null)
                {
                    var tag = info.Column.Tag;
                    // Selection cells are excluded, so quick clicks on check boxes do not also
                    // toggle expansion.
                    if (!object.Equals(tag, CTRResultScenarioOtherField.Selected) && !object.Equals(tag, CTRResultBindSetOtherField.Selected))
                    {
                        ExpandCollapseGrid(true, false);
                    }
                }
            }
        }

        /// <summary>
        /// The keypad minus key calls ExpandCollapseGrid with bolExpand true, and the plus key
        /// calls it with false, on the focused master row.
        /// </summary>
        private void gridControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Subtract)
            {
                ExpandCollapseGrid(false, true);
            }
            else if (e.KeyCode == Keys.Add)
            {
                ExpandCollapseGrid(false, false);
            }
        }

        #region "column filter"

        /// <summary>
        /// When the run has a SQL setup selection, only scenarios whose IDs are in it are shown.
        /// Otherwise the grid's own filtering applies.
        /// </summary>
        private void gridViewScenario_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            if (this.CurrentSession != null && this.CurrentSession.CustomTestRun != null)
            {
                var rs = this.CurrentSession.CustomTestRun;
                // The bounds check protects against a row index beyond the current scenario list.
                if (TCommon.HasElement(rs.SetupSQLSelection) && TCommon.HasElement(rs.ResultScenarios) && e.ListSourceRow < rs.ResultScenarios.Count)
                {
                    e.Visible = rs.SetupSQLSelection.Contains(rs.ResultScenarios[e.ListSourceRow].ID);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Shows a result bind set only when its ID still exists in the run's BindVarSets. Without
        /// bind sets or a scenario, the grid's own filtering applies.
        /// </summary>
        private void gridViewPatternBindSet_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            if (this.CurrentSession != null && this.CurrentSession.CustomTestRun != null)
            {
                var gv = sender as GridView;
                var rs = this.CurrentSession.CustomTestRun;
                if (rs != null && rs.BindVarSets != null && TCommon.HasElement(rs.BindVarSets.BindSets))
                {
                    var scen = gv.SourceRow as CTRResultScenario;
                    if (scen != null)
                    {
                        if (TCommon.HasElement(scen.ResultBindSets) && e.ListSourceRow < scen.ResultBindSets.Count)
                        {
                            var f = false;
                            // A linear search through the run's bind sets for each row.
                            foreach (var bs in rs.BindVarSets.BindSets)
                            {
                                if (bs.ID == scen.ResultBindSets[e.ListSourceRow].ID)
                                {
                                    f = true;
                                    break;
                                }
                            }
                            e.Visible = f;
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Reloads the layouts so that an ExaData mode change saves the old layout and loads the
        /// new one.
        /// </summary>
        internal void HandleExaData()
        {
            LoadLayout(TLabSaveLoadLayoutScope.LabModeRelatedOnly);
        }

        /// <summary>
        /// Attaches the shared caption menu to the bar manager once the control loads.
        /// </summary>
        private void ucResultGrid_Load(object sender, EventArgs e)
        {
            TCommonPopupActions.ToolBar.AttachShowCaptionMenuItem(barManager1);
        }

        /// <summary>
        /// Snapshots the current selection into DictSelection under the session ID and gp. When gp
        /// is None, this control's GridParent is used. Any earlier snapshot for that key is
        /// overwritten.
        /// </summary>
        internal void StoreSelection(GridParent gp = GridParent.None)
        {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
            {
                var rs = CurrentSession.CustomTestRun;
                if (rs != null && rs.ResultScenarios != null)
                {
                    CTRResultScenarios LS = new CTRResultScenarios();
                    foreach (var x in rs.ResultScenarios)
                    {
                        // Scenarios that are true or null are kept, with only their selected bind
                        // sets. For example A (true, bind sets 1 selected and 2 not) is stored as
                        // A with [1], and B (false) is left out.
                        if (x.Selected.GetValueOrDefault(true))
                        {
                            var rs1 = new CTRResultScenario();
                            rs1.ID = x.ID;
                            rs1.Selected = x.Selected;
                            LS.Add(rs1);
                            if (TCommon.HasElement(x.ResultBindSets))
                            {
                                foreach (var bindset in x.ResultBindSets)
                                {
                                    if (bindset.Selected)
                                    {
                                        var bs1 = new CTRResultBindSet();
                                        bs1.ID = bindset.ID;
                                        bs1.Selected = bindset.Selected;
                                        rs1.ResultBindSets = (rs1.ResultBindSets ?? new CTRResultBindSets());
                                        rs1.ResultBindSets.Add(bs1);
                                    }
                                }
                            }
                        }
                    }
                    // Lets a caller store under a different parent than this control's own.
                    var pass = gp == GridParent.None ? this.GridParent : gp;
                    DictSelection[new Tuple<string, GridParent>(this.CurrentSession.SessionID, pass)] = LS;
                }
            }
        }

        /// <summary>
        /// Applies the snapshot stored for this session and this control's GridParent. Scenarios
        /// and bind sets missing from the snapshot keep their current selection, so nothing
        /// selected since is cleared.
        /// </summary>
        internal void RestoreSelection()
        {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
            {
                CTRResultScenarios LS = null;
                if (CurrentSession != null)
                    DictSelection.TryGetValue(new Tuple<string, GridParent>(this.CurrentSession.SessionID, this.GridParent), out LS);
                if (LS != null)
                {
                    foreach (var x in CurrentSession.CustomTestRun.ResultScenarios)
                    {
                        // Only scenarios present in the snapshot are touched.
                        var s2 = LS.Find(x.ID);
                        if (s2 != null)
                        {
                            x.Selected = s2.Selected;
                            // A stored scenario with no selected bind sets has a null list, so its
                            // bind sets keep their current state.
                            if (TCommon.HasElement(x.ResultBindSets) && TCommon.HasElement(s2.ResultBindSets))
                            {
                                foreach (var bs in x.ResultBindSets)
                                {
                                    var bs2 = s2.ResultBindSets.Find(bs.ID);
                                    if (bs2 != null)
                                    {
                                        bs.Selected = bs2.Selected;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Repaints and reloads the data source when the binding context changes.
        /// </summary>
        private void gridControl1_BindingContextChanged(object sender, EventArgs e)
        {
            this.gridControl1.Refresh();
            this.gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// Applies a new TuningLabDetail font to every view in the grid, including expanded detail
        /// clones; other font types are ignored.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font newFont)
        {
            switch (type)
            {
                case CustomFontUserType.TuningLabDetail:
                    foreach (GridView gv in this.gridControl1.Views)
                    {
                        CustomFontUtil.GridViewUseCustomFont(gv, newFont);
                    }
                    break;
                case CustomFontUserType.TuningLab:
                case CustomFontUserType.QuestLab:
                case CustomFontUserType.QueueTuning:
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the rectangle of a column's caption text in its header. It starts 5 px in from
        /// the header's left edge, uses the caption's measured width less 4, and spans the full
        /// header height. For example, a header at X=100 with a caption measuring 80 px gives X=105
        /// and width 76.
        /// </summary>
        private void GetHeaderRects(GridColumn gc, string str1, out Rectangle r1)
        {
            var gi = gc.View.GetViewInfo() as GridViewInfo;
            var cinfo = gi.ColumnsInfo[gc];
            // When the column is sorted, 20 px is taken off the width to leave room for the sort
            // glyph.
            var b = new Rectangle(cinfo.Bounds.X, cinfo.Bounds.Y, cinfo.Bounds.Width - (gc.SortOrder == DevExpress.Data.ColumnSortOrder.None ? 0 : 20), cinfo.Bounds.Height);
            var shift = (int)5;
            // Measured with the default font, while the compare header is drawn in its underlined
            // variant.
            var w = System.Windows.Forms.TextRenderer.MeasureText(str1, Quest.Tuning.Common.TCommon.DefaultFont).Width - 4;
            r1 = new Rectangle(b.X + shift,
                b.Y,
                w,
                b.Height);
        }

        /// <summary>
        /// Disposes the designer's component container. The grid built in InitGrid is a child
        /// control, so WinForms disposes it with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup for the image list, bar manager, context menus, popup containers,
        /// comparison lists and their backing tables; the grid itself is built in InitGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucResultGrid));
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.popupMenuScenario = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuBindSet = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppcSQLList = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.ucPopupLabels1 = new Quest.Tuning.SQLWorkload.ucPopupLabels();
            this.rtbExplain = new System.Windows.Forms.RichTextBox();
            this.memSQLExplain = new DevExpress.XtraEditors.MemoEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.pccScenarioOptGoal = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.lbcScenarioComparisonList = new DevExpress.XtraEditors.ListBoxControl();
            this.pccBindSetOptGoal = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.lbcBindSetComparisonList = new DevExpress.XtraEditors.ListBoxControl();
            this.dsScenarioExplorer = new System.Data.DataSet();
            this.tblScenarioCompareList = new System.Data.DataTable();
            this.colScenarioCompareText = new System.Data.DataColumn();
            this.colScenarioCompareValue = new System.Data.DataColumn();
            this.dsBindSetExplorer = new System.Data.DataSet();
            this.tblBindSetCompareList = new System.Data.DataTable();
            this.colBindSetCompareText = new System.Data.DataColumn();
            this.colBindSetCompareValue = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuScenario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBindSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppcSQLList)).BeginInit();
            this.ppcSQLList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memSQLExplain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccScenarioOptGoal)).BeginInit();
            this.pccScenarioOptGoal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbcScenarioComparisonList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccBindSetOptGoal)).BeginInit();
            this.pccBindSetOptGoal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbcBindSetComparisonList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsScenarioExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblScenarioCompareList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBindSetExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBindSetCompareList)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "qso_note_grey.png");
            this.imageCollection1.Images.SetKeyName(1, "qso_trophy_16.png");
            this.imageCollection1.Images.SetKeyName(2, "qso_ExpandTree.png");
            this.imageCollection1.Images.SetKeyName(3, "qso_CollapseTree.png");
            // 
            // popupMenuScenario
            // 
            this.popupMenuScenario.Manager = this.barManager1;
            this.popupMenuScenario.Name = "popupMenuScenario";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnExpandAll,
            this.btnCollapseAll});
            this.barManager1.MainMenu = this.bar1;
            this.barManager1.MaxItemId = 2;
            // 
            // bar1
            // 
            this.bar1.BarName = "Bar 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExpandAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCollapseAll)});
            this.bar1.OptionsBar.AllowRename = true;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // btnExpandAll
            // 
            resources.ApplyResources(this.btnExpandAll, "btnExpandAll");
            this.btnExpandAll.Id = 0;
            this.btnExpandAll.ImageIndex = 2;
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExpandAll_ItemClick);
            // 
            // btnCollapseAll
            // 
            resources.ApplyResources(this.btnCollapseAll, "btnCollapseAll");
            this.btnCollapseAll.Id = 1;
            this.btnCollapseAll.ImageIndex = 3;
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.btnCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCollapseAll_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // popupMenuBindSet
            // 
            this.popupMenuBindSet.Manager = this.barManager1;
            this.popupMenuBindSet.Name = "popupMenuBindSet";
            // 
            // ppcSQLList
            // 
            this.ppcSQLList.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ppcSQLList.Appearance.BackColor")));
            this.ppcSQLList.Appearance.Options.UseBackColor = true;
            this.ppcSQLList.Controls.Add(this.ucPopupLabels1);
            this.ppcSQLList.Controls.Add(this.rtbExplain);
            this.ppcSQLList.Controls.Add(this.memSQLExplain);
            resources.ApplyResources(this.ppcSQLList, "ppcSQLList");
            this.ppcSQLList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.ppcSQLList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ppcSQLList.Name = "ppcSQLList";
            // 
            // ucPopupLabels1
            // 
            this.ucPopupLabels1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucPopupLabels1.Appearance.BackColor")));
            this.ucPopupLabels1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucPopupLabels1, "ucPopupLabels1");
            this.ucPopupLabels1.Name = "ucPopupLabels1";
            // 
            // rtbExplain
            // 
            this.rtbExplain.BackColor = System.Drawing.Color.AliceBlue;
            this.rtbExplain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtbExplain, "rtbExplain");
            this.rtbExplain.Name = "rtbExplain";
            this.rtbExplain.ReadOnly = true;
            // 
            // memSQLExplain
            // 
            resources.ApplyResources(this.memSQLExplain, "memSQLExplain");
            this.memSQLExplain.Name = "memSQLExplain";
            this.memSQLExplain.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("memSQLExplain.Properties.Appearance.BackColor")));
            this.memSQLExplain.Properties.Appearance.Options.UseBackColor = true;
            this.memSQLExplain.Properties.ReadOnly = true;
            this.memSQLExplain.UseOptimizedRendering = true;
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.Standard;
            // 
            // pccScenarioOptGoal
            // 
            resources.ApplyResources(this.pccScenarioOptGoal, "pccScenarioOptGoal");
            this.pccScenarioOptGoal.Controls.Add(this.lbcScenarioComparisonList);
            this.pccScenarioOptGoal.Name = "pccScenarioOptGoal";
            this.pccScenarioOptGoal.EmptyEditClosed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.pccScenarioOptGoal_EmptyEditClosed);
            this.pccScenarioOptGoal.EmptyEditPopup += new System.EventHandler(this.pccScenarioOptGoal_EmptyEditPopup);
            // 
            // lbcScenarioComparisonList
            // 
            this.lbcScenarioComparisonList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.lbcScenarioComparisonList, "lbcScenarioComparisonList");
            this.lbcScenarioComparisonList.Items.AddRange(new object[] {
            resources.GetString("lbcScenarioComparisonList.Items"),
            resources.GetString("lbcScenarioComparisonList.Items1"),
            resources.GetString("lbcScenarioComparisonList.Items2"),
            resources.GetString("lbcScenarioComparisonList.Items3")});
            this.lbcScenarioComparisonList.Name = "lbcScenarioComparisonList";
            this.lbcScenarioComparisonList.SelectedIndexChanged += new System.EventHandler(this.lbcScenarioComparisonList_SelectedIndexChanged);
            this.lbcScenarioComparisonList.Click += new System.EventHandler(this.lbcScenarioComparisonList_Click);
            // 
            // pccBindSetOptGoal
            // 
            resources.ApplyResources(this.pccBindSetOptGoal, "pccBindSetOptGoal");
            this.pccBindSetOptGoal.Controls.Add(this.lbcBindSetComparisonList);
            this.pccBindSetOptGoal.Name = "pccBindSetOptGoal";
            this.pccBindSetOptGoal.EmptyEditClosed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.pccBindSetOptGoal_EmptyEditClosed);
            this.pccBindSetOptGoal.EmptyEditPopup += new System.EventHandler(this.pccBindSetOptGoal_EmptyEditPopup);
            // 
            // lbcBindSetComparisonList
            // 
            this.lbcBindSetComparisonList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.lbcBindSetComparisonList, "lbcBindSetComparisonList");
            this.lbcBindSetComparisonList.Items.AddRange(new object[] {
            resources.GetString("lbcBindSetComparisonList.Items"),
            resources.GetString("lbcBindSetComparisonList.Items1"),
            resources.GetString("lbcBindSetComparisonList.Items2"),
            resources.GetString("lbcBindSetComparisonList.Items3")});
            this.lbcBindSetComparisonList.Name = "lbcBindSetComparisonList";
            this.lbcBindSetComparisonList.SelectedIndexChanged += new System.EventHandler(this.lbcBindSetComparisonList_SelectedIndexChanged);
            this.lbcBindSetComparisonList.Click += new System.EventHandler(this.lbcBindSetComparisonList_Click);
            // 
            // dsScenarioExplorer
            // 
            this.dsScenarioExplorer.DataSetName = "NewDataSet";
            this.dsScenarioExplorer.Tables.AddRange(new System.Data.DataTable[] {
            this.tblScenarioCompareList});
            // 
            // tblScenarioCompareList
            // 
            this.tblScenarioCompareList.Columns.AddRange(new System.Data.DataColumn[] {
            this.colScenarioCompareText,
            this.colScenarioCompareValue});
            this.tblScenarioCompareList.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "colScenarioCompareText",
                        "colScenarioCompareValue"}, true)});
            this.tblScenarioCompareList.PrimaryKey = new System.Data.DataColumn[] {
            this.colScenarioCompareText,
            this.colScenarioCompareValue};
            this.tblScenarioCompareList.TableName = "tblScenarioCompareList";
            // 
            // colScenarioCompareText
            // 
            this.colScenarioCompareText.AllowDBNull = false;
            this.colScenarioCompareText.Caption = "colScenarioCompareText";
            this.colScenarioCompareText.ColumnName = "colScenarioCompareText";
            // 
            // colScenarioCompareValue
            // 
            this.colScenarioCompareValue.AllowDBNull = false;
            this.colScenarioCompareValue.Caption = "colScenarioCompareValue";
            this.colScenarioCompareValue.ColumnName = "colScenarioCompareValue";
            // 
            // dsBindSetExplorer
            // 
            this.dsBindSetExplorer.DataSetName = "NewDataSet";
            this.dsBindSetExplorer.Tables.AddRange(new System.Data.DataTable[] {
            this.tblBindSetCompareList});
            // 
            // tblBindSetCompareList
            // 
            this.tblBindSetCompareList.Columns.AddRange(new System.Data.DataColumn[] {
            this.colBindSetCompareText,
            this.colBindSetCompareValue});
            this.tblBindSetCompareList.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "colBindSetCompareText",
                        "colBindSetCompareValue"}, true)});
            this.tblBindSetCompareList.PrimaryKey = new System.Data.DataColumn[] {
            this.colBindSetCompareText,
            this.colBindSetCompareValue};
            this.tblBindSetCompareList.TableName = "tblBindSetCompareList";
            // 
            // colBindSetCompareText
            // 
            this.colBindSetCompareText.AllowDBNull = false;
            this.colBindSetCompareText.Caption = "colBindSetCompareText";
            this.colBindSetCompareText.ColumnName = "colBindSetCompareText";
            // 
            // colBindSetCompareValue
            // 
            this.colBindSetCompareValue.AllowDBNull = false;
            this.colBindSetCompareValue.Caption = "colBindSetCompareValue";
            this.colBindSetCompareValue.ColumnName = "colBindSetCompareValue";
            // 
            // ucResultGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pccBindSetOptGoal);
            this.Controls.Add(this.pccScenarioOptGoal);
            this.Controls.Add(this.ppcSQLList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucResultGrid";
            this.Load += new System.EventHandler(this.ucResultGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuScenario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBindSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppcSQLList)).EndInit();
            this.ppcSQLList.ResumeLayout(false);
            this.ppcSQLList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memSQLExplain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccScenarioOptGoal)).EndInit();
            this.pccScenarioOptGoal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbcScenarioComparisonList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccBindSetOptGoal)).EndInit();
            this.pccBindSetOptGoal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbcBindSetComparisonList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsScenarioExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblScenarioCompareList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBindSetExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBindSetCompareList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
