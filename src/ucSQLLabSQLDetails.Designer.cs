using System; 
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails : Quest.Tuning.Common.AsyncOnSizeChangedBaseXtraUserControl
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabSQLDetails));
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.barMainTools = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainButton = new DevExpress.XtraBars.Bar();
            this.btnAutoOptimize = new DevExpress.XtraBars.BarButtonItem();
            this.btnAutoOptimizeBaseline = new DevExpress.XtraBars.BarButtonItem();
            this.btnPlanExpAutoAnalyze = new DevExpress.XtraBars.BarButtonItem();
            this.btnGetPlan = new DevExpress.XtraBars.BarButtonItem();
            this.popGetPlan = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnGetPlanCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.btnGetPlanAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnGetPlanforScenarioWithouPlan = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateUserDefined = new DevExpress.XtraBars.BarButtonItem();
            this.btnGenerateBaseline = new DevExpress.XtraBars.BarButtonItem();
            this.popupGenPlan = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnPopGenerateBaseline = new DevExpress.XtraBars.BarButtonItem();
            this.btnPopGenerateBaselineAndBatch = new DevExpress.XtraBars.BarButtonItem();
            this.btnOptimize = new DevExpress.XtraBars.BarButtonItem();
            this.popupRewrite = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnPopOptimize = new DevExpress.XtraBars.BarButtonItem();
            this.btnPopOptimizeAndBatch = new DevExpress.XtraBars.BarButtonItem();
            this.btnGenerateVirtualIndex = new DevExpress.XtraBars.BarButtonItem();
            this.popupIndex = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnPopGenIndex = new DevExpress.XtraBars.BarButtonItem();
            this.btnPopUserIndex = new DevExpress.XtraBars.BarButtonItem();
            this.btnOptimizeAndIndex = new DevExpress.XtraBars.BarButtonItem();
            this.btnBatchRunAuto = new DevExpress.XtraBars.BarButtonItem();
            this.popupBatchRun = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnBatchRunNonTested = new DevExpress.XtraBars.BarButtonItem();
            this.btnBatchRunAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnBatchRunSelected = new DevExpress.XtraBars.BarButtonItem();
            this.btnExecute = new DevExpress.XtraBars.BarButtonItem();
            this.popupExecute = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnExecuteCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.btnExecuteSpecialCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuBMFCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.btnIndexImpactAnalysis = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbortAuto = new DevExpress.XtraBars.BarButtonItem();
            this.btnClearOptResults = new DevExpress.XtraBars.BarButtonItem();
            this.popClear = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnKeepOriginalSce = new DevExpress.XtraBars.BarButtonItem();
            this.btnClearOriginalSce = new DevExpress.XtraBars.BarButtonItem();
            this.btnPlanExpAbort = new DevExpress.XtraBars.BarButtonItem();
            this.btnTempPause = new DevExpress.XtraBars.BarButtonItem();
            this.btnTempResume = new DevExpress.XtraBars.BarButtonItem();
            this.btnAccept = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeployBaseline = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuDeployPlan = new DevExpress.XtraBars.BarButtonItem();
            this.popAdoptPlan = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnApplyOutlineHints = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddToSQLTranslator = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imglstIcon = new DevExpress.Utils.ImageCollection(this.components);
            this.btnAbortExecute = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbortAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbortSelected = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteSelected = new DevExpress.XtraBars.BarButtonItem();
            this.btnFormatSQL = new DevExpress.XtraBars.BarButtonItem();
            this.btnAlterSession = new DevExpress.XtraBars.BarButtonItem();
            this.btnRunResult = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeployOutline = new DevExpress.XtraBars.BarButtonItem();
            this.btnSetBestAltForOptQ = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowFast = new DevExpress.XtraBars.BarButtonItem();
            this.popExecuteAbort = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tlwSQLText = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucSQLTextScenario = new Quest.Tuning.Oracle.Queue.ucSQLLabTextEditor();
            this.tlwScenarioExplorer = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucScenarioMode = new Quest.Tuning.Oracle.Queue.ucScenarioExplorerMode();
            this.tlwExecutionPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucPlan = new Quest.Tuning.Common.ucExplainPlan();
            this.tlwLabInformation = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucHtmlLabInfo1 = new Quest.Tuning.Oracle.Queue.ucHtmlLabInfo();
            this.tlwDescribleDetails = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucSchema = new Quest.Tuning.Oracle.Queue.ucSchemaInfo();
            this.hlpSQLDetail = new System.Windows.Forms.HelpProvider();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer4 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.twlScenarioInfo = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucScenarioStatisticsTreeList1 = new Quest.Tuning.Oracle.Queue.TuningLab.ucScenarioStatisticsTreeList();
            this.tlwBindVars = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucBindVariable1 = new Quest.Tuning.Common.CommonUserCtrls.ucBindVariablesInfo();
            this.tlwBaselineSQL = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.tlwRecommend = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.pnlRecommend = new DevExpress.XtraEditors.PanelControl();
            this.pnlSessionInfo = new DevExpress.XtraEditors.PanelControl();
            this.rchEdtSessionInfo = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMainTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popGetPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGenPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupRewrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupBatchRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupExecute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popAdoptPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imglstIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popExecuteAbort)).BeginInit();
            this.tlwSQLText.SuspendLayout();
            this.tlwScenarioExplorer.SuspendLayout();
            this.tlwExecutionPlan.SuspendLayout();
            this.tlwLabInformation.SuspendLayout();
            this.tlwDescribleDetails.SuspendLayout();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.twlScenarioInfo.SuspendLayout();
            this.tlwBindVars.SuspendLayout();
            this.tlwRecommend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRecommend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSessionInfo)).BeginInit();
            this.pnlSessionInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.FullScreen;
            this.dockManager1.HostContainerControl = this;
            this.dockManager1.ToolWindowsCanClose = false;
            this.dockManager1.ToolWindowsCanFloat = false;
            this.dockManager1.AutoHideToolWindowHiding += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager1_AutoHideToolWindowHiding);
            this.dockManager1.ToolWindowDragged += new System.EventHandler(this.dockManager1_ToolWindowDragged);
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
            this.btnOptimize,
            this.btnOptimizeAndIndex,
            this.btnGenerateVirtualIndex,
            this.btnExecute,
            this.btnGetPlanCurrent,
            this.btnGetPlan,
            this.btnMenuBMFCurrent,
            this.btnGetPlanAll,
            this.btnGetPlanforScenarioWithouPlan,
            this.btnCreateUserDefined,
            this.btnGenerateBaseline,
            this.btnAbortExecute,
            this.btnAbortAll,
            this.btnAbortSelected,
            this.btnDeleteSelected,
            this.btnBatchRunAuto,
            this.btnAutoOptimize,
            this.btnAutoOptimizeBaseline,
            this.btnAbortAuto,
            this.btnIndexImpactAnalysis,
            this.btnBatchRunAll,
            this.btnBatchRunSelected,
            this.btnFormatSQL,
            this.btnAlterSession,
            this.btnRunResult,
            this.btnOpen,
            this.btnAccept,
            this.btnKeepOriginalSce,
            this.btnClearOriginalSce,
            this.btnClearOptResults,
            this.btnDeployOutline,
            this.btnSetBestAltForOptQ,
            this.btnPopGenIndex,
            this.btnPopUserIndex,
            this.btnDeployBaseline,
            this.btnPopOptimize,
            this.btnPopOptimizeAndBatch,
            this.btnPopGenerateBaseline,
            this.btnPopGenerateBaselineAndBatch,
            this.btnShowFast,
            this.btnExecuteCurrent,
            this.btnExecuteSpecialCurrent,
            this.btnPlanExpAutoAnalyze,
            this.btnPlanExpAbort,
            this.btnApplyOutlineHints,
            this.btnMenuDeployPlan,
            this.btnAddToSQLTranslator,
            this.btnTempPause,
            this.btnTempResume,
            this.btnBatchRunNonTested});
            this.barMainTools.MaxItemId = 106;
            // 
            // barMainButton
            // 
            this.barMainButton.BarName = "SQL Details Toolbar";
            this.barMainButton.DockCol = 0;
            this.barMainButton.DockRow = 0;
            this.barMainButton.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainButton.FloatLocation = new System.Drawing.Point(34, 151);
            this.barMainButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAutoOptimize),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAutoOptimizeBaseline),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPlanExpAutoAnalyze),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnGetPlan, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCreateUserDefined, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnGenerateBaseline, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOptimize, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnGenerateVirtualIndex, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOptimizeAndIndex, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunAuto, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExecute, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuBMFCurrent, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnIndexImpactAnalysis),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbortAuto, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClearOptResults),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPlanExpAbort, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTempPause, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTempResume),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAccept, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDeployBaseline, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuDeployPlan),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddToSQLTranslator)});
            this.barMainButton.OptionsBar.DisableClose = true;
            this.barMainButton.OptionsBar.MultiLine = true;
            this.barMainButton.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barMainButton, "barMainButton");
            // 
            // btnAutoOptimize
            // 
            resources.ApplyResources(this.btnAutoOptimize, "btnAutoOptimize");
            this.btnAutoOptimize.Id = 61;
            this.btnAutoOptimize.ImageIndex = 33;
            this.btnAutoOptimize.Name = "btnAutoOptimize";
            this.btnAutoOptimize.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAutoOptimize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoOptimize_ItemClick);
            // 
            // btnAutoOptimizeBaseline
            // 
            resources.ApplyResources(this.btnAutoOptimizeBaseline, "btnAutoOptimizeBaseline");
            this.btnAutoOptimizeBaseline.Id = 86;
            this.btnAutoOptimizeBaseline.ImageIndex = 33;
            this.btnAutoOptimizeBaseline.Name = "btnAutoOptimizeBaseline";
            this.btnAutoOptimizeBaseline.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAutoOptimizeBaseline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoOptimizeBaseline_ItemClick);
            // 
            // btnPlanExpAutoAnalyze
            // 
            resources.ApplyResources(this.btnPlanExpAutoAnalyze, "btnPlanExpAutoAnalyze");
            this.btnPlanExpAutoAnalyze.Id = 96;
            this.btnPlanExpAutoAnalyze.ImageIndex = 90;
            this.btnPlanExpAutoAnalyze.Name = "btnPlanExpAutoAnalyze";
            this.btnPlanExpAutoAnalyze.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnPlanExpAutoAnalyze.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPlanExpAutoAnalyze_ItemClick);
            // 
            // btnGetPlan
            // 
            this.btnGetPlan.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnGetPlan, "btnGetPlan");
            this.btnGetPlan.DropDownControl = this.popGetPlan;
            this.btnGetPlan.Id = 6;
            this.btnGetPlan.ImageIndex = 14;
            this.btnGetPlan.Name = "btnGetPlan";
            this.btnGetPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGetPlan_ItemClick);
            // 
            // popGetPlan
            // 
            this.popGetPlan.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGetPlanCurrent, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGetPlanAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGetPlanforScenarioWithouPlan)});
            this.popGetPlan.Manager = this.barMainTools;
            this.popGetPlan.Name = "popGetPlan";
            // 
            // btnGetPlanCurrent
            // 
            resources.ApplyResources(this.btnGetPlanCurrent, "btnGetPlanCurrent");
            this.btnGetPlanCurrent.Id = 83;
            this.btnGetPlanCurrent.ImageIndex = 14;
            this.btnGetPlanCurrent.Name = "btnGetPlanCurrent";
            this.btnGetPlanCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGetPlan_ItemClick);
            // 
            // btnGetPlanAll
            // 
            resources.ApplyResources(this.btnGetPlanAll, "btnGetPlanAll");
            this.btnGetPlanAll.Id = 27;
            this.btnGetPlanAll.ImageIndex = 40;
            this.btnGetPlanAll.Name = "btnGetPlanAll";
            this.btnGetPlanAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGetPlanAll_ItemClick);
            // 
            // btnGetPlanforScenarioWithouPlan
            // 
            resources.ApplyResources(this.btnGetPlanforScenarioWithouPlan, "btnGetPlanforScenarioWithouPlan");
            this.btnGetPlanforScenarioWithouPlan.Id = 28;
            this.btnGetPlanforScenarioWithouPlan.ImageIndex = 71;
            this.btnGetPlanforScenarioWithouPlan.Name = "btnGetPlanforScenarioWithouPlan";
            this.btnGetPlanforScenarioWithouPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGetPlanforScenarioWithouPlan_ItemClick);
            // 
            // btnCreateUserDefined
            // 
            resources.ApplyResources(this.btnCreateUserDefined, "btnCreateUserDefined");
            this.btnCreateUserDefined.Id = 36;
            this.btnCreateUserDefined.ImageIndex = 57;
            this.btnCreateUserDefined.Name = "btnCreateUserDefined";
            this.btnCreateUserDefined.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCreateUserDefined_ItemClick);
            // 
            // btnGenerateBaseline
            // 
            this.btnGenerateBaseline.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnGenerateBaseline, "btnGenerateBaseline");
            this.btnGenerateBaseline.DropDownControl = this.popupGenPlan;
            this.btnGenerateBaseline.Id = 87;
            this.btnGenerateBaseline.ImageIndex = 0;
            this.btnGenerateBaseline.Name = "btnGenerateBaseline";
            this.btnGenerateBaseline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenerateBaseline_ItemClick);
            // 
            // popupGenPlan
            // 
            this.popupGenPlan.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPopGenerateBaseline),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPopGenerateBaselineAndBatch)});
            this.popupGenPlan.Manager = this.barMainTools;
            this.popupGenPlan.Name = "popupGenPlan";
            // 
            // btnPopGenerateBaseline
            // 
            resources.ApplyResources(this.btnPopGenerateBaseline, "btnPopGenerateBaseline");
            this.btnPopGenerateBaseline.Id = 89;
            this.btnPopGenerateBaseline.ImageIndex = 0;
            this.btnPopGenerateBaseline.Name = "btnPopGenerateBaseline";
            this.btnPopGenerateBaseline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenerateBaseline_ItemClick);
            // 
            // btnPopGenerateBaselineAndBatch
            // 
            resources.ApplyResources(this.btnPopGenerateBaselineAndBatch, "btnPopGenerateBaselineAndBatch");
            this.btnPopGenerateBaselineAndBatch.Id = 90;
            this.btnPopGenerateBaselineAndBatch.ImageIndex = 86;
            this.btnPopGenerateBaselineAndBatch.Name = "btnPopGenerateBaselineAndBatch";
            this.btnPopGenerateBaselineAndBatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPopGenerateBaselineAndBatch_ItemClick);
            // 
            // btnOptimize
            // 
            this.btnOptimize.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnOptimize, "btnOptimize");
            this.btnOptimize.DropDownControl = this.popupRewrite;
            this.btnOptimize.Id = 1;
            this.btnOptimize.ImageIndex = 0;
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOptimize_ItemClick);
            // 
            // popupRewrite
            // 
            this.popupRewrite.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPopOptimize),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPopOptimizeAndBatch)});
            this.popupRewrite.Manager = this.barMainTools;
            this.popupRewrite.Name = "popupRewrite";
            // 
            // btnPopOptimize
            // 
            resources.ApplyResources(this.btnPopOptimize, "btnPopOptimize");
            this.btnPopOptimize.Id = 87;
            this.btnPopOptimize.ImageIndex = 0;
            this.btnPopOptimize.Name = "btnPopOptimize";
            this.btnPopOptimize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOptimize_ItemClick);
            // 
            // btnPopOptimizeAndBatch
            // 
            resources.ApplyResources(this.btnPopOptimizeAndBatch, "btnPopOptimizeAndBatch");
            this.btnPopOptimizeAndBatch.Id = 88;
            this.btnPopOptimizeAndBatch.ImageIndex = 86;
            this.btnPopOptimizeAndBatch.Name = "btnPopOptimizeAndBatch";
            this.btnPopOptimizeAndBatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPopOptimizeAndBatch_ItemClick);
            // 
            // btnGenerateVirtualIndex
            // 
            this.btnGenerateVirtualIndex.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnGenerateVirtualIndex, "btnGenerateVirtualIndex");
            this.btnGenerateVirtualIndex.DropDownControl = this.popupIndex;
            this.btnGenerateVirtualIndex.Id = 3;
            this.btnGenerateVirtualIndex.ImageIndex = 59;
            this.btnGenerateVirtualIndex.Name = "btnGenerateVirtualIndex";
            this.btnGenerateVirtualIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenerateVirtualIndex_ItemClick);
            // 
            // popupIndex
            // 
            this.popupIndex.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPopGenIndex),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPopUserIndex)});
            this.popupIndex.Manager = this.barMainTools;
            this.popupIndex.Name = "popupIndex";
            // 
            // btnPopGenIndex
            // 
            resources.ApplyResources(this.btnPopGenIndex, "btnPopGenIndex");
            this.btnPopGenIndex.Id = 84;
            this.btnPopGenIndex.ImageIndex = 59;
            this.btnPopGenIndex.Name = "btnPopGenIndex";
            this.btnPopGenIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPopGenIndex_ItemClick);
            // 
            // btnPopUserIndex
            // 
            resources.ApplyResources(this.btnPopUserIndex, "btnPopUserIndex");
            this.btnPopUserIndex.Id = 85;
            this.btnPopUserIndex.ImageIndex = 84;
            this.btnPopUserIndex.Name = "btnPopUserIndex";
            this.btnPopUserIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPopUserIndex_ItemClick);
            // 
            // btnOptimizeAndIndex
            // 
            resources.ApplyResources(this.btnOptimizeAndIndex, "btnOptimizeAndIndex");
            this.btnOptimizeAndIndex.Id = 2;
            this.btnOptimizeAndIndex.ImageIndex = 58;
            this.btnOptimizeAndIndex.Name = "btnOptimizeAndIndex";
            this.btnOptimizeAndIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOptimizeAndIndex_ItemClick);
            // 
            // btnBatchRunAuto
            // 
            this.btnBatchRunAuto.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnBatchRunAuto.DropDownControl = this.popupBatchRun;
            resources.ApplyResources(this.btnBatchRunAuto, "btnBatchRunAuto");
            this.btnBatchRunAuto.Id = 60;
            this.btnBatchRunAuto.ImageIndex = 96;
            this.btnBatchRunAuto.Name = "btnBatchRunAuto";
            this.btnBatchRunAuto.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnBatchRunAuto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunAuto_ItemClick);
            // 
            // popupBatchRun
            // 
            this.popupBatchRun.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunNonTested),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBatchRunSelected)});
            this.popupBatchRun.Manager = this.barMainTools;
            this.popupBatchRun.Name = "popupBatchRun";
            // 
            // btnBatchRunNonTested
            // 
            resources.ApplyResources(this.btnBatchRunNonTested, "btnBatchRunNonTested");
            this.btnBatchRunNonTested.Id = 105;
            this.btnBatchRunNonTested.ImageIndex = 96;
            this.btnBatchRunNonTested.Name = "btnBatchRunNonTested";
            this.btnBatchRunNonTested.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunNonTested_ItemClick);
            // 
            // btnBatchRunAll
            // 
            resources.ApplyResources(this.btnBatchRunAll, "btnBatchRunAll");
            this.btnBatchRunAll.Id = 64;
            this.btnBatchRunAll.ImageIndex = 32;
            this.btnBatchRunAll.Name = "btnBatchRunAll";
            this.btnBatchRunAll.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnBatchRunAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunAll_ItemClick);
            // 
            // btnBatchRunSelected
            // 
            resources.ApplyResources(this.btnBatchRunSelected, "btnBatchRunSelected");
            this.btnBatchRunSelected.Id = 65;
            this.btnBatchRunSelected.ImageIndex = 50;
            this.btnBatchRunSelected.Name = "btnBatchRunSelected";
            this.btnBatchRunSelected.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnBatchRunSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBatchRunSelected_ItemClick);
            // 
            // btnExecute
            // 
            this.btnExecute.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.DropDownControl = this.popupExecute;
            this.btnExecute.Id = 4;
            this.btnExecute.ImageIndex = 67;
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnExecute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExecute_ItemClick);
            // 
            // popupExecute
            // 
            this.popupExecute.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExecuteCurrent),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExecuteSpecialCurrent)});
            this.popupExecute.Manager = this.barMainTools;
            this.popupExecute.Name = "popupExecute";
            // 
            // btnExecuteCurrent
            // 
            resources.ApplyResources(this.btnExecuteCurrent, "btnExecuteCurrent");
            this.btnExecuteCurrent.Id = 94;
            this.btnExecuteCurrent.ImageIndex = 67;
            this.btnExecuteCurrent.Name = "btnExecuteCurrent";
            this.btnExecuteCurrent.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnExecuteCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExecuteCurrent_ItemClick);
            // 
            // btnExecuteSpecialCurrent
            // 
            resources.ApplyResources(this.btnExecuteSpecialCurrent, "btnExecuteSpecialCurrent");
            this.btnExecuteSpecialCurrent.Id = 95;
            this.btnExecuteSpecialCurrent.ImageIndex = 89;
            this.btnExecuteSpecialCurrent.Name = "btnExecuteSpecialCurrent";
            this.btnExecuteSpecialCurrent.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnExecuteSpecialCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExecuteSpecialCurrent_ItemClick);
            // 
            // btnMenuBMFCurrent
            // 
            resources.ApplyResources(this.btnMenuBMFCurrent, "btnMenuBMFCurrent");
            this.btnMenuBMFCurrent.Id = 21;
            this.btnMenuBMFCurrent.ImageIndex = 76;
            this.btnMenuBMFCurrent.Name = "btnMenuBMFCurrent";
            this.btnMenuBMFCurrent.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnMenuBMFCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuBMFCurrent_ItemClick);
            // 
            // btnIndexImpactAnalysis
            // 
            resources.ApplyResources(this.btnIndexImpactAnalysis, "btnIndexImpactAnalysis");
            this.btnIndexImpactAnalysis.Id = 63;
            this.btnIndexImpactAnalysis.ImageIndex = 88;
            this.btnIndexImpactAnalysis.Name = "btnIndexImpactAnalysis";
            this.btnIndexImpactAnalysis.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnIndexImpactAnalysis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIndexImpactAnalysis_ItemClick);
            // 
            // btnAbortAuto
            // 
            resources.ApplyResources(this.btnAbortAuto, "btnAbortAuto");
            this.btnAbortAuto.Enabled = false;
            this.btnAbortAuto.Id = 62;
            this.btnAbortAuto.ImageIndex = 97;
            this.btnAbortAuto.Name = "btnAbortAuto";
            this.btnAbortAuto.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAbortAuto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbortAuto_ItemClick);
            // 
            // btnClearOptResults
            // 
            this.btnClearOptResults.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnClearOptResults, "btnClearOptResults");
            this.btnClearOptResults.DropDownControl = this.popClear;
            this.btnClearOptResults.Id = 79;
            this.btnClearOptResults.ImageIndex = 62;
            this.btnClearOptResults.Name = "btnClearOptResults";
            this.btnClearOptResults.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnClearOptResults.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClearOptResults_ItemClick);
            // 
            // popClear
            // 
            this.popClear.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnKeepOriginalSce),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClearOriginalSce)});
            this.popClear.Manager = this.barMainTools;
            this.popClear.Name = "popClear";
            // 
            // btnKeepOriginalSce
            // 
            resources.ApplyResources(this.btnKeepOriginalSce, "btnKeepOriginalSce");
            this.btnKeepOriginalSce.Id = 77;
            this.btnKeepOriginalSce.Name = "btnKeepOriginalSce";
            this.btnKeepOriginalSce.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeepOriginalSce_ItemClick);
            // 
            // btnClearOriginalSce
            // 
            resources.ApplyResources(this.btnClearOriginalSce, "btnClearOriginalSce");
            this.btnClearOriginalSce.Id = 78;
            this.btnClearOriginalSce.Name = "btnClearOriginalSce";
            this.btnClearOriginalSce.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClearOriginalSce_ItemClick);
            // 
            // btnPlanExpAbort
            // 
            resources.ApplyResources(this.btnPlanExpAbort, "btnPlanExpAbort");
            this.btnPlanExpAbort.Id = 97;
            this.btnPlanExpAbort.ImageIndex = 87;
            this.btnPlanExpAbort.Name = "btnPlanExpAbort";
            this.btnPlanExpAbort.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnPlanExpAbort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPlanExpAbort_ItemClick);
            // 
            // btnTempPause
            // 
            resources.ApplyResources(this.btnTempPause, "btnTempPause");
            this.btnTempPause.Id = 103;
            this.btnTempPause.ImageIndex = 94;
            this.btnTempPause.Name = "btnTempPause";
            this.btnTempPause.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnTempPause.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTempPause_ItemClick);
            // 
            // btnTempResume
            // 
            resources.ApplyResources(this.btnTempResume, "btnTempResume");
            this.btnTempResume.Id = 104;
            this.btnTempResume.ImageIndex = 95;
            this.btnTempResume.Name = "btnTempResume";
            this.btnTempResume.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnTempResume.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTempResume_ItemClick);
            // 
            // btnAccept
            // 
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.Id = 76;
            this.btnAccept.ImageIndex = 61;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAccept.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // btnDeployBaseline
            // 
            resources.ApplyResources(this.btnDeployBaseline, "btnDeployBaseline");
            this.btnDeployBaseline.Id = 7;
            this.btnDeployBaseline.ImageIndex = 85;
            this.btnDeployBaseline.Name = "btnDeployBaseline";
            this.btnDeployBaseline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeployBaseline_ItemClick);
            // 
            // btnMenuDeployPlan
            // 
            this.btnMenuDeployPlan.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnMenuDeployPlan, "btnMenuDeployPlan");
            this.btnMenuDeployPlan.DropDownControl = this.popAdoptPlan;
            this.btnMenuDeployPlan.Id = 101;
            this.btnMenuDeployPlan.ImageIndex = 85;
            this.btnMenuDeployPlan.Name = "btnMenuDeployPlan";
            this.btnMenuDeployPlan.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnMenuDeployPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuDeployPlan_ItemClick);
            // 
            // popAdoptPlan
            // 
            this.popAdoptPlan.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeployBaseline),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnApplyOutlineHints)});
            this.popAdoptPlan.Manager = this.barMainTools;
            this.popAdoptPlan.Name = "popAdoptPlan";
            // 
            // btnApplyOutlineHints
            // 
            resources.ApplyResources(this.btnApplyOutlineHints, "btnApplyOutlineHints");
            this.btnApplyOutlineHints.Id = 100;
            this.btnApplyOutlineHints.ImageIndex = 92;
            this.btnApplyOutlineHints.Name = "btnApplyOutlineHints";
            this.btnApplyOutlineHints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnApplyOutlineHints_ItemClick);
            // 
            // btnAddToSQLTranslator
            // 
            resources.ApplyResources(this.btnAddToSQLTranslator, "btnAddToSQLTranslator");
            this.btnAddToSQLTranslator.Id = 102;
            this.btnAddToSQLTranslator.ImageIndex = 93;
            this.btnAddToSQLTranslator.Name = "btnAddToSQLTranslator";
            this.btnAddToSQLTranslator.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAddToSQLTranslator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddToSQLTranslator_ItemClick);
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
            this.imglstIcon.Images.SetKeyName(85, "qso_DeployPlan.png");
            this.imglstIcon.Images.SetKeyName(86, "qso_Optimize_BatchRun.png");
            this.imglstIcon.Images.SetKeyName(87, "qso_Abort.png");
            this.imglstIcon.Images.SetKeyName(88, "qso_SaveToAnalyzeImpact.png");
            this.imglstIcon.Images.SetKeyName(89, "qso_ExecuteSpecial.png");
            this.imglstIcon.Images.SetKeyName(90, "qso_AutoAnalyzeSQL.png");
            this.imglstIcon.Images.SetKeyName(91, "qso_AdoptPlan.png");
            this.imglstIcon.Images.SetKeyName(92, "qso_ApplyOutlineData.png");
            this.imglstIcon.Images.SetKeyName(93, "qso_Translate.png");
            this.imglstIcon.Images.SetKeyName(94, "pause.png");
            this.imglstIcon.Images.SetKeyName(95, "resume.png");
            this.imglstIcon.Images.SetKeyName(96, "qso_BatchRun_NonTested.png");
            this.imglstIcon.Images.SetKeyName(97, "qso_Stop.png");
            // 
            // btnAbortExecute
            // 
            resources.ApplyResources(this.btnAbortExecute, "btnAbortExecute");
            this.btnAbortExecute.Id = 37;
            this.btnAbortExecute.ImageIndex = 21;
            this.btnAbortExecute.Name = "btnAbortExecute";
            this.btnAbortExecute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbortExecute_ItemClick);
            // 
            // btnAbortAll
            // 
            resources.ApplyResources(this.btnAbortAll, "btnAbortAll");
            this.btnAbortAll.Id = 38;
            this.btnAbortAll.Name = "btnAbortAll";
            this.btnAbortAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbortAll_ItemClick);
            // 
            // btnAbortSelected
            // 
            resources.ApplyResources(this.btnAbortSelected, "btnAbortSelected");
            this.btnAbortSelected.Id = 40;
            this.btnAbortSelected.ImageIndex = 87;
            this.btnAbortSelected.Name = "btnAbortSelected";
            this.btnAbortSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbortSelected_ItemClick);
            // 
            // btnDeleteSelected
            // 
            resources.ApplyResources(this.btnDeleteSelected, "btnDeleteSelected");
            this.btnDeleteSelected.Id = 53;
            this.btnDeleteSelected.ImageIndex = 27;
            this.btnDeleteSelected.Name = "btnDeleteSelected";
            this.btnDeleteSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteSelected_ItemClick);
            // 
            // btnFormatSQL
            // 
            resources.ApplyResources(this.btnFormatSQL, "btnFormatSQL");
            this.btnFormatSQL.Id = 67;
            this.btnFormatSQL.ImageIndex = 66;
            this.btnFormatSQL.Name = "btnFormatSQL";
            this.btnFormatSQL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFormatSQL_ItemClick);
            // 
            // btnAlterSession
            // 
            resources.ApplyResources(this.btnAlterSession, "btnAlterSession");
            this.btnAlterSession.Id = 69;
            this.btnAlterSession.ImageIndex = 63;
            this.btnAlterSession.Name = "btnAlterSession";
            this.btnAlterSession.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlterSession_ItemClick);
            // 
            // btnRunResult
            // 
            resources.ApplyResources(this.btnRunResult, "btnRunResult");
            this.btnRunResult.Id = 70;
            this.btnRunResult.ImageIndex = 72;
            this.btnRunResult.Name = "btnRunResult";
            this.btnRunResult.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRunResult_ItemClick);
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Id = 75;
            this.btnOpen.ImageIndex = 60;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_ItemClick);
            // 
            // btnDeployOutline
            // 
            resources.ApplyResources(this.btnDeployOutline, "btnDeployOutline");
            this.btnDeployOutline.Id = 80;
            this.btnDeployOutline.ImageIndex = 70;
            this.btnDeployOutline.Name = "btnDeployOutline";
            this.btnDeployOutline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeployOutline_ItemClick);
            // 
            // btnSetBestAltForOptQ
            // 
            resources.ApplyResources(this.btnSetBestAltForOptQ, "btnSetBestAltForOptQ");
            this.btnSetBestAltForOptQ.Id = 82;
            this.btnSetBestAltForOptQ.Name = "btnSetBestAltForOptQ";
            this.btnSetBestAltForOptQ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSetBestAltForOptQ_ItemClick);
            // 
            // btnShowFast
            // 
            resources.ApplyResources(this.btnShowFast, "btnShowFast");
            this.btnShowFast.Id = 92;
            this.btnShowFast.Name = "btnShowFast";
            this.btnShowFast.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowFast_ItemClick);
            // 
            // popExecuteAbort
            // 
            this.popExecuteAbort.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbortAuto),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbortSelected)});
            this.popExecuteAbort.Manager = this.barMainTools;
            this.popExecuteAbort.Name = "popExecuteAbort";
            // 
            // tlwSQLText
            // 
            this.tlwSQLText.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLText.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLText.Controls.Add(this.ucSQLTextScenario);
            resources.ApplyResources(this.tlwSQLText, "tlwSQLText");
            this.tlwSQLText.DockedSize = new System.Drawing.Size(450, 304);
            this.tlwSQLText.DockManager = this.dockManager1;
            this.tlwSQLText.Key = "tlwSQLText";
            this.tlwSQLText.Name = "tlwSQLText";
            this.hlpSQLDetail.SetShowHelp(this.tlwSQLText, ((bool)(resources.GetObject("tlwSQLText.ShowHelp"))));
            // 
            // ucSQLTextScenario
            // 
            resources.ApplyResources(this.ucSQLTextScenario, "ucSQLTextScenario");
            this.ucSQLTextScenario.EditorReadOnly = true;
            this.ucSQLTextScenario.Name = "ucSQLTextScenario";
            this.ucSQLTextScenario.OriginalSQLText = "";
            this.ucSQLTextScenario.SelectedScenarioIndex = -1;
            this.ucSQLTextScenario.SetBaselineOptionsPanelVisible = false;
            this.ucSQLTextScenario.SetBtnOpenAndClassVisible = false;
            this.ucSQLTextScenario.SGASQLText = "";
            this.hlpSQLDetail.SetShowHelp(this.ucSQLTextScenario, ((bool)(resources.GetObject("ucSQLTextScenario.ShowHelp"))));
            this.ucSQLTextScenario.ShowOnlySQLTextEditor = false;
            this.ucSQLTextScenario.ShowTabHeader = true;
            this.ucSQLTextScenario.OnRefreshDescDetail += new Quest.Tuning.Oracle.Queue.ucSQLLabTextEditor.voidvoid(this.ucSQLTextScenario_OnRefreshDescDetail);
            this.ucSQLTextScenario.Leave += new System.EventHandler(this.ucSQLTextScenario_Leave);
            // 
            // tlwScenarioExplorer
            // 
            this.tlwScenarioExplorer.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwScenarioExplorer.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwScenarioExplorer.Controls.Add(this.ucScenarioMode);
            resources.ApplyResources(this.tlwScenarioExplorer, "tlwScenarioExplorer");
            this.tlwScenarioExplorer.DockedSize = new System.Drawing.Size(480, 235);
            this.tlwScenarioExplorer.DockManager = this.dockManager1;
            this.tlwScenarioExplorer.Key = "tlwScenarioExplorer";
            this.tlwScenarioExplorer.Name = "tlwScenarioExplorer";
            this.hlpSQLDetail.SetShowHelp(this.tlwScenarioExplorer, ((bool)(resources.GetObject("tlwScenarioExplorer.ShowHelp"))));
            // 
            // ucScenarioMode
            // 
            this.ucScenarioMode.AutoRowHeight = true;
            resources.ApplyResources(this.ucScenarioMode, "ucScenarioMode");
            this.ucScenarioMode.IsRunningRewriteAndIndex = false;
            this.ucScenarioMode.Name = "ucScenarioMode";
            this.ucScenarioMode.ProgressBarDesc = "Bar Description";
            this.ucScenarioMode.ProgressBarSubDesc = "Bar Sub Description";
            this.hlpSQLDetail.SetShowHelp(this.ucScenarioMode, ((bool)(resources.GetObject("ucScenarioMode.ShowHelp"))));
            // 
            // tlwExecutionPlan
            // 
            this.tlwExecutionPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwExecutionPlan.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwExecutionPlan.Controls.Add(this.ucPlan);
            resources.ApplyResources(this.tlwExecutionPlan, "tlwExecutionPlan");
            this.tlwExecutionPlan.DockedSize = new System.Drawing.Size(477, 179);
            this.tlwExecutionPlan.DockManager = this.dockManager1;
            this.tlwExecutionPlan.Key = "tlwExecutionPlan";
            this.tlwExecutionPlan.Name = "tlwExecutionPlan";
            this.hlpSQLDetail.SetShowHelp(this.tlwExecutionPlan, ((bool)(resources.GetObject("tlwExecutionPlan.ShowHelp"))));
            this.ucPlan.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucPlan.Appearance.BackColor")));
            this.ucPlan.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucPlan, "ucPlan");
            this.ucPlan.ForceShowActualStatComparisonButton = false;
            this.ucPlan.Name = "ucPlan";
            this.ucPlan.ShowAllPlanTablesButton = false;
            this.ucPlan.ShowAllPlanTablesChecked = false;
            this.hlpSQLDetail.SetShowHelp(this.ucPlan, ((bool)(resources.GetObject("ucPlan.ShowHelp"))));
            this.ucPlan.OnCustomNoPlanMessage += new Quest.Tuning.Common.ucExplainPlan.stringTPlanType(this.ucPlan_OnCustomNoPlanMessage);
            this.ucPlan.OnProvideWarningText += new Quest.Tuning.Common.ucExplainPlan.stringTPlanTypeWarning(this.ucPlan_OnProvideWarningText);
            this.ucPlan.OnClickWarningPanel += new Quest.Tuning.Common.ucExplainPlan.voidTWarningPanelType(this.ucPlan_OnClickWarningPanel);
            this.ucPlan.OnGetPlan += new System.EventHandler(this.ucPlan_OnGetPlan);
            this.ucPlan.OnAutoAnalyze += new System.EventHandler(this.ucPlan_AutoAnalyze);
            this.ucPlan.OnGetVirtualPlan += new System.EventHandler(this.ucPlan_OnGetVirtualPlan);
            this.ucPlan.OnExecute += new System.EventHandler(this.ucPlan_OnExecute);
            // 
            // tlwLabInformation
            // 
            this.tlwLabInformation.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwLabInformation.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwLabInformation.Controls.Add(this.ucHtmlLabInfo1);
            resources.ApplyResources(this.tlwLabInformation, "tlwLabInformation");
            this.tlwLabInformation.DockedSize = new System.Drawing.Size(477, 179);
            this.tlwLabInformation.DockManager = this.dockManager1;
            this.tlwLabInformation.Key = "tlwLabInformation";
            this.tlwLabInformation.Name = "tlwLabInformation";
            this.hlpSQLDetail.SetShowHelp(this.tlwLabInformation, ((bool)(resources.GetObject("tlwLabInformation.ShowHelp"))));
            this.tlwLabInformation.Click += new System.EventHandler(this.tlwLabInformation_Click);
            // 
            // ucHtmlLabInfo1
            // 
            resources.ApplyResources(this.ucHtmlLabInfo1, "ucHtmlLabInfo1");
            this.ucHtmlLabInfo1.Name = "ucHtmlLabInfo1";
            this.hlpSQLDetail.SetShowHelp(this.ucHtmlLabInfo1, ((bool)(resources.GetObject("ucHtmlLabInfo1.ShowHelp"))));
            // 
            // tlwDescribleDetails
            // 
            this.tlwDescribleDetails.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwDescribleDetails.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwDescribleDetails.Controls.Add(this.ucSchema);
            resources.ApplyResources(this.tlwDescribleDetails, "tlwDescribleDetails");
            this.tlwDescribleDetails.DockedSize = new System.Drawing.Size(477, 179);
            this.tlwDescribleDetails.DockManager = this.dockManager1;
            this.tlwDescribleDetails.Key = "tlwDescribleDetails";
            this.tlwDescribleDetails.Name = "tlwDescribleDetails";
            this.hlpSQLDetail.SetShowHelp(this.tlwDescribleDetails, ((bool)(resources.GetObject("tlwDescribleDetails.ShowHelp"))));
            // 
            // ucSchema
            // 
            this.ucSchema.ConnectionProfile = null;
            this.ucSchema.CurrentScenario = null;
            this.ucSchema.CurrentSourceList = null;
            this.ucSchema.CurrentSubModule = Quest.Tuning.Oracle.Common.TOracleCommon.TLayoutsSubName.Default;
            this.ucSchema.DescDetailXML = null;
            resources.ApplyResources(this.ucSchema, "ucSchema");
            this.ucSchema.IsValidConnecton = false;
            this.ucSchema.labStatisticText = "Summary Details";
            this.ucSchema.Name = "ucSchema";
            this.ucSchema.RtfStatisticText = "{\\rtf1\\ansi\\ansicpg936\\deff0\\deflang1033\\deflangfe2052{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft " +
    "Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\lang2052\\f0\\fs17\\par\r\n}\r\n";
            this.ucSchema.SelectNodeID = -1;
            this.hlpSQLDetail.SetShowHelp(this.ucSchema, ((bool)(resources.GetObject("ucSchema.ShowHelp"))));
            this.ucSchema.StatisticStruct = null;
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwSQLText);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.hlpSQLDetail.SetShowHelp(this.toolWindowContainer1, ((bool)(resources.GetObject("toolWindowContainer1.ShowHelp"))));
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwScenarioExplorer);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.hlpSQLDetail.SetShowHelp(this.toolWindowContainer2, ((bool)(resources.GetObject("toolWindowContainer2.ShowHelp"))));
            // 
            // toolWindowContainer4
            // 
            resources.ApplyResources(this.toolWindowContainer4, "toolWindowContainer4");
            this.toolWindowContainer4.DockManager = this.dockManager1;
            this.toolWindowContainer4.Name = "toolWindowContainer4";
            this.hlpSQLDetail.SetShowHelp(this.toolWindowContainer4, ((bool)(resources.GetObject("toolWindowContainer4.ShowHelp"))));
            this.toolWindowContainer4.Controls.Add(this.tlwLabInformation);
            this.toolWindowContainer4.Controls.Add(this.tlwDescribleDetails);
            this.toolWindowContainer4.Controls.Add(this.twlScenarioInfo);
            this.toolWindowContainer4.Controls.Add(this.tlwExecutionPlan);
            this.toolWindowContainer4.Controls.Add(this.tlwBindVars);
            this.toolWindowContainer4.Controls.Add(this.tlwBaselineSQL);
            this.toolWindowContainer4.Controls.Add(this.tlwRecommend);
            // 
            // twlScenarioInfo
            // 
            this.twlScenarioInfo.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.twlScenarioInfo.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.twlScenarioInfo.Controls.Add(this.ucScenarioStatisticsTreeList1);
            resources.ApplyResources(this.twlScenarioInfo, "twlScenarioInfo");
            this.twlScenarioInfo.DockedSize = new System.Drawing.Size(477, 179);
            this.twlScenarioInfo.DockManager = this.dockManager1;
            this.twlScenarioInfo.Key = "twlScenarioInfo";
            this.twlScenarioInfo.Name = "twlScenarioInfo";
            this.hlpSQLDetail.SetShowHelp(this.twlScenarioInfo, ((bool)(resources.GetObject("twlScenarioInfo.ShowHelp"))));
            // 
            // ucScenarioStatisticsTreeList1
            // 
            this.ucScenarioStatisticsTreeList1.CurrentScenario = null;
            resources.ApplyResources(this.ucScenarioStatisticsTreeList1, "ucScenarioStatisticsTreeList1");
            this.ucScenarioStatisticsTreeList1.Name = "ucScenarioStatisticsTreeList1";
            this.hlpSQLDetail.SetShowHelp(this.ucScenarioStatisticsTreeList1, ((bool)(resources.GetObject("ucScenarioStatisticsTreeList1.ShowHelp"))));
            // 
            // tlwBindVars
            // 
            this.tlwBindVars.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwBindVars.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwBindVars.Controls.Add(this.ucBindVariable1);
            resources.ApplyResources(this.tlwBindVars, "tlwBindVars");
            this.tlwBindVars.DockedSize = new System.Drawing.Size(477, 179);
            this.tlwBindVars.DockManager = this.dockManager1;
            this.tlwBindVars.Key = "tlwBindVars";
            this.tlwBindVars.Name = "tlwBindVars";
            this.hlpSQLDetail.SetShowHelp(this.tlwBindVars, ((bool)(resources.GetObject("tlwBindVars.ShowHelp"))));
            // 
            // ucBindVariable1
            // 
            this.ucBindVariable1.CursorText = " ";
            resources.ApplyResources(this.ucBindVariable1, "ucBindVariable1");
            this.ucBindVariable1.Name = "ucBindVariable1";
            this.hlpSQLDetail.SetShowHelp(this.ucBindVariable1, ((bool)(resources.GetObject("ucBindVariable1.ShowHelp"))));
            // 
            // tlwBaselineSQL
            // 
            resources.ApplyResources(this.tlwBaselineSQL, "tlwBaselineSQL");
            this.tlwBaselineSQL.DockedSize = new System.Drawing.Size(477, 179);
            this.tlwBaselineSQL.DockManager = this.dockManager1;
            this.tlwBaselineSQL.Key = "tlwBaselineSQL";
            this.tlwBaselineSQL.Name = "tlwBaselineSQL";
            // 
            // tlwRecommend
            // 
            this.tlwRecommend.Controls.Add(this.pnlRecommend);
            resources.ApplyResources(this.tlwRecommend, "tlwRecommend");
            this.tlwRecommend.DockedSize = new System.Drawing.Size(477, 179);
            this.tlwRecommend.DockManager = this.dockManager1;
            this.tlwRecommend.Key = "tlwRecommend";
            this.tlwRecommend.Name = "tlwRecommend";
            // 
            // pnlRecommend
            // 
            this.pnlRecommend.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlRecommend.Appearance.BackColor")));
            this.pnlRecommend.Appearance.Options.UseBackColor = true;
            this.pnlRecommend.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.pnlRecommend, "pnlRecommend");
            this.pnlRecommend.Name = "pnlRecommend";
            // 
            // pnlSessionInfo
            // 
            this.pnlSessionInfo.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlSessionInfo.Appearance.BackColor")));
            this.pnlSessionInfo.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlSessionInfo, "pnlSessionInfo");
            this.pnlSessionInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSessionInfo.Controls.Add(this.rchEdtSessionInfo);
            this.pnlSessionInfo.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.pnlSessionInfo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlSessionInfo.LookAndFeel.UseWindowsXPTheme = true;
            this.pnlSessionInfo.Name = "pnlSessionInfo";
            this.hlpSQLDetail.SetShowHelp(this.pnlSessionInfo, ((bool)(resources.GetObject("pnlSessionInfo.ShowHelp"))));
            // 
            // rchEdtSessionInfo
            // 
            resources.ApplyResources(this.rchEdtSessionInfo, "rchEdtSessionInfo");
            this.rchEdtSessionInfo.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.VerticalGrow;
            this.rchEdtSessionInfo.BackColor = System.Drawing.Color.Azure;
            this.rchEdtSessionInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchEdtSessionInfo.EnableLink = false;
            this.rchEdtSessionInfo.LinkFontSize = 17;
            this.rchEdtSessionInfo.Name = "rchEdtSessionInfo";
            this.rchEdtSessionInfo.ReadOnly = true;
            this.rchEdtSessionInfo.RowHeightMargin = 4;
            this.hlpSQLDetail.SetShowHelp(this.rchEdtSessionInfo, ((bool)(resources.GetObject("rchEdtSessionInfo.ShowHelp"))));
            this.rchEdtSessionInfo.TabStop = false;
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
            // ucSQLLabSQLDetails
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucSQLLabSQLDetails.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolWindowContainer1);
            this.Controls.Add(this.toolWindowContainer4);
            this.Controls.Add(this.toolWindowContainer2);
            this.Controls.Add(this.pnlSessionInfo);
            this.Controls.Add(this.autoHideContainer1);
            this.Controls.Add(this.autoHideContainer2);
            this.Controls.Add(this.autoHideContainer3);
            this.Controls.Add(this.autoHideContainer4);
            this.Controls.Add(this.autoHideTabStripPanel2);
            this.Controls.Add(this.autoHideTabStripPanel4);
            this.Controls.Add(this.autoHideTabStripPanel3);
            this.Controls.Add(this.autoHideTabStripPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucSQLLabSQLDetails";
            this.hlpSQLDetail.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucSQLLabSQLDetailsMidUI_Load);
            this.VisibleChanged += new System.EventHandler(this.ucSQLLabSQLDetails_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMainTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popGetPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGenPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupRewrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupBatchRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupExecute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popAdoptPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imglstIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popExecuteAbort)).EndInit();
            this.tlwSQLText.ResumeLayout(false);
            this.tlwScenarioExplorer.ResumeLayout(false);
            this.tlwExecutionPlan.ResumeLayout(false);
            this.tlwLabInformation.ResumeLayout(false);
            this.tlwDescribleDetails.ResumeLayout(false);
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.twlScenarioInfo.ResumeLayout(false);
            this.tlwBindVars.ResumeLayout(false);
            this.tlwRecommend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlRecommend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSessionInfo)).EndInit();
            this.pnlSessionInfo.ResumeLayout(false);
            this.pnlSessionInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
