namespace Quest.Tuning.Oracle.Queue
{
    using Quest.Tuning.Common;
    using Quest.Tuning.Common.Business;
    using System;
    using System.Text;
    using DevExpress.Utils;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraBars;
    using DevExpress.Utils.Menu;
    using ActiproSoftware.UIStudio.Dock;
    using ActiproSoftware.Docking;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraGrid.Views.Layout.ViewInfo;
    using System.Collections.Generic;
    using System.Drawing;
    using Quest.Tuning.Oracle.SQLWorkload;
    using DevExpress.Utils.Drawing;
    using DevExpress.Data.Utils;

    partial class ucSQLLabCompareScenario : AsyncOnSizeChangedBaseXtraUserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabCompareScenario));
            this.splitContainerControl_TopHorizontal = new DevExpress.XtraEditors.SplitContainerControl();
            this.ucSQLLabTextEditor_BaselineOriginalSQL = new Quest.Tuning.Oracle.Queue.ucSQLLabTextEditor();
            this.splitContainerControl_Vertical = new DevExpress.XtraEditors.SplitContainerControl();
            this.ucSQLTextAndPlan_Left = new Quest.Tuning.Oracle.Queue.ucSQLTextAndPlan();
            this.ucSQLTextAndPlan_Right = new Quest.Tuning.Oracle.Queue.ucSQLTextAndPlan();
            this.picPLR = new DevExpress.XtraEditors.PictureEdit();
            this.radPlanTB = new DevExpress.XtraEditors.CheckEdit();
            this.radPlanLR = new DevExpress.XtraEditors.CheckEdit();
            this.picPTB = new DevExpress.XtraEditors.PictureEdit();
            this.radSQLPlanTB = new DevExpress.XtraEditors.CheckEdit();
            this.picSTB = new DevExpress.XtraEditors.PictureEdit();
            this.radSQLTB = new DevExpress.XtraEditors.CheckEdit();
            this.picSPTB = new DevExpress.XtraEditors.PictureEdit();
            this.picSLR = new DevExpress.XtraEditors.PictureEdit();
            this.radSQLPlanLR = new DevExpress.XtraEditors.CheckEdit();
            this.PicSPLR = new DevExpress.XtraEditors.PictureEdit();
            this.radSQLLR = new DevExpress.XtraEditors.CheckEdit();
            this.pccStyleSelector_Baseline = new DevExpress.XtraEditors.PopupContainerControl();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.radPlanLR_Baseline = new DevExpress.XtraEditors.CheckEdit();
            this.radSQLPlanLR_Baseline = new DevExpress.XtraEditors.CheckEdit();
            this.pictureEdit7 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit6 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            this.radPlanTB_Baseline = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit5 = new DevExpress.XtraEditors.PictureEdit();
            this.radSQLPlanTB_Baseline = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.imIconList = new DevExpress.Utils.ImageCollection(this.components);
            this.tlwScenarioExplorer = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.baseTableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.ucScenarioExplorer = new Quest.Tuning.Oracle.Queue.ucScenarioExplorerGrid();
            this.pnlGridAutoHeight = new DevExpress.XtraEditors.PanelControl();
            this.chkAutoRowHeight = new DevExpress.XtraEditors.CheckEdit();
            this.mag_ViewStyle = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barCompareViewStyle = new DevExpress.XtraBars.BarEditItem();
            this.repComparisonViewStyle = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.barBtnSwap = new DevExpress.XtraBars.BarButtonItem();
            this.barChangeGridVisableRows = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
            this.tlwComparisionScenario = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.pccStyleSelector = new DevExpress.XtraEditors.PopupContainerControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.barSubItemOther = new DevExpress.XtraBars.BarSubItem();
            this.imgViewStyle = new System.Windows.Forms.ImageList(this.components);
            this.hlpComparison = new System.Windows.Forms.HelpProvider();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_TopHorizontal)).BeginInit();
            this.splitContainerControl_TopHorizontal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Vertical)).BeginInit();
            this.splitContainerControl_Vertical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSPTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSPLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccStyleSelector_Baseline)).BeginInit();
            this.pccStyleSelector_Baseline.SuspendLayout();
            this.baseTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanLR_Baseline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanLR_Baseline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanTB_Baseline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanTB_Baseline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imIconList)).BeginInit();
            this.tlwScenarioExplorer.SuspendLayout();
            this.baseTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGridAutoHeight)).BeginInit();
            this.pnlGridAutoHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRowHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mag_ViewStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComparisonViewStyle)).BeginInit();
            this.tlwComparisionScenario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pccStyleSelector)).BeginInit();
            this.pccStyleSelector.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl_TopHorizontal
            // 
            resources.ApplyResources(this.splitContainerControl_TopHorizontal, "splitContainerControl_TopHorizontal");
            this.splitContainerControl_TopHorizontal.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl_TopHorizontal.Horizontal = false;
            this.splitContainerControl_TopHorizontal.Name = "splitContainerControl_TopHorizontal";
            // 
            // splitContainerControl_TopHorizontal.Panel1
            // 
            this.splitContainerControl_TopHorizontal.Panel1.Controls.Add(this.ucSQLLabTextEditor_BaselineOriginalSQL);
            resources.ApplyResources(this.splitContainerControl_TopHorizontal.Panel1, "splitContainerControl_TopHorizontal.Panel1");
            // 
            // splitContainerControl_TopHorizontal.Panel2
            // 
            this.splitContainerControl_TopHorizontal.Panel2.Controls.Add(this.splitContainerControl_Vertical);
            resources.ApplyResources(this.splitContainerControl_TopHorizontal.Panel2, "splitContainerControl_TopHorizontal.Panel2");
            this.hlpComparison.SetShowHelp(this.splitContainerControl_TopHorizontal, ((bool)(resources.GetObject("splitContainerControl_TopHorizontal.ShowHelp"))));
            this.splitContainerControl_TopHorizontal.SplitterPosition = 125;
            // 
            // ucSQLLabTextEditor_BaselineOriginalSQL
            // 
            resources.ApplyResources(this.ucSQLLabTextEditor_BaselineOriginalSQL, "ucSQLLabTextEditor_BaselineOriginalSQL");
            this.ucSQLLabTextEditor_BaselineOriginalSQL.EditorReadOnly = true;
            this.ucSQLLabTextEditor_BaselineOriginalSQL.Name = "ucSQLLabTextEditor_BaselineOriginalSQL";
            this.ucSQLLabTextEditor_BaselineOriginalSQL.OriginalSQLText = "";
            this.ucSQLLabTextEditor_BaselineOriginalSQL.SelectedScenarioIndex = -1;
            this.ucSQLLabTextEditor_BaselineOriginalSQL.SetBaselineOptionsPanelEnable = false;
            this.ucSQLLabTextEditor_BaselineOriginalSQL.SetBaselineOptionsPanelVisible = false;
            this.ucSQLLabTextEditor_BaselineOriginalSQL.SetBtnNavigationVisible = false;
            this.ucSQLLabTextEditor_BaselineOriginalSQL.SetBtnOpenAndClassVisible = false;
            this.ucSQLLabTextEditor_BaselineOriginalSQL.SGASQLText = "";
            this.hlpComparison.SetShowHelp(this.ucSQLLabTextEditor_BaselineOriginalSQL, ((bool)(resources.GetObject("ucSQLLabTextEditor_BaselineOriginalSQL.ShowHelp"))));
            // 
            // splitContainerControl_Vertical
            // 
            resources.ApplyResources(this.splitContainerControl_Vertical, "splitContainerControl_Vertical");
            this.splitContainerControl_Vertical.Name = "splitContainerControl_Vertical";
            // 
            // splitContainerControl_Vertical.Panel1
            // 
            this.splitContainerControl_Vertical.Panel1.Controls.Add(this.ucSQLTextAndPlan_Left);
            resources.ApplyResources(this.splitContainerControl_Vertical.Panel1, "splitContainerControl_Vertical.Panel1");
            // 
            // splitContainerControl_Vertical.Panel2
            // 
            this.splitContainerControl_Vertical.Panel2.Controls.Add(this.ucSQLTextAndPlan_Right);
            resources.ApplyResources(this.splitContainerControl_Vertical.Panel2, "splitContainerControl_Vertical.Panel2");
            this.hlpComparison.SetShowHelp(this.splitContainerControl_Vertical, ((bool)(resources.GetObject("splitContainerControl_Vertical.ShowHelp"))));
            this.splitContainerControl_Vertical.SplitterPosition = 478;
            // 
            // ucSQLTextAndPlan_Left
            // 
            resources.ApplyResources(this.ucSQLTextAndPlan_Left, "ucSQLTextAndPlan_Left");
            this.ucSQLTextAndPlan_Left.Name = "ucSQLTextAndPlan_Left";
            this.ucSQLTextAndPlan_Left.PlanNavigatorVisible = false;
            this.hlpComparison.SetShowHelp(this.ucSQLTextAndPlan_Left, ((bool)(resources.GetObject("ucSQLTextAndPlan_Left.ShowHelp"))));
            this.ucSQLTextAndPlan_Left.SplitComtailnerHorizontal = false;
            this.ucSQLTextAndPlan_Left.SplitPosition = 171;
            this.ucSQLTextAndPlan_Left.SQLNavigatorVisible = true;
            this.ucSQLTextAndPlan_Left.SplitPositionChangeHandler += new System.EventHandler(this.ucSQLTextAndPlan_Left_SplitPositionChangeHandler);
            this.ucSQLTextAndPlan_Left.OnGetPlan += new System.EventHandler(this.ucSQLTextAndPlan_Left_OnGetPlan);
            this.ucSQLTextAndPlan_Left.OnAutoAnalyze += new System.EventHandler(this.ucSQLTextAndPlan_Left_OnAutoAnalyze);
            this.ucSQLTextAndPlan_Left.OnGetVirtualPlan += new System.EventHandler(this.ucSQLTextAndPlan_Left_OnGetVirtualPlan);
            this.ucSQLTextAndPlan_Left.OnExecute += new System.EventHandler(this.ucSQLTextAndPlan_Left_OnExecute);
            this.ucSQLTextAndPlan_Left.OnRefreshDescDetail += new ucSQLTextAndPlan.voidvoid(this.ucSQLTextAndPlan_Left_OnRefreshDescDetail);
            this.ucSQLTextAndPlan_Left.OnProvideWarningText += new ucExplainPlan.stringTPlanTypeWarning(this.ucSQLTextAndPlan_Left_OnProvideWarningText);
            this.ucSQLTextAndPlan_Left.OnCustomNoPlanMessage += new ucExplainPlan.stringTPlanType(this.ucSQLTextAndPlan_Left_OnCustomNoPlanMessage);
            // 
            // ucSQLTextAndPlan_Right
            // 
            resources.ApplyResources(this.ucSQLTextAndPlan_Right, "ucSQLTextAndPlan_Right");
            this.ucSQLTextAndPlan_Right.Name = "ucSQLTextAndPlan_Right";
            this.ucSQLTextAndPlan_Right.PlanNavigatorVisible = false;
            this.hlpComparison.SetShowHelp(this.ucSQLTextAndPlan_Right, ((bool)(resources.GetObject("ucSQLTextAndPlan_Right.ShowHelp"))));
            this.ucSQLTextAndPlan_Right.SplitComtailnerHorizontal = false;
            this.ucSQLTextAndPlan_Right.SplitPosition = 171;
            this.ucSQLTextAndPlan_Right.SQLNavigatorVisible = true;
            this.ucSQLTextAndPlan_Right.SplitPositionChangeHandler += new System.EventHandler(this.ucSQLTextAndPlan_Right_SplitPositionChangeHandler);
            this.ucSQLTextAndPlan_Right.OnGetPlan += new System.EventHandler(this.ucSQLTextAndPlan_Right_OnGetPlan);
            this.ucSQLTextAndPlan_Right.OnAutoAnalyze += new System.EventHandler(this.ucSQLTextAndPlan_Right_OnAutoAnalyze);
            this.ucSQLTextAndPlan_Right.OnGetVirtualPlan += new System.EventHandler(this.ucSQLTextAndPlan_Right_OnGetVirtualPlan);
            this.ucSQLTextAndPlan_Right.OnExecute += new System.EventHandler(this.ucSQLTextAndPlan_Right_OnExecute);
            this.ucSQLTextAndPlan_Right.OnRefreshDescDetail += new ucSQLTextAndPlan.voidvoid(this.ucSQLTextAndPlan_Right_OnRefreshDescDetail);
            this.ucSQLTextAndPlan_Right.OnProvideWarningText += new ucExplainPlan.stringTPlanTypeWarning(this.ucSQLTextAndPlan_Right_OnProvideWarningText);
            this.ucSQLTextAndPlan_Right.OnCustomNoPlanMessage += new ucExplainPlan.stringTPlanType(this.ucSQLTextAndPlan_Right_OnCustomNoPlanMessage);
            // 
            // picPLR
            // 
            resources.ApplyResources(this.picPLR, "picPLR");
            this.picPLR.EditValue = rcAddJob.qso_ViewStyle_Plan_LeftRight;
            this.picPLR.Name = "picPLR";
            this.picPLR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlpComparison.SetShowHelp(this.picPLR, ((bool)(resources.GetObject("picPLR.ShowHelp"))));
            this.picPLR.Click += new System.EventHandler(this.radPlanLR_Click);
            // 
            // radPlanTB
            // 
            resources.ApplyResources(this.radPlanTB, "radPlanTB");
            this.radPlanTB.Name = "radPlanTB";
            this.radPlanTB.Properties.AutoWidth = true;
            this.radPlanTB.Properties.Caption = resources.GetString("radPlanTB.Properties.Caption");
            this.radPlanTB.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radPlanTB.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("radPlanTB.Properties.GlyphAlignment")));
            this.radPlanTB.Properties.RadioGroupIndex = 1;
            this.hlpComparison.SetShowHelp(this.radPlanTB, ((bool)(resources.GetObject("radPlanTB.ShowHelp"))));
            this.radPlanTB.TabStop = false;
            this.radPlanTB.CheckedChanged += new System.EventHandler(this.radPlanTB_Click);
            // 
            // radPlanLR
            // 
            resources.ApplyResources(this.radPlanLR, "radPlanLR");
            this.radPlanLR.Name = "radPlanLR";
            this.radPlanLR.Properties.AutoWidth = true;
            this.radPlanLR.Properties.Caption = resources.GetString("radPlanLR.Properties.Caption");
            this.radPlanLR.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radPlanLR.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("radPlanLR.Properties.GlyphAlignment")));
            this.radPlanLR.Properties.RadioGroupIndex = 1;
            this.hlpComparison.SetShowHelp(this.radPlanLR, ((bool)(resources.GetObject("radPlanLR.ShowHelp"))));
            this.radPlanLR.TabStop = false;
            this.radPlanLR.CheckedChanged += new System.EventHandler(this.radPlanLR_Click);
            // 
            // picPTB
            // 
            resources.ApplyResources(this.picPTB, "picPTB");
            this.picPTB.EditValue = rcAddJob.qso_ViewStyle_Plan_TopBottom;
            this.picPTB.Name = "picPTB";
            this.picPTB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlpComparison.SetShowHelp(this.picPTB, ((bool)(resources.GetObject("picPTB.ShowHelp"))));
            this.picPTB.Click += new System.EventHandler(this.radPlanTB_Click);
            // 
            // radSQLPlanTB
            // 
            resources.ApplyResources(this.radSQLPlanTB, "radSQLPlanTB");
            this.radSQLPlanTB.Name = "radSQLPlanTB";
            this.radSQLPlanTB.Properties.AutoWidth = true;
            this.radSQLPlanTB.Properties.Caption = resources.GetString("radSQLPlanTB.Properties.Caption");
            this.radSQLPlanTB.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radSQLPlanTB.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("radSQLPlanTB.Properties.GlyphAlignment")));
            this.radSQLPlanTB.Properties.RadioGroupIndex = 1;
            this.hlpComparison.SetShowHelp(this.radSQLPlanTB, ((bool)(resources.GetObject("radSQLPlanTB.ShowHelp"))));
            this.radSQLPlanTB.TabStop = false;
            this.radSQLPlanTB.CheckedChanged += new System.EventHandler(this.radSQLPlanTB_Click);
            // 
            // picSTB
            // 
            resources.ApplyResources(this.picSTB, "picSTB");
            this.picSTB.EditValue = rcAddJob.qso_ViewStyle_SQL_TopBottom;
            this.picSTB.Name = "picSTB";
            this.picSTB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlpComparison.SetShowHelp(this.picSTB, ((bool)(resources.GetObject("picSTB.ShowHelp"))));
            this.picSTB.Click += new System.EventHandler(this.radSQLTB_Click);
            // 
            // radSQLTB
            // 
            resources.ApplyResources(this.radSQLTB, "radSQLTB");
            this.radSQLTB.Name = "radSQLTB";
            this.radSQLTB.Properties.AutoWidth = true;
            this.radSQLTB.Properties.Caption = resources.GetString("radSQLTB.Properties.Caption");
            this.radSQLTB.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radSQLTB.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("radSQLTB.Properties.GlyphAlignment")));
            this.radSQLTB.Properties.RadioGroupIndex = 1;
            this.hlpComparison.SetShowHelp(this.radSQLTB, ((bool)(resources.GetObject("radSQLTB.ShowHelp"))));
            this.radSQLTB.TabStop = false;
            this.radSQLTB.CheckedChanged += new System.EventHandler(this.radSQLTB_Click);
            // 
            // picSPTB
            // 
            resources.ApplyResources(this.picSPTB, "picSPTB");
            this.picSPTB.EditValue = rcAddJob.qso_ViewStyle_SQLPlan_TopBottom;
            this.picSPTB.Name = "picSPTB";
            this.picSPTB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlpComparison.SetShowHelp(this.picSPTB, ((bool)(resources.GetObject("picSPTB.ShowHelp"))));
            this.picSPTB.Click += new System.EventHandler(this.radSQLPlanTB_Click);
            // 
            // picSLR
            // 
            resources.ApplyResources(this.picSLR, "picSLR");
            this.picSLR.EditValue = rcAddJob.qso_ViewStyle_SQL_LeftRight;
            this.picSLR.Name = "picSLR";
            this.picSLR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlpComparison.SetShowHelp(this.picSLR, ((bool)(resources.GetObject("picSLR.ShowHelp"))));
            this.picSLR.Click += new System.EventHandler(this.radSQLLR_Click);
            // 
            // radSQLPlanLR
            // 
            resources.ApplyResources(this.radSQLPlanLR, "radSQLPlanLR");
            this.radSQLPlanLR.Name = "radSQLPlanLR";
            this.radSQLPlanLR.Properties.AutoWidth = true;
            this.radSQLPlanLR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.radSQLPlanLR.Properties.Caption = resources.GetString("radSQLPlanLR.Properties.Caption");
            this.radSQLPlanLR.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radSQLPlanLR.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("radSQLPlanLR.Properties.GlyphAlignment")));
            this.radSQLPlanLR.Properties.RadioGroupIndex = 1;
            this.hlpComparison.SetShowHelp(this.radSQLPlanLR, ((bool)(resources.GetObject("radSQLPlanLR.ShowHelp"))));
            this.radSQLPlanLR.TabStop = false;
            this.radSQLPlanLR.CheckedChanged += new System.EventHandler(this.radSQLPlanLR_Click);
            // 
            // PicSPLR
            // 
            resources.ApplyResources(this.PicSPLR, "PicSPLR");
            this.PicSPLR.EditValue = rcAddJob.qso_ViewStyle_SQLPlan_LeftRight;
            this.PicSPLR.Name = "PicSPLR";
            this.PicSPLR.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlpComparison.SetShowHelp(this.PicSPLR, ((bool)(resources.GetObject("PicSPLR.ShowHelp"))));
            this.PicSPLR.Click += new System.EventHandler(this.radSQLPlanLR_Click);
            // 
            // radSQLLR
            // 
            resources.ApplyResources(this.radSQLLR, "radSQLLR");
            this.radSQLLR.Name = "radSQLLR";
            this.radSQLLR.Properties.AutoWidth = true;
            this.radSQLLR.Properties.Caption = resources.GetString("radSQLLR.Properties.Caption");
            this.radSQLLR.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radSQLLR.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("radSQLLR.Properties.GlyphAlignment")));
            this.radSQLLR.Properties.RadioGroupIndex = 1;
            this.hlpComparison.SetShowHelp(this.radSQLLR, ((bool)(resources.GetObject("radSQLLR.ShowHelp"))));
            this.radSQLLR.TabStop = false;
            this.radSQLLR.CheckedChanged += new System.EventHandler(this.radSQLLR_Click);
            // 
            // pccStyleSelector_Baseline
            // 
            resources.ApplyResources(this.pccStyleSelector_Baseline, "pccStyleSelector_Baseline");
            this.pccStyleSelector_Baseline.Controls.Add(this.baseTableLayoutPanel2);
            this.pccStyleSelector_Baseline.Name = "pccStyleSelector_Baseline";
            this.hlpComparison.SetShowHelp(this.pccStyleSelector_Baseline, ((bool)(resources.GetObject("pccStyleSelector_Baseline.ShowHelp"))));
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.radPlanLR_Baseline, 0, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.radSQLPlanLR_Baseline, 0, 1);
            this.baseTableLayoutPanel2.Controls.Add(this.pictureEdit7, 1, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.pictureEdit6, 1, 1);
            this.baseTableLayoutPanel2.Controls.Add(this.pictureEdit3, 4, 1);
            this.baseTableLayoutPanel2.Controls.Add(this.radPlanTB_Baseline, 3, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.labelControl1, 2, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.pictureEdit5, 4, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.radSQLPlanTB_Baseline, 3, 1);
            this.baseTableLayoutPanel2.Controls.Add(this.labelControl8, 2, 1);
            this.baseTableLayoutPanel2.Controls.Add(this.labelControl9, 5, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.labelControl10, 5, 1);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            this.hlpComparison.SetShowHelp(this.baseTableLayoutPanel2, ((bool)(resources.GetObject("baseTableLayoutPanel2.ShowHelp"))));
            // 
            // radPlanLR_Baseline
            // 
            resources.ApplyResources(this.radPlanLR_Baseline, "radPlanLR_Baseline");
            this.radPlanLR_Baseline.Name = "radPlanLR_Baseline";
            this.radPlanLR_Baseline.Properties.AutoWidth = true;
            this.radPlanLR_Baseline.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.radPlanLR_Baseline.Properties.Caption = resources.GetString("radPlanLR_Baseline.Properties.Caption");
            this.radPlanLR_Baseline.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radPlanLR_Baseline.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("radPlanLR_Baseline.Properties.GlyphAlignment")));
            this.radPlanLR_Baseline.Properties.RadioGroupIndex = 1;
            this.hlpComparison.SetShowHelp(this.radPlanLR_Baseline, ((bool)(resources.GetObject("radPlanLR_Baseline.ShowHelp"))));
            this.radPlanLR_Baseline.TabStop = false;
            this.radPlanLR_Baseline.CheckedChanged += new System.EventHandler(this.radPlanLR_Baseline_CheckedChanged);
            // 
            // radSQLPlanLR_Baseline
            // 
            resources.ApplyResources(this.radSQLPlanLR_Baseline, "radSQLPlanLR_Baseline");
            this.radSQLPlanLR_Baseline.Name = "radSQLPlanLR_Baseline";
            this.radSQLPlanLR_Baseline.Properties.AutoWidth = true;
            this.radSQLPlanLR_Baseline.Properties.Caption = resources.GetString("radSQLPlanLR_Baseline.Properties.Caption");
            this.radSQLPlanLR_Baseline.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radSQLPlanLR_Baseline.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("radSQLPlanLR_Baseline.Properties.GlyphAlignment")));
            this.radSQLPlanLR_Baseline.Properties.RadioGroupIndex = 1;
            this.hlpComparison.SetShowHelp(this.radSQLPlanLR_Baseline, ((bool)(resources.GetObject("radSQLPlanLR_Baseline.ShowHelp"))));
            this.radSQLPlanLR_Baseline.TabStop = false;
            this.radSQLPlanLR_Baseline.CheckedChanged += new System.EventHandler(this.radSQLPlanLR_Baseline_CheckedChanged);
            // 
            // pictureEdit7
            // 
            resources.ApplyResources(this.pictureEdit7, "pictureEdit7");
            this.pictureEdit7.EditValue = rcAddJob.qso_ViewStyle_Plan_LeftRight;
            this.pictureEdit7.Name = "pictureEdit7";
            this.pictureEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlpComparison.SetShowHelp(this.pictureEdit7, ((bool)(resources.GetObject("pictureEdit7.ShowHelp"))));
            // 
            // pictureEdit6
            // 
            resources.ApplyResources(this.pictureEdit6, "pictureEdit6");
            this.pictureEdit6.EditValue = rcAddJob.qso_ViewStyle_SQLPlan_LeftRight2;
            this.pictureEdit6.Name = "pictureEdit6";
            this.pictureEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlpComparison.SetShowHelp(this.pictureEdit6, ((bool)(resources.GetObject("pictureEdit6.ShowHelp"))));
            // 
            // pictureEdit3
            // 
            resources.ApplyResources(this.pictureEdit3, "pictureEdit3");
            this.pictureEdit3.EditValue = rcAddJob.qso_ViewStyle_SQLPlan_TopBottom2;
            this.pictureEdit3.Name = "pictureEdit3";
            this.pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlpComparison.SetShowHelp(this.pictureEdit3, ((bool)(resources.GetObject("pictureEdit3.ShowHelp"))));
            // 
            // radPlanTB_Baseline
            // 
            resources.ApplyResources(this.radPlanTB_Baseline, "radPlanTB_Baseline");
            this.radPlanTB_Baseline.Name = "radPlanTB_Baseline";
            this.radPlanTB_Baseline.Properties.AutoWidth = true;
            this.radPlanTB_Baseline.Properties.Caption = resources.GetString("radPlanTB_Baseline.Properties.Caption");
            this.radPlanTB_Baseline.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radPlanTB_Baseline.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("radPlanTB_Baseline.Properties.GlyphAlignment")));
            this.radPlanTB_Baseline.Properties.RadioGroupIndex = 1;
            this.hlpComparison.SetShowHelp(this.radPlanTB_Baseline, ((bool)(resources.GetObject("radPlanTB_Baseline.ShowHelp"))));
            this.radPlanTB_Baseline.TabStop = false;
            this.radPlanTB_Baseline.CheckedChanged += new System.EventHandler(this.radPlanTB_Baseline_CheckedChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.hlpComparison.SetShowHelp(this.labelControl1, ((bool)(resources.GetObject("labelControl1.ShowHelp"))));
            // 
            // pictureEdit5
            // 
            resources.ApplyResources(this.pictureEdit5, "pictureEdit5");
            this.pictureEdit5.EditValue = rcAddJob.qso_ViewStyle_Plan_TopBottom;
            this.pictureEdit5.Name = "pictureEdit5";
            this.pictureEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlpComparison.SetShowHelp(this.pictureEdit5, ((bool)(resources.GetObject("pictureEdit5.ShowHelp"))));
            // 
            // radSQLPlanTB_Baseline
            // 
            resources.ApplyResources(this.radSQLPlanTB_Baseline, "radSQLPlanTB_Baseline");
            this.radSQLPlanTB_Baseline.Name = "radSQLPlanTB_Baseline";
            this.radSQLPlanTB_Baseline.Properties.AutoWidth = true;
            this.radSQLPlanTB_Baseline.Properties.Caption = resources.GetString("radSQLPlanTB_Baseline.Properties.Caption");
            this.radSQLPlanTB_Baseline.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radSQLPlanTB_Baseline.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("radSQLPlanTB_Baseline.Properties.GlyphAlignment")));
            this.radSQLPlanTB_Baseline.Properties.RadioGroupIndex = 1;
            this.hlpComparison.SetShowHelp(this.radSQLPlanTB_Baseline, ((bool)(resources.GetObject("radSQLPlanTB_Baseline.ShowHelp"))));
            this.radSQLPlanTB_Baseline.TabStop = false;
            this.radSQLPlanTB_Baseline.CheckedChanged += new System.EventHandler(this.radSQLPlanTB_Baseline_CheckedChanged);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            this.hlpComparison.SetShowHelp(this.labelControl8, ((bool)(resources.GetObject("labelControl8.ShowHelp"))));
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            this.hlpComparison.SetShowHelp(this.labelControl9, ((bool)(resources.GetObject("labelControl9.ShowHelp"))));
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            this.hlpComparison.SetShowHelp(this.labelControl10, ((bool)(resources.GetObject("labelControl10.ShowHelp"))));
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.TopLevelWindowsOnly;
            this.dockManager1.HostContainerControl = this;
            this.dockManager1.ToolWindowDragged += new System.EventHandler(this.dockManager1_ToolWindowDragged);
            // 
            // imIconList
            // 
            this.imIconList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imIconList.ImageStream")));
            resources.ApplyResources(this.imIconList, "imIconList");
            this.imIconList.Images.SetKeyName(20, "qso_Translate.png");
            // 
            // tlwScenarioExplorer
            // 
            this.tlwScenarioExplorer.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwScenarioExplorer.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwScenarioExplorer.Controls.Add(this.baseTableLayoutPanel3);
            resources.ApplyResources(this.tlwScenarioExplorer, "tlwScenarioExplorer");
            this.tlwScenarioExplorer.DockedSize = new System.Drawing.Size(920, 195);
            this.tlwScenarioExplorer.DockManager = this.dockManager1;
            this.tlwScenarioExplorer.Key = "tlwScenarioExplorer";
            this.tlwScenarioExplorer.Name = "tlwScenarioExplorer";
            this.hlpComparison.SetShowHelp(this.tlwScenarioExplorer, ((bool)(resources.GetObject("tlwScenarioExplorer.ShowHelp"))));
            this.tlwScenarioExplorer.DockChanged += new System.EventHandler(this.tlwScenarioExplorer_DockChanged);
            this.tlwScenarioExplorer.SizeChanged += new System.EventHandler(this.tlwScenarioExplorer_SizeChanged);
            this.tlwScenarioExplorer.Resize += new System.EventHandler(this.tlwScenarioExplorer_Resize);
            // 
            // baseTableLayoutPanel3
            // 
            resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
            this.baseTableLayoutPanel3.Controls.Add(this.ucScenarioExplorer, 0, 1);
            this.baseTableLayoutPanel3.Controls.Add(this.pnlGridAutoHeight, 0, 0);
            this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
            // 
            // ucScenarioExplorer
            // 
            this.ucScenarioExplorer.CurrentLabOptimizationGoal = TOptimizationGoal.None;
            resources.ApplyResources(this.ucScenarioExplorer, "ucScenarioExplorer");
            this.ucScenarioExplorer.GridOwner = ucScenarioExplorerGrid.TGridOwner.SQLDetails;
            this.ucScenarioExplorer.Name = "ucScenarioExplorer";
            this.hlpComparison.SetShowHelp(this.ucScenarioExplorer, ((bool)(resources.GetObject("ucScenarioExplorer.ShowHelp"))));
            // 
            // pnlGridAutoHeight
            // 
            this.pnlGridAutoHeight.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlGridAutoHeight.Appearance.BackColor")));
            this.pnlGridAutoHeight.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlGridAutoHeight, "pnlGridAutoHeight");
            this.pnlGridAutoHeight.Controls.Add(this.chkAutoRowHeight);
            this.pnlGridAutoHeight.Name = "pnlGridAutoHeight";
            // 
            // chkAutoRowHeight
            // 
            resources.ApplyResources(this.chkAutoRowHeight, "chkAutoRowHeight");
            this.chkAutoRowHeight.MenuManager = this.mag_ViewStyle;
            this.chkAutoRowHeight.Name = "chkAutoRowHeight";
            this.chkAutoRowHeight.Properties.Caption = resources.GetString("chkAutoRowHeight.Properties.Caption");
            this.chkAutoRowHeight.CheckedChanged += new System.EventHandler(this.chkAutoRowHeight_CheckedChanged);
            // 
            // mag_ViewStyle
            // 
            this.mag_ViewStyle.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.mag_ViewStyle.DockControls.Add(this.barDockControl5);
            this.mag_ViewStyle.DockControls.Add(this.barDockControl6);
            this.mag_ViewStyle.DockControls.Add(this.barDockControl7);
            this.mag_ViewStyle.DockControls.Add(this.barDockControl8);
            this.mag_ViewStyle.Form = this.tlwComparisionScenario;
            this.mag_ViewStyle.Images = this.imIconList;
            this.mag_ViewStyle.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barCompareViewStyle,
            this.barBtnSwap,
            this.barChangeGridVisableRows,
            this.barSubItemOther});
            this.mag_ViewStyle.MaxItemId = 4;
            this.mag_ViewStyle.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repComparisonViewStyle});
            // 
            // bar1
            // 
            this.bar1.BarName = "Comparison Toolbar";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarLinkUserDefines)((DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width))), this.barCompareViewStyle, "", false, true, true, 142, ((System.Drawing.Image)(null)), DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSwap),
            new DevExpress.XtraBars.LinkPersistInfo(this.barChangeGridVisableRows)});
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barCompareViewStyle
            // 
            resources.ApplyResources(this.barCompareViewStyle, "barCompareViewStyle");
            this.barCompareViewStyle.Edit = this.repComparisonViewStyle;
            this.barCompareViewStyle.Id = 0;
            this.barCompareViewStyle.ImageIndex = 19;
            this.barCompareViewStyle.Name = "barCompareViewStyle";
            this.barCompareViewStyle.ShownEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.barCompareViewStyle_ShownEditor);
            // 
            // repComparisonViewStyle
            // 
            this.repComparisonViewStyle.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("repComparisonViewStyle.Appearance.BackColor")));
            this.repComparisonViewStyle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("repComparisonViewStyle.Appearance.Font")));
            this.repComparisonViewStyle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("repComparisonViewStyle.Appearance.ForeColor")));
            this.repComparisonViewStyle.Appearance.Options.UseBackColor = true;
            this.repComparisonViewStyle.Appearance.Options.UseFont = true;
            this.repComparisonViewStyle.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.repComparisonViewStyle, "repComparisonViewStyle");
            this.repComparisonViewStyle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repComparisonViewStyle.Name = "repComparisonViewStyle";
            this.repComparisonViewStyle.PopupSizeable = false;
            this.repComparisonViewStyle.ShowPopupCloseButton = false;
            // 
            // barBtnSwap
            // 
            resources.ApplyResources(this.barBtnSwap, "barBtnSwap");
            this.barBtnSwap.Id = 2;
            this.barBtnSwap.ImageIndex = 18;
            this.barBtnSwap.Name = "barBtnSwap";
            this.barBtnSwap.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.barBtnSwap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSwap_ItemClick);
            // 
            // barChangeGridVisableRows
            // 
            resources.ApplyResources(this.barChangeGridVisableRows, "barChangeGridVisableRows");
            this.barChangeGridVisableRows.Id = 1;
            this.barChangeGridVisableRows.ImageIndex = C_MAXIMIZE_IMG;
            this.barChangeGridVisableRows.Name = "barChangeGridVisableRows";
            this.barChangeGridVisableRows.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.barChangeGridVisableRows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barChangeGridVisableRows_ItemClick);
            // 
            // barDockControl5
            // 
            this.barDockControl5.CausesValidation = false;
            resources.ApplyResources(this.barDockControl5, "barDockControl5");
            this.hlpComparison.SetShowHelp(this.barDockControl5, ((bool)(resources.GetObject("barDockControl5.ShowHelp"))));
            // 
            // barDockControl6
            // 
            this.barDockControl6.CausesValidation = false;
            resources.ApplyResources(this.barDockControl6, "barDockControl6");
            this.hlpComparison.SetShowHelp(this.barDockControl6, ((bool)(resources.GetObject("barDockControl6.ShowHelp"))));
            // 
            // barDockControl7
            // 
            this.barDockControl7.CausesValidation = false;
            resources.ApplyResources(this.barDockControl7, "barDockControl7");
            this.hlpComparison.SetShowHelp(this.barDockControl7, ((bool)(resources.GetObject("barDockControl7.ShowHelp"))));
            // 
            // barDockControl8
            // 
            this.barDockControl8.CausesValidation = false;
            resources.ApplyResources(this.barDockControl8, "barDockControl8");
            this.hlpComparison.SetShowHelp(this.barDockControl8, ((bool)(resources.GetObject("barDockControl8.ShowHelp"))));
            // 
            // tlwComparisionScenario
            // 
            this.tlwComparisionScenario.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwComparisionScenario.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwComparisionScenario.Controls.Add(this.pccStyleSelector_Baseline);
            this.tlwComparisionScenario.Controls.Add(this.pccStyleSelector);
            this.tlwComparisionScenario.Controls.Add(this.splitContainerControl_TopHorizontal);
            this.tlwComparisionScenario.Controls.Add(this.barDockControl7);
            this.tlwComparisionScenario.Controls.Add(this.barDockControl8);
            this.tlwComparisionScenario.Controls.Add(this.barDockControl6);
            this.tlwComparisionScenario.Controls.Add(this.barDockControl5);
            resources.ApplyResources(this.tlwComparisionScenario, "tlwComparisionScenario");
            this.tlwComparisionScenario.DockedSize = new System.Drawing.Size(916, 358);
            this.tlwComparisionScenario.DockManager = this.dockManager1;
            this.tlwComparisionScenario.Key = "tlwComparisionScenario";
            this.tlwComparisionScenario.Name = "tlwComparisionScenario";
            this.hlpComparison.SetShowHelp(this.tlwComparisionScenario, ((bool)(resources.GetObject("tlwComparisionScenario.ShowHelp"))));
            this.tlwComparisionScenario.DockChanged += new System.EventHandler(this.tlwComparisionScenario_DockChanged);
            this.tlwComparisionScenario.SizeChanged += new System.EventHandler(this.tlwComparisionScenario_SizeChanged);
            this.tlwComparisionScenario.Resize += new System.EventHandler(this.tlwComparisionScenario_Resize);
            // 
            // pccStyleSelector
            // 
            resources.ApplyResources(this.pccStyleSelector, "pccStyleSelector");
            this.pccStyleSelector.Controls.Add(this.baseTableLayoutPanel1);
            this.pccStyleSelector.Name = "pccStyleSelector";
            this.hlpComparison.SetShowHelp(this.pccStyleSelector, ((bool)(resources.GetObject("pccStyleSelector.ShowHelp"))));
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.labelControl7, 5, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.labelControl6, 2, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.labelControl5, 5, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.labelControl4, 2, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.labelControl3, 5, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.labelControl2, 2, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.radSQLPlanLR, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.PicSPLR, 1, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.radSQLLR, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.radPlanLR, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.picPTB, 4, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.radPlanTB, 3, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.picSTB, 4, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.picSLR, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.picPLR, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.picSPTB, 4, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.radSQLPlanTB, 3, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.radSQLTB, 3, 1);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.hlpComparison.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            this.hlpComparison.SetShowHelp(this.labelControl7, ((bool)(resources.GetObject("labelControl7.ShowHelp"))));
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            this.hlpComparison.SetShowHelp(this.labelControl6, ((bool)(resources.GetObject("labelControl6.ShowHelp"))));
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            this.hlpComparison.SetShowHelp(this.labelControl5, ((bool)(resources.GetObject("labelControl5.ShowHelp"))));
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.hlpComparison.SetShowHelp(this.labelControl4, ((bool)(resources.GetObject("labelControl4.ShowHelp"))));
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.hlpComparison.SetShowHelp(this.labelControl3, ((bool)(resources.GetObject("labelControl3.ShowHelp"))));
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.hlpComparison.SetShowHelp(this.labelControl2, ((bool)(resources.GetObject("labelControl2.ShowHelp"))));
            // 
            // barSubItemOther
            // 
            resources.ApplyResources(this.barSubItemOther, "barSubItemOther");
            this.barSubItemOther.Id = 3;
            this.barSubItemOther.Name = "barSubItemOther";
            // 
            // imgViewStyle
            // 
            this.imgViewStyle.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgViewStyle.ImageStream")));
            this.imgViewStyle.TransparentColor = System.Drawing.Color.Transparent;
            this.imgViewStyle.Images.SetKeyName(0, "qso_ViewStyle_SQLPlan_TopBottom.png");
            this.imgViewStyle.Images.SetKeyName(1, "qso_ViewStyle_Plan_LeftRight.png");
            this.imgViewStyle.Images.SetKeyName(2, "qso_ViewStyle_Plan_TopBottom.png");
            this.imgViewStyle.Images.SetKeyName(3, "qso_ViewStyle_SQL_LeftRight.png");
            this.imgViewStyle.Images.SetKeyName(4, "qso_ViewStyle_SQL_TopBottom.png");
            this.imgViewStyle.Images.SetKeyName(5, "qso_ViewStyle_SQLPlan_LeftRight.png");
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwScenarioExplorer);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.hlpComparison.SetShowHelp(this.toolWindowContainer1, ((bool)(resources.GetObject("toolWindowContainer1.ShowHelp"))));
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwComparisionScenario);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.hlpComparison.SetShowHelp(this.toolWindowContainer2, ((bool)(resources.GetObject("toolWindowContainer2.ShowHelp"))));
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
            // ucSQLLabCompareScenario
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
            this.Name = "ucSQLLabCompareScenario";
            this.hlpComparison.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucSQLLabCompareScenario_Load);
            this.VisibleChanged += new System.EventHandler(this.ucSQLLabCompareScenario_VisibleChanged);
            this.Resize += new System.EventHandler(this.ucSQLLabCompareScenario_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_TopHorizontal)).EndInit();
            this.splitContainerControl_TopHorizontal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Vertical)).EndInit();
            this.splitContainerControl_Vertical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSPTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSPLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccStyleSelector_Baseline)).EndInit();
            this.pccStyleSelector_Baseline.ResumeLayout(false);
            this.pccStyleSelector_Baseline.PerformLayout();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            this.baseTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanLR_Baseline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanLR_Baseline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPlanTB_Baseline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSQLPlanTB_Baseline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imIconList)).EndInit();
            this.tlwScenarioExplorer.ResumeLayout(false);
            this.tlwScenarioExplorer.PerformLayout();
            this.baseTableLayoutPanel3.ResumeLayout(false);
            this.baseTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGridAutoHeight)).EndInit();
            this.pnlGridAutoHeight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRowHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mag_ViewStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComparisonViewStyle)).EndInit();
            this.tlwComparisionScenario.ResumeLayout(false);
            this.tlwComparisionScenario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pccStyleSelector)).EndInit();
            this.pccStyleSelector.ResumeLayout(false);
            this.pccStyleSelector.PerformLayout();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
