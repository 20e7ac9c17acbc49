namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    partial class frmLoadLabSession
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoadLabSession));
            this.btnOpen = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.gridControl1 = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridView1 = new Quest.Tuning.Common.DevExpressGridView();
            this.grdColSessionStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit_SessionStatus = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdColSessionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColConnection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColLastModifiedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColSessionID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit_SessionStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.btnDelete = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.popOpenSession = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barOpenSession = new DevExpress.XtraBars.BarManager(this.components);
            this.btnOpenPopup = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteSession = new DevExpress.XtraBars.BarButtonItem();
            this.popSession = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnLoadFromSTS = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.barProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.vsFlowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.hpQueue = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_SessionStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit_SessionStatus)).BeginInit();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popOpenSession)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barOpenSession)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSession)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barProgressBar.Properties)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.vsFlowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gridControl1
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.gridControl1, 2);
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit_SessionStatus,
            this.repositoryItemPictureEdit_SessionStatus});
            this.gridControl1.ToolTipController = this.toolTipController1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseLeave += new System.EventHandler(this.gridControl1_MouseLeave);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.FocusedCell.ForeColor")));
            this.gridView1.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColSessionStatus,
            this.grdColSessionName,
            this.grdColConnection,
            this.grdColLastModifiedDate,
            this.grdColSessionID});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = true;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.PaintStyleName = "Skin";
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdColSessionName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridView1_ShowGridMenu);
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseMove);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // grdColSessionStatus
            // 
            resources.ApplyResources(this.grdColSessionStatus, "grdColSessionStatus");
            this.grdColSessionStatus.ColumnEdit = this.repositoryItemPictureEdit_SessionStatus;
            this.grdColSessionStatus.FieldName = "grdColSessionStatus";
            this.grdColSessionStatus.Name = "grdColSessionStatus";
            this.grdColSessionStatus.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemPictureEdit_SessionStatus
            // 
            this.repositoryItemPictureEdit_SessionStatus.Name = "repositoryItemPictureEdit_SessionStatus";
            this.repositoryItemPictureEdit_SessionStatus.ZoomAccelerationFactor = 1D;
            // 
            // grdColSessionName
            // 
            resources.ApplyResources(this.grdColSessionName, "grdColSessionName");
            this.grdColSessionName.FieldName = "grdColSessionName";
            this.grdColSessionName.Name = "grdColSessionName";
            this.grdColSessionName.OptionsColumn.AllowEdit = false;
            // 
            // grdColConnection
            // 
            resources.ApplyResources(this.grdColConnection, "grdColConnection");
            this.grdColConnection.FieldName = "grdColConnection";
            this.grdColConnection.Name = "grdColConnection";
            this.grdColConnection.OptionsColumn.AllowEdit = false;
            // 
            // grdColLastModifiedDate
            // 
            resources.ApplyResources(this.grdColLastModifiedDate, "grdColLastModifiedDate");
            this.grdColLastModifiedDate.FieldName = "grdColLastModifiedDate";
            this.grdColLastModifiedDate.Name = "grdColLastModifiedDate";
            this.grdColLastModifiedDate.OptionsColumn.AllowEdit = false;
            // 
            // grdColSessionID
            // 
            resources.ApplyResources(this.grdColSessionID, "grdColSessionID");
            this.grdColSessionID.FieldName = "grdColSessionID";
            this.grdColSessionID.Name = "grdColSessionID";
            this.grdColSessionID.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemImageEdit_SessionStatus
            // 
            resources.ApplyResources(this.repositoryItemImageEdit_SessionStatus, "repositoryItemImageEdit_SessionStatus");
            this.repositoryItemImageEdit_SessionStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit_SessionStatus.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit_SessionStatus.Buttons1"))))});
            this.repositoryItemImageEdit_SessionStatus.Name = "repositoryItemImageEdit_SessionStatus";
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 60000;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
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
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnDelete);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnOpen);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // popOpenSession
            // 
            this.popOpenSession.Manager = this.barOpenSession;
            this.popOpenSession.Name = "popOpenSession";
            // 
            // barOpenSession
            // 
            this.barOpenSession.DockControls.Add(this.barDockControlTop);
            this.barOpenSession.DockControls.Add(this.barDockControlBottom);
            this.barOpenSession.DockControls.Add(this.barDockControlLeft);
            this.barOpenSession.DockControls.Add(this.barDockControlRight);
            this.barOpenSession.Form = this;
            this.barOpenSession.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnOpenPopup,
            this.btnDeleteSession});
            this.barOpenSession.MaxItemId = 2;
            // 
            // btnOpenPopup
            // 
            resources.ApplyResources(this.btnOpenPopup, "btnOpenPopup");
            this.btnOpenPopup.Id = 0;
            this.btnOpenPopup.ImageIndex = 0;
            this.btnOpenPopup.Name = "btnOpenPopup";
            this.btnOpenPopup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenPopup_ItemClick);
            // 
            // btnDeleteSession
            // 
            resources.ApplyResources(this.btnDeleteSession, "btnDeleteSession");
            this.btnDeleteSession.Id = 1;
            this.btnDeleteSession.ImageIndex = 1;
            this.btnDeleteSession.Name = "btnDeleteSession";
            this.btnDeleteSession.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteSession_ItemClick);
            // 
            // popSession
            // 
            this.popSession.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenPopup),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteSession)});
            this.popSession.Manager = this.barOpenSession;
            this.popSession.Name = "popSession";
            // 
            // btnLoadFromSTS
            // 
            resources.ApplyResources(this.btnLoadFromSTS, "btnLoadFromSTS");
            this.btnLoadFromSTS.Name = "btnLoadFromSTS";
            this.btnLoadFromSTS.Click += new System.EventHandler(this.btnLoadFromSTS_Click);
            // 
            // barProgressBar
            // 
            resources.ApplyResources(this.barProgressBar, "barProgressBar");
            this.barProgressBar.Name = "barProgressBar";
            this.barProgressBar.Properties.ShowTitle = true;
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel2, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.gridControl1, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 1, 1);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // vsFlowLayoutPanel2
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
            this.vsFlowLayoutPanel2.Controls.Add(this.btnLoadFromSTS);
            this.vsFlowLayoutPanel2.Controls.Add(this.barProgressBar);
            this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
            // 
            // frmLoadLabSession
            // 
            this.AcceptButton = this.btnOpen;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoadLabSession";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLoadLabSession_FormClosing);
            this.Load += new System.EventHandler(this.frmLoadLabSession_Load);
            this.Shown += new System.EventHandler(this.frmLoadLabSession_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmLoadLabSession_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_SessionStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit_SessionStatus)).EndInit();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popOpenSession)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barOpenSession)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSession)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barProgressBar.Properties)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.vsFlowLayoutPanel2.ResumeLayout(false);
            this.vsFlowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOpen;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private Quest.Tuning.Common.DevExpressGridControl gridControl1;
        private Quest.Tuning.Common.DevExpressGridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSessionName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColConnection;
        private DevExpress.XtraGrid.Columns.GridColumn grdColLastModifiedDate;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSessionID;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnDelete;
        private DevExpress.XtraBars.PopupMenu popOpenSession;
        private DevExpress.XtraBars.BarManager barOpenSession;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnOpenPopup;
        private DevExpress.XtraBars.BarButtonItem btnDeleteSession;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSessionStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit_SessionStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit_SessionStatus;
        private DevExpress.XtraBars.PopupMenu popSession;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnLoadFromSTS;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.MarqueeProgressBarControl barProgressBar;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel2;
        private System.Windows.Forms.HelpProvider hpQueue;
    }
}
