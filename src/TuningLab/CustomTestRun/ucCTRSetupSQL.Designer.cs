namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun {
    partial class ucCTRSetupSQL {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCTRSetupSQL));
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.tlwSQLList = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucScenarioExplorerGrid1 = new ucScenarioExplorerGrid();
            this.tlwPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucExplainPlan1 = new Quest.Tuning.Common.ucExplainPlan();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.tlwSQLText = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucSQLLabTextEditor1 = new ucSQLLabTextEditor();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwSQLList.SuspendLayout();
            this.tlwPlan.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.tlwSQLText.SuspendLayout();
            this.toolWindowContainer3.SuspendLayout();
            this.toolWindowContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.None;
            this.dockManager1.HostContainerControl = this;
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
            // tlwSQLList
            // 
            this.tlwSQLList.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLList.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLList.Controls.Add(this.ucScenarioExplorerGrid1);
            resources.ApplyResources(this.tlwSQLList, "tlwSQLList");
            this.tlwSQLList.DockedSize = new System.Drawing.Size(200, 233);
            this.tlwSQLList.DockManager = this.dockManager1;
            this.tlwSQLList.Key = "tlwSQLList";
            this.tlwSQLList.Name = "tlwSQLList";
            // 
            // ucScenarioExplorerGrid1
            // 
            this.ucScenarioExplorerGrid1.CurrentLabOptimizationGoal = TOptimizationGoal.None;
            resources.ApplyResources(this.ucScenarioExplorerGrid1, "ucScenarioExplorerGrid1");
            this.ucScenarioExplorerGrid1.GridOwner = ucScenarioExplorerGrid.TGridOwner.SQLDetails;
            this.ucScenarioExplorerGrid1.Name = "ucScenarioExplorerGrid1";
            // 
            // tlwPlan
            // 
            this.tlwPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwPlan.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwPlan.Controls.Add(this.ucExplainPlan1);
            resources.ApplyResources(this.tlwPlan, "tlwPlan");
            this.tlwPlan.DockedSize = new System.Drawing.Size(413, 363);
            this.tlwPlan.DockManager = this.dockManager1;
            this.tlwPlan.Key = "tlwPlan";
            this.tlwPlan.Name = "tlwPlan";
            // 
            // ucExplainPlan1
            // 
            this.ucExplainPlan1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucExplainPlan1.Appearance.BackColor")));
            this.ucExplainPlan1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucExplainPlan1, "ucExplainPlan1");
            this.ucExplainPlan1.ForceShowActualStatComparisonButton = false;
            this.ucExplainPlan1.Name = "ucExplainPlan1";
            this.ucExplainPlan1.ShowAllPlanTablesButton = false;
            this.ucExplainPlan1.ShowAllPlanTablesChecked = false;
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwPlan);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            // 
            // tlwSQLText
            // 
            this.tlwSQLText.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLText.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLText.Controls.Add(this.ucSQLLabTextEditor1);
            resources.ApplyResources(this.tlwSQLText, "tlwSQLText");
            this.tlwSQLText.DockedSize = new System.Drawing.Size(383, 200);
            this.tlwSQLText.DockManager = this.dockManager1;
            this.tlwSQLText.Key = "tlwSQLText";
            this.tlwSQLText.Name = "tlwSQLText";
            // 
            // ucSQLLabTextEditor1
            // 
            resources.ApplyResources(this.ucSQLLabTextEditor1, "ucSQLLabTextEditor1");
            this.ucSQLLabTextEditor1.Name = "ucSQLLabTextEditor1";
            this.ucSQLLabTextEditor1.OriginalSQLText = "";
            this.ucSQLLabTextEditor1.SelectedScenarioIndex = -1;
            this.ucSQLLabTextEditor1.SetBaselineOptionsPanelVisible = false;
            this.ucSQLLabTextEditor1.SetBtnOpenAndClassVisible = false;
            this.ucSQLLabTextEditor1.SGASQLText = "";
            this.ucSQLLabTextEditor1.ShowOnlySQLTextEditor = false;
            this.ucSQLLabTextEditor1.ShowTabHeader = true;
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.tlwSQLText);
            resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwSQLList);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            // 
            // ucCTRSetupSQL
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.autoHideContainer3);
            this.Controls.Add(this.autoHideContainer4);
            this.Controls.Add(this.toolWindowContainer2);
            this.Controls.Add(this.toolWindowContainer3);
            this.Controls.Add(this.toolWindowContainer1);
            this.Controls.Add(this.autoHideTabStripPanel2);
            this.Controls.Add(this.autoHideTabStripPanel4);
            this.Controls.Add(this.autoHideTabStripPanel3);
            this.Controls.Add(this.autoHideTabStripPanel1);
            this.Controls.Add(this.autoHideContainer1);
            this.Controls.Add(this.autoHideContainer2);
            this.Name = "ucCTRSetupSQL";
            this.Load += new System.EventHandler(this.ucCTRSetupSQL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwSQLList.ResumeLayout(false);
            this.tlwPlan.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.tlwSQLText.ResumeLayout(false);
            this.toolWindowContainer3.ResumeLayout(false);
            this.toolWindowContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwPlan;
        private Quest.Tuning.Common.ucExplainPlan ucExplainPlan1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLText;
        private ucSQLLabTextEditor ucSQLLabTextEditor1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLList;
        private ucScenarioExplorerGrid ucScenarioExplorerGrid1;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
    }
}
