using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.UIStudio.Dock;
using Quest.Tuning.Common.DevExpressCtrls;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;

namespace Quest.Tuning.Oracle.Queue
{
    partial class ucQueueMidUI
    {
    #region Designer
        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucQueueMidUI));
            ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram1 = new DevExpress.XtraCharts.SimpleDiagram();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PiePointOptions piePointOptions2 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint("Problematic SQL ", new object[] {
            ((object)(0D))}, 0);
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint("Complex SQL", new object[] {
            ((object)(0D))}, 1);
            DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint("Simple SQL", new object[] {
            ((object)(0D))}, 2);
            DevExpress.XtraCharts.SeriesPoint seriesPoint4 = new DevExpress.XtraCharts.SeriesPoint("Invalid SQL", new object[] {
            ((object)(0D))}, 3);
            DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel2 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions3 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView2 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions1 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.PointOptions pointOptions2 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SeriesPoint seriesPoint5 = new DevExpress.XtraCharts.SeriesPoint("Total Elapsed Time");
            DevExpress.XtraCharts.SeriesPoint seriesPoint6 = new DevExpress.XtraCharts.SeriesPoint("Total First Row Elapsed Time");
            DevExpress.XtraCharts.SeriesPoint seriesPoint7 = new DevExpress.XtraCharts.SeriesPoint("Total Cost");
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions3 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.PointOptions pointOptions4 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions5 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.PointOptions pointOptions6 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView3 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            ActiproSoftware.SyntaxEditor.Document document2 = new ActiproSoftware.SyntaxEditor.Document();
            ActiproSoftware.SyntaxEditor.Document document3 = new ActiproSoftware.SyntaxEditor.Document();
            this.spcInfo = new DevExpress.XtraEditors.SplitContainerControl();
            this.ucTextEditorOriSQL1 = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.syeConversionInfo1 = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.grdcolSQLSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_SQLSelected1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolSQLName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLClassification = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSqlStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_OptStatus1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.iglStatus = new System.Windows.Forms.ImageList(this.components);
            this.grdcolSQLImprovement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolJobBestAlternative = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSqlUserAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_UserAction1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.iglActions = new System.Windows.Forms.ImageList(this.components);
            this.grdJobList = new Quest.Tuning.Common.DevExpressGridControl();
            this.dsJobList = new System.Data.DataSet();
            this.tblJobList = new System.Data.DataTable();
            this.colJobID = new System.Data.DataColumn();
            this.colJobSubmittedBy = new System.Data.DataColumn();
            this.colJobStatus = new System.Data.DataColumn();
            this.colJobComment = new System.Data.DataColumn();
            this.colJobProcessing = new System.Data.DataColumn();
            this.colJobParsingSchema = new System.Data.DataColumn();
            this.colJobUserAction = new System.Data.DataColumn();
            this.colJobTotalImprovement = new System.Data.DataColumn();
            this.colJobConnection = new System.Data.DataColumn();
            this.colJobModifiedDate = new System.Data.DataColumn();
            this.colJobSourceLocation = new System.Data.DataColumn();
            this.colJobNameBeforeEdit = new System.Data.DataColumn();
            this.colJobNextUserActions = new System.Data.DataColumn();
            this.colJobProgress = new System.Data.DataColumn();
            this.colJobUserHint = new System.Data.DataColumn();
            this.colJobType = new System.Data.DataColumn();
            this.colObjectOwner = new System.Data.DataColumn();
            this.colObjectName = new System.Data.DataColumn();
            this.colJobQAITID = new System.Data.DataColumn();
            this.colJobErrorMsg = new System.Data.DataColumn();
            this.colJobName = new System.Data.DataColumn();
            this.colJobParsingSchemaExe = new System.Data.DataColumn();
            this.colJobConnectionExe = new System.Data.DataColumn();
            this.colJobConnectionForPA = new System.Data.DataColumn();
            this.colProblematicSQL = new System.Data.DataColumn();
            this.colComplexSQL = new System.Data.DataColumn();
            this.colSimpleSQL = new System.Data.DataColumn();
            this.colInvalidSQL = new System.Data.DataColumn();
            this.colProblematicSQLWithImprovement = new System.Data.DataColumn();
            this.colProblematicSQLWithNoImprovement = new System.Data.DataColumn();
            this.colComplexSQLWithImprovement = new System.Data.DataColumn();
            this.colComplexSQLWithNoImprovement = new System.Data.DataColumn();
            this.colSimpleSQLWithImprovement = new System.Data.DataColumn();
            this.colSimpleSQLWithNoImprovement = new System.Data.DataColumn();
            this.colTotalElaspedTimeOrgSQL = new System.Data.DataColumn();
            this.colTotalElaspedTimeBestAltSQL = new System.Data.DataColumn();
            this.colTotalResponseTimeOrgSQL = new System.Data.DataColumn();
            this.colTotalResponseTimeBestAltSQL = new System.Data.DataColumn();
            this.colTotalCostOrgSQL = new System.Data.DataColumn();
            this.colTotalCostBestAltSQL = new System.Data.DataColumn();
            this.colReturnSQLSupported = new System.Data.DataColumn();
            this.tblParsingSchema = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.tblBestAltCriteria = new System.Data.DataTable();
            this.colBestAltCriteria_Display = new System.Data.DataColumn();
            this.colBestAltCriteria_Value = new System.Data.DataColumn();
            this.dtSQLLock = new System.Data.DataTable();
            this.colSLJobID = new System.Data.DataColumn();
            this.colSLSQLID = new System.Data.DataColumn();
            this.colSLLocked = new System.Data.DataColumn();
            this.grdViewJobList = new Quest.Tuning.Common.DevExpressGridView();
            this.grdcolJobID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolJobType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox_TypeOfJob = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.iglJobType = new System.Windows.Forms.ImageList(this.components);
            this.grdcolObjectOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolObjectName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolJobSubmittedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox_SubmittedBy = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.iglSource = new System.Windows.Forms.ImageList(this.components);
            this.grdcolJobStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolJobParsingSchema = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_Schema1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdcolJobParsingSchemaExe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_ExeSchema1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdcolJobUserAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit_JobUserAction = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.grdcolJobTotalImprovement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolJobConnection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_ConnectionProfile = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdcolJobConnectionExe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolJobDateModified = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolJobUserComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit_JobUserComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.grdcolJobProcessing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolJobName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumProblemSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumSimpleSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumComplexSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumInvalidSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumImproveProblemSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumNoImpProblemSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumImproveComplexSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumNoImpComplexSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumImproveSimpleSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNumNoImpSimpleSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolTotalCostOrgSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolTotalCostBestAltSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolTotalElaspedTimeOrgSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolTotalElaspedTimeBestAltSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolTotalResponseTimeOrgSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolTotalResponseTimeBestAltSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit_Note = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.iglColHeader = new System.Windows.Forms.ImageList(this.components);
            this.dsConnectionProfile = new System.Data.DataSet();
            this.tblConnectionProfile = new System.Data.DataTable();
            this.colLogin = new System.Data.DataColumn();
            this.colHost = new System.Data.DataColumn();
            this.colConnectionAs = new System.Data.DataColumn();
            this.colConnectionString = new System.Data.DataColumn();
            this.colConnectionForDisplay = new System.Data.DataColumn();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.iglToolWindow = new System.Windows.Forms.ImageList(this.components);
            this.tlwJobList = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.pceJobExplanation = new DevExpress.XtraEditors.PopupContainerEdit();
            this.ppcSQLList = new DevExpress.XtraEditors.PopupContainerControl();
            this.rtbMidExplain = new System.Windows.Forms.RichTextBox();
            this.memSQLExplain = new DevExpress.XtraEditors.MemoEdit();
            this.pceSQLList = new DevExpress.XtraEditors.PopupContainerEdit();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.pccJobExplanation = new DevExpress.XtraEditors.PopupContainerControl();
            this.memJobExplain = new DevExpress.XtraEditors.MemoEdit();
            this.barManagerJob = new DevExpress.XtraBars.BarManager(this.components);
            this.barJob = new DevExpress.XtraBars.Bar();
            this.btnScanMenu = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbortAll = new DevExpress.XtraBars.BarButtonItem();
            this.mnJobInputVar_Current = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowSource = new DevExpress.XtraBars.BarButtonItem();
            this.btnReturnJob = new DevExpress.XtraBars.BarButtonItem();
            this.btnSendToUIA = new DevExpress.XtraBars.BarButtonItem();
            this.btnSendToAIM = new DevExpress.XtraBars.BarButtonItem();
            this.btnPauseAndResume = new DevExpress.XtraBars.BarButtonItem();
            this.barProcessing = new DevExpress.XtraBars.Bar();
            this.prbWorking = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.btnDeleteSelected = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbortScanCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_Exe = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ExeAgain = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_GoFirstRow = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_InputBindVar = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_InputBindVarAndExe = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_OptSQL = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_OptSQLAgain = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ScanAgainAndOpt = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ScanAndOpt = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ShowExplanation = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ShowError = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowCaption = new DevExpress.XtraBars.BarCheckItem();
            this.btnNextUserAction_OpenInSQLab = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_MarkAsUserIgnored = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_SendToGlobalIndexing = new DevExpress.XtraBars.BarButtonItem();
            this.btnQueueJobReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnQueueSummaryReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnPauseAndResume_PopUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_PreExe = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_InputBindVarAndPreExe = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_GenerateRepScript = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ChangeExeCriteria = new DevExpress.XtraBars.BarButtonItem();
            this.btnJobReport = new DevExpress.XtraBars.BarButtonItem();
            this.popJobReport = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSaveMenu = new DevExpress.XtraBars.BarSubItem();
            this.btnHTMLDoc = new DevExpress.XtraBars.BarButtonItem();
            this.btnPDFDoc = new DevExpress.XtraBars.BarButtonItem();
            this.btnTXTDoc = new DevExpress.XtraBars.BarButtonItem();
            this.btnXMLDoc = new DevExpress.XtraBars.BarButtonItem();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.popJobList = new DevExpress.XtraBars.PopupMenu(this.components);
            this.timerWorking = new System.Windows.Forms.Timer(this.components);
            this.popUserAction = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dsSchema = new System.Data.DataSet();
            this.tblSchema = new System.Data.DataTable();
            this.SchemaName_Display = new System.Data.DataColumn();
            this.SchemaName_Value = new System.Data.DataColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.hpQueue = new System.Windows.Forms.HelpProvider();
            this.tlwSQLClassification = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.pnlPieChart = new Quest.Tuning.Common.BasePanel();
            this.chartSQLClassification = new Quest.Tuning.Common.DevExpressCtrls.DevExpressChartControl(this.components);
            this.pnlColorClassi = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.colorEditPanelClassi4 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.colorEditPanelClassi3 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.colorEditPanelClassi2 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.colorEditPanelClassi1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.lblColorClassi4 = new DevExpress.XtraEditors.LabelControl();
            this.lblColorClassi3 = new DevExpress.XtraEditors.LabelControl();
            this.lblColorClassi2 = new DevExpress.XtraEditors.LabelControl();
            this.lblColorClassi1 = new DevExpress.XtraEditors.LabelControl();
            this.chartCostCompare = new Quest.Tuning.Common.DevExpressCtrls.DevExpressChartControl(this.components);
            this.tabCtrlSQLClassificationAndConversion = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageSQLClassification = new DevExpress.XtraTab.XtraTabPage();
            this.syeSQLLoc = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.syeSQLClass = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.tabPageConversion = new DevExpress.XtraTab.XtraTabPage();
            this.toolWindowContainer7 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.tlwCostCompare = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.pnlBarChart = new Quest.Tuning.Common.BasePanel();
            this.pnlColorCompare = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.colorEditPanelCompare3 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.colorEditPanelCompare2 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.colorEditPanelCompare1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.lblColorCompare3 = new DevExpress.XtraEditors.LabelControl();
            this.lblColorCompare2 = new DevExpress.XtraEditors.LabelControl();
            this.lblColorCompare1 = new DevExpress.XtraEditors.LabelControl();
            this.toolWindowContainer8 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.dockContainerContainer3 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
            this.timerGoForthAndBack = new System.Windows.Forms.Timer(this.components);
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.toolTip = new DevExpress.Utils.ToolTipController(this.components);
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();

            ((System.ComponentModel.ISupportInitialize)(this.spcInfo)).BeginInit();
            this.spcInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_SQLSelected1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_OptStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_UserAction1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdJobList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsJobList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblJobList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParsingSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBestAltCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSQLLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewJobList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_TypeOfJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_SubmittedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Schema1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_ExeSchema1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit_JobUserAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_ConnectionProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_JobUserComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_Note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConnectionProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblConnectionProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwJobList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pceJobExplanation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppcSQLList)).BeginInit();
            this.ppcSQLList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memSQLExplain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceSQLList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccJobExplanation)).BeginInit();
            this.pccJobExplanation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memJobExplain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popJobReport)).BeginInit();
            this.toolWindowContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popJobList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popUserAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSchema)).BeginInit();
            this.tlwSQLClassification.SuspendLayout();
            this.pnlPieChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSQLClassification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColorClassi)).BeginInit();
            this.pnlColorClassi.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartCostCompare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlSQLClassificationAndConversion)).BeginInit();
            this.tabCtrlSQLClassificationAndConversion.SuspendLayout();
            this.tabPageSQLClassification.SuspendLayout();
            this.tabPageConversion.SuspendLayout();
            this.toolWindowContainer7.SuspendLayout();
            this.tlwCostCompare.SuspendLayout();
            this.pnlBarChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColorCompare)).BeginInit();
            this.pnlColorCompare.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolWindowContainer8.SuspendLayout();
            this.dockContainerContainer3.SuspendLayout();

            this.SuspendLayout();

            resources.ApplyResources((object)this.spcInfo, "spcInfo");
            this.spcInfo.Horizontal = false;
            this.spcInfo.Name = "spcInfo";
            this.spcInfo.Panel1.Controls.Add((this.ucTextEditorOriSQL1));
            resources.ApplyResources((object)this.spcInfo.Panel1, "spcInfo.Panel1");
            this.spcInfo.Panel2.Controls.Add((this.syeConversionInfo1));
            resources.ApplyResources((object)this.spcInfo.Panel2, "spcInfo.Panel2");
            this.hpQueue.SetShowHelp(this.spcInfo, (bool)(resources.GetObject("spcInfo.ShowHelp")));
            this.spcInfo.SplitterPosition = 73;

            this.ucTextEditorOriSQL1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucTextEditorOriSQL1.Appearance.Font")));
            this.ucTextEditorOriSQL1.Appearance.Options.UseFont = true;
            resources.ApplyResources((object)this.ucTextEditorOriSQL1, "ucTextEditorOriSQL1");
            this.ucTextEditorOriSQL1.Modified = false;
            this.ucTextEditorOriSQL1.Name = "ucTextEditorOriSQL1";
            this.ucTextEditorOriSQL1.ReadOnly = true;
            this.hpQueue.SetShowHelp(this.ucTextEditorOriSQL1, (bool)(resources.GetObject("ucTextEditorOriSQL1.ShowHelp")));
            this.ucTextEditorOriSQL1.ShowOpenInSQLInspectorMenuItem = false;
            this.ucTextEditorOriSQL1.ShowOptimizeBatchMenuItem = false;
            this.ucTextEditorOriSQL1.ShowOptimizeGroupMenuItem = false;
            this.ucTextEditorOriSQL1.ShowOptimizeInQueueBtn = false;
            this.ucTextEditorOriSQL1.ShowOptimizeInSQLabBtn = false;
            this.ucTextEditorOriSQL1.ShowSavetoRepositoryBtn = false;
            this.ucTextEditorOriSQL1.ShowToolBar = false;
            this.ucTextEditorOriSQL1.SQLText = "";

            resources.ApplyResources((object)this.syeConversionInfo1, "syeConversionInfo1");
            document1.ReadOnly = true;
            this.syeConversionInfo1.Document = document1;
            this.syeConversionInfo1.IndicatorMarginVisible = false;
            this.syeConversionInfo1.Name = "syeConversionInfo1";
            this.syeConversionInfo1.ScrollBarType = ActiproSoftware.SyntaxEditor.ScrollBarType.None;
            this.hpQueue.SetShowHelp(this.syeConversionInfo1, (bool)(resources.GetObject("syeConversionInfo1.ShowHelp")));
            this.syeConversionInfo1.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.None;
            this.syeConversionInfo1.WordWrap = ActiproSoftware.SyntaxEditor.WordWrapType.WordWrapStyleWordWrap;

            resources.ApplyResources((object)this.grdcolSQLSelected, "grdcolSQLSelected");
            this.grdcolSQLSelected.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemCheckEdit_SQLSelected1;
            this.grdcolSQLSelected.FieldName = "Selected SQL";
            this.grdcolSQLSelected.Name = "grdcolSQLSelected";

            resources.ApplyResources((object)this.repositoryItemCheckEdit_SQLSelected1, "repositoryItemCheckEdit_SQLSelected1");
            this.repositoryItemCheckEdit_SQLSelected1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.repositoryItemCheckEdit_SQLSelected1.Name = "repositoryItemCheckEdit_SQLSelected1";

            resources.ApplyResources((object)this.grdcolSQLName, "grdcolSQLName");
            this.grdcolSQLName.FieldName = "SQL Name";
            this.grdcolSQLName.Name = "grdcolSQLName";
            this.grdcolSQLName.OptionsColumn.AllowEdit = false;
            this.grdcolSQLName.OptionsColumn.ReadOnly = true;

            resources.ApplyResources((object)this.grdcolSQLClassification, "grdcolSQLClassification");
            this.grdcolSQLClassification.FieldName = "SQL Classification";
            this.grdcolSQLClassification.Name = "grdcolSQLClassification";
            this.grdcolSQLClassification.OptionsColumn.AllowEdit = false;
            this.grdcolSQLClassification.OptionsColumn.ReadOnly = true;

            resources.ApplyResources((object)this.grdcolSqlStatus, "grdcolSqlStatus");
            this.grdcolSqlStatus.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemComboBox_OptStatus1;
            this.grdcolSqlStatus.FieldName = "Status";
            this.grdcolSqlStatus.Name = "grdcolSqlStatus";
            this.grdcolSqlStatus.OptionsColumn.AllowEdit = false;
            this.grdcolSqlStatus.OptionsColumn.ReadOnly = true;

            resources.ApplyResources((object)this.repositoryItemComboBox_OptStatus1, "repositoryItemComboBox_OptStatus1");
            this.repositoryItemComboBox_OptStatus1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_OptStatus1.Buttons"))))});
            this.repositoryItemComboBox_OptStatus1.Name = "repositoryItemComboBox_OptStatus1";
            this.repositoryItemComboBox_OptStatus1.SmallImages = this.iglStatus;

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

            resources.ApplyResources((object)this.grdcolSQLImprovement, "grdcolSQLImprovement");
            this.grdcolSQLImprovement.FieldName = "Improvement";
            this.grdcolSQLImprovement.Name = "grdcolSQLImprovement";
            this.grdcolSQLImprovement.OptionsColumn.AllowEdit = false;
            this.grdcolSQLImprovement.OptionsColumn.ReadOnly = true;

            resources.ApplyResources((object)this.grdcolJobBestAlternative, "grdcolJobBestAlternative");
            this.grdcolJobBestAlternative.FieldName = "Best Alternative";
            this.grdcolJobBestAlternative.Name = "grdcolJobBestAlternative";
            this.grdcolJobBestAlternative.OptionsColumn.AllowEdit = false;
            this.grdcolJobBestAlternative.OptionsColumn.ReadOnly = true;

            resources.ApplyResources((object)this.grdcolSqlUserAction, "grdcolSqlUserAction");
            this.grdcolSqlUserAction.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemComboBox_UserAction1;
            this.grdcolSqlUserAction.FieldName = "Action For User";
            this.grdcolSqlUserAction.Name = "grdcolSqlUserAction";
            this.grdcolSqlUserAction.OptionsColumn.AllowEdit = false;
            this.grdcolSqlUserAction.OptionsColumn.ReadOnly = true;

            resources.ApplyResources((object)this.repositoryItemComboBox_UserAction1, "repositoryItemComboBox_UserAction1");
            this.repositoryItemComboBox_UserAction1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_UserAction1.Buttons"))))});
            this.repositoryItemComboBox_UserAction1.Name = "repositoryItemComboBox_UserAction1";
            this.repositoryItemComboBox_UserAction1.SmallImages = this.iglActions;

            this.iglActions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglActions.ImageStream")));
            this.iglActions.TransparentColor = System.Drawing.Color.Transparent;
            this.iglActions.Images.SetKeyName(0, "");
            this.iglActions.Images.SetKeyName(1, "");
            this.iglActions.Images.SetKeyName(2, "");
            this.iglActions.Images.SetKeyName(3, "");
            this.iglActions.Images.SetKeyName(4, "");
            this.iglActions.Images.SetKeyName(5, "");
            this.iglActions.Images.SetKeyName(6, "");
            this.iglActions.Images.SetKeyName(7, "");
            this.iglActions.Images.SetKeyName(8, "");
            this.iglActions.Images.SetKeyName(9, "");
            this.iglActions.Images.SetKeyName(10, "");
            this.iglActions.Images.SetKeyName(11, "");
            this.iglActions.Images.SetKeyName(12, "");
            this.iglActions.Images.SetKeyName(13, "");
            this.iglActions.Images.SetKeyName(14, "");
            this.iglActions.Images.SetKeyName(15, "qso_completed.png");
            this.iglActions.Images.SetKeyName(16, "");
            this.iglActions.Images.SetKeyName(17, "qso_ProcessingMono.gif");
            this.iglActions.Images.SetKeyName(18, "qso_optimizeSelected.png");
            this.iglActions.Images.SetKeyName(19, "qso_optimizeAll.png");
            this.iglActions.Images.SetKeyName(20, "qso_optimizeOne.png");
            this.iglActions.Images.SetKeyName(21, "qso_ExecuteAll.PNG");
            this.iglActions.Images.SetKeyName(22, "qso_ExecuteOne.PNG");
            this.iglActions.Images.SetKeyName(23, "qso_ExecuteSelected.PNG");
            this.iglActions.Images.SetKeyName(24, "qso_optimize.png");
            this.iglActions.Images.SetKeyName(25, "qso_AbortSelecte.png");
            this.iglActions.Images.SetKeyName(26, "qso_print.png");
            this.iglActions.Images.SetKeyName(27, "qso_save.png");
            this.iglActions.Images.SetKeyName(28, "");
            this.iglActions.Images.SetKeyName(29, "");
            this.iglActions.Images.SetKeyName(30, "");
            this.iglActions.Images.SetKeyName(31, "qso_deleteJobSelected.png");
            this.iglActions.Images.SetKeyName(32, "qso_deleteJob.png");
            this.iglActions.Images.SetKeyName(33, "qso_deleteJobAll.png");
            this.iglActions.Images.SetKeyName(34, "qso_deleteJobOne.png");
            this.iglActions.Images.SetKeyName(35, "qso_InputBindVariables.png");
            this.iglActions.Images.SetKeyName(36, "qso_GenerateReplacementScript.png");
            this.iglActions.Images.SetKeyName(37, "qso_ViewSource.png");
            this.iglActions.Images.SetKeyName(38, "qso_ViewDetails.png");
            this.iglActions.Images.SetKeyName(39, "qso_send.png");
            this.iglActions.Images.SetKeyName(40, "qso_sendOne.png");
            this.iglActions.Images.SetKeyName(41, "qso_sendAll.png");
            this.iglActions.Images.SetKeyName(42, "qso_sendSelected.png");
            this.iglActions.Images.SetKeyName(43, "resume.png");
            this.iglActions.Images.SetKeyName(44, "");
            this.iglActions.Images.SetKeyName(45, "qso_Abort.png");
            this.iglActions.Images.SetKeyName(46, "qso_Report16.png");
            this.iglActions.Images.SetKeyName(47, "qso_InputBindVariables_Current.png");
            this.iglActions.Images.SetKeyName(48, "qso_InputBindVariables_Selected.png");
            this.iglActions.Images.SetKeyName(49, "qso_InputBindVariables_All.png");
            this.iglActions.Images.SetKeyName(50, "qso_BMFImportSelected.png");
            this.iglActions.Images.SetKeyName(51, "qso_BMFImport.png");
            this.iglActions.Images.SetKeyName(52, "qso_BMFImportAll.png");
            this.iglActions.Images.SetKeyName(53, "qso_BMFImportOne.png");
            this.iglActions.Images.SetKeyName(54, "qso_SummaryReport.png");
            this.iglActions.Images.SetKeyName(55, "qso_Execute.png");
            this.iglActions.Images.SetKeyName(56, "qso_SaveToAnalyzeImpact.png");

            resources.ApplyResources((object)this.grdJobList, "grdJobList");
            this.grdJobList.DataSource = this.dsJobList;
            gridLevelNode1.RelationName = "Level1";
            this.grdJobList.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdJobList.MainView = this.grdViewJobList;
            this.grdJobList.Name = "grdJobList";
            this.grdJobList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoExEdit_JobUserComment,
            this.repositoryItemLookUpEdit_ConnectionProfile,
            this.repositoryItemCheckEdit_SQLSelected1,
            this.repositoryItemLookUpEdit_Schema1,
            this.repositoryItemComboBox_OptStatus1,
            this.repositoryItemComboBox_UserAction1,
            this.repositoryItemHyperLinkEdit_JobUserAction,
            this.repositoryItemImageComboBox_SubmittedBy,
            this.repositoryItemImageComboBox_TypeOfJob,
            this.repositoryItemPictureEdit_Note,
            this.repositoryItemLookUpEdit_ExeSchema1});

            this.hpQueue.SetShowHelp(this.grdJobList, (bool)(resources.GetObject("grdJobList.ShowHelp")));
            this.grdJobList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewJobList});
            this.grdJobList.DoubleClick += new System.EventHandler(this.grdJobList_DoubleClick);

            this.dsJobList.DataSetName = "NewDataSet";
            this.dsJobList.Tables.AddRange(new System.Data.DataTable[] {
            this.tblJobList,
            this.tblParsingSchema,
            this.tblBestAltCriteria,
            this.dtSQLLock});

            this.tblJobList.Columns.AddRange(new System.Data.DataColumn[] {
            this.colJobID,
            this.colJobSubmittedBy,
            this.colJobStatus,
            this.colJobComment,
            this.colJobProcessing,
            this.colJobParsingSchema,
            this.colJobUserAction,
            this.colJobTotalImprovement,
            this.colJobConnection,
            this.colJobModifiedDate,
            this.colJobSourceLocation,
            this.colJobNameBeforeEdit,
            this.colJobNextUserActions,
            this.colJobProgress,
            this.colJobUserHint,
            this.colJobType,
            this.colObjectOwner,
            this.colObjectName,
            this.colJobQAITID,
            this.colJobErrorMsg,
            this.colJobName,
            this.colJobParsingSchemaExe,
            this.colJobConnectionExe,
            this.colJobConnectionForPA,
            this.colProblematicSQL,
            this.colComplexSQL,
            this.colSimpleSQL,
            this.colInvalidSQL,
            this.colProblematicSQLWithImprovement,
            this.colProblematicSQLWithNoImprovement,
            this.colComplexSQLWithImprovement,
            this.colComplexSQLWithNoImprovement,
            this.colSimpleSQLWithImprovement,
            this.colSimpleSQLWithNoImprovement,
            this.colTotalElaspedTimeOrgSQL,
            this.colTotalElaspedTimeBestAltSQL,
            this.colTotalResponseTimeOrgSQL,
            this.colTotalResponseTimeBestAltSQL,
            this.colTotalCostOrgSQL,
            this.colTotalCostBestAltSQL,
            this.colReturnSQLSupported});
            this.tblJobList.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
            "JobID"}, true)});
            this.tblJobList.PrimaryKey = new System.Data.DataColumn[] {
        this.colJobID};
            this.tblJobList.TableName = "Job List";

            this.colJobID.AllowDBNull = false;
            this.colJobID.ColumnName = "JobID";
            this.colJobID.DefaultValue = "-1";

            this.colJobSubmittedBy.ColumnName = "Submitted By";
            this.colJobSubmittedBy.DataType = typeof(int);
            this.colJobSubmittedBy.DefaultValue = ((object)(-1));

            this.colJobStatus.ColumnName = "Job Status";
            this.colJobStatus.DataType = typeof(int);
            this.colJobStatus.DefaultValue = ((object)(-1));

            this.colJobComment.ColumnName = "User Comments";
            this.colJobComment.DefaultValue = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;

            this.colJobProcessing.Caption = "Job Processing";
            this.colJobProcessing.ColumnName = "Job Processing";
            this.colJobProcessing.DataType = typeof(object);

            this.colJobParsingSchema.ColumnName = "Parsing Schema";
            this.colJobParsingSchema.DefaultValue = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;

            this.colJobUserAction.ColumnName = "Action for User";
            this.colJobUserAction.DataType = typeof(int);
            this.colJobUserAction.DefaultValue = ((object)(-1));

            this.colJobTotalImprovement.Caption = "Times of Improvement";
            this.colJobTotalImprovement.ColumnName = "Total Improvement";
            this.colJobTotalImprovement.DataType = typeof(double);
            this.colJobTotalImprovement.DefaultValue = ((object)(-1D));

            this.colJobConnection.ColumnName = "Connection";
            this.colJobConnection.DefaultValue = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;

            this.colJobModifiedDate.ColumnName = "Date Modified";
            this.colJobModifiedDate.DataType = typeof(System.DateTime);

            this.colJobSourceLocation.ColumnName = "Source Location";
            this.colJobSourceLocation.DefaultValue = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;

            this.colJobNameBeforeEdit.ColumnName = "JobNameBeforeEdit";
            this.colJobNameBeforeEdit.DefaultValue = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;

            this.colJobNextUserActions.ColumnName = "NextUserActions";
            this.colJobNextUserActions.DataType = typeof(object);

            this.colJobProgress.ColumnName = "Progress";
            this.colJobProgress.DataType = typeof(int);
            this.colJobProgress.DefaultValue = ((object)(0));

            this.colJobUserHint.ColumnName = "colUserHint";
            this.colJobUserHint.DataType = typeof(int);
            this.colJobUserHint.DefaultValue = ((object)(-1));

            this.colJobType.Caption = "Type of Job";
            this.colJobType.ColumnName = "colJobType";
            this.colJobType.DataType = typeof(int);
            this.colJobType.DefaultValue = ((object)(-1));

            this.colObjectOwner.Caption = "Path/Owner";
            this.colObjectOwner.ColumnName = "colObjectOwner";
            this.colObjectOwner.DefaultValue = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;

            this.colObjectName.Caption = "Name of File/Object";
            this.colObjectName.ColumnName = "colObjectName";
            this.colObjectName.DefaultValue = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;

            this.colJobQAITID.ColumnName = "colJobQAITID";
            this.colJobQAITID.DefaultValue = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;

            this.colJobErrorMsg.ColumnName = "ErrorMsg";
            this.colJobErrorMsg.DefaultValue = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;

            this.colJobName.AllowDBNull = false;
            this.colJobName.Caption = "Job Name";
            this.colJobName.ColumnName = "JobName";
            this.colJobName.DefaultValue = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;

            this.colJobParsingSchemaExe.ColumnName = "colJobParsingSchemaExe";

            this.colJobConnectionExe.ColumnName = "colJobConnectionExe";

            this.colJobConnectionForPA.ColumnName = "colJobConnectionForPA";

            this.colProblematicSQL.ColumnName = "Problematic SQL";
            this.colProblematicSQL.DataType = typeof(int);
            this.colProblematicSQL.DefaultValue = ((object)(-1));

            this.colComplexSQL.ColumnName = "Complex SQL";
            this.colComplexSQL.DataType = typeof(int);
            this.colComplexSQL.DefaultValue = ((object)(-1));

            this.colSimpleSQL.ColumnName = "Simple SQL";
            this.colSimpleSQL.DataType = typeof(int);
            this.colSimpleSQL.DefaultValue = ((object)(-1));

            this.colInvalidSQL.Caption = "Invalid SQL";
            this.colInvalidSQL.ColumnName = "Invalid SQL";
            this.colInvalidSQL.DataType = typeof(int);
            this.colInvalidSQL.DefaultValue = ((object)(-1));

            this.colProblematicSQLWithImprovement.ColumnName = "Problematic SQL With Improvement";
            this.colProblematicSQLWithImprovement.DataType = typeof(int);
            this.colProblematicSQLWithImprovement.DefaultValue = ((object)(-1));

            this.colProblematicSQLWithNoImprovement.ColumnName = "Problematic SQL With No Improvement";
            this.colProblematicSQLWithNoImprovement.DataType = typeof(int);
            this.colProblematicSQLWithNoImprovement.DefaultValue = ((object)(-1));

            this.colComplexSQLWithImprovement.ColumnName = "Complex SQL With Improvement";
            this.colComplexSQLWithImprovement.DataType = typeof(int);
            this.colComplexSQLWithImprovement.DefaultValue = ((object)(-1));

            this.colComplexSQLWithNoImprovement.ColumnName = "Complex SQL With No Improvement";
            this.colComplexSQLWithNoImprovement.DataType = typeof(int);
            this.colComplexSQLWithNoImprovement.DefaultValue = ((object)(-1));

            this.colSimpleSQLWithImprovement.ColumnName = "Simple SQL With Improvement";
            this.colSimpleSQLWithImprovement.DataType = typeof(int);
            this.colSimpleSQLWithImprovement.DefaultValue = ((object)(-1));

            this.colSimpleSQLWithNoImprovement.ColumnName = "Simple SQL With No Improvement";
            this.colSimpleSQLWithNoImprovement.DataType = typeof(int);
            this.colSimpleSQLWithNoImprovement.DefaultValue = ((object)(-1));

            this.colTotalElaspedTimeOrgSQL.ColumnName = "Total Elasped Time Org SQL";
            this.colTotalElaspedTimeOrgSQL.DataType = typeof(System.TimeSpan);

            this.colTotalElaspedTimeBestAltSQL.ColumnName = "Total Elasped Time Best Alt SQL";
            this.colTotalElaspedTimeBestAltSQL.DataType = typeof(System.TimeSpan);

            this.colTotalResponseTimeOrgSQL.ColumnName = "Total Response Time Org SQL";
            this.colTotalResponseTimeOrgSQL.DataType = typeof(System.TimeSpan);

            this.colTotalResponseTimeBestAltSQL.ColumnName = "Total Response Time Best Alt SQL";
            this.colTotalResponseTimeBestAltSQL.DataType = typeof(System.TimeSpan);

            this.colTotalCostOrgSQL.ColumnName = "Total Cost Org SQL";
            this.colTotalCostOrgSQL.DataType = typeof(double);
            this.colTotalCostOrgSQL.DefaultValue = ((object)(-1D));

            this.colTotalCostBestAltSQL.ColumnName = "Total Cost Best Alt SQL";
            this.colTotalCostBestAltSQL.DataType = typeof(double);
            this.colTotalCostBestAltSQL.DefaultValue = ((object)(-1D));

            this.colReturnSQLSupported.Caption = "Return SQL Supported";
            this.colReturnSQLSupported.ColumnName = "Return SQL Supported";
            this.colReturnSQLSupported.DataType = typeof(bool);
            this.colReturnSQLSupported.DefaultValue = false;

            this.tblParsingSchema.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.tblParsingSchema.TableName = "tblParsingSchema";

            this.dataColumn1.Caption = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            this.dataColumn1.ColumnName = "SchemaName_Display";

            this.dataColumn2.Caption = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            this.dataColumn2.ColumnName = "SchemaName_Value";

            this.tblBestAltCriteria.Columns.AddRange(new System.Data.DataColumn[] {
            this.colBestAltCriteria_Display,
            this.colBestAltCriteria_Value});
            this.tblBestAltCriteria.TableName = "tblBestAltCriteria";

            this.colBestAltCriteria_Display.ColumnName = "colBestAltCriteria_Display";

            this.colBestAltCriteria_Value.ColumnName = "colBestAltCriteria_Value";
            this.colBestAltCriteria_Value.DataType = typeof(short);

            this.dtSQLLock.Columns.AddRange(new System.Data.DataColumn[] {
            this.colSLJobID,
            this.colSLSQLID,
            this.colSLLocked});
            this.dtSQLLock.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
            "colSLJobID",
            "colSLSQLID"}, true)});
            this.dtSQLLock.PrimaryKey = new System.Data.DataColumn[] {
        this.colSLJobID,
        this.colSLSQLID};
            this.dtSQLLock.TableName = "dtSQLLock";

            this.colSLJobID.AllowDBNull = false;
            this.colSLJobID.ColumnName = "colSLJobID";
            this.colSLJobID.DefaultValue = Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;

            this.colSLSQLID.AllowDBNull = false;
            this.colSLSQLID.ColumnName = "colSLSQLID";
            this.colSLSQLID.DataType = typeof(int);
            this.colSLSQLID.DefaultValue = ((object)(-1));

            this.colSLLocked.ColumnName = "colSLLocked";
            this.colSLLocked.DataType = typeof(short);
            this.colSLLocked.DefaultValue = ((short)(-1));

            this.grdViewJobList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolJobID,
            this.grdcolJobType,
            this.grdcolObjectOwner,
            this.grdcolObjectName,
            this.grdcolJobSubmittedBy,
            this.grdcolJobStatus,
            this.grdcolJobParsingSchema,
            this.grdcolJobParsingSchemaExe,
            this.grdcolJobUserAction,
            this.grdcolJobTotalImprovement,
            this.grdcolJobConnection,
            this.grdcolJobConnectionExe,
            this.grdcolJobDateModified,
            this.grdcolJobUserComments,
            this.grdcolJobProcessing,
            this.grdcolJobName,
            this.grdcolNumProblemSQL,
            this.grdcolNumSimpleSQL,
            this.grdcolNumComplexSQL,
            this.grdcolNumInvalidSQL,
            this.grdcolNumImproveProblemSQL,
            this.grdcolNumNoImpProblemSQL,
            this.grdcolNumImproveComplexSQL,
            this.grdcolNumNoImpComplexSQL,
            this.grdcolNumImproveSimpleSQL,
            this.grdcolNumNoImpSimpleSQL,
            this.grdcolTotalCostOrgSQL,
            this.grdcolTotalCostBestAltSQL,
            this.grdcolTotalElaspedTimeOrgSQL,
            this.grdcolTotalElaspedTimeBestAltSQL,
            this.grdcolTotalResponseTimeOrgSQL,
            this.grdcolTotalResponseTimeBestAltSQL,
            this.grdcolNote});
            this.grdViewJobList.CustomizationFormBounds = new System.Drawing.Rectangle(568, 371, 208, 191);
            this.grdViewJobList.GridControl = this.grdJobList;
            this.grdViewJobList.Images = this.iglColHeader;
            this.grdViewJobList.Name = "grdViewJobList";
            this.grdViewJobList.OptionsDetail.ShowDetailTabs = false;
            this.grdViewJobList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewJobList.OptionsSelection.MultiSelect = true;
            this.grdViewJobList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcolJobName, DevExpress.Data.ColumnSortOrder.Ascending)});
            resources.ApplyResources((object)this.grdViewJobList, "grdViewJobList");
            this.grdViewJobList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewJobList_CustomDrawCell);
            this.grdViewJobList.GridMenuItemClick += new DevExpress.XtraGrid.Views.Grid.GridMenuItemClickEventHandler(this.grdViewJobList_GridMenuItemClick);
            this.grdViewJobList.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.grdViewJobList_ShowGridMenu);
            this.grdViewJobList.CustomColumnGroup += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.grdViewJobList_CustomColumnGroup);
            this.grdViewJobList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grdViewJobList_SelectionChanged);
            this.grdViewJobList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdViewJobList_FocusedRowChanged);
            this.grdViewJobList.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.grdViewJobList_CustomUnboundColumnData);
            this.grdViewJobList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdViewJobList_KeyDown);
            this.grdViewJobList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewJobList_MouseDown);
            this.grdViewJobList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewJobList_MouseMove);

            resources.ApplyResources((object)this.grdcolJobID, "grdcolJobID");
            this.grdcolJobID.FieldName = "JobID";
            this.grdcolJobID.Name = "grdcolJobID";
            this.grdcolJobID.OptionsColumn.AllowEdit = false;
            this.grdcolJobID.OptionsColumn.ReadOnly = true;

            resources.ApplyResources((object)this.grdcolJobType, "grdcolJobType");
            this.grdcolJobType.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemImageComboBox_TypeOfJob;
            this.grdcolJobType.FieldName = "colJobType";
            this.grdcolJobType.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobType.Name = "grdcolJobType";
            this.grdcolJobType.OptionsColumn.AllowEdit = false;
            this.grdcolJobType.OptionsColumn.ReadOnly = true;
            this.grdcolJobType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.repositoryItemImageComboBox_TypeOfJob, "repositoryItemImageComboBox_TypeOfJob");
            this.repositoryItemImageComboBox_TypeOfJob.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox_TypeOfJob.Buttons"))))});
            this.repositoryItemImageComboBox_TypeOfJob.Name = "repositoryItemImageComboBox_TypeOfJob";
            this.repositoryItemImageComboBox_TypeOfJob.SmallImages = this.iglJobType;

            this.iglJobType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglJobType.ImageStream")));
            this.iglJobType.TransparentColor = System.Drawing.Color.Transparent;
            this.iglJobType.Images.SetKeyName(0, "qso_scanning-file.png");
            this.iglJobType.Images.SetKeyName(1, "qso_scanning-database.png");
            this.iglJobType.Images.SetKeyName(2, "qso_scanning-inspector.png");
            this.iglJobType.Images.SetKeyName(3, "qso_Buffer.png");
            this.iglJobType.Images.SetKeyName(4, "PALogo.png");

            resources.ApplyResources((object)this.grdcolObjectOwner, "grdcolObjectOwner");
            this.grdcolObjectOwner.FieldName = "colObjectOwner";
            this.grdcolObjectOwner.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolObjectOwner.Name = "grdcolObjectOwner";
            this.grdcolObjectOwner.OptionsColumn.AllowEdit = false;
            this.grdcolObjectOwner.OptionsColumn.ReadOnly = true;
            this.grdcolObjectOwner.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolObjectName, "grdcolObjectName");
            this.grdcolObjectName.FieldName = "colObjectName";
            this.grdcolObjectName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolObjectName.Name = "grdcolObjectName";
            this.grdcolObjectName.OptionsColumn.AllowEdit = false;
            this.grdcolObjectName.OptionsColumn.ReadOnly = true;
            this.grdcolObjectName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolJobSubmittedBy, "grdcolJobSubmittedBy");
            this.grdcolJobSubmittedBy.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemImageComboBox_SubmittedBy;
            this.grdcolJobSubmittedBy.FieldName = "Submitted By";
            this.grdcolJobSubmittedBy.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobSubmittedBy.Name = "grdcolJobSubmittedBy";
            this.grdcolJobSubmittedBy.OptionsColumn.AllowEdit = false;
            this.grdcolJobSubmittedBy.OptionsColumn.ReadOnly = true;
            this.grdcolJobSubmittedBy.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.repositoryItemImageComboBox_SubmittedBy, "repositoryItemImageComboBox_SubmittedBy");
            this.repositoryItemImageComboBox_SubmittedBy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox_SubmittedBy.Buttons"))))});
            this.repositoryItemImageComboBox_SubmittedBy.Name = "repositoryItemImageComboBox_SubmittedBy";
            this.repositoryItemImageComboBox_SubmittedBy.SmallImages = this.iglSource;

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

            resources.ApplyResources((object)this.grdcolJobStatus, "grdcolJobStatus");
            this.grdcolJobStatus.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemComboBox_OptStatus1;
            this.grdcolJobStatus.FieldName = "Job Status";
            this.grdcolJobStatus.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobStatus.Name = "grdcolJobStatus";
            this.grdcolJobStatus.OptionsColumn.AllowEdit = false;
            this.grdcolJobStatus.OptionsColumn.ReadOnly = true;
            this.grdcolJobStatus.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolJobParsingSchema, "grdcolJobParsingSchema");
            this.grdcolJobParsingSchema.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemLookUpEdit_Schema1;
            this.grdcolJobParsingSchema.FieldName = "Parsing Schema";
            this.grdcolJobParsingSchema.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobParsingSchema.Name = "grdcolJobParsingSchema";
            this.grdcolJobParsingSchema.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.repositoryItemLookUpEdit_Schema1, "repositoryItemLookUpEdit_Schema1");
            this.repositoryItemLookUpEdit_Schema1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit_Schema1.Buttons"))), resources.GetString("repositoryItemLookUpEdit_Schema1.Buttons1"), ((int)(resources.GetObject("repositoryItemLookUpEdit_Schema1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_Schema1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_Schema1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_Schema1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemLookUpEdit_Schema1.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemLookUpEdit_Schema1.Buttons7"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt)), serializableAppearanceObject1, resources.GetString("repositoryItemLookUpEdit_Schema1.Buttons8"), resources.GetObject("repositoryItemLookUpEdit_Schema1.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemLookUpEdit_Schema1.Buttons10"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_Schema1.Buttons11"))))});
            this.repositoryItemLookUpEdit_Schema1.Name = "repositoryItemLookUpEdit_Schema1";
            this.repositoryItemLookUpEdit_Schema1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemLookUpEdit_Schema1_QueryPopUp);
            this.repositoryItemLookUpEdit_Schema1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEdit_Schema1_ButtonClick);
            this.repositoryItemLookUpEdit_Schema1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemLookUpEdit_Schema1_EditValueChanging);

            resources.ApplyResources((object)this.grdcolJobParsingSchemaExe, "grdcolJobParsingSchemaExe");
            this.grdcolJobParsingSchemaExe.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemLookUpEdit_ExeSchema1;
            this.grdcolJobParsingSchemaExe.FieldName = "colJobParsingSchemaExe";
            this.grdcolJobParsingSchemaExe.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobParsingSchemaExe.Name = "grdcolJobParsingSchemaExe";
            this.grdcolJobParsingSchemaExe.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.repositoryItemLookUpEdit_ExeSchema1, "repositoryItemLookUpEdit_ExeSchema1");
            this.repositoryItemLookUpEdit_ExeSchema1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema1.Buttons"))), resources.GetString("repositoryItemLookUpEdit_ExeSchema1.Buttons1"), ((int)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema1.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema1.Buttons7"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt)), serializableAppearanceObject2, resources.GetString("repositoryItemLookUpEdit_ExeSchema1.Buttons8"), resources.GetObject("repositoryItemLookUpEdit_ExeSchema1.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema1.Buttons10"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema1.Buttons11"))))});
            this.repositoryItemLookUpEdit_ExeSchema1.Name = "repositoryItemLookUpEdit_ExeSchema1";
            this.repositoryItemLookUpEdit_ExeSchema1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemLookUpEdit_ExeSchema1_QueryPopUp);
            this.repositoryItemLookUpEdit_ExeSchema1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEdit_ExeSchema1_ButtonClick);
            this.repositoryItemLookUpEdit_ExeSchema1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemLookUpEdit_Schema1_EditValueChanging);

            resources.ApplyResources((object)this.grdcolJobUserAction, "grdcolJobUserAction");
            this.grdcolJobUserAction.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemHyperLinkEdit_JobUserAction;
            this.grdcolJobUserAction.FieldName = "Action For User";
            this.grdcolJobUserAction.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobUserAction.Name = "grdcolJobUserAction";
            this.grdcolJobUserAction.OptionsColumn.AllowEdit = false;
            this.grdcolJobUserAction.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolJobUserAction.OptionsColumn.ReadOnly = true;
            this.grdcolJobUserAction.OptionsColumn.ShowInCustomizationForm = false;
            this.grdcolJobUserAction.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.grdcolJobUserAction.UnboundType = DevExpress.Data.UnboundColumnType.Object;

            this.repositoryItemHyperLinkEdit_JobUserAction.Name = "repositoryItemHyperLinkEdit_JobUserAction";

            resources.ApplyResources((object)this.grdcolJobTotalImprovement, "grdcolJobTotalImprovement");
            this.grdcolJobTotalImprovement.DisplayFormat.FormatString = "#.00";
            this.grdcolJobTotalImprovement.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolJobTotalImprovement.FieldName = "Total Improvement";
            this.grdcolJobTotalImprovement.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobTotalImprovement.Name = "grdcolJobTotalImprovement";
            this.grdcolJobTotalImprovement.OptionsColumn.AllowEdit = false;
            this.grdcolJobTotalImprovement.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolJobTotalImprovement.OptionsColumn.ReadOnly = true;
            this.grdcolJobTotalImprovement.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;

            resources.ApplyResources((object)this.grdcolJobConnection, "grdcolJobConnection");
            this.grdcolJobConnection.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemLookUpEdit_ConnectionProfile;
            this.grdcolJobConnection.FieldName = "Connection";
            this.grdcolJobConnection.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobConnection.Name = "grdcolJobConnection";
            this.grdcolJobConnection.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.repositoryItemLookUpEdit_ConnectionProfile, "repositoryItemLookUpEdit_ConnectionProfile");
            this.repositoryItemLookUpEdit_ConnectionProfile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Buttons"))))});
            this.repositoryItemLookUpEdit_ConnectionProfile.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit_ConnectionProfile.Columns"), resources.GetString("repositoryItemLookUpEdit_ConnectionProfile.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns3"))), Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress, ((bool)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns4"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns5")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit_ConnectionProfile.Columns6"), resources.GetString("repositoryItemLookUpEdit_ConnectionProfile.Columns7"), ((int)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns8"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns9"))), Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress, ((bool)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns10"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns11")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit_ConnectionProfile.Columns12"), resources.GetString("repositoryItemLookUpEdit_ConnectionProfile.Columns13"), ((int)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns14"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns15"))), Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress, ((bool)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns16"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit_ConnectionProfile.Columns17"))))});
            this.repositoryItemLookUpEdit_ConnectionProfile.Name = "repositoryItemLookUpEdit_ConnectionProfile";
            this.repositoryItemLookUpEdit_ConnectionProfile.PopupWidth = 200;
            this.repositoryItemLookUpEdit_ConnectionProfile.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemLookUpEdit_ConnectionProfile_EditValueChanging);

            resources.ApplyResources((object)this.grdcolJobConnectionExe, "grdcolJobConnectionExe");
            this.grdcolJobConnectionExe.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemLookUpEdit_ConnectionProfile;
            this.grdcolJobConnectionExe.FieldName = "colJobConnectionExe";
            this.grdcolJobConnectionExe.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobConnectionExe.Name = "grdcolJobConnectionExe";
            this.grdcolJobConnectionExe.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolJobDateModified, "grdcolJobDateModified");
            this.grdcolJobDateModified.FieldName = "Date Modified";
            this.grdcolJobDateModified.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobDateModified.Name = "grdcolJobDateModified";
            this.grdcolJobDateModified.OptionsColumn.AllowEdit = false;
            this.grdcolJobDateModified.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolJobDateModified.OptionsColumn.ReadOnly = true;
            this.grdcolJobDateModified.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolJobUserComments, "grdcolJobUserComments");
            this.grdcolJobUserComments.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemMemoExEdit_JobUserComment;
            this.grdcolJobUserComments.FieldName = "User Comments";
            this.grdcolJobUserComments.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobUserComments.Name = "grdcolJobUserComments";
            this.grdcolJobUserComments.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.repositoryItemMemoExEdit_JobUserComment, "repositoryItemMemoExEdit_JobUserComment");
            this.repositoryItemMemoExEdit_JobUserComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit_JobUserComment.Buttons"))))});
            this.repositoryItemMemoExEdit_JobUserComment.Name = "repositoryItemMemoExEdit_JobUserComment";
            this.repositoryItemMemoExEdit_JobUserComment.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemMemoExEdit_UserComment_EditValueChanging);

            resources.ApplyResources((object)this.grdcolJobProcessing, "grdcolJobProcessing");
            this.grdcolJobProcessing.FieldName = "Job Processing";
            this.grdcolJobProcessing.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobProcessing.Name = "grdcolJobProcessing";
            this.grdcolJobProcessing.OptionsColumn.ShowInCustomizationForm = false;
            this.grdcolJobProcessing.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolJobName, "grdcolJobName");
            this.grdcolJobName.FieldName = "JobName";
            this.grdcolJobName.Name = "grdcolJobName";
            this.grdcolJobName.OptionsColumn.ShowInCustomizationForm = false;
            this.grdcolJobName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolNumProblemSQL, "grdcolNumProblemSQL");
            this.grdcolNumProblemSQL.DisplayFormat.FormatString = "#";
            this.grdcolNumProblemSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolNumProblemSQL.FieldName = "Problematic SQL";
            this.grdcolNumProblemSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumProblemSQL.Name = "grdcolNumProblemSQL";
            this.grdcolNumProblemSQL.OptionsColumn.AllowEdit = false;
            this.grdcolNumProblemSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolNumProblemSQL.OptionsColumn.ReadOnly = true;
            this.grdcolNumProblemSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolNumSimpleSQL, "grdcolNumSimpleSQL");
            this.grdcolNumSimpleSQL.DisplayFormat.FormatString = "#";
            this.grdcolNumSimpleSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolNumSimpleSQL.FieldName = "Simple SQL";
            this.grdcolNumSimpleSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumSimpleSQL.Name = "grdcolNumSimpleSQL";
            this.grdcolNumSimpleSQL.OptionsColumn.AllowEdit = false;
            this.grdcolNumSimpleSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolNumSimpleSQL.OptionsColumn.ReadOnly = true;
            this.grdcolNumSimpleSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolNumComplexSQL, "grdcolNumComplexSQL");
            this.grdcolNumComplexSQL.DisplayFormat.FormatString = "#";
            this.grdcolNumComplexSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolNumComplexSQL.FieldName = "Complex SQL";
            this.grdcolNumComplexSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumComplexSQL.Name = "grdcolNumComplexSQL";
            this.grdcolNumComplexSQL.OptionsColumn.AllowEdit = false;
            this.grdcolNumComplexSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolNumComplexSQL.OptionsColumn.ReadOnly = true;
            this.grdcolNumComplexSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolNumInvalidSQL, "grdcolNumInvalidSQL");
            this.grdcolNumInvalidSQL.DisplayFormat.FormatString = "#";
            this.grdcolNumInvalidSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolNumInvalidSQL.FieldName = "Invalid SQL";
            this.grdcolNumInvalidSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumInvalidSQL.Name = "grdcolNumInvalidSQL";
            this.grdcolNumInvalidSQL.OptionsColumn.AllowEdit = false;
            this.grdcolNumInvalidSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolNumInvalidSQL.OptionsColumn.ReadOnly = true;
            this.grdcolNumInvalidSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolNumImproveProblemSQL, "grdcolNumImproveProblemSQL");
            this.grdcolNumImproveProblemSQL.DisplayFormat.FormatString = "#";
            this.grdcolNumImproveProblemSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolNumImproveProblemSQL.FieldName = "Problematic SQL With Improvement";
            this.grdcolNumImproveProblemSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumImproveProblemSQL.Name = "grdcolNumImproveProblemSQL";
            this.grdcolNumImproveProblemSQL.OptionsColumn.AllowEdit = false;
            this.grdcolNumImproveProblemSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolNumImproveProblemSQL.OptionsColumn.ReadOnly = true;
            this.grdcolNumImproveProblemSQL.OptionsColumn.ShowInCustomizationForm = false;
            this.grdcolNumImproveProblemSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolNumNoImpProblemSQL, "grdcolNumNoImpProblemSQL");
            this.grdcolNumNoImpProblemSQL.DisplayFormat.FormatString = "#";
            this.grdcolNumNoImpProblemSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolNumNoImpProblemSQL.FieldName = "Problematic SQL With No Improvement";
            this.grdcolNumNoImpProblemSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumNoImpProblemSQL.Name = "grdcolNumNoImpProblemSQL";
            this.grdcolNumNoImpProblemSQL.OptionsColumn.AllowEdit = false;
            this.grdcolNumNoImpProblemSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolNumNoImpProblemSQL.OptionsColumn.ReadOnly = true;
            this.grdcolNumNoImpProblemSQL.OptionsColumn.ShowInCustomizationForm = false;
            this.grdcolNumNoImpProblemSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolNumImproveComplexSQL, "grdcolNumImproveComplexSQL");
            this.grdcolNumImproveComplexSQL.DisplayFormat.FormatString = "#";
            this.grdcolNumImproveComplexSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolNumImproveComplexSQL.FieldName = "Complex SQL With Improvement";
            this.grdcolNumImproveComplexSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumImproveComplexSQL.Name = "grdcolNumImproveComplexSQL";
            this.grdcolNumImproveComplexSQL.OptionsColumn.AllowEdit = false;
            this.grdcolNumImproveComplexSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolNumImproveComplexSQL.OptionsColumn.ReadOnly = true;
            this.grdcolNumImproveComplexSQL.OptionsColumn.ShowInCustomizationForm = false;
            this.grdcolNumImproveComplexSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolNumNoImpComplexSQL, "grdcolNumNoImpComplexSQL");
            this.grdcolNumNoImpComplexSQL.DisplayFormat.FormatString = "#";
            this.grdcolNumNoImpComplexSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolNumNoImpComplexSQL.FieldName = "Complex SQL With No Improvement";
            this.grdcolNumNoImpComplexSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumNoImpComplexSQL.Name = "grdcolNumNoImpComplexSQL";
            this.grdcolNumNoImpComplexSQL.OptionsColumn.AllowEdit = false;
            this.grdcolNumNoImpComplexSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolNumNoImpComplexSQL.OptionsColumn.ReadOnly = true;
            this.grdcolNumNoImpComplexSQL.OptionsColumn.ShowInCustomizationForm = false;
            this.grdcolNumNoImpComplexSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolNumImproveSimpleSQL, "grdcolNumImproveSimpleSQL");
            this.grdcolNumImproveSimpleSQL.DisplayFormat.FormatString = "#";
            this.grdcolNumImproveSimpleSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolNumImproveSimpleSQL.FieldName = "Simple SQL With Improvement";
            this.grdcolNumImproveSimpleSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumImproveSimpleSQL.Name = "grdcolNumImproveSimpleSQL";
            this.grdcolNumImproveSimpleSQL.OptionsColumn.AllowEdit = false;
            this.grdcolNumImproveSimpleSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolNumImproveSimpleSQL.OptionsColumn.ReadOnly = true;
            this.grdcolNumImproveSimpleSQL.OptionsColumn.ShowInCustomizationForm = false;
            this.grdcolNumImproveSimpleSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolNumNoImpSimpleSQL, "grdcolNumNoImpSimpleSQL");
            this.grdcolNumNoImpSimpleSQL.DisplayFormat.FormatString = "#";
            this.grdcolNumNoImpSimpleSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolNumNoImpSimpleSQL.FieldName = "Simple SQL With No Improvement";
            this.grdcolNumNoImpSimpleSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolNumNoImpSimpleSQL.Name = "grdcolNumNoImpSimpleSQL";
            this.grdcolNumNoImpSimpleSQL.OptionsColumn.AllowEdit = false;
            this.grdcolNumNoImpSimpleSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolNumNoImpSimpleSQL.OptionsColumn.ReadOnly = true;
            this.grdcolNumNoImpSimpleSQL.OptionsColumn.ShowInCustomizationForm = false;
            this.grdcolNumNoImpSimpleSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolTotalCostOrgSQL, "grdcolTotalCostOrgSQL");
            this.grdcolTotalCostOrgSQL.DisplayFormat.FormatString = "#.00";
            this.grdcolTotalCostOrgSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolTotalCostOrgSQL.FieldName = "Total Cost Org SQL";
            this.grdcolTotalCostOrgSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolTotalCostOrgSQL.Name = "grdcolTotalCostOrgSQL";
            this.grdcolTotalCostOrgSQL.OptionsColumn.AllowEdit = false;
            this.grdcolTotalCostOrgSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolTotalCostOrgSQL.OptionsColumn.ReadOnly = true;
            this.grdcolTotalCostOrgSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolTotalCostBestAltSQL, "grdcolTotalCostBestAltSQL");
            this.grdcolTotalCostBestAltSQL.DisplayFormat.FormatString = "#.00";
            this.grdcolTotalCostBestAltSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdcolTotalCostBestAltSQL.FieldName = "Total Cost Best Alt SQL";
            this.grdcolTotalCostBestAltSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolTotalCostBestAltSQL.Name = "grdcolTotalCostBestAltSQL";
            this.grdcolTotalCostBestAltSQL.OptionsColumn.AllowEdit = false;
            this.grdcolTotalCostBestAltSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolTotalCostBestAltSQL.OptionsColumn.ReadOnly = true;
            this.grdcolTotalCostBestAltSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolTotalElaspedTimeOrgSQL, "grdcolTotalElaspedTimeOrgSQL");
            this.grdcolTotalElaspedTimeOrgSQL.FieldName = "Total Elasped Time Org SQL";
            this.grdcolTotalElaspedTimeOrgSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolTotalElaspedTimeOrgSQL.Name = "grdcolTotalElaspedTimeOrgSQL";
            this.grdcolTotalElaspedTimeOrgSQL.OptionsColumn.AllowEdit = false;
            this.grdcolTotalElaspedTimeOrgSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolTotalElaspedTimeOrgSQL.OptionsColumn.ReadOnly = true;
            this.grdcolTotalElaspedTimeOrgSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolTotalElaspedTimeBestAltSQL, "grdcolTotalElaspedTimeBestAltSQL");
            this.grdcolTotalElaspedTimeBestAltSQL.FieldName = "Total Elasped Time Best Alt SQL";
            this.grdcolTotalElaspedTimeBestAltSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolTotalElaspedTimeBestAltSQL.Name = "grdcolTotalElaspedTimeBestAltSQL";
            this.grdcolTotalElaspedTimeBestAltSQL.OptionsColumn.AllowEdit = false;
            this.grdcolTotalElaspedTimeBestAltSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolTotalElaspedTimeBestAltSQL.OptionsColumn.ReadOnly = true;
            this.grdcolTotalElaspedTimeBestAltSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolTotalResponseTimeOrgSQL, "grdcolTotalResponseTimeOrgSQL");
            this.grdcolTotalResponseTimeOrgSQL.FieldName = "Total Response Time Org SQL";
            this.grdcolTotalResponseTimeOrgSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolTotalResponseTimeOrgSQL.Name = "grdcolTotalResponseTimeOrgSQL";
            this.grdcolTotalResponseTimeOrgSQL.OptionsColumn.AllowEdit = false;
            this.grdcolTotalResponseTimeOrgSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolTotalResponseTimeOrgSQL.OptionsColumn.ReadOnly = true;
            this.grdcolTotalResponseTimeOrgSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolTotalResponseTimeBestAltSQL, "grdcolTotalResponseTimeBestAltSQL");
            this.grdcolTotalResponseTimeBestAltSQL.FieldName = "Total Response Time Best Alt SQL";
            this.grdcolTotalResponseTimeBestAltSQL.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolTotalResponseTimeBestAltSQL.Name = "grdcolTotalResponseTimeBestAltSQL";
            this.grdcolTotalResponseTimeBestAltSQL.OptionsColumn.AllowEdit = false;
            this.grdcolTotalResponseTimeBestAltSQL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolTotalResponseTimeBestAltSQL.OptionsColumn.ReadOnly = true;
            this.grdcolTotalResponseTimeBestAltSQL.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            resources.ApplyResources((object)this.grdcolNote, "grdcolNote");
            this.grdcolNote.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemPictureEdit_Note;
            this.grdcolNote.FieldName = "grdcolNote";
            this.grdcolNote.Name = "grdcolNote";
            this.grdcolNote.OptionsColumn.AllowEdit = false;
            this.grdcolNote.OptionsColumn.AllowSize = false;
            this.grdcolNote.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdcolNote.OptionsColumn.FixedWidth = true;
            this.grdcolNote.OptionsColumn.ReadOnly = true;
            this.grdcolNote.OptionsColumn.ShowCaption = false;
            this.grdcolNote.OptionsFilter.AllowAutoFilter = false;
            this.grdcolNote.OptionsFilter.AllowFilter = false;
            this.grdcolNote.UnboundType = DevExpress.Data.UnboundColumnType.Object;

            this.repositoryItemPictureEdit_Note.Name = "repositoryItemPictureEdit_Note";
            resources.ApplyResources((object)this.repositoryItemPictureEdit_Note, "repositoryItemPictureEdit_Note");

            this.iglColHeader.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglColHeader.ImageStream")));
            this.iglColHeader.TransparentColor = System.Drawing.Color.Transparent;
            this.iglColHeader.Images.SetKeyName(0, "qso_note_grey.png");

            this.dsConnectionProfile.DataSetName = "NewDataSet";
            this.dsConnectionProfile.Tables.AddRange(new System.Data.DataTable[] {
            this.tblConnectionProfile});

            this.tblConnectionProfile.Columns.AddRange(new System.Data.DataColumn[] {
            this.colLogin,
            this.colHost,
            this.colConnectionAs,
            this.colConnectionString,
            this.colConnectionForDisplay});
            this.tblConnectionProfile.TableName = "tblConnectionProfile";

            this.colLogin.ColumnName = "LoginName";
            this.colHost.ColumnName = "Host";
            this.colConnectionAs.ColumnName = "ConnectionAs";
            this.colConnectionString.ColumnName = "ConnectionString";
            this.colConnectionForDisplay.ColumnName = "ConnectionForDisplay";

            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.VS2005;
            this.dockManager1.HostContainerControl = this;
            this.dockManager1.ImageList = this.iglToolWindow;
            this.dockManager1.ToolWindowsCanClose = false;
            this.dockManager1.ToolWindowsCanFloat = false;

            this.iglToolWindow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglToolWindow.ImageStream")));
            this.iglToolWindow.TransparentColor = System.Drawing.Color.Transparent;
            this.iglToolWindow.Images.SetKeyName(0, "qso_JobList.png");
            this.iglToolWindow.Images.SetKeyName(1, "qso_SQLList.png");
            this.iglToolWindow.Images.SetKeyName(2, "qso_ExecutionPlan.png");
            this.iglToolWindow.Images.SetKeyName(3, "qso_SQLEditor.png");
            this.iglToolWindow.Images.SetKeyName(4, "qso_SQLInfo.png");
            this.iglToolWindow.Images.SetKeyName(5, "qso_GroupID.png");
            this.iglToolWindow.Images.SetKeyName(6, "qso_GroupClass.png");
            this.iglToolWindow.Images.SetKeyName(7, "qso_SQLText.png");
            this.iglToolWindow.Images.SetKeyName(8, "qso_BestAltExecutionPlan.png");
            this.iglToolWindow.Images.SetKeyName(9, "qso_BestAltSQLText.png");

            this.tlwJobList.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwJobList.Controls.Add(this.pceJobExplanation);
            this.tlwJobList.Controls.Add(this.pceSQLList);
            this.tlwJobList.Controls.Add(this.ppcSQLList);
            this.tlwJobList.Controls.Add(this.barDockControlLeft);
            this.tlwJobList.Controls.Add(this.barDockControlRight);
            this.tlwJobList.Controls.Add(this.barDockControlBottom);
            this.tlwJobList.Controls.Add(this.barDockControlTop);
            resources.ApplyResources((object)this.tlwJobList, "tlwJobList");
            this.tlwJobList.DockedSize = new System.Drawing.Size(631, 183);
            this.tlwJobList.DockManager = this.dockManager1;
            this.tlwJobList.ImageIndex = 0;
            this.tlwJobList.Key = "tlwJobList";
            this.tlwJobList.Name = "tlwJobList";
            this.hpQueue.SetShowHelp(this.tlwJobList, (bool)(resources.GetObject("tlwJobList.ShowHelp")));

            resources.ApplyResources((object)this.pceJobExplanation, "pceJobExplanation");
            this.pceJobExplanation.Name = "pceJobExplanation";
            this.pceJobExplanation.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pceJobExplanation.Properties.Appearance.BackColor")));
            this.pceJobExplanation.Properties.Appearance.Options.UseBackColor = true;
            this.pceJobExplanation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("pceJobExplanation.Properties.Buttons"))))});
            this.pceJobExplanation.Properties.PopupControl = this.ppcSQLList;
            this.pceJobExplanation.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.pceJobExplanation.Properties.UsePopupControlMinSize = true;
            this.hpQueue.SetShowHelp(this.pceJobExplanation, (bool)(resources.GetObject("pceJobExplanation.ShowHelp")));

            this.ppcSQLList.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ppcSQLList.Appearance.BackColor")));
            this.ppcSQLList.Appearance.Options.UseBackColor = true;
            this.ppcSQLList.Controls.Add(this.rtbMidExplain);
            this.ppcSQLList.Controls.Add(this.memSQLExplain);
            resources.ApplyResources((object)this.ppcSQLList, "ppcSQLList");
            this.ppcSQLList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.ppcSQLList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ppcSQLList.Name = "ppcSQLList";
            this.hpQueue.SetShowHelp(this.ppcSQLList, (bool)(resources.GetObject("ppcSQLList.ShowHelp")));

            this.rtbMidExplain.BackColor = System.Drawing.Color.AliceBlue;
            this.rtbMidExplain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources((object)this.rtbMidExplain, "rtbMidExplain");
            this.rtbMidExplain.Name = "rtbMidExplain";
            this.rtbMidExplain.ReadOnly = true;
            this.hpQueue.SetShowHelp(this.rtbMidExplain, (bool)(resources.GetObject("rtbMidExplain.ShowHelp")));

            resources.ApplyResources((object)this.memSQLExplain, "memSQLExplain");
            this.memSQLExplain.Name = "memSQLExplain";
            this.memSQLExplain.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("memSQLExplain.Properties.Appearance.BackColor")));
            this.memSQLExplain.Properties.Appearance.Options.UseBackColor = true;
            this.memSQLExplain.Properties.ReadOnly = true;
            this.hpQueue.SetShowHelp(this.memSQLExplain, (bool)(resources.GetObject("memSQLExplain.ShowHelp")));
            this.memSQLExplain.UseOptimizedRendering = true;

            resources.ApplyResources((object)this.pceSQLList, "pceSQLList");
            this.pceSQLList.Name = "pceSQLList";
            this.pceSQLList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("pceSQLList.Properties.Buttons"))))});
            this.hpQueue.SetShowHelp(this.pceSQLList, (bool)(resources.GetObject("pceSQLList.ShowHelp")));

            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources((object)this.barDockControlLeft, "barDockControlLeft");
            this.hpQueue.SetShowHelp(this.barDockControlLeft, (bool)(resources.GetObject("barDockControlLeft.ShowHelp")));

            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources((object)this.barDockControlRight, "barDockControlRight");
            this.hpQueue.SetShowHelp(this.barDockControlRight, (bool)(resources.GetObject("barDockControlRight.ShowHelp")));

            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources((object)this.barDockControlBottom, "barDockControlBottom");
            this.hpQueue.SetShowHelp(this.barDockControlBottom, (bool)(resources.GetObject("barDockControlBottom.ShowHelp")));

            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources((object)this.barDockControlTop, "barDockControlTop");
            this.hpQueue.SetShowHelp(this.barDockControlTop, (bool)(resources.GetObject("barDockControlTop.ShowHelp")));

            this.pccJobExplanation.Controls.Add(this.memJobExplain);
            resources.ApplyResources((object)this.pccJobExplanation, "pccJobExplanation");
            this.pccJobExplanation.Name = "pccJobExplanation";
            this.hpQueue.SetShowHelp(this.pccJobExplanation, (bool)(resources.GetObject("pccJobExplanation.ShowHelp")));

            resources.ApplyResources((object)this.memJobExplain, "memJobExplain");
            this.memJobExplain.Name = "memJobExplain";
            this.memJobExplain.Properties.ReadOnly = true;
            this.hpQueue.SetShowHelp(this.memJobExplain, (bool)(resources.GetObject("memJobExplain.ShowHelp")));
            this.memJobExplain.UseOptimizedRendering = true;

            this.barManagerJob.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barJob, this.barProcessing});
            this.barManagerJob.DockControls.Add(this.barDockControlTop);
            this.barManagerJob.DockControls.Add(this.barDockControlBottom);
            this.barManagerJob.DockControls.Add(this.barDockControlLeft);
            this.barManagerJob.DockControls.Add(this.barDockControlRight);
            this.barManagerJob.Form = this.tlwJobList;
            this.barManagerJob.Images = this.iglActions;
            this.barManagerJob.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAbortAll,
            this.btnDeleteSelected,
            this.btnScanMenu,
            this.btnShowSource,
            this.btnReturnJob,
            this.btnAbortScanCurrent,
            this.prbWorking,
            this.btnNextUserAction_Exe,
            this.btnNextUserAction_ExeAgain,
            this.btnNextUserAction_GoFirstRow,
            this.btnNextUserAction_InputBindVar,
            this.btnNextUserAction_InputBindVarAndExe,
            this.btnNextUserAction_OptSQL,
            this.btnNextUserAction_OptSQLAgain,
            this.btnNextUserAction_ScanAgainAndOpt,
            this.btnNextUserAction_ScanAndOpt,
            this.btnNextUserAction_ShowExplanation,
            this.mnJobInputVar_Current,
            this.btnNextUserAction_ShowError,
            this.btnShowCaption,
            this.btnNextUserAction_OpenInSQLab,
            this.btnNextUserAction_MarkAsUserIgnored,
            this.btnNextUserAction_SendToGlobalIndexing,
            this.btnSendToUIA,
            this.btnPauseAndResume,
            this.btnQueueJobReport,
            this.btnQueueSummaryReport,
            this.btnPauseAndResume_PopUp,
            this.btnNextUserAction_PreExe,
            this.btnNextUserAction_InputBindVarAndPreExe,
            this.btnNextUserAction_GenerateRepScript,
            this.btnNextUserAction_ChangeExeCriteria,
            this.btnJobReport,
            this.btnSendToAIM});
            this.barManagerJob.MaxItemId = 120;
            this.barManagerJob.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.barManagerJob.ShowToolbarsContextMenu += new DevExpress.XtraBars.ShowToolbarsContextMenuEventHandler(this.barManagerJob_ShowToolbarsContextMenu);

            this.barJob.BarName = "Job List Toolbar";
            this.barJob.DockCol = 0;
            this.barJob.DockRow = 0;
            this.barJob.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barJob.FloatLocation = new System.Drawing.Point(300, 142);
            this.barJob.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.btnScanMenu, "Optimize Job", true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbortAll),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.mnJobInputVar_Current, "Input Bind Variables", true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowSource),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReturnJob),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSendToUIA, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSendToAIM),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPauseAndResume, true)});
            this.barJob.OptionsBar.DisableClose = true;
            this.barJob.OptionsBar.DrawSizeGrip = true;
            resources.ApplyResources((object)this.barJob, "barJob");

            resources.ApplyResources((object)this.btnScanMenu, "btnScanMenu");
            this.btnScanMenu.Id = 10;
            this.btnScanMenu.ImageIndex = 18;
            this.btnScanMenu.Name = "btnScanMenu";
            this.btnScanMenu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnScanMenu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScanMenu_ItemClick);

            resources.ApplyResources((object)this.btnAbortAll, "btnAbortAll");
            this.btnAbortAll.Id = 5;
            this.btnAbortAll.ImageIndex = 45;
            this.btnAbortAll.Name = "btnAbortAll";
            this.btnAbortAll.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnAbortAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbortAll_ItemClick);

            resources.ApplyResources((object)this.mnJobInputVar_Current, "mnJobInputVar_Current");
            this.mnJobInputVar_Current.Id = 77;
            this.mnJobInputVar_Current.ImageIndex = 47;
            this.mnJobInputVar_Current.Name = "mnJobInputVar_Current";
            this.mnJobInputVar_Current.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.mnJobInputVar_Current.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnJobInputVar_ItemClick);

            resources.ApplyResources((object)this.btnShowSource, "btnShowSource");
            this.btnShowSource.Enabled = false;
            this.btnShowSource.Id = 14;
            this.btnShowSource.ImageIndex = 37;
            this.btnShowSource.Name = "btnShowSource";
            this.btnShowSource.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnShowSource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowSource_ItemClick);

            resources.ApplyResources((object)this.btnReturnJob, "btnReturnJob");
            this.btnReturnJob.Enabled = false;
            this.btnReturnJob.Id = 15;
            this.btnReturnJob.ImageIndex = 36;
            this.btnReturnJob.Name = "btnReturnJob";
            this.btnReturnJob.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnReturnJob.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReturnJob_ItemClick);

            resources.ApplyResources((object)this.btnSendToUIA, "btnSendToUIA");
            this.btnSendToUIA.Id = 100;
            this.btnSendToUIA.ImageIndex = 40;
            this.btnSendToUIA.Name = "btnSendToUIA";
            this.btnSendToUIA.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnSendToUIA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGI_Current_ItemClick);

            resources.ApplyResources((object)this.btnSendToAIM, "btnSendToAIM");
            this.btnSendToAIM.Id = 119;
            this.btnSendToAIM.ImageIndex = 56;
            this.btnSendToAIM.Name = "btnSendToAIM";
            this.btnSendToAIM.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnSendToAIM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSendToAIM_ItemClick);

            resources.ApplyResources((object)this.btnPauseAndResume, "btnPauseAndResume");
            this.btnPauseAndResume.Id = 101;
            this.btnPauseAndResume.Name = "btnPauseAndResume";
            this.btnPauseAndResume.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnPauseAndResume.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPauseAndResume_ItemClick);

            this.barProcessing.BarName = "Progress Bar";
            this.barProcessing.DockCol = 1;
            this.barProcessing.DockRow = 0;
            this.barProcessing.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barProcessing.FloatLocation = new System.Drawing.Point(541, 158);
            this.barProcessing.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.prbWorking)});
            this.barProcessing.Offset = 496;
            this.barProcessing.OptionsBar.AllowQuickCustomization = false;
            this.barProcessing.OptionsBar.DisableClose = true;
            this.barProcessing.OptionsBar.DisableCustomization = true;
            this.barProcessing.OptionsBar.DrawSizeGrip = true;
            this.barProcessing.OptionsBar.Hidden = true;
            resources.ApplyResources((object)this.barProcessing, "barProcessing");

            this.prbWorking.CanOpenEdit = false;
            this.prbWorking.Edit = this.repositoryItemProgressBar1;
            this.prbWorking.Id = 38;
            this.prbWorking.Name = "prbWorking";
            this.prbWorking.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            resources.ApplyResources((object)this.prbWorking, "prbWorking");
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";

            resources.ApplyResources((object)this.btnDeleteSelected, "btnDeleteSelected");
            this.btnDeleteSelected.Id = 9;
            this.btnDeleteSelected.ImageIndex = 32;
            this.btnDeleteSelected.Name = "btnDeleteSelected";
            this.btnDeleteSelected.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnDeleteSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteSelected_ItemClick);

            resources.ApplyResources((object)this.btnAbortScanCurrent, "btnAbortScanCurrent");
            this.btnAbortScanCurrent.Id = 17;
            this.btnAbortScanCurrent.ImageIndex = 25;
            this.btnAbortScanCurrent.Name = "btnAbortScanCurrent";
            this.btnAbortScanCurrent.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnAbortScanCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbortScanCurrent_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_Exe, "btnNextUserAction_Exe");
            this.btnNextUserAction_Exe.Id = 39;
            this.btnNextUserAction_Exe.Name = "btnNextUserAction_Exe";
            this.btnNextUserAction_Exe.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_Exe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_Exe_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_ExeAgain, "btnNextUserAction_ExeAgain");
            this.btnNextUserAction_ExeAgain.Id = 40;
            this.btnNextUserAction_ExeAgain.Name = "btnNextUserAction_ExeAgain";
            this.btnNextUserAction_ExeAgain.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_ExeAgain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_ExeAgain_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_GoFirstRow, "btnNextUserAction_GoFirstRow");
            this.btnNextUserAction_GoFirstRow.Id = 41;
            this.btnNextUserAction_GoFirstRow.Name = "btnNextUserAction_GoFirstRow";
            this.btnNextUserAction_GoFirstRow.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_GoFirstRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_GoFirstRow_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_InputBindVar, "btnNextUserAction_InputBindVar");
            this.btnNextUserAction_InputBindVar.Id = 42;
            this.btnNextUserAction_InputBindVar.Name = "btnNextUserAction_InputBindVar";
            this.btnNextUserAction_InputBindVar.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;

            resources.ApplyResources((object)this.btnNextUserAction_InputBindVarAndExe, "btnNextUserAction_InputBindVarAndExe");
            this.btnNextUserAction_InputBindVarAndExe.Id = 43;
            this.btnNextUserAction_InputBindVarAndExe.Name = "btnNextUserAction_InputBindVarAndExe";
            this.btnNextUserAction_InputBindVarAndExe.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;

            resources.ApplyResources((object)this.btnNextUserAction_OptSQL, "btnNextUserAction_OptSQL");
            this.btnNextUserAction_OptSQL.Id = 45;
            this.btnNextUserAction_OptSQL.Name = "btnNextUserAction_OptSQL";
            this.btnNextUserAction_OptSQL.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_OptSQL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_OptSQL_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_OptSQLAgain, "btnNextUserAction_OptSQLAgain");
            this.btnNextUserAction_OptSQLAgain.Id = 47;
            this.btnNextUserAction_OptSQLAgain.Name = "btnNextUserAction_OptSQLAgain";
            this.btnNextUserAction_OptSQLAgain.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_OptSQLAgain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_OptSQLAgain_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_ScanAgainAndOpt, "btnNextUserAction_ScanAgainAndOpt");
            this.btnNextUserAction_ScanAgainAndOpt.Id = 48;
            this.btnNextUserAction_ScanAgainAndOpt.Name = "btnNextUserAction_ScanAgainAndOpt";
            this.btnNextUserAction_ScanAgainAndOpt.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_ScanAgainAndOpt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_ScanAgainAndOpt_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_ScanAndOpt, "btnNextUserAction_ScanAndOpt");
            this.btnNextUserAction_ScanAndOpt.Id = 49;
            this.btnNextUserAction_ScanAndOpt.Name = "btnNextUserAction_ScanAndOpt";
            this.btnNextUserAction_ScanAndOpt.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_ScanAndOpt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_ScanAndOpt_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_ShowExplanation, "btnNextUserAction_ShowExplanation");
            this.btnNextUserAction_ShowExplanation.Id = 57;
            this.btnNextUserAction_ShowExplanation.Name = "btnNextUserAction_ShowExplanation";
            this.btnNextUserAction_ShowExplanation.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_ShowExplanation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_ShowExplanation_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_ShowError, "btnNextUserAction_ShowError");
            this.btnNextUserAction_ShowError.Id = 82;
            this.btnNextUserAction_ShowError.Name = "btnNextUserAction_ShowError";
            this.btnNextUserAction_ShowError.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_ShowError.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_ShowError_ItemClick);

            resources.ApplyResources((object)this.btnShowCaption, "btnShowCaption");
            this.btnShowCaption.Id = 88;
            this.btnShowCaption.Name = "btnShowCaption";
            this.btnShowCaption.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnShowCaption.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowCaption_CheckedChanged);

            resources.ApplyResources((object)this.btnNextUserAction_OpenInSQLab, "btnNextUserAction_OpenInSQLab");
            this.btnNextUserAction_OpenInSQLab.Id = 89;
            this.btnNextUserAction_OpenInSQLab.Name = "btnNextUserAction_OpenInSQLab";
            this.btnNextUserAction_OpenInSQLab.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;

            resources.ApplyResources((object)this.btnNextUserAction_MarkAsUserIgnored, "btnNextUserAction_MarkAsUserIgnored");
            this.btnNextUserAction_MarkAsUserIgnored.Id = 90;
            this.btnNextUserAction_MarkAsUserIgnored.Name = "btnNextUserAction_MarkAsUserIgnored";
            this.btnNextUserAction_MarkAsUserIgnored.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;

            resources.ApplyResources((object)this.btnNextUserAction_SendToGlobalIndexing, "btnNextUserAction_SendToGlobalIndexing");
            this.btnNextUserAction_SendToGlobalIndexing.Id = 96;
            this.btnNextUserAction_SendToGlobalIndexing.Name = "btnNextUserAction_SendToGlobalIndexing";
            this.btnNextUserAction_SendToGlobalIndexing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_SendToGlobalIndexing_ItemClick);

            resources.ApplyResources((object)this.btnQueueJobReport, "btnQueueJobReport");
            this.btnQueueJobReport.Id = 103;
            this.btnQueueJobReport.ImageIndex = 46;
            this.btnQueueJobReport.Name = "btnQueueJobReport";
            this.btnQueueJobReport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnQueueJobReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnQueueJobReport_ItemClick);

            resources.ApplyResources((object)this.btnQueueSummaryReport, "btnQueueSummaryReport");
            this.btnQueueSummaryReport.Id = 110;
            this.btnQueueSummaryReport.ImageIndex = 54;
            this.btnQueueSummaryReport.Name = "btnQueueSummaryReport";
            this.btnQueueSummaryReport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnQueueSummaryReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnQueueSummaryReport_ItemClick);

            resources.ApplyResources((object)this.btnPauseAndResume_PopUp, "btnPauseAndResume_PopUp");
            this.btnPauseAndResume_PopUp.Id = 107;
            this.btnPauseAndResume_PopUp.Name = "btnPauseAndResume_PopUp";
            this.btnPauseAndResume_PopUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPauseAndResume_PopUp_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_PreExe, "btnNextUserAction_PreExe");
            this.btnNextUserAction_PreExe.Id = 108;
            this.btnNextUserAction_PreExe.Name = "btnNextUserAction_PreExe";
            this.btnNextUserAction_PreExe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_PreExe_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_InputBindVarAndPreExe, "btnNextUserAction_InputBindVarAndPreExe");
            this.btnNextUserAction_InputBindVarAndPreExe.Id = 109;
            this.btnNextUserAction_InputBindVarAndPreExe.Name = "btnNextUserAction_InputBindVarAndPreExe";

            resources.ApplyResources((object)this.btnNextUserAction_GenerateRepScript, "btnNextUserAction_GenerateRepScript");
            this.btnNextUserAction_GenerateRepScript.Id = 116;
            this.btnNextUserAction_GenerateRepScript.Name = "btnNextUserAction_GenerateRepScript";
            this.btnNextUserAction_GenerateRepScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_GenerateRepScript_ItemClick);

            resources.ApplyResources((object)this.btnNextUserAction_ChangeExeCriteria, "btnNextUserAction_ChangeExeCriteria");
            this.btnNextUserAction_ChangeExeCriteria.Id = 117;
            this.btnNextUserAction_ChangeExeCriteria.Name = "btnNextUserAction_ChangeExeCriteria";
            this.btnNextUserAction_ChangeExeCriteria.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_ChangeExeCriteria_ItemClick);

            this.btnJobReport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources((object)this.btnJobReport, "btnJobReport");
            this.btnJobReport.DropDownControl = this.popJobReport;
            this.btnJobReport.Id = 118;
            this.btnJobReport.ImageIndex = 46;
            this.btnJobReport.Name = "btnJobReport";
            this.btnJobReport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnJobReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnQueueJobReport_ItemClick);

            this.popJobReport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnQueueJobReport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnQueueSummaryReport)});
            this.popJobReport.Manager = this.barManagerJob;
            this.popJobReport.Name = "popJobReport";

            resources.ApplyResources((object)this.btnSaveMenu, "btnSaveMenu");
            this.btnSaveMenu.Id = 82;
            this.btnSaveMenu.ImageIndex = 27;
            this.btnSaveMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHTMLDoc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPDFDoc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTXTDoc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnXMLDoc)});
            this.btnSaveMenu.Name = "btnSaveMenu";

            resources.ApplyResources((object)this.btnHTMLDoc, "btnHTMLDoc");
            this.btnHTMLDoc.Id = 83;
            this.btnHTMLDoc.Name = "btnHTMLDoc";

            resources.ApplyResources((object)this.btnPDFDoc, "btnPDFDoc");
            this.btnPDFDoc.Id = 84;
            this.btnPDFDoc.Name = "btnPDFDoc";

            resources.ApplyResources((object)this.btnTXTDoc, "btnTXTDoc");
            this.btnTXTDoc.Id = 85;
            this.btnTXTDoc.Name = "btnTXTDoc";

            resources.ApplyResources((object)this.btnXMLDoc, "btnXMLDoc");
            this.btnXMLDoc.Id = 86;
            this.btnXMLDoc.Name = "btnXMLDoc";

            this.toolWindowContainer3.Controls.Add(this.tlwJobList);
            resources.ApplyResources((object)this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            this.hpQueue.SetShowHelp(this.toolWindowContainer3, (bool)(resources.GetObject("toolWindowContainer3.ShowHelp")));

            this.popJobList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnScanMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbortAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbortScanCurrent),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnJobInputVar_Current, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowSource),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReturnJob),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSendToUIA, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSendToAIM),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPauseAndResume_PopUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnQueueJobReport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnQueueSummaryReport)});
            this.popJobList.Manager = this.barManagerJob;
            this.popJobList.Name = "popJobList";

            this.timerWorking.Tick += new System.EventHandler(this.timerWorking_Tick);

            this.popUserAction.Manager = this.barManagerJob;
            this.popUserAction.Name = "popUserAction";

            this.dsSchema.DataSetName = "AddJobDataSet";
            this.dsSchema.Tables.AddRange(new System.Data.DataTable[] {
            this.tblSchema});

            this.tblSchema.Columns.AddRange(new System.Data.DataColumn[] {
            this.SchemaName_Display,
            this.SchemaName_Value});
            this.tblSchema.TableName = "tblSchema";

            this.SchemaName_Display.ColumnName = "SchemaName_Display";
            this.SchemaName_Value.ColumnName = "SchemaName_Value";

            this.timer1.Interval = 3000;

            this.tlwSQLClassification.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLClassification.Controls.Add(this.pnlPieChart);
            resources.ApplyResources((object)this.tlwSQLClassification, "tlwSQLClassification");
            this.tlwSQLClassification.DockedSize = new System.Drawing.Size(296, 187);
            this.tlwSQLClassification.DockManager = this.dockManager1;
            this.tlwSQLClassification.Key = "tlwSQLClasssification";
            this.tlwSQLClassification.Name = "tlwSQLClassification";
            this.hpQueue.SetShowHelp(this.tlwSQLClassification, (bool)(resources.GetObject("tlwSQLClassification.ShowHelp")));

            resources.ApplyResources((object)this.pnlPieChart, "pnlPieChart");
            this.pnlPieChart.BackColor = System.Drawing.Color.Transparent;
            this.pnlPieChart.Controls.Add(this.chartSQLClassification);
            this.pnlPieChart.Controls.Add(this.pnlColorClassi);
            this.pnlPieChart.Name = "pnlPieChart";
            this.hpQueue.SetShowHelp(this.pnlPieChart, (bool)(resources.GetObject("pnlPieChart.ShowHelp")));

            this.chartSQLClassification.ColorForNoData = null;
            this.chartSQLClassification.Cursor = System.Windows.Forms.Cursors.Default;
            simpleDiagram1.EqualPieSize = false;
            this.chartSQLClassification.Diagram = simpleDiagram1;
            resources.ApplyResources((object)this.chartSQLClassification, "chartSQLClassification");
            stringFormat3.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.chartSQLClassification.DrawFormat = stringFormat3;
            this.chartSQLClassification.DrawStringX = 138;
            this.chartSQLClassification.DrawStringY = 113;
            this.chartSQLClassification.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chartSQLClassification.Legend.AlignmentHorizontal")));
            this.chartSQLClassification.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chartSQLClassification.Legend.AlignmentVertical")));
            this.chartSQLClassification.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartSQLClassification.Legend.EquallySpacedItems = false;
            this.chartSQLClassification.Legend.Visible = false;
            this.chartSQLClassification.Name = "chartSQLClassification";
            this.chartSQLClassification.OriginalColor = "Palette 1";
            this.chartSQLClassification.PaletteName = "Palette 1";
            this.chartSQLClassification.PaletteRepository.Add("Palette 1", new DevExpress.XtraCharts.Palette("Palette 1", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(179))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(179)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(177)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(177)))), ((int)(((byte)(255))))))}));
            pieSeriesLabel1.Border.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            pieSeriesLabel1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            piePointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.General;
            pieSeriesLabel1.PointOptions = piePointOptions1;
            pieSeriesLabel1.Position = DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            series1.Label = pieSeriesLabel1;
            piePointOptions2.PointView = DevExpress.XtraCharts.PointView.Values;
            piePointOptions2.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            series1.LegendPointOptions = piePointOptions2;
            resources.ApplyResources(series1, "series1");
            series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1,
            seriesPoint2,
            seriesPoint3,
            seriesPoint4});
            series1.SynchronizePointOptions = false;
            pieSeriesView1.RuntimeExploding = false;
            series1.View = pieSeriesView1;
            this.chartSQLClassification.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            piePointOptions3.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.General;
            pieSeriesLabel2.PointOptions = piePointOptions3;
            this.chartSQLClassification.SeriesTemplate.Label = pieSeriesLabel2;
            pieSeriesView2.RuntimeExploding = false;
            this.chartSQLClassification.SeriesTemplate.View = pieSeriesView2;
            this.chartSQLClassification.SerNameForNoData = null;
            this.hpQueue.SetShowHelp(this.chartSQLClassification, (bool)(resources.GetObject("chartSQLClassification.ShowHelp")));
            resources.ApplyResources(chartTitle1, "chartTitle1");
            this.chartSQLClassification.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            this.chartSQLClassification.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chartSQLClassification_CustomDrawSeriesPoint);
            this.chartSQLClassification.Paint += new System.Windows.Forms.PaintEventHandler(this.chartSQLClassification_Paint);

            this.pnlColorClassi.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlColorClassi.Appearance.BackColor")));
            this.pnlColorClassi.Appearance.Options.UseBackColor = true;
            resources.ApplyResources((object)this.pnlColorClassi, "pnlColorClassi");
            this.pnlColorClassi.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlColorClassi.Controls.Add(this.tableLayoutPanel3);
            this.pnlColorClassi.Name = "pnlColorClassi";

            resources.ApplyResources((object)this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.Controls.Add(this.colorEditPanelClassi4, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.colorEditPanelClassi3, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.colorEditPanelClassi2, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.colorEditPanelClassi1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblColorClassi4, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblColorClassi3, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblColorClassi2, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblColorClassi1, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.hpQueue.SetShowHelp(this.tableLayoutPanel3, (bool)(resources.GetObject("tableLayoutPanel3.ShowHelp")));

            resources.ApplyResources((object)this.colorEditPanelClassi4, "colorEditPanelClassi4");
            this.colorEditPanelClassi4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanelClassi4.Appearance.BackColor")));
            this.colorEditPanelClassi4.Appearance.Options.UseBackColor = true;
            this.colorEditPanelClassi4.Color = System.Drawing.Color.Silver;
            this.colorEditPanelClassi4.Name = "colorEditPanelClassi4";
            this.hpQueue.SetShowHelp(this.colorEditPanelClassi4, (bool)(resources.GetObject("colorEditPanelClassi4.ShowHelp")));

            resources.ApplyResources((object)this.colorEditPanelClassi3, "colorEditPanelClassi3");
            this.colorEditPanelClassi3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanelClassi3.Appearance.BackColor")));
            this.colorEditPanelClassi3.Appearance.Options.UseBackColor = true;
            this.colorEditPanelClassi3.Color = System.Drawing.Color.Silver;
            this.colorEditPanelClassi3.Name = "colorEditPanelClassi3";
            this.hpQueue.SetShowHelp(this.colorEditPanelClassi3, (bool)(resources.GetObject("colorEditPanelClassi3.ShowHelp")));

            resources.ApplyResources((object)this.colorEditPanelClassi2, "colorEditPanelClassi2");
            this.colorEditPanelClassi2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanelClassi2.Appearance.BackColor")));
            this.colorEditPanelClassi2.Appearance.Options.UseBackColor = true;
            this.colorEditPanelClassi2.Color = System.Drawing.Color.Silver;
            this.colorEditPanelClassi2.Name = "colorEditPanelClassi2";
            this.hpQueue.SetShowHelp(this.colorEditPanelClassi2, (bool)(resources.GetObject("colorEditPanelClassi2.ShowHelp")));

            resources.ApplyResources((object)this.colorEditPanelClassi1, "colorEditPanelClassi1");
            this.colorEditPanelClassi1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanelClassi1.Appearance.BackColor")));
            this.colorEditPanelClassi1.Appearance.Options.UseBackColor = true;
            this.colorEditPanelClassi1.Color = System.Drawing.Color.Silver;
            this.colorEditPanelClassi1.Name = "colorEditPanelClassi1";
            this.hpQueue.SetShowHelp(this.colorEditPanelClassi1, (bool)(resources.GetObject("colorEditPanelClassi1.ShowHelp")));

            resources.ApplyResources((object)this.lblColorClassi4, "lblColorClassi4");
            this.lblColorClassi4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblColorClassi4.Appearance.BackColor")));
            this.lblColorClassi4.Name = "lblColorClassi4";
            this.hpQueue.SetShowHelp(this.lblColorClassi4, (bool)(resources.GetObject("lblColorClassi4.ShowHelp")));

            resources.ApplyResources((object)this.lblColorClassi3, "lblColorClassi3");
            this.lblColorClassi3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblColorClassi3.Appearance.BackColor")));
            this.lblColorClassi3.Name = "lblColorClassi3";
            this.hpQueue.SetShowHelp(this.lblColorClassi3, (bool)(resources.GetObject("lblColorClassi3.ShowHelp")));

            resources.ApplyResources((object)this.lblColorClassi2, "lblColorClassi2");
            this.lblColorClassi2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblColorClassi2.Appearance.BackColor")));
            this.lblColorClassi2.Name = "lblColorClassi2";
            this.hpQueue.SetShowHelp(this.lblColorClassi2, (bool)(resources.GetObject("lblColorClassi2.ShowHelp")));

            resources.ApplyResources((object)this.lblColorClassi1, "lblColorClassi1");
            this.lblColorClassi1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblColorClassi1.Appearance.BackColor")));
            this.lblColorClassi1.Name = "lblColorClassi1";
            this.hpQueue.SetShowHelp(this.lblColorClassi1, (bool)(resources.GetObject("lblColorClassi1.ShowHelp")));

            this.chartCostCompare.AppearanceNameSerializable = "Nature Colors";
            this.chartCostCompare.ColorForNoData = null;
            this.chartCostCompare.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            this.chartCostCompare.Cursor = System.Windows.Forms.Cursors.Default;
            xyDiagram1.AxisX.Label.Angle = ((int)(resources.GetObject("resource.Angle")));
            xyDiagram1.AxisX.Label.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.Label.ResolveOverlappingOptions.AllowRotate = ((bool)(resources.GetObject("resource.AllowRotate")));
            xyDiagram1.AxisX.Label.ResolveOverlappingOptions.AllowStagger = ((bool)(resources.GetObject("resource.AllowStagger")));
            xyDiagram1.AxisX.Tickmarks.Visible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisX.WholeRange.AutoSideMargins = true;
            xyDiagram1.AxisY.DateTimeScaleOptions.AutoGrid = false;
            xyDiagram1.AxisY.DateTimeScaleOptions.GridSpacing = 10D;
            xyDiagram1.AxisY.Label.EndText = resources.GetString("resource.EndText");
            xyDiagram1.AxisY.Label.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            xyDiagram1.AxisY.Label.NumericOptions.Precision = 0;
            xyDiagram1.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram1.AxisY.NumericScaleOptions.GridSpacing = 10D;
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram1.AxisY.Title.Antialiasing = false;
            xyDiagram1.AxisY.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            xyDiagram1.AxisY.Title.Text = resources.GetString("resource.Text");
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisualRange.Auto = false;
            xyDiagram1.AxisY.VisualRange.AutoSideMargins = false;
            xyDiagram1.AxisY.VisualRange.MaxValueSerializable = "100";
            xyDiagram1.AxisY.VisualRange.MinValueSerializable = "0";
            xyDiagram1.AxisY.VisualRange.SideMarginsValue = 0D;
            xyDiagram1.AxisY.WholeRange.Auto = false;
            xyDiagram1.AxisY.WholeRange.AutoSideMargins = true;
            xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "100";
            xyDiagram1.AxisY.WholeRange.MinValueSerializable = "0";
            this.chartCostCompare.Diagram = xyDiagram1;
            resources.ApplyResources((object)this.chartCostCompare, "chartCostCompare");
            stringFormat4.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            this.chartCostCompare.DrawFormat = stringFormat4;
            this.chartCostCompare.DrawStringX = 156;
            this.chartCostCompare.DrawStringY = 113;
            this.chartCostCompare.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chartCostCompare.Legend.AlignmentHorizontal")));
            this.chartCostCompare.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chartCostCompare.Legend.AlignmentVertical")));
            this.chartCostCompare.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartCostCompare.Legend.EquallySpacedItems = false;
            this.chartCostCompare.Legend.Visible = false;
            this.chartCostCompare.Name = "chartCostCompare";
            this.chartCostCompare.OriginalColor = "Palette 1";
            this.chartCostCompare.PaletteName = "Palette 1";
            this.chartCostCompare.PaletteRepository.Add("Palette 1", new DevExpress.XtraCharts.Palette("Palette 1", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(255)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164))))), System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164))))))}));
            sideBySideBarSeriesLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            sideBySideBarSeriesLabel1.Border.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            sideBySideBarSeriesLabel1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            pointOptions1.Pattern = "{V}%";
            pointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            sideBySideBarSeriesLabel1.PointOptions = pointOptions1;
            sideBySideBarSeriesLabel1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            series2.Label = sideBySideBarSeriesLabel1;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            pointOptions2.PointView = DevExpress.XtraCharts.PointView.Values;
            pointOptions2.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            series2.LegendPointOptions = pointOptions2;
            resources.ApplyResources(series2, "series2");
            series2.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint5,
            seriesPoint6,
            seriesPoint7});
            series2.SynchronizePointOptions = false;
            sideBySideBarSeriesView1.BarWidth = 0.65D;
            series2.View = sideBySideBarSeriesView1;
            sideBySideBarSeriesLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            sideBySideBarSeriesLabel2.Border.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            sideBySideBarSeriesLabel2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            pointOptions3.Pattern = "{V}%";
            pointOptions3.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            sideBySideBarSeriesLabel2.PointOptions = pointOptions3;
            sideBySideBarSeriesLabel2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            series3.Label = sideBySideBarSeriesLabel2;
            series3.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            pointOptions4.PointView = DevExpress.XtraCharts.PointView.Values;
            pointOptions4.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            series3.LegendPointOptions = pointOptions4;
            resources.ApplyResources(series3, "series3");
            series3.SynchronizePointOptions = false;
            sideBySideBarSeriesView2.BarWidth = 0.65D;
            series3.View = sideBySideBarSeriesView2;
            sideBySideBarSeriesLabel3.Border.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            sideBySideBarSeriesLabel3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            pointOptions5.Pattern = "{V}%";
            pointOptions5.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            sideBySideBarSeriesLabel3.PointOptions = pointOptions5;
            sideBySideBarSeriesLabel3.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            series4.Label = sideBySideBarSeriesLabel3;
            series4.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            pointOptions6.PointView = DevExpress.XtraCharts.PointView.Values;
            pointOptions6.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            series4.LegendPointOptions = pointOptions6;
            resources.ApplyResources(series4, "series4");
            series4.SynchronizePointOptions = false;
            sideBySideBarSeriesView3.BarWidth = 0.65D;
            series4.View = sideBySideBarSeriesView3;
            this.chartCostCompare.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series2,
            series3,
            series4};
            this.chartCostCompare.SerNameForNoData = null;
            this.hpQueue.SetShowHelp(this.chartCostCompare, (bool)(resources.GetObject("chartCostCompare.ShowHelp")));
            this.chartCostCompare.SideBySideBarDistanceFixed = 7;
            this.chartCostCompare.SideBySideEqualBarWidth = false;
            resources.ApplyResources(chartTitle2, "chartTitle2");
            this.chartCostCompare.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
            this.chartCostCompare.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            this.chartCostCompare.ObjectHotTracked += new DevExpress.XtraCharts.HotTrackEventHandler(this.chartCostCompare_ObjectHotTracked);
            this.chartCostCompare.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chartCostCompare_CustomDrawSeriesPoint);

            resources.ApplyResources((object)this.tabCtrlSQLClassificationAndConversion, "tabCtrlSQLClassificationAndConversion");
            this.tabCtrlSQLClassificationAndConversion.Name = "tabCtrlSQLClassificationAndConversion";
            this.tabCtrlSQLClassificationAndConversion.SelectedTabPage = this.tabPageSQLClassification;
            this.hpQueue.SetShowHelp(this.tabCtrlSQLClassificationAndConversion, (bool)(resources.GetObject("tabCtrlSQLClassificationAndConversion.ShowHelp")));
            this.tabCtrlSQLClassificationAndConversion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageSQLClassification,
            this.tabPageConversion});
            this.tabCtrlSQLClassificationAndConversion.CloseButtonClick += new System.EventHandler(this.tabCtrlSQLClassificationAndConversion_CloseButtonClick);
            this.tabCtrlSQLClassificationAndConversion.Leave += new System.EventHandler(this.tabCtrlSQLClassificationAndConversion_Leave);

            this.tabPageSQLClassification.Controls.Add(this.syeSQLLoc);
            this.tabPageSQLClassification.Controls.Add(this.syeSQLClass);
            this.tabPageSQLClassification.ImageIndex = 0;
            this.tabPageSQLClassification.Name = "tabPageSQLClassification";
            this.hpQueue.SetShowHelp(this.tabPageSQLClassification, (bool)(resources.GetObject("tabPageSQLClassification.ShowHelp")));
            resources.ApplyResources((object)this.tabPageSQLClassification, "tabPageSQLClassification");

            resources.ApplyResources((object)this.syeSQLLoc, "syeSQLLoc");
            document2.ReadOnly = true;
            this.syeSQLLoc.Document = document2;
            this.syeSQLLoc.IndicatorMarginVisible = false;
            this.syeSQLLoc.Name = "syeSQLLoc";
            this.syeSQLLoc.ScrollBarType = ActiproSoftware.SyntaxEditor.ScrollBarType.None;
            this.hpQueue.SetShowHelp(this.syeSQLLoc, (bool)(resources.GetObject("syeSQLLoc.ShowHelp")));
            this.syeSQLLoc.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.None;

            resources.ApplyResources((object)this.syeSQLClass, "syeSQLClass");
            document3.ReadOnly = true;
            this.syeSQLClass.Document = document3;
            this.syeSQLClass.IndicatorMarginVisible = false;
            this.syeSQLClass.Name = "syeSQLClass";
            this.syeSQLClass.ScrollBarType = ActiproSoftware.SyntaxEditor.ScrollBarType.None;
            this.hpQueue.SetShowHelp(this.syeSQLClass, (bool)(resources.GetObject("syeSQLClass.ShowHelp")));
            this.syeSQLClass.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.None;
            this.syeSQLClass.WordWrap = ActiproSoftware.SyntaxEditor.WordWrapType.WordWrapStyleWordWrap;

            this.tabPageConversion.Controls.Add(this.spcInfo);
            this.tabPageConversion.ImageIndex = 1;
            this.tabPageConversion.Name = "tabPageConversion";
            this.hpQueue.SetShowHelp(this.tabPageConversion, (bool)(resources.GetObject("tabPageConversion.ShowHelp")));
            resources.ApplyResources((object)this.tabPageConversion, "tabPageConversion");

            this.toolWindowContainer7.Controls.Add(this.tlwSQLClassification);
            this.toolWindowContainer7.DockManager = this.dockManager1;
            resources.ApplyResources((object)this.toolWindowContainer7, "toolWindowContainer7");
            this.toolWindowContainer7.Name = "toolWindowContainer7";
            this.hpQueue.SetShowHelp(this.toolWindowContainer7, (bool)(resources.GetObject("toolWindowContainer7.ShowHelp")));

            this.tlwCostCompare.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwCostCompare.Controls.Add(this.pnlBarChart);
            resources.ApplyResources((object)this.tlwCostCompare, "tlwCostCompare");
            this.tlwCostCompare.DockedSize = new System.Drawing.Size(331, 187);
            this.tlwCostCompare.DockManager = this.dockManager1;
            this.tlwCostCompare.Key = "tlwCostCompare";
            this.tlwCostCompare.Name = "tlwCostCompare";
            this.hpQueue.SetShowHelp(this.tlwCostCompare, (bool)(resources.GetObject("tlwCostCompare.ShowHelp")));

            resources.ApplyResources((object)this.pnlBarChart, "pnlBarChart");
            this.pnlBarChart.BackColor = System.Drawing.Color.Transparent;
            this.pnlBarChart.Controls.Add(this.chartCostCompare);
            this.pnlBarChart.Controls.Add(this.pnlColorCompare);
            this.pnlBarChart.Name = "pnlBarChart";
            this.hpQueue.SetShowHelp(this.pnlBarChart, (bool)(resources.GetObject("pnlBarChart.ShowHelp")));

            this.pnlColorCompare.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlColorCompare.Appearance.BackColor")));
            this.pnlColorCompare.Appearance.Options.UseBackColor = true;
            resources.ApplyResources((object)this.pnlColorCompare, "pnlColorCompare");
            this.pnlColorCompare.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlColorCompare.Controls.Add(this.tableLayoutPanel1);
            this.pnlColorCompare.Name = "pnlColorCompare";

            resources.ApplyResources((object)this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.colorEditPanelCompare3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.colorEditPanelCompare2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.colorEditPanelCompare1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblColorCompare3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblColorCompare2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblColorCompare1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.hpQueue.SetShowHelp(this.tableLayoutPanel1, (bool)(resources.GetObject("tableLayoutPanel1.ShowHelp")));

            this.colorEditPanelCompare3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanelCompare3.Appearance.BackColor")));
            this.colorEditPanelCompare3.Appearance.Options.UseBackColor = true;
            this.colorEditPanelCompare3.Color = System.Drawing.Color.Silver;
            resources.ApplyResources((object)this.colorEditPanelCompare3, "colorEditPanelCompare3");
            this.colorEditPanelCompare3.Name = "colorEditPanelCompare3";
            this.hpQueue.SetShowHelp(this.colorEditPanelCompare3, (bool)(resources.GetObject("colorEditPanelCompare3.ShowHelp")));

            this.colorEditPanelCompare2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanelCompare2.Appearance.BackColor")));
            this.colorEditPanelCompare2.Appearance.Options.UseBackColor = true;
            this.colorEditPanelCompare2.Color = System.Drawing.Color.Silver;
            resources.ApplyResources((object)this.colorEditPanelCompare2, "colorEditPanelCompare2");
            this.colorEditPanelCompare2.Name = "colorEditPanelCompare2";
            this.hpQueue.SetShowHelp(this.colorEditPanelCompare2, (bool)(resources.GetObject("colorEditPanelCompare2.ShowHelp")));

            this.colorEditPanelCompare1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanelCompare1.Appearance.BackColor")));
            this.colorEditPanelCompare1.Appearance.Options.UseBackColor = true;
            this.colorEditPanelCompare1.Color = System.Drawing.Color.Silver;
            resources.ApplyResources((object)this.colorEditPanelCompare1, "colorEditPanelCompare1");
            this.colorEditPanelCompare1.Name = "colorEditPanelCompare1";
            this.hpQueue.SetShowHelp(this.colorEditPanelCompare1, (bool)(resources.GetObject("colorEditPanelCompare1.ShowHelp")));

            this.lblColorCompare3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblColorCompare3.Appearance.BackColor")));
            resources.ApplyResources((object)this.lblColorCompare3, "lblColorCompare3");
            this.lblColorCompare3.Name = "lblColorCompare3";
            this.hpQueue.SetShowHelp(this.lblColorCompare3, (bool)(resources.GetObject("lblColorCompare3.ShowHelp")));

            this.lblColorCompare2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblColorCompare2.Appearance.BackColor")));
            resources.ApplyResources((object)this.lblColorCompare2, "lblColorCompare2");
            this.lblColorCompare2.Name = "lblColorCompare2";
            this.hpQueue.SetShowHelp(this.lblColorCompare2, (bool)(resources.GetObject("lblColorCompare2.ShowHelp")));

            this.lblColorCompare1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblColorCompare1.Appearance.BackColor")));
            resources.ApplyResources((object)this.lblColorCompare1, "lblColorCompare1");
            this.lblColorCompare1.Name = "lblColorCompare1";
            this.hpQueue.SetShowHelp(this.lblColorCompare1, (bool)(resources.GetObject("lblColorCompare1.ShowHelp")));

            this.toolWindowContainer8.Controls.Add(this.tlwCostCompare);
            this.toolWindowContainer8.DockManager = this.dockManager1;
            resources.ApplyResources((object)this.toolWindowContainer8, "toolWindowContainer8");
            this.toolWindowContainer8.Name = "toolWindowContainer8";
            this.hpQueue.SetShowHelp(this.toolWindowContainer8, (bool)(resources.GetObject("toolWindowContainer8.ShowHelp")));

            this.dockContainerContainer3.Controls.Add(this.toolWindowContainer7);
            this.dockContainerContainer3.Controls.Add(this.toolWindowContainer8);
            resources.ApplyResources((object)this.dockContainerContainer3, "dockContainerContainer3");
            this.dockContainerContainer3.DockManager = this.dockManager1;
            this.dockContainerContainer3.Name = "dockContainerContainer3";
            this.dockContainerContainer3.SelectedToolWindow = null;
            this.hpQueue.SetShowHelp(this.dockContainerContainer3, (bool)(resources.GetObject("dockContainerContainer3.ShowHelp")));

            this.timerGoForthAndBack.Enabled = true;
            this.timerGoForthAndBack.Interval = 250;

            this.printDialog1.UseEXDialog = true;

            this.toolTip.AutoPopDelay = 3000;
            this.toolTip.InitialDelay = 300;

            this.autoHideTabStripPanel1.AllowDrop = true;
            resources.ApplyResources((object)this.autoHideTabStripPanel1, "autoHideTabStripPanel1");
            this.autoHideTabStripPanel1.DockManager = this.dockManager1;
            this.autoHideTabStripPanel1.Name = "autoHideTabStripPanel1";

            this.autoHideContainer1.AutoHideTabStripPanel = this.autoHideTabStripPanel1;
            this.autoHideContainer1.DockManager = this.dockManager1;
            resources.ApplyResources((object)this.autoHideContainer1, "autoHideContainer1");
            this.autoHideContainer1.Name = "autoHideContainer1";

            this.autoHideTabStripPanel2.AllowDrop = true;
            resources.ApplyResources((object)this.autoHideTabStripPanel2, "autoHideTabStripPanel2");
            this.autoHideTabStripPanel2.DockManager = this.dockManager1;
            this.autoHideTabStripPanel2.Name = "autoHideTabStripPanel2";

            this.autoHideContainer2.AutoHideTabStripPanel = this.autoHideTabStripPanel2;
            this.autoHideContainer2.DockManager = this.dockManager1;
            resources.ApplyResources((object)this.autoHideContainer2, "autoHideContainer2");
            this.autoHideContainer2.Name = "autoHideContainer2";

            this.autoHideTabStripPanel3.AllowDrop = true;
            resources.ApplyResources((object)this.autoHideTabStripPanel3, "autoHideTabStripPanel3");
            this.autoHideTabStripPanel3.DockManager = this.dockManager1;
            this.autoHideTabStripPanel3.Name = "autoHideTabStripPanel3";

            this.autoHideContainer3.AutoHideTabStripPanel = this.autoHideTabStripPanel3;
            this.autoHideContainer3.DockManager = this.dockManager1;
            resources.ApplyResources((object)this.autoHideContainer3, "autoHideContainer3");
            this.autoHideContainer3.Name = "autoHideContainer3";

            this.autoHideTabStripPanel4.AllowDrop = true;
            resources.ApplyResources((object)this.autoHideTabStripPanel4, "autoHideTabStripPanel4");
            this.autoHideTabStripPanel4.DockManager = this.dockManager1;
            this.autoHideTabStripPanel4.Name = "autoHideTabStripPanel4";

            this.autoHideContainer4.AutoHideTabStripPanel = this.autoHideTabStripPanel4;
            this.autoHideContainer4.DockManager = this.dockManager1;
            resources.ApplyResources((object)this.autoHideContainer4, "autoHideContainer4");
            this.autoHideContainer4.Name = "autoHideContainer4";

            resources.ApplyResources((object)this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pccJobExplanation);
            this.Controls.Add(this.tabCtrlSQLClassificationAndConversion);
            this.Controls.Add(this.grdJobList);
            this.Controls.Add(this.toolWindowContainer3);
            this.Controls.Add(this.autoHideContainer1);
            this.Controls.Add(this.autoHideContainer2);
            this.Controls.Add(this.dockContainerContainer3);
            this.Controls.Add(this.autoHideContainer3);
            this.Controls.Add(this.autoHideContainer4);
            this.Controls.Add(this.autoHideTabStripPanel2);
            this.Controls.Add(this.autoHideTabStripPanel4);
            this.Controls.Add(this.autoHideTabStripPanel3);
            this.Controls.Add(this.autoHideTabStripPanel1);
            this.Name = "ucQueueMidUI";
            this.hpQueue.SetShowHelp(this, (bool)(resources.GetObject("$this.ShowHelp")));
            this.Load += new System.EventHandler(this.ucQueueUI_Load);

            ((System.ComponentModel.ISupportInitialize)(this.spcInfo)).EndInit();
            this.spcInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_SQLSelected1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_OptStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_UserAction1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdJobList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsJobList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblJobList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParsingSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBestAltCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSQLLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewJobList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_TypeOfJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_SubmittedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Schema1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_ExeSchema1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit_JobUserAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_ConnectionProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_JobUserComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_Note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConnectionProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblConnectionProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwJobList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pceJobExplanation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppcSQLList)).EndInit();
            this.ppcSQLList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memSQLExplain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceSQLList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccJobExplanation)).EndInit();
            this.pccJobExplanation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memJobExplain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popJobReport)).EndInit();
            this.toolWindowContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popJobList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popUserAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSchema)).EndInit();
            this.tlwSQLClassification.ResumeLayout(false);
            this.pnlPieChart.ResumeLayout(false);
            this.pnlPieChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartSQLClassification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColorClassi)).EndInit();
            this.pnlColorClassi.ResumeLayout(false);
            this.pnlColorClassi.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartCostCompare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlSQLClassificationAndConversion)).EndInit();
            this.tabCtrlSQLClassificationAndConversion.ResumeLayout(false);
            this.tabPageSQLClassification.ResumeLayout(false);
            this.tabPageConversion.ResumeLayout(false);
            this.toolWindowContainer7.ResumeLayout(false);
            this.tlwCostCompare.ResumeLayout(false);
            this.pnlBarChart.ResumeLayout(false);
            this.pnlBarChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColorCompare)).EndInit();
            this.pnlColorCompare.ResumeLayout(false);
            this.pnlColorCompare.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolWindowContainer8.ResumeLayout(false);
            this.dockContainerContainer3.ResumeLayout(false);

            this.ResumeLayout(false);

        }
        #endregion

    #endregion Designer
        #region Declarations
            private System.ComponentModel.IContainer components;
            private Quest.Tuning.Common.SQLTextEditorCtrl ucTextEditorOriSQL1;
            private DevExpress.XtraEditors.SplitContainerControl spcInfo;
            private ActiproSoftware.SyntaxEditor.SyntaxEditor syeConversionInfo1;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLName;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolSqlStatus;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLImprovement;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobBestAlternative;
            private DataSet dsJobList;
            private DataTable tblJobList;
            private DataColumn colSLJobID;
            private DataColumn colSLSQLID;
            private DataColumn colSLLocked;
            private DataColumn colBestAltCriteria_Display;
            private DataColumn colBestAltCriteria_Value;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLSelected;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolSQLClassification;
            private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_SQLSelected1;
            private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemComboBox_OptStatus1;
            private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemComboBox_UserAction1;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolSqlUserAction;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobID;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobType;
            private DataColumn colJobID;
            private DataColumn colJobSubmittedBy;
            private DataColumn colJobStatus;
            private DataColumn colJobComment;
            private DataColumn colJobProcessing;
            private DataColumn colJobParsingSchema;
            private DataColumn colJobUserAction;
            private DataColumn colJobTotalImprovement;
            private DataColumn colJobConnection;
            private DataColumn colJobModifiedDate;
            private DataColumn colJobSourceLocation;
            private DataColumn colJobNameBeforeEdit;
            private DataColumn colJobNextUserActions;
            private DataColumn colJobProgress;
            private DataColumn colJobUserHint;
            private DataColumn colJobType;
            private DataColumn colObjectOwner;
            private DataColumn colObjectName;
            private DataColumn colJobQAITID;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolObjectOwner;
            private DataColumn colJobErrorMsg;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolObjectName;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobSubmittedBy;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobStatus;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobParsingSchema;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobUserAction;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobTotalImprovement;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobConnection;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobDateModified;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobUserComments;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobProcessing;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobName;
            private DataColumn colJobName;
            private DataColumn colJobParsingSchemaExe;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobParsingSchemaExe;
            private DataColumn colJobConnectionExe;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolJobConnectionExe;
            private DataSet dsConnectionProfile;
            private DataTable tblConnectionProfile;
            private DataColumn colLogin;
            private DataColumn colHost;
            private DataColumn colConnectionAs;
            private DataColumn colConnectionString;
            private DataColumn colConnectionForDisplay;
            private DataColumn colJobConnectionForPA;
            private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
            private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_ConnectionProfile;
            private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit_JobUserComment;
            private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Schema1;
            private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit_JobUserAction;
            private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_ExeSchema1;
            private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_TypeOfJob;
            private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_SubmittedBy;
            private ImageList iglStatus;
            private ImageList iglActions;
            private ImageList iglJobType;
            private ImageList iglSource;
            private BarManager barManagerJob;
            private Bar barJob;
            private BarButtonItem btnAbortAll;
            private BarButtonItem btnDeleteSelected;
            private BarButtonItem btnScanMenu;
            private BarButtonItem btnShowSource;
            private BarButtonItem btnReturnJob;
            private BarButtonItem btnAbortScanCurrent;
            private BarEditItem prbWorking;
            private Bar barProcessing;
            private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
            private BarButtonItem btnNextUserAction_Exe;
            private BarButtonItem btnNextUserAction_ExeAgain;
            private BarButtonItem btnNextUserAction_GoFirstRow;
            private BarButtonItem btnNextUserAction_InputBindVar;
            private BarButtonItem btnNextUserAction_InputBindVarAndExe;
            private BarButtonItem btnNextUserAction_OptSQL;
            private BarButtonItem btnNextUserAction_OptSQLAgain;
            private BarButtonItem btnNextUserAction_ScanAgainAndOpt;
            private BarButtonItem btnNextUserAction_ScanAndOpt;
            private BarButtonItem btnNextUserAction_ShowExplanation;
            private BarButtonItem mnJobInputVar_Current;
            private BarButtonItem btnNextUserAction_ShowError;
            private BarCheckItem btnShowCaption;
            private System.Timers.Timer myTimer1;
            private BarButtonItem btnNextUserAction_OpenInSQLab;
            private BarButtonItem btnNextUserAction_MarkAsUserIgnored;
            private BarButtonItem btnSendToUIA;
            private Quest.Tuning.Common.DevExpressGridControl grdJobList;
            private Quest.Tuning.Common.DevExpressGridView grdViewJobList;
            private DataColumn colInvalidSQL;
            private DataColumn colComplexSQL;
            private DataColumn colSimpleSQL;
            private DataColumn colProblematicSQL;
            private DataColumn colProblematicSQLWithImprovement;
            private DataColumn colProblematicSQLWithNoImprovement;
            private DataColumn colComplexSQLWithImprovement;
            private DataColumn colComplexSQLWithNoImprovement;
            private DataColumn colSimpleSQLWithImprovement;
            private DataColumn colSimpleSQLWithNoImprovement;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolNumImproveProblemSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolNumNoImpProblemSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolNumImproveComplexSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolNumNoImpComplexSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolNumImproveSimpleSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolNumNoImpSimpleSQL;
            private BarButtonItem btnNextUserAction_SendToGlobalIndexing;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolTotalCostOrgSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolTotalCostBestAltSQL;
            private BarButtonItem btnQueueJobReport;
            private BarButtonItem btnQueueSummaryReport;
            private DevExpress.XtraBars.PopupMenu popJobList;
            private DataColumn colTotalElaspedTimeOrgSQL;
            private DataColumn colTotalElaspedTimeBestAltSQL;
            private DataColumn colTotalResponseTimeOrgSQL;
            private DataColumn colTotalResponseTimeBestAltSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolTotalElaspedTimeOrgSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolTotalElaspedTimeBestAltSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolTotalResponseTimeOrgSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolTotalResponseTimeBestAltSQL;
            private DataColumn colTotalCostOrgSQL;
            private DataColumn colTotalCostBestAltSQL;
            private BarButtonItem btnPauseAndResume_PopUp;
            private System.Windows.Forms.Timer timerWorking;
            private System.Windows.Forms.HelpProvider hpQueue;
            private DataTable dtSQLLock;
            private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLClassification;
            private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer7;
            private ActiproSoftware.UIStudio.Dock.ToolWindow tlwCostCompare;
            private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
            private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer8;
            private ActiproSoftware.UIStudio.Dock.DockContainerContainer dockContainerContainer3;
            private System.Windows.Forms.Timer timerGoForthAndBack;
            private BarButtonItem btnNextUserAction_PreExe;
            private BarButtonItem btnNextUserAction_InputBindVarAndPreExe;
            private ImageList iglToolWindow;
            private BarButtonItem btnPauseAndResume;
            private DevExpress.XtraBars.PopupMenu popUserAction;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolNumProblemSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolNumSimpleSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolNumComplexSQL;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolNumInvalidSQL;
            private DataColumn colReturnSQLSupported;
            private BarButtonItem btnNextUserAction_GenerateRepScript;
            private BarButtonItem btnNextUserAction_ChangeExeCriteria;
            private BarButtonItem btnSendToAIM;
            private BarButtonItem btnJobReport;
            private BarSubItem btnSaveMenu;
            private BarButtonItem btnHTMLDoc;
            private BarButtonItem btnPDFDoc;
            private BarButtonItem btnTXTDoc;
            private BarButtonItem btnXMLDoc;
            private DevExpress.XtraBars.PopupMenu popJobReport;
            private System.Windows.Forms.PrintDialog printDialog1;
            private DevExpress.Utils.ToolTipController toolTip;
            private DevExpress.XtraGrid.Columns.GridColumn grdcolNote;
            private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit_Note;
            private ImageList iglColHeader;
            private DataSet dsSchema;
            private DataTable tblSchema;
            private DataColumn SchemaName_Display;
            private DataColumn SchemaName_Value;
            private DataTable tblBestAltCriteria;
            private DataTable tblParsingSchema;
            private DataColumn dataColumn1;
            private DataColumn dataColumn2;
            private System.Windows.Forms.Timer timer1;

            private  AutoHideTabStripPanel autoHideTabStripPanel1;
            private  AutoHideContainer autoHideContainer1;
            private  AutoHideTabStripPanel autoHideTabStripPanel2;
            private  AutoHideContainer autoHideContainer2;
            private  AutoHideTabStripPanel autoHideTabStripPanel3;
            private  AutoHideContainer autoHideContainer3;
            private  AutoHideTabStripPanel autoHideTabStripPanel4;
            private  AutoHideContainer autoHideContainer4;

            private ToolWindow tlwJobList;
            private PopupContainerControl ppcSQLList;
            private RichTextBox rtbMidExplain;
            private MemoEdit memSQLExplain;
            private PopupContainerEdit pceSQLList;
            private BarDockControl barDockControlLeft;
            private BarDockControl barDockControlRight;
            private BarDockControl barDockControlBottom;
            private BarDockControl barDockControlTop;
            private DevExpress.XtraEditors.PopupContainerEdit pceJobExplanation;
            private DevExpress.XtraEditors.PopupContainerControl pccJobExplanation;
            private DevExpress.XtraEditors.MemoEdit memJobExplain;
            private Quest.Tuning.Common.BasePanel pnlBarChart;
            private DevExpressChartControl chartCostCompare;
            private Quest.Tuning.Common.BasePanel pnlPieChart;
            private DevExpressChartControl chartSQLClassification;
            private DevExpress.XtraEditors.PanelControl pnlColorClassi;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
            private DevExpress.XtraEditors.LabelControl lblColorClassi4;
            private DevExpress.XtraEditors.LabelControl lblColorClassi3;
            private DevExpress.XtraEditors.LabelControl lblColorClassi2;
            private DevExpress.XtraEditors.LabelControl lblColorClassi1;
            private DevExpress.XtraEditors.PanelControl pnlColorCompare;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
            private DevExpress.XtraEditors.LabelControl lblColorCompare3;
            private DevExpress.XtraEditors.LabelControl lblColorCompare2;
            private DevExpress.XtraEditors.LabelControl lblColorCompare1;
            internal Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanelClassi4;
            internal Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanelClassi3;
            internal Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanelClassi2;
            internal Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanelClassi1;
            internal Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanelCompare3;
            internal Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanelCompare2;
            internal Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanelCompare1;
            private DevExpress.XtraTab.XtraTabControl tabCtrlSQLClassificationAndConversion;
            private DevExpress.XtraTab.XtraTabPage tabPageSQLClassification;
            private DevExpress.XtraTab.XtraTabPage tabPageConversion;
            private ActiproSoftware.SyntaxEditor.SyntaxEditor syeSQLLoc;
            private ActiproSoftware.SyntaxEditor.SyntaxEditor syeSQLClass;
            #endregion Declarations
    }
}
