namespace Quest.Tuning.Oracle.Queue
{
    partial class ucQueueGroupMidUI
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quest.Tuning.Oracle.Queue.ucQueueGroupMidUI));
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram1 = new DevExpress.XtraCharts.SimpleDiagram();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PiePointOptions piePointOptions2 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint("Optimized", new object[] {
                        0D}, 0);
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint("Optimized with Improvement", new object[] {
                        0D}, 1);
            DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint("Optimized with No Improvement", new object[] {
                        0D}, 2);
            DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel2 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions3 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView2 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.tlwGroupList = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.pccGroupExplanation = new DevExpress.XtraEditors.PopupContainerControl();
            this.rtbGroupExplain = new System.Windows.Forms.RichTextBox();
            this.memGroupExplanation = new DevExpress.XtraEditors.MemoEdit();
            this.pceGroupExplanation = new DevExpress.XtraEditors.PopupContainerEdit();
            this.gridGroupList = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridViewGroupList = new Quest.Tuning.Common.DevExpressGridView();
            this.grdcolGroupName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit_GroupName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.grdcolSubmittedBy2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox_SubmittedBy2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.iglSource = new System.Windows.Forms.ImageList(this.components);
            this.grdcolGroupStatus2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox_GroupStatus2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.iglStatus = new System.Windows.Forms.ImageList(this.components);
            this.grdcolNumberofJobs2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumberOfJobWithImprovement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumberOfJobWithNoImprovement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumberOfJobNotOptimized = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolModifyDatetime2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolUserComments2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit_UserComments = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.grdcolGroupID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolGroupSort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit_Note = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.iglColHeader = new System.Windows.Forms.ImageList(this.components);
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.dsGroupList = new System.Data.DataSet();
            this.tblGroupList = new System.Data.DataTable();
            this.colGroupID = new System.Data.DataColumn();
            this.colGroupName = new System.Data.DataColumn();
            this.colCreateDT = new System.Data.DataColumn();
            this.colLastModifyDT = new System.Data.DataColumn();
            this.colGroupStatus = new System.Data.DataColumn();
            this.colSubmittedBy = new System.Data.DataColumn();
            this.colUserComments = new System.Data.DataColumn();
            this.colTotalJobs = new System.Data.DataColumn();
            this.colOriginalCost = new System.Data.DataColumn();
            this.colBestAltCost = new System.Data.DataColumn();
            this.colTimesImprovementInTime = new System.Data.DataColumn();
            this.colTimesImprovementInCost = new System.Data.DataColumn();
            this.colJobsWithImprovement = new System.Data.DataColumn();
            this.colJobsWithNoImprovement = new System.Data.DataColumn();
            this.colJobsNotOptimized = new System.Data.DataColumn();
            this.colBestElapsedTime = new System.Data.DataColumn();
            this.colOriginalElapsedTime = new System.Data.DataColumn();
            this.colGroupSort = new System.Data.DataColumn();
            this.colProgress = new System.Data.DataColumn();
            this.twlNumberImprovement = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.pnlPieChart = new Quest.Tuning.Common.BasePanel();
            this.chartNumberOfJobs = new Quest.Tuning.Common.DevExpressCtrls.DevExpressChartControl(this.components);
            this.pnlColor = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.colorEditPanel3 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.colorEditPanel2 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.colorEditPanel1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.lblColor3 = new DevExpress.XtraEditors.LabelControl();
            this.lblColor2 = new DevExpress.XtraEditors.LabelControl();
            this.lblColor1 = new DevExpress.XtraEditors.LabelControl();
            this.popGroupList = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnRenameGroup = new DevExpress.XtraBars.BarButtonItem();
            this.mnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnPauseAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnPauseSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.btnResumeAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnResumeSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerGroupList = new DevExpress.XtraBars.BarManager(this.components);
            this.barGroupList = new DevExpress.XtraBars.Bar();
            this.mnPause = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuPause = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnResume = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuResume = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barProcessing = new DevExpress.XtraBars.Bar();
            this.prbWorking = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.iglAction = new System.Windows.Forms.ImageList(this.components);
            this.btnViewDetails = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowExplanation = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowError = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_GoFirstJob = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ReviewJobs = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowCaption = new DevExpress.XtraBars.BarCheckItem();
            this.popGroupStatus = new DevExpress.XtraBars.PopupMenu(this.components);
            this.hpGroup = new System.Windows.Forms.HelpProvider();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.timerGoForthAndBack = new System.Windows.Forms.Timer(this.components);
            this.timerWorking = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new DevExpress.Utils.ToolTipController(this.components);
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwGroupList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pccGroupExplanation)).BeginInit();
            this.pccGroupExplanation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memGroupExplanation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceGroupExplanation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGroupList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_GroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_SubmittedBy2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_GroupStatus2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_UserComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_Note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGroupList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblGroupList)).BeginInit();
            this.twlNumberImprovement.SuspendLayout();
            this.pnlPieChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartNumberOfJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColor)).BeginInit();
            this.pnlColor.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popGroupList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerGroupList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuResume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popGroupStatus)).BeginInit();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.FloatingMdiWindows;
            this.dockManager1.HostContainerControl = this;
            this.dockManager1.ToolWindowsCanClose = false;
            this.dockManager1.ToolWindowsCanFloat = false;
            // 
            // tlwGroupList
            // 
            this.tlwGroupList.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwGroupList.Controls.Add(this.pccGroupExplanation);
            this.tlwGroupList.Controls.Add(this.pceGroupExplanation);
            this.tlwGroupList.Controls.Add(this.gridGroupList);
            this.tlwGroupList.Controls.Add(this.barDockControlLeft);
            this.tlwGroupList.Controls.Add(this.barDockControlRight);
            this.tlwGroupList.Controls.Add(this.barDockControlBottom);
            this.tlwGroupList.Controls.Add(this.barDockControlTop);
            resources.ApplyResources(this.tlwGroupList, "tlwGroupList");
            this.tlwGroupList.DockedSize = new System.Drawing.Size(800, 274);
            this.tlwGroupList.DockManager = this.dockManager1;
            this.tlwGroupList.Key = "twlGroupList";
            this.tlwGroupList.Name = "tlwGroupList";
            this.hpGroup.SetShowHelp(this.tlwGroupList, ((bool)(resources.GetObject("tlwGroupList.ShowHelp"))));
            // 
            // pccGroupExplanation
            // 
            this.pccGroupExplanation.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pccGroupExplanation.Appearance.BackColor")));
            this.pccGroupExplanation.Appearance.Options.UseBackColor = true;
            this.pccGroupExplanation.Controls.Add(this.rtbGroupExplain);
            this.pccGroupExplanation.Controls.Add(this.memGroupExplanation);
            resources.ApplyResources(this.pccGroupExplanation, "pccGroupExplanation");
            this.pccGroupExplanation.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pccGroupExplanation.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pccGroupExplanation.Name = "pccGroupExplanation";
            this.hpGroup.SetShowHelp(this.pccGroupExplanation, ((bool)(resources.GetObject("pccGroupExplanation.ShowHelp"))));
            // 
            // rtbGroupExplain
            // 
            this.rtbGroupExplain.BackColor = System.Drawing.Color.AliceBlue;
            this.rtbGroupExplain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtbGroupExplain, "rtbGroupExplain");
            this.rtbGroupExplain.Name = "rtbGroupExplain";
            this.rtbGroupExplain.ReadOnly = true;
            this.hpGroup.SetShowHelp(this.rtbGroupExplain, ((bool)(resources.GetObject("rtbGroupExplain.ShowHelp"))));
            // 
            // memGroupExplanation
            // 
            resources.ApplyResources(this.memGroupExplanation, "memGroupExplanation");
            this.memGroupExplanation.Name = "memGroupExplanation";
            this.memGroupExplanation.Properties.ReadOnly = true;
            this.hpGroup.SetShowHelp(this.memGroupExplanation, ((bool)(resources.GetObject("memGroupExplanation.ShowHelp"))));
            this.memGroupExplanation.UseOptimizedRendering = true;
            // 
            // pceGroupExplanation
            // 
            resources.ApplyResources(this.pceGroupExplanation, "pceGroupExplanation");
            this.pceGroupExplanation.Name = "pceGroupExplanation";
            this.pceGroupExplanation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("pceGroupExplanation.Properties.Buttons"))))});
            this.pceGroupExplanation.Properties.PopupControl = this.pccGroupExplanation;
            this.pceGroupExplanation.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.pceGroupExplanation.Properties.UsePopupControlMinSize = true;
            this.hpGroup.SetShowHelp(this.pceGroupExplanation, ((bool)(resources.GetObject("pceGroupExplanation.ShowHelp"))));
            // 
            // gridGroupList
            // 
            resources.ApplyResources(this.gridGroupList, "gridGroupList");
            this.gridGroupList.MainView = this.gridViewGroupList;
            this.gridGroupList.Name = "gridGroupList";
            this.gridGroupList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoExEdit_UserComments,
            this.repositoryItemImageComboBox_SubmittedBy2,
            this.repositoryItemImageComboBox_GroupStatus2,
            this.repositoryItemTextEdit_GroupName,
            this.repositoryItemPictureEdit_Note});
            this.hpGroup.SetShowHelp(this.gridGroupList, ((bool)(resources.GetObject("gridGroupList.ShowHelp"))));
            this.gridGroupList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewGroupList});
            this.gridGroupList.DoubleClick += new System.EventHandler(this.gridGroupList_DoubleClick);
            // 
            // gridViewGroupList
            // 
            this.gridViewGroupList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolGroupName2,
            this.grdcolSubmittedBy2,
            this.grdcolGroupStatus2,
            this.grdcolNumberofJobs2,
            this.grdcolNumberOfJobWithImprovement,
            this.grdcolNumberOfJobWithNoImprovement,
            this.grdcolNumberOfJobNotOptimized,
            this.grdcolModifyDatetime2,
            this.grdcolUserComments2,
            this.grdcolGroupID,
            this.grdcolGroupSort,
            this.grdcolNote});
            this.gridViewGroupList.GridControl = this.gridGroupList;
            this.gridViewGroupList.Images = this.iglColHeader;
            this.gridViewGroupList.Name = "gridViewGroupList";
            this.gridViewGroupList.OptionsDetail.ShowDetailTabs = false;
            this.gridViewGroupList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewGroupList.OptionsSelection.MultiSelect = true;
            this.gridViewGroupList.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;
            this.gridViewGroupList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewGroupList_CustomDrawCell);
            this.gridViewGroupList.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewGroupList_ShowGridMenu);
            this.gridViewGroupList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewGroupList_SelectionChanged);
            this.gridViewGroupList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewGroupList_FocusedRowChanged);
            this.gridViewGroupList.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewGroupList_CustomUnboundColumnData);
            this.gridViewGroupList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewGroupList_KeyDown);
            this.gridViewGroupList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewGroupList_MouseDown);
            this.gridViewGroupList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewGroupList_MouseMove);
            // 
            // grdcolGroupName2
            // 
            resources.ApplyResources(this.grdcolGroupName2, "grdcolGroupName2");
            this.grdcolGroupName2.ColumnEdit = this.repositoryItemTextEdit_GroupName;
            this.grdcolGroupName2.FieldName = "colGroupName";
            this.grdcolGroupName2.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolGroupName2.Name = "grdcolGroupName2";
            this.grdcolGroupName2.OptionsColumn.AllowEdit = false;
            this.grdcolGroupName2.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemTextEdit_GroupName
            // 
            resources.ApplyResources(this.repositoryItemTextEdit_GroupName, "repositoryItemTextEdit_GroupName");
            this.repositoryItemTextEdit_GroupName.Name = "repositoryItemTextEdit_GroupName";
            this.repositoryItemTextEdit_GroupName.Leave += new System.EventHandler(this.repositoryItemTextEdit_GroupName_Leave);
            // 
            // grdcolSubmittedBy2
            // 
            resources.ApplyResources(this.grdcolSubmittedBy2, "grdcolSubmittedBy2");
            this.grdcolSubmittedBy2.ColumnEdit = this.repositoryItemImageComboBox_SubmittedBy2;
            this.grdcolSubmittedBy2.FieldName = "colSubmittedBy";
            this.grdcolSubmittedBy2.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolSubmittedBy2.Name = "grdcolSubmittedBy2";
            this.grdcolSubmittedBy2.OptionsColumn.AllowEdit = false;
            this.grdcolSubmittedBy2.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemImageComboBox_SubmittedBy2
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox_SubmittedBy2, "repositoryItemImageComboBox_SubmittedBy2");
            this.repositoryItemImageComboBox_SubmittedBy2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox_SubmittedBy2.Buttons"))))});
            this.repositoryItemImageComboBox_SubmittedBy2.Name = "repositoryItemImageComboBox_SubmittedBy2";
            this.repositoryItemImageComboBox_SubmittedBy2.SmallImages = this.iglSource;
            // 
            // iglSource
            // 
            this.iglSource.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglSource.ImageStream")));
            this.iglSource.TransparentColor = System.Drawing.Color.Transparent;
            this.iglSource.Images.SetKeyName(0, "PALogo.png");
            this.iglSource.Images.SetKeyName(1, "SpotlightLogo.png");
            this.iglSource.Images.SetKeyName(2, "Toad for Oracle 16.PNG");
            this.iglSource.Images.SetKeyName(3, "qso_explore.png");
            this.iglSource.Images.SetKeyName(4, "qso_index.png");
            this.iglSource.Images.SetKeyName(5, "qso_inspect.png");
            this.iglSource.Images.SetKeyName(6, "qso_JobsQueue.png");
            this.iglSource.Images.SetKeyName(7, "qso_monitor.png");
            this.iglSource.Images.SetKeyName(8, "qso_optimize.png");
            this.iglSource.Images.SetKeyName(9, "qso_analyzer.png");
            this.iglSource.Images.SetKeyName(10, "sqlNavigator_logo.png");
            this.iglSource.Images.SetKeyName(11, "benchmarkFactory_logo.png");
            this.iglSource.Images.SetKeyName(12, "questCentral_logo.png");
            this.iglSource.Images.SetKeyName(13, "qso_userInput.png");
            this.iglSource.Images.SetKeyName(14, "qso_scan.png");
            this.iglSource.Images.SetKeyName(15, "SpotlightRACLogo.png");
            this.iglSource.Images.SetKeyName(16, "ToadLogo_ForSS.png");
            this.iglSource.Images.SetKeyName(17, "qso_OptimizeIndexes.png");
            this.iglSource.Images.SetKeyName(18, "qso_Outlines_16x16.png");
            // 
            // grdcolGroupStatus2
            // 
            resources.ApplyResources(this.grdcolGroupStatus2, "grdcolGroupStatus2");
            this.grdcolGroupStatus2.ColumnEdit = this.repositoryItemImageComboBox_GroupStatus2;
            this.grdcolGroupStatus2.FieldName = "colGroupStatus";
            this.grdcolGroupStatus2.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolGroupStatus2.Name = "grdcolGroupStatus2";
            this.grdcolGroupStatus2.OptionsColumn.AllowEdit = false;
            this.grdcolGroupStatus2.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemImageComboBox_GroupStatus2
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox_GroupStatus2, "repositoryItemImageComboBox_GroupStatus2");
            this.repositoryItemImageComboBox_GroupStatus2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox_GroupStatus2.Buttons"))))});
            this.repositoryItemImageComboBox_GroupStatus2.Name = "repositoryItemImageComboBox_GroupStatus2";
            this.repositoryItemImageComboBox_GroupStatus2.SmallImages = this.iglStatus;
            // 
            // iglStatus
            // 
            this.iglStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglStatus.ImageStream")));
            this.iglStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.iglStatus.Images.SetKeyName(0, "qso_scanning-reading.png");
            this.iglStatus.Images.SetKeyName(1, "qso_JobsQueue.png");
            this.iglStatus.Images.SetKeyName(2, "qso_scanning-complete.png");
            this.iglStatus.Images.SetKeyName(3, "qso_removeJobQueue.png");
            this.iglStatus.Images.SetKeyName(4, "qso_error.png");
            this.iglStatus.Images.SetKeyName(5, "qso_requireUserReview.png");
            this.iglStatus.Images.SetKeyName(6, "qso_completed.png");
            this.iglStatus.Images.SetKeyName(7, "qso_ProcessingMono.gif");
            this.iglStatus.Images.SetKeyName(8, "qso_pendingUserReview.png");
            this.iglStatus.Images.SetKeyName(9, "qso_trophy_16.png");
            this.iglStatus.Images.SetKeyName(10, "qso_paused.png");
            this.iglStatus.Images.SetKeyName(11, "qso_working.gif");
            this.iglStatus.Images.SetKeyName(12, "qso_finish.png");
            this.iglStatus.Images.SetKeyName(13, "qso_review.gif");
            this.iglStatus.Images.SetKeyName(14, "qso_pausing.gif");
            // 
            // grdcolNumberofJobs2
            // 
            resources.ApplyResources(this.grdcolNumberofJobs2, "grdcolNumberofJobs2");
            this.grdcolNumberofJobs2.FieldName = "colTotalJobs";
            this.grdcolNumberofJobs2.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumberofJobs2.Name = "grdcolNumberofJobs2";
            this.grdcolNumberofJobs2.OptionsColumn.AllowEdit = false;
            this.grdcolNumberofJobs2.OptionsColumn.ReadOnly = true;
            // 
            // grdcolNumberOfJobWithImprovement
            // 
            resources.ApplyResources(this.grdcolNumberOfJobWithImprovement, "grdcolNumberOfJobWithImprovement");
            this.grdcolNumberOfJobWithImprovement.FieldName = "colJobsWithImprovement";
            this.grdcolNumberOfJobWithImprovement.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumberOfJobWithImprovement.Name = "grdcolNumberOfJobWithImprovement";
            this.grdcolNumberOfJobWithImprovement.OptionsColumn.AllowEdit = false;
            this.grdcolNumberOfJobWithImprovement.OptionsColumn.ReadOnly = true;
            // 
            // grdcolNumberOfJobWithNoImprovement
            // 
            resources.ApplyResources(this.grdcolNumberOfJobWithNoImprovement, "grdcolNumberOfJobWithNoImprovement");
            this.grdcolNumberOfJobWithNoImprovement.FieldName = "colJobsWithNoImprovement";
            this.grdcolNumberOfJobWithNoImprovement.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumberOfJobWithNoImprovement.Name = "grdcolNumberOfJobWithNoImprovement";
            this.grdcolNumberOfJobWithNoImprovement.OptionsColumn.AllowEdit = false;
            this.grdcolNumberOfJobWithNoImprovement.OptionsColumn.ReadOnly = true;
            // 
            // grdcolNumberOfJobNotOptimized
            // 
            resources.ApplyResources(this.grdcolNumberOfJobNotOptimized, "grdcolNumberOfJobNotOptimized");
            this.grdcolNumberOfJobNotOptimized.FieldName = "colJobsNotOptimized";
            this.grdcolNumberOfJobNotOptimized.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumberOfJobNotOptimized.Name = "grdcolNumberOfJobNotOptimized";
            this.grdcolNumberOfJobNotOptimized.OptionsColumn.AllowEdit = false;
            this.grdcolNumberOfJobNotOptimized.OptionsColumn.ReadOnly = true;
            // 
            // grdcolModifyDatetime2
            // 
            resources.ApplyResources(this.grdcolModifyDatetime2, "grdcolModifyDatetime2");
            this.grdcolModifyDatetime2.FieldName = "colLastModifyDT";
            this.grdcolModifyDatetime2.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolModifyDatetime2.Name = "grdcolModifyDatetime2";
            this.grdcolModifyDatetime2.OptionsColumn.AllowEdit = false;
            this.grdcolModifyDatetime2.OptionsColumn.ReadOnly = true;
            // 
            // grdcolUserComments2
            // 
            resources.ApplyResources(this.grdcolUserComments2, "grdcolUserComments2");
            this.grdcolUserComments2.ColumnEdit = this.repositoryItemMemoExEdit_UserComments;
            this.grdcolUserComments2.FieldName = "colUserComments";
            this.grdcolUserComments2.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolUserComments2.Name = "grdcolUserComments2";
            // 
            // repositoryItemMemoExEdit_UserComments
            // 
            resources.ApplyResources(this.repositoryItemMemoExEdit_UserComments, "repositoryItemMemoExEdit_UserComments");
            this.repositoryItemMemoExEdit_UserComments.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit_UserComments.Buttons"))))});
            this.repositoryItemMemoExEdit_UserComments.Name = "repositoryItemMemoExEdit_UserComments";
            this.repositoryItemMemoExEdit_UserComments.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemMemoExEdit_UserComments_EditValueChanging);
            // 
            // grdcolGroupID
            // 
            resources.ApplyResources(this.grdcolGroupID, "grdcolGroupID");
            this.grdcolGroupID.FieldName = "colGroupID";
            this.grdcolGroupID.Name = "grdcolGroupID";
            this.grdcolGroupID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdcolGroupSort
            // 
            resources.ApplyResources(this.grdcolGroupSort, "grdcolGroupSort");
            this.grdcolGroupSort.FieldName = "colGroupSort";
            this.grdcolGroupSort.Name = "grdcolGroupSort";
            this.grdcolGroupSort.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdcolNote
            // 
            resources.ApplyResources(this.grdcolNote, "grdcolNote");
            this.grdcolNote.ColumnEdit = this.repositoryItemPictureEdit_Note;
            this.grdcolNote.FieldName = "grdcolNote";
            this.grdcolNote.Name = "grdcolNote";
            this.grdcolNote.OptionsColumn.AllowEdit = false;
            this.grdcolNote.OptionsColumn.AllowSize = false;
            this.grdcolNote.OptionsColumn.FixedWidth = true;
            this.grdcolNote.OptionsColumn.ReadOnly = true;
            this.grdcolNote.OptionsColumn.ShowCaption = false;
            this.grdcolNote.OptionsFilter.AllowAutoFilter = false;
            this.grdcolNote.OptionsFilter.AllowFilter = false;
            this.grdcolNote.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // repositoryItemPictureEdit_Note
            // 
            this.repositoryItemPictureEdit_Note.Name = "repositoryItemPictureEdit_Note";
            // 
            // iglColHeader
            // 
            this.iglColHeader.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglColHeader.ImageStream")));
            this.iglColHeader.TransparentColor = System.Drawing.Color.Transparent;
            this.iglColHeader.Images.SetKeyName(0, "qso_note_grey.png");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.hpGroup.SetShowHelp(this.barDockControlLeft, ((bool)(resources.GetObject("barDockControlLeft.ShowHelp"))));
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.hpGroup.SetShowHelp(this.barDockControlRight, ((bool)(resources.GetObject("barDockControlRight.ShowHelp"))));
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.hpGroup.SetShowHelp(this.barDockControlBottom, ((bool)(resources.GetObject("barDockControlBottom.ShowHelp"))));
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.hpGroup.SetShowHelp(this.barDockControlTop, ((bool)(resources.GetObject("barDockControlTop.ShowHelp"))));
            // 
            // dsGroupList
            // 
            this.dsGroupList.DataSetName = "dsGroupList";
            this.dsGroupList.Tables.AddRange(new System.Data.DataTable[] {
            this.tblGroupList});
            // 
            // tblGroupList
            // 
            this.tblGroupList.Columns.AddRange(new System.Data.DataColumn[] {
            this.colGroupID,
            this.colGroupName,
            this.colCreateDT,
            this.colLastModifyDT,
            this.colGroupStatus,
            this.colSubmittedBy,
            this.colUserComments,
            this.colTotalJobs,
            this.colOriginalCost,
            this.colBestAltCost,
            this.colTimesImprovementInTime,
            this.colTimesImprovementInCost,
            this.colJobsWithImprovement,
            this.colJobsWithNoImprovement,
            this.colJobsNotOptimized,
            this.colBestElapsedTime,
            this.colOriginalElapsedTime,
            this.colGroupSort,
            this.colProgress});
            this.tblGroupList.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "colGroupID"}, true)});
            this.tblGroupList.PrimaryKey = new System.Data.DataColumn[] {
        this.colGroupID};
            this.tblGroupList.TableName = "tblGroupList";
            // 
            // colGroupID
            // 
            this.colGroupID.AllowDBNull = false;
            this.colGroupID.Caption = "Group ID";
            this.colGroupID.ColumnName = "colGroupID";
            // 
            // colGroupName
            // 
            this.colGroupName.Caption = "Group Name";
            this.colGroupName.ColumnName = "colGroupName";
            // 
            // colCreateDT
            // 
            this.colCreateDT.Caption = "Create Datetime";
            this.colCreateDT.ColumnName = "colCreateDT";
            this.colCreateDT.DataType = typeof(System.DateTime);
            // 
            // colLastModifyDT
            // 
            this.colLastModifyDT.Caption = "Last Modified Datetime";
            this.colLastModifyDT.ColumnName = "colLastModifyDT";
            this.colLastModifyDT.DataType = typeof(System.DateTime);
            // 
            // colGroupStatus
            // 
            this.colGroupStatus.Caption = "Group Status";
            this.colGroupStatus.ColumnName = "colGroupStatus";
            this.colGroupStatus.DataType = typeof(int);
            // 
            // colSubmittedBy
            // 
            this.colSubmittedBy.Caption = "Submitted By";
            this.colSubmittedBy.ColumnName = "colSubmittedBy";
            this.colSubmittedBy.DataType = typeof(int);
            // 
            // colUserComments
            // 
            this.colUserComments.Caption = "User comments";
            this.colUserComments.ColumnName = "colUserComments";
            // 
            // colTotalJobs
            // 
            this.colTotalJobs.Caption = "Total Jobs";
            this.colTotalJobs.ColumnName = "colTotalJobs";
            this.colTotalJobs.DataType = typeof(int);
            // 
            // colOriginalCost
            // 
            this.colOriginalCost.Caption = "Original Cost";
            this.colOriginalCost.ColumnName = "colOriginalCost";
            this.colOriginalCost.DataType = typeof(double);
            // 
            // colBestAltCost
            // 
            this.colBestAltCost.Caption = "Best Alternative Cost";
            this.colBestAltCost.ColumnName = "colBestAltCost";
            this.colBestAltCost.DataType = typeof(double);
            // 
            // colTimesImprovementInTime
            // 
            this.colTimesImprovementInTime.Caption = "Times of Improvement In Time";
            this.colTimesImprovementInTime.ColumnName = "colTimesImprovementInTime";
            this.colTimesImprovementInTime.DataType = typeof(double);
            // 
            // colTimesImprovementInCost
            // 
            this.colTimesImprovementInCost.Caption = "Times of Improvement In Cost";
            this.colTimesImprovementInCost.ColumnName = "colTimesImprovementInCost";
            this.colTimesImprovementInCost.DataType = typeof(double);
            // 
            // colJobsWithImprovement
            // 
            this.colJobsWithImprovement.Caption = "Jobs With Improvement";
            this.colJobsWithImprovement.ColumnName = "colJobsWithImprovement";
            this.colJobsWithImprovement.DataType = typeof(int);
            // 
            // colJobsWithNoImprovement
            // 
            this.colJobsWithNoImprovement.Caption = "Jobs With No Improvement";
            this.colJobsWithNoImprovement.ColumnName = "colJobsWithNoImprovement";
            this.colJobsWithNoImprovement.DataType = typeof(int);
            // 
            // colJobsNotOptimized
            // 
            this.colJobsNotOptimized.Caption = "Jobs Not Optimized";
            this.colJobsNotOptimized.ColumnName = "colJobsNotOptimized";
            this.colJobsNotOptimized.DataType = typeof(int);
            // 
            // colBestElapsedTime
            // 
            this.colBestElapsedTime.Caption = "Best Elapsed Time";
            this.colBestElapsedTime.ColumnName = "colBestElapsedTime";
            this.colBestElapsedTime.DataType = typeof(System.TimeSpan);
            // 
            // colOriginalElapsedTime
            // 
            this.colOriginalElapsedTime.Caption = "Original Elapsed Time";
            this.colOriginalElapsedTime.ColumnName = "colOriginalElapsedTime";
            this.colOriginalElapsedTime.DataType = typeof(System.TimeSpan);
            // 
            // colGroupSort
            // 
            this.colGroupSort.ColumnName = "colGroupSort";
            // 
            // colProgress
            // 
            this.colProgress.Caption = "Progress";
            this.colProgress.ColumnName = "colProgress";
            this.colProgress.DataType = typeof(int);
            // 
            // twlNumberImprovement
            // 
            this.twlNumberImprovement.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.twlNumberImprovement.Controls.Add(this.pnlPieChart);
            resources.ApplyResources(this.twlNumberImprovement, "twlNumberImprovement");
            this.twlNumberImprovement.DockedSize = new System.Drawing.Size(796, 362);
            this.twlNumberImprovement.DockManager = this.dockManager1;
            this.twlNumberImprovement.Key = "twlNumberImprovement";
            this.twlNumberImprovement.Name = "twlNumberImprovement";
            this.hpGroup.SetShowHelp(this.twlNumberImprovement, ((bool)(resources.GetObject("twlNumberImprovement.ShowHelp"))));
            // 
            // pnlPieChart
            // 
            resources.ApplyResources(this.pnlPieChart, "pnlPieChart");
            this.pnlPieChart.BackColor = System.Drawing.Color.Transparent;
            this.pnlPieChart.Controls.Add(this.chartNumberOfJobs);
            this.pnlPieChart.Controls.Add(this.pnlColor);
            this.pnlPieChart.Name = "pnlPieChart";
            this.hpGroup.SetShowHelp(this.pnlPieChart, ((bool)(resources.GetObject("pnlPieChart.ShowHelp"))));
            // 
            // chartNumberOfJobs
            // 
            this.chartNumberOfJobs.BackImage.Stretch = true;
            this.chartNumberOfJobs.ColorForNoData = null;
            this.chartNumberOfJobs.Cursor = System.Windows.Forms.Cursors.Default;
            simpleDiagram1.EqualPieSize = false;
            this.chartNumberOfJobs.Diagram = simpleDiagram1;
            resources.ApplyResources(this.chartNumberOfJobs, "chartNumberOfJobs");
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.chartNumberOfJobs.DrawFormat = stringFormat1;
            this.chartNumberOfJobs.DrawStringX = 399;
            this.chartNumberOfJobs.DrawStringY = 160;
            this.chartNumberOfJobs.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chartNumberOfJobs.Legend.AlignmentHorizontal")));
            this.chartNumberOfJobs.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chartNumberOfJobs.Legend.AlignmentVertical")));
            this.chartNumberOfJobs.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartNumberOfJobs.Legend.EquallySpacedItems = false;
            this.chartNumberOfJobs.Legend.HorizontalIndent = 8;
            this.chartNumberOfJobs.Legend.Padding.Left = 4;
            this.chartNumberOfJobs.Legend.Padding.Right = 4;
            this.chartNumberOfJobs.Legend.TextOffset = 4;
            this.chartNumberOfJobs.Legend.Visible = false;
            this.chartNumberOfJobs.Name = "chartNumberOfJobs";
            this.chartNumberOfJobs.OriginalColor = "Palette 1";
            this.chartNumberOfJobs.PaletteName = "Palette 1";
            this.chartNumberOfJobs.PaletteRepository.Add("Palette 1", new DevExpress.XtraCharts.Palette("Palette 1", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(254)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(254)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(42)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(42)))), ((int)(((byte)(255)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))))}));
            series1.ArgumentDataMember = "colchartNumberOfJobsArguments";
            pieSeriesLabel1.Border.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            pieSeriesLabel1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            piePointOptions1.PercentOptions.ValueAsPercent = false;
            piePointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            piePointOptions1.ValueNumericOptions.Precision = 0;
            pieSeriesLabel1.PointOptions = piePointOptions1;
            pieSeriesLabel1.Position = DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            series1.Label = pieSeriesLabel1;
            piePointOptions2.PercentOptions.ValueAsPercent = false;
            piePointOptions2.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            piePointOptions2.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            piePointOptions2.ValueNumericOptions.Precision = 0;
            series1.LegendPointOptions = piePointOptions2;
            resources.ApplyResources(series1, "series1");
            series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1,
            seriesPoint2,
            seriesPoint3});
            series1.SynchronizePointOptions = false;
            series1.ValueDataMembersSerializable = "colchartNumberOfJobsValue";
            pieSeriesView1.RuntimeExploding = false;
            series1.View = pieSeriesView1;
            this.chartNumberOfJobs.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            piePointOptions3.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.General;
            pieSeriesLabel2.PointOptions = piePointOptions3;
            this.chartNumberOfJobs.SeriesTemplate.Label = pieSeriesLabel2;
            pieSeriesView2.RuntimeExploding = false;
            this.chartNumberOfJobs.SeriesTemplate.View = pieSeriesView2;
            this.chartNumberOfJobs.SerNameForNoData = null;
            this.hpGroup.SetShowHelp(this.chartNumberOfJobs, ((bool)(resources.GetObject("chartNumberOfJobs.ShowHelp"))));
            resources.ApplyResources(chartTitle1, "chartTitle1");
            this.chartNumberOfJobs.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            this.chartNumberOfJobs.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chartNumberOfJobs_CustomDrawSeriesPoint);
            this.chartNumberOfJobs.Paint += new System.Windows.Forms.PaintEventHandler(this.chartNumberOfJobs_Paint);
            // 
            // pnlColor
            // 
            this.pnlColor.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlColor.Appearance.BackColor")));
            this.pnlColor.Appearance.Options.UseBackColor = true;
            this.pnlColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlColor.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.pnlColor, "pnlColor");
            this.pnlColor.Name = "pnlColor";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.Controls.Add(this.colorEditPanel3, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.colorEditPanel2, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.colorEditPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblColor3, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblColor2, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblColor1, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // colorEditPanel3
            // 
            this.colorEditPanel3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanel3.Appearance.BackColor")));
            this.colorEditPanel3.Appearance.Options.UseBackColor = true;
            this.colorEditPanel3.Color = System.Drawing.Color.Silver;
            resources.ApplyResources(this.colorEditPanel3, "colorEditPanel3");
            this.colorEditPanel3.Name = "colorEditPanel3";
            this.hpGroup.SetShowHelp(this.colorEditPanel3, ((bool)(resources.GetObject("colorEditPanel3.ShowHelp"))));
            // 
            // colorEditPanel2
            // 
            this.colorEditPanel2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanel2.Appearance.BackColor")));
            this.colorEditPanel2.Appearance.Options.UseBackColor = true;
            this.colorEditPanel2.Color = System.Drawing.Color.Silver;
            resources.ApplyResources(this.colorEditPanel2, "colorEditPanel2");
            this.colorEditPanel2.Name = "colorEditPanel2";
            // 
            // colorEditPanel1
            // 
            this.colorEditPanel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanel1.Appearance.BackColor")));
            this.colorEditPanel1.Appearance.Options.UseBackColor = true;
            this.colorEditPanel1.Color = System.Drawing.Color.Silver;
            resources.ApplyResources(this.colorEditPanel1, "colorEditPanel1");
            this.colorEditPanel1.Name = "colorEditPanel1";
            // 
            // lblColor3
            // 
            this.lblColor3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblColor3.Appearance.BackColor")));
            resources.ApplyResources(this.lblColor3, "lblColor3");
            this.lblColor3.Name = "lblColor3";
            this.hpGroup.SetShowHelp(this.lblColor3, ((bool)(resources.GetObject("lblColor3.ShowHelp"))));
            // 
            // lblColor2
            // 
            this.lblColor2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblColor2.Appearance.BackColor")));
            resources.ApplyResources(this.lblColor2, "lblColor2");
            this.lblColor2.Name = "lblColor2";
            // 
            // lblColor1
            // 
            this.lblColor1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblColor1.Appearance.BackColor")));
            resources.ApplyResources(this.lblColor1, "lblColor1");
            this.lblColor1.Name = "lblColor1";
            // 
            // popGroupList
            // 
            this.popGroupList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRenameGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2)});
            this.popGroupList.Manager = this.barManagerGroupList;
            this.popGroupList.Name = "popGroupList";
            // 
            // btnRenameGroup
            // 
            resources.ApplyResources(this.btnRenameGroup, "btnRenameGroup");
            this.btnRenameGroup.Id = 36;
            this.btnRenameGroup.Name = "btnRenameGroup";
            this.btnRenameGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRenameGroup_ItemClick);
            // 
            // mnDelete
            // 
            resources.ApplyResources(this.mnDelete, "mnDelete");
            this.mnDelete.Id = 32;
            this.mnDelete.ImageIndex = 1;
            this.mnDelete.Name = "mnDelete";
            this.mnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.mnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnDelete_ItemClick);
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 43;
            this.barSubItem1.ImageIndex = 9;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPauseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPauseSelected)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // btnPauseAll
            // 
            resources.ApplyResources(this.btnPauseAll, "btnPauseAll");
            this.btnPauseAll.Id = 41;
            this.btnPauseAll.ImageIndex = 11;
            this.btnPauseAll.Name = "btnPauseAll";
            this.btnPauseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPauseAll_ItemClick);
            // 
            // btnPauseSelected
            // 
            resources.ApplyResources(this.btnPauseSelected, "btnPauseSelected");
            this.btnPauseSelected.Id = 39;
            this.btnPauseSelected.ImageIndex = 10;
            this.btnPauseSelected.Name = "btnPauseSelected";
            this.btnPauseSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPauseSelected_ItemClick);
            // 
            // barSubItem2
            // 
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 45;
            this.barSubItem2.ImageIndex = 13;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnResumeAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnResumeSelected)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // btnResumeAll
            // 
            resources.ApplyResources(this.btnResumeAll, "btnResumeAll");
            this.btnResumeAll.Id = 42;
            this.btnResumeAll.ImageIndex = 15;
            this.btnResumeAll.Name = "btnResumeAll";
            this.btnResumeAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnResumeAll_ItemClick);
            // 
            // btnResumeSelected
            // 
            resources.ApplyResources(this.btnResumeSelected, "btnResumeSelected");
            this.btnResumeSelected.Id = 40;
            this.btnResumeSelected.ImageIndex = 14;
            this.btnResumeSelected.Name = "btnResumeSelected";
            this.btnResumeSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnResumeSelected_ItemClick);
            // 
            // barManagerGroupList
            // 
            this.barManagerGroupList.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barGroupList,
            this.barProcessing});
            this.barManagerGroupList.DockControls.Add(this.barDockControlTop);
            this.barManagerGroupList.DockControls.Add(this.barDockControlBottom);
            this.barManagerGroupList.DockControls.Add(this.barDockControlLeft);
            this.barManagerGroupList.DockControls.Add(this.barDockControlRight);
            this.barManagerGroupList.Form = this.tlwGroupList;
            this.barManagerGroupList.Images = this.iglAction;
            this.barManagerGroupList.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnViewDetails,
            this.btnShowExplanation,
            this.btnShowError,
            this.btnNextUserAction_GoFirstJob,
            this.btnNextUserAction_ReviewJobs,
            this.mnDelete,
            this.mnPause,
            this.mnResume,
            this.btnShowCaption,
            this.btnRenameGroup,
            this.prbWorking,
            this.btnPauseSelected,
            this.btnResumeSelected,
            this.btnPauseAll,
            this.btnResumeAll,
            this.barSubItem1,
            this.barSubItem2});
            this.barManagerGroupList.MaxItemId = 46;
            this.barManagerGroupList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.barManagerGroupList.ShowToolbarsContextMenu += new DevExpress.XtraBars.ShowToolbarsContextMenuEventHandler(this.barManagerGroupList_ShowToolbarsContextMenu);
            // 
            // barGroupList
            // 
            this.barGroupList.BarName = "Batch List Bar";
            this.barGroupList.DockCol = 0;
            this.barGroupList.DockRow = 0;
            this.barGroupList.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barGroupList.FloatLocation = new System.Drawing.Point(300, 142);
            this.barGroupList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnPause),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnResume)});
            this.barGroupList.OptionsBar.DisableClose = true;
            resources.ApplyResources(this.barGroupList, "barGroupList");
            // 
            // mnPause
            // 
            this.mnPause.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.mnPause, "mnPause");
            this.mnPause.DropDownControl = this.popupMenuPause;
            this.mnPause.Id = 33;
            this.mnPause.ImageIndex = 9;
            this.mnPause.Name = "mnPause";
            this.mnPause.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.mnPause.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPauseCurrent_ItemClick);
            // 
            // popupMenuPause
            // 
            this.popupMenuPause.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPauseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPauseSelected)});
            this.popupMenuPause.Manager = this.barManagerGroupList;
            this.popupMenuPause.Name = "popupMenuPause";
            // 
            // mnResume
            // 
            this.mnResume.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.mnResume, "mnResume");
            this.mnResume.DropDownControl = this.popupMenuResume;
            this.mnResume.Id = 34;
            this.mnResume.ImageIndex = 13;
            this.mnResume.Name = "mnResume";
            this.mnResume.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.mnResume.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnResumeCurrent_ItemClick);
            // 
            // popupMenuResume
            // 
            this.popupMenuResume.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnResumeAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnResumeSelected)});
            this.popupMenuResume.Manager = this.barManagerGroupList;
            this.popupMenuResume.Name = "popupMenuResume";
            // 
            // barProcessing
            // 
            this.barProcessing.BarName = "barProcessing";
            this.barProcessing.DockCol = 1;
            this.barProcessing.DockRow = 0;
            this.barProcessing.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barProcessing.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.prbWorking)});
            this.barProcessing.Offset = 177;
            this.barProcessing.OptionsBar.AllowQuickCustomization = false;
            this.barProcessing.OptionsBar.AllowRename = true;
            this.barProcessing.OptionsBar.DisableClose = true;
            this.barProcessing.OptionsBar.DisableCustomization = true;
            this.barProcessing.OptionsBar.DrawSizeGrip = true;
            this.barProcessing.OptionsBar.Hidden = true;
            resources.ApplyResources(this.barProcessing, "barProcessing");
            // 
            // prbWorking
            // 
            this.prbWorking.Edit = this.repositoryItemProgressBar1;
            this.prbWorking.Id = 37;
            this.prbWorking.Name = "prbWorking";
            resources.ApplyResources(this.prbWorking, "prbWorking");
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // iglAction
            // 
            this.iglAction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglAction.ImageStream")));
            this.iglAction.TransparentColor = System.Drawing.Color.Transparent;
            this.iglAction.Images.SetKeyName(0, "qso_Report16.png");
            this.iglAction.Images.SetKeyName(1, "qso_deleteJob.png");
            this.iglAction.Images.SetKeyName(2, "qso_deleteJobone.png");
            this.iglAction.Images.SetKeyName(3, "qso_deleteJobAll.png");
            this.iglAction.Images.SetKeyName(4, "qso_deleteJobSelected.png");
            this.iglAction.Images.SetKeyName(5, "qso_Abort.png");
            this.iglAction.Images.SetKeyName(6, "qso_AbortCurrent.png");
            this.iglAction.Images.SetKeyName(7, "qso_AbortAll.png");
            this.iglAction.Images.SetKeyName(8, "qso_AbortSelected.png");
            this.iglAction.Images.SetKeyName(9, "pause.png");
            this.iglAction.Images.SetKeyName(10, "pause_one.PNG");
            this.iglAction.Images.SetKeyName(11, "pause_all.PNG");
            this.iglAction.Images.SetKeyName(12, "pause_selected.PNG");
            this.iglAction.Images.SetKeyName(13, "resume.png");
            this.iglAction.Images.SetKeyName(14, "resume_one.PNG");
            this.iglAction.Images.SetKeyName(15, "resume_all.PNG");
            this.iglAction.Images.SetKeyName(16, "resume_selected.PNG");
            // 
            // btnViewDetails
            // 
            resources.ApplyResources(this.btnViewDetails, "btnViewDetails");
            this.btnViewDetails.Id = 0;
            this.btnViewDetails.Name = "btnViewDetails";
            this.btnViewDetails.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // btnShowExplanation
            // 
            resources.ApplyResources(this.btnShowExplanation, "btnShowExplanation");
            this.btnShowExplanation.Id = 3;
            this.btnShowExplanation.Name = "btnShowExplanation";
            this.btnShowExplanation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowExplanation_ItemClick);
            // 
            // btnShowError
            // 
            resources.ApplyResources(this.btnShowError, "btnShowError");
            this.btnShowError.Id = 15;
            this.btnShowError.Name = "btnShowError";
            this.btnShowError.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowError_ItemClick);
            // 
            // btnNextUserAction_GoFirstJob
            // 
            resources.ApplyResources(this.btnNextUserAction_GoFirstJob, "btnNextUserAction_GoFirstJob");
            this.btnNextUserAction_GoFirstJob.Id = 28;
            this.btnNextUserAction_GoFirstJob.Name = "btnNextUserAction_GoFirstJob";
            this.btnNextUserAction_GoFirstJob.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_GoFirstJob_ItemClick);
            // 
            // btnNextUserAction_ReviewJobs
            // 
            resources.ApplyResources(this.btnNextUserAction_ReviewJobs, "btnNextUserAction_ReviewJobs");
            this.btnNextUserAction_ReviewJobs.Id = 29;
            this.btnNextUserAction_ReviewJobs.Name = "btnNextUserAction_ReviewJobs";
            this.btnNextUserAction_ReviewJobs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextuserAction_ReviewJobs_ItemClick);
            // 
            // btnShowCaption
            // 
            resources.ApplyResources(this.btnShowCaption, "btnShowCaption");
            this.btnShowCaption.Id = 35;
            this.btnShowCaption.Name = "btnShowCaption";
            this.btnShowCaption.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowCaption_CheckedChanged);
            // 
            // popGroupStatus
            // 
            this.popGroupStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowExplanation),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowError)});
            this.popGroupStatus.Manager = this.barManagerGroupList;
            this.popGroupStatus.Name = "popGroupStatus";
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwGroupList);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.hpGroup.SetShowHelp(this.toolWindowContainer1, ((bool)(resources.GetObject("toolWindowContainer1.ShowHelp"))));
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.twlNumberImprovement);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.hpGroup.SetShowHelp(this.toolWindowContainer2, ((bool)(resources.GetObject("toolWindowContainer2.ShowHelp"))));
            // 
            // timerGoForthAndBack
            // 
            this.timerGoForthAndBack.Interval = 250;
            // 
            // timerWorking
            // 
            this.timerWorking.Tick += new System.EventHandler(this.timerWorking_Tick);
            // 
            // autoHideTabStripPanel1
            // 
            this.autoHideTabStripPanel1.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel1, "autoHideTabStripPanel1");
            this.autoHideTabStripPanel1.DockManager = this.dockManager1;
            this.autoHideTabStripPanel1.Name = "autoHideTabStripPanel1";
            // 
            // autoHideContainer1
            // 
            this.autoHideContainer1.AutoHideTabStripPanel = this.autoHideTabStripPanel1;
            this.autoHideContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer1, "autoHideContainer1");
            this.autoHideContainer1.Name = "autoHideContainer1";
            // 
            // autoHideTabStripPanel2
            // 
            this.autoHideTabStripPanel2.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel2, "autoHideTabStripPanel2");
            this.autoHideTabStripPanel2.DockManager = this.dockManager1;
            this.autoHideTabStripPanel2.Name = "autoHideTabStripPanel2";
            // 
            // autoHideContainer2
            // 
            this.autoHideContainer2.AutoHideTabStripPanel = this.autoHideTabStripPanel2;
            this.autoHideContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer2, "autoHideContainer2");
            this.autoHideContainer2.Name = "autoHideContainer2";
            // 
            // autoHideTabStripPanel3
            // 
            this.autoHideTabStripPanel3.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel3, "autoHideTabStripPanel3");
            this.autoHideTabStripPanel3.DockManager = this.dockManager1;
            this.autoHideTabStripPanel3.Name = "autoHideTabStripPanel3";
            // 
            // autoHideContainer3
            // 
            this.autoHideContainer3.AutoHideTabStripPanel = this.autoHideTabStripPanel3;
            this.autoHideContainer3.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer3, "autoHideContainer3");
            this.autoHideContainer3.Name = "autoHideContainer3";
            // 
            // autoHideTabStripPanel4
            // 
            this.autoHideTabStripPanel4.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel4, "autoHideTabStripPanel4");
            this.autoHideTabStripPanel4.DockManager = this.dockManager1;
            this.autoHideTabStripPanel4.Name = "autoHideTabStripPanel4";
            // 
            // autoHideContainer4
            // 
            this.autoHideContainer4.AutoHideTabStripPanel = this.autoHideTabStripPanel4;
            this.autoHideContainer4.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer4, "autoHideContainer4");
            this.autoHideContainer4.Name = "autoHideContainer4";
            // 
            // ucQueueGroupMidUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolWindowContainer1);
            this.Controls.Add(this.autoHideContainer1);
            this.Controls.Add(this.autoHideContainer2);
            this.Controls.Add(this.toolWindowContainer2);
            this.Controls.Add(this.autoHideContainer3);
            this.Controls.Add(this.autoHideContainer4);
            this.Controls.Add(this.autoHideTabStripPanel2);
            this.Controls.Add(this.autoHideTabStripPanel4);
            this.Controls.Add(this.autoHideTabStripPanel3);
            this.Controls.Add(this.autoHideTabStripPanel1);
            this.Name = "ucQueueGroupMidUI";
            this.hpGroup.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucQueueGroupMidUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwGroupList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pccGroupExplanation)).EndInit();
            this.pccGroupExplanation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memGroupExplanation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceGroupExplanation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGroupList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_GroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_SubmittedBy2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_GroupStatus2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_UserComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_Note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGroupList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblGroupList)).EndInit();
            this.twlNumberImprovement.ResumeLayout(false);
            this.pnlPieChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartNumberOfJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColor)).EndInit();
            this.pnlColor.ResumeLayout(false);
            this.pnlColor.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popGroupList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerGroupList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuResume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popGroupStatus)).EndInit();
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.Utils.ToolTipController toolTip;
        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private Quest.Tuning.Common.DevExpressGridControl gridGroupList;
        private Quest.Tuning.Common.DevExpressGridView gridViewGroupList;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private System.Data.DataSet dsGroupList;
        private System.Data.DataTable tblGroupList;
        private System.Data.DataColumn colGroupID;
        private System.Data.DataColumn colGroupName;
        private System.Data.DataColumn colCreateDT;
        private System.Data.DataColumn colLastModifyDT;
        private System.Data.DataColumn colGroupStatus;
        private System.Data.DataColumn colSubmittedBy;
        private System.Data.DataColumn colUserComments;
        private System.Data.DataColumn colTotalJobs;
        private System.Data.DataColumn colOriginalCost;
        private System.Data.DataColumn colBestAltCost;
        private System.Data.DataColumn colTimesImprovementInTime;
        private System.Data.DataColumn colTimesImprovementInCost;
        private System.Data.DataColumn colJobsWithImprovement;
        private System.Data.DataColumn colJobsWithNoImprovement;
        private System.Data.DataColumn colJobsNotOptimized;
        private System.Data.DataColumn colBestElapsedTime;
        private System.Data.DataColumn colOriginalElapsedTime;
        private System.Data.DataColumn colGroupSort;
        private System.Data.DataColumn colProgress;
        private DevExpress.XtraEditors.PopupContainerControl pccGroupExplanation;
        private System.Windows.Forms.ImageList iglStatus;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwGroupList;
        private ActiproSoftware.UIStudio.Dock.ToolWindow twlNumberImprovement;
        private Quest.Tuning.Common.BasePanel pnlPieChart;
        private DevExpress.XtraEditors.PanelControl pnlColor;
        private System.Windows.Forms.ImageList iglColHeader;
        private DevExpress.XtraEditors.MemoEdit memGroupExplanation;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolGroupName2;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSubmittedBy2;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolModifyDatetime2;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolUserComments2;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolGroupID;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolGroupSort;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolNumberofJobs2;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolGroupStatus2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit_UserComments;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_SubmittedBy2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_GroupStatus2;
        private System.Windows.Forms.ImageList iglSource;
        private System.Windows.Forms.Timer timerGoForthAndBack;
        private System.Windows.Forms.Timer timerWorking;
        private DevExpress.XtraBars.PopupMenu popGroupList;
        private DevExpress.XtraBars.BarManager barManagerGroupList;
        private DevExpress.XtraBars.Bar barGroupList;
        private DevExpress.XtraBars.PopupMenu popGroupStatus;
        private DevExpress.XtraBars.BarButtonItem btnViewDetails;
        private DevExpress.XtraBars.BarButtonItem btnShowExplanation;
        private DevExpress.XtraBars.BarButtonItem btnShowError;
        private DevExpress.XtraBars.BarButtonItem btnNextUserAction_GoFirstJob;
        private DevExpress.XtraBars.BarButtonItem btnNextUserAction_ReviewJobs;
        private DevExpress.XtraBars.BarButtonItem mnDelete;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
        private System.Windows.Forms.ImageList iglAction;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressChartControl chartNumberOfJobs;
        private DevExpress.XtraBars.BarButtonItem mnPause;
        private DevExpress.XtraBars.PopupMenu popupMenuPause;
        private DevExpress.XtraBars.BarButtonItem mnResume;
        private DevExpress.XtraBars.PopupMenu popupMenuResume;
        private DevExpress.XtraBars.BarCheckItem btnShowCaption;
        private DevExpress.XtraBars.BarButtonItem btnRenameGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_GroupName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolNumberOfJobWithImprovement;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolNumberOfJobWithNoImprovement;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolNumberOfJobNotOptimized;
        private DevExpress.XtraBars.Bar barProcessing;
        private DevExpress.XtraBars.BarEditItem prbWorking;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit_Note;
        private DevExpress.XtraBars.BarButtonItem btnPauseSelected;
        private DevExpress.XtraBars.BarButtonItem btnResumeSelected;
        private DevExpress.XtraBars.BarButtonItem btnPauseAll;
        private DevExpress.XtraBars.BarButtonItem btnResumeAll;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraEditors.PopupContainerEdit pceGroupExplanation;
        private System.Windows.Forms.RichTextBox rtbGroupExplain;
        private System.Windows.Forms.HelpProvider hpGroup;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanel2;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanel1;
        private DevExpress.XtraEditors.LabelControl lblColor1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanel3;
        private DevExpress.XtraEditors.LabelControl lblColor3;
        private DevExpress.XtraEditors.LabelControl lblColor2;

    }
}
