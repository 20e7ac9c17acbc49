namespace Quest.Tuning.Oracle.Queue
{
    partial class ucSchemaInfo
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSchemaInfo));
            this.imgSchemaTypeList = new DevExpress.Utils.ImageCollection(this.components);
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.ucPopupTreeEdit1 = new Quest.Tuning.Common.ucPopupTreeEdit();
            this.pnlFill = new DevExpress.XtraEditors.PanelControl();
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.pageSummary = new DevExpress.XtraTab.XtraTabPage();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labStatistic = new DevExpress.XtraEditors.LabelControl();
            this.btnRetrieveAll = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnAnalyze = new DevExpress.XtraEditors.DropDownButton();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.trvTables = new Quest.Tuning.Common.DevExpressTreeList();
            this.trvColTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.trvColTableType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdTables = new Quest.Tuning.Common.DevExpressGridControl();
            this.grdViewTables = new Quest.Tuning.Common.DevExpressGridView();
            this.grdMViews = new Quest.Tuning.Common.DevExpressGridControl();
            this.grdViewMViews = new Quest.Tuning.Common.DevExpressGridView();
            this.pageSchemaInfoDetails = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControlInner = new DevExpress.XtraEditors.SplitContainerControl();
            this.panTopStats = new DevExpress.XtraEditors.PanelControl();
            this.lblStats = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.hypMarterializedView = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.btnReorganize = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.splitContainerControlOuter = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdIndexes = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridViewIndexes = new Quest.Tuning.Common.DevExpressGridView();
            this.tabControlColumnOrMVQuery = new DevExpress.XtraTab.XtraTabControl();
            this.tabColumnsPage = new DevExpress.XtraTab.XtraTabPage();
            this.grdColumns = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridViewColumns = new Quest.Tuning.Common.DevExpressGridView();
            this.tabQueryPage = new DevExpress.XtraTab.XtraTabPage();
            this.sqlEditor = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.tabControlVQueryOrSynonymDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tabViewQuery = new DevExpress.XtraTab.XtraTabPage();
            this.SQLEditViewQuery = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.tabSynonymDetail = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labSynOwner = new DevExpress.XtraEditors.LabelControl();
            this.labSynOwnerValue = new DevExpress.XtraEditors.LabelControl();
            this.labSynObjName = new DevExpress.XtraEditors.LabelControl();
            this.LabSynObjNameValue = new DevExpress.XtraEditors.LabelControl();
            this.labSynDBLink = new DevExpress.XtraEditors.LabelControl();
            this.labSynDBLinkValue = new DevExpress.XtraEditors.LabelControl();
            this.labSynObjType = new DevExpress.XtraEditors.LabelControl();
            this.labSynObjTypeValue = new DevExpress.XtraEditors.LabelControl();
            this.pnlDescribe = new DevExpress.XtraEditors.PanelControl();
            this.hypConnection = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.labNoSchemaInfoContent = new DevExpress.XtraEditors.LabelControl();
            this.labNoSchemaInfoTitle = new DevExpress.XtraEditors.LabelControl();
            this.barMag = new DevExpress.XtraBars.BarManager(this.components);
            this.btnAnalyzeTable = new DevExpress.XtraBars.BarButtonItem();
            this.btnAnalyzeAllTable = new DevExpress.XtraBars.BarButtonItem();
            this.popAnalyzeTable = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManagerGrids = new DevExpress.XtraBars.BarManager(this.components);
            this.popupMenuGrids = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManagerTreeList = new DevExpress.XtraBars.BarManager(this.components);
            this.popupMenuTreeList = new DevExpress.XtraBars.PopupMenu(this.components);
            this.SuspendLayout();
            // 
            // imgSchemaTypeList: Summary, Table, View, Materialized view, Synonym (the C_ICON_ order), then the action images
            // 
            this.imgSchemaTypeList.AddImage((System.Drawing.Image)resources.GetObject("imgSchemaTypeList.Summary"), "Summary");
            this.imgSchemaTypeList.AddImage((System.Drawing.Image)resources.GetObject("imgSchemaTypeList.Table"), "Table");
            this.imgSchemaTypeList.AddImage((System.Drawing.Image)resources.GetObject("imgSchemaTypeList.View"), "View");
            this.imgSchemaTypeList.AddImage((System.Drawing.Image)resources.GetObject("imgSchemaTypeList.MaterializedView"), "MaterializedView");
            this.imgSchemaTypeList.AddImage((System.Drawing.Image)resources.GetObject("imgSchemaTypeList.Synonym"), "Synonym");
            this.imgSchemaTypeList.AddImage((System.Drawing.Image)resources.GetObject("imgSchemaTypeList.AnalyzeAllTables"), "AnalyzeAllTables");
            this.imgSchemaTypeList.AddImage((System.Drawing.Image)resources.GetObject("imgSchemaTypeList.RetrieveAll"), "RetrieveAll");
            this.imgSchemaTypeList.AddImage((System.Drawing.Image)resources.GetObject("imgSchemaTypeList.Reorganize"), "Reorganize");
            this.imgSchemaTypeList.AddImage((System.Drawing.Image)resources.GetObject("imgSchemaTypeList.AnalyzeTable"), "AnalyzeTable");
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTop.Controls.Add(this.ucPopupTreeEdit1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(600, 22);
            // 
            // ucPopupTreeEdit1
            // 
            this.ucPopupTreeEdit1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPopupTreeEdit1.HeadButtons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Summary")});
            this.ucPopupTreeEdit1.InnerTree.StateImageList = this.imgSchemaTypeList;
            this.ucPopupTreeEdit1.Name = "ucPopupTreeEdit1";
            this.ucPopupTreeEdit1.Size = new System.Drawing.Size(600, 22);
            this.ucPopupTreeEdit1.GetStateImage += new Quest.Tuning.Common.GetTreeStateImageEventHandler(this.ucPopupTreeEdit1_GetStateImage);
            // 
            // pnlFill
            // 
            this.pnlFill.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlFill.Controls.Add(this.tabMain);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Name = "pnlFill";
            // 
            // tabMain
            // 
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.pageSummary, this.pageSchemaInfoDetails });
            // 
            // pageSummary
            // 
            this.pageSummary.Controls.Add(this.baseTableLayoutPanel1);
            this.pageSummary.Name = "pageSummary";
            this.pageSummary.Text = "Summary";
            // 
            // baseTableLayoutPanel1
            // 
            this.baseTableLayoutPanel1.ColumnCount = 1;
            this.baseTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel1.Controls.Add(this.panelControl1, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.splitContainerControl2, 0, 1);
            this.baseTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.baseTableLayoutPanel1.RowCount = 2;
            this.baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labStatistic);
            this.panelControl1.Controls.Add(this.btnRetrieveAll);
            this.panelControl1.Controls.Add(this.btnAnalyze);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            // 
            // labStatistic
            // 
            this.labStatistic.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labStatistic.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labStatistic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labStatistic.Name = "labStatistic";
            this.labStatistic.Text = "Summary Details";
            // 
            // btnRetrieveAll
            // 
            this.btnRetrieveAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRetrieveAll.ImageList = this.imgSchemaTypeList;
            this.btnRetrieveAll.ImageIndex = 6;
            this.btnRetrieveAll.Name = "btnRetrieveAll";
            this.btnRetrieveAll.Size = new System.Drawing.Size(100, 30);
            this.btnRetrieveAll.Text = "Retrieve All";
            this.btnRetrieveAll.Click += new System.EventHandler(this.btnRetrieveAll_Click);
            // 
            // btnAnalyze
            // 
            this.btnAnalyze.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAnalyze.DropDownControl = this.popAnalyzeTable;
            this.btnAnalyze.Enabled = false;
            this.btnAnalyze.ImageList = this.imgSchemaTypeList;
            this.btnAnalyze.ImageIndex = 5;
            this.btnAnalyze.Name = "btnAnalyze";
            this.btnAnalyze.Size = new System.Drawing.Size(90, 30);
            this.btnAnalyze.Text = "Analyze";
            this.btnAnalyze.Click += new System.EventHandler(this.btnAnalyze_Click);
            this.btnAnalyze.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnAnalyze_KeyDown);
            // 
            // splitContainerControl2: the object tree beside the summary tables
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = true;
            this.splitContainerControl2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.trvTables);
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl1);
            this.splitContainerControl2.SplitterPosition = 220;
            // 
            // trvTables
            // 
            this.trvTables.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.trvColTableName, this.trvColTableType });
            this.trvTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvTables.Name = "trvTables";
            this.trvTables.OptionsBehavior.Editable = false;
            this.trvTables.PopupMenu = this.popupMenuTreeList;
            this.trvTables.StateImageList = this.imgSchemaTypeList;
            this.trvTables.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.ucPopupTreeEdit1_InnerTree_BeforeExpand);
            this.trvTables.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.trvTables_GetStateImage);
            this.trvTables.DoubleClick += new System.EventHandler(this.trvTables_DoubleClick);
            this.trvTables.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvTables_MouseDown);
            // 
            // trvColTableName
            // 
            this.trvColTableName.Caption = "Name";
            this.trvColTableName.FieldName = "Name";
            this.trvColTableName.Name = "trvColTableName";
            this.trvColTableName.Visible = true;
            this.trvColTableName.VisibleIndex = 0;
            this.trvColTableName.Width = 150;
            // 
            // trvColTableType
            // 
            this.trvColTableType.Caption = "Type";
            this.trvColTableType.FieldName = "Type";
            this.trvColTableType.Name = "trvColTableType";
            this.trvColTableType.Visible = true;
            this.trvColTableType.VisibleIndex = 1;
            this.trvColTableType.Width = 70;
            // 
            // splitContainerControl1: the tables' statistics above the materialized views'
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.grdTables);
            this.splitContainerControl1.Panel2.Controls.Add(this.grdMViews);
            this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitContainerControl1.SplitterPosition = 150;
            // 
            // grdTables
            // 
            this.grdTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTables.MainView = this.grdViewTables;
            this.grdTables.Name = "grdTables";
            this.grdTables.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grdViewTables });
            this.grdTables.DataSourceChanged += new System.EventHandler(this.grdTables_DataSourceChanged);
            this.grdTables.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdTables_MouseDown);
            // 
            // grdViewTables
            // 
            this.grdViewTables.GridControl = this.grdTables;
            this.grdViewTables.Name = "grdViewTables";
            this.grdViewTables.OptionsBehavior.Editable = false;
            this.grdViewTables.OptionsView.ColumnAutoWidth = false;
            this.grdViewTables.OptionsView.ShowGroupPanel = false;
            this.grdViewTables.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.grdView_CustomColumnSort);
            this.grdViewTables.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewTables_CustomDrawCell);
            this.grdViewTables.StartSorting += new System.EventHandler(this.grdViewTables_StartSorting);
            this.grdViewTables.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.grdViewTables_DragObjectDrop);
            this.grdViewTables.DataSourceChanged += new System.EventHandler(this.grdViewTables_DataSourceChanged);
            this.grdViewTables.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdViewTables_PopupMenuShowing);
            // 
            // grdMViews
            // 
            this.grdMViews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMViews.MainView = this.grdViewMViews;
            this.grdMViews.Name = "grdMViews";
            this.grdMViews.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grdViewMViews });
            this.grdMViews.DataSourceChanged += new System.EventHandler(this.grdMViews_DataSourceChanged);
            this.grdMViews.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdMViews_MouseDown);
            // 
            // grdViewMViews
            // 
            this.grdViewMViews.GridControl = this.grdMViews;
            this.grdViewMViews.Name = "grdViewMViews";
            this.grdViewMViews.OptionsBehavior.Editable = false;
            this.grdViewMViews.OptionsView.ColumnAutoWidth = false;
            this.grdViewMViews.OptionsView.ShowGroupPanel = false;
            this.grdViewMViews.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.grdView_CustomColumnSort);
            this.grdViewMViews.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewMViews_CustomDrawCell);
            this.grdViewMViews.StartSorting += new System.EventHandler(this.grdViewMViews_StartSorting);
            this.grdViewMViews.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.grdViewMViews_DragObjectDrop);
            this.grdViewMViews.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdViewMViews_PopupMenuShowing);
            // 
            // grdIndexes
            // 
            this.grdIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdIndexes.MainView = this.gridViewIndexes;
            this.grdIndexes.Name = "grdIndexes";
            this.grdIndexes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewIndexes });
            this.grdIndexes.DataSourceChanged += new System.EventHandler(this.grdIndexes_DataSourceChanged);
            this.grdIndexes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdIndexes_MouseDown);
            // 
            // gridViewIndexes
            // 
            this.gridViewIndexes.GridControl = this.grdIndexes;
            this.gridViewIndexes.Name = "gridViewIndexes";
            this.gridViewIndexes.OptionsBehavior.Editable = false;
            this.gridViewIndexes.OptionsView.ColumnAutoWidth = false;
            this.gridViewIndexes.OptionsView.ShowGroupPanel = false;
            this.gridViewIndexes.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.grdView_CustomColumnSort);
            this.gridViewIndexes.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewIndexes_FocusedRowChanged);
            this.gridViewIndexes.StartSorting += new System.EventHandler(this.gridViewIndexes_StartSorting);
            this.gridViewIndexes.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.gridViewIndexes_DragObjectDrop);
            this.gridViewIndexes.DataSourceChanged += new System.EventHandler(this.gridViewIndexes_DataSourceChanged);
            this.gridViewIndexes.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewIndexes_PopupMenuShowing);
            // 
            // grdColumns
            // 
            this.grdColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdColumns.MainView = this.gridViewColumns;
            this.grdColumns.Name = "grdColumns";
            this.grdColumns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewColumns });
            this.grdColumns.DataSourceChanged += new System.EventHandler(this.grdColumns_DataSourceChanged);
            this.grdColumns.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdColumns_MouseDown);
            // 
            // gridViewColumns
            // 
            this.gridViewColumns.GridControl = this.grdColumns;
            this.gridViewColumns.Name = "gridViewColumns";
            this.gridViewColumns.OptionsBehavior.Editable = false;
            this.gridViewColumns.OptionsView.ColumnAutoWidth = false;
            this.gridViewColumns.OptionsView.ShowGroupPanel = false;
            this.gridViewColumns.OptionsSelection.MultiSelect = true;
            this.gridViewColumns.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.grdView_CustomColumnSort);
            this.gridViewColumns.StartSorting += new System.EventHandler(this.gridViewColumns_StartSorting);
            this.gridViewColumns.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.gridViewColumns_DragObjectDrop);
            this.gridViewColumns.DataSourceChanged += new System.EventHandler(this.gridViewColumns_DataSourceChanged);
            this.gridViewColumns.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewColumns_PopupMenuShowing);
            // 
            // pageSchemaInfoDetails
            // 
            this.pageSchemaInfoDetails.Controls.Add(this.splitContainerControlInner);
            this.pageSchemaInfoDetails.Name = "pageSchemaInfoDetails";
            this.pageSchemaInfoDetails.Text = "Details";
            // 
            // splitContainerControlInner: statistics, indexes and columns above a view's query or a synonym's object
            // 
            this.splitContainerControlInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlInner.Horizontal = false;
            this.splitContainerControlInner.Name = "splitContainerControlInner";
            this.splitContainerControlInner.Panel1.Controls.Add(this.splitContainerControlOuter);
            this.splitContainerControlInner.Panel1.Controls.Add(this.panTopStats);
            this.splitContainerControlInner.Panel2.Controls.Add(this.tabControlVQueryOrSynonymDetail);
            this.splitContainerControlInner.SplitterPosition = 200;
            // 
            // panTopStats
            // 
            this.panTopStats.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panTopStats.Controls.Add(this.lblStats);
            this.panTopStats.Controls.Add(this.panelControl2);
            this.panTopStats.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTopStats.Name = "panTopStats";
            this.panTopStats.Size = new System.Drawing.Size(600, 40);
            // 
            // lblStats
            // 
            this.lblStats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStats.Name = "lblStats";
            this.lblStats.ReadOnly = true;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.hypMarterializedView);
            this.panelControl2.Controls.Add(this.btnReorganize);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(260, 40);
            // 
            // hypMarterializedView
            // 
            this.hypMarterializedView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hypMarterializedView.Name = "hypMarterializedView";
            this.hypMarterializedView.Text = "Show materialized view's query";
            this.hypMarterializedView.Visible = false;
            this.hypMarterializedView.Click += new System.EventHandler(this.hypMarterializedView_Click);
            this.hypMarterializedView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hypMarterializedView_KeyDown);
            // 
            // btnReorganize
            // 
            this.btnReorganize.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReorganize.Enabled = false;
            this.btnReorganize.ImageList = this.imgSchemaTypeList;
            this.btnReorganize.ImageIndex = 7;
            this.btnReorganize.Name = "btnReorganize";
            this.btnReorganize.Size = new System.Drawing.Size(100, 40);
            this.btnReorganize.Text = "Reorganize";
            this.btnReorganize.Click += new System.EventHandler(this.btnReorganize_Click);
            // 
            // splitContainerControlOuter: the indexes above the columns (or a materialized view's query)
            // 
            this.splitContainerControlOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlOuter.Horizontal = false;
            this.splitContainerControlOuter.Name = "splitContainerControlOuter";
            this.splitContainerControlOuter.Panel1.Controls.Add(this.grdIndexes);
            this.splitContainerControlOuter.Panel2.Controls.Add(this.tabControlColumnOrMVQuery);
            this.splitContainerControlOuter.SplitterPosition = 100;
            // 
            // tabControlColumnOrMVQuery
            // 
            this.tabControlColumnOrMVQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlColumnOrMVQuery.Name = "tabControlColumnOrMVQuery";
            this.tabControlColumnOrMVQuery.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tabControlColumnOrMVQuery.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tabColumnsPage, this.tabQueryPage });
            // 
            // tabColumnsPage
            // 
            this.tabColumnsPage.Controls.Add(this.grdColumns);
            this.tabColumnsPage.Name = "tabColumnsPage";
            this.tabColumnsPage.Text = "Columns";
            // 
            // tabQueryPage
            // 
            this.tabQueryPage.Controls.Add(this.sqlEditor);
            this.tabQueryPage.Name = "tabQueryPage";
            this.tabQueryPage.Text = "Query";
            // 
            // sqlEditor
            // 
            this.sqlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlEditor.Name = "sqlEditor";
            // 
            // tabControlVQueryOrSynonymDetail
            // 
            this.tabControlVQueryOrSynonymDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlVQueryOrSynonymDetail.Name = "tabControlVQueryOrSynonymDetail";
            this.tabControlVQueryOrSynonymDetail.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tabControlVQueryOrSynonymDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tabViewQuery, this.tabSynonymDetail });
            // 
            // tabViewQuery
            // 
            this.tabViewQuery.Controls.Add(this.SQLEditViewQuery);
            this.tabViewQuery.Name = "tabViewQuery";
            this.tabViewQuery.Text = "View query";
            // 
            // SQLEditViewQuery
            // 
            this.SQLEditViewQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SQLEditViewQuery.Name = "SQLEditViewQuery";
            // 
            // tabSynonymDetail
            // 
            this.tabSynonymDetail.Controls.Add(this.tableLayoutPanel1);
            this.tabSynonymDetail.Name = "tabSynonymDetail";
            this.tabSynonymDetail.Text = "Synonym";
            // 
            // tableLayoutPanel1: the object a synonym names
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labSynOwner, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSynOwnerValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSynObjName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LabSynObjNameValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labSynDBLink, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labSynDBLinkValue, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labSynObjType, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labSynObjTypeValue, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.Size = new System.Drawing.Size(600, 92);
            this.labSynOwner.Name = "labSynOwner";
            this.labSynOwner.Text = "Owner:";
            this.labSynOwnerValue.Name = "labSynOwnerValue";
            this.labSynObjName.Name = "labSynObjName";
            this.labSynObjName.Text = "Object name:";
            this.LabSynObjNameValue.Name = "LabSynObjNameValue";
            this.labSynDBLink.Name = "labSynDBLink";
            this.labSynDBLink.Text = "Database link:";
            this.labSynDBLinkValue.Name = "labSynDBLinkValue";
            this.labSynObjType.Name = "labSynObjType";
            this.labSynObjType.Text = "Object type:";
            this.labSynObjTypeValue.Name = "labSynObjTypeValue";
            // 
            // pnlDescribe: what is shown instead when there is no schema information
            // 
            this.pnlDescribe.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDescribe.Controls.Add(this.hypConnection);
            this.pnlDescribe.Controls.Add(this.labNoSchemaInfoContent);
            this.pnlDescribe.Controls.Add(this.labNoSchemaInfoTitle);
            this.pnlDescribe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDescribe.Name = "pnlDescribe";
            this.pnlDescribe.Padding = new System.Windows.Forms.Padding(8);
            this.pnlDescribe.Visible = false;
            // 
            // labNoSchemaInfoTitle
            // 
            this.labNoSchemaInfoTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labNoSchemaInfoTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labNoSchemaInfoTitle.Name = "labNoSchemaInfoTitle";
            // 
            // labNoSchemaInfoContent
            // 
            this.labNoSchemaInfoContent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labNoSchemaInfoContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.labNoSchemaInfoContent.Name = "labNoSchemaInfoContent";
            // 
            // hypConnection
            // 
            this.hypConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.hypConnection.Name = "hypConnection";
            this.hypConnection.Visible = false;
            this.hypConnection.Click += new System.EventHandler(this.hypConnection_Click);
            // 
            // barMag: the analyze menu of btnAnalyze
            // 
            this.barMag.Form = this;
            this.barMag.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.btnAnalyzeTable, this.btnAnalyzeAllTable });
            // 
            // btnAnalyzeTable
            // 
            this.btnAnalyzeTable.Caption = "Analyze Table";
            this.btnAnalyzeTable.Id = 0;
            this.btnAnalyzeTable.ImageIndex = 8;
            this.btnAnalyzeTable.Name = "btnAnalyzeTable";
            this.btnAnalyzeTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAnalyzeTable_ItemClick);
            // 
            // btnAnalyzeAllTable
            // 
            this.btnAnalyzeAllTable.Caption = "Analyze All Tables";
            this.btnAnalyzeAllTable.Id = 1;
            this.btnAnalyzeAllTable.ImageIndex = 5;
            this.btnAnalyzeAllTable.Name = "btnAnalyzeAllTable";
            this.btnAnalyzeAllTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAnalyzeAllTable_ItemClick);
            // 
            // popAnalyzeTable
            // 
            this.popAnalyzeTable.Manager = this.barMag;
            this.popAnalyzeTable.Name = "popAnalyzeTable";
            // 
            // barManagerGrids, popupMenuGrids: the context menu of the grids
            // 
            this.barManagerGrids.Form = this;
            this.popupMenuGrids.Manager = this.barManagerGrids;
            this.popupMenuGrids.Name = "popupMenuGrids";
            // 
            // barManagerTreeList, popupMenuTreeList: the context menu of the object tree
            // 
            this.barManagerTreeList.Form = this;
            this.popupMenuTreeList.Manager = this.barManagerTreeList;
            this.popupMenuTreeList.Name = "popupMenuTreeList";
            // 
            // ucSchemaInfo
            // 
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlDescribe);
            this.Name = "ucSchemaInfo";
            this.Size = new System.Drawing.Size(600, 400);
            this.Load += new System.EventHandler(this.ucSchemaInfo_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
