namespace Quest.Tuning.Oracle.Queue
{
    partial class ucJobMidUI
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucJobMidUI));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.repositoryItemCheckEdit_SQLSelected1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox_OptStatus1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.iglStatus = new System.Windows.Forms.ImageList(this.components);
            this.repositoryItemComboBox_UserAction1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.iglActions = new System.Windows.Forms.ImageList(this.components);
            this.repositoryItemComboBox_SQLParsingSchema1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox_SQLBestAltCriteria1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemMemoExEdit_SQLUserComment1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.grdcolSQLSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLClassification = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSqlStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLImprovement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolJobBestAlternative = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSqlUserAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLParsingSchema = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLIntelligenceLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLBestAlternativeCriterion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLUserComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dsJobList = new System.Data.DataSet();
            this.tblScannedSQL = new System.Data.DataTable();
            this.colSQLID = new System.Data.DataColumn();
            this.colSQLName = new System.Data.DataColumn();
            this.colSQLClassification = new System.Data.DataColumn();
            this.colSQLStatus = new System.Data.DataColumn();
            this.colSQLImprovement = new System.Data.DataColumn();
            this.colSQLBestAlt = new System.Data.DataColumn();
            this.colSQLJobIDBelong = new System.Data.DataColumn();
            this.colSQLProcessing = new System.Data.DataColumn();
            this.colSQLUserAction = new System.Data.DataColumn();
            this.colSQLParsingSchema = new System.Data.DataColumn();
            this.colSQLIntelligenceLevel = new System.Data.DataColumn();
            this.colSQLBestAltCriteria = new System.Data.DataColumn();
            this.colSQLType = new System.Data.DataColumn();
            this.colSQLComment = new System.Data.DataColumn();
            this.colSQLNextUserActions = new System.Data.DataColumn();
            this.colSQLUserHint = new System.Data.DataColumn();
            this.colSQLCost_Org = new System.Data.DataColumn();
            this.colSQLCost_BestElap = new System.Data.DataColumn();
            this.colSQLCost_BestResp = new System.Data.DataColumn();
            this.colSQLCost_UserSelected = new System.Data.DataColumn();
            this.colSQLElap_Org = new System.Data.DataColumn();
            this.colSQLElap_BestAltElap = new System.Data.DataColumn();
            this.colSQLElap_BestAltResp = new System.Data.DataColumn();
            this.colSQLElap_UserSelected = new System.Data.DataColumn();
            this.colSQLResp_Org = new System.Data.DataColumn();
            this.colSQLResp_BestAltElap = new System.Data.DataColumn();
            this.colSQLResp_BestAltResp = new System.Data.DataColumn();
            this.colSQLResp_UserSelected = new System.Data.DataColumn();
            this.colSQLoffset = new System.Data.DataColumn();
            this.colSQLlength = new System.Data.DataColumn();
            this.colSQLColumnNum = new System.Data.DataColumn();
            this.colSQLLine = new System.Data.DataColumn();
            this.colSQLReplaceSelected = new System.Data.DataColumn();
            this.colSQLImprove_Cost = new System.Data.DataColumn();
            this.colSQLImprove_Elap = new System.Data.DataColumn();
            this.colSQLImprove_Resp = new System.Data.DataColumn();
            this.colSQLBestAltElap = new System.Data.DataColumn();
            this.colSQLBestAltResp = new System.Data.DataColumn();
            this.colSQLBestAltCost = new System.Data.DataColumn();
            this.colSQLBestAltUserSelected = new System.Data.DataColumn();
            this.colSQLImprove_UserSelected = new System.Data.DataColumn();
            this.colSQLErrorMessage = new System.Data.DataColumn();
            this.colBindVarStatus = new System.Data.DataColumn();
            this.colSQLImprovCost_Elap = new System.Data.DataColumn();
            this.colSQLImprovCost_Resp = new System.Data.DataColumn();
            this.colSQLImprovCost_Plan = new System.Data.DataColumn();
            this.colSQLImprovCost_UD = new System.Data.DataColumn();
            this.colSQLRowCount = new System.Data.DataColumn();
            this.colSQLProgress = new System.Data.DataColumn();
            this.colSQLClassificationRule = new System.Data.DataColumn();
            this.colSQLConversionList = new System.Data.DataColumn();
            this.colSQLConvertedSQL = new System.Data.DataColumn();
            this.colSQLText = new System.Data.DataColumn();
            this.colSQLParsingSchemaExe = new System.Data.DataColumn();
            this.colSQLPAInfo = new System.Data.DataColumn();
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
            this.iglJobType = new System.Windows.Forms.ImageList(this.components);
            this.iglSource = new System.Windows.Forms.ImageList(this.components);
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_SQLSelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_OptStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_UserAction = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_SQLParsingSchema = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_BestAltCriteria = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit_SQLUserComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.grdSQLList = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridViewSQList = new Quest.Tuning.Common.DevExpressGridView();
            this.colgrdSQLID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLClassification = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit_SQLClassification = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colgrdSQLStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLImprove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBestAlternative = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBelongsJobID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLProcessing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLActionForUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colgrdSQLSetSchema = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_Schema = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colgrdSQLSetSchemaExe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_ExeSchema = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colgrdSQLIntelligenceLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBestAlternativeCriterion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_BestAltCriteria = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colgrdSQLType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLUserComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLNextUserActions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLHintforUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLOriginalplancost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBestAlternativeElapsedPlanCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBestAlternativeResponseCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLUserSelectedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLOriginalelapsetime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBestalternativeelapsetime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBestalternativeresponseelapsetime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLUserSelectedelapsetime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLOriginalresponsetime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBestalternativeelapseresponsetime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBestalternativeresponseresponsetime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLUserselectedresponsetime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLoffset = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLlength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLcolumnnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLLinenumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLReplaced = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLImprove_Cost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLImprove_Elap = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLImprove_Resp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBestelapsetimealternative = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBestresponsetimealternative = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLBestplancostalternative = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSQLBestuserselectedalternative = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLUserselectedimprovement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdBestAltCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdTimeOfOriginal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdTimeOfBestAlt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolBindVarStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLRowCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrdSQLNote = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.pccJobExplanation = new DevExpress.XtraEditors.PopupContainerControl();
            this.memJobExplain = new DevExpress.XtraEditors.MemoEdit();
            this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            this.tlwOriSQL = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucOriSQLEditor = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.tlwBestSQL = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucBestSQLEditor = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.tlwOriPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucOriPlan = new Quest.Tuning.Common.ucExplainPlan();
            this.tlwBestPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucBestPlan = new Quest.Tuning.Common.ucExplainPlan();
            this.popInputBindVariables = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManagerSQL = new DevExpress.XtraBars.BarManager(this.components);
            this.bar5 = new DevExpress.XtraBars.Bar();
            this.btnSQLOptimizePullDown = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLExecuteList = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLAbortAll = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BMFCurrentToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLOpeninSQLab = new DevExpress.XtraBars.BarButtonItem();
            this.barProcessing = new DevExpress.XtraBars.Bar();
            this.prbWorking = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.tlwSQLList = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.popSQLInfoContainer = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.ucHtmlSQLInfoJobUI = new Quest.Tuning.Oracle.Common.ucHtmlSQLInfo();
            this.btnSQLNUAction_EXE = new DevExpress.XtraBars.BarButtonItem();
            this.btnNUAction_EXEAgain = new DevExpress.XtraBars.BarButtonItem();
            this.btnNUAction_GoFirstRow = new DevExpress.XtraBars.BarButtonItem();
            this.btnNUAction_InputBindVar = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLNUAction_InputBindVarANDEXE = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLNUAction_OptSQL = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLNUAction_OptSQLAgain = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLNUAction_ScanAgainANDOpt = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLNUAction_ScanANDOpt = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLNUAction_ShowExplanation = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ShowError = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_Exe = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_PreExe = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ExeAgain = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_GoFirstRow = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_InputBindVar = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_InputBindVarAndExe = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_InputBindVarAndPreExe = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_OptSQL = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_OptSQLAgain = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ScanAgainAndOpt = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ScanAndOpt = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_OpenInSQLab = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_MarkAsUserIgnored = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ChangeExeCriteria = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextUserAction_ShowExplanation = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLAbortCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLInputBindVar = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLShowCaption = new DevExpress.XtraBars.BarCheckItem();
            this.btnSQLClassificationAndConversion = new DevExpress.XtraBars.BarButtonItem();
            this.btnMarkAsUserIgnored = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemProgressBar3 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnSaveMenu = new DevExpress.XtraBars.BarSubItem();
            this.btnHTMLDoc = new DevExpress.XtraBars.BarButtonItem();
            this.btnPDFDoc = new DevExpress.XtraBars.BarButtonItem();
            this.btnTXTDoc = new DevExpress.XtraBars.BarButtonItem();
            this.btnXMLDoc = new DevExpress.XtraBars.BarButtonItem();
            this.timerWorking = new System.Windows.Forms.Timer(this.components);
            this.popUserAction = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dsSchema = new System.Data.DataSet();
            this.tblSchema = new System.Data.DataTable();
            this.SchemaName_Display = new System.Data.DataColumn();
            this.SchemaName_Value = new System.Data.DataColumn();
            this.popSQLList = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popSQLUserAction = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pceSQLList = new DevExpress.XtraEditors.PopupContainerEdit();
            this.ppcSQLList = new DevExpress.XtraEditors.PopupContainerControl();
            this.rtbExplain = new System.Windows.Forms.RichTextBox();
            this.memSQLExplain = new DevExpress.XtraEditors.MemoEdit();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.hpQueue = new System.Windows.Forms.HelpProvider();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.dockContainerContainer1 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
            this.timerGoForthAndBack = new System.Windows.Forms.Timer(this.components);
            this.popSQLClassificationAndConversion = new DevExpress.XtraBars.PopupMenu(this.components);
            this.toolTip = new DevExpress.Utils.ToolTipController(this.components);
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.tlwBindVars = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucBindVariablesInfo1 = new Quest.Tuning.Common.CommonUserCtrls.ucBindVariablesInfo();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_SQLSelected1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_OptStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_UserAction1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_SQLParsingSchema1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_SQLBestAltCriteria1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_SQLUserComment1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsJobList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblScannedSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParsingSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBestAltCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSQLLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_SQLSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_OptStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_UserAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_SQLParsingSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_BestAltCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_SQLUserComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSQLList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSQList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit_SQLClassification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Schema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_ExeSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_BestAltCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_Note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConnectionProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblConnectionProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccJobExplanation)).BeginInit();
            this.pccJobExplanation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memJobExplain.Properties)).BeginInit();
            this.tlwOriSQL.SuspendLayout();
            this.tlwBestSQL.SuspendLayout();
            this.tlwOriPlan.SuspendLayout();
            this.tlwBestPlan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popInputBindVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.tlwSQLList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popSQLInfoContainer)).BeginInit();
            this.popSQLInfoContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popUserAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSQLList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSQLUserAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceSQLList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppcSQLList)).BeginInit();
            this.ppcSQLList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memSQLExplain.Properties)).BeginInit();
            this.toolWindowContainer3.SuspendLayout();
            this.dockContainerContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popSQLClassificationAndConversion)).BeginInit();
            this.tlwBindVars.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit_SQLSelected1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_SQLSelected1, "repositoryItemCheckEdit_SQLSelected1");
            this.repositoryItemCheckEdit_SQLSelected1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.repositoryItemCheckEdit_SQLSelected1.Name = "repositoryItemCheckEdit_SQLSelected1";
            // 
            // repositoryItemComboBox_OptStatus1
            // 
            resources.ApplyResources(this.repositoryItemComboBox_OptStatus1, "repositoryItemComboBox_OptStatus1");
            this.repositoryItemComboBox_OptStatus1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_OptStatus1.Buttons"))))});
            this.repositoryItemComboBox_OptStatus1.Name = "repositoryItemComboBox_OptStatus1";
            this.repositoryItemComboBox_OptStatus1.SmallImages = this.iglStatus;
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
            // 
            // repositoryItemComboBox_UserAction1
            // 
            resources.ApplyResources(this.repositoryItemComboBox_UserAction1, "repositoryItemComboBox_UserAction1");
            this.repositoryItemComboBox_UserAction1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_UserAction1.Buttons"))))});
            this.repositoryItemComboBox_UserAction1.Name = "repositoryItemComboBox_UserAction1";
            this.repositoryItemComboBox_UserAction1.SmallImages = this.iglActions;
            // 
            // iglActions
            // 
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
            this.iglActions.Images.SetKeyName(50, "qso_BMF_Selected.png");
            this.iglActions.Images.SetKeyName(51, "qso_BMF.png");
            this.iglActions.Images.SetKeyName(52, "qso_BMF_All.png");
            this.iglActions.Images.SetKeyName(53, "qso_BMF_Current.png");
            this.iglActions.Images.SetKeyName(54, "qso_SummaryReport.png");
            this.iglActions.Images.SetKeyName(55, "qso_Execute.png");
            // 
            // repositoryItemComboBox_SQLParsingSchema1
            // 
            resources.ApplyResources(this.repositoryItemComboBox_SQLParsingSchema1, "repositoryItemComboBox_SQLParsingSchema1");
            this.repositoryItemComboBox_SQLParsingSchema1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_SQLParsingSchema1.Buttons"))))});
            this.repositoryItemComboBox_SQLParsingSchema1.Name = "repositoryItemComboBox_SQLParsingSchema1";
            this.repositoryItemComboBox_SQLParsingSchema1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemComboBox_SQLBestAltCriteria1
            // 
            resources.ApplyResources(this.repositoryItemComboBox_SQLBestAltCriteria1, "repositoryItemComboBox_SQLBestAltCriteria1");
            this.repositoryItemComboBox_SQLBestAltCriteria1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_SQLBestAltCriteria1.Buttons"))))});
            this.repositoryItemComboBox_SQLBestAltCriteria1.Name = "repositoryItemComboBox_SQLBestAltCriteria1";
            this.repositoryItemComboBox_SQLBestAltCriteria1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemMemoExEdit_SQLUserComment1
            // 
            resources.ApplyResources(this.repositoryItemMemoExEdit_SQLUserComment1, "repositoryItemMemoExEdit_SQLUserComment1");
            this.repositoryItemMemoExEdit_SQLUserComment1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit_SQLUserComment1.Buttons"))))});
            this.repositoryItemMemoExEdit_SQLUserComment1.Name = "repositoryItemMemoExEdit_SQLUserComment1";
            // 
            // grdcolSQLSelected
            // 
            resources.ApplyResources(this.grdcolSQLSelected, "grdcolSQLSelected");
            this.grdcolSQLSelected.ColumnEdit = this.repositoryItemCheckEdit_SQLSelected1;
            this.grdcolSQLSelected.FieldName = "Selected SQL";
            this.grdcolSQLSelected.Name = "grdcolSQLSelected";
            // 
            // grdcolSQLName
            // 
            resources.ApplyResources(this.grdcolSQLName, "grdcolSQLName");
            this.grdcolSQLName.FieldName = "SQL Name";
            this.grdcolSQLName.Name = "grdcolSQLName";
            this.grdcolSQLName.OptionsColumn.AllowEdit = false;
            this.grdcolSQLName.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLClassification
            // 
            resources.ApplyResources(this.grdcolSQLClassification, "grdcolSQLClassification");
            this.grdcolSQLClassification.FieldName = "SQL Classification";
            this.grdcolSQLClassification.Name = "grdcolSQLClassification";
            this.grdcolSQLClassification.OptionsColumn.AllowEdit = false;
            this.grdcolSQLClassification.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSqlStatus
            // 
            resources.ApplyResources(this.grdcolSqlStatus, "grdcolSqlStatus");
            this.grdcolSqlStatus.ColumnEdit = this.repositoryItemComboBox_OptStatus1;
            this.grdcolSqlStatus.FieldName = "Status";
            this.grdcolSqlStatus.Name = "grdcolSqlStatus";
            this.grdcolSqlStatus.OptionsColumn.AllowEdit = false;
            this.grdcolSqlStatus.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLImprovement
            // 
            resources.ApplyResources(this.grdcolSQLImprovement, "grdcolSQLImprovement");
            this.grdcolSQLImprovement.FieldName = "Improvement";
            this.grdcolSQLImprovement.Name = "grdcolSQLImprovement";
            this.grdcolSQLImprovement.OptionsColumn.AllowEdit = false;
            this.grdcolSQLImprovement.OptionsColumn.ReadOnly = true;
            // 
            // grdcolJobBestAlternative
            // 
            resources.ApplyResources(this.grdcolJobBestAlternative, "grdcolJobBestAlternative");
            this.grdcolJobBestAlternative.FieldName = "Best Alternative";
            this.grdcolJobBestAlternative.Name = "grdcolJobBestAlternative";
            this.grdcolJobBestAlternative.OptionsColumn.AllowEdit = false;
            this.grdcolJobBestAlternative.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSqlUserAction
            // 
            resources.ApplyResources(this.grdcolSqlUserAction, "grdcolSqlUserAction");
            this.grdcolSqlUserAction.ColumnEdit = this.repositoryItemComboBox_UserAction1;
            this.grdcolSqlUserAction.FieldName = "Action For User";
            this.grdcolSqlUserAction.Name = "grdcolSqlUserAction";
            this.grdcolSqlUserAction.OptionsColumn.AllowEdit = false;
            this.grdcolSqlUserAction.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLParsingSchema
            // 
            resources.ApplyResources(this.grdcolSQLParsingSchema, "grdcolSQLParsingSchema");
            this.grdcolSQLParsingSchema.ColumnEdit = this.repositoryItemComboBox_SQLParsingSchema1;
            this.grdcolSQLParsingSchema.FieldName = "Set Schema";
            this.grdcolSQLParsingSchema.Name = "grdcolSQLParsingSchema";
            // 
            // grdcolSQLIntelligenceLevel
            // 
            resources.ApplyResources(this.grdcolSQLIntelligenceLevel, "grdcolSQLIntelligenceLevel");
            this.grdcolSQLIntelligenceLevel.FieldName = "Intelligence Level";
            this.grdcolSQLIntelligenceLevel.Name = "grdcolSQLIntelligenceLevel";
            this.grdcolSQLIntelligenceLevel.OptionsColumn.AllowEdit = false;
            this.grdcolSQLIntelligenceLevel.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLBestAlternativeCriterion
            // 
            resources.ApplyResources(this.grdcolSQLBestAlternativeCriterion, "grdcolSQLBestAlternativeCriterion");
            this.grdcolSQLBestAlternativeCriterion.ColumnEdit = this.repositoryItemComboBox_SQLBestAltCriteria1;
            this.grdcolSQLBestAlternativeCriterion.FieldName = "Best Alternative Criteria";
            this.grdcolSQLBestAlternativeCriterion.Name = "grdcolSQLBestAlternativeCriterion";
            // 
            // grdcolSQLType
            // 
            resources.ApplyResources(this.grdcolSQLType, "grdcolSQLType");
            this.grdcolSQLType.FieldName = "SQL Type";
            this.grdcolSQLType.Name = "grdcolSQLType";
            this.grdcolSQLType.OptionsColumn.AllowEdit = false;
            this.grdcolSQLType.OptionsColumn.ReadOnly = true;
            // 
            // grdcolSQLUserComments
            // 
            resources.ApplyResources(this.grdcolSQLUserComments, "grdcolSQLUserComments");
            this.grdcolSQLUserComments.ColumnEdit = this.repositoryItemMemoExEdit_SQLUserComment1;
            this.grdcolSQLUserComments.FieldName = "User Comments";
            this.grdcolSQLUserComments.Name = "grdcolSQLUserComments";
            // 
            // dsJobList
            // 
            this.dsJobList.DataSetName = "NewDataSet";
            this.dsJobList.Tables.AddRange(new System.Data.DataTable[] {
            this.tblScannedSQL,
            this.tblParsingSchema,
            this.tblBestAltCriteria,
            this.dtSQLLock});
            // 
            // tblScannedSQL
            // 
            this.tblScannedSQL.Columns.AddRange(new System.Data.DataColumn[] {
            this.colSQLID,
            this.colSQLName,
            this.colSQLClassification,
            this.colSQLStatus,
            this.colSQLImprovement,
            this.colSQLBestAlt,
            this.colSQLJobIDBelong,
            this.colSQLProcessing,
            this.colSQLUserAction,
            this.colSQLParsingSchema,
            this.colSQLIntelligenceLevel,
            this.colSQLBestAltCriteria,
            this.colSQLType,
            this.colSQLComment,
            this.colSQLNextUserActions,
            this.colSQLUserHint,
            this.colSQLCost_Org,
            this.colSQLCost_BestElap,
            this.colSQLCost_BestResp,
            this.colSQLCost_UserSelected,
            this.colSQLElap_Org,
            this.colSQLElap_BestAltElap,
            this.colSQLElap_BestAltResp,
            this.colSQLElap_UserSelected,
            this.colSQLResp_Org,
            this.colSQLResp_BestAltElap,
            this.colSQLResp_BestAltResp,
            this.colSQLResp_UserSelected,
            this.colSQLoffset,
            this.colSQLlength,
            this.colSQLColumnNum,
            this.colSQLLine,
            this.colSQLReplaceSelected,
            this.colSQLImprove_Cost,
            this.colSQLImprove_Elap,
            this.colSQLImprove_Resp,
            this.colSQLBestAltElap,
            this.colSQLBestAltResp,
            this.colSQLBestAltCost,
            this.colSQLBestAltUserSelected,
            this.colSQLImprove_UserSelected,
            this.colSQLErrorMessage,
            this.colBindVarStatus,
            this.colSQLImprovCost_Elap,
            this.colSQLImprovCost_Resp,
            this.colSQLImprovCost_Plan,
            this.colSQLImprovCost_UD,
            this.colSQLRowCount,
            this.colSQLProgress,
            this.colSQLClassificationRule,
            this.colSQLConversionList,
            this.colSQLConvertedSQL,
            this.colSQLText,
            this.colSQLParsingSchemaExe,
            this.colSQLPAInfo});
            this.tblScannedSQL.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "JobID",
                        "SQLID"}, true)});
            this.tblScannedSQL.PrimaryKey = new System.Data.DataColumn[] {
        this.colSQLJobIDBelong,
        this.colSQLID};
            this.tblScannedSQL.TableName = "Scanned SQL";
            // 
            // colSQLID
            // 
            this.colSQLID.AllowDBNull = false;
            this.colSQLID.ColumnName = "SQLID";
            this.colSQLID.DataType = typeof(int);
            this.colSQLID.DefaultValue = -1;
            // 
            // colSQLName
            // 
            this.colSQLName.ColumnName = "SQLName";
            this.colSQLName.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLClassification
            // 
            this.colSQLClassification.ColumnName = "SQLClassification";
            this.colSQLClassification.DataType = typeof(int);
            this.colSQLClassification.DefaultValue = -1;
            // 
            // colSQLStatus
            // 
            this.colSQLStatus.Caption = "SQL Status";
            this.colSQLStatus.ColumnName = "SQLStatus";
            this.colSQLStatus.DataType = typeof(int);
            this.colSQLStatus.DefaultValue = -1;
            // 
            // colSQLImprovement
            // 
            this.colSQLImprovement.Caption = "Times of Improvement";
            this.colSQLImprovement.ColumnName = "TimesofImprovement";
            this.colSQLImprovement.DataType = typeof(decimal);
            this.colSQLImprovement.DefaultValue = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            // 
            // colSQLBestAlt
            // 
            this.colSQLBestAlt.ColumnName = "BestAlternative";
            this.colSQLBestAlt.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLJobIDBelong
            // 
            this.colSQLJobIDBelong.AllowDBNull = false;
            this.colSQLJobIDBelong.ColumnName = "JobID";
            this.colSQLJobIDBelong.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLProcessing
            // 
            this.colSQLProcessing.Caption = "SQL Processing";
            this.colSQLProcessing.ColumnName = "SQL Processing";
            this.colSQLProcessing.DataType = typeof(object);
            // 
            // colSQLUserAction
            // 
            this.colSQLUserAction.ColumnName = "Action For User";
            this.colSQLUserAction.DataType = typeof(int);
            this.colSQLUserAction.DefaultValue = -1;
            // 
            // colSQLParsingSchema
            // 
            this.colSQLParsingSchema.ColumnName = "SetSchema";
            this.colSQLParsingSchema.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLIntelligenceLevel
            // 
            this.colSQLIntelligenceLevel.ColumnName = "IntelligenceLevel";
            this.colSQLIntelligenceLevel.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLBestAltCriteria
            // 
            this.colSQLBestAltCriteria.ColumnName = "BestAlternativeCriteria";
            this.colSQLBestAltCriteria.DataType = typeof(int);
            this.colSQLBestAltCriteria.DefaultValue = -1;
            // 
            // colSQLType
            // 
            this.colSQLType.ColumnName = "SQLType";
            this.colSQLType.DataType = typeof(int);
            this.colSQLType.DefaultValue = -1;
            // 
            // colSQLComment
            // 
            this.colSQLComment.ColumnName = "UserComments";
            this.colSQLComment.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLNextUserActions
            // 
            this.colSQLNextUserActions.ColumnName = "NextUserActions";
            this.colSQLNextUserActions.DataType = typeof(object);
            // 
            // colSQLUserHint
            // 
            this.colSQLUserHint.Caption = "Hint for User";
            this.colSQLUserHint.ColumnName = "Hint for User";
            this.colSQLUserHint.DataType = typeof(int);
            this.colSQLUserHint.DefaultValue = -1;
            // 
            // colSQLCost_Org
            // 
            this.colSQLCost_Org.Caption = "Original Plan Cost";
            this.colSQLCost_Org.ColumnName = "OriginalPlanCost";
            this.colSQLCost_Org.DataType = typeof(double);
            this.colSQLCost_Org.DefaultValue = -1D;
            // 
            // colSQLCost_BestElap
            // 
            this.colSQLCost_BestElap.Caption = "Best";
            this.colSQLCost_BestElap.ColumnName = "BestAlternativeElapsedPlanCost";
            this.colSQLCost_BestElap.DataType = typeof(double);
            this.colSQLCost_BestElap.DefaultValue = -1D;
            // 
            // colSQLCost_BestResp
            // 
            this.colSQLCost_BestResp.ColumnName = "BestAlternativeResponseCost";
            this.colSQLCost_BestResp.DataType = typeof(double);
            this.colSQLCost_BestResp.DefaultValue = -1D;
            // 
            // colSQLCost_UserSelected
            // 
            this.colSQLCost_UserSelected.ColumnName = "UserSelectedCost";
            this.colSQLCost_UserSelected.DataType = typeof(double);
            this.colSQLCost_UserSelected.DefaultValue = -1D;
            // 
            // colSQLElap_Org
            // 
            this.colSQLElap_Org.ColumnName = "OriginalElapseTime";
            this.colSQLElap_Org.DataType = typeof(System.TimeSpan);
            // 
            // colSQLElap_BestAltElap
            // 
            this.colSQLElap_BestAltElap.ColumnName = "BestAlternativeElapseTime";
            this.colSQLElap_BestAltElap.DataType = typeof(System.TimeSpan);
            // 
            // colSQLElap_BestAltResp
            // 
            this.colSQLElap_BestAltResp.ColumnName = "BestAlternativeResponseElapseTime";
            this.colSQLElap_BestAltResp.DataType = typeof(System.TimeSpan);
            // 
            // colSQLElap_UserSelected
            // 
            this.colSQLElap_UserSelected.ColumnName = "UserSelectedElapseTime";
            this.colSQLElap_UserSelected.DataType = typeof(System.TimeSpan);
            // 
            // colSQLResp_Org
            // 
            this.colSQLResp_Org.ColumnName = "OriginalFirstRowElapsedTime";
            this.colSQLResp_Org.DataType = typeof(System.TimeSpan);
            // 
            // colSQLResp_BestAltElap
            // 
            this.colSQLResp_BestAltElap.ColumnName = "BestAlternativeElapseResponseTime";
            this.colSQLResp_BestAltElap.DataType = typeof(System.TimeSpan);
            // 
            // colSQLResp_BestAltResp
            // 
            this.colSQLResp_BestAltResp.ColumnName = "BestAlternativeResponseResponseTime";
            this.colSQLResp_BestAltResp.DataType = typeof(System.TimeSpan);
            // 
            // colSQLResp_UserSelected
            // 
            this.colSQLResp_UserSelected.ColumnName = "UserSelectedResponseTime";
            this.colSQLResp_UserSelected.DataType = typeof(System.TimeSpan);
            // 
            // colSQLoffset
            // 
            this.colSQLoffset.ColumnName = "SQL offset";
            this.colSQLoffset.DataType = typeof(int);
            this.colSQLoffset.DefaultValue = -1;
            // 
            // colSQLlength
            // 
            this.colSQLlength.ColumnName = "SQL length";
            this.colSQLlength.DataType = typeof(int);
            this.colSQLlength.DefaultValue = -1;
            // 
            // colSQLColumnNum
            // 
            this.colSQLColumnNum.ColumnName = "SQL column number";
            this.colSQLColumnNum.DataType = typeof(int);
            this.colSQLColumnNum.DefaultValue = -1;
            // 
            // colSQLLine
            // 
            this.colSQLLine.ColumnName = "SQL Line number ";
            this.colSQLLine.DataType = typeof(int);
            this.colSQLLine.DefaultValue = -1;
            // 
            // colSQLReplaceSelected
            // 
            this.colSQLReplaceSelected.ColumnName = "SQL Replaced";
            this.colSQLReplaceSelected.DataType = typeof(bool);
            this.colSQLReplaceSelected.DefaultValue = false;
            // 
            // colSQLImprove_Cost
            // 
            this.colSQLImprove_Cost.ColumnName = "CostImprovement";
            this.colSQLImprove_Cost.DataType = typeof(decimal);
            this.colSQLImprove_Cost.DefaultValue = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            // 
            // colSQLImprove_Elap
            // 
            this.colSQLImprove_Elap.ColumnName = "ElapseTimeImprovement";
            this.colSQLImprove_Elap.DataType = typeof(decimal);
            this.colSQLImprove_Elap.DefaultValue = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            // 
            // colSQLImprove_Resp
            // 
            this.colSQLImprove_Resp.Caption = "Response time Improvement";
            this.colSQLImprove_Resp.ColumnName = "ResponseTimeImprovement";
            this.colSQLImprove_Resp.DataType = typeof(decimal);
            this.colSQLImprove_Resp.DefaultValue = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            // 
            // colSQLBestAltElap
            // 
            this.colSQLBestAltElap.ColumnName = "BestElapseTimeAlternative";
            this.colSQLBestAltElap.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLBestAltResp
            // 
            this.colSQLBestAltResp.ColumnName = "BestResponseTimeAlternative";
            this.colSQLBestAltResp.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLBestAltCost
            // 
            this.colSQLBestAltCost.ColumnName = "BestPlanCostAlternative";
            this.colSQLBestAltCost.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLBestAltUserSelected
            // 
            this.colSQLBestAltUserSelected.ColumnName = "BestUserSelectedAlternative";
            this.colSQLBestAltUserSelected.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLImprove_UserSelected
            // 
            this.colSQLImprove_UserSelected.ColumnName = "UserSelectedImprovement";
            this.colSQLImprove_UserSelected.DefaultValue = "-1";
            // 
            // colSQLErrorMessage
            // 
            this.colSQLErrorMessage.ColumnName = "colSQLErrorMessage";
            this.colSQLErrorMessage.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colBindVarStatus
            // 
            this.colBindVarStatus.ColumnName = "BindVarStatus";
            this.colBindVarStatus.DataType = typeof(int);
            this.colBindVarStatus.DefaultValue = 0;
            // 
            // colSQLImprovCost_Elap
            // 
            this.colSQLImprovCost_Elap.ColumnName = "CostImproveElap";
            this.colSQLImprovCost_Elap.DataType = typeof(float);
            this.colSQLImprovCost_Elap.DefaultValue = -1F;
            // 
            // colSQLImprovCost_Resp
            // 
            this.colSQLImprovCost_Resp.ColumnName = "CostImproveResp";
            this.colSQLImprovCost_Resp.DataType = typeof(float);
            this.colSQLImprovCost_Resp.DefaultValue = -1F;
            // 
            // colSQLImprovCost_Plan
            // 
            this.colSQLImprovCost_Plan.ColumnName = "CostImprovePlan";
            this.colSQLImprovCost_Plan.DataType = typeof(float);
            this.colSQLImprovCost_Plan.DefaultValue = -1F;
            // 
            // colSQLImprovCost_UD
            // 
            this.colSQLImprovCost_UD.ColumnName = "CostImproveUD";
            this.colSQLImprovCost_UD.DataType = typeof(float);
            this.colSQLImprovCost_UD.DefaultValue = -1F;
            // 
            // colSQLRowCount
            // 
            this.colSQLRowCount.Caption = "Row Count";
            this.colSQLRowCount.ColumnName = "RowCount";
            this.colSQLRowCount.DataType = typeof(int);
            this.colSQLRowCount.DefaultValue = -1;
            // 
            // colSQLProgress
            // 
            this.colSQLProgress.ColumnName = "SQLProgress";
            this.colSQLProgress.DataType = typeof(int);
            this.colSQLProgress.DefaultValue = 0;
            // 
            // colSQLClassificationRule
            // 
            this.colSQLClassificationRule.ColumnName = "SQLClassificationRule";
            this.colSQLClassificationRule.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLConversionList
            // 
            this.colSQLConversionList.ColumnName = "SQLConversionList";
            this.colSQLConversionList.DataType = typeof(object);
            // 
            // colSQLConvertedSQL
            // 
            this.colSQLConvertedSQL.ColumnName = "SQLConvertedSQL";
            this.colSQLConvertedSQL.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLText
            // 
            this.colSQLText.ColumnName = "SQLText";
            this.colSQLText.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSQLParsingSchemaExe
            // 
            this.colSQLParsingSchemaExe.ColumnName = "Set Schema for Execution";
            // 
            // colSQLPAInfo
            // 
            this.colSQLPAInfo.ColumnName = "SQLPAInfo";
            // 
            // tblParsingSchema
            // 
            this.tblParsingSchema.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.tblParsingSchema.TableName = "tblParsingSchema";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            this.dataColumn1.ColumnName = "SchemaName_Display";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            this.dataColumn2.ColumnName = "SchemaName_Value";
            // 
            // tblBestAltCriteria
            // 
            this.tblBestAltCriteria.Columns.AddRange(new System.Data.DataColumn[] {
            this.colBestAltCriteria_Display,
            this.colBestAltCriteria_Value});
            this.tblBestAltCriteria.TableName = "tblBestAltCriteria";
            // 
            // colBestAltCriteria_Display
            // 
            this.colBestAltCriteria_Display.ColumnName = "colBestAltCriteria_Display";
            // 
            // colBestAltCriteria_Value
            // 
            this.colBestAltCriteria_Value.ColumnName = "colBestAltCriteria_Value";
            this.colBestAltCriteria_Value.DataType = typeof(int);
            // 
            // dtSQLLock
            // 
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
            // 
            // colSLJobID
            // 
            this.colSLJobID.AllowDBNull = false;
            this.colSLJobID.ColumnName = "colSLJobID";
            this.colSLJobID.DefaultValue = global::Quest.Tuning.Oracle.Queue.TuningLab.rcTuningLab.TLabStatus_AutoOptExecProgress;
            // 
            // colSLSQLID
            // 
            this.colSLSQLID.AllowDBNull = false;
            this.colSLSQLID.ColumnName = "colSLSQLID";
            this.colSLSQLID.DataType = typeof(int);
            this.colSLSQLID.DefaultValue = -1;
            // 
            // colSLLocked
            // 
            this.colSLLocked.ColumnName = "colSLLocked";
            this.colSLLocked.DataType = typeof(short);
            this.colSLLocked.DefaultValue = ((short)(-1));
            // 
            // iglJobType
            // 
            this.iglJobType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglJobType.ImageStream")));
            this.iglJobType.TransparentColor = System.Drawing.Color.Transparent;
            this.iglJobType.Images.SetKeyName(0, "qso_scanning-file.png");
            this.iglJobType.Images.SetKeyName(1, "qso_scanning-database.png");
            this.iglJobType.Images.SetKeyName(2, "qso_scanning-inspector.png");
            this.iglJobType.Images.SetKeyName(3, "qso_Buffer.png");
            this.iglJobType.Images.SetKeyName(4, "PALogo.png");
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
            // 
            // gridColumn1
            // 
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckEdit_SQLSelected;
            this.gridColumn1.FieldName = "Selected SQL";
            this.gridColumn1.Name = "gridColumn1";
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            // 
            // repositoryItemCheckEdit_SQLSelected
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_SQLSelected, "repositoryItemCheckEdit_SQLSelected");
            this.repositoryItemCheckEdit_SQLSelected.Name = "repositoryItemCheckEdit_SQLSelected";
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "SQL Name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "SQL Classification";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            // 
            // gridColumn4
            // 
            this.gridColumn4.ColumnEdit = this.repositoryItemComboBox_OptStatus;
            this.gridColumn4.FieldName = "Status";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            // 
            // repositoryItemComboBox_OptStatus
            // 
            resources.ApplyResources(this.repositoryItemComboBox_OptStatus, "repositoryItemComboBox_OptStatus");
            this.repositoryItemComboBox_OptStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_OptStatus.Buttons"))))});
            this.repositoryItemComboBox_OptStatus.Name = "repositoryItemComboBox_OptStatus";
            this.repositoryItemComboBox_OptStatus.SmallImages = this.iglStatus;
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "Improvement";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "Best Alternative";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            // 
            // gridColumn7
            // 
            this.gridColumn7.ColumnEdit = this.repositoryItemComboBox_UserAction;
            this.gridColumn7.FieldName = "Action For User";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            // 
            // repositoryItemComboBox_UserAction
            // 
            resources.ApplyResources(this.repositoryItemComboBox_UserAction, "repositoryItemComboBox_UserAction");
            this.repositoryItemComboBox_UserAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_UserAction.Buttons"))))});
            this.repositoryItemComboBox_UserAction.Name = "repositoryItemComboBox_UserAction";
            this.repositoryItemComboBox_UserAction.SmallImages = this.iglActions;
            // 
            // gridColumn8
            // 
            this.gridColumn8.ColumnEdit = this.repositoryItemComboBox_SQLParsingSchema;
            this.gridColumn8.FieldName = "Set Schema";
            this.gridColumn8.Name = "gridColumn8";
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            // 
            // repositoryItemComboBox_SQLParsingSchema
            // 
            resources.ApplyResources(this.repositoryItemComboBox_SQLParsingSchema, "repositoryItemComboBox_SQLParsingSchema");
            this.repositoryItemComboBox_SQLParsingSchema.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_SQLParsingSchema.Buttons"))))});
            this.repositoryItemComboBox_SQLParsingSchema.Name = "repositoryItemComboBox_SQLParsingSchema";
            this.repositoryItemComboBox_SQLParsingSchema.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridColumn9
            // 
            this.gridColumn9.FieldName = "Intelligence Level";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            // 
            // gridColumn10
            // 
            this.gridColumn10.ColumnEdit = this.repositoryItemComboBox_BestAltCriteria;
            this.gridColumn10.FieldName = "Best Alternative Criteria";
            this.gridColumn10.Name = "gridColumn10";
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            // 
            // repositoryItemComboBox_BestAltCriteria
            // 
            resources.ApplyResources(this.repositoryItemComboBox_BestAltCriteria, "repositoryItemComboBox_BestAltCriteria");
            this.repositoryItemComboBox_BestAltCriteria.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_BestAltCriteria.Buttons"))))});
            this.repositoryItemComboBox_BestAltCriteria.Name = "repositoryItemComboBox_BestAltCriteria";
            this.repositoryItemComboBox_BestAltCriteria.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemComboBox_BestAltCriteria.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemComboBox_SQLBestAltCriteria_EditValueChanging);
            // 
            // gridColumn11
            // 
            this.gridColumn11.FieldName = "SQL Type";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            // 
            // gridColumn12
            // 
            this.gridColumn12.ColumnEdit = this.repositoryItemMemoExEdit_SQLUserComment;
            this.gridColumn12.FieldName = "User Comments";
            this.gridColumn12.Name = "gridColumn12";
            resources.ApplyResources(this.gridColumn12, "gridColumn12");
            // 
            // repositoryItemMemoExEdit_SQLUserComment
            // 
            resources.ApplyResources(this.repositoryItemMemoExEdit_SQLUserComment, "repositoryItemMemoExEdit_SQLUserComment");
            this.repositoryItemMemoExEdit_SQLUserComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit_SQLUserComment.Buttons"))))});
            this.repositoryItemMemoExEdit_SQLUserComment.Name = "repositoryItemMemoExEdit_SQLUserComment";
            this.repositoryItemMemoExEdit_SQLUserComment.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemMemoExEdit_SQLUserComment_EditValueChanging);
            // 
            // grdSQLList
            // 
            resources.ApplyResources(this.grdSQLList, "grdSQLList");
            this.grdSQLList.DataSource = this.dsJobList;
            this.grdSQLList.MainView = this.gridViewSQList;
            this.grdSQLList.Name = "grdSQLList";
            this.grdSQLList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_SQLSelected,
            this.repositoryItemLookUpEdit_Schema,
            this.repositoryItemComboBox_OptStatus,
            this.repositoryItemMemoExEdit_SQLUserComment,
            this.repositoryItemComboBox_SQLParsingSchema,
            this.repositoryItemComboBox_BestAltCriteria,
            this.repositoryItemComboBox_UserAction,
            this.repositoryItemLookUpEdit_BestAltCriteria,
            this.repositoryItemHyperLinkEdit2,
            this.repositoryItemHyperLinkEdit_SQLClassification,
            this.repositoryItemPictureEdit_Note,
            this.repositoryItemLookUpEdit_ExeSchema});
            this.hpQueue.SetShowHelp(this.grdSQLList, ((bool)(resources.GetObject("grdSQLList.ShowHelp"))));
            this.grdSQLList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSQList});
            // 
            // gridViewSQList
            // 
            this.gridViewSQList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colgrdSQLID,
            this.colgrdSQLName,
            this.colgrdSQLClassification,
            this.colgrdSQLStatus,
            this.colgrdSQLImprove,
            this.colgrdSQLBestAlternative,
            this.colgrdSQLBelongsJobID,
            this.colgrdSQLProcessing,
            this.colgrdSQLActionForUser,
            this.colgrdSQLSetSchema,
            this.colgrdSQLSetSchemaExe,
            this.colgrdSQLIntelligenceLevel,
            this.colgrdSQLBestAlternativeCriterion,
            this.colgrdSQLType,
            this.colgrdSQLUserComments,
            this.colgrdSQLNextUserActions,
            this.colgrdSQLHintforUser,
            this.colgrdSQLOriginalplancost,
            this.colgrdSQLBestAlternativeElapsedPlanCost,
            this.colgrdSQLBestAlternativeResponseCost,
            this.colgrdSQLUserSelectedCost,
            this.colgrdSQLOriginalelapsetime,
            this.colgrdSQLBestalternativeelapsetime,
            this.colgrdSQLBestalternativeresponseelapsetime,
            this.colgrdSQLUserSelectedelapsetime,
            this.colgrdSQLOriginalresponsetime,
            this.colgrdSQLBestalternativeelapseresponsetime,
            this.colgrdSQLBestalternativeresponseresponsetime,
            this.colgrdSQLUserselectedresponsetime,
            this.colgrdSQLoffset,
            this.colgrdSQLlength,
            this.colgrdSQLcolumnnumber,
            this.colgrdSQLLinenumber,
            this.colgrdSQLReplaced,
            this.colgrdSQLImprove_Cost,
            this.colgrdSQLImprove_Elap,
            this.colgrdSQLImprove_Resp,
            this.colgrdSQLBestelapsetimealternative,
            this.colgrdSQLBestresponsetimealternative,
            this.colgrdSQLBestplancostalternative,
            this.grdcolSQLBestuserselectedalternative,
            this.colgrdSQLUserselectedimprovement,
            this.colgrdBestAltCost,
            this.colgrdTimeOfOriginal,
            this.colgrdTimeOfBestAlt,
            this.grdcolBindVarStatus,
            this.colgrdSQLRowCount,
            this.colgrdSQLNote});
            this.gridViewSQList.CustomizationFormBounds = new System.Drawing.Rectangle(568, 371, 208, 191);
            this.gridViewSQList.GridControl = this.grdSQLList;
            this.gridViewSQList.Images = this.iglColHeader;
            this.gridViewSQList.Name = "gridViewSQList";
            this.gridViewSQList.OptionsDetail.ShowDetailTabs = false;
            this.gridViewSQList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSQList.OptionsSelection.MultiSelect = true;
            resources.ApplyResources(this.gridViewSQList, "gridViewSQList");
            this.gridViewSQList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewSQList_CustomDrawCell);
            this.gridViewSQList.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewSQList_CustomRowCellEdit);
            this.gridViewSQList.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewSQList_ShowGridMenu);
            this.gridViewSQList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewSQList_SelectionChanged);
            this.gridViewSQList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewSQList_FocusedRowChanged);
            this.gridViewSQList.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewSQList_CustomUnboundColumnData);
            this.gridViewSQList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewSQList_KeyDown);
            this.gridViewSQList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewSQList_MouseDown);
            this.gridViewSQList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewSQList_MouseMove);
            // 
            // colgrdSQLID
            // 
            resources.ApplyResources(this.colgrdSQLID, "colgrdSQLID");
            this.colgrdSQLID.FieldName = "SQL ID";
            this.colgrdSQLID.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLID.Name = "colgrdSQLID";
            this.colgrdSQLID.OptionsColumn.AllowEdit = false;
            this.colgrdSQLID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLID.OptionsColumn.ReadOnly = true;
            this.colgrdSQLID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLName
            // 
            resources.ApplyResources(this.colgrdSQLName, "colgrdSQLName");
            this.colgrdSQLName.FieldName = "SQLName";
            this.colgrdSQLName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLName.Name = "colgrdSQLName";
            this.colgrdSQLName.OptionsColumn.AllowEdit = false;
            this.colgrdSQLName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLName.OptionsColumn.ReadOnly = true;
            // 
            // colgrdSQLClassification
            // 
            resources.ApplyResources(this.colgrdSQLClassification, "colgrdSQLClassification");
            this.colgrdSQLClassification.ColumnEdit = this.repositoryItemHyperLinkEdit_SQLClassification;
            this.colgrdSQLClassification.FieldName = "SQLClassification";
            this.colgrdSQLClassification.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLClassification.Name = "colgrdSQLClassification";
            this.colgrdSQLClassification.OptionsColumn.AllowEdit = false;
            this.colgrdSQLClassification.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLClassification.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemHyperLinkEdit_SQLClassification
            // 
            this.repositoryItemHyperLinkEdit_SQLClassification.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemHyperLinkEdit_SQLClassification.AppearanceFocused.Font")));
            this.repositoryItemHyperLinkEdit_SQLClassification.AppearanceFocused.Options.UseFont = true;
            resources.ApplyResources(this.repositoryItemHyperLinkEdit_SQLClassification, "repositoryItemHyperLinkEdit_SQLClassification");
            this.repositoryItemHyperLinkEdit_SQLClassification.Name = "repositoryItemHyperLinkEdit_SQLClassification";
            // 
            // colgrdSQLStatus
            // 
            resources.ApplyResources(this.colgrdSQLStatus, "colgrdSQLStatus");
            this.colgrdSQLStatus.ColumnEdit = this.repositoryItemComboBox_OptStatus;
            this.colgrdSQLStatus.FieldName = "SQLStatus";
            this.colgrdSQLStatus.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLStatus.Name = "colgrdSQLStatus";
            this.colgrdSQLStatus.OptionsColumn.AllowEdit = false;
            this.colgrdSQLStatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLStatus.OptionsColumn.ReadOnly = true;
            // 
            // colgrdSQLImprove
            // 
            this.colgrdSQLImprove.AppearanceCell.Options.UseTextOptions = true;
            this.colgrdSQLImprove.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colgrdSQLImprove, "colgrdSQLImprove");
            this.colgrdSQLImprove.DisplayFormat.FormatString = "#.00";
            this.colgrdSQLImprove.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colgrdSQLImprove.FieldName = "TimesofImprovement";
            this.colgrdSQLImprove.Name = "colgrdSQLImprove";
            this.colgrdSQLImprove.OptionsColumn.AllowEdit = false;
            this.colgrdSQLImprove.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLImprove.OptionsColumn.ReadOnly = true;
            this.colgrdSQLImprove.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLBestAlternative
            // 
            resources.ApplyResources(this.colgrdSQLBestAlternative, "colgrdSQLBestAlternative");
            this.colgrdSQLBestAlternative.FieldName = "BestAlternative";
            this.colgrdSQLBestAlternative.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBestAlternative.Name = "colgrdSQLBestAlternative";
            this.colgrdSQLBestAlternative.OptionsColumn.AllowEdit = false;
            this.colgrdSQLBestAlternative.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLBestAlternative.OptionsColumn.ReadOnly = true;
            // 
            // colgrdSQLBelongsJobID
            // 
            resources.ApplyResources(this.colgrdSQLBelongsJobID, "colgrdSQLBelongsJobID");
            this.colgrdSQLBelongsJobID.FieldName = "JobID";
            this.colgrdSQLBelongsJobID.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBelongsJobID.Name = "colgrdSQLBelongsJobID";
            this.colgrdSQLBelongsJobID.OptionsColumn.AllowEdit = false;
            this.colgrdSQLBelongsJobID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLBelongsJobID.OptionsColumn.ReadOnly = true;
            this.colgrdSQLBelongsJobID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLProcessing
            // 
            resources.ApplyResources(this.colgrdSQLProcessing, "colgrdSQLProcessing");
            this.colgrdSQLProcessing.FieldName = "SQL Processing";
            this.colgrdSQLProcessing.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLProcessing.Name = "colgrdSQLProcessing";
            this.colgrdSQLProcessing.OptionsColumn.AllowEdit = false;
            this.colgrdSQLProcessing.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLProcessing.OptionsColumn.ReadOnly = true;
            this.colgrdSQLProcessing.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLProcessing.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLActionForUser
            // 
            resources.ApplyResources(this.colgrdSQLActionForUser, "colgrdSQLActionForUser");
            this.colgrdSQLActionForUser.ColumnEdit = this.repositoryItemHyperLinkEdit2;
            this.colgrdSQLActionForUser.FieldName = "Action For User";
            this.colgrdSQLActionForUser.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLActionForUser.Name = "colgrdSQLActionForUser";
            this.colgrdSQLActionForUser.OptionsColumn.AllowEdit = false;
            this.colgrdSQLActionForUser.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLActionForUser.OptionsColumn.ReadOnly = true;
            this.colgrdSQLActionForUser.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemHyperLinkEdit2
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit2, "repositoryItemHyperLinkEdit2");
            this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            // 
            // colgrdSQLSetSchema
            // 
            resources.ApplyResources(this.colgrdSQLSetSchema, "colgrdSQLSetSchema");
            this.colgrdSQLSetSchema.ColumnEdit = this.repositoryItemLookUpEdit_Schema;
            this.colgrdSQLSetSchema.FieldName = "SetSchema";
            this.colgrdSQLSetSchema.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLSetSchema.Name = "colgrdSQLSetSchema";
            this.colgrdSQLSetSchema.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // repositoryItemLookUpEdit_Schema
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit_Schema, "repositoryItemLookUpEdit_Schema");
            this.repositoryItemLookUpEdit_Schema.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit_Schema.Buttons"))), resources.GetString("repositoryItemLookUpEdit_Schema.Buttons1"), ((int)(resources.GetObject("repositoryItemLookUpEdit_Schema.Buttons2"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_Schema.Buttons3"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_Schema.Buttons4"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_Schema.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemLookUpEdit_Schema.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemLookUpEdit_Schema.Buttons7"))), new DevExpress.Utils.KeyShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space)
                                | System.Windows.Forms.Keys.Alt)))), serializableAppearanceObject1, resources.GetString("repositoryItemLookUpEdit_Schema.Buttons8"), resources.GetObject("repositoryItemLookUpEdit_Schema.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemLookUpEdit_Schema.Buttons10"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_Schema.Buttons11"))))});
            this.repositoryItemLookUpEdit_Schema.Name = "repositoryItemLookUpEdit_Schema";
            this.repositoryItemLookUpEdit_Schema.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemLookUpEdit_Schema_QueryPopUp);
            this.repositoryItemLookUpEdit_Schema.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEdit_Schema_ButtonClick);
            this.repositoryItemLookUpEdit_Schema.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemLookUpEdit_Schema_EditValueChanging);
            // 
            // colgrdSQLSetSchemaExe
            // 
            resources.ApplyResources(this.colgrdSQLSetSchemaExe, "colgrdSQLSetSchemaExe");
            this.colgrdSQLSetSchemaExe.ColumnEdit = this.repositoryItemLookUpEdit_ExeSchema;
            this.colgrdSQLSetSchemaExe.FieldName = "Set Schema for Execution";
            this.colgrdSQLSetSchemaExe.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLSetSchemaExe.Name = "colgrdSQLSetSchemaExe";
            this.colgrdSQLSetSchemaExe.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // repositoryItemLookUpEdit_ExeSchema
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit_ExeSchema, "repositoryItemLookUpEdit_ExeSchema");
            this.repositoryItemLookUpEdit_ExeSchema.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema.Buttons"))), resources.GetString("repositoryItemLookUpEdit_ExeSchema.Buttons1"), ((int)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema.Buttons2"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema.Buttons3"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema.Buttons4"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema.Buttons7"))), new DevExpress.Utils.KeyShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space)
                                | System.Windows.Forms.Keys.Alt)))), serializableAppearanceObject16, resources.GetString("repositoryItemLookUpEdit_ExeSchema.Buttons8"), resources.GetObject("repositoryItemLookUpEdit_ExeSchema.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema.Buttons10"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_ExeSchema.Buttons11"))))});
            this.repositoryItemLookUpEdit_ExeSchema.Name = "repositoryItemLookUpEdit_ExeSchema";
            this.repositoryItemLookUpEdit_ExeSchema.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemLookUpEdit_ExeSchema_QueryPopUp);
            this.repositoryItemLookUpEdit_ExeSchema.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEdit_ExeSchema_ButtonClick);
            this.repositoryItemLookUpEdit_ExeSchema.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemLookUpEdit_Schema_EditValueChanging);
            // 
            // colgrdSQLIntelligenceLevel
            // 
            resources.ApplyResources(this.colgrdSQLIntelligenceLevel, "colgrdSQLIntelligenceLevel");
            this.colgrdSQLIntelligenceLevel.FieldName = "IntelligenceLevel";
            this.colgrdSQLIntelligenceLevel.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLIntelligenceLevel.Name = "colgrdSQLIntelligenceLevel";
            this.colgrdSQLIntelligenceLevel.OptionsColumn.AllowEdit = false;
            this.colgrdSQLIntelligenceLevel.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLIntelligenceLevel.OptionsColumn.ReadOnly = true;
            // 
            // colgrdSQLBestAlternativeCriterion
            // 
            resources.ApplyResources(this.colgrdSQLBestAlternativeCriterion, "colgrdSQLBestAlternativeCriterion");
            this.colgrdSQLBestAlternativeCriterion.ColumnEdit = this.repositoryItemLookUpEdit_BestAltCriteria;
            this.colgrdSQLBestAlternativeCriterion.FieldName = "BestAlternativeCriteria";
            this.colgrdSQLBestAlternativeCriterion.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBestAlternativeCriterion.Name = "colgrdSQLBestAlternativeCriterion";
            this.colgrdSQLBestAlternativeCriterion.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // repositoryItemLookUpEdit_BestAltCriteria
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit_BestAltCriteria, "repositoryItemLookUpEdit_BestAltCriteria");
            this.repositoryItemLookUpEdit_BestAltCriteria.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit_BestAltCriteria.Buttons"))))});
            this.repositoryItemLookUpEdit_BestAltCriteria.Name = "repositoryItemLookUpEdit_BestAltCriteria";
            this.repositoryItemLookUpEdit_BestAltCriteria.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemLookUpEdit_BestAltCriteria_EditValueChanging);
            // 
            // colgrdSQLType
            // 
            resources.ApplyResources(this.colgrdSQLType, "colgrdSQLType");
            this.colgrdSQLType.FieldName = "SQLType";
            this.colgrdSQLType.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLType.Name = "colgrdSQLType";
            this.colgrdSQLType.OptionsColumn.AllowEdit = false;
            this.colgrdSQLType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLType.OptionsColumn.ReadOnly = true;
            // 
            // colgrdSQLUserComments
            // 
            resources.ApplyResources(this.colgrdSQLUserComments, "colgrdSQLUserComments");
            this.colgrdSQLUserComments.ColumnEdit = this.repositoryItemMemoExEdit_SQLUserComment;
            this.colgrdSQLUserComments.FieldName = "UserComments";
            this.colgrdSQLUserComments.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLUserComments.Name = "colgrdSQLUserComments";
            this.colgrdSQLUserComments.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colgrdSQLNextUserActions
            // 
            resources.ApplyResources(this.colgrdSQLNextUserActions, "colgrdSQLNextUserActions");
            this.colgrdSQLNextUserActions.FieldName = "NextUserActions";
            this.colgrdSQLNextUserActions.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLNextUserActions.Name = "colgrdSQLNextUserActions";
            this.colgrdSQLNextUserActions.OptionsColumn.AllowEdit = false;
            this.colgrdSQLNextUserActions.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLNextUserActions.OptionsColumn.ReadOnly = true;
            this.colgrdSQLNextUserActions.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLHintforUser
            // 
            resources.ApplyResources(this.colgrdSQLHintforUser, "colgrdSQLHintforUser");
            this.colgrdSQLHintforUser.FieldName = "Hint for User";
            this.colgrdSQLHintforUser.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLHintforUser.Name = "colgrdSQLHintforUser";
            this.colgrdSQLHintforUser.OptionsColumn.AllowEdit = false;
            this.colgrdSQLHintforUser.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLHintforUser.OptionsColumn.ReadOnly = true;
            this.colgrdSQLHintforUser.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLOriginalplancost
            // 
            this.colgrdSQLOriginalplancost.AppearanceCell.Options.UseTextOptions = true;
            this.colgrdSQLOriginalplancost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colgrdSQLOriginalplancost, "colgrdSQLOriginalplancost");
            this.colgrdSQLOriginalplancost.FieldName = "OriginalPlanCost";
            this.colgrdSQLOriginalplancost.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLOriginalplancost.Name = "colgrdSQLOriginalplancost";
            this.colgrdSQLOriginalplancost.OptionsColumn.AllowEdit = false;
            this.colgrdSQLOriginalplancost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLOriginalplancost.OptionsColumn.ReadOnly = true;
            // 
            // colgrdSQLBestAlternativeElapsedPlanCost
            // 
            this.colgrdSQLBestAlternativeElapsedPlanCost.AppearanceCell.Options.UseTextOptions = true;
            this.colgrdSQLBestAlternativeElapsedPlanCost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colgrdSQLBestAlternativeElapsedPlanCost, "colgrdSQLBestAlternativeElapsedPlanCost");
            this.colgrdSQLBestAlternativeElapsedPlanCost.FieldName = "BestAlternativeElapsedPlanCost";
            this.colgrdSQLBestAlternativeElapsedPlanCost.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBestAlternativeElapsedPlanCost.Name = "colgrdSQLBestAlternativeElapsedPlanCost";
            this.colgrdSQLBestAlternativeElapsedPlanCost.OptionsColumn.AllowEdit = false;
            this.colgrdSQLBestAlternativeElapsedPlanCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLBestAlternativeElapsedPlanCost.OptionsColumn.ReadOnly = true;
            this.colgrdSQLBestAlternativeElapsedPlanCost.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLBestAlternativeResponseCost
            // 
            resources.ApplyResources(this.colgrdSQLBestAlternativeResponseCost, "colgrdSQLBestAlternativeResponseCost");
            this.colgrdSQLBestAlternativeResponseCost.FieldName = "BestAlternativeResponseCost";
            this.colgrdSQLBestAlternativeResponseCost.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBestAlternativeResponseCost.Name = "colgrdSQLBestAlternativeResponseCost";
            this.colgrdSQLBestAlternativeResponseCost.OptionsColumn.AllowEdit = false;
            this.colgrdSQLBestAlternativeResponseCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLBestAlternativeResponseCost.OptionsColumn.ReadOnly = true;
            this.colgrdSQLBestAlternativeResponseCost.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLUserSelectedCost
            // 
            this.colgrdSQLUserSelectedCost.AppearanceCell.Options.UseTextOptions = true;
            this.colgrdSQLUserSelectedCost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colgrdSQLUserSelectedCost, "colgrdSQLUserSelectedCost");
            this.colgrdSQLUserSelectedCost.FieldName = "UserSelectedCost";
            this.colgrdSQLUserSelectedCost.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLUserSelectedCost.Name = "colgrdSQLUserSelectedCost";
            this.colgrdSQLUserSelectedCost.OptionsColumn.AllowEdit = false;
            this.colgrdSQLUserSelectedCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLUserSelectedCost.OptionsColumn.ReadOnly = true;
            this.colgrdSQLUserSelectedCost.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLOriginalelapsetime
            // 
            resources.ApplyResources(this.colgrdSQLOriginalelapsetime, "colgrdSQLOriginalelapsetime");
            this.colgrdSQLOriginalelapsetime.FieldName = "OriginalElapseTime";
            this.colgrdSQLOriginalelapsetime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLOriginalelapsetime.Name = "colgrdSQLOriginalelapsetime";
            this.colgrdSQLOriginalelapsetime.OptionsColumn.AllowEdit = false;
            this.colgrdSQLOriginalelapsetime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLOriginalelapsetime.OptionsColumn.ReadOnly = true;
            this.colgrdSQLOriginalelapsetime.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLOriginalelapsetime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLBestalternativeelapsetime
            // 
            resources.ApplyResources(this.colgrdSQLBestalternativeelapsetime, "colgrdSQLBestalternativeelapsetime");
            this.colgrdSQLBestalternativeelapsetime.FieldName = "BestAlternativeElapseTime";
            this.colgrdSQLBestalternativeelapsetime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBestalternativeelapsetime.Name = "colgrdSQLBestalternativeelapsetime";
            this.colgrdSQLBestalternativeelapsetime.OptionsColumn.AllowEdit = false;
            this.colgrdSQLBestalternativeelapsetime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLBestalternativeelapsetime.OptionsColumn.ReadOnly = true;
            this.colgrdSQLBestalternativeelapsetime.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLBestalternativeelapsetime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLBestalternativeresponseelapsetime
            // 
            resources.ApplyResources(this.colgrdSQLBestalternativeresponseelapsetime, "colgrdSQLBestalternativeresponseelapsetime");
            this.colgrdSQLBestalternativeresponseelapsetime.FieldName = "BestAlternativeResponseElapseTime";
            this.colgrdSQLBestalternativeresponseelapsetime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBestalternativeresponseelapsetime.Name = "colgrdSQLBestalternativeresponseelapsetime";
            this.colgrdSQLBestalternativeresponseelapsetime.OptionsColumn.AllowEdit = false;
            this.colgrdSQLBestalternativeresponseelapsetime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLBestalternativeresponseelapsetime.OptionsColumn.ReadOnly = true;
            this.colgrdSQLBestalternativeresponseelapsetime.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLBestalternativeresponseelapsetime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLUserSelectedelapsetime
            // 
            resources.ApplyResources(this.colgrdSQLUserSelectedelapsetime, "colgrdSQLUserSelectedelapsetime");
            this.colgrdSQLUserSelectedelapsetime.FieldName = "UserSelectedElapseTime";
            this.colgrdSQLUserSelectedelapsetime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLUserSelectedelapsetime.Name = "colgrdSQLUserSelectedelapsetime";
            this.colgrdSQLUserSelectedelapsetime.OptionsColumn.AllowEdit = false;
            this.colgrdSQLUserSelectedelapsetime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLUserSelectedelapsetime.OptionsColumn.ReadOnly = true;
            this.colgrdSQLUserSelectedelapsetime.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLUserSelectedelapsetime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLOriginalresponsetime
            // 
            resources.ApplyResources(this.colgrdSQLOriginalresponsetime, "colgrdSQLOriginalresponsetime");
            this.colgrdSQLOriginalresponsetime.FieldName = "OriginalFirstRowElapsedTime";
            this.colgrdSQLOriginalresponsetime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLOriginalresponsetime.Name = "colgrdSQLOriginalresponsetime";
            this.colgrdSQLOriginalresponsetime.OptionsColumn.AllowEdit = false;
            this.colgrdSQLOriginalresponsetime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLOriginalresponsetime.OptionsColumn.ReadOnly = true;
            this.colgrdSQLOriginalresponsetime.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLOriginalresponsetime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLBestalternativeelapseresponsetime
            // 
            resources.ApplyResources(this.colgrdSQLBestalternativeelapseresponsetime, "colgrdSQLBestalternativeelapseresponsetime");
            this.colgrdSQLBestalternativeelapseresponsetime.FieldName = "BestAlternativeElapseResponseTime";
            this.colgrdSQLBestalternativeelapseresponsetime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBestalternativeelapseresponsetime.Name = "colgrdSQLBestalternativeelapseresponsetime";
            this.colgrdSQLBestalternativeelapseresponsetime.OptionsColumn.AllowEdit = false;
            this.colgrdSQLBestalternativeelapseresponsetime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLBestalternativeelapseresponsetime.OptionsColumn.ReadOnly = true;
            this.colgrdSQLBestalternativeelapseresponsetime.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLBestalternativeelapseresponsetime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLBestalternativeresponseresponsetime
            // 
            resources.ApplyResources(this.colgrdSQLBestalternativeresponseresponsetime, "colgrdSQLBestalternativeresponseresponsetime");
            this.colgrdSQLBestalternativeresponseresponsetime.FieldName = "BestAlternativeResponseResponseTime";
            this.colgrdSQLBestalternativeresponseresponsetime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBestalternativeresponseresponsetime.Name = "colgrdSQLBestalternativeresponseresponsetime";
            this.colgrdSQLBestalternativeresponseresponsetime.OptionsColumn.AllowEdit = false;
            this.colgrdSQLBestalternativeresponseresponsetime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLBestalternativeresponseresponsetime.OptionsColumn.ReadOnly = true;
            this.colgrdSQLBestalternativeresponseresponsetime.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLBestalternativeresponseresponsetime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLUserselectedresponsetime
            // 
            resources.ApplyResources(this.colgrdSQLUserselectedresponsetime, "colgrdSQLUserselectedresponsetime");
            this.colgrdSQLUserselectedresponsetime.FieldName = "UserSelectedResponseTime";
            this.colgrdSQLUserselectedresponsetime.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLUserselectedresponsetime.Name = "colgrdSQLUserselectedresponsetime";
            this.colgrdSQLUserselectedresponsetime.OptionsColumn.AllowEdit = false;
            this.colgrdSQLUserselectedresponsetime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLUserselectedresponsetime.OptionsColumn.ReadOnly = true;
            this.colgrdSQLUserselectedresponsetime.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLUserselectedresponsetime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLoffset
            // 
            this.colgrdSQLoffset.AppearanceCell.Options.UseTextOptions = true;
            this.colgrdSQLoffset.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colgrdSQLoffset, "colgrdSQLoffset");
            this.colgrdSQLoffset.FieldName = "SQL offset";
            this.colgrdSQLoffset.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLoffset.Name = "colgrdSQLoffset";
            this.colgrdSQLoffset.OptionsColumn.AllowEdit = false;
            this.colgrdSQLoffset.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLoffset.OptionsColumn.ReadOnly = true;
            this.colgrdSQLoffset.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLoffset.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLlength
            // 
            this.colgrdSQLlength.AppearanceCell.Options.UseTextOptions = true;
            this.colgrdSQLlength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colgrdSQLlength, "colgrdSQLlength");
            this.colgrdSQLlength.FieldName = "SQL length";
            this.colgrdSQLlength.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLlength.Name = "colgrdSQLlength";
            this.colgrdSQLlength.OptionsColumn.AllowEdit = false;
            this.colgrdSQLlength.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLlength.OptionsColumn.ReadOnly = true;
            this.colgrdSQLlength.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLlength.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLcolumnnumber
            // 
            this.colgrdSQLcolumnnumber.AppearanceCell.Options.UseTextOptions = true;
            this.colgrdSQLcolumnnumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colgrdSQLcolumnnumber, "colgrdSQLcolumnnumber");
            this.colgrdSQLcolumnnumber.FieldName = "SQL column number";
            this.colgrdSQLcolumnnumber.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLcolumnnumber.Name = "colgrdSQLcolumnnumber";
            this.colgrdSQLcolumnnumber.OptionsColumn.AllowEdit = false;
            this.colgrdSQLcolumnnumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLcolumnnumber.OptionsColumn.ReadOnly = true;
            this.colgrdSQLcolumnnumber.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLcolumnnumber.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLLinenumber
            // 
            this.colgrdSQLLinenumber.AppearanceCell.Options.UseTextOptions = true;
            this.colgrdSQLLinenumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colgrdSQLLinenumber, "colgrdSQLLinenumber");
            this.colgrdSQLLinenumber.FieldName = "SQL Line number ";
            this.colgrdSQLLinenumber.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLLinenumber.Name = "colgrdSQLLinenumber";
            this.colgrdSQLLinenumber.OptionsColumn.AllowEdit = false;
            this.colgrdSQLLinenumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLLinenumber.OptionsColumn.ReadOnly = true;
            this.colgrdSQLLinenumber.OptionsColumn.ShowInCustomizationForm = false;
            this.colgrdSQLLinenumber.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLReplaced
            // 
            resources.ApplyResources(this.colgrdSQLReplaced, "colgrdSQLReplaced");
            this.colgrdSQLReplaced.FieldName = "SQL Replaced";
            this.colgrdSQLReplaced.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLReplaced.Name = "colgrdSQLReplaced";
            this.colgrdSQLReplaced.OptionsColumn.AllowEdit = false;
            this.colgrdSQLReplaced.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLReplaced.OptionsColumn.ReadOnly = true;
            this.colgrdSQLReplaced.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLImprove_Cost
            // 
            this.colgrdSQLImprove_Cost.AppearanceCell.Options.UseTextOptions = true;
            this.colgrdSQLImprove_Cost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colgrdSQLImprove_Cost, "colgrdSQLImprove_Cost");
            this.colgrdSQLImprove_Cost.DisplayFormat.FormatString = "#.00";
            this.colgrdSQLImprove_Cost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colgrdSQLImprove_Cost.FieldName = "CostImprovement";
            this.colgrdSQLImprove_Cost.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLImprove_Cost.Name = "colgrdSQLImprove_Cost";
            this.colgrdSQLImprove_Cost.OptionsColumn.AllowEdit = false;
            this.colgrdSQLImprove_Cost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLImprove_Cost.OptionsColumn.ReadOnly = true;
            this.colgrdSQLImprove_Cost.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLImprove_Elap
            // 
            resources.ApplyResources(this.colgrdSQLImprove_Elap, "colgrdSQLImprove_Elap");
            this.colgrdSQLImprove_Elap.FieldName = "ElapseTimeImprovement";
            this.colgrdSQLImprove_Elap.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLImprove_Elap.Name = "colgrdSQLImprove_Elap";
            this.colgrdSQLImprove_Elap.OptionsColumn.AllowEdit = false;
            this.colgrdSQLImprove_Elap.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLImprove_Elap.OptionsColumn.ReadOnly = true;
            this.colgrdSQLImprove_Elap.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLImprove_Resp
            // 
            resources.ApplyResources(this.colgrdSQLImprove_Resp, "colgrdSQLImprove_Resp");
            this.colgrdSQLImprove_Resp.FieldName = "ResponseTimeImprovement";
            this.colgrdSQLImprove_Resp.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLImprove_Resp.Name = "colgrdSQLImprove_Resp";
            this.colgrdSQLImprove_Resp.OptionsColumn.AllowEdit = false;
            this.colgrdSQLImprove_Resp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLImprove_Resp.OptionsColumn.ReadOnly = true;
            this.colgrdSQLImprove_Resp.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLBestelapsetimealternative
            // 
            resources.ApplyResources(this.colgrdSQLBestelapsetimealternative, "colgrdSQLBestelapsetimealternative");
            this.colgrdSQLBestelapsetimealternative.FieldName = "BestElapseTimeAlternative";
            this.colgrdSQLBestelapsetimealternative.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBestelapsetimealternative.Name = "colgrdSQLBestelapsetimealternative";
            this.colgrdSQLBestelapsetimealternative.OptionsColumn.AllowEdit = false;
            this.colgrdSQLBestelapsetimealternative.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLBestelapsetimealternative.OptionsColumn.ReadOnly = true;
            this.colgrdSQLBestelapsetimealternative.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLBestresponsetimealternative
            // 
            resources.ApplyResources(this.colgrdSQLBestresponsetimealternative, "colgrdSQLBestresponsetimealternative");
            this.colgrdSQLBestresponsetimealternative.FieldName = "BestResponseTimeAlternative";
            this.colgrdSQLBestresponsetimealternative.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBestresponsetimealternative.Name = "colgrdSQLBestresponsetimealternative";
            this.colgrdSQLBestresponsetimealternative.OptionsColumn.AllowEdit = false;
            this.colgrdSQLBestresponsetimealternative.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLBestresponsetimealternative.OptionsColumn.ReadOnly = true;
            this.colgrdSQLBestresponsetimealternative.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLBestplancostalternative
            // 
            resources.ApplyResources(this.colgrdSQLBestplancostalternative, "colgrdSQLBestplancostalternative");
            this.colgrdSQLBestplancostalternative.FieldName = "BestPlanCostAlternative";
            this.colgrdSQLBestplancostalternative.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLBestplancostalternative.Name = "colgrdSQLBestplancostalternative";
            this.colgrdSQLBestplancostalternative.OptionsColumn.AllowEdit = false;
            this.colgrdSQLBestplancostalternative.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLBestplancostalternative.OptionsColumn.ReadOnly = true;
            this.colgrdSQLBestplancostalternative.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdcolSQLBestuserselectedalternative
            // 
            resources.ApplyResources(this.grdcolSQLBestuserselectedalternative, "grdcolSQLBestuserselectedalternative");
            this.grdcolSQLBestuserselectedalternative.FieldName = "BestUserSelectedAlternative";
            this.grdcolSQLBestuserselectedalternative.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolSQLBestuserselectedalternative.Name = "grdcolSQLBestuserselectedalternative";
            this.grdcolSQLBestuserselectedalternative.OptionsColumn.AllowEdit = false;
            this.grdcolSQLBestuserselectedalternative.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolSQLBestuserselectedalternative.OptionsColumn.ReadOnly = true;
            this.grdcolSQLBestuserselectedalternative.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLUserselectedimprovement
            // 
            resources.ApplyResources(this.colgrdSQLUserselectedimprovement, "colgrdSQLUserselectedimprovement");
            this.colgrdSQLUserselectedimprovement.FieldName = "UserSelectedImprovement";
            this.colgrdSQLUserselectedimprovement.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdSQLUserselectedimprovement.Name = "colgrdSQLUserselectedimprovement";
            this.colgrdSQLUserselectedimprovement.OptionsColumn.AllowEdit = false;
            this.colgrdSQLUserselectedimprovement.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLUserselectedimprovement.OptionsColumn.ReadOnly = true;
            this.colgrdSQLUserselectedimprovement.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdBestAltCost
            // 
            this.colgrdBestAltCost.AppearanceCell.Options.UseTextOptions = true;
            this.colgrdBestAltCost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colgrdBestAltCost, "colgrdBestAltCost");
            this.colgrdBestAltCost.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdBestAltCost.Name = "colgrdBestAltCost";
            this.colgrdBestAltCost.OptionsColumn.AllowEdit = false;
            this.colgrdBestAltCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdBestAltCost.OptionsColumn.ReadOnly = true;
            // 
            // colgrdTimeOfOriginal
            // 
            resources.ApplyResources(this.colgrdTimeOfOriginal, "colgrdTimeOfOriginal");
            this.colgrdTimeOfOriginal.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdTimeOfOriginal.Name = "colgrdTimeOfOriginal";
            this.colgrdTimeOfOriginal.OptionsColumn.AllowEdit = false;
            this.colgrdTimeOfOriginal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdTimeOfOriginal.OptionsColumn.ReadOnly = true;
            this.colgrdTimeOfOriginal.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdTimeOfBestAlt
            // 
            resources.ApplyResources(this.colgrdTimeOfBestAlt, "colgrdTimeOfBestAlt");
            this.colgrdTimeOfBestAlt.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colgrdTimeOfBestAlt.Name = "colgrdTimeOfBestAlt";
            this.colgrdTimeOfBestAlt.OptionsColumn.AllowEdit = false;
            this.colgrdTimeOfBestAlt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdTimeOfBestAlt.OptionsColumn.ReadOnly = true;
            this.colgrdTimeOfBestAlt.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // grdcolBindVarStatus
            // 
            resources.ApplyResources(this.grdcolBindVarStatus, "grdcolBindVarStatus");
            this.grdcolBindVarStatus.FieldName = "BindVarStatus";
            this.grdcolBindVarStatus.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolBindVarStatus.Name = "grdcolBindVarStatus";
            this.grdcolBindVarStatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolBindVarStatus.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colgrdSQLRowCount
            // 
            this.colgrdSQLRowCount.AppearanceCell.Options.UseTextOptions = true;
            this.colgrdSQLRowCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colgrdSQLRowCount, "colgrdSQLRowCount");
            this.colgrdSQLRowCount.FieldName = "RowCount";
            this.colgrdSQLRowCount.Name = "colgrdSQLRowCount";
            this.colgrdSQLRowCount.OptionsColumn.AllowEdit = false;
            this.colgrdSQLRowCount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colgrdSQLRowCount.OptionsColumn.ReadOnly = true;
            this.colgrdSQLRowCount.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colgrdSQLNote
            // 
            resources.ApplyResources(this.colgrdSQLNote, "colgrdSQLNote");
            this.colgrdSQLNote.ColumnEdit = this.repositoryItemPictureEdit_Note;
            this.colgrdSQLNote.FieldName = "colgrdSQLNote";
            this.colgrdSQLNote.Name = "colgrdSQLNote";
            this.colgrdSQLNote.OptionsColumn.AllowEdit = false;
            this.colgrdSQLNote.OptionsColumn.AllowSize = false;
            this.colgrdSQLNote.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colgrdSQLNote.OptionsColumn.FixedWidth = true;
            this.colgrdSQLNote.OptionsColumn.ReadOnly = true;
            this.colgrdSQLNote.OptionsColumn.ShowCaption = false;
            this.colgrdSQLNote.OptionsFilter.AllowAutoFilter = false;
            this.colgrdSQLNote.OptionsFilter.AllowFilter = false;
            this.colgrdSQLNote.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // repositoryItemPictureEdit_Note
            // 
            this.repositoryItemPictureEdit_Note.Name = "repositoryItemPictureEdit_Note";
            resources.ApplyResources(this.repositoryItemPictureEdit_Note, "repositoryItemPictureEdit_Note");
            // 
            // iglColHeader
            // 
            this.iglColHeader.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglColHeader.ImageStream")));
            this.iglColHeader.TransparentColor = System.Drawing.Color.Transparent;
            this.iglColHeader.Images.SetKeyName(0, "qso_note_grey.png");
            // 
            // dsConnectionProfile
            // 
            this.dsConnectionProfile.DataSetName = "NewDataSet";
            this.dsConnectionProfile.Tables.AddRange(new System.Data.DataTable[] {
            this.tblConnectionProfile});
            // 
            // tblConnectionProfile
            // 
            this.tblConnectionProfile.Columns.AddRange(new System.Data.DataColumn[] {
            this.colLogin,
            this.colHost,
            this.colConnectionAs,
            this.colConnectionString,
            this.colConnectionForDisplay});
            this.tblConnectionProfile.TableName = "tblConnectionProfile";
            // 
            // colLogin
            // 
            this.colLogin.ColumnName = "LoginName";
            // 
            // colHost
            // 
            this.colHost.ColumnName = "Host";
            // 
            // colConnectionAs
            // 
            this.colConnectionAs.ColumnName = "ConnectionAs";
            // 
            // colConnectionString
            // 
            this.colConnectionString.ColumnName = "ConnectionString";
            // 
            // colConnectionForDisplay
            // 
            this.colConnectionForDisplay.ColumnName = "ConnectionForDisplay";
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.Tabbed;
            this.dockManager1.HostContainerControl = this;
            this.dockManager1.ImageList = this.iglToolWindow;
            this.dockManager1.ToolWindowsCanClose = false;
            this.dockManager1.ToolWindowsCanFloat = false;
            // 
            // iglToolWindow
            // 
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
            // 
            // pccJobExplanation
            // 
            this.pccJobExplanation.Controls.Add(this.memJobExplain);
            resources.ApplyResources(this.pccJobExplanation, "pccJobExplanation");
            this.pccJobExplanation.Name = "pccJobExplanation";
            this.hpQueue.SetShowHelp(this.pccJobExplanation, ((bool)(resources.GetObject("pccJobExplanation.ShowHelp"))));
            // 
            // memJobExplain
            // 
            resources.ApplyResources(this.memJobExplain, "memJobExplain");
            this.memJobExplain.Name = "memJobExplain";
            this.memJobExplain.Properties.ReadOnly = true;
            this.hpQueue.SetShowHelp(this.memJobExplain, ((bool)(resources.GetObject("memJobExplain.ShowHelp"))));
            this.memJobExplain.UseOptimizedRendering = true;
            // 
            // barDockControl7
            // 
            this.barDockControl7.CausesValidation = false;
            resources.ApplyResources(this.barDockControl7, "barDockControl7");
            this.hpQueue.SetShowHelp(this.barDockControl7, ((bool)(resources.GetObject("barDockControl7.ShowHelp"))));
            // 
            // barDockControl8
            // 
            this.barDockControl8.CausesValidation = false;
            resources.ApplyResources(this.barDockControl8, "barDockControl8");
            this.hpQueue.SetShowHelp(this.barDockControl8, ((bool)(resources.GetObject("barDockControl8.ShowHelp"))));
            // 
            // barDockControl6
            // 
            this.barDockControl6.CausesValidation = false;
            resources.ApplyResources(this.barDockControl6, "barDockControl6");
            this.hpQueue.SetShowHelp(this.barDockControl6, ((bool)(resources.GetObject("barDockControl6.ShowHelp"))));
            // 
            // barDockControl5
            // 
            this.barDockControl5.CausesValidation = false;
            resources.ApplyResources(this.barDockControl5, "barDockControl5");
            this.hpQueue.SetShowHelp(this.barDockControl5, ((bool)(resources.GetObject("barDockControl5.ShowHelp"))));
            // 
            // tlwOriSQL
            // 
            this.tlwOriSQL.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwOriSQL.Controls.Add(this.ucOriSQLEditor);
            resources.ApplyResources(this.tlwOriSQL, "tlwOriSQL");
            this.tlwOriSQL.DockedSize = new System.Drawing.Size(484, 282);
            this.tlwOriSQL.DockManager = this.dockManager1;
            this.tlwOriSQL.ImageIndex = 7;
            this.tlwOriSQL.Key = "tlwOriSQL";
            this.tlwOriSQL.Name = "tlwOriSQL";
            this.hpQueue.SetShowHelp(this.tlwOriSQL, ((bool)(resources.GetObject("tlwOriSQL.ShowHelp"))));
            // 
            // ucOriSQLEditor
            // 
            resources.ApplyResources(this.ucOriSQLEditor, "ucOriSQLEditor");
            this.ucOriSQLEditor.Modified = false;
            this.ucOriSQLEditor.Name = "ucOriSQLEditor";
            this.ucOriSQLEditor.ReadOnly = true;
            this.hpQueue.SetShowHelp(this.ucOriSQLEditor, ((bool)(resources.GetObject("ucOriSQLEditor.ShowHelp"))));
            this.ucOriSQLEditor.ShowOpenInSQLInspectorMenuItem = false;
            this.ucOriSQLEditor.ShowOptimizeBatchMenuItem = false;
            this.ucOriSQLEditor.ShowOptimizeGroupMenuItem = false;
            this.ucOriSQLEditor.ShowOptimizeInQueueBtn = false;
            this.ucOriSQLEditor.ShowOptimizeInSQLabBtn = false;
            this.ucOriSQLEditor.ShowSavetoRepositoryBtn = false;
            this.ucOriSQLEditor.ShowToolBar = false;
            this.ucOriSQLEditor.SQLText = "";
            // 
            // tlwBestSQL
            // 
            this.tlwBestSQL.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwBestSQL.Controls.Add(this.ucBestSQLEditor);
            resources.ApplyResources(this.tlwBestSQL, "tlwBestSQL");
            this.tlwBestSQL.DockedSize = new System.Drawing.Size(480, 282);
            this.tlwBestSQL.DockManager = this.dockManager1;
            this.tlwBestSQL.ImageIndex = 9;
            this.tlwBestSQL.Key = "tlwBestSQL";
            this.tlwBestSQL.Name = "tlwBestSQL";
            this.hpQueue.SetShowHelp(this.tlwBestSQL, ((bool)(resources.GetObject("tlwBestSQL.ShowHelp"))));
            // 
            // ucBestSQLEditor
            // 
            resources.ApplyResources(this.ucBestSQLEditor, "ucBestSQLEditor");
            this.ucBestSQLEditor.Modified = false;
            this.ucBestSQLEditor.Name = "ucBestSQLEditor";
            this.ucBestSQLEditor.ReadOnly = true;
            this.hpQueue.SetShowHelp(this.ucBestSQLEditor, ((bool)(resources.GetObject("ucBestSQLEditor.ShowHelp"))));
            this.ucBestSQLEditor.ShowOpenInSQLInspectorMenuItem = false;
            this.ucBestSQLEditor.ShowOptimizeBatchMenuItem = false;
            this.ucBestSQLEditor.ShowOptimizeGroupMenuItem = false;
            this.ucBestSQLEditor.ShowOptimizeInQueueBtn = false;
            this.ucBestSQLEditor.ShowOptimizeInSQLabBtn = false;
            this.ucBestSQLEditor.ShowSavetoRepositoryBtn = false;
            this.ucBestSQLEditor.ShowToolBar = false;
            this.ucBestSQLEditor.SQLText = "";
            // 
            // tlwOriPlan
            // 
            this.tlwOriPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwOriPlan.Controls.Add(this.ucOriPlan);
            resources.ApplyResources(this.tlwOriPlan, "tlwOriPlan");
            this.tlwOriPlan.DockedSize = new System.Drawing.Size(484, 282);
            this.tlwOriPlan.DockManager = this.dockManager1;
            this.tlwOriPlan.ImageIndex = 2;
            this.tlwOriPlan.Key = "tlwOriPlan";
            this.tlwOriPlan.Name = "tlwOriPlan";
            this.hpQueue.SetShowHelp(this.tlwOriPlan, ((bool)(resources.GetObject("tlwOriPlan.ShowHelp"))));
            // 
            // ucOriPlan
            // 
            this.ucOriPlan.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucOriPlan.Appearance.BackColor")));
            this.ucOriPlan.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucOriPlan, "ucOriPlan");
            this.ucOriPlan.ForceShowActualStatComparisonButton = false;
            this.ucOriPlan.Name = "ucOriPlan";
            this.ucOriPlan.ShowAllPlanTablesButton = false;
            this.ucOriPlan.ShowAllPlanTablesChecked = false;
            this.hpQueue.SetShowHelp(this.ucOriPlan, ((bool)(resources.GetObject("ucOriPlan.ShowHelp"))));
            this.ucOriPlan.ShowPlanStep += new Quest.Tuning.Common.ucExplainPlan.ShowPlanStepHandler(this.ucOriPlan_ShowPlanStep);
            this.ucOriPlan.ShowPlanHelp += new Quest.Tuning.Common.ucExplainPlan.ShowPlanHelpHandler(this.ucOriPlan_ShowPlanHelp);
            // 
            // tlwBestPlan
            // 
            this.tlwBestPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwBestPlan.Controls.Add(this.ucBestPlan);
            this.tlwBestPlan.Controls.Add(this.pccJobExplanation);
            resources.ApplyResources(this.tlwBestPlan, "tlwBestPlan");
            this.tlwBestPlan.DockedSize = new System.Drawing.Size(480, 282);
            this.tlwBestPlan.DockManager = this.dockManager1;
            this.tlwBestPlan.ImageIndex = 8;
            this.tlwBestPlan.Key = "tlwBestPlan";
            this.tlwBestPlan.Name = "tlwBestPlan";
            this.hpQueue.SetShowHelp(this.tlwBestPlan, ((bool)(resources.GetObject("tlwBestPlan.ShowHelp"))));
            // 
            // ucBestPlan
            // 
            this.ucBestPlan.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucBestPlan.Appearance.BackColor")));
            this.ucBestPlan.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucBestPlan, "ucBestPlan");
            this.ucBestPlan.ForceShowActualStatComparisonButton = false;
            this.ucBestPlan.Name = "ucBestPlan";
            this.ucBestPlan.ShowAllPlanTablesButton = false;
            this.ucBestPlan.ShowAllPlanTablesChecked = false;
            this.hpQueue.SetShowHelp(this.ucBestPlan, ((bool)(resources.GetObject("ucBestPlan.ShowHelp"))));
            this.ucBestPlan.ShowPlanStep += new Quest.Tuning.Common.ucExplainPlan.ShowPlanStepHandler(this.ucBestPlan_ShowPlanStep);
            this.ucBestPlan.ShowPlanHelp += new Quest.Tuning.Common.ucExplainPlan.ShowPlanHelpHandler(this.ucBestPlan_ShowPlanHelp);
            // 
            // popInputBindVariables
            // 
            this.popInputBindVariables.Manager = this.barManagerSQL;
            this.popInputBindVariables.Name = "popInputBindVariables";
            // 
            // barManagerSQL
            // 
            this.barManagerSQL.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar5,
            this.barProcessing});
            this.barManagerSQL.DockControls.Add(this.barDockControl5);
            this.barManagerSQL.DockControls.Add(this.barDockControl6);
            this.barManagerSQL.DockControls.Add(this.barDockControl7);
            this.barManagerSQL.DockControls.Add(this.barDockControl8);
            this.barManagerSQL.Form = this.tlwSQLList;
            this.barManagerSQL.Images = this.iglActions;
            this.barManagerSQL.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSQLOptimizePullDown,
            this.btnSQLNUAction_EXE,
            this.btnNUAction_EXEAgain,
            this.btnNUAction_GoFirstRow,
            this.btnNUAction_InputBindVar,
            this.btnSQLNUAction_InputBindVarANDEXE,
            this.btnSQLNUAction_OptSQL,
            this.btnSQLNUAction_OptSQLAgain,
            this.btnSQLNUAction_ScanAgainANDOpt,
            this.btnSQLNUAction_ScanANDOpt,
            this.btnSQLNUAction_ShowExplanation,
            this.btnNextUserAction_ShowError,
            this.btnNextUserAction_Exe,
            this.btnNextUserAction_PreExe,
            this.btnNextUserAction_ExeAgain,
            this.btnNextUserAction_GoFirstRow,
            this.btnNextUserAction_InputBindVar,
            this.btnNextUserAction_InputBindVarAndExe,
            this.btnNextUserAction_InputBindVarAndPreExe,
            this.btnNextUserAction_OptSQL,
            this.btnNextUserAction_OptSQLAgain,
            this.btnNextUserAction_ScanAgainAndOpt,
            this.btnNextUserAction_ScanAndOpt,
            this.btnNextUserAction_OpenInSQLab,
            this.btnNextUserAction_MarkAsUserIgnored,
            this.btnNextUserAction_ChangeExeCriteria,
            this.btnNextUserAction_ShowExplanation,
            this.btnSQLOpeninSQLab,
            this.btnSQLAbortCurrent,
            this.btnSQLExecuteList,
            this.btnSQLInputBindVar,
            this.btnSQLAbortAll,
            this.btnSQLShowCaption,
            this.btnSQLClassificationAndConversion,
            this.btnMarkAsUserIgnored,
            this.btn_BMFCurrentToolbar,
            this.prbWorking});
            this.barManagerSQL.MaxItemId = 119;
            this.barManagerSQL.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar3,
            this.repositoryItemTextEdit2,
            this.repositoryItemProgressBar1});
            this.barManagerSQL.ShowToolbarsContextMenu += new DevExpress.XtraBars.ShowToolbarsContextMenuEventHandler(this.barManagerSQL_ShowToolbarsContextMenu);
            // 
            // bar5
            // 
            this.bar5.BarName = "SQL in Selected Job Toolbar";
            this.bar5.DockCol = 0;
            this.bar5.DockRow = 0;
            this.bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar5.FloatLocation = new System.Drawing.Point(156, 155);
            this.bar5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLOptimizePullDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLExecuteList),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLAbortAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_BMFCurrentToolbar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLOpeninSQLab, true)});
            this.bar5.OptionsBar.DisableClose = true;
            resources.ApplyResources(this.bar5, "bar5");
            // 
            // btnSQLOptimizePullDown
            // 
            resources.ApplyResources(this.btnSQLOptimizePullDown, "btnSQLOptimizePullDown");
            this.btnSQLOptimizePullDown.Id = 18;
            this.btnSQLOptimizePullDown.ImageIndex = 18;
            this.btnSQLOptimizePullDown.Name = "btnSQLOptimizePullDown";
            this.btnSQLOptimizePullDown.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSQLOptimizePullDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLOptimizePullDown_ItemClick);
            // 
            // btnSQLExecuteList
            // 
            resources.ApplyResources(this.btnSQLExecuteList, "btnSQLExecuteList");
            this.btnSQLExecuteList.Id = 74;
            this.btnSQLExecuteList.ImageIndex = 23;
            this.btnSQLExecuteList.Name = "btnSQLExecuteList";
            this.btnSQLExecuteList.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSQLExecuteList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLExecuteList_ItemClick);
            // 
            // btnSQLAbortAll
            // 
            resources.ApplyResources(this.btnSQLAbortAll, "btnSQLAbortAll");
            this.btnSQLAbortAll.Id = 82;
            this.btnSQLAbortAll.ImageIndex = 45;
            this.btnSQLAbortAll.Name = "btnSQLAbortAll";
            this.btnSQLAbortAll.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSQLAbortAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLListAbortAll_ItemClick);
            // 
            // btn_BMFCurrentToolbar
            // 
            resources.ApplyResources(this.btn_BMFCurrentToolbar, "btn_BMFCurrentToolbar");
            this.btn_BMFCurrentToolbar.Id = 95;
            this.btn_BMFCurrentToolbar.ImageIndex = 51;
            this.btn_BMFCurrentToolbar.Name = "btn_BMFCurrentToolbar";
            this.btn_BMFCurrentToolbar.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btn_BMFCurrentToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_BMFCurrentToolbar_ItemClick);
            // 
            // btnSQLOpeninSQLab
            // 
            resources.ApplyResources(this.btnSQLOpeninSQLab, "btnSQLOpeninSQLab");
            this.btnSQLOpeninSQLab.Id = 58;
            this.btnSQLOpeninSQLab.ImageIndex = 38;
            this.btnSQLOpeninSQLab.Name = "btnSQLOpeninSQLab";
            this.btnSQLOpeninSQLab.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSQLOpeninSQLab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSendtoSQLLab_ItemClick);
            // 
            // barProcessing
            // 
            this.barProcessing.BarName = "barProcessing";
            this.barProcessing.DockCol = 0;
            this.barProcessing.DockRow = 1;
            this.barProcessing.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barProcessing.FloatLocation = new System.Drawing.Point(28, 170);
            this.barProcessing.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.prbWorking)});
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
            this.prbWorking.Id = 105;
            this.prbWorking.Name = "prbWorking";
            resources.ApplyResources(this.prbWorking, "prbWorking");
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // tlwSQLList
            // 
            this.tlwSQLList.Controls.Add(this.popSQLInfoContainer);
            this.tlwSQLList.Controls.Add(this.grdSQLList);
            this.tlwSQLList.Controls.Add(this.barDockControl7);
            this.tlwSQLList.Controls.Add(this.barDockControl8);
            this.tlwSQLList.Controls.Add(this.barDockControl6);
            this.tlwSQLList.Controls.Add(this.barDockControl5);
            resources.ApplyResources(this.tlwSQLList, "tlwSQLList");
            this.tlwSQLList.DockedSize = new System.Drawing.Size(760, 334);
            this.tlwSQLList.DockManager = this.dockManager1;
            this.tlwSQLList.ImageIndex = 1;
            this.tlwSQLList.Key = "tlwSQLList";
            this.tlwSQLList.Name = "tlwSQLList";
            this.hpQueue.SetShowHelp(this.tlwSQLList, ((bool)(resources.GetObject("tlwSQLList.ShowHelp"))));
            // 
            // popSQLInfoContainer
            // 
            this.popSQLInfoContainer.Controls.Add(this.ucHtmlSQLInfoJobUI);
            resources.ApplyResources(this.popSQLInfoContainer, "popSQLInfoContainer");
            this.popSQLInfoContainer.Name = "popSQLInfoContainer";
            this.hpQueue.SetShowHelp(this.popSQLInfoContainer, ((bool)(resources.GetObject("popSQLInfoContainer.ShowHelp"))));
            // 
            // ucHtmlSQLInfoJobUI
            // 
            resources.ApplyResources(this.ucHtmlSQLInfoJobUI, "ucHtmlSQLInfoJobUI");
            this.ucHtmlSQLInfoJobUI.Name = "ucHtmlSQLInfoJobUI";
            this.hpQueue.SetShowHelp(this.ucHtmlSQLInfoJobUI, ((bool)(resources.GetObject("ucHtmlSQLInfoJobUI.ShowHelp"))));
            // 
            // btnSQLNUAction_EXE
            // 
            resources.ApplyResources(this.btnSQLNUAction_EXE, "btnSQLNUAction_EXE");
            this.btnSQLNUAction_EXE.Id = 39;
            this.btnSQLNUAction_EXE.Name = "btnSQLNUAction_EXE";
            this.btnSQLNUAction_EXE.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnNUAction_EXEAgain
            // 
            resources.ApplyResources(this.btnNUAction_EXEAgain, "btnNUAction_EXEAgain");
            this.btnNUAction_EXEAgain.Id = 40;
            this.btnNUAction_EXEAgain.Name = "btnNUAction_EXEAgain";
            this.btnNUAction_EXEAgain.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnNUAction_GoFirstRow
            // 
            resources.ApplyResources(this.btnNUAction_GoFirstRow, "btnNUAction_GoFirstRow");
            this.btnNUAction_GoFirstRow.Id = 41;
            this.btnNUAction_GoFirstRow.Name = "btnNUAction_GoFirstRow";
            this.btnNUAction_GoFirstRow.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnNUAction_InputBindVar
            // 
            resources.ApplyResources(this.btnNUAction_InputBindVar, "btnNUAction_InputBindVar");
            this.btnNUAction_InputBindVar.Id = 42;
            this.btnNUAction_InputBindVar.Name = "btnNUAction_InputBindVar";
            this.btnNUAction_InputBindVar.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnSQLNUAction_InputBindVarANDEXE
            // 
            resources.ApplyResources(this.btnSQLNUAction_InputBindVarANDEXE, "btnSQLNUAction_InputBindVarANDEXE");
            this.btnSQLNUAction_InputBindVarANDEXE.Id = 43;
            this.btnSQLNUAction_InputBindVarANDEXE.Name = "btnSQLNUAction_InputBindVarANDEXE";
            this.btnSQLNUAction_InputBindVarANDEXE.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnSQLNUAction_OptSQL
            // 
            resources.ApplyResources(this.btnSQLNUAction_OptSQL, "btnSQLNUAction_OptSQL");
            this.btnSQLNUAction_OptSQL.Id = 45;
            this.btnSQLNUAction_OptSQL.Name = "btnSQLNUAction_OptSQL";
            this.btnSQLNUAction_OptSQL.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnSQLNUAction_OptSQLAgain
            // 
            resources.ApplyResources(this.btnSQLNUAction_OptSQLAgain, "btnSQLNUAction_OptSQLAgain");
            this.btnSQLNUAction_OptSQLAgain.Id = 47;
            this.btnSQLNUAction_OptSQLAgain.Name = "btnSQLNUAction_OptSQLAgain";
            this.btnSQLNUAction_OptSQLAgain.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnSQLNUAction_ScanAgainANDOpt
            // 
            resources.ApplyResources(this.btnSQLNUAction_ScanAgainANDOpt, "btnSQLNUAction_ScanAgainANDOpt");
            this.btnSQLNUAction_ScanAgainANDOpt.Id = 48;
            this.btnSQLNUAction_ScanAgainANDOpt.Name = "btnSQLNUAction_ScanAgainANDOpt";
            this.btnSQLNUAction_ScanAgainANDOpt.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnSQLNUAction_ScanANDOpt
            // 
            resources.ApplyResources(this.btnSQLNUAction_ScanANDOpt, "btnSQLNUAction_ScanANDOpt");
            this.btnSQLNUAction_ScanANDOpt.Id = 49;
            this.btnSQLNUAction_ScanANDOpt.Name = "btnSQLNUAction_ScanANDOpt";
            this.btnSQLNUAction_ScanANDOpt.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnSQLNUAction_ShowExplanation
            // 
            resources.ApplyResources(this.btnSQLNUAction_ShowExplanation, "btnSQLNUAction_ShowExplanation");
            this.btnSQLNUAction_ShowExplanation.Id = 57;
            this.btnSQLNUAction_ShowExplanation.Name = "btnSQLNUAction_ShowExplanation";
            this.btnSQLNUAction_ShowExplanation.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnNextUserAction_ShowError
            // 
            resources.ApplyResources(this.btnNextUserAction_ShowError, "btnNextUserAction_ShowError");
            this.btnNextUserAction_ShowError.Id = 101;
            this.btnNextUserAction_ShowError.Name = "btnNextUserAction_ShowError";
            this.btnNextUserAction_ShowError.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_ShowError.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_ShowError_ItemClick);
            // 
            // btnNextUserAction_Exe
            // 
            resources.ApplyResources(this.btnNextUserAction_Exe, "btnNextUserAction_Exe");
            this.btnNextUserAction_Exe.Id = 102;
            this.btnNextUserAction_Exe.Name = "btnNextUserAction_Exe";
            this.btnNextUserAction_Exe.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_Exe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_Exe_ItemClick);
            // 
            // btnNextUserAction_PreExe
            // 
            resources.ApplyResources(this.btnNextUserAction_PreExe, "btnNextUserAction_PreExe");
            this.btnNextUserAction_PreExe.Id = 103;
            this.btnNextUserAction_PreExe.Name = "btnNextUserAction_PreExe";
            this.btnNextUserAction_PreExe.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_PreExe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_PreExe_ItemClick);
            // 
            // btnNextUserAction_ExeAgain
            // 
            resources.ApplyResources(this.btnNextUserAction_ExeAgain, "btnNextUserAction_ExeAgain");
            this.btnNextUserAction_ExeAgain.Id = 106;
            this.btnNextUserAction_ExeAgain.Name = "btnNextUserAction_ExeAgain";
            this.btnNextUserAction_ExeAgain.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_ExeAgain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_ExeAgain_ItemClick);
            // 
            // btnNextUserAction_GoFirstRow
            // 
            resources.ApplyResources(this.btnNextUserAction_GoFirstRow, "btnNextUserAction_GoFirstRow");
            this.btnNextUserAction_GoFirstRow.Id = 107;
            this.btnNextUserAction_GoFirstRow.Name = "btnNextUserAction_GoFirstRow";
            this.btnNextUserAction_GoFirstRow.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_GoFirstRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_GoFirstRow_ItemClick);
            // 
            // btnNextUserAction_InputBindVar
            // 
            resources.ApplyResources(this.btnNextUserAction_InputBindVar, "btnNextUserAction_InputBindVar");
            this.btnNextUserAction_InputBindVar.Id = 108;
            this.btnNextUserAction_InputBindVar.Name = "btnNextUserAction_InputBindVar";
            this.btnNextUserAction_InputBindVar.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_InputBindVar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_InputBindVar_ItemClick);
            // 
            // btnNextUserAction_InputBindVarAndExe
            // 
            resources.ApplyResources(this.btnNextUserAction_InputBindVarAndExe, "btnNextUserAction_InputBindVarAndExe");
            this.btnNextUserAction_InputBindVarAndExe.Id = 109;
            this.btnNextUserAction_InputBindVarAndExe.Name = "btnNextUserAction_InputBindVarAndExe";
            this.btnNextUserAction_InputBindVarAndExe.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_InputBindVarAndExe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_InputBindVarAndExe_ItemClick);
            // 
            // btnNextUserAction_InputBindVarAndPreExe
            // 
            resources.ApplyResources(this.btnNextUserAction_InputBindVarAndPreExe, "btnNextUserAction_InputBindVarAndPreExe");
            this.btnNextUserAction_InputBindVarAndPreExe.Id = 110;
            this.btnNextUserAction_InputBindVarAndPreExe.Name = "btnNextUserAction_InputBindVarAndPreExe";
            this.btnNextUserAction_InputBindVarAndPreExe.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_InputBindVarAndPreExe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_InputBindVarAndPreExe_ItemClick);
            // 
            // btnNextUserAction_OptSQL
            // 
            resources.ApplyResources(this.btnNextUserAction_OptSQL, "btnNextUserAction_OptSQL");
            this.btnNextUserAction_OptSQL.Id = 111;
            this.btnNextUserAction_OptSQL.Name = "btnNextUserAction_OptSQL";
            this.btnNextUserAction_OptSQL.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_OptSQL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_OptSQL_ItemClick);
            // 
            // btnNextUserAction_OptSQLAgain
            // 
            resources.ApplyResources(this.btnNextUserAction_OptSQLAgain, "btnNextUserAction_OptSQLAgain");
            this.btnNextUserAction_OptSQLAgain.Id = 112;
            this.btnNextUserAction_OptSQLAgain.Name = "btnNextUserAction_OptSQLAgain";
            this.btnNextUserAction_OptSQLAgain.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_OptSQLAgain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_OptSQLAgain_ItemClick);
            // 
            // btnNextUserAction_ScanAgainAndOpt
            // 
            resources.ApplyResources(this.btnNextUserAction_ScanAgainAndOpt, "btnNextUserAction_ScanAgainAndOpt");
            this.btnNextUserAction_ScanAgainAndOpt.Id = 113;
            this.btnNextUserAction_ScanAgainAndOpt.Name = "btnNextUserAction_ScanAgainAndOpt";
            this.btnNextUserAction_ScanAgainAndOpt.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnNextUserAction_ScanAndOpt
            // 
            resources.ApplyResources(this.btnNextUserAction_ScanAndOpt, "btnNextUserAction_ScanAndOpt");
            this.btnNextUserAction_ScanAndOpt.Id = 114;
            this.btnNextUserAction_ScanAndOpt.Name = "btnNextUserAction_ScanAndOpt";
            this.btnNextUserAction_ScanAndOpt.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnNextUserAction_OpenInSQLab
            // 
            resources.ApplyResources(this.btnNextUserAction_OpenInSQLab, "btnNextUserAction_OpenInSQLab");
            this.btnNextUserAction_OpenInSQLab.Id = 115;
            this.btnNextUserAction_OpenInSQLab.Name = "btnNextUserAction_OpenInSQLab";
            this.btnNextUserAction_OpenInSQLab.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_OpenInSQLab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_OpenInSQLab_ItemClick);
            // 
            // btnNextUserAction_MarkAsUserIgnored
            // 
            resources.ApplyResources(this.btnNextUserAction_MarkAsUserIgnored, "btnNextUserAction_MarkAsUserIgnored");
            this.btnNextUserAction_MarkAsUserIgnored.Id = 116;
            this.btnNextUserAction_MarkAsUserIgnored.Name = "btnNextUserAction_MarkAsUserIgnored";
            this.btnNextUserAction_MarkAsUserIgnored.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_MarkAsUserIgnored.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_MarkAsUserIgnored_ItemClick);
            // 
            // btnNextUserAction_ChangeExeCriteria
            // 
            resources.ApplyResources(this.btnNextUserAction_ChangeExeCriteria, "btnNextUserAction_ChangeExeCriteria");
            this.btnNextUserAction_ChangeExeCriteria.Id = 117;
            this.btnNextUserAction_ChangeExeCriteria.Name = "btnNextUserAction_ChangeExeCriteria";
            this.btnNextUserAction_ChangeExeCriteria.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_ChangeExeCriteria.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_ChangeExeCriteria_ItemClick);
            // 
            // btnNextUserAction_ShowExplanation
            // 
            resources.ApplyResources(this.btnNextUserAction_ShowExplanation, "btnNextUserAction_ShowExplanation");
            this.btnNextUserAction_ShowExplanation.Id = 118;
            this.btnNextUserAction_ShowExplanation.Name = "btnNextUserAction_ShowExplanation";
            this.btnNextUserAction_ShowExplanation.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnNextUserAction_ShowExplanation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextUserAction_ShowExplanation_ItemClick);
            // 
            // btnSQLAbortCurrent
            // 
            resources.ApplyResources(this.btnSQLAbortCurrent, "btnSQLAbortCurrent");
            this.btnSQLAbortCurrent.Id = 72;
            this.btnSQLAbortCurrent.ImageIndex = 25;
            this.btnSQLAbortCurrent.Name = "btnSQLAbortCurrent";
            this.btnSQLAbortCurrent.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSQLAbortCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLAbortCurrent_ItemClick);
            // 
            // btnSQLInputBindVar
            // 
            resources.ApplyResources(this.btnSQLInputBindVar, "btnSQLInputBindVar");
            this.btnSQLInputBindVar.Id = 78;
            this.btnSQLInputBindVar.ImageIndex = 47;
            this.btnSQLInputBindVar.Name = "btnSQLInputBindVar";
            this.btnSQLInputBindVar.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSQLInputBindVar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLInputBar_ItemClick);
            // 
            // btnSQLShowCaption
            // 
            resources.ApplyResources(this.btnSQLShowCaption, "btnSQLShowCaption");
            this.btnSQLShowCaption.Id = 92;
            this.btnSQLShowCaption.Name = "btnSQLShowCaption";
            this.btnSQLShowCaption.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSQLShowCaption.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLShowCaption_CheckedChanged);
            // 
            // btnSQLClassificationAndConversion
            // 
            resources.ApplyResources(this.btnSQLClassificationAndConversion, "btnSQLClassificationAndConversion");
            this.btnSQLClassificationAndConversion.Id = 93;
            this.btnSQLClassificationAndConversion.Name = "btnSQLClassificationAndConversion";
            this.btnSQLClassificationAndConversion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLClassificationAndConversion_ItemClick);
            // 
            // btnMarkAsUserIgnored
            // 
            resources.ApplyResources(this.btnMarkAsUserIgnored, "btnMarkAsUserIgnored");
            this.btnMarkAsUserIgnored.Id = 94;
            this.btnMarkAsUserIgnored.Name = "btnMarkAsUserIgnored";
            this.btnMarkAsUserIgnored.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMarkAsUserIgnored_ItemClick);
            // 
            // repositoryItemProgressBar3
            // 
            this.repositoryItemProgressBar3.Name = "repositoryItemProgressBar3";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // btnSaveMenu
            // 
            resources.ApplyResources(this.btnSaveMenu, "btnSaveMenu");
            this.btnSaveMenu.Id = 82;
            this.btnSaveMenu.ImageIndex = 27;
            this.btnSaveMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHTMLDoc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPDFDoc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTXTDoc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnXMLDoc)});
            this.btnSaveMenu.Name = "btnSaveMenu";
            // 
            // btnHTMLDoc
            // 
            resources.ApplyResources(this.btnHTMLDoc, "btnHTMLDoc");
            this.btnHTMLDoc.Id = 83;
            this.btnHTMLDoc.Name = "btnHTMLDoc";
            // 
            // btnPDFDoc
            // 
            resources.ApplyResources(this.btnPDFDoc, "btnPDFDoc");
            this.btnPDFDoc.Id = 84;
            this.btnPDFDoc.Name = "btnPDFDoc";
            // 
            // btnTXTDoc
            // 
            resources.ApplyResources(this.btnTXTDoc, "btnTXTDoc");
            this.btnTXTDoc.Id = 85;
            this.btnTXTDoc.Name = "btnTXTDoc";
            // 
            // btnXMLDoc
            // 
            resources.ApplyResources(this.btnXMLDoc, "btnXMLDoc");
            this.btnXMLDoc.Id = 86;
            this.btnXMLDoc.Name = "btnXMLDoc";
            // 
            // timerWorking
            // 
            this.timerWorking.Tick += new System.EventHandler(this.timerWorking_Tick);
            // 
            // popUserAction
            // 
            this.popUserAction.Manager = this.barManagerSQL;
            this.popUserAction.Name = "popUserAction";
            // 
            // dsSchema
            // 
            this.dsSchema.DataSetName = "AddJobDataSet";
            this.dsSchema.Tables.AddRange(new System.Data.DataTable[] {
            this.tblSchema});
            // 
            // tblSchema
            // 
            this.tblSchema.Columns.AddRange(new System.Data.DataColumn[] {
            this.SchemaName_Display,
            this.SchemaName_Value});
            this.tblSchema.TableName = "tblSchema";
            // 
            // SchemaName_Display
            // 
            this.SchemaName_Display.ColumnName = "SchemaName_Display";
            // 
            // SchemaName_Value
            // 
            this.SchemaName_Value.ColumnName = "SchemaName_Value";
            // 
            // popSQLList
            // 
            this.popSQLList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLOptimizePullDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLExecuteList),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLAbortAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLAbortCurrent),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLInputBindVar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_BMFCurrentToolbar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLOpeninSQLab),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMarkAsUserIgnored, true)});
            this.popSQLList.Manager = this.barManagerSQL;
            this.popSQLList.Name = "popSQLList";
            // 
            // popSQLUserAction
            // 
            this.popSQLUserAction.Manager = this.barManagerSQL;
            this.popSQLUserAction.Name = "popSQLUserAction";
            // 
            // pceSQLList
            // 
            resources.ApplyResources(this.pceSQLList, "pceSQLList");
            this.pceSQLList.Name = "pceSQLList";
            this.pceSQLList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("pceSQLList.Properties.Buttons"))))});
            this.pceSQLList.Properties.PopupControl = this.ppcSQLList;
            this.pceSQLList.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.pceSQLList.Properties.UsePopupControlMinSize = true;
            this.hpQueue.SetShowHelp(this.pceSQLList, ((bool)(resources.GetObject("pceSQLList.ShowHelp"))));
            // 
            // ppcSQLList
            // 
            this.ppcSQLList.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ppcSQLList.Appearance.BackColor")));
            this.ppcSQLList.Appearance.Options.UseBackColor = true;
            this.ppcSQLList.Controls.Add(this.rtbExplain);
            this.ppcSQLList.Controls.Add(this.memSQLExplain);
            resources.ApplyResources(this.ppcSQLList, "ppcSQLList");
            this.ppcSQLList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.ppcSQLList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ppcSQLList.Name = "ppcSQLList";
            this.hpQueue.SetShowHelp(this.ppcSQLList, ((bool)(resources.GetObject("ppcSQLList.ShowHelp"))));
            // 
            // rtbExplain
            // 
            this.rtbExplain.BackColor = System.Drawing.Color.AliceBlue;
            this.rtbExplain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtbExplain, "rtbExplain");
            this.rtbExplain.Name = "rtbExplain";
            this.rtbExplain.ReadOnly = true;
            this.hpQueue.SetShowHelp(this.rtbExplain, ((bool)(resources.GetObject("rtbExplain.ShowHelp"))));
            // 
            // memSQLExplain
            // 
            resources.ApplyResources(this.memSQLExplain, "memSQLExplain");
            this.memSQLExplain.Name = "memSQLExplain";
            this.memSQLExplain.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("memSQLExplain.Properties.Appearance.BackColor")));
            this.memSQLExplain.Properties.Appearance.Options.UseBackColor = true;
            this.memSQLExplain.Properties.ReadOnly = true;
            this.hpQueue.SetShowHelp(this.memSQLExplain, ((bool)(resources.GetObject("memSQLExplain.ShowHelp"))));
            this.memSQLExplain.UseOptimizedRendering = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.tlwSQLList);
            resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            this.hpQueue.SetShowHelp(this.toolWindowContainer3, ((bool)(resources.GetObject("toolWindowContainer3.ShowHelp"))));
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.hpQueue.SetShowHelp(this.toolWindowContainer2, ((bool)(resources.GetObject("toolWindowContainer2.ShowHelp"))));
            this.toolWindowContainer2.Controls.Add(this.tlwOriSQL);
            this.toolWindowContainer2.Controls.Add(this.tlwOriPlan);
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.hpQueue.SetShowHelp(this.toolWindowContainer1, ((bool)(resources.GetObject("toolWindowContainer1.ShowHelp"))));
            this.toolWindowContainer1.Controls.Add(this.tlwBestSQL);
            this.toolWindowContainer1.Controls.Add(this.tlwBestPlan);
            this.toolWindowContainer2.Controls.Add(this.tlwBindVars);
            // 
            // dockContainerContainer1
            // 
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer2);
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer1);
            resources.ApplyResources(this.dockContainerContainer1, "dockContainerContainer1");
            this.dockContainerContainer1.DockManager = this.dockManager1;
            this.dockContainerContainer1.Name = "dockContainerContainer1";
            this.dockContainerContainer1.SelectedToolWindow = null;
            this.hpQueue.SetShowHelp(this.dockContainerContainer1, ((bool)(resources.GetObject("dockContainerContainer1.ShowHelp"))));
            // 
            // timerGoForthAndBack
            // 
            this.timerGoForthAndBack.Interval = 250;
            // 
            // popSQLClassificationAndConversion
            // 
            this.popSQLClassificationAndConversion.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLClassificationAndConversion)});
            this.popSQLClassificationAndConversion.Manager = this.barManagerSQL;
            this.popSQLClassificationAndConversion.Name = "popSQLClassificationAndConversion";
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
            // tlwBindVars
            // 
            this.tlwBindVars.Controls.Add(this.ucBindVariablesInfo1);
            resources.ApplyResources(this.tlwBindVars, "tlwBindVars");
            this.tlwBindVars.DockManager = this.dockManager1;
            this.tlwBindVars.Key = "tlwBindVars";
            this.tlwBindVars.Name = "tlwBindVars";
            // 
            // ucBindVariablesInfo1
            // 
            this.ucBindVariablesInfo1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucBindVariablesInfo1.Appearance.BackColor")));
            this.ucBindVariablesInfo1.Appearance.Options.UseBackColor = true;
            this.ucBindVariablesInfo1.CursorText = "";
            resources.ApplyResources(this.ucBindVariablesInfo1, "ucBindVariablesInfo1");
            this.ucBindVariablesInfo1.Name = "ucBindVariablesInfo1";
            // 
            // ucJobMidUI
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucJobMidUI.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ppcSQLList);
            this.Controls.Add(this.pceSQLList);
            this.Controls.Add(this.toolWindowContainer3);
            this.Controls.Add(this.autoHideContainer1);
            this.Controls.Add(this.autoHideContainer2);
            this.Controls.Add(this.dockContainerContainer1);
            this.Controls.Add(this.autoHideContainer3);
            this.Controls.Add(this.autoHideContainer4);
            this.Controls.Add(this.autoHideTabStripPanel2);
            this.Controls.Add(this.autoHideTabStripPanel4);
            this.Controls.Add(this.autoHideTabStripPanel3);
            this.Controls.Add(this.autoHideTabStripPanel1);
            this.Name = "ucJobMidUI";
            this.hpQueue.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucJobMidUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_SQLSelected1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_OptStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_UserAction1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_SQLParsingSchema1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_SQLBestAltCriteria1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_SQLUserComment1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsJobList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblScannedSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParsingSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBestAltCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSQLLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_SQLSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_OptStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_UserAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_SQLParsingSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_BestAltCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_SQLUserComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSQLList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSQList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit_SQLClassification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Schema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_ExeSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_BestAltCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_Note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConnectionProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblConnectionProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccJobExplanation)).EndInit();
            this.pccJobExplanation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memJobExplain.Properties)).EndInit();
            this.tlwOriSQL.ResumeLayout(false);
            this.tlwBestSQL.ResumeLayout(false);
            this.tlwOriPlan.ResumeLayout(false);
            this.tlwBestPlan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popInputBindVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.tlwSQLList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popSQLInfoContainer)).EndInit();
            this.popSQLInfoContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popUserAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSQLList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSQLUserAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceSQLList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppcSQLList)).EndInit();
            this.ppcSQLList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memSQLExplain.Properties)).EndInit();
            this.toolWindowContainer3.ResumeLayout(false);
            this.dockContainerContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popSQLClassificationAndConversion)).EndInit();
            this.tlwBindVars.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
