/*
 * Builds the scenario grid with its columns, cell editors, popup panels, context menus and data
 * table, and hooks their events to handlers defined elsewhere in the class.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using Quest.Tuning.Common;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        /// <summary>
        /// Components stay inside BeginInit and SuspendLayout until every property and child is
        /// set, so the grid and menus apply settings in one step at EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucScenarioExplorerGrid));
            this.grdScenarioExplorer = new Quest.Tuning.Common.DevExpressGridControl();
            this.grdViewScenarioExplorer = new Quest.Tuning.Common.DevExpressGridView();
            this.grdColCTRSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEditCTR = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdColCTRStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnStatusIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit_Note = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdColStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColScenarioName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.grdColComparisonBar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColComparisonColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit_Remarks = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.grdColBuffer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColChainedGets = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColCursorMisses = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColFirstRowElapsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColLastRowElapsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColWaitsTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColLock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColLogicalReads = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColNetwork = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColOptimizer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColParseCPU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColParseElapsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColParseExecuteFetchTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColPhysicalReads = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColPlanCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColResultComparison = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColRowidGets = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColScanGets = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColScanLong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColScanShort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColScanRows = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColSortRows = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColSortsInMem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColTempSeg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColTotalCPU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColTotalElapsedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColTotalRowsProcessed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColTraceCPU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColTraceLogicalReads = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColTraceOther = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColTracePhysicalReads = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColWaitOther = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColExecutionStarTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColExecutionEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColRecordCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColConsistentChanges = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColConsistentGets = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColSysRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColSmartScan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColBloomFilter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolOffloadingAndBloomFilterCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemRichTextEdit_Description = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.iglColHeader = new System.Windows.Forms.ImageList(this.components);
            this.repositoryItemProgressBar_SmartScan = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemProgressBar_BloomFilter = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemPictureEdit_OffloadAndBloomFilterCount = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemCheckEditCTRAll = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEditCTRDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pccExecutionInfo = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.lbcComparisonList = new DevExpress.XtraEditors.ListBoxControl();
            this.ppcSQLList = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.ucPopupLabels1 = new Quest.Tuning.SQLWorkload.ucPopupLabels();
            this.rtbExplain = new System.Windows.Forms.RichTextBox();
            this.memSQLExplain = new DevExpress.XtraEditors.MemoEdit();
            this.dsScenarioExplorer = new System.Data.DataSet();
            this.tblCompareList = new System.Data.DataTable();
            this.colCompareText = new System.Data.DataColumn();
            this.colCompareValue = new System.Data.DataColumn();
            this.popScenarioExplorer = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnGraphOnlyBestSQLCriterial = new DevExpress.XtraBars.BarCheckItem();
            this.bthGraphAll = new DevExpress.XtraBars.BarCheckItem();
            this.btnGraphNone = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnFreeze = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddToSQLTranslator = new DevExpress.XtraBars.BarButtonItem();
            this.brSbItmSelect = new DevExpress.XtraBars.BarSubItem();
            this.btnSelectAllUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectedAlter = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectedAllIndexSet = new DevExpress.XtraBars.BarButtonItem();
            this.barScenarioExploer = new DevExpress.XtraBars.BarManager(this.components);
            this.imgIcon = new DevExpress.Utils.ImageCollection(this.components);
            this.barDisplayStyle = new DevExpress.XtraBars.BarSubItem();
            this.barBtnUnfreeze = new DevExpress.XtraBars.BarButtonItem();
            this.btnAutoAnalyze = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbort = new DevExpress.XtraBars.BarButtonItem();
            this.iglSQLIcon = new System.Windows.Forms.ImageList(this.components);
            this.pceSQLList = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popCompareScenario = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdScenarioExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewScenarioExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditCTR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_Note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Remarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit_Description)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_SmartScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_BloomFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_OffloadAndBloomFilterCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditCTRAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditCTRDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccExecutionInfo)).BeginInit();
            this.pccExecutionInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbcComparisonList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppcSQLList)).BeginInit();
            this.ppcSQLList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memSQLExplain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsScenarioExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblCompareList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popScenarioExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barScenarioExploer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceSQLList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popCompareScenario)).BeginInit();
            this.SuspendLayout();
            // 
            // grdScenarioExplorer
            // 
            resources.ApplyResources(this.grdScenarioExplorer, "grdScenarioExplorer");
            this.grdScenarioExplorer.MainView = this.grdViewScenarioExplorer;
            this.grdScenarioExplorer.Name = "grdScenarioExplorer";
            this.grdScenarioExplorer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit_Remarks,
            this.repositoryItemPictureEdit_Note,
            this.repositoryItemTextEditName,
            this.repositoryItemProgressBar_SmartScan,
            this.repositoryItemProgressBar_BloomFilter,
            this.repositoryItemPictureEdit_OffloadAndBloomFilterCount,
            this.repositoryItemRichTextEdit_Description,
            this.repositoryItemMemoEdit1,
            this.repositoryItemCheckEditCTR,
            this.repositoryItemCheckEditCTRAll,
            this.repositoryItemCheckEditCTRDisabled});
            this.grdScenarioExplorer.ToolTipController = this.toolTipController;
            this.grdScenarioExplorer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewScenarioExplorer});
            this.grdScenarioExplorer.Paint += new System.Windows.Forms.PaintEventHandler(this.grdScenarioExplorer_Paint);
            this.grdScenarioExplorer.Leave += new System.EventHandler(this.grdScenarioExplorer_Leave);
            // 
            // grdViewScenarioExplorer
            // 
            this.grdViewScenarioExplorer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColCTRSelect,
            this.grdColCTRStatus,
            this.gridColumnStatusIcon,
            this.grdColStatus,
            this.grdColScenarioName,
            this.grdColComparisonBar,
            this.grdColComparisonColumn,
            this.grdColRemarks,
            this.grdColBuffer,
            this.grdColChainedGets,
            this.grdColCursorMisses,
            this.grdColFirstRowElapsed,
            this.grdColIO,
            this.grdColLastRowElapsed,
            this.grdColWaitsTotal,
            this.grdColLock,
            this.grdColLogicalReads,
            this.grdColNetwork,
            this.grdColOptimizer,
            this.grdColParseCPU,
            this.grdColParseElapsed,
            this.grdColParseExecuteFetchTotal,
            this.grdColPhysicalReads,
            this.grdColPlanCost,
            this.grdColResultComparison,
            this.grdColRowidGets,
            this.grdColScanGets,
            this.grdColScanLong,
            this.grdColScanShort,
            this.grdColScanRows,
            this.grdColSortRows,
            this.grdColSortsInMem,
            this.grdColTempSeg,
            this.grdColTotalCPU,
            this.grdColTotalElapsedTime,
            this.grdColTotalRowsProcessed,
            this.grdColTraceCPU,
            this.grdColTraceLogicalReads,
            this.grdColTraceOther,
            this.grdColTracePhysicalReads,
            this.grdColWaitOther,
            this.grdColExecutionStarTime,
            this.grdColExecutionEndTime,
            this.grdColRecordCount,
            this.grdColConsistentChanges,
            this.grdColConsistentGets,
            this.grdColSysRemark,
            this.grdColSmartScan,
            this.grdColBloomFilter,
            this.grdcolOffloadingAndBloomFilterCount,
            this.grdColDescription});
            this.grdViewScenarioExplorer.GridControl = this.grdScenarioExplorer;
            this.grdViewScenarioExplorer.Images = this.iglColHeader;
            this.grdViewScenarioExplorer.Name = "grdViewScenarioExplorer";
            this.grdViewScenarioExplorer.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewScenarioExplorer.OptionsSelection.MultiSelect = true;
            this.grdViewScenarioExplorer.OptionsView.AllowHtmlDrawGroups = false;
            this.grdViewScenarioExplorer.OptionsView.ColumnAutoWidth = false;
            this.grdViewScenarioExplorer.OptionsView.RowAutoHeight = true;
            this.grdViewScenarioExplorer.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.grdViewScenarioExplorer_CustomDrawColumnHeader);
            this.grdViewScenarioExplorer.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewScenarioExplorer_CustomDrawCell);
            this.grdViewScenarioExplorer.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grdViewScenarioExplorer_RowStyle);
            this.grdViewScenarioExplorer.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grdViewScenarioExplorer_CustomRowCellEdit);
            this.grdViewScenarioExplorer.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grdViewScenarioExplorer_CustomRowCellEditForEditing);
            this.grdViewScenarioExplorer.TopRowChanged += new System.EventHandler(this.grdViewScenarioExplorer_TopRowChanged);
            this.grdViewScenarioExplorer.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.grdViewScenarioExplorer_ShowGridMenu);
            this.grdViewScenarioExplorer.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grdViewScenarioExplorer_SelectionChanged);
            this.grdViewScenarioExplorer.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grdViewScenarioExplorer_ShowingEditor);
            this.grdViewScenarioExplorer.ShownEditor += new System.EventHandler(this.grdViewScenarioExplorer_ShownEditor);
            this.grdViewScenarioExplorer.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdViewScenarioExplorer_FocusedRowChanged);
            this.grdViewScenarioExplorer.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.grdViewScenarioExplorer_FocusedColumnChanged);
            this.grdViewScenarioExplorer.ColumnFilterChanged += new System.EventHandler(this.grdViewScenarioExplorer_ColumnFilterChanged);
            this.grdViewScenarioExplorer.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.grdViewScenarioExplorer_ShowFilterPopupListBox);
            this.grdViewScenarioExplorer.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.grdViewScenarioExplorer_CustomColumnSort);
            this.grdViewScenarioExplorer.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.grdViewScenarioExplorer_CustomUnboundColumnData);
            this.grdViewScenarioExplorer.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.grdViewScenarioExplorer_CustomRowFilter);
            this.grdViewScenarioExplorer.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdViewScenarioExplorer_CustomColumnDisplayText);
            this.grdViewScenarioExplorer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdViewScenarioExplorer_KeyUp);
            this.grdViewScenarioExplorer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewScenarioExplorer_MouseDown);
            this.grdViewScenarioExplorer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdViewScenarioExplorer_MouseUp);
            this.grdViewScenarioExplorer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewScenarioExplorer_MouseMove);
            // 
            // grdColCTRSelect
            // 
            this.grdColCTRSelect.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColCTRSelect.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
            resources.ApplyResources(this.grdColCTRSelect, "grdColCTRSelect");
            this.grdColCTRSelect.ColumnEdit = this.repositoryItemCheckEditCTR;
            this.grdColCTRSelect.FieldName = "CTRSelected";
            this.grdColCTRSelect.MinWidth = 17;
            this.grdColCTRSelect.Name = "grdColCTRSelect";
            this.grdColCTRSelect.OptionsColumn.AllowMove = false;
            this.grdColCTRSelect.OptionsColumn.AllowShowHide = false;
            this.grdColCTRSelect.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColCTRSelect.OptionsColumn.FixedWidth = true;
            this.grdColCTRSelect.OptionsFilter.AllowAutoFilter = false;
            this.grdColCTRSelect.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemCheckEditCTR
            // 
            resources.ApplyResources(this.repositoryItemCheckEditCTR, "repositoryItemCheckEditCTR");
            this.repositoryItemCheckEditCTR.Name = "repositoryItemCheckEditCTR";
            this.repositoryItemCheckEditCTR.EditValueChanged += new System.EventHandler(this.repositoryItemCheckEditCTR_EditValueChanged);
            // 
            // grdColCTRStatus
            // 
            resources.ApplyResources(this.grdColCTRStatus, "grdColCTRStatus");
            this.grdColCTRStatus.FieldName = "DisplayedCTRStatus";
            this.grdColCTRStatus.Name = "grdColCTRStatus";
            // 
            // gridColumnStatusIcon
            // 
            resources.ApplyResources(this.gridColumnStatusIcon, "gridColumnStatusIcon");
            this.gridColumnStatusIcon.ColumnEdit = this.repositoryItemPictureEdit_Note;
            this.gridColumnStatusIcon.FieldName = "gridColumnStatusIcon";
            this.gridColumnStatusIcon.Name = "gridColumnStatusIcon";
            this.gridColumnStatusIcon.OptionsColumn.AllowEdit = false;
            this.gridColumnStatusIcon.OptionsColumn.AllowFocus = false;
            this.gridColumnStatusIcon.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnStatusIcon.OptionsColumn.AllowSize = false;
            this.gridColumnStatusIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnStatusIcon.OptionsColumn.FixedWidth = true;
            this.gridColumnStatusIcon.OptionsColumn.ReadOnly = true;
            this.gridColumnStatusIcon.OptionsColumn.ShowCaption = false;
            this.gridColumnStatusIcon.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumnStatusIcon.OptionsFilter.AllowAutoFilter = false;
            this.gridColumnStatusIcon.OptionsFilter.AllowFilter = false;
            this.gridColumnStatusIcon.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gridColumnStatusIcon.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // repositoryItemPictureEdit_Note
            // 
            this.repositoryItemPictureEdit_Note.Name = "repositoryItemPictureEdit_Note";
            this.repositoryItemPictureEdit_Note.ZoomAccelerationFactor = 1D;
            // 
            // grdColStatus
            // 
            resources.ApplyResources(this.grdColStatus, "grdColStatus");
            this.grdColStatus.FieldName = "colStatus";
            this.grdColStatus.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColStatus.Name = "grdColStatus";
            this.grdColStatus.OptionsColumn.AllowEdit = false;
            this.grdColStatus.OptionsColumn.ReadOnly = true;
            this.grdColStatus.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColScenarioName
            // 
            this.grdColScenarioName.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdColScenarioName.AppearanceCell.ForeColor")));
            this.grdColScenarioName.AppearanceCell.Options.UseForeColor = true;
            resources.ApplyResources(this.grdColScenarioName, "grdColScenarioName");
            this.grdColScenarioName.ColumnEdit = this.repositoryItemTextEditName;
            this.grdColScenarioName.FieldName = "colScenarioName";
            this.grdColScenarioName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColScenarioName.Name = "grdColScenarioName";
            this.grdColScenarioName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // repositoryItemTextEditName
            // 
            resources.ApplyResources(this.repositoryItemTextEditName, "repositoryItemTextEditName");
            this.repositoryItemTextEditName.MaxLength = 10;
            this.repositoryItemTextEditName.Name = "repositoryItemTextEditName";
            this.repositoryItemTextEditName.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemTextEditName_Validating);
            // 
            // grdColComparisonBar
            // 
            this.grdColComparisonBar.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("grdColComparisonBar.AppearanceHeader.Font")));
            this.grdColComparisonBar.AppearanceHeader.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdColComparisonBar.AppearanceHeader.ForeColor")));
            this.grdColComparisonBar.AppearanceHeader.Options.UseFont = true;
            this.grdColComparisonBar.AppearanceHeader.Options.UseForeColor = true;
            resources.ApplyResources(this.grdColComparisonBar, "grdColComparisonBar");
            this.grdColComparisonBar.Name = "grdColComparisonBar";
            this.grdColComparisonBar.OptionsColumn.AllowEdit = false;
            this.grdColComparisonBar.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdColComparisonBar.OptionsFilter.AllowFilter = false;
            this.grdColComparisonBar.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColComparisonColumn
            // 
            this.grdColComparisonColumn.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("grdColComparisonColumn.AppearanceHeader.Font")));
            this.grdColComparisonColumn.AppearanceHeader.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdColComparisonColumn.AppearanceHeader.ForeColor")));
            this.grdColComparisonColumn.AppearanceHeader.Options.UseFont = true;
            this.grdColComparisonColumn.AppearanceHeader.Options.UseForeColor = true;
            resources.ApplyResources(this.grdColComparisonColumn, "grdColComparisonColumn");
            this.grdColComparisonColumn.Name = "grdColComparisonColumn";
            this.grdColComparisonColumn.OptionsColumn.AllowEdit = false;
            this.grdColComparisonColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColComparisonColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.grdColComparisonColumn.OptionsFilter.AllowFilter = false;
            this.grdColComparisonColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColRemarks
            // 
            resources.ApplyResources(this.grdColRemarks, "grdColRemarks");
            this.grdColRemarks.ColumnEdit = this.repositoryItemMemoEdit_Remarks;
            this.grdColRemarks.FieldName = "colRemark";
            this.grdColRemarks.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColRemarks.Name = "grdColRemarks";
            this.grdColRemarks.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // repositoryItemMemoEdit_Remarks
            // 
            this.repositoryItemMemoEdit_Remarks.Name = "repositoryItemMemoEdit_Remarks";
            this.repositoryItemMemoEdit_Remarks.ShowIcon = false;
            // 
            // grdColBuffer
            // 
            resources.ApplyResources(this.grdColBuffer, "grdColBuffer");
            this.grdColBuffer.FieldName = "colBuffer";
            this.grdColBuffer.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColBuffer.Name = "grdColBuffer";
            this.grdColBuffer.OptionsColumn.AllowEdit = false;
            this.grdColBuffer.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColChainedGets
            // 
            resources.ApplyResources(this.grdColChainedGets, "grdColChainedGets");
            this.grdColChainedGets.FieldName = "colChainedGets";
            this.grdColChainedGets.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColChainedGets.Name = "grdColChainedGets";
            this.grdColChainedGets.OptionsColumn.AllowEdit = false;
            this.grdColChainedGets.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColCursorMisses
            // 
            resources.ApplyResources(this.grdColCursorMisses, "grdColCursorMisses");
            this.grdColCursorMisses.FieldName = "colCursorMisses";
            this.grdColCursorMisses.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColCursorMisses.Name = "grdColCursorMisses";
            this.grdColCursorMisses.OptionsColumn.AllowEdit = false;
            this.grdColCursorMisses.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColFirstRowElapsed
            // 
            resources.ApplyResources(this.grdColFirstRowElapsed, "grdColFirstRowElapsed");
            this.grdColFirstRowElapsed.FieldName = "colFirstRowElapsed";
            this.grdColFirstRowElapsed.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColFirstRowElapsed.Name = "grdColFirstRowElapsed";
            this.grdColFirstRowElapsed.OptionsColumn.AllowEdit = false;
            this.grdColFirstRowElapsed.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColIO
            // 
            resources.ApplyResources(this.grdColIO, "grdColIO");
            this.grdColIO.FieldName = "colIO";
            this.grdColIO.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColIO.Name = "grdColIO";
            this.grdColIO.OptionsColumn.AllowEdit = false;
            this.grdColIO.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColLastRowElapsed
            // 
            resources.ApplyResources(this.grdColLastRowElapsed, "grdColLastRowElapsed");
            this.grdColLastRowElapsed.FieldName = "LastRowElapsed";
            this.grdColLastRowElapsed.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColLastRowElapsed.Name = "grdColLastRowElapsed";
            this.grdColLastRowElapsed.OptionsColumn.AllowEdit = false;
            this.grdColLastRowElapsed.OptionsColumn.ShowInCustomizationForm = false;
            this.grdColLastRowElapsed.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColWaitsTotal
            // 
            resources.ApplyResources(this.grdColWaitsTotal, "grdColWaitsTotal");
            this.grdColWaitsTotal.FieldName = "colWaitsTotal";
            this.grdColWaitsTotal.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColWaitsTotal.Name = "grdColWaitsTotal";
            this.grdColWaitsTotal.OptionsColumn.AllowEdit = false;
            this.grdColWaitsTotal.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColLock
            // 
            resources.ApplyResources(this.grdColLock, "grdColLock");
            this.grdColLock.FieldName = "colLock";
            this.grdColLock.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColLock.Name = "grdColLock";
            this.grdColLock.OptionsColumn.AllowEdit = false;
            this.grdColLock.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColLogicalReads
            // 
            resources.ApplyResources(this.grdColLogicalReads, "grdColLogicalReads");
            this.grdColLogicalReads.FieldName = "colLogicalReads";
            this.grdColLogicalReads.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColLogicalReads.Name = "grdColLogicalReads";
            this.grdColLogicalReads.OptionsColumn.AllowEdit = false;
            this.grdColLogicalReads.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColNetwork
            // 
            resources.ApplyResources(this.grdColNetwork, "grdColNetwork");
            this.grdColNetwork.FieldName = "colNetwork";
            this.grdColNetwork.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColNetwork.Name = "grdColNetwork";
            this.grdColNetwork.OptionsColumn.AllowEdit = false;
            this.grdColNetwork.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColOptimizer
            // 
            resources.ApplyResources(this.grdColOptimizer, "grdColOptimizer");
            this.grdColOptimizer.FieldName = "colOptimizer";
            this.grdColOptimizer.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColOptimizer.Name = "grdColOptimizer";
            this.grdColOptimizer.OptionsColumn.AllowEdit = false;
            this.grdColOptimizer.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColParseCPU
            // 
            resources.ApplyResources(this.grdColParseCPU, "grdColParseCPU");
            this.grdColParseCPU.FieldName = "colParseCPU";
            this.grdColParseCPU.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColParseCPU.Name = "grdColParseCPU";
            this.grdColParseCPU.OptionsColumn.AllowEdit = false;
            this.grdColParseCPU.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColParseElapsed
            // 
            resources.ApplyResources(this.grdColParseElapsed, "grdColParseElapsed");
            this.grdColParseElapsed.FieldName = "colParseElapsed";
            this.grdColParseElapsed.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColParseElapsed.Name = "grdColParseElapsed";
            this.grdColParseElapsed.OptionsColumn.AllowEdit = false;
            this.grdColParseElapsed.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColParseExecuteFetchTotal
            // 
            resources.ApplyResources(this.grdColParseExecuteFetchTotal, "grdColParseExecuteFetchTotal");
            this.grdColParseExecuteFetchTotal.FieldName = "colParseExecuteFetchTotal";
            this.grdColParseExecuteFetchTotal.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColParseExecuteFetchTotal.Name = "grdColParseExecuteFetchTotal";
            this.grdColParseExecuteFetchTotal.OptionsColumn.AllowEdit = false;
            this.grdColParseExecuteFetchTotal.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColPhysicalReads
            // 
            resources.ApplyResources(this.grdColPhysicalReads, "grdColPhysicalReads");
            this.grdColPhysicalReads.FieldName = "colPhysicalReads";
            this.grdColPhysicalReads.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColPhysicalReads.Name = "grdColPhysicalReads";
            this.grdColPhysicalReads.OptionsColumn.AllowEdit = false;
            this.grdColPhysicalReads.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColPlanCost
            // 
            resources.ApplyResources(this.grdColPlanCost, "grdColPlanCost");
            this.grdColPlanCost.FieldName = "colPlanCost";
            this.grdColPlanCost.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColPlanCost.Name = "grdColPlanCost";
            this.grdColPlanCost.OptionsColumn.AllowEdit = false;
            this.grdColPlanCost.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColResultComparison
            // 
            resources.ApplyResources(this.grdColResultComparison, "grdColResultComparison");
            this.grdColResultComparison.FieldName = "colResultsComparison";
            this.grdColResultComparison.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColResultComparison.Name = "grdColResultComparison";
            this.grdColResultComparison.OptionsColumn.AllowEdit = false;
            this.grdColResultComparison.OptionsColumn.ShowInCustomizationForm = false;
            this.grdColResultComparison.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColRowidGets
            // 
            resources.ApplyResources(this.grdColRowidGets, "grdColRowidGets");
            this.grdColRowidGets.FieldName = "colRowidGets";
            this.grdColRowidGets.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColRowidGets.Name = "grdColRowidGets";
            this.grdColRowidGets.OptionsColumn.AllowEdit = false;
            this.grdColRowidGets.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColScanGets
            // 
            resources.ApplyResources(this.grdColScanGets, "grdColScanGets");
            this.grdColScanGets.FieldName = "colScanGets";
            this.grdColScanGets.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColScanGets.Name = "grdColScanGets";
            this.grdColScanGets.OptionsColumn.AllowEdit = false;
            this.grdColScanGets.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColScanLong
            // 
            resources.ApplyResources(this.grdColScanLong, "grdColScanLong");
            this.grdColScanLong.FieldName = "colScanLong";
            this.grdColScanLong.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColScanLong.Name = "grdColScanLong";
            this.grdColScanLong.OptionsColumn.AllowEdit = false;
            this.grdColScanLong.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColScanShort
            // 
            resources.ApplyResources(this.grdColScanShort, "grdColScanShort");
            this.grdColScanShort.FieldName = "colScanShort";
            this.grdColScanShort.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColScanShort.Name = "grdColScanShort";
            this.grdColScanShort.OptionsColumn.AllowEdit = false;
            this.grdColScanShort.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColScanRows
            // 
            resources.ApplyResources(this.grdColScanRows, "grdColScanRows");
            this.grdColScanRows.FieldName = "colScanRows";
            this.grdColScanRows.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColScanRows.Name = "grdColScanRows";
            this.grdColScanRows.OptionsColumn.AllowEdit = false;
            this.grdColScanRows.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColSortRows
            // 
            resources.ApplyResources(this.grdColSortRows, "grdColSortRows");
            this.grdColSortRows.FieldName = "colSortRows";
            this.grdColSortRows.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColSortRows.Name = "grdColSortRows";
            this.grdColSortRows.OptionsColumn.AllowEdit = false;
            this.grdColSortRows.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColSortsInMem
            // 
            resources.ApplyResources(this.grdColSortsInMem, "grdColSortsInMem");
            this.grdColSortsInMem.FieldName = "colSortsInMem";
            this.grdColSortsInMem.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColSortsInMem.Name = "grdColSortsInMem";
            this.grdColSortsInMem.OptionsColumn.AllowEdit = false;
            this.grdColSortsInMem.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColTempSeg
            // 
            resources.ApplyResources(this.grdColTempSeg, "grdColTempSeg");
            this.grdColTempSeg.FieldName = "colTempSeg";
            this.grdColTempSeg.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColTempSeg.Name = "grdColTempSeg";
            this.grdColTempSeg.OptionsColumn.AllowEdit = false;
            this.grdColTempSeg.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColTotalCPU
            // 
            resources.ApplyResources(this.grdColTotalCPU, "grdColTotalCPU");
            this.grdColTotalCPU.FieldName = "colTotalCPU";
            this.grdColTotalCPU.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColTotalCPU.Name = "grdColTotalCPU";
            this.grdColTotalCPU.OptionsColumn.AllowEdit = false;
            this.grdColTotalCPU.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColTotalElapsedTime
            // 
            resources.ApplyResources(this.grdColTotalElapsedTime, "grdColTotalElapsedTime");
            this.grdColTotalElapsedTime.FieldName = "colTotalElapsedTime";
            this.grdColTotalElapsedTime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColTotalElapsedTime.Name = "grdColTotalElapsedTime";
            this.grdColTotalElapsedTime.OptionsColumn.AllowEdit = false;
            this.grdColTotalElapsedTime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColTotalRowsProcessed
            // 
            resources.ApplyResources(this.grdColTotalRowsProcessed, "grdColTotalRowsProcessed");
            this.grdColTotalRowsProcessed.FieldName = "colTotalRowsProcessed";
            this.grdColTotalRowsProcessed.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColTotalRowsProcessed.Name = "grdColTotalRowsProcessed";
            this.grdColTotalRowsProcessed.OptionsColumn.AllowEdit = false;
            this.grdColTotalRowsProcessed.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColTraceCPU
            // 
            resources.ApplyResources(this.grdColTraceCPU, "grdColTraceCPU");
            this.grdColTraceCPU.FieldName = "colTraceCPU";
            this.grdColTraceCPU.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColTraceCPU.Name = "grdColTraceCPU";
            this.grdColTraceCPU.OptionsColumn.AllowEdit = false;
            this.grdColTraceCPU.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColTraceLogicalReads
            // 
            resources.ApplyResources(this.grdColTraceLogicalReads, "grdColTraceLogicalReads");
            this.grdColTraceLogicalReads.FieldName = "colTraceLogicalReads";
            this.grdColTraceLogicalReads.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColTraceLogicalReads.Name = "grdColTraceLogicalReads";
            this.grdColTraceLogicalReads.OptionsColumn.AllowEdit = false;
            this.grdColTraceLogicalReads.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColTraceOther
            // 
            resources.ApplyResources(this.grdColTraceOther, "grdColTraceOther");
            this.grdColTraceOther.FieldName = "colTraceOther";
            this.grdColTraceOther.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColTraceOther.Name = "grdColTraceOther";
            this.grdColTraceOther.OptionsColumn.AllowEdit = false;
            this.grdColTraceOther.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColTracePhysicalReads
            // 
            resources.ApplyResources(this.grdColTracePhysicalReads, "grdColTracePhysicalReads");
            this.grdColTracePhysicalReads.FieldName = "colTracePhysicalReads";
            this.grdColTracePhysicalReads.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColTracePhysicalReads.Name = "grdColTracePhysicalReads";
            this.grdColTracePhysicalReads.OptionsColumn.AllowEdit = false;
            this.grdColTracePhysicalReads.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColWaitOther
            // 
            resources.ApplyResources(this.grdColWaitOther, "grdColWaitOther");
            this.grdColWaitOther.FieldName = "colWaitOther";
            this.grdColWaitOther.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColWaitOther.Name = "grdColWaitOther";
            this.grdColWaitOther.OptionsColumn.AllowEdit = false;
            this.grdColWaitOther.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColExecutionStarTime
            // 
            resources.ApplyResources(this.grdColExecutionStarTime, "grdColExecutionStarTime");
            this.grdColExecutionStarTime.FieldName = "colExecutionStartTime";
            this.grdColExecutionStarTime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColExecutionStarTime.Name = "grdColExecutionStarTime";
            this.grdColExecutionStarTime.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdColExecutionEndTime
            // 
            resources.ApplyResources(this.grdColExecutionEndTime, "grdColExecutionEndTime");
            this.grdColExecutionEndTime.FieldName = "colExecutionEndTime";
            this.grdColExecutionEndTime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColExecutionEndTime.Name = "grdColExecutionEndTime";
            this.grdColExecutionEndTime.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdColRecordCount
            // 
            resources.ApplyResources(this.grdColRecordCount, "grdColRecordCount");
            this.grdColRecordCount.FieldName = "grdColRecordCount";
            this.grdColRecordCount.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColRecordCount.Name = "grdColRecordCount";
            this.grdColRecordCount.OptionsColumn.AllowEdit = false;
            this.grdColRecordCount.OptionsColumn.ReadOnly = true;
            this.grdColRecordCount.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColConsistentChanges
            // 
            resources.ApplyResources(this.grdColConsistentChanges, "grdColConsistentChanges");
            this.grdColConsistentChanges.FieldName = "grdColConsistentChanges";
            this.grdColConsistentChanges.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColConsistentChanges.Name = "grdColConsistentChanges";
            this.grdColConsistentChanges.OptionsColumn.AllowEdit = false;
            this.grdColConsistentChanges.OptionsColumn.ReadOnly = true;
            this.grdColConsistentChanges.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColConsistentGets
            // 
            resources.ApplyResources(this.grdColConsistentGets, "grdColConsistentGets");
            this.grdColConsistentGets.FieldName = "grdColConsistentGets";
            this.grdColConsistentGets.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColConsistentGets.Name = "grdColConsistentGets";
            this.grdColConsistentGets.OptionsColumn.AllowEdit = false;
            this.grdColConsistentGets.OptionsColumn.AllowFocus = false;
            this.grdColConsistentGets.OptionsColumn.ReadOnly = true;
            this.grdColConsistentGets.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColSysRemark
            // 
            resources.ApplyResources(this.grdColSysRemark, "grdColSysRemark");
            this.grdColSysRemark.Name = "grdColSysRemark";
            this.grdColSysRemark.OptionsColumn.AllowEdit = false;
            this.grdColSysRemark.OptionsColumn.ReadOnly = true;
            this.grdColSysRemark.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColSmartScan
            // 
            resources.ApplyResources(this.grdColSmartScan, "grdColSmartScan");
            this.grdColSmartScan.MaxWidth = 210;
            this.grdColSmartScan.MinWidth = 210;
            this.grdColSmartScan.Name = "grdColSmartScan";
            // 
            // grdColBloomFilter
            // 
            resources.ApplyResources(this.grdColBloomFilter, "grdColBloomFilter");
            this.grdColBloomFilter.MaxWidth = 210;
            this.grdColBloomFilter.MinWidth = 210;
            this.grdColBloomFilter.Name = "grdColBloomFilter";
            // 
            // grdcolOffloadingAndBloomFilterCount
            // 
            resources.ApplyResources(this.grdcolOffloadingAndBloomFilterCount, "grdcolOffloadingAndBloomFilterCount");
            this.grdcolOffloadingAndBloomFilterCount.FieldName = "grdcolOffloadingAndBloomFilterCount";
            this.grdcolOffloadingAndBloomFilterCount.MinWidth = 40;
            this.grdcolOffloadingAndBloomFilterCount.Name = "grdcolOffloadingAndBloomFilterCount";
            this.grdcolOffloadingAndBloomFilterCount.OptionsColumn.AllowEdit = false;
            this.grdcolOffloadingAndBloomFilterCount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolOffloadingAndBloomFilterCount.OptionsColumn.ReadOnly = true;
            this.grdcolOffloadingAndBloomFilterCount.OptionsFilter.AllowAutoFilter = false;
            this.grdcolOffloadingAndBloomFilterCount.OptionsFilter.AllowFilter = false;
            this.grdcolOffloadingAndBloomFilterCount.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            // 
            // grdColDescription
            // 
            this.grdColDescription.AppearanceCell.Options.UseTextOptions = true;
            this.grdColDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.grdColDescription.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.grdColDescription.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.grdColDescription, "grdColDescription");
            this.grdColDescription.ColumnEdit = this.repositoryItemRichTextEdit_Description;
            this.grdColDescription.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColDescription.Name = "grdColDescription";
            this.grdColDescription.OptionsColumn.AllowEdit = false;
            this.grdColDescription.OptionsColumn.AllowShowHide = false;
            this.grdColDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdColDescription.OptionsColumn.ReadOnly = true;
            this.grdColDescription.OptionsFilter.AllowAutoFilter = false;
            this.grdColDescription.OptionsFilter.AllowFilter = false;
            this.grdColDescription.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.grdColDescription.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // repositoryItemRichTextEdit_Description
            // 
            this.repositoryItemRichTextEdit_Description.Appearance.Options.UseTextOptions = true;
            this.repositoryItemRichTextEdit_Description.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemRichTextEdit_Description.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemRichTextEdit_Description.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.repositoryItemRichTextEdit_Description.DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Rtf;
            this.repositoryItemRichTextEdit_Description.Name = "repositoryItemRichTextEdit_Description";
            this.repositoryItemRichTextEdit_Description.ShowCaretInReadOnly = false;
            // 
            // iglColHeader
            // 
            this.iglColHeader.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglColHeader.ImageStream")));
            this.iglColHeader.TransparentColor = System.Drawing.Color.Transparent;
            this.iglColHeader.Images.SetKeyName(0, "talnera_note_grey.png");
            this.iglColHeader.Images.SetKeyName(1, "Icon2.ico");
            this.iglColHeader.Images.SetKeyName(2, "talnera_BestAlternativeCriteria.png");
            this.iglColHeader.Images.SetKeyName(3, "talnera_Offloading_BloomFilter.png");
            // 
            // repositoryItemProgressBar_SmartScan
            // 
            this.repositoryItemProgressBar_SmartScan.LookAndFeel.SkinName = "Money Twins";
            this.repositoryItemProgressBar_SmartScan.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.repositoryItemProgressBar_SmartScan.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemProgressBar_SmartScan.Maximum = 20;
            this.repositoryItemProgressBar_SmartScan.Name = "repositoryItemProgressBar_SmartScan";
            this.repositoryItemProgressBar_SmartScan.PercentView = false;
            this.repositoryItemProgressBar_SmartScan.ShowTitle = true;
            // 
            // repositoryItemProgressBar_BloomFilter
            // 
            this.repositoryItemProgressBar_BloomFilter.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.repositoryItemProgressBar_BloomFilter.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemProgressBar_BloomFilter.Maximum = 20;
            this.repositoryItemProgressBar_BloomFilter.Name = "repositoryItemProgressBar_BloomFilter";
            this.repositoryItemProgressBar_BloomFilter.PercentView = false;
            this.repositoryItemProgressBar_BloomFilter.ShowTitle = true;
            // 
            // repositoryItemPictureEdit_OffloadAndBloomFilterCount
            // 
            this.repositoryItemPictureEdit_OffloadAndBloomFilterCount.Name = "repositoryItemPictureEdit_OffloadAndBloomFilterCount";
            this.repositoryItemPictureEdit_OffloadAndBloomFilterCount.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.Object;
            this.repositoryItemPictureEdit_OffloadAndBloomFilterCount.ZoomAccelerationFactor = 1D;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // repositoryItemCheckEditCTRAll
            // 
            resources.ApplyResources(this.repositoryItemCheckEditCTRAll, "repositoryItemCheckEditCTRAll");
            this.repositoryItemCheckEditCTRAll.Name = "repositoryItemCheckEditCTRAll";
            // 
            // repositoryItemCheckEditCTRDisabled
            // 
            resources.ApplyResources(this.repositoryItemCheckEditCTRDisabled, "repositoryItemCheckEditCTRDisabled");
            this.repositoryItemCheckEditCTRDisabled.Name = "repositoryItemCheckEditCTRDisabled";
            this.repositoryItemCheckEditCTRDisabled.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemCheckEditCTRDisabled_EditValueChanging);
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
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
            // pccExecutionInfo
            // 
            resources.ApplyResources(this.pccExecutionInfo, "pccExecutionInfo");
            this.pccExecutionInfo.Controls.Add(this.lbcComparisonList);
            this.pccExecutionInfo.Name = "pccExecutionInfo";
            this.pccExecutionInfo.EmptyEditClosed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.pccExecutionInfo_EmptyEditClosed);
            // 
            // lbcComparisonList
            // 
            this.lbcComparisonList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            resources.ApplyResources(this.lbcComparisonList, "lbcComparisonList");
            this.lbcComparisonList.Items.AddRange(new object[] {
            resources.GetString("lbcComparisonList.Items"),
            resources.GetString("lbcComparisonList.Items1"),
            resources.GetString("lbcComparisonList.Items2"),
            resources.GetString("lbcComparisonList.Items3"),
            resources.GetString("lbcComparisonList.Items4")});
            this.lbcComparisonList.Name = "lbcComparisonList";
            this.lbcComparisonList.SelectedIndexChanged += new System.EventHandler(this.lbcComparisonList_SelectedIndexChanged);
            this.lbcComparisonList.Click += new System.EventHandler(this.lbcComparisonList_Click);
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
            // 
            // dsScenarioExplorer
            // 
            this.dsScenarioExplorer.DataSetName = "NewDataSet";
            this.dsScenarioExplorer.Tables.AddRange(new System.Data.DataTable[] {
            this.tblCompareList});
            // 
            // tblCompareList
            // 
            this.tblCompareList.Columns.AddRange(new System.Data.DataColumn[] {
            this.colCompareText,
            this.colCompareValue});
            this.tblCompareList.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "colCompareText",
                        "colCompareValue"}, true)});
            this.tblCompareList.PrimaryKey = new System.Data.DataColumn[] {
        this.colCompareText,
        this.colCompareValue};
            this.tblCompareList.TableName = "tblCompareList";
            // 
            // colCompareText
            // 
            this.colCompareText.AllowDBNull = false;
            this.colCompareText.ColumnName = "colCompareText";
            // 
            // colCompareValue
            // 
            this.colCompareValue.AllowDBNull = false;
            this.colCompareValue.ColumnName = "colCompareValue";
            // 
            // popScenarioExplorer
            // 
            this.popScenarioExplorer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFreeze),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddToSQLTranslator, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.brSbItmSelect, true)});
            this.popScenarioExplorer.Manager = this.barScenarioExploer;
            this.popScenarioExplorer.Name = "popScenarioExplorer";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Id = 35;
            this.barSubItem1.ImageIndex = 13;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGraphOnlyBestSQLCriterial),
            new DevExpress.XtraBars.LinkPersistInfo(this.bthGraphAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGraphNone)});
            this.barSubItem1.Name = "barSubItem1";
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            // 
            // btnGraphOnlyBestSQLCriterial
            // 
            this.btnGraphOnlyBestSQLCriterial.Id = 32;
            this.btnGraphOnlyBestSQLCriterial.Name = "btnGraphOnlyBestSQLCriterial";
            this.btnGraphOnlyBestSQLCriterial.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGraphOnlyBestSQLCriterial_ItemClick);
            resources.ApplyResources(this.btnGraphOnlyBestSQLCriterial, "btnGraphOnlyBestSQLCriterial");
            // 
            // bthGraphAll
            // 
            this.bthGraphAll.Id = 33;
            this.bthGraphAll.Name = "bthGraphAll";
            this.bthGraphAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bthGraphAll_ItemClick);
            resources.ApplyResources(this.bthGraphAll, "bthGraphAll");
            // 
            // btnGraphNone
            // 
            this.btnGraphNone.Id = 34;
            this.btnGraphNone.Name = "btnGraphNone";
            this.btnGraphNone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGraphNone_ItemClick);
            resources.ApplyResources(this.btnGraphNone, "btnGraphNone");
            // 
            // barBtnFreeze
            // 
            this.barBtnFreeze.Id = 27;
            this.barBtnFreeze.ImageIndex = 12;
            this.barBtnFreeze.Name = "barBtnFreeze";
            resources.ApplyResources(this.barBtnFreeze, "barBtnFreeze");
            this.barBtnFreeze.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFreeze_ItemClick);
            // 
            // btnAddToSQLTranslator
            // 
            this.btnAddToSQLTranslator.Id = 46;
            this.btnAddToSQLTranslator.ImageIndex = 22;
            this.btnAddToSQLTranslator.Name = "btnAddToSQLTranslator";
            this.btnAddToSQLTranslator.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            resources.ApplyResources(this.btnAddToSQLTranslator, "btnAddToSQLTranslator");
            this.btnAddToSQLTranslator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddToSQLTranslator_ItemClick);
            // 
            // brSbItmSelect
            // 
            this.brSbItmSelect.Id = 42;
            this.brSbItmSelect.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectAllUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectedAlter),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectedAllIndexSet)});
            this.brSbItmSelect.Name = "brSbItmSelect";
            resources.ApplyResources(this.brSbItmSelect, "brSbItmSelect");
            // 
            // btnSelectAllUp
            // 
            this.btnSelectAllUp.Id = 41;
            this.btnSelectAllUp.Name = "btnSelectAllUp";
            this.btnSelectAllUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectAllUp_ItemClick);
            resources.ApplyResources(this.btnSelectAllUp, "btnSelectAllUp");
            // 
            // btnSelectedAlter
            // 
            this.btnSelectedAlter.Id = 10;
            this.btnSelectedAlter.Name = "btnSelectedAlter";
            this.btnSelectedAlter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectedAlter_ItemClick);
            resources.ApplyResources(this.btnSelectedAlter, "btnSelectedAlter");
            // 
            // btnSelectedAllIndexSet
            // 
            this.btnSelectedAllIndexSet.Id = 12;
            this.btnSelectedAllIndexSet.Name = "btnSelectedAllIndexSet";
            this.btnSelectedAllIndexSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectedAllIndexSet_ItemClick);
            resources.ApplyResources(this.btnSelectedAllIndexSet, "btnSelectedAllIndexSet");
            // 
            // barScenarioExploer
            // 
            this.barScenarioExploer.DockControls.Add(this.barDockControlTop);
            this.barScenarioExploer.DockControls.Add(this.barDockControlBottom);
            this.barScenarioExploer.DockControls.Add(this.barDockControlLeft);
            this.barScenarioExploer.DockControls.Add(this.barDockControlRight);
            this.barScenarioExploer.Form = this;
            this.barScenarioExploer.Images = this.imgIcon;
            this.barScenarioExploer.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSelectedAlter,
            this.btnSelectedAllIndexSet,
            this.barDisplayStyle,
            this.barBtnFreeze,
            this.btnGraphOnlyBestSQLCriterial,
            this.bthGraphAll,
            this.btnGraphNone,
            this.barSubItem1,
            this.barBtnUnfreeze,
            this.btnSelectAllUp,
            this.brSbItmSelect,
            this.btnAutoAnalyze,
            this.btnAbort,
            this.btnAddToSQLTranslator});
            this.barScenarioExploer.MaxItemId = 47;
            // 
            // imgIcon
            // 
            this.imgIcon.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgIcon.ImageStream")));
            this.imgIcon.Images.SetKeyName(19, "test.png");
            this.imgIcon.Images.SetKeyName(20, "talnera_AutoAnalyzeSQL.png");
            this.imgIcon.Images.SetKeyName(21, "talnera_Abort.png");
            this.imgIcon.Images.SetKeyName(22, "talnera_Translate.png");
            // 
            // barDisplayStyle
            // 
            this.barDisplayStyle.Id = 21;
            this.barDisplayStyle.Name = "barDisplayStyle";
            resources.ApplyResources(this.barDisplayStyle, "barDisplayStyle");
            // 
            // barBtnUnfreeze
            // 
            this.barBtnUnfreeze.Id = 38;
            this.barBtnUnfreeze.ImageIndex = 18;
            this.barBtnUnfreeze.Name = "barBtnUnfreeze";
            resources.ApplyResources(this.barBtnUnfreeze, "barBtnUnfreeze");
            this.barBtnUnfreeze.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUnfreeze_ItemClick);
            // 
            // btnAutoAnalyze
            // 
            this.btnAutoAnalyze.Id = 44;
            this.btnAutoAnalyze.ImageIndex = 20;
            this.btnAutoAnalyze.Name = "btnAutoAnalyze";
            resources.ApplyResources(this.btnAutoAnalyze, "btnAutoAnalyze");
            // 
            // btnAbort
            // 
            this.btnAbort.Id = 45;
            this.btnAbort.ImageIndex = 21;
            this.btnAbort.Name = "btnAbort";
            resources.ApplyResources(this.btnAbort, "btnAbort");
            // 
            // iglSQLIcon
            // 
            this.iglSQLIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglSQLIcon.ImageStream")));
            this.iglSQLIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.iglSQLIcon.Images.SetKeyName(0, "talnera_note_grey.png");
            this.iglSQLIcon.Images.SetKeyName(1, "talnera_Alternatives.png");
            this.iglSQLIcon.Images.SetKeyName(2, "talnera_index.png");
            this.iglSQLIcon.Images.SetKeyName(3, "talnera_UserDefine.png");
            this.iglSQLIcon.Images.SetKeyName(4, "talnera_SQLClassificationSimple.png");
            this.iglSQLIcon.Images.SetKeyName(5, "talnera_SQLClassificationComplex.png");
            this.iglSQLIcon.Images.SetKeyName(6, "talnera_SQLClassificationProblematic.png");
            this.iglSQLIcon.Images.SetKeyName(7, "talnera_SQLClassificationInvalid.png");
            // 
            // pceSQLList
            // 
            resources.ApplyResources(this.pceSQLList, "pceSQLList");
            this.pceSQLList.Name = "pceSQLList";
            this.pceSQLList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("pceSQLList.Properties.Buttons"))))});
            this.pceSQLList.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.pceSQLList.Properties.UsePopupControlMinSize = true;
            // 
            // popCompareScenario
            // 
            this.popCompareScenario.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFreeze),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUnfreeze)});
            this.popCompareScenario.Manager = this.barScenarioExploer;
            this.popCompareScenario.Name = "popCompareScenario";
            // 
            // ucScenarioExplorerGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ppcSQLList);
            this.Controls.Add(this.pceSQLList);
            this.Controls.Add(this.pccExecutionInfo);
            this.Controls.Add(this.grdScenarioExplorer);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucScenarioExplorerGrid";
            this.Load += new System.EventHandler(this.ucScenarioExplorerGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdScenarioExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewScenarioExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditCTR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_Note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Remarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit_Description)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_SmartScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_BloomFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_OffloadAndBloomFilterCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditCTRAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditCTRDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccExecutionInfo)).EndInit();
            this.pccExecutionInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbcComparisonList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppcSQLList)).EndInit();
            this.ppcSQLList.ResumeLayout(false);
            this.ppcSQLList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memSQLExplain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsScenarioExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblCompareList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popScenarioExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barScenarioExploer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceSQLList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popCompareScenario)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
