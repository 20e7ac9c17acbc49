/*
 * Holds the designer half of the results page. The constructor builds all controls and then runs
 * Init only outside design mode. InitializeComponent creates a top toolbar with two drop-down
 * buttons and an abort button, plus a dock manager. The first drop-down opens the non-tested, all
 * and selected items, and the second opens the current and special items. The dock manager's tool
 * windows host the summary, chart, grid, statistics, bind variables, plan and SQL text controls,
 * and Dispose releases the components container.
 */
namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    public partial class ucCTRResultSummary : ucCTRResultBase
    {
        /// <summary>
        /// Created in Init rather than in InitializeComponent, so it stays null when Init does not
        /// run.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnAbortCurrent;

        public ucCTRResultSummary()
        {
            InitializeComponent();

            // Init hooks the child controls together and builds the menus; it is skipped when
            // DesignMode is true.
            if (!DesignMode)
                Init();
        }

        /// <summary>
        /// Owns the bar manager, popup menus, image list and dock manager, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSummary;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwChart;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwGrid;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwStat;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwBindVar;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwPlan;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer7;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLText;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
        private ActiproSoftware.UIStudio.Dock.DockContainerContainer dockContainerContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private ucResultGrid ucResultGrid1;
        private ucResultSummary ucResultSummary1;
        private ucResultChart ucResultChart1;
        private ucScenarioStatisticsTreeList ucScenarioStatisticsTreeList1;
        private Quest.Tuning.Common.CommonUserCtrls.ucBindVariablesInfo ucBindVariablesInfo1;
        private Quest.Tuning.Common.ucExplainPlan ucExplainPlan1;
        private ucSQLLabTextEditor ucSQLLabTextEditor1;

        /// <summary>
        /// Each ImageIndex points into imageCollection1. Endisable changes the images of btnTestRun
        /// and btnAbort at run time.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnTestRun;
        private DevExpress.XtraBars.BarButtonItem btnAbort;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem btnTestRunAll;
        private DevExpress.XtraBars.BarButtonItem btnTestRunSelected;
        private DevExpress.XtraBars.BarButtonItem btnTestRunCurrent;
        private DevExpress.XtraBars.BarButtonItem btnTestRunSpecial;
        private DevExpress.XtraBars.PopupMenu popTestRunAllAndSeelcted;
        private DevExpress.XtraBars.BarButtonItem btnTestRunCurrent_MenuBar;
        private DevExpress.XtraBars.PopupMenu popTestRunCurrentAndSpecial;
        private DevExpress.XtraBars.BarButtonItem btnTestRunNonTested;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose, before the base class
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCTRResultSummary));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnTestRun = new DevExpress.XtraBars.BarButtonItem();
            this.popTestRunAllAndSeelcted = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnTestRunAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnTestRunSelected = new DevExpress.XtraBars.BarButtonItem();
            this.btnTestRunCurrent_MenuBar = new DevExpress.XtraBars.BarButtonItem();
            this.popTestRunCurrentAndSpecial = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnTestRunCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.btnTestRunSpecial = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbort = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.tlwSummary = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucResultSummary1 = new Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun.ucResultSummary();
            this.tlwChart = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucResultChart1 = new Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun.ucResultChart();
            this.tlwGrid = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucResultGrid1 = new Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun.ucResultGrid();
            this.tlwStat = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucScenarioStatisticsTreeList1 = new Quest.Tuning.Oracle.Queue.TuningLab.ucScenarioStatisticsTreeList();
            this.tlwBindVar = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucBindVariablesInfo1 = new Quest.Tuning.Common.CommonUserCtrls.ucBindVariablesInfo();
            this.tlwPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucExplainPlan1 = new Quest.Tuning.Common.ucExplainPlan();
            this.tlwSQLText = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucSQLLabTextEditor1 = new Quest.Tuning.Oracle.Queue.ucSQLLabTextEditor();
            this.toolWindowContainer7 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.dockContainerContainer1 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.btnTestRunNonTested = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popTestRunAllAndSeelcted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popTestRunCurrentAndSpecial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwSummary.SuspendLayout();
            this.tlwChart.SuspendLayout();
            this.tlwGrid.SuspendLayout();
            this.tlwStat.SuspendLayout();
            this.tlwBindVar.SuspendLayout();
            this.tlwPlan.SuspendLayout();
            this.tlwSQLText.SuspendLayout();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.dockContainerContainer1.SuspendLayout();
            this.toolWindowContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnTestRun,
            this.btnAbort,
            this.btnTestRunAll,
            this.btnTestRunSelected,
            this.btnTestRunCurrent,
            this.btnTestRunSpecial,
            this.btnTestRunCurrent_MenuBar,
            this.btnTestRunNonTested});
            this.barManager1.MainMenu = this.bar1;
            this.barManager1.MaxItemId = 12;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTestRun),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTestRunCurrent_MenuBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbort, true)});
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // btnTestRun
            // 
            this.btnTestRun.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnTestRun, "btnTestRun");
            this.btnTestRun.DropDownControl = this.popTestRunAllAndSeelcted;
            this.btnTestRun.Id = 0;
            this.btnTestRun.ImageIndex = 7;
            this.btnTestRun.Name = "btnTestRun";
            this.btnTestRun.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTestRun_ItemClick);
            // 
            // popTestRunAllAndSeelcted
            // 
            this.popTestRunAllAndSeelcted.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTestRunNonTested),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTestRunAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTestRunSelected)});
            this.popTestRunAllAndSeelcted.Manager = this.barManager1;
            this.popTestRunAllAndSeelcted.Name = "popTestRunAllAndSeelcted";
            // 
            // btnTestRunAll
            // 
            resources.ApplyResources(this.btnTestRunAll, "btnTestRunAll");
            this.btnTestRunAll.Id = 6;
            this.btnTestRunAll.ImageIndex = 0;
            this.btnTestRunAll.Name = "btnTestRunAll";
            this.btnTestRunAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTestRunAll_ItemClick);
            // 
            // btnTestRunSelected
            // 
            resources.ApplyResources(this.btnTestRunSelected, "btnTestRunSelected");
            this.btnTestRunSelected.Id = 7;
            this.btnTestRunSelected.ImageIndex = 2;
            this.btnTestRunSelected.Name = "btnTestRunSelected";
            this.btnTestRunSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTestRunSelected_ItemClick);
            // 
            // btnTestRunCurrent_MenuBar
            // 
            this.btnTestRunCurrent_MenuBar.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnTestRunCurrent_MenuBar, "btnTestRunCurrent_MenuBar");
            this.btnTestRunCurrent_MenuBar.DropDownControl = this.popTestRunCurrentAndSpecial;
            this.btnTestRunCurrent_MenuBar.Id = 10;
            this.btnTestRunCurrent_MenuBar.ImageIndex = 3;
            this.btnTestRunCurrent_MenuBar.Name = "btnTestRunCurrent_MenuBar";
            this.btnTestRunCurrent_MenuBar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTestRunCurrent_MenuBar_ItemClick);
            // 
            // popTestRunCurrentAndSpecial
            // 
            this.popTestRunCurrentAndSpecial.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTestRunCurrent),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTestRunSpecial)});
            this.popTestRunCurrentAndSpecial.Manager = this.barManager1;
            this.popTestRunCurrentAndSpecial.Name = "popTestRunCurrentAndSpecial";
            // 
            // btnTestRunCurrent
            // 
            resources.ApplyResources(this.btnTestRunCurrent, "btnTestRunCurrent");
            this.btnTestRunCurrent.Id = 8;
            this.btnTestRunCurrent.ImageIndex = 3;
            this.btnTestRunCurrent.Name = "btnTestRunCurrent";
            this.btnTestRunCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTestRunCurrent_ItemClick);
            // 
            // btnTestRunSpecial
            // 
            resources.ApplyResources(this.btnTestRunSpecial, "btnTestRunSpecial");
            this.btnTestRunSpecial.Id = 9;
            this.btnTestRunSpecial.ImageIndex = 4;
            this.btnTestRunSpecial.Name = "btnTestRunSpecial";
            this.btnTestRunSpecial.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTestRunSpecial_ItemClick);
            // 
            // btnAbort
            // 
            resources.ApplyResources(this.btnAbort, "btnAbort");
            this.btnAbort.Id = 4;
            this.btnAbort.ImageIndex = 6;
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbort_ItemClick);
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
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "qso_BatchRun.png");
            this.imageCollection1.Images.SetKeyName(1, "qso_Abort.png");
            this.imageCollection1.Images.SetKeyName(2, "qso_BatchRun_Selected.png");
            this.imageCollection1.Images.SetKeyName(3, "qso_ExecuteOne.PNG");
            this.imageCollection1.Images.SetKeyName(4, "qso_ExecuteSpecial.png");
            this.imageCollection1.Images.SetKeyName(5, "qso_AbortCurrent.png");
            this.imageCollection1.Images.SetKeyName(6, "qso_Stop.png");
            this.imageCollection1.Images.SetKeyName(7, "qso_BatchRun_NonTested.png");
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.SystemTabbedMdi;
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
            // tlwSummary
            // 
            resources.ApplyResources(this.tlwSummary, "tlwSummary");
            this.tlwSummary.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwSummary.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwSummary.Controls.Add(this.ucResultSummary1);
            this.tlwSummary.DockedSize = new System.Drawing.Size(325, 227);
            this.tlwSummary.DockManager = this.dockManager1;
            this.tlwSummary.Key = "tlwSummary";
            this.tlwSummary.Name = "tlwSummary";
            // 
            // ucResultSummary1
            // 
            resources.ApplyResources(this.ucResultSummary1, "ucResultSummary1");
            this.ucResultSummary1.Name = "ucResultSummary1";
            // 
            // tlwChart
            // 
            this.tlwChart.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwChart.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwChart.Controls.Add(this.ucResultChart1);
            resources.ApplyResources(this.tlwChart, "tlwChart");
            this.tlwChart.DockedSize = new System.Drawing.Size(471, 227);
            this.tlwChart.DockManager = this.dockManager1;
            this.tlwChart.Key = "tlwChart";
            this.tlwChart.Name = "tlwChart";
            // 
            // ucResultChart1
            // 
            resources.ApplyResources(this.ucResultChart1, "ucResultChart1");
            this.ucResultChart1.Name = "ucResultChart1";
            // 
            // tlwGrid
            // 
            this.tlwGrid.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwGrid.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwGrid.Controls.Add(this.ucResultGrid1);
            resources.ApplyResources(this.tlwGrid, "tlwGrid");
            this.tlwGrid.DockedSize = new System.Drawing.Size(476, 200);
            this.tlwGrid.DockManager = this.dockManager1;
            this.tlwGrid.Key = "tlwGrid";
            this.tlwGrid.Name = "tlwGrid";
            // 
            // ucResultGrid1
            // 
            resources.ApplyResources(this.ucResultGrid1, "ucResultGrid1");
            this.ucResultGrid1.Name = "ucResultGrid1";
            // 
            // tlwStat
            // 
            this.tlwStat.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwStat.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwStat.Controls.Add(this.ucScenarioStatisticsTreeList1);
            resources.ApplyResources(this.tlwStat, "tlwStat");
            this.tlwStat.DockedSize = new System.Drawing.Size(320, 345);
            this.tlwStat.DockManager = this.dockManager1;
            this.tlwStat.Key = "tlwStat";
            this.tlwStat.Name = "tlwStat";
            // 
            // ucScenarioStatisticsTreeList1
            // 
            this.ucScenarioStatisticsTreeList1.CurrentScenario = null;
            resources.ApplyResources(this.ucScenarioStatisticsTreeList1, "ucScenarioStatisticsTreeList1");
            this.ucScenarioStatisticsTreeList1.Name = "ucScenarioStatisticsTreeList1";
            // 
            // tlwBindVar
            // 
            this.tlwBindVar.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwBindVar.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwBindVar.Controls.Add(this.ucBindVariablesInfo1);
            resources.ApplyResources(this.tlwBindVar, "tlwBindVar");
            this.tlwBindVar.DockedSize = new System.Drawing.Size(320, 345);
            this.tlwBindVar.DockManager = this.dockManager1;
            this.tlwBindVar.Key = "tlwBindVar";
            this.tlwBindVar.Name = "tlwBindVar";
            // 
            // ucBindVariablesInfo1
            // 
            this.ucBindVariablesInfo1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucBindVariablesInfo1.Appearance.BackColor")));
            this.ucBindVariablesInfo1.Appearance.Options.UseBackColor = true;
            this.ucBindVariablesInfo1.CursorText = "";
            resources.ApplyResources(this.ucBindVariablesInfo1, "ucBindVariablesInfo1");
            this.ucBindVariablesInfo1.Name = "ucBindVariablesInfo1";
            // 
            // tlwPlan
            // 
            this.tlwPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwPlan.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwPlan.Controls.Add(this.ucExplainPlan1);
            resources.ApplyResources(this.tlwPlan, "tlwPlan");
            this.tlwPlan.DockedSize = new System.Drawing.Size(320, 345);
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
            this.ucExplainPlan1.OnExecute += new System.EventHandler(this.ucExplainPlan1_OnExecute);
            // 
            // tlwSQLText
            // 
            this.tlwSQLText.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwSQLText.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.tlwSQLText.Controls.Add(this.ucSQLLabTextEditor1);
            resources.ApplyResources(this.tlwSQLText, "tlwSQLText");
            this.tlwSQLText.DockedSize = new System.Drawing.Size(320, 345);
            this.tlwSQLText.DockManager = this.dockManager1;
            this.tlwSQLText.Key = "tlwSQLText";
            this.tlwSQLText.Name = "tlwSQLText";
            // 
            // ucSQLLabTextEditor1
            // 
            resources.ApplyResources(this.ucSQLLabTextEditor1, "ucSQLLabTextEditor1");
            this.ucSQLLabTextEditor1.EditorReadOnly = true;
            this.ucSQLLabTextEditor1.Name = "ucSQLLabTextEditor1";
            this.ucSQLLabTextEditor1.OriginalSQLText = "";
            this.ucSQLLabTextEditor1.SelectedScenarioIndex = -1;
            this.ucSQLLabTextEditor1.SetBaselineOptionsPanelEnable = false;
            this.ucSQLLabTextEditor1.SetBaselineOptionsPanelVisible = false;
            this.ucSQLLabTextEditor1.SetBtnOpenAndClassVisible = false;
            this.ucSQLLabTextEditor1.SetSQLNavigatorVisible = false;
            this.ucSQLLabTextEditor1.SGASQLText = "";
            this.ucSQLLabTextEditor1.ShowGetExplainPlan = false;
            this.ucSQLLabTextEditor1.ShowOnlySQLTextEditor = false;
            this.ucSQLLabTextEditor1.ShowTabHeader = true;
            this.ucSQLLabTextEditor1.OnConnectClick += new Quest.Tuning.Oracle.Queue.ucSQLLabTextEditor.voidvoid(this.ucSQLLabTextEditor1_OnConnectClick);
            // 
            // toolWindowContainer7
            // 
            resources.ApplyResources(this.toolWindowContainer7, "toolWindowContainer7");
            this.toolWindowContainer7.DockManager = this.dockManager1;
            this.toolWindowContainer7.Name = "toolWindowContainer7";
            this.toolWindowContainer7.Controls.Add(this.tlwSQLText);
            this.toolWindowContainer7.Controls.Add(this.tlwPlan);
            this.toolWindowContainer7.Controls.Add(this.tlwBindVar);
            this.toolWindowContainer7.Controls.Add(this.tlwStat);
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwSummary);
            this.toolWindowContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwChart);
            this.toolWindowContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            // 
            // dockContainerContainer1
            // 
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer1);
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer2);
            resources.ApplyResources(this.dockContainerContainer1, "dockContainerContainer1");
            this.dockContainerContainer1.DockManager = this.dockManager1;
            this.dockContainerContainer1.Name = "dockContainerContainer1";
            this.dockContainerContainer1.SelectedToolWindow = null;
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.tlwGrid);
            resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            // 
            // btnTestRunNonTested
            // 
            resources.ApplyResources(this.btnTestRunNonTested, "btnTestRunNonTested");
            this.btnTestRunNonTested.Id = 11;
            this.btnTestRunNonTested.ImageIndex = 7;
            this.btnTestRunNonTested.Name = "btnTestRunNonTested";
            this.btnTestRunNonTested.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTestRunNonTested_ItemClick);
            // 
            // ucCTRResultSummary
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.autoHideContainer3);
            this.Controls.Add(this.autoHideContainer4);
            this.Controls.Add(this.toolWindowContainer7);
            this.Controls.Add(this.toolWindowContainer3);
            this.Controls.Add(this.dockContainerContainer1);
            this.Controls.Add(this.autoHideTabStripPanel2);
            this.Controls.Add(this.autoHideTabStripPanel4);
            this.Controls.Add(this.autoHideTabStripPanel3);
            this.Controls.Add(this.autoHideTabStripPanel1);
            this.Controls.Add(this.autoHideContainer1);
            this.Controls.Add(this.autoHideContainer2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucCTRResultSummary";
            this.Load += new System.EventHandler(this.ucCTRResultSummary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popTestRunAllAndSeelcted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popTestRunCurrentAndSpecial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwSummary.ResumeLayout(false);
            this.tlwSummary.PerformLayout();
            this.tlwChart.ResumeLayout(false);
            this.tlwGrid.ResumeLayout(false);
            this.tlwStat.ResumeLayout(false);
            this.tlwBindVar.ResumeLayout(false);
            this.tlwPlan.ResumeLayout(false);
            this.tlwSQLText.ResumeLayout(false);
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.dockContainerContainer1.ResumeLayout(false);
            this.toolWindowContainer3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
