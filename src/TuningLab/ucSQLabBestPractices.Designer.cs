namespace Quest.Tuning.Oracle.Queue.TuningLab
{
	partial class ucSQLabBestPractices
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLabBestPractices));
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager();
            this.tlwSQLText = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.sqlEditor = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.tlwBestPractices = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.grdBestPractice = new Quest.Tuning.Common.DevExpressGridControl();
            this.grdViewBestPractice = new Quest.Tuning.Common.DevExpressGridView();
            this.grdColBPID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColBPTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.grdColBPDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemRichTextEdit_DESC = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.grdColGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColScript = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit_SCRP = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.dsBestPractices = new System.Data.DataSet();
            this.tblBestPractices = new System.Data.DataTable();
            this.colBPID = new System.Data.DataColumn();
            this.colBPTitle = new System.Data.DataColumn();
            this.colBPDesc = new System.Data.DataColumn();
            this.colBPSubType = new System.Data.DataColumn();
            this.colBPExecuteScript = new System.Data.DataColumn();
            this.colBPhplScript = new System.Data.DataColumn();
            this.colBPTitleBackup = new System.Data.DataColumn();
            this.barMainTools = new DevExpress.XtraBars.BarManager();
            this.barMainButton = new DevExpress.XtraBars.Bar();
            this.btnBestPractice = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imglstIcon = new DevExpress.Utils.ImageCollection();
            this.edtProgress = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.btnHelpOnBP = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemOther = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.popHelpOnBestPrac = new DevExpress.XtraBars.PopupMenu();
            this.hlpSQLDetail = new System.Windows.Forms.HelpProvider();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.dockContainerContainer1 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwSQLText.SuspendLayout();
            this.tlwBestPractices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBestPractice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewBestPractice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit_DESC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit_SCRP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBestPractices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBestPractices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMainTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imglstIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popHelpOnBestPrac)).BeginInit();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.dockContainerContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.TabbedMdi;
            this.dockManager1.HostContainerControl = this;
            // 
            // tlwSQLText
            // 
            this.tlwSQLText.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLText.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLText.Controls.Add(this.sqlEditor);
            resources.ApplyResources(this.tlwSQLText, "tlwSQLText");
            this.tlwSQLText.DockedSize = new System.Drawing.Size(767, 150);
            this.tlwSQLText.DockManager = this.dockManager1;
            this.tlwSQLText.Key = "tlwSQLText";
            this.tlwSQLText.Name = "tlwSQLText";
            this.hlpSQLDetail.SetShowHelp(this.tlwSQLText, ((bool)(resources.GetObject("tlwSQLText.ShowHelp"))));
            // 
            // sqlEditor
            // 
            resources.ApplyResources(this.sqlEditor, "sqlEditor");
            this.sqlEditor.Modified = false;
            this.sqlEditor.Name = "sqlEditor";
            this.sqlEditor.ReadOnly = false;
            this.hlpSQLDetail.SetShowHelp(this.sqlEditor, ((bool)(resources.GetObject("sqlEditor.ShowHelp"))));
            this.sqlEditor.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlEditor.ShowOptimizeBatchMenuItem = false;
            this.sqlEditor.ShowOptimizeGroupMenuItem = false;
            this.sqlEditor.ShowOptimizeInQueueBtn = false;
            this.sqlEditor.ShowOptimizeInSQLabBtn = false;
            this.sqlEditor.ShowSavetoRepositoryBtn = false;
            this.sqlEditor.ShowToolBar = false;
            this.sqlEditor.SQLText = "";
            this.sqlEditor.Validated += new System.EventHandler(this.sqlEditor_Validated);
            // 
            // tlwBestPractices
            // 
            this.tlwBestPractices.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwBestPractices.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwBestPractices.Controls.Add(this.grdBestPractice);
            resources.ApplyResources(this.tlwBestPractices, "tlwBestPractices");
            this.tlwBestPractices.DockedSize = new System.Drawing.Size(767, 538);
            this.tlwBestPractices.DockManager = this.dockManager1;
            this.tlwBestPractices.Key = "tlwBestPractices";
            this.tlwBestPractices.Name = "tlwBestPractices";
            this.hlpSQLDetail.SetShowHelp(this.tlwBestPractices, ((bool)(resources.GetObject("tlwBestPractices.ShowHelp"))));
            // 
            // grdBestPractice
            // 
            resources.ApplyResources(this.grdBestPractice, "grdBestPractice");
            this.grdBestPractice.MainView = this.grdViewBestPractice;
            this.grdBestPractice.Name = "grdBestPractice";
            this.grdBestPractice.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit_SCRP,
            this.repositoryItemRichTextEdit_DESC,
            this.repositoryItemRichTextEdit1});
            this.hlpSQLDetail.SetShowHelp(this.grdBestPractice, ((bool)(resources.GetObject("grdBestPractice.ShowHelp"))));
            this.grdBestPractice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewBestPractice});
            // 
            // grdViewBestPractice
            // 
            this.grdViewBestPractice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grdViewBestPractice.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColBPID,
            this.grdColBPTitle,
            this.grdColBPDesc,
            this.grdColGroup,
            this.grdColScript});
            this.grdViewBestPractice.GridControl = this.grdBestPractice;
            this.grdViewBestPractice.GroupCount = 1;
            this.grdViewBestPractice.Name = "grdViewBestPractice";
            this.grdViewBestPractice.OptionsView.AllowCellMerge = true;
            this.grdViewBestPractice.OptionsView.ColumnAutoWidth = true;
            this.grdViewBestPractice.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdColGroup, DevExpress.Data.ColumnSortOrder.Descending)});
            this.grdViewBestPractice.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewBestPractice_CustomDrawCell);
            this.grdViewBestPractice.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.grdViewBestPractice_ShowGridMenu);
            this.grdViewBestPractice.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdViewBestPractice_PopupMenuShowing);
            // 
            // grdColBPID
            // 
            this.grdColBPID.FieldName = "colBPID";
            this.grdColBPID.Name = "grdColBPID";
            this.grdColBPID.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.grdColBPID, "grdColBPID");
            // 
            // grdColBPTitle
            // 
            this.grdColBPTitle.AppearanceCell.Options.UseTextOptions = true;
            this.grdColBPTitle.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.grdColBPTitle.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.grdColBPTitle, "grdColBPTitle");
            this.grdColBPTitle.ColumnEdit = this.repositoryItemRichTextEdit1;
            this.grdColBPTitle.FieldName = "colBPTitle";
            this.grdColBPTitle.Name = "grdColBPTitle";
            this.grdColBPTitle.OptionsColumn.AllowEdit = false;
            this.grdColBPTitle.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemRichTextEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemRichTextEdit1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemRichTextEdit1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemRichTextEdit1.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemRichTextEdit1.AppearanceDisabled.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemRichTextEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemRichTextEdit1.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemRichTextEdit1.AppearanceFocused.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemRichTextEdit1.AppearanceReadOnly.Options.UseFont = true;
            this.repositoryItemRichTextEdit1.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemRichTextEdit1.AppearanceReadOnly.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            this.repositoryItemRichTextEdit1.VerticalIndent = 4;
            // 
            // grdColBPDesc
            // 
            resources.ApplyResources(this.grdColBPDesc, "grdColBPDesc");
            this.grdColBPDesc.ColumnEdit = this.repositoryItemRichTextEdit_DESC;
            this.grdColBPDesc.FieldName = "colBPDesc";
            this.grdColBPDesc.Name = "grdColBPDesc";
            this.grdColBPDesc.OptionsColumn.AllowEdit = false;
            this.grdColBPDesc.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.grdColBPDesc.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemRichTextEdit_DESC
            // 
            this.repositoryItemRichTextEdit_DESC.Name = "repositoryItemRichTextEdit_DESC";
            this.repositoryItemRichTextEdit_DESC.ShowCaretInReadOnly = false;
            // 
            // grdColGroup
            // 
            this.grdColGroup.FieldName = "colBPSubType";
            this.grdColGroup.Name = "grdColGroup";
            this.grdColGroup.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.grdColGroup, "grdColGroup");
            // 
            // grdColScript
            // 
            resources.ApplyResources(this.grdColScript, "grdColScript");
            this.grdColScript.ColumnEdit = this.repositoryItemHyperLinkEdit_SCRP;
            this.grdColScript.FieldName = "colBPhplScript";
            this.grdColScript.Name = "grdColScript";
            this.grdColScript.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.grdColScript.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemHyperLinkEdit_SCRP
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit_SCRP, "repositoryItemHyperLinkEdit_SCRP");
            this.repositoryItemHyperLinkEdit_SCRP.Name = "repositoryItemHyperLinkEdit_SCRP";
            this.repositoryItemHyperLinkEdit_SCRP.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.repositoryItemHyperLinkEdit_SCRP.Click += new System.EventHandler(this.repositoryItemHyperLinkEdit_SCRP_Click);
            this.repositoryItemHyperLinkEdit_SCRP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemHyperLinkEdit_SCRP_KeyDown);
            // 
            // dsBestPractices
            // 
            this.dsBestPractices.DataSetName = "NewDataSet";
            this.dsBestPractices.Tables.AddRange(new System.Data.DataTable[] {
            this.tblBestPractices});
            // 
            // tblBestPractices
            // 
            this.tblBestPractices.Columns.AddRange(new System.Data.DataColumn[] {
            this.colBPID,
            this.colBPTitle,
            this.colBPDesc,
            this.colBPSubType,
            this.colBPExecuteScript,
            this.colBPhplScript,
            this.colBPTitleBackup});
            this.tblBestPractices.TableName = "tblBestPractices";
            // 
            // colBPID
            // 
            this.colBPID.ColumnName = "colBPID";
            this.colBPID.ReadOnly = true;
            // 
            // colBPTitle
            // 
            this.colBPTitle.ColumnName = "colBPTitle";
            // 
            // colBPDesc
            // 
            this.colBPDesc.ColumnName = "colBPDesc";
            // 
            // colBPSubType
            // 
            this.colBPSubType.Caption = resources.GetString("colBPSubType.Caption");
            this.colBPSubType.ColumnName = "colBPSubType";
            // 
            // colBPExecuteScript
            // 
            this.colBPExecuteScript.ColumnName = "colBPExecuteScript";
            this.colBPExecuteScript.ReadOnly = true;
            // 
            // colBPhplScript
            // 
            this.colBPhplScript.Caption = "colBPhplScript";
            this.colBPhplScript.ColumnName = "colBPhplScript";
            // 
            // colBPTitleBackup
            // 
            this.colBPTitleBackup.ColumnName = "colBPTitleBackup";
            // 
            // barMainTools
            // 
            this.barMainTools.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainButton});
            this.barMainTools.DockControls.Add(this.barDockControlTop);
            this.barMainTools.DockControls.Add(this.barDockControlBottom);
            this.barMainTools.DockControls.Add(this.barDockControlLeft);
            this.barMainTools.DockControls.Add(this.barDockControlRight);
            this.barMainTools.Form = this;
            this.barMainTools.Images = this.imglstIcon;
            this.barMainTools.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.edtProgress,
            this.btnBestPractice,
            this.btnHelpOnBP,
            this.barSubItemOther,
            this.barButtonItem1});
            this.barMainTools.MaxItemId = 69;
            this.barMainTools.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            // 
            // barMainButton
            // 
            this.barMainButton.BarName = "Best Practices Toolbar";
            this.barMainButton.DockCol = 0;
            this.barMainButton.DockRow = 0;
            this.barMainButton.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainButton.FloatLocation = new System.Drawing.Point(34, 151);
            this.barMainButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnBestPractice, resources.GetString("btnBestPractice.Caption"), true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barMainButton.OptionsBar.DisableClose = true;
            this.barMainButton.OptionsBar.MultiLine = true;
            this.barMainButton.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barMainButton, "barMainButton");
            // 
            // btnBestPractice
            // 
            resources.ApplyResources(this.btnBestPractice, "btnBestPractice");
            this.btnBestPractice.Id = 55;
            this.btnBestPractice.ImageIndex = 0;
            this.btnBestPractice.ImageIndexDisabled = 0;
            this.btnBestPractice.Name = "btnBestPractice";
            this.btnBestPractice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBestPractice_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.hlpSQLDetail.SetShowHelp(this.barDockControlTop, ((bool)(resources.GetObject("barDockControlTop.ShowHelp"))));
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.hlpSQLDetail.SetShowHelp(this.barDockControlBottom, ((bool)(resources.GetObject("barDockControlBottom.ShowHelp"))));
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.hlpSQLDetail.SetShowHelp(this.barDockControlLeft, ((bool)(resources.GetObject("barDockControlLeft.ShowHelp"))));
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.hlpSQLDetail.SetShowHelp(this.barDockControlRight, ((bool)(resources.GetObject("barDockControlRight.ShowHelp"))));
            // 
            // imglstIcon
            // 
            this.imglstIcon.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imglstIcon.ImageStream")));
            // 
            // edtProgress
            // 
            this.edtProgress.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.edtProgress.Edit = this.repositoryItemProgressBar1;
            this.edtProgress.Id = 43;
            this.edtProgress.Name = "edtProgress";
            this.edtProgress.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // btnHelpOnBP
            // 
            resources.ApplyResources(this.btnHelpOnBP, "btnHelpOnBP");
            this.btnHelpOnBP.Id = 56;
            this.btnHelpOnBP.Name = "btnHelpOnBP";
            this.btnHelpOnBP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelpOnBP_ItemClick);
            // 
            // barSubItemOther
            // 
            resources.ApplyResources(this.barSubItemOther, "barSubItemOther");
            this.barSubItemOther.Id = 67;
            this.barSubItemOther.Name = "barSubItemOther";
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 68;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // popHelpOnBestPrac
            // 
            this.popHelpOnBestPrac.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHelpOnBP)});
            this.popHelpOnBestPrac.Manager = this.barMainTools;
            this.popHelpOnBestPrac.Name = "popHelpOnBestPrac";
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwSQLText);
            this.toolWindowContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.hlpSQLDetail.SetShowHelp(this.toolWindowContainer1, ((bool)(resources.GetObject("toolWindowContainer1.ShowHelp"))));
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwBestPractices);
            this.toolWindowContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.hlpSQLDetail.SetShowHelp(this.toolWindowContainer2, ((bool)(resources.GetObject("toolWindowContainer2.ShowHelp"))));
            // 
            // dockContainerContainer1
            // 
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer1);
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer2);
            this.dockContainerContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.dockContainerContainer1, "dockContainerContainer1");
            this.dockContainerContainer1.Name = "dockContainerContainer1";
            this.dockContainerContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.dockContainerContainer1.SelectedToolWindow = null;
            this.hlpSQLDetail.SetShowHelp(this.dockContainerContainer1, ((bool)(resources.GetObject("dockContainerContainer1.ShowHelp"))));
            // 
            // ucSQLabBestPractices
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dockContainerContainer1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucSQLabBestPractices";
            this.hlpSQLDetail.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucSQLabBestPractices_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwSQLText.ResumeLayout(false);
            this.tlwBestPractices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBestPractice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewBestPractice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit_DESC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit_SCRP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBestPractices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBestPractices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMainTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imglstIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popHelpOnBestPrac)).EndInit();
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.dockContainerContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLText;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwBestPractices;
        private Quest.Tuning.Common.DevExpressGridControl grdBestPractice;
        private Quest.Tuning.Common.DevExpressGridView grdViewBestPractice;
        private DevExpress.XtraGrid.Columns.GridColumn grdColBPID;
        private DevExpress.XtraGrid.Columns.GridColumn grdColBPTitle;
        private DevExpress.XtraGrid.Columns.GridColumn grdColBPDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit_DESC;
        private DevExpress.XtraGrid.Columns.GridColumn grdColGroup;
        private DevExpress.XtraGrid.Columns.GridColumn grdColScript;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit_SCRP;
        private System.Data.DataSet dsBestPractices;
        private System.Data.DataTable tblBestPractices;
        private System.Data.DataColumn colBPID;
        private System.Data.DataColumn colBPTitle;
        private System.Data.DataColumn colBPDesc;
        private System.Data.DataColumn colBPSubType;
        private System.Data.DataColumn colBPExecuteScript;
        private System.Data.DataColumn colBPhplScript;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarManager barMainTools;
        private DevExpress.XtraBars.Bar barMainButton;
        private DevExpress.XtraBars.BarButtonItem btnBestPractice;
        private DevExpress.XtraBars.BarEditItem edtProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraBars.BarButtonItem btnHelpOnBP;
        private DevExpress.XtraBars.PopupMenu popHelpOnBestPrac;
        private System.Windows.Forms.HelpProvider hlpSQLDetail;
        private DevExpress.Utils.ImageCollection imglstIcon;
        private Quest.Tuning.Common.SQLTextEditorCtrl sqlEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private System.Data.DataColumn colBPTitleBackup;
        private DevExpress.XtraBars.BarSubItem barSubItemOther;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private ActiproSoftware.UIStudio.Dock.DockContainerContainer dockContainerContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;

	}
}
