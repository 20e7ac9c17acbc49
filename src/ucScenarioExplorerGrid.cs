/*
 * A DevExpress user control that shows the scenarios of a tuning session as rows of a grid, with
 * per-metric columns, a comparison bar and comparison column, popup menus and column filters.
 * Assigning CurrentTuningSession binds the grid to the session's scenario list on the UI thread,
 * subscribes to removals from that list and gathers the per-metric maximums. The comparison
 * properties choose which metric is charted or compared and keep the matching metric column from
 * showing twice. Host forms plug in through the public events, which fire on comment edits, list
 * refills and navigator changes. The navigator helpers collect the scenarios that survive the
 * current filter, including those inside grouped rows.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Parameter;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.Enum;
using Quest.Tuning.Oracle.Queue.BaseClass;
using Quest.Tuning.Oracle.Queue.Report;
using Quest.Tuning.Oracle.Queue.TuningLab.ucAlterSQLReport;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        /// <summary>
        /// Back colors the grid view's appearance holds straight after InitializeComponent, so the
        /// designer's defaults stay available after runtime appearance changes.
        /// </summary>
        internal readonly Color COLOR_DEFAULT_ROW_BACKCOLOR;
        internal readonly Color COLOR_DEFAULT_HIDESELECTIONROW_BACKCOLOR;
        internal readonly Color COLOR_DEFAULT_SELECTEDROW_BACKCOLOR;
        internal readonly Color COLOR_DEFAULT_FOCUSEDROW_BACKCOLOR;
        /// <summary>
        /// Holds the last style passed to the StatisticDisplayStyle setter; that property's getter
        /// reads the graph check items instead of this field.
        /// </summary>
        TStatisticDisplayStyle FStatisticDisplayStyle = TStatisticDisplayStyle.TextInGraphs;
        /// <summary>
        /// Cache that the StatisticDisplayStyle setter empties whenever the display style is
        /// changed.
        /// </summary>
        HashSet<GridColumn> FColumnsThatCouldBeWithBars = new HashSet<GridColumn>();
        /// <summary>
        /// Starts at -1, with FilterStringForElapsed starting empty, before any elapsed-time filter
        /// value has been set.
        /// </summary>
        private long FilterValueForElapsed = -1;
        private string FilterStringForElapsed = String.Empty;
        string FCurrentCompareValue = string.Empty;
        TElapsedTimeFilterMode FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.None;
        private TuningSession FCurrentLab = null;
        private GridHitInfo FGridMouseDownHitInfo = null;
        private int FGridComparSourceScenarioID;
        private int FGridComparWithScenarioID;
        private string FilterColumn = null;
        private ColumnFilterInfo CurrentColFilterInfo;
        private bool FJustShowFasterAlternative = false;
        private LabMode FSessionMode;
        private bool FShowingComparisonPopup = false;
        TGridStyle FGridStyle;
        private TGridOwner FGridOwner;
        private int FCurrentScenarioID;
        private TOptimizationGoal FCurrentLabOptimizationGoal = TOptimizationGoal.None;
        /// <summary>
        /// Keyed by field name; FindMaxOfAllExecResult runs each time a new scenario list is bound,
        /// so the stored values follow the bound list.
        /// </summary>
        private Dictionary<string, object> FMaxOfEveryExecResult = new Dictionary<string, object>();

        public event delegate_ComparisonReportButtonClick OnComparisonReportButtonClick;
        public event delegate_AddToSQLTranslatorClick OnAddToSQLTranslatorClick;
        public event delegate_SelectedRowChange OnSelectedRowChange;
        public event delegate_SelectStatusChanged OnSelectedStatusChanged;
        public event TGeneralProcInUI FExecuteInUIToUserControl;
        public event TGeneralProcInUI FGeneralProcInUI;
        public event RowStyleEventHandler OnChangeRowBackColor;
        public event delegate_OptimizationGoalChanged OnOptimizationGoalChanged;
        public event delegate_void_ListScenario OnRefillScenarios;
        public event delegate_void_ListScenario OnAddScenarios;
        public event delegate_void_ListScenario OnRemoveScenarios;
        public event delegate_void_void OnUpdateActions;
        public event delegate_void_void OnNavigatorShowFirstScenario;
        public event PaintEventHandler OnDrawFreeRowLine;
        public event EventHandler OnRowCountChanged;
        public event delegate_ReturnVoid_aTuningSession OnModifyScenarioName;
        public event delegate_ReturnBool_aTuningSession OnCanModifyScenarioName;
        public event delegate_ReturnVoid_aTuningSession OnScenarioCommentModified;
        public event delegate_SelectedScenarioChanged OnSelectedScenarioChanged;
        public const int BEST_SCENARIO_ICON = 8;
        public const string DEFAULT_ORDERCOLUMN = "DefaultOrder";
        readonly int IndexOriginal;
        readonly int IndexSimple = 4;
        readonly int IndexComplex = 5;
        readonly int IndexProblematic = 6;
        readonly int IndexInvalid = 7;
        /// <summary>
        /// Starts false.
        /// </summary>
        bool FBatchListChange = false;
        DevExpress.Utils.ToolTipController toolTip = new DevExpress.Utils.ToolTipController();
        /// <summary>
        /// Starts empty.
        /// </summary>
        System.Collections.Generic.Dictionary<String, GridColumn> FMapFieldNameToColumn = new Dictionary<string, GridColumn>();

        private System.ComponentModel.IContainer components;
        private Quest.Tuning.Common.DevExpressGridControl grdScenarioExplorer;
        private Quest.Tuning.Common.DevExpressGridView grdViewScenarioExplorer;
        private DevExpress.XtraGrid.Columns.GridColumn grdColScenarioName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColPlanCost;
        private DevExpress.XtraGrid.Columns.GridColumn grdColResultComparison;
        private DevExpress.XtraGrid.Columns.GridColumn grdColComparisonBar;
        private DevExpress.XtraGrid.Columns.GridColumn grdColChainedGets;
        private DevExpress.XtraGrid.Columns.GridColumn grdColComparisonColumn;
        private DevExpress.XtraGrid.Columns.GridColumn grdColTotalElapsedTime;
        private DevExpress.XtraGrid.Columns.GridColumn grdColPhysicalReads;
        private DevExpress.XtraGrid.Columns.GridColumn grdColScanRows;
        private DevExpress.XtraGrid.Columns.GridColumn grdColRemarks;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoEdit_Remarks;
        private DevExpress.XtraGrid.Columns.GridColumn grdColStatus;
        private DevExpress.XtraEditors.ListBoxControl lbcComparisonList;
        private DevExpress.XtraBars.PopupMenu popScenarioExplorer;
        private System.Data.DataSet dsScenarioExplorer;
        private DevExpress.XtraBars.BarManager barScenarioExploer;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private Quest.Tuning.Common.DevExpressPopupContainerControl pccExecutionInfo;
        private DevExpress.XtraBars.BarButtonItem btnSelectedAlter;
        private DevExpress.XtraBars.BarButtonItem btnSelectedAllIndexSet;
        private DevExpress.Utils.ImageCollection imgIcon;
        private System.Data.DataTable tblCompareList;
        private System.Data.DataColumn colCompareText;
        private System.Data.DataColumn colCompareValue;
        private DevExpress.XtraGrid.Columns.GridColumn grdColCursorMisses;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraGrid.Columns.GridColumn grdColBuffer;
        private DevExpress.XtraGrid.Columns.GridColumn grdColFirstRowElapsed;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIO;
        private DevExpress.XtraGrid.Columns.GridColumn grdColLastRowElapsed;
        private DevExpress.XtraGrid.Columns.GridColumn grdColWaitsTotal;
        private DevExpress.XtraGrid.Columns.GridColumn grdColLock;
        private DevExpress.XtraGrid.Columns.GridColumn grdColLogicalReads;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNetwork;
        private DevExpress.XtraGrid.Columns.GridColumn grdColOptimizer;
        private DevExpress.XtraGrid.Columns.GridColumn grdColParseCPU;
        private DevExpress.XtraGrid.Columns.GridColumn grdColParseElapsed;
        private DevExpress.XtraGrid.Columns.GridColumn grdColParseExecuteFetchTotal;
        private DevExpress.XtraGrid.Columns.GridColumn grdColRowidGets;
        private DevExpress.XtraGrid.Columns.GridColumn grdColScanGets;
        private DevExpress.XtraGrid.Columns.GridColumn grdColScanLong;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSortsInMem;
        private DevExpress.XtraGrid.Columns.GridColumn grdColTempSeg;
        private DevExpress.XtraGrid.Columns.GridColumn grdColTotalCPU;
        private DevExpress.XtraGrid.Columns.GridColumn grdColTotalRowsProcessed;
        private DevExpress.XtraGrid.Columns.GridColumn grdColTraceCPU;
        private DevExpress.XtraGrid.Columns.GridColumn grdColTraceLogicalReads;
        private DevExpress.XtraGrid.Columns.GridColumn grdColTraceOther;
        private DevExpress.XtraGrid.Columns.GridColumn grdColTracePhysicalReads;
        private DevExpress.XtraGrid.Columns.GridColumn grdColWaitOther;
        private DevExpress.XtraGrid.Columns.GridColumn grdColScanShort;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSortRows;
        private DevExpress.XtraBars.BarSubItem barDisplayStyle;
        private DevExpress.XtraBars.BarButtonItem barBtnFreeze;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStatusIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit_Note;
        private System.Windows.Forms.ImageList iglColHeader;
        private System.Windows.Forms.ImageList iglSQLIcon;
        private DevExpress.XtraEditors.PopupContainerEdit pceSQLList;
        private DevExpress.XtraGrid.Columns.GridColumn grdColExecutionStarTime;
        private DevExpress.XtraGrid.Columns.GridColumn grdColExecutionEndTime;
        private DevExpress.XtraGrid.Columns.GridColumn grdColRecordCount;
        private DevExpress.XtraGrid.Columns.GridColumn grdColConsistentChanges;
        private DevExpress.XtraGrid.Columns.GridColumn grdColConsistentGets;
        private DevExpress.XtraBars.BarCheckItem btnGraphOnlyBestSQLCriterial;
        private DevExpress.XtraBars.BarCheckItem bthGraphAll;
        private DevExpress.XtraBars.BarCheckItem btnGraphNone;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.PopupMenu popCompareScenario;
        private Quest.Tuning.Common.DevExpressPopupContainerControl ppcSQLList;
        private System.Windows.Forms.RichTextBox rtbExplain;
        private DevExpress.XtraEditors.MemoEdit memSQLExplain;
        private DevExpress.XtraBars.BarButtonItem barBtnUnfreeze;
        private DevExpress.XtraBars.BarButtonItem btnSelectAllUp;
        private DevExpress.XtraBars.BarSubItem brSbItmSelect;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSysRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSmartScan;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar_SmartScan;
        private DevExpress.XtraGrid.Columns.GridColumn grdColBloomFilter;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar_BloomFilter;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolOffloadingAndBloomFilterCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit_OffloadAndBloomFilterCount;
        private Quest.Tuning.SQLWorkload.ucPopupLabels ucPopupLabels1;
        private DevExpress.XtraBars.BarButtonItem btnAutoAnalyze;
        private DevExpress.XtraBars.BarButtonItem btnAbort;
        private DevExpress.XtraGrid.Columns.GridColumn grdColDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit_Description;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraBars.BarButtonItem btnAddToSQLTranslator;
        private DevExpress.XtraGrid.Columns.GridColumn grdColCTRSelect;
        private DevExpress.XtraGrid.Columns.GridColumn grdColCTRStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditCTR;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditCTRAll;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditCTRDisabled;

        /// <summary>
        /// Reflection over TExecSQLResults runs only on the first read; each later read returns the
        /// same cached array from the static field.
        /// </summary>
        private static PropertyInfo[] AllPropertiesOfExecSQLResult
        {
            get
            {
                if (FAllPropertiesOfExecSQLResult == null)
                {
                    FAllPropertiesOfExecSQLResult = typeof(TExecSQLResults).GetProperties();
                }

                return ucScenarioExplorerGrid.FAllPropertiesOfExecSQLResult;
            }
        }


        /// <summary>
        /// InitializeComponent must run first: the readonly default colors are read from the
        /// appearance it configures, and the editors and the view it creates must exist before
        /// handlers are attached to them. Both comparison IDs start at -1, meaning none chosen; the
        /// GridCompar*RowHandle getters later turn them into 0 once the grid has rows.
        /// </summary>
        public ucScenarioExplorerGrid()
        {
            InitializeComponent();
            this.COLOR_DEFAULT_ROW_BACKCOLOR = this.grdViewScenarioExplorer.Appearance.Row.BackColor;
            this.COLOR_DEFAULT_HIDESELECTIONROW_BACKCOLOR = this.grdViewScenarioExplorer.Appearance.HideSelectionRow.BackColor;
            this.COLOR_DEFAULT_SELECTEDROW_BACKCOLOR = this.grdViewScenarioExplorer.Appearance.SelectedRow.BackColor;
            this.COLOR_DEFAULT_FOCUSEDROW_BACKCOLOR = this.grdViewScenarioExplorer.Appearance.FocusedRow.BackColor;
            FGridComparSourceScenarioID = -1;
            FGridComparWithScenarioID = -1;
            RefreshFreeRowButton();
            this.repositoryItemMemoEdit_Remarks.Modified += new System.EventHandler(this.repositoryItemMemoEdit_Remarks_Modified);
            // Column-filter changes and data-controller list changes on the view are both routed
            // into handlers of this control.
            this.ScenarioExplorerGridView.ActiveFilter.Changed += new System.EventHandler(this.ActiveFilter_Changed);
            this.ScenarioExplorerGridView.OnAfterDataControllerListChanged += ScenarioList_ListChanged;
            CustomFontUtil.Subscribe(CustomFontUserType.General, this.grdViewScenarioExplorer);
        }

        /// <summary>
        /// Standard designer dispose: the components container is disposed only when managed
        /// disposal is requested, then the base class finishes.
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
        /// RefreshData makes the view re-read its rows, so cells that depend on the optimization
        /// goal are drawn again.
        /// </summary>
        private void Instance_OptGoalUpdated(OptimizationGoalType goal)
        {
            this.grdViewScenarioExplorer.RefreshData();
        }

        /// <summary>
        /// Expects FCurrentLab to be set, since its SessionID is copied. Listeners do not receive
        /// the full session; they get a new TuningSession holding only the session ID and one
        /// Scenario with the focused row's ID and the new comment. An empty or null memo text is
        /// stored as a single space, both in that Scenario and in the grid's own row object, so the
        /// comment is sent as a non-empty value.
        /// </summary>
        private void repositoryItemMemoEdit_Remarks_Modified(object sender, System.EventArgs e)
        {
            MemoExEdit txt = sender as MemoExEdit;

            if (this.OnScenarioCommentModified != null)
            {
                Scenario ls = this.grdViewScenarioExplorer.GetRow(this.grdViewScenarioExplorer.FocusedRowHandle) as Scenario;
                if (ls != null)
                {
                    TuningSession labStore = new TuningSession();
                    labStore.SessionID = this.FCurrentLab.SessionID;
                    Scenario aSce = new Scenario(ls.ScenarioID);
                    aSce.UserComment = ls.UserComment = string.IsNullOrEmpty(txt.Text) ? " " : txt.Text;
                    labStore.AddScenario(aSce);
                    this.OnScenarioCommentModified(labStore);
                }
            }
        }

        /// <summary>
        /// Returns the stored FCurrentScenarioID field.
        /// </summary>
        [Browsable(false)]
        public int CurrentScenarioID
        {
            get { return this.FCurrentScenarioID; }
        }

        /// <summary>
        /// DataRowCount counts data rows only, so group rows are not included and rows hidden by
        /// the active filter are left out.
        /// </summary>
        [Browsable(false)]
        public int ScenarioCount
        {
            get { return this.grdViewScenarioExplorer.DataRowCount; }
        }
        /// <summary>
        /// Walks the visible rows from last to first. A visible data row adds its own handle; a
        /// group row adds every data-row handle beneath it, so scenarios inside collapsed groups
        /// are still included. The dictionary keyed by handle keeps a row from being added twice
        /// when it is reached both directly and through its group. Rows whose object is not a
        /// Scenario, or whose GeneratedType is NotAssigned, are skipped. This is a lazy iterator,
        /// so the grid is read only when the result is enumerated.
        /// </summary>
        internal IEnumerable<Scenario> GetNavigatorShowableScenarios()
        {
            Dictionary<int, int> dataRowHandes = new Dictionary<int, int>();
            for (int i = grdViewScenarioExplorer.RowCount - 1; i >= 0; i--)
            {
                int rowHandel = this.grdViewScenarioExplorer.GetVisibleRowHandle(i);
                if (grdViewScenarioExplorer.IsDataRow(rowHandel))
                {
                    dataRowHandes[rowHandel] = rowHandel;
                }
                else if (this.grdViewScenarioExplorer.IsGroupRow(rowHandel))
                {
                    foreach (int idx in GridMultiSelectBehavior.GetOffspringRowHandles(this.grdViewScenarioExplorer, rowHandel))
                    {
                        dataRowHandes[idx] = idx;
                    }
                }
            }

            foreach (int idx in dataRowHandes.Keys)
            {
                Scenario scenario = this.grdViewScenarioExplorer.GetRow(idx) as Scenario;
                if (scenario != null && scenario.GeneratedType != TScenarioType.NotAssigned)
                    yield return scenario;
            }
        }

        /// <summary>
        /// Linear search over the navigator-visible scenarios; returns the first with the given ID,
        /// or null when that ID is filtered out, not shown or unassigned.
        /// </summary>
        private Scenario FindNavigatorShowableScenarios(int aScenarioID)
        {
            foreach (Scenario scena in GetNavigatorShowableScenarios())
            {
                if (scena.ScenarioID == aScenarioID && scena.GeneratedType != TScenarioType.NotAssigned)
                {
                    return scena;
                }
            }

            return null;
        }
        /// <summary>
        /// Returns the added scenarios that are also navigator-visible, using a merge walk over two
        /// sorted copies. The walk compares ScenarioID values and needs both lists ordered by
        /// ascending ID. Example: shown IDs [1,3,5] and added [3,4,5]: 1-3&lt;0 advances shown;
        /// 3-3=0 advances both and yields 3; 5-4&gt;0 advances added; 5-5=0 yields 5. Result:
        /// [3,5]. The walk stops when either list runs out.
        /// </summary>
        private IEnumerable<Scenario> FindNavigatorShowableScenarios(IEnumerable<Scenario> aAddedScenarios)
        {
            List<Scenario> shown = new List<Scenario>(this.GetNavigatorShowableScenarios());
            List<Scenario> add = new List<Scenario>(aAddedScenarios);

            shown.Sort(ScenariosGridCompare.Instance);
            add.Sort(ScenariosGridCompare.Instance);

            int indexShown = 0, indexAdd = 0;
            while (indexShown < shown.Count && indexAdd < add.Count)
            {
                Scenario item = add[indexAdd];
                int cmpRes = shown[indexShown].ScenarioID - item.ScenarioID;
                if (cmpRes >= 0) indexAdd++;
                if (cmpRes <= 0) indexShown++;

                if (cmpRes == 0)
                {
                    yield return item;
                }
            }
        }

        internal void RefreshExplorerControl()
        {
            this.grdScenarioExplorer.Refresh();
        }

        /// <summary>
        /// With at least one link present, the new item is inserted before the link at index, so
        /// index must be a valid position in ItemLinks. On an empty menu the index is ignored and
        /// the item is appended. BeginGroup controls the separator line drawn above the item.
        /// </summary>
        private static void InsertMenuItem(PopupMenu menu, BarItem aBtn, int index, bool aShowBreakline)
        {
            if (menu.ItemLinks.Count > 0)
            {
                menu.InsertItem(menu.ItemLinks[index], aBtn).BeginGroup = aShowBreakline;
            }
            else
            {
                menu.AddItem(aBtn).BeginGroup = aShowBreakline;
            }
        }

        /// <summary>
        /// Adds an item to the scenario details context menu at the given position.
        /// </summary>
        internal void InsertDetailsRightClickMenuItem(BarItem aBtn, int index, bool aShowBreakline)
        {
            InsertMenuItem(this.popScenarioExplorer, aBtn, index, aShowBreakline);
        }

        /// <summary>
        /// Adds an item to the scenario comparison context menu at the given position.
        /// </summary>
        internal void InsertCompareRightClickMenuItem(BarItem aBtn, int index, bool aShowBreakline)
        {
            InsertMenuItem(this.popCompareScenario, aBtn, index, aShowBreakline);
        }

        public PopupMenu GetDetailsPopupMenu()
        {
            return this.popScenarioExplorer;
        }

        /// <summary>
        /// Despite the name, this reads and writes FGridComparSourceScenarioID. A negative value
        /// turns into 0 on the first read once the grid has rows, and that 0 is stored. Example:
        /// after construction it holds -1; with 3 rows present a read returns 0 and keeps 0. With
        /// no rows, -1 is returned unchanged.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(-1)]
        public int GridComparSourceRowHandle
        {
            get
            {
                if (this.grdViewScenarioExplorer.RowCount > 0 && FGridComparSourceScenarioID < 0)
                {
                    FGridComparSourceScenarioID = 0;
                }
                return FGridComparSourceScenarioID;
            }
            set
            {
                FGridComparSourceScenarioID = value;
            }
        }

        /// <summary>
        /// Same lazy rule as GridComparSourceRowHandle, applied to FGridComparWithScenarioID.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(-1)]
        public int GridComparWithRowHandle
        {
            get
            {
                if (this.grdViewScenarioExplorer.RowCount > 0 && FGridComparWithScenarioID < 0)
                {
                    FGridComparWithScenarioID = 0;
                }
                return FGridComparWithScenarioID;
            }
            set { FGridComparWithScenarioID = value; }
        }

        /// <summary>
        /// The setter's order matters: the list box selection is moved to the new field first, so
        /// its Text is the display name when the caption is formatted. Clearing
        /// FGridMouseDownHitInfo drops any hit info recorded before the change. The field name is
        /// assigned before HideComparedGoalColumn, which reads it.
        /// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string ComparisonBarField
        {
            get
            {
                return this.grdColComparisonBar.FieldName;
            }
            set
            {
                this.FGridMouseDownHitInfo = null;
                this.lbcComparisonList.SelectedValue = value;
                this.grdColComparisonBar.Caption = String.Format(TuningLab.rcTuningLab.cComparisonBar, this.lbcComparisonList.Text);
                this.grdColComparisonBar.FieldName = value;
                this.HideComparedGoalColumn();
            }
        }

        /// <summary>
        /// Only these five metric columns are checked. The one whose FieldName equals the
        /// comparison bar's field is hidden and the other four are shown. Example: with the bar on
        /// the total elapsed time field, grdColTotalElapsedTime is hidden and the other four become
        /// visible. If no field matches, all five are shown.
        /// </summary>
        private void HideComparedGoalColumn()
        {
            List<GridColumn> v_ListColumns = new List<GridColumn>();

            v_ListColumns.Add(grdColTotalElapsedTime);
            v_ListColumns.Add(grdColFirstRowElapsed);
            v_ListColumns.Add(grdColPhysicalReads);
            v_ListColumns.Add(grdColLogicalReads);
            v_ListColumns.Add(grdColTotalCPU);

            foreach (var v_Column in v_ListColumns)
            {
                v_Column.Visible = (v_Column.FieldName != this.grdColComparisonBar.FieldName);
            }
        }
        /// <summary>
        /// Like ComparisonBarField, the list box selection is set first so its Text supplies the
        /// caption; the field value is then handed to SetOptimizationGoalbyFieldName.
        /// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string ComparisonColumnField
        {
            get
            {
                return grdColComparisonColumn.FieldName;
            }
            set
            {
                this.FGridMouseDownHitInfo = null;
                this.lbcComparisonList.SelectedValue = value;
                this.grdColComparisonColumn.Caption = this.lbcComparisonList.Text;
                this.grdColComparisonColumn.FieldName = value;
                SetOptimizationGoalbyFieldName(value);
            }
        }

        [Browsable(false)]
        public Quest.Tuning.Common.DevExpressGridView ScenarioExplorerGridView
        {
            get { return grdViewScenarioExplorer; }
        }

        [Browsable(false)]
        public DevExpress.XtraBars.BarManager ScenarioExplorerBarManager
        {
            get
            {
                return barScenarioExploer;
            }
            set
            {
                barScenarioExploer = value;
            }
        }

        /// <summary>
        /// When a different session ID arrives, the find panel and column filters are cleared
        /// first. The grid is re-bound only on the first assignment or when the new session's
        /// ScenarioList is a different object; assigning an object that shares the same list only
        /// updates the goal and menu visibility. Assigning null changes nothing.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public TuningSession CurrentTuningSession
        {
            get
            {
                return FCurrentLab;
            }
            set
            {
                if (FCurrentLab != null && value != null && value.SessionID != FCurrentLab.SessionID)
                {
                    ScenarioExplorerGridView.HideFindPanel();
                    ScenarioExplorerGridView.ClearColumnsFilter();
                }

                if (value != null)
                {
                    bool oldHasValue = FCurrentLab != null;
                    bool labChanged = oldHasValue && value.ScenarioList != FCurrentLab.ScenarioList;

                    if (oldHasValue && labChanged)
                    {
                        // Detaches from the old list before FCurrentLab is replaced, while the old
                        // list can still be reached.
                        this.FCurrentLab.ScenarioList.OnAfterRemove -= new BindingListWithOnRemove<Scenario>.RemovedItemHandler(ScenarioList_OnAfterRemove);
                    }

                    FCurrentLab = value;

                    if (!oldHasValue || labChanged)
                    {
                        // Removing before adding leaves exactly one OnAfterRemove subscription on
                        // the new list. Invoke runs SetDataSourceforGrid on the thread that owns
                        // the control's handle, so the control needs a created handle at this
                        // point. The maximums are gathered after binding.
                        this.FCurrentLab.ScenarioList.OnAfterRemove -= new BindingListWithOnRemove<Scenario>.RemovedItemHandler(ScenarioList_OnAfterRemove);
                        this.Invoke(new delegate_GeneralProc(this.SetDataSourceforGrid));
                        this.FCurrentLab.ScenarioList.OnAfterRemove += new BindingListWithOnRemove<Scenario>.RemovedItemHandler(ScenarioList_OnAfterRemove);
                        this.FindMaxOfAllExecResult();
                    }

                    this.CurrentLabOptimizationGoal = this.FCurrentLab.OptimizationGoal;

                    // In IndexAnalyze mode the four selection items are hidden; in every other
                    // mode they are shown. The SQL translator button is shown only for SQLAnalyze
                    // sessions when this grid is owned by ScenarioComparison.
                    brSbItmSelect.Visibility = btnSelectAllUp.Visibility = btnSelectedAlter.Visibility = btnSelectedAllIndexSet.Visibility = (FCurrentLab.Mode == LabMode.IndexAnalyze) ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
                    btnAddToSQLTranslator.Visibility = (FCurrentLab.Mode == LabMode.SQLAnalyze && this.FGridOwner == TGridOwner.ScenarioComparison) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// Setting the style also runs RefreshFreeRowButton.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(TGridStyle), "Default")]
        public TGridStyle GridStyle
        {
            set
            {
                this.FGridStyle = value;
                RefreshFreeRowButton();
            }
            get
            {
                return this.FGridStyle;
            }
        }

        /// <summary>
        /// The getter ignores FStatisticDisplayStyle and derives the style from the graph check
        /// items, in this precedence: graph all gives TextBeforeGraphs, then the best-criterion
        /// item gives OnlyBestSQLCriterial; the none item, or no item checked, gives Text.
        /// </summary>
        TStatisticDisplayStyle StatisticDisplayStyle
        {
            get
            {
                if (this.bthGraphAll != null && this.bthGraphAll.Checked)
                {
                    return TStatisticDisplayStyle.TextBeforeGraphs;
                }
                else if (this.btnGraphOnlyBestSQLCriterial != null && this.btnGraphOnlyBestSQLCriterial.Checked)
                {
                    return TStatisticDisplayStyle.OnlyBestSQLCriterial;
                }
                else if (this.btnGraphNone != null && this.btnGraphNone.Checked)
                {
                    return TStatisticDisplayStyle.Text;
                }
                else
                {
                    return TStatisticDisplayStyle.Text;
                }
            }
            set
            {
                this.FStatisticDisplayStyle = value;
                this.FColumnsThatCouldBeWithBars.Clear();
            }
        }
        public GridColumn ColScenarioName
        {
            get
            {
                return this.grdColScenarioName;
            }
        }

        /// <summary>
        /// Only an actual change does anything. The data is refreshed so the view re-applies its
        /// rows, then the host hears about it in a nested order: the refill event gets the new
        /// navigator-visible list, then the navigator is told to show its first scenario, then the
        /// actions are updated. The last two fire only when the earlier handlers are present.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        public bool JustShowFasterAlternative
        {
            get { return this.FJustShowFasterAlternative; }
            set
            {
                if (FJustShowFasterAlternative != value)
                {
                    this.FJustShowFasterAlternative = value;
                    this.grdViewScenarioExplorer.RefreshData();
                    if (this.OnRefillScenarios != null)
                    {
                        OnRefillScenarios(this.GetNavigatorShowableScenarios().ToList());
                        if (this.OnNavigatorShowFirstScenario != null)
                        {
                            this.OnNavigatorShowFirstScenario();
                            if (OnUpdateActions != null)
                            {
                                this.OnUpdateActions();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ScenarioComparison turns multi-select off; any other owner leaves the current
        /// MultiSelect setting as it is.
        /// </summary>
        public TGridOwner GridOwner
        {
            get
            {
                return this.FGridOwner;
            }
            set
            {
                this.FGridOwner = value;
                if (this.FGridOwner == TGridOwner.ScenarioComparison)
                {
                    this.grdViewScenarioExplorer.OptionsSelection.MultiSelect = false;
                }
            }
        }

        /// <summary>
        /// While no goal has been set locally (None), reads fall back to the bound session's goal.
        /// Assigning the value already stored does nothing; a new value updates the goal selection
        /// and redraws the grid.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        public TOptimizationGoal CurrentLabOptimizationGoal
        {
            get
            {
                if (FCurrentLabOptimizationGoal == TOptimizationGoal.None && this.FCurrentLab != null)
                    return this.FCurrentLab.OptimizationGoal;
                else
                    return this.FCurrentLabOptimizationGoal;
            }
            set
            {
                if (FCurrentLabOptimizationGoal != value)
                {
                    this.FCurrentLabOptimizationGoal = value;
                    SetSelectedOptimizeGoal(value);
                    this.grdScenarioExplorer.Refresh();
                }
            }
        }

        /// <summary>
        /// Write-only switch: true lets the user edit the CTR check boxes and use the select
        /// submenu; false disables them and makes both check editors and the column read-only.
        /// </summary>
        public bool CTRSelectionEndisable
        {
            set
            {
                this.repositoryItemCheckEditCTR.Enabled =
                grdColCTRSelect.OptionsColumn.AllowEdit =
                repositoryItemCheckEditCTRAll.Enabled = value;
                this.repositoryItemCheckEditCTR.ReadOnly = this.grdColCTRSelect.OptionsColumn.ReadOnly =
                repositoryItemCheckEditCTRAll.ReadOnly = !value;
                this.brSbItmSelect.Enabled = value;
            }
        }
        internal GridColumn CTRStatusColumn
        {
            get
            {
                return this.grdColCTRStatus;
            }
        }
    }
}
