/*
 * Builds two seven-page tab sets, a standalone status bar and a button strip, mostly from
 * resources.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucSQLLabMainMidUI : BaseUserControlMidLvl, ucLabBaseUI.ILabStatusBarShowable
	{
		/// <summary>
		/// Layout stays suspended until all resource settings are applied, then resumes once at the
		/// end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabMainMidUI));
			this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.tabController = new Quest.Tuning.Common.DevExpressTabControl();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection();
			this.tabpageSQLDetails = new DevExpress.XtraTab.XtraTabPage();
			this.tabpageCompareScenario = new DevExpress.XtraTab.XtraTabPage();
			this.tabpageResolution = new DevExpress.XtraTab.XtraTabPage();
			this.tabpageBestPractices = new DevExpress.XtraTab.XtraTabPage();
			this.tabpageDeploy = new DevExpress.XtraTab.XtraTabPage();
			this.tabpageCompareScenario_Report = new DevExpress.XtraTab.XtraTabPage();
			this.tabpageCTR = new DevExpress.XtraTab.XtraTabPage();
			this.hlpTungLab = new System.Windows.Forms.HelpProvider();
			this.pnlTop = new DevExpress.XtraEditors.PanelControl();
			this.ucSQLLabSessionTabMidUI1 = new Quest.Tuning.Oracle.Queue.TuningLab.ucSQLLabSessionTabMidUI();
			this.btnConnect = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.toolTipController1 = new DevExpress.Utils.ToolTipController();
			this.pnlSQLLabMain = new DevExpress.XtraEditors.PanelControl();
			this.barManager1 = new DevExpress.XtraBars.BarManager();
			this.barLeft = new DevExpress.XtraBars.Bar();
			this.edtSessionModeText = new DevExpress.XtraBars.BarStaticItem();
			this.dockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barFoxFixWidth = new DevExpress.XtraBars.Bar();
			this.barStaticItemForFixWidth = new DevExpress.XtraBars.BarStaticItem();
			this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.tabHeaderControl = new Quest.Tuning.Common.DevExpressTabControl();
			this.tabHeaderSQLDetails = new DevExpress.XtraTab.XtraTabPage();
			this.tabHeaderCompare = new DevExpress.XtraTab.XtraTabPage();
			this.tabHeaderReport = new DevExpress.XtraTab.XtraTabPage();
			this.tabHeaderBestPractices = new DevExpress.XtraTab.XtraTabPage();
			this.tabHeaderDeploy = new DevExpress.XtraTab.XtraTabPage();
			this.tabHeaderFixPlan = new DevExpress.XtraTab.XtraTabPage();
			this.tabHeaderCTR = new DevExpress.XtraTab.XtraTabPage();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.pnlTabHeader = new DevExpress.XtraEditors.PanelControl();
			this.pnlBar = new Quest.Tuning.Common.VSFlowLayoutPanel();
			this.btnIntellLvIndex = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.btnIntellLvRewrite = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.comboBoxEditSchema = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ucTunOptDefaultMidUI1 = new Quest.Tuning.Oracle.Queue.ucTunOptDefaultMidUI();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabController)).BeginInit();
			this.tabController.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
			this.pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlSQLLabMain)).BeginInit();
			this.pnlSQLLabMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabHeaderControl)).BeginInit();
			this.tabHeaderControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlTabHeader)).BeginInit();
			this.pnlTabHeader.SuspendLayout();
			this.pnlBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchema.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// repositoryItemPopupContainerEdit1
			// 
			this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
			// 
			// tabController
			// 
			resources.ApplyResources(this.tabController, "tabController");
			this.tabController.Images = this.imageCollection1;
			this.tabController.LookAndFeel.SkinName = "SO_Blue";
			this.tabController.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tabController.Name = "tabController";
			this.tabController.SelectedTabPage = this.tabpageSQLDetails;
			this.hlpTungLab.SetShowHelp(this.tabController, ((bool)(resources.GetObject("tabController.ShowHelp"))));
			this.tabController.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabpageSQLDetails,
            this.tabpageCompareScenario,
            this.tabpageResolution,
            this.tabpageBestPractices,
            this.tabpageDeploy,
            this.tabpageCompareScenario_Report,
            this.tabpageCTR});
			this.tabController.TabStop = false;
			this.tabController.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabController_SelectedPageChanged);
			// 
			// imageCollection1
			// 
			this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
			this.imageCollection1.Images.SetKeyName(0, "qso_Report16_blue.png");
			this.imageCollection1.Images.SetKeyName(2, "qso_comparison_blue.png");
			this.imageCollection1.Images.SetKeyName(3, "qso_compare_blue.png");
			this.imageCollection1.Images.SetKeyName(4, "qso_Assistants_blue.png");
			this.imageCollection1.Images.SetKeyName(8, "qso_DeployPlan_blue.png");
			this.imageCollection1.Images.SetKeyName(9, "qso_FixPlan.png");
			this.imageCollection1.Images.SetKeyName(10, "qso_CustomTestRun.png");
			// 
			// tabpageSQLDetails
			// 
			this.tabpageSQLDetails.ImageIndex = 2;
			this.tabpageSQLDetails.Name = "tabpageSQLDetails";
			this.hlpTungLab.SetShowHelp(this.tabpageSQLDetails, ((bool)(resources.GetObject("tabpageSQLDetails.ShowHelp"))));
			resources.ApplyResources(this.tabpageSQLDetails, "tabpageSQLDetails");
			// 
			// tabpageCompareScenario
			// 
			this.tabpageCompareScenario.ImageIndex = 3;
			this.tabpageCompareScenario.Name = "tabpageCompareScenario";
			this.hlpTungLab.SetShowHelp(this.tabpageCompareScenario, ((bool)(resources.GetObject("tabpageCompareScenario.ShowHelp"))));
			resources.ApplyResources(this.tabpageCompareScenario, "tabpageCompareScenario");
			// 
			// tabpageResolution
			// 
			this.tabpageResolution.ImageIndex = 0;
			this.tabpageResolution.Name = "tabpageResolution";
			this.hlpTungLab.SetShowHelp(this.tabpageResolution, ((bool)(resources.GetObject("tabpageResolution.ShowHelp"))));
			resources.ApplyResources(this.tabpageResolution, "tabpageResolution");
			// 
			// tabpageBestPractices
			// 
			this.tabpageBestPractices.ImageIndex = 4;
			this.tabpageBestPractices.Name = "tabpageBestPractices";
			this.hlpTungLab.SetShowHelp(this.tabpageBestPractices, ((bool)(resources.GetObject("tabpageBestPractices.ShowHelp"))));
			resources.ApplyResources(this.tabpageBestPractices, "tabpageBestPractices");
			// 
			// tabpageDeploy
			// 
			this.tabpageDeploy.ImageIndex = 8;
			this.tabpageDeploy.Name = "tabpageDeploy";
			this.hlpTungLab.SetShowHelp(this.tabpageDeploy, ((bool)(resources.GetObject("tabpageDeploy.ShowHelp"))));
			resources.ApplyResources(this.tabpageDeploy, "tabpageDeploy");
			// 
			// tabpageCompareScenario_Report
			// 
			this.tabpageCompareScenario_Report.ImageIndex = 3;
			this.tabpageCompareScenario_Report.Name = "tabpageCompareScenario_Report";
			this.hlpTungLab.SetShowHelp(this.tabpageCompareScenario_Report, ((bool)(resources.GetObject("tabpageCompareScenario_Report.ShowHelp"))));
			resources.ApplyResources(this.tabpageCompareScenario_Report, "tabpageCompareScenario_Report");
			// 
			// tabpageCTR
			// 
			this.tabpageCTR.Name = "tabpageCTR";
			resources.ApplyResources(this.tabpageCTR, "tabpageCTR");
			// 
			// pnlTop
			// 
			this.pnlTop.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlTop.Appearance.BackColor")));
			this.pnlTop.Appearance.Options.UseBackColor = true;
			this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlTop.Controls.Add(this.ucSQLLabSessionTabMidUI1);
			resources.ApplyResources(this.pnlTop, "pnlTop");
			this.pnlTop.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.pnlTop.LookAndFeel.UseDefaultLookAndFeel = false;
			this.pnlTop.Name = "pnlTop";
			this.hlpTungLab.SetShowHelp(this.pnlTop, ((bool)(resources.GetObject("pnlTop.ShowHelp"))));
			// 
			// ucSQLLabSessionTabMidUI1
			// 
			this.ucSQLLabSessionTabMidUI1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucSQLLabSessionTabMidUI1.Appearance.BackColor")));
			this.ucSQLLabSessionTabMidUI1.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.ucSQLLabSessionTabMidUI1, "ucSQLLabSessionTabMidUI1");
			this.ucSQLLabSessionTabMidUI1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.ucSQLLabSessionTabMidUI1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.ucSQLLabSessionTabMidUI1.Name = "ucSQLLabSessionTabMidUI1";
			this.hlpTungLab.SetShowHelp(this.ucSQLLabSessionTabMidUI1, ((bool)(resources.GetObject("ucSQLLabSessionTabMidUI1.ShowHelp"))));
			this.ucSQLLabSessionTabMidUI1.SizeChanged += new System.EventHandler(this.ucSQLLabSessionTabMidUI1_SizeChanged);
			// 
			// btnConnect
			// 
			resources.ApplyResources(this.btnConnect, "btnConnect");
			this.btnConnect.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnConnect.Appearance.BackColor")));
			this.btnConnect.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnConnect.Appearance.BorderColor")));
			this.btnConnect.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnConnect.Appearance.ForeColor")));
			this.btnConnect.Appearance.Options.UseBackColor = true;
			this.btnConnect.Appearance.Options.UseBorderColor = true;
			this.btnConnect.Appearance.Options.UseForeColor = true;
			this.btnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
			this.btnConnect.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.btnConnect.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnConnect.Name = "btnConnect";
			this.hlpTungLab.SetShowHelp(this.btnConnect, ((bool)(resources.GetObject("btnConnect.ShowHelp"))));
			this.btnConnect.ToolTipController = this.toolTipController1;
			this.btnConnect.TextChanged += new System.EventHandler(this.btn_TextChanged);
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			this.btnConnect.MouseHover += new System.EventHandler(this.btn_MouseHover);
			// 
			// pnlSQLLabMain
			// 
			this.pnlSQLLabMain.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlSQLLabMain.Appearance.BackColor")));
			this.pnlSQLLabMain.Appearance.Options.UseBackColor = true;
			this.pnlSQLLabMain.Appearance.Options.UseBorderColor = true;
			this.pnlSQLLabMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlSQLLabMain.Controls.Add(this.tabHeaderControl);
			this.pnlSQLLabMain.Controls.Add(this.panelControl2);
			this.pnlSQLLabMain.Controls.Add(this.pnlTabHeader);
			resources.ApplyResources(this.pnlSQLLabMain, "pnlSQLLabMain");
			this.pnlSQLLabMain.Name = "pnlSQLLabMain";
			this.hlpTungLab.SetShowHelp(this.pnlSQLLabMain, ((bool)(resources.GetObject("pnlSQLLabMain.ShowHelp"))));
			// 
			// barManager1
			// 
			this.barManager1.AllowQuickCustomization = false;
			this.barManager1.AllowShowToolbarsPopup = false;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barLeft,
            this.barFoxFixWidth});
			this.barManager1.Controller = this.barAndDockingController1;
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.DockControls.Add(this.dockControl);
			this.barManager1.Form = this;
			this.barManager1.Images = this.imageCollection1;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.edtSessionModeText,
            this.barStaticItemForFixWidth});
			this.barManager1.MaxItemId = 11;
			// 
			// barLeft
			// 
			this.barLeft.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("barLeft.BarAppearance.Normal.BackColor")));
			this.barLeft.BarAppearance.Normal.Options.UseBackColor = true;
			this.barLeft.BarName = "Left Bar";
			this.barLeft.DockCol = 0;
			this.barLeft.DockRow = 0;
			this.barLeft.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barLeft.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.edtSessionModeText)});
			this.barLeft.OptionsBar.DrawDragBorder = false;
			this.barLeft.StandaloneBarDockControl = this.dockControl;
			resources.ApplyResources(this.barLeft, "barLeft");
			// 
			// edtSessionModeText
			// 
			this.edtSessionModeText.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.edtSessionModeText.Id = 9;
			this.edtSessionModeText.ItemAppearance.Normal.ForeColor = ((System.Drawing.Color)(resources.GetObject("edtSessionModeText.ItemAppearance.Normal.ForeColor")));
			this.edtSessionModeText.ItemAppearance.Normal.BackColor = Color.Transparent;
			this.edtSessionModeText.ItemAppearance.Normal.Options.UseForeColor = true;
			this.edtSessionModeText.LeftIndent = 6;
			this.edtSessionModeText.Name = "edtSessionModeText";
			this.edtSessionModeText.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
			this.edtSessionModeText.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// dockControl
			// 
			this.dockControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dockControl.Appearance.BackColor")));
			this.dockControl.Appearance.Options.UseBackColor = true;
			this.dockControl.CausesValidation = false;
			resources.ApplyResources(this.dockControl, "dockControl");
			this.dockControl.Name = "dockControl";
			this.hlpTungLab.SetShowHelp(this.dockControl, ((bool)(resources.GetObject("dockControl.ShowHelp"))));
			this.dockControl.Layout += new System.Windows.Forms.LayoutEventHandler(this.dockControl_Layout);
			// 
			// barFoxFixWidth
			// 
			this.barFoxFixWidth.BarName = "Bar use for fix the space to let right bar hide item";
			this.barFoxFixWidth.DockCol = 1;
			this.barFoxFixWidth.DockRow = 0;
			this.barFoxFixWidth.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barFoxFixWidth.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemForFixWidth)});
			this.barFoxFixWidth.OptionsBar.DrawDragBorder = false;
			this.barFoxFixWidth.StandaloneBarDockControl = this.dockControl;
			resources.ApplyResources(this.barFoxFixWidth, "barFoxFixWidth");
			// 
			// barStaticItemForFixWidth
			// 
			this.barStaticItemForFixWidth.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
			this.barStaticItemForFixWidth.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.barStaticItemForFixWidth.Id = 10;
			this.barStaticItemForFixWidth.Name = "barStaticItemForFixWidth";
			resources.ApplyResources(this.barStaticItemForFixWidth, "barStaticItemForFixWidth");
			this.barStaticItemForFixWidth.TextAlignment = System.Drawing.StringAlignment.Near;
			this.barStaticItemForFixWidth.Width = 20;
			// 
			// barAndDockingController1
			// 
			this.barAndDockingController1.AppearancesBar.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("barAndDockingController1.AppearancesBar.BarAppearance.Normal.BackColor")));
			this.barAndDockingController1.AppearancesBar.BarAppearance.Normal.BorderColor = ((System.Drawing.Color)(resources.GetObject("barAndDockingController1.AppearancesBar.BarAppearance.Normal.BorderColor")));
			this.barAndDockingController1.AppearancesBar.BarAppearance.Normal.Options.UseBackColor = true;
			this.barAndDockingController1.AppearancesBar.BarAppearance.Normal.Options.UseBorderColor = true;
			this.barAndDockingController1.LookAndFeel.SkinName = "SO_SessionBar";
			this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
			this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
			this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.hlpTungLab.SetShowHelp(this.barDockControlTop, ((bool)(resources.GetObject("barDockControlTop.ShowHelp"))));
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.hlpTungLab.SetShowHelp(this.barDockControlBottom, ((bool)(resources.GetObject("barDockControlBottom.ShowHelp"))));
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.hlpTungLab.SetShowHelp(this.barDockControlLeft, ((bool)(resources.GetObject("barDockControlLeft.ShowHelp"))));
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.hlpTungLab.SetShowHelp(this.barDockControlRight, ((bool)(resources.GetObject("barDockControlRight.ShowHelp"))));
			// 
			// tabHeaderControl
			// 
			this.tabHeaderControl.Images = this.imageCollection1;
			resources.ApplyResources(this.tabHeaderControl, "tabHeaderControl");
			this.tabHeaderControl.LookAndFeel.SkinName = "SO_Blue";
			this.tabHeaderControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tabHeaderControl.Name = "tabHeaderControl";
			this.tabHeaderControl.SelectedTabPage = this.tabHeaderSQLDetails;
			this.hlpTungLab.SetShowHelp(this.tabHeaderControl, ((bool)(resources.GetObject("tabHeaderControl.ShowHelp"))));
			this.tabHeaderControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabHeaderSQLDetails,
            this.tabHeaderCompare,
            this.tabHeaderReport,
            this.tabHeaderBestPractices,
            this.tabHeaderDeploy,
            this.tabHeaderFixPlan,
            this.tabHeaderCTR});
			this.tabHeaderControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabHeaderControl_SelectedPageChanged);
			this.tabHeaderControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabHeaderControl_SelectedPageChanging);
			// 
			// tabHeaderSQLDetails
			// 
			this.tabHeaderSQLDetails.ImageIndex = 2;
			this.tabHeaderSQLDetails.Name = "tabHeaderSQLDetails";
			this.hlpTungLab.SetShowHelp(this.tabHeaderSQLDetails, ((bool)(resources.GetObject("tabHeaderSQLDetails.ShowHelp"))));
			resources.ApplyResources(this.tabHeaderSQLDetails, "tabHeaderSQLDetails");
			// 
			// tabHeaderCompare
			// 
			this.tabHeaderCompare.ImageIndex = 3;
			this.tabHeaderCompare.Name = "tabHeaderCompare";
			this.hlpTungLab.SetShowHelp(this.tabHeaderCompare, ((bool)(resources.GetObject("tabHeaderCompare.ShowHelp"))));
			resources.ApplyResources(this.tabHeaderCompare, "tabHeaderCompare");
			// 
			// tabHeaderReport
			// 
			this.tabHeaderReport.ImageIndex = 0;
			this.tabHeaderReport.Name = "tabHeaderReport";
			this.hlpTungLab.SetShowHelp(this.tabHeaderReport, ((bool)(resources.GetObject("tabHeaderReport.ShowHelp"))));
			resources.ApplyResources(this.tabHeaderReport, "tabHeaderReport");
			// 
			// tabHeaderBestPractices
			// 
			this.tabHeaderBestPractices.ImageIndex = 4;
			this.tabHeaderBestPractices.Name = "tabHeaderBestPractices";
			this.hlpTungLab.SetShowHelp(this.tabHeaderBestPractices, ((bool)(resources.GetObject("tabHeaderBestPractices.ShowHelp"))));
			resources.ApplyResources(this.tabHeaderBestPractices, "tabHeaderBestPractices");
			// 
			// tabHeaderDeploy
			// 
			this.tabHeaderDeploy.ImageIndex = 8;
			this.tabHeaderDeploy.Name = "tabHeaderDeploy";
			this.hlpTungLab.SetShowHelp(this.tabHeaderDeploy, ((bool)(resources.GetObject("tabHeaderDeploy.ShowHelp"))));
			resources.ApplyResources(this.tabHeaderDeploy, "tabHeaderDeploy");
			// 
			// tabHeaderFixPlan
			// 
			this.tabHeaderFixPlan.ImageIndex = 9;
			this.tabHeaderFixPlan.Name = "tabHeaderFixPlan";
			resources.ApplyResources(this.tabHeaderFixPlan, "tabHeaderFixPlan");
			// 
			// tabHeaderCTR
			// 
			this.tabHeaderCTR.ImageIndex = 10;
			this.tabHeaderCTR.Name = "tabHeaderCTR";
			resources.ApplyResources(this.tabHeaderCTR, "tabHeaderCTR");
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.tabController);
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Name = "panelControl2";
			this.hlpTungLab.SetShowHelp(this.panelControl2, ((bool)(resources.GetObject("panelControl2.ShowHelp"))));
			// 
			// pnlTabHeader
			// 
			this.pnlTabHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlTabHeader.Controls.Add(this.pnlBar);
			this.pnlTabHeader.Controls.Add(this.dockControl);
			resources.ApplyResources(this.pnlTabHeader, "pnlTabHeader");
			this.pnlTabHeader.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.pnlTabHeader.LookAndFeel.UseDefaultLookAndFeel = false;
			this.pnlTabHeader.Name = "pnlTabHeader";
			this.hlpTungLab.SetShowHelp(this.pnlTabHeader, ((bool)(resources.GetObject("pnlTabHeader.ShowHelp"))));
			this.pnlTabHeader.TabStop = true;
			// 
			// pnlBar
			// 
			resources.ApplyResources(this.pnlBar, "pnlBar");
			this.pnlBar.Controls.Add(this.btnIntellLvIndex);
			this.pnlBar.Controls.Add(this.btnIntellLvRewrite);
			this.pnlBar.Controls.Add(this.comboBoxEditSchema);
			this.pnlBar.Controls.Add(this.btnConnect);
			this.pnlBar.Name = "pnlBar";
			this.pnlBar.Resize += new System.EventHandler(this.ucSQLLabMainMidUI_Resize);
			this.hlpTungLab.SetShowHelp(this.pnlBar, ((bool)(resources.GetObject("pnlBar.ShowHelp"))));
			// 
			// btnIntellLvIndex
			// 
			resources.ApplyResources(this.btnIntellLvIndex, "btnIntellLvIndex");
			this.btnIntellLvIndex.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnIntellLvIndex.Appearance.BackColor")));
			this.btnIntellLvIndex.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnIntellLvIndex.Appearance.BorderColor")));
			this.btnIntellLvIndex.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnIntellLvIndex.Appearance.ForeColor")));
			this.btnIntellLvIndex.Appearance.Options.UseBackColor = true;
			this.btnIntellLvIndex.Appearance.Options.UseBorderColor = true;
			this.btnIntellLvIndex.Appearance.Options.UseForeColor = true;
			this.btnIntellLvIndex.Image = ((System.Drawing.Image)(resources.GetObject("btnIntellLvIndex.Image")));
			this.btnIntellLvIndex.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.btnIntellLvIndex.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnIntellLvIndex.Name = "btnIntellLvIndex";
			this.hlpTungLab.SetShowHelp(this.btnIntellLvIndex, ((bool)(resources.GetObject("btnIntellLvIndex.ShowHelp"))));
			this.btnIntellLvIndex.Tag = "";
			this.btnIntellLvIndex.ToolTipController = this.toolTipController1;
			this.btnIntellLvIndex.TextChanged += new System.EventHandler(this.btn_TextChanged);
			this.btnIntellLvIndex.Click += new System.EventHandler(this.btnIntellLvIndex_Click);
			this.btnIntellLvIndex.MouseHover += new System.EventHandler(this.btn_MouseHover);
			// 
			// btnIntellLvRewrite
			// 
			resources.ApplyResources(this.btnIntellLvRewrite, "btnIntellLvRewrite");
			this.btnIntellLvRewrite.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnIntellLvRewrite.Appearance.BackColor")));
			this.btnIntellLvRewrite.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnIntellLvRewrite.Appearance.BorderColor")));
			this.btnIntellLvRewrite.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnIntellLvRewrite.Appearance.ForeColor")));
			this.btnIntellLvRewrite.Appearance.Options.UseBackColor = true;
			this.btnIntellLvRewrite.Appearance.Options.UseBorderColor = true;
			this.btnIntellLvRewrite.Appearance.Options.UseForeColor = true;
			this.btnIntellLvRewrite.Image = ((System.Drawing.Image)(resources.GetObject("btnIntellLvRewrite.Image")));
			this.btnIntellLvRewrite.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.btnIntellLvRewrite.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnIntellLvRewrite.Name = "btnIntellLvRewrite";
			this.hlpTungLab.SetShowHelp(this.btnIntellLvRewrite, ((bool)(resources.GetObject("btnIntellLvRewrite.ShowHelp"))));
			this.btnIntellLvRewrite.Tag = "";
			this.btnIntellLvRewrite.ToolTipController = this.toolTipController1;
			this.btnIntellLvRewrite.TextChanged += new System.EventHandler(this.btn_TextChanged);
			this.btnIntellLvRewrite.Click += new System.EventHandler(this.btnIntellLvRewrite_Click);
			this.btnIntellLvRewrite.MouseHover += new System.EventHandler(this.btn_MouseHover);
			// 
			// comboBoxEditSchema
			// 
			resources.ApplyResources(this.comboBoxEditSchema, "comboBoxEditSchema");
			this.comboBoxEditSchema.Name = "comboBoxEditSchema";
			this.comboBoxEditSchema.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.comboBoxEditSchema.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditSchema.Properties.Buttons"))))});
			this.comboBoxEditSchema.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.comboBoxEditSchema.Properties.NullText = resources.GetString("comboBoxEditSchema.Properties.NullText");
			this.comboBoxEditSchema.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.hlpTungLab.SetShowHelp(this.comboBoxEditSchema, ((bool)(resources.GetObject("comboBoxEditSchema.ShowHelp"))));
			this.comboBoxEditSchema.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.comboBoxEditSchema_QueryPopUp);
			this.comboBoxEditSchema.EditValueChanged += new System.EventHandler(this.comboBoxEditSchema_EditValueChanged);
			this.comboBoxEditSchema.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEditSchema_CustomDisplayText);
			// 
			// ucTunOptDefaultMidUI1
			// 
			resources.ApplyResources(this.ucTunOptDefaultMidUI1, "ucTunOptDefaultMidUI1");
			this.ucTunOptDefaultMidUI1.Name = "ucTunOptDefaultMidUI1";
			this.hlpTungLab.SetShowHelp(this.ucTunOptDefaultMidUI1, ((bool)(resources.GetObject("ucTunOptDefaultMidUI1.ShowHelp"))));
			// 
			// ucSQLLabMainMidUI
			// 
			this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucSQLLabMainMidUI.Appearance.BackColor")));
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlSQLLabMain);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.ucTunOptDefaultMidUI1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "ucSQLLabMainMidUI";
			this.hlpTungLab.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Resize += new System.EventHandler(this.ucSQLLabMainMidUI_Resize);
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabController)).EndInit();
			this.tabController.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlSQLLabMain)).EndInit();
			this.pnlSQLLabMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabHeaderControl)).EndInit();
			this.tabHeaderControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlTabHeader)).EndInit();
			this.pnlTabHeader.ResumeLayout(false);
			this.pnlTabHeader.PerformLayout();
			this.pnlBar.ResumeLayout(false);
			this.pnlBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchema.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
