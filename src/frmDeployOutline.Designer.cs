namespace Quest.Tuning.Oracle.Queue
{
	partial class frmDeployOutline
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code
		
		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeployOutline));
            this.btnHelp = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnDeploy = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.cbxCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.edtOutlineName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.edtOutlineFrom = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.tlwDeployPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.expDeployedPlan = new Quest.Tuning.Common.ucExplainPlan();
            this.tlwOriginalSQL = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.edtOriginalSQLText = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.tlwOriginalPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.expOriginalPlan = new Quest.Tuning.Common.ucExplainPlan();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.dockContainerContainer1 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
            this.dockContainerContainer2 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.helpDeployOutline = new System.Windows.Forms.HelpProvider();
            this.pnl12c = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.vsFlowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOutlineName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOutlineFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwDeployPlan.SuspendLayout();
            this.tlwOriginalSQL.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.tlwOriginalPlan.SuspendLayout();
            this.toolWindowContainer3.SuspendLayout();
            this.dockContainerContainer1.SuspendLayout();
            this.dockContainerContainer2.SuspendLayout();
            this.toolWindowContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl12c)).BeginInit();
            this.pnl12c.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            this.vsFlowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.AutosizeGroupID = "frmDeployOutline";
            this.btnHelp.Name = "btnHelp";
            this.helpDeployOutline.SetShowHelp(this.btnHelp, ((bool)(resources.GetObject("btnHelp.ShowHelp"))));
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnDeploy
            // 
            resources.ApplyResources(this.btnDeploy, "btnDeploy");
            this.btnDeploy.AutosizeGroupID = "frmDeployOutline";
            this.btnDeploy.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDeploy.Name = "btnDeploy";
            this.helpDeployOutline.SetShowHelp(this.btnDeploy, ((bool)(resources.GetObject("btnDeploy.ShowHelp"))));
            this.btnDeploy.Click += new System.EventHandler(this.btnDeploy_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "frmDeployOutline";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.helpDeployOutline.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbxCategory
            // 
            resources.ApplyResources(this.cbxCategory, "cbxCategory");
            this.cbxCategory.Name = "cbxCategory";
            this.cbxCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxCategory.Properties.Buttons"))))});
            this.helpDeployOutline.SetShowHelp(this.cbxCategory, ((bool)(resources.GetObject("cbxCategory.ShowHelp"))));
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.helpDeployOutline.SetShowHelp(this.labelControl3, ((bool)(resources.GetObject("labelControl3.ShowHelp"))));
            // 
            // edtOutlineName
            // 
            resources.ApplyResources(this.edtOutlineName, "edtOutlineName");
            this.edtOutlineName.Name = "edtOutlineName";
            this.helpDeployOutline.SetShowHelp(this.edtOutlineName, ((bool)(resources.GetObject("edtOutlineName.ShowHelp"))));
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.helpDeployOutline.SetShowHelp(this.labelControl2, ((bool)(resources.GetObject("labelControl2.ShowHelp"))));
            // 
            // edtOutlineFrom
            // 
            resources.ApplyResources(this.edtOutlineFrom, "edtOutlineFrom");
            this.edtOutlineFrom.Name = "edtOutlineFrom";
            this.edtOutlineFrom.Properties.Appearance.Options.UseFont = true;
            this.edtOutlineFrom.Properties.ReadOnly = true;
            this.helpDeployOutline.SetShowHelp(this.edtOutlineFrom, ((bool)(resources.GetObject("edtOutlineFrom.ShowHelp"))));
            this.edtOutlineFrom.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.helpDeployOutline.SetShowHelp(this.labelControl1, ((bool)(resources.GetObject("labelControl1.ShowHelp"))));
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.TabbedMdi;
            this.dockManager1.HostContainerControl = this;
            // 
            // tlwDeployPlan
            // 
            this.tlwDeployPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwDeployPlan.Controls.Add(this.expDeployedPlan);
            resources.ApplyResources(this.tlwDeployPlan, "tlwDeployPlan");
            this.tlwDeployPlan.DockedSize = new System.Drawing.Size(675, 433);
            this.tlwDeployPlan.DockManager = this.dockManager1;
            this.tlwDeployPlan.Key = "tlwDeployPlan";
            this.tlwDeployPlan.Name = "tlwDeployPlan";
            this.helpDeployOutline.SetShowHelp(this.tlwDeployPlan, ((bool)(resources.GetObject("tlwDeployPlan.ShowHelp"))));
            // 
            // expDeployedPlan
            // 
            this.expDeployedPlan.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("expDeployedPlan.Appearance.BackColor")));
            this.expDeployedPlan.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.expDeployedPlan, "expDeployedPlan");
            this.expDeployedPlan.Name = "expDeployedPlan";
            this.expDeployedPlan.ShowAllPlanTablesButton = false;
            this.expDeployedPlan.ShowAllPlanTablesChecked = false;
            this.helpDeployOutline.SetShowHelp(this.expDeployedPlan, ((bool)(resources.GetObject("expDeployedPlan.ShowHelp"))));
            // 
            // tlwOriginalSQL
            // 
            this.tlwOriginalSQL.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwOriginalSQL.Controls.Add(this.edtOriginalSQLText);
            resources.ApplyResources(this.tlwOriginalSQL, "tlwOriginalSQL");
            this.tlwOriginalSQL.DockedSize = new System.Drawing.Size(714, 35);
            this.tlwOriginalSQL.DockManager = this.dockManager1;
            this.tlwOriginalSQL.Key = "tlwOriginalSQL";
            this.tlwOriginalSQL.Name = "tlwOriginalSQL";
            this.helpDeployOutline.SetShowHelp(this.tlwOriginalSQL, ((bool)(resources.GetObject("tlwOriginalSQL.ShowHelp"))));
            // 
            // edtOriginalSQLText
            // 
            resources.ApplyResources(this.edtOriginalSQLText, "edtOriginalSQLText");
            this.edtOriginalSQLText.Modified = false;
            this.edtOriginalSQLText.Name = "edtOriginalSQLText";
            this.edtOriginalSQLText.ReadOnly = true;
            this.helpDeployOutline.SetShowHelp(this.edtOriginalSQLText, ((bool)(resources.GetObject("edtOriginalSQLText.ShowHelp"))));
            this.edtOriginalSQLText.ShowOpenInSQLInspectorMenuItem = false;
            this.edtOriginalSQLText.ShowOptimizeBatchMenuItem = false;
            this.edtOriginalSQLText.ShowOptimizeGroupMenuItem = false;
            this.edtOriginalSQLText.ShowOptimizeInQueueBtn = false;
            this.edtOriginalSQLText.ShowOptimizeInSQLabBtn = false;
            this.edtOriginalSQLText.ShowSavetoRepositoryBtn = false;
            this.edtOriginalSQLText.ShowToolBar = false;
            this.edtOriginalSQLText.SQLText = "";
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwOriginalSQL);
            this.toolWindowContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.helpDeployOutline.SetShowHelp(this.toolWindowContainer2, ((bool)(resources.GetObject("toolWindowContainer2.ShowHelp"))));
            // 
            // tlwOriginalPlan
            // 
            this.tlwOriginalPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwOriginalPlan.Controls.Add(this.expOriginalPlan);
            resources.ApplyResources(this.tlwOriginalPlan, "tlwOriginalPlan");
            this.tlwOriginalPlan.DockedSize = new System.Drawing.Size(35, 433);
            this.tlwOriginalPlan.DockManager = this.dockManager1;
            this.tlwOriginalPlan.Key = "tlwOriginalPlan";
            this.tlwOriginalPlan.Name = "tlwOriginalPlan";
            this.helpDeployOutline.SetShowHelp(this.tlwOriginalPlan, ((bool)(resources.GetObject("tlwOriginalPlan.ShowHelp"))));
            // 
            // expOriginalPlan
            // 
            this.expOriginalPlan.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("expOriginalPlan.Appearance.BackColor")));
            this.expOriginalPlan.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.expOriginalPlan, "expOriginalPlan");
            this.expOriginalPlan.Name = "expOriginalPlan";
            this.expOriginalPlan.ShowAllPlanTablesButton = false;
            this.expOriginalPlan.ShowAllPlanTablesChecked = false;
            this.helpDeployOutline.SetShowHelp(this.expOriginalPlan, ((bool)(resources.GetObject("expOriginalPlan.ShowHelp"))));
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.tlwOriginalPlan);
            this.toolWindowContainer3.DockManager = this.dockManager1;
            resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            this.helpDeployOutline.SetShowHelp(this.toolWindowContainer3, ((bool)(resources.GetObject("toolWindowContainer3.ShowHelp"))));
            // 
            // dockContainerContainer1
            // 
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer2);
            this.dockContainerContainer1.Controls.Add(this.dockContainerContainer2);
            resources.ApplyResources(this.dockContainerContainer1, "dockContainerContainer1");
            this.dockContainerContainer1.DockManager = this.dockManager1;
            this.dockContainerContainer1.Name = "dockContainerContainer1";
            this.dockContainerContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.dockContainerContainer1.SelectedToolWindow = null;
            this.helpDeployOutline.SetShowHelp(this.dockContainerContainer1, ((bool)(resources.GetObject("dockContainerContainer1.ShowHelp"))));
            // 
            // dockContainerContainer2
            // 
            this.dockContainerContainer2.Controls.Add(this.toolWindowContainer3);
            this.dockContainerContainer2.Controls.Add(this.toolWindowContainer1);
            this.dockContainerContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.dockContainerContainer2, "dockContainerContainer2");
            this.dockContainerContainer2.Name = "dockContainerContainer2";
            this.dockContainerContainer2.SelectedToolWindow = null;
            this.helpDeployOutline.SetShowHelp(this.dockContainerContainer2, ((bool)(resources.GetObject("dockContainerContainer2.ShowHelp"))));
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwDeployPlan);
            this.toolWindowContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.helpDeployOutline.SetShowHelp(this.toolWindowContainer1, ((bool)(resources.GetObject("toolWindowContainer1.ShowHelp"))));
            // 
            // pnl12c
            // 
            this.pnl12c.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnl12c.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.pnl12c, "pnl12c");
            this.pnl12c.Name = "pnl12c";
            this.helpDeployOutline.SetShowHelp(this.pnl12c, ((bool)(resources.GetObject("pnl12c.ShowHelp"))));
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.helpDeployOutline.SetShowHelp(this.labelControl4, ((bool)(resources.GetObject("labelControl4.ShowHelp"))));
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.btnHelp);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnDeploy);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            this.helpDeployOutline.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
            // 
            // vsFlowLayoutPanel2
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
            this.vsFlowLayoutPanel2.Controls.Add(this.labelControl1);
            this.vsFlowLayoutPanel2.Controls.Add(this.edtOutlineFrom);
            this.vsFlowLayoutPanel2.Controls.Add(this.labelControl2);
            this.vsFlowLayoutPanel2.Controls.Add(this.edtOutlineName);
            this.vsFlowLayoutPanel2.Controls.Add(this.labelControl3);
            this.vsFlowLayoutPanel2.Controls.Add(this.cbxCategory);
            this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
            this.helpDeployOutline.SetShowHelp(this.vsFlowLayoutPanel2, ((bool)(resources.GetObject("vsFlowLayoutPanel2.ShowHelp"))));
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
            // frmDeployOutline
            // 
            this.AcceptButton = this.btnDeploy;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.autoHideContainer1);
            this.Controls.Add(this.autoHideContainer2);
            this.Controls.Add(this.dockContainerContainer1);
            this.Controls.Add(this.autoHideContainer3);
            this.Controls.Add(this.autoHideContainer4);
            this.Controls.Add(this.autoHideTabStripPanel2);
            this.Controls.Add(this.autoHideTabStripPanel4);
            this.Controls.Add(this.autoHideTabStripPanel3);
            this.Controls.Add(this.autoHideTabStripPanel1);
            this.Controls.Add(this.vsFlowLayoutPanel2);
            this.Controls.Add(this.vsFlowLayoutPanel1);
            this.Controls.Add(this.pnl12c);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeployOutline";
            this.helpDeployOutline.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmDeployOutline_Load);
            this.Shown += new System.EventHandler(this.frmDeployOutline_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.cbxCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOutlineName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOutlineFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwDeployPlan.ResumeLayout(false);
            this.tlwOriginalSQL.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.tlwOriginalPlan.ResumeLayout(false);
            this.toolWindowContainer3.ResumeLayout(false);
            this.dockContainerContainer1.ResumeLayout(false);
            this.dockContainerContainer2.ResumeLayout(false);
            this.toolWindowContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnl12c)).EndInit();
            this.pnl12c.ResumeLayout(false);
            this.pnl12c.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            this.vsFlowLayoutPanel2.ResumeLayout(false);
            this.vsFlowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
		private DevExpress.XtraEditors.TextEdit edtOutlineFrom;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit edtOutlineName;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnDeploy;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnHelp;
		private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
		private ActiproSoftware.UIStudio.Dock.ToolWindow tlwOriginalSQL;
		private ActiproSoftware.UIStudio.Dock.ToolWindow tlwOriginalPlan;
		private ActiproSoftware.UIStudio.Dock.DockContainerContainer dockContainerContainer1;
		private ActiproSoftware.UIStudio.Dock.DockContainerContainer dockContainerContainer2;
		private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
		private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
		private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
		private Quest.Tuning.Common.SQLTextEditorCtrl edtOriginalSQLText;
		private Quest.Tuning.Common.ucExplainPlan expOriginalPlan;
		private ActiproSoftware.UIStudio.Dock.ToolWindow tlwDeployPlan;
		private Quest.Tuning.Common.ucExplainPlan expDeployedPlan;
		private DevExpress.XtraEditors.ComboBoxEdit cbxCategory;
		private System.Windows.Forms.HelpProvider helpDeployOutline;
		private DevExpress.XtraEditors.PanelControl pnl12c;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
		private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel2;
		private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
		private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
		private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
		private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
		private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
		private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
		private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
		private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;
	}
}
