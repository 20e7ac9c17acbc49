/*
 * A DevExpress WinForms user control that shows schema details for the database objects tied to a
 * statement. It has summary grids of table and materialized view statistics, plus detail pages for
 * a table, view, materialized view or synonym picked in a popup tree. Schema data arrives as XML
 * through DescDetailXML. It is parsed into CurrentSourceList straight away when the control is
 * visible; otherwise it is held in FPendingDescDetailXML until the VisibleChanged handler parses
 * it. Clear resets the views to an empty summary state, while ClearAllDataWhenConnectionChanged
 * drops saved data and grid columns and then calls AutoRefreshData to rebuild columns and fetch
 * statistics again. Each change to a non-empty ConnectionProfile creates a new
 * TScanDBAccessHelper, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Drawing;
using System.Xml.XPath;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraPrinting;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.SQLWorkload;
using System.Drawing.Printing;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSchemaInfo : AsyncOnSizeChangedBaseXtraUserControl
    {
        private const string C_OBJECT_TYPE = "Object_Type";
        private const string C_OBJECT_NAME = "OBJECT_NAME";
        private const string C_DB_LINK = "DB_LINK";
        private const string C_OWNER = "OWNER";

        private const string C_VIEW = "VIEW";
        private const string C_TABLE = "TABLE";
        private const string C_SYNONYM = "SYNONYM";
        private const string C_MATERIALIZED_VIEW = "MATERIALIZED VIEW";

        private const string C_TABLE_NAME = "TABLE_NAME";
        private const string C_INDEX_NAME = "INDEX_NAME";
        private const string C_TABLESPACE_NAME = "TABLESPACE_NAME";

        /// <summary>
        /// Composite format that joins two values with a dot; for example, the arguments "A" and
        /// "B" give "A.B".
        /// </summary>
        private const string C_SYNOYM_DISPLAY_NAME = "{0}.{1}";

        #region "Images List"
        /// <summary>
        /// Indexes into imgSchemaTypeList. Clear uses C_ICON_SUMMARY for both the head button and
        /// the hyperlink image, so the summary image must stay at position 0 of that collection.
        /// </summary>
        private const int C_ICON_SUMMARY = 0;
        private const int C_ICON_TABLE = 1;
        private const int C_ICON_VIEW = 2;
        private const int C_ICON_MATERIALIZEDVIEW = 3;
        private const int C_ICON_SYNONYM = 4;
        #endregion

        #region "Table Statistic"
        public const string C_Num_Rows = "Num_Rows";
        public const string C_Blocks = "Blocks";
        public const string C_Avg_Row_Len = "Avg_Row_Len";
        public const string C_Table_Type = "Table_Type";
        public const string C_Last_Analyzed = "Last_Analyzed";
        #endregion

        #region "Materialized View Statistic"
        public const string C_Last_Refresh = "Last_Refresh";
        public const string C_Refresh_Mode = "Refresh_Mode";
        public const string C_Type = "Type";
        public const string C_Refresh_Method = "Refresh_Method";
        public const string C_Query = "Query";
        #endregion

        #region "Layout Files"
        private const string TablesGrid = "TablesGrid.xml";
        private const string MViewsGrid = "MViewsGrid.xml";
        private const string IndexesGrid = "IndexesGrid.xml";
        private const string ColumnsGrid = "ColumnsGrid.xml";
        private const string TreeTables = "TreeTables.xml";
        private const string SummaryPagelayout = "SummaryPagelayout.xml";
        private const string ViewlayPageout = "ViewlayPageout.xml";
        #endregion

        private TOracleCommon.Layouts FCurrentModule;
        private TOracleCommon.TLayoutsSubName FCurrentSubModule;

        #region "Events"
        public event delegate_CheckAndGetConnection OnCheckAndGetConnection;
        #endregion

        #region "Variables"
        private TScanDBAccessHelper FDBAccessHelper;
        private string FConnectionProfile;
        /// <summary>
        /// Node collection behind the popup tree. It can still be null before data is loaded, which
        /// is why Clear checks it before emptying it.
        /// </summary>
        private DataNodes<TSchemaType, TSQLRelatedDBObjectSchemaInfo> nodes;
        private Scenario FCurrentScenario;
        private BindingList<TTableStatistic> FTableStats;
        private BindingList<TMaterializedViewStatistic> FMViewStats;

        /// <summary>
        /// Paired show and sort column lists for the indexes, tables, column-info and materialized
        /// view grids. The constructor creates each of them empty, and nothing here sets them back
        /// to null.
        /// </summary>
        private BindingList<GridColumn> ShowIndexesColumns;
        private BindingList<GridColumn> SortIndexesColumns;
        private BindingList<GridColumn> ShowTablesStatsColumns;
        private BindingList<GridColumn> SortTablesStatsColumns;
        private BindingList<GridColumn> ShowColInfoColumns;
        private BindingList<GridColumn> SortColInfoColumns;
        private BindingList<GridColumn> ShowMVStatsColumns;
        private BindingList<GridColumn> SortMVStatsColumns;

        /// <summary>
        /// Read through CurrentSourceList. That property's setter never assigns this field itself;
        /// it hands the value to SetDataSource on the UI thread.
        /// </summary>
        private TSQLRelatedDBObjectSchemaInfoList FCurrentSourceList;
        /// <summary>
        /// Created on first read of SavedList. SetSavedList may replace it, even with null, and the
        /// next SavedList read then creates a new empty list.
        /// </summary>
        private List<TSQLRelatedDBObjectSchemaInfo> FSavedList;
        private DataTable FStatisticStruct;

        private DataTable FTableStatistic;
        private DataTable FMVTableStatistic;
        /// <summary>
        /// Set by ShowDescribeInfo and reset to false by Clear; exposed read-only through HasInfo.
        /// </summary>
        private bool FHasInfo = false;
        private bool FIsValidConnection = false;

        private string FRtfStatisticText;

        /// <summary>
        /// Names of objects reported as not found. AutoRefreshData cuts everything from the last
        /// comma onward before showing the text, and both Clear and
        /// ClearAllDataWhenConnectionChanged reset it to empty.
        /// </summary>
        private string FNotexistObjs;
        #endregion

        #region "Controls"
        private IContainer components;
        private PanelControl pnlTop;
        private PanelControl pnlFill;
        private XtraTabControl tabMain;
        private XtraTabPage pageSummary;
        private XtraTabPage pageSchemaInfoDetails;
        private PanelControl pnlViewFill;
        private GridColumn grdcolColumnName;
        private GridColumn grdcolType;
        private GridColumn grdcolUserType;
        private GridColumn grdcolKey;
        private GridColumn grdcolNotNull;
        private GridColumn grdcolDefault;
        private GridColumn grdcolRule;
        private GridColumn grdcolClustered;
        private GridColumn grdcolUnique;
        private GridColumn grdcolPadIndex;
        private GridColumn grdcolFillFactor;
        private GridColumn grdcolIgnoreDuplicateKeys;
        private GridColumn grdcolStatisitcsNorecompute;
        private GridColumn grdcolDisallowPageLocks;
        private GridColumn grdcolDisallowRowLocks;
        private GridColumn grdcolFilegroup;
        private DevExpressGridControl grdIndexes;
        private DevExpressGridView gridViewIndexes;
        private GridColumn grdIndexName;
        private GridColumn grdColunmNames;
        private GridColumn grdIndexType;
        private GridColumn grdDistinctKeys;
        private GridColumn grdSelectivity;
        private GridColumn grdCardinality;
        private ImageCollection imgSchemaTypeList;
        private DevExpressTreeList trvTables;
        private TreeListColumn trvColTableName;
        private TreeListColumn trvColTableType;
        private XtraTabControl tabControlColumnOrMVQuery;
        private XtraTabPage tabColumnsPage;
        private XtraTabPage tabQueryPage;
        private DevExpressGridControl grdColumns;
        private DevExpressGridView gridViewColumns;
        private GridColumn grdColumnName;
        private GridColumn grdColumnIndexParticipation;
        private GridColumn grdDatatype;
        private GridColumn grdDistinctValues;
        private GridColumn grdColumnSelectivity;
        private SQLTextEditorCtrl sqlEditor;
        private SQLTextEditorCtrl SQLEditViewQuery;
        private DevExpressHyperLinkEdit hypMarterializedView;
        private PanelControl panView;
        private LabelControl labView;
        private DevExpressGridControl grdTables;
        private DevExpressGridView grdViewTables;
        private TreeListColumn trvColData;
        private LabelControl labStatistic;
        private LabelControl labSummary;
        private PanelControl panTree;
        private PanelControl panGridTable;
        private DevExpressRichTextEdit lblStats;
        private ucPopupTreeEdit ucPopupTreeEdit1;
        private PanelControl panel1;
        private LabelControl labMVTitle;
        private PanelControl panEmpty;
        private PanelControl panOwner;
        private LabelControl labSynTitle;
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl labSynObjType;
        private LabelControl labSynDBLink;
        private LabelControl labSynObjName;
        private LabelControl labSynOwnerValue;
        private LabelControl labSynOwner;
        private LabelControl LabSynObjNameValue;
        private LabelControl labSynDBLinkValue;
        private LabelControl labSynObjTypeValue;
        private PanelControl panSynonym;
        private PanelControl pnlViewTop;
        private PanelControl panTopStats;
        private DevExpressGridControl grdMViews;
        private DevExpressGridView grdViewMViews;
        private SplitContainerControl splitContainerControl1;
        private SimpleLine simpleLine1;
        private SimpleLine simpleLine2;
        private SimpleLine simpleLine3;
        private SimpleLine simpleLine4;
        private SimpleLine simpleLine5;
        private SimpleLine simpleLine6;
        private SimpleLine simpleLine7;
        private SimpleLine simpleLine8;
        private SimpleLine simpleLine9;
        private SimpleLine simpleLine10;
        private PopupMenu popAnalyzeTable;
        private LabelControl labNoSchemaInfoContent;
        private DevExpressHyperLinkEdit hypConnection;
        private PanelControl pnlDescribe;
        private BarManager barMag;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private GroupControl grpBar;
        private BarButtonItem btnAnalyzeTable;
        private BarButtonItem btnAnalyzeAllTable;
        private SplitContainerControl splitContainerControlOuter;
        private SplitContainerControl splitContainerControlInner;
        private XtraTabControl tabControlVQueryOrSynonymDetail;
        private XtraTabPage tabViewQuery;
        private XtraTabPage tabSynonymDetail;
        private BarManager barManagerGrids;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private PopupMenu popupMenuGrids;
        private BarDockControl barDockControl7;
        private BarDockControl barDockControl8;
        private BarDockControl barDockControl6;
        private BarDockControl barDockControl5;
        private BarManager barManagerTreeList;
        private PopupMenu popupMenuTreeList;
        private SplitContainerControl splitContainerControl2;
        private DropDownButton btnAnalyze;
        private TableLayoutPanel tableLayoutPanel2;
        private BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnRetrieveAll;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnReorganize;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private LabelControl labNoSchemaInfoTitle;
        #endregion

        #region "Property"
        /// <summary>
        /// The setter picks the colour before setting the text. The exact summary-details resource
        /// string is drawn in black, and any other text, such as a not-found message, is drawn in
        /// red.
        /// </summary>
        public string labStatisticText
        {
            get
            {
                return labStatistic.Text;
            }
            set
            {
                if (rcTuningLab.SchemaInfo_SummaryDetails.Equals(value))
                {
                    labStatistic.ForeColor = Color.Black;
                }
                else
                {
                    labStatistic.ForeColor = Color.Red;
                }
                labStatistic.Text = value;
            }
        }

        /// <summary>
        /// No field backs this property; reads and writes go straight to the RTF of the rich text
        /// editor lblStats.
        /// </summary>
        [DefaultValue("")]
        public string RtfStatisticText
        {
            get
            {
                return lblStats.Rtf;
            }
            set
            {
                lblStats.Rtf = value;
            }
        }

        /// <summary>
        /// Starts at -1 to match the DefaultValue attribute below, so the designer treats -1 as the
        /// default and does not serialize it.
        /// </summary>
        private int FSelectNodeID = -1;

        [Browsable(false)]
        [DefaultValue(-1)]
        public int SelectNodeID
        {
            get
            {
                return FSelectNodeID;
            }
            set
            {
                FSelectNodeID = value;
            }
        }

        /// <summary>
        /// The setter acts only when the value changes. A non-empty new profile builds a fresh
        /// TScanDBAccessHelper and clears the grid column lists. Null or empty is just stored, and
        /// FDBAccessHelper is left as it was.
        /// </summary>
        public string ConnectionProfile
        {
            get { return FConnectionProfile; }
            set
            {
                if (FConnectionProfile != value)
                {
                    FConnectionProfile = value;
                    if (!string.IsNullOrEmpty(value))
                    {
                        FDBAccessHelper = new TScanDBAccessHelper(value);
                        ClearGridColumn();
                    }
                }
            }
        }

        public bool IsValidConnecton
        {
            get { return FIsValidConnection; }
            set { FIsValidConnection = value; }
        }

        public bool HasInfo
        {
            get { return FHasInfo; }
        }

        public TScanDBAccessHelper DBAccessHelper
        {
            get
            {
                return FDBAccessHelper;
            }
        }

        private string FDescDetailXML;

        /// <summary>
        /// The setter ignores null and a value equal to the current one. Empty text runs Clear,
        /// which also sets FDescDetailXML to empty. Non-empty text is parsed at once when the
        /// control is visible, or parked in FPendingDescDetailXML for ucSchemaInfo_VisibleChanged.
        /// In both cases the field records the text, so setting the same XML again does nothing.
        /// </summary>
        public string DescDetailXML
        {
            get { return FDescDetailXML; }
            set
            {
                if (value != null && value != FDescDetailXML)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (Visible)
                        {
                            CurrentSourceList = ParseDescDetailXML(value);
                        }
                        else
                        {
                            FPendingDescDetailXML = value;
                        }
                        FDescDetailXML = value;
                    }
                    else
                    {
                        this.Clear();
                    }
                }
            }
        }

        private string FPendingDescDetailXML;
        /// <summary>
        /// Write-only from outside. Clear and ClearAllDataWhenConnectionChanged set it to empty
        /// rather than null, and ucSchemaInfo_VisibleChanged treats null and empty the same way.
        /// </summary>
        public string PendingDescDetailXML
        {
            set { FPendingDescDetailXML = value; }
        }

        /// <summary>
        /// The setter calls SetDataSource through Control.Invoke, which runs it on the UI thread
        /// and waits for it to finish. Before the window handle exists, the assigned value is not
        /// applied at all.
        /// </summary>
        public TSQLRelatedDBObjectSchemaInfoList CurrentSourceList
        {
            get
            {
                return FCurrentSourceList;
            }
            set
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new delegate_SetDataSource(SetDataSource), value);
                }
            }
        }

        public List<TSQLRelatedDBObjectSchemaInfo> SavedList
        {
            get
            {
                if (FSavedList == null)
                {
                    FSavedList = new List<TSQLRelatedDBObjectSchemaInfo>();
                }
                return FSavedList;
            }
        }

        /// <summary>
        /// Swaps in the caller's list object itself. Later Clear calls made through SavedList then
        /// empty that same list.
        /// </summary>
        public void SetSavedList(List<TSQLRelatedDBObjectSchemaInfo> aValue)
        {
            FSavedList = aValue;
        }

        public DataTable StatisticStruct
        {
            get
            {
                return FStatisticStruct;
            }
            set
            {
                FStatisticStruct = value;
            }
        }

        public Scenario CurrentScenario
        {
            get
            {
                return FCurrentScenario;
            }
            set
            {
                FCurrentScenario = value;
            }
        }
        #endregion

        #region "Constructor and Destructor"
        /// <summary>
        /// Builds the designer controls first, because everything after this line touches
        /// ucPopupTreeEdit1, the grids and the popup menus that InitializeComponent creates.
        /// </summary>
        public ucSchemaInfo()
        {
            InitializeComponent();
            ucPopupTreeEdit1.InnerTree.BeforeExpand += new BeforeExpandEventHandler(ucPopupTreeEdit1_InnerTree_BeforeExpand);
            ShowIndexesColumns = new BindingList<GridColumn>();
            SortIndexesColumns = new BindingList<GridColumn>();
            ShowColInfoColumns = new BindingList<GridColumn>();
            SortColInfoColumns = new BindingList<GridColumn>();
            ShowTablesStatsColumns = new BindingList<GridColumn>();
            SortTablesStatsColumns = new BindingList<GridColumn>();
            ShowMVStatsColumns = new BindingList<GridColumn>();
            SortMVStatsColumns = new BindingList<GridColumn>();

            // The tree, the four grid views and the control itself are registered for schema-info
            // font changes. Font updates for the popup tree edit arrive through UseCustomFont
            // below.
            CustomFontUtil.Subscribe(CustomFontUserType.SchemaInfo, trvTables);
            CustomFontUtil.Subscribe(CustomFontUserType.SchemaInfo, grdViewTables);
            CustomFontUtil.Subscribe(CustomFontUserType.SchemaInfo, grdViewMViews);
            CustomFontUtil.Subscribe(CustomFontUserType.SchemaInfo, gridViewColumns);
            CustomFontUtil.Subscribe(CustomFontUserType.SchemaInfo, gridViewIndexes);
            CustomFontUtil.Subscribe(CustomFontUserType.SchemaInfo, this);

            // Attaches the shared grid and tree context menus, then loads the analyze popup with
            // its two buttons, single table first and all tables second.
            TCommonPopupActions.GridView.AttachMenu(barManagerGrids, popupMenuGrids, grdViewTables);
            TCommonPopupActions.TreeList.AttachMenu(barManagerTreeList, popupMenuTreeList, trvTables);
            popAnalyzeTable.ItemLinks.Add(btnAnalyzeTable);
            popAnalyzeTable.ItemLinks.Add(btnAnalyzeAllTable);
        }

        /// <summary>
        /// Runs the default setup and adds the VisibleChanged handler, so XML that was set while
        /// the control was hidden is parsed once it is shown.
        /// </summary>
        public ucSchemaInfo(string aConnStr) : this()
        {
            this.VisibleChanged += ucSchemaInfo_VisibleChanged;
        }

        /// <summary>
        /// The font unsubscription runs on every call. The database helper is disposed and set to
        /// null only when disposing is true and components exist.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CustomFontUtil.Unsubscribe(this);
            if (disposing && (components != null))
            {
                components.Dispose();
                if (FDBAccessHelper != null)
                {
                    FDBAccessHelper.Dispose();
                    FDBAccessHelper = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        
        /// <summary>
        /// The font goes to the popup tree edit first. The top panel height is read from the inner
        /// hyperlink only after that, so it matches the height produced by the new font.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            ucPopupTreeEdit1.UseCustomFont(type, font);
            pnlTop.Height = ucPopupTreeEdit1.InnerHyperLinkEdit.Height;
        }

        /// <summary>
        /// When the control becomes visible and XML is pending, the pending field is emptied before
        /// parsing so a later event cannot parse it again. The old source items are disposed, the
        /// new list is parsed and set, and the text is recorded. The local variable shadows the
        /// DescDetailXML property, so the final line writes the field directly and never goes
        /// through the property setter.
        /// </summary>
        internal void ucSchemaInfo_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (FPendingDescDetailXML != null && FPendingDescDetailXML != string.Empty)
                {
                    string DescDetailXML = FPendingDescDetailXML;
                    FPendingDescDetailXML = string.Empty;
                    DisposeCurrentSourceList();
                    CurrentSourceList = ParseDescDetailXML(DescDetailXML);
                    FDescDetailXML = DescDetailXML;
                }
            }
        }

        #region Parsing
        public void UpdateUIComponent(TuningSession aSession)
        { }

        /// <summary>
        /// Suspends layout and opens update batches on the tree and the tables and materialized
        /// view grids. It then resets state, data sources, grid columns, statistics, synonym labels
        /// and SQL editors. The batches are closed in reverse order before layout resumes and is
        /// forced on baseTableLayoutPanel1.
        /// </summary>
        public void Clear()
        {
            TCommon.SuspendLayoutCascade(this);
            this.trvTables.BeginUpdate();
            grdTables.BeginUpdate();
            grdMViews.BeginUpdate();
            FHasInfo = false;
            FDescDetailXML = string.Empty;
            // nodes may still be null before any data has been loaded.
            if (nodes != null) nodes.Clear();
            ucPopupTreeEdit1.Clear();
            grdTables.DataSource = null;
            grdMViews.DataSource = null;
            grdIndexes.DataSource = null;
            grdColumns.DataSource = null;
            grdViewTables.Columns.Clear();
            grdViewMViews.Columns.Clear();
            gridViewIndexes.Columns.Clear();
            gridViewColumns.Columns.Clear();
            if (FMVTableStatistic != null) FMVTableStatistic.Clear();
            if (FTableStatistic != null) FTableStatistic.Clear();
            // Returns to the first tab page, which holds the summary.
            tabMain.SelectedTabPageIndex = 0;
            lblStats.Text = "";
            if (FTableStats != null) FTableStats.Clear();
            if (FMViewStats != null) FMViewStats.Clear();
            if (trvTables != null)
            {
                trvTables.ClearNodes();
            }
            labSynOwnerValue.Text = "";
            LabSynObjNameValue.Text = "";
            labSynDBLinkValue.Text = "";
            labSynObjTypeValue.Text = "";

            SQLEditViewQuery.SQLText = "";
            sqlEditor.SQLText = "";

            // Shows only the first panel of the split container.
            splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
            ucPopupTreeEdit1.ShowHead = true;
            // The popup tree header goes back to the summary caption and icon, the same state that
            // is shown before any object is selected.
            ucPopupTreeEdit1.HeadButtons[0].Caption = rcQueueUI.Summary;
            ucPopupTreeEdit1.HeadButtons[0].Image = imgSchemaTypeList.Images[C_ICON_SUMMARY];

            ucPopupTreeEdit1.InnerHyperLinkEdit.Text = rcQueueUI.Summary;
            ucPopupTreeEdit1.InnerHyperLinkEdit.Properties.Image = imgSchemaTypeList.Images[C_ICON_SUMMARY];
            // Stops the user typing into the hyperlink so it acts only as a selector.
            ucPopupTreeEdit1.InnerHyperLinkEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // Both action buttons stay disabled until something enables them again.
            btnReorganize.Enabled = false;
            btnAnalyze.Enabled = false;

            FNotexistObjs = "";

            PendingDescDetailXML = string.Empty;
            grdMViews.EndUpdate();
            grdTables.EndUpdate();
            this.trvTables.EndUpdate();
            TCommon.ResumeLayoutCascade(this);
            TCommon.ForcePerformLayout(baseTableLayoutPanel1);
        }

        /// <summary>
        /// Unlike Clear, this keeps the popup tree, the nodes and FDescDetailXML. It removes
        /// StatisticStruct's columns and rows, both grid column lists, the missing-object text and
        /// the detail views, and then AutoRefreshData reloads data for the current source list.
        /// </summary>
        public void ClearAllDataWhenConnectionChanged()
        {
            SavedList.Clear();
            if (this.StatisticStruct != null)
            {
                StatisticStruct.Columns.Clear();
                StatisticStruct.Clear();
            }
            grdTables.DataSource = null;
            grdMViews.DataSource = null;
            grdIndexes.DataSource = null;
            grdColumns.DataSource = null;
            grdViewTables.Columns.Clear();
            grdViewMViews.Columns.Clear();
            gridViewIndexes.Columns.Clear();
            gridViewColumns.Columns.Clear();
            ClearGridColumn();
            FNotexistObjs = "";
            lblStats.Text = "";
            if (FTableStats != null) FTableStats.Clear();
            if (FMViewStats != null) FMViewStats.Clear();

            labSynOwnerValue.Text = "";
            LabSynObjNameValue.Text = "";
            labSynDBLinkValue.Text = "";
            labSynObjTypeValue.Text = "";
            SQLEditViewQuery.SQLText = "";
            sqlEditor.SQLText = "";
            PendingDescDetailXML = string.Empty;
            AutoRefreshData();
        }

        /// <summary>
        /// Does nothing without a source list. For each item, existing table statistics are set to
        /// null and false is passed to GetTableStatisticInfo; an item without statistics is passed
        /// true instead. After that, any missing objects are shown in red, and the node selected in
        /// the popup tree has its cached details reset and reloaded.
        /// </summary>
        public void AutoRefreshData()
        {
            if (CurrentSourceList == null) return;
            InitGridColumns();

            for (int i = 0; i < CurrentSourceList.Count; i++)
            {
                if (CurrentSourceList[i].TabTableStatistic != null)
                {
                    CurrentSourceList[i].TabTableStatistic = null;
                    GetTableStatisticInfo(CurrentSourceList[i], false);
                }
                else
                {
                    GetTableStatisticInfo(CurrentSourceList[i], true);
                }
            }
            if (!string.IsNullOrEmpty(FNotexistObjs))
            {
                // Worked case: for "A,B," the last comma is at index 3, and Remove(3) leaves
                // "A,B". A value with no comma is left whole.
                int pos = FNotexistObjs.LastIndexOf(",");
                if (pos >= 0) FNotexistObjs = FNotexistObjs.Remove(pos);
                labStatistic.ForeColor = Color.Red;
                // The same red text that labStatisticText's setter would give for a non-summary
                // value, set directly on the label here.
                labStatistic.Text = string.Format(rcQueueUI.FormatStr_Statistic_Text, rcTuningLab.SchemaInfo_SummaryDetails, rcTuningLab.SchemaInfo_ObjectNotExist, FNotexistObjs);
            }
            // If the edit value is null or not a DataNode, the detail reload is skipped.
            if (ucPopupTreeEdit1.EditValue == null) return;
            DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> tempNode = ucPopupTreeEdit1.EditValue as DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo>;
            if (tempNode != null)
            {
                // Every cached piece of the selected node is reset, namely dependencies, column
                // and index flags, both statistics tables and the script, so GetTableInfo fetches
                // all of them again.
                tempNode.Data.Dependence.Clear();
                tempNode.Data.IsUpdatedColumns = false;
                tempNode.Data.IsUpdatedIndexes = false;
                tempNode.Data.TabTableStatistic = null;
                tempNode.Data.TabMVStatistic = null;
                tempNode.Data.Script = string.Empty;
                GetTableInfo(tempNode);
            }
        }

        /// <summary>
        /// Disposes each item but leaves the list assigned to FCurrentSourceList.
        /// ucSchemaInfo_VisibleChanged replaces the list right after calling this.
        /// </summary>
        private void DisposeCurrentSourceList()
        {
            if (CurrentSourceList != null)
            {
                for (int i = 0; i < CurrentSourceList.Count; i++)
                {
                    // NOTE:  If at any point the current source list is disposed,
                    // you must perform Parse before accessing it again.
                    CurrentSourceList[i].Dispose();
                }
            }
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Swaps between the describe panel and the top and fill panels according to aHasInfo, and
        /// fills the two message labels. The connect link is shown, captioned and the describe
        /// panel focused only when the title equals the not-connected text; otherwise the link is
        /// hidden. This means the link's final visibility depends on the title, not on aHasInfo.
        /// </summary>
        public void ShowDescribeInfo(bool aHasInfo, string aNoInfoTitle, string aNoInfoContent)
        {
            FHasInfo = aHasInfo;
            pnlDescribe.Visible = hypConnection.Visible = !aHasInfo;
            pnlTop.Visible = pnlFill.Visible = aHasInfo;
            labNoSchemaInfoTitle.Text = aNoInfoTitle;
            labNoSchemaInfoContent.Text = aNoInfoContent;
            if (aNoInfoTitle == rcTuningLab.Schema_NotConnectedDesc)
            {
                hypConnection.Visible = true;
                hypConnection.Text = rcTuningLab.Schema_ConnectLink;
                pnlDescribe.Focus();
            }
            else
            {
                hypConnection.Visible = false;
            }
        }
        #endregion
    }
}
