using DevExpress.XtraEditors;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.Queue.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunSettings : Quest.Tuning.Common.BaseXtraForm
    {
        /// <summary>
        /// Designer support - not for general use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTestingRunSettings));
            this.tblLayout = new System.Windows.Forms.TableLayoutPanel();
            this.tblMainBody = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.tabSystem = new DevExpress.XtraTab.XtraTabPage();
            this.tblSystemQuestionPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.rdgSympHowUse = new Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup();
            this.picEdtSympHowUseHelp = new DevExpress.XtraEditors.PictureEdit();
            this.tblRow1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tlpSympWhereSQL = new System.Windows.Forms.TableLayoutPanel();
            this.chkSympWhereUse_OnlineAll = new DevExpress.XtraEditors.CheckEdit();
            this.chkSympWhereUse_OnlineFirst = new DevExpress.XtraEditors.CheckEdit();
            this.chkSympWhereUse_Undefined = new DevExpress.XtraEditors.CheckEdit();
            this.chkSympWhereUse_Report = new DevExpress.XtraEditors.CheckEdit();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.hypSympFirstNRow = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
            this.speSympFirstNRow = new DevExpress.XtraEditors.SpinEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.tblRow2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.rdgSympFrequency = new Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.tblRow3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.rdgSympSymptoms = new Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.chkSympAffectOther = new DevExpress.XtraEditors.CheckEdit();
            this.chkSympSlow = new DevExpress.XtraEditors.CheckEdit();
            this.pictureEdit4 = new DevExpress.XtraEditors.PictureEdit();
            this.tblSympRecommend = new System.Windows.Forms.TableLayoutPanel();
            this.lblSympFlushWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblRecommendMessage = new DevExpress.XtraEditors.LabelControl();
            this.tabCustom = new DevExpress.XtraTab.XtraTabPage();
            this.tblCustomizeSetting = new System.Windows.Forms.TableLayoutPanel();
            this.tabCustomControl = new Quest.Tuning.Common.DevExpressTabControl();
            this.tabExecutionMethod = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.baseTableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.picEdtCustomExeMethodRunOnHelp = new DevExpress.XtraEditors.PictureEdit();
            this.rdgCustomExeMethodRunOn = new Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup();
            this.lblExecutionNon12c = new DevExpress.XtraEditors.LabelControl();
            this.speCustomExeMethodNumRows = new DevExpress.XtraEditors.SpinEdit();
            this.labNumberOf = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.chkCustomExeMethodAllRecords = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomExeMethodFirstNRow = new DevExpress.XtraEditors.CheckEdit();
            this.speCustomExeMethodFirstNRow = new DevExpress.XtraEditors.SpinEdit();
            this.tlpCustomExemethodRetrieveRowWarning = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.picExecPlanHelp = new DevExpress.XtraEditors.PictureEdit();
            this.chkNoSQLComment = new DevExpress.XtraEditors.CheckEdit();
            this.chkAddSQLComment = new DevExpress.XtraEditors.CheckEdit();
            this.tabRunTimeRetrievalMethod = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpDynaTwice = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.speDynaTwiceSeconds = new Quest.Tuning.Common.HyperLinkSpinEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.tlpDynamicDetermine = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.speDynaMultiSeconds = new Quest.Tuning.Common.HyperLinkSpinEdit();
            this.speDynaMultiNumOfRun = new Quest.Tuning.Common.HyperLinkSpinEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.speUserDefinedNumberOfTimes = new DevExpress.XtraEditors.SpinEdit();
            this.chkUserDefinedNumberOfTimes = new DevExpress.XtraEditors.CheckEdit();
            this.lblRunTimeRetrievalMethodDescription = new DevExpress.XtraEditors.LabelControl();
            this.chkCustomRetrievalOriginalTwice = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomRetrievalAllSQLOnce = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomRetrievalDynaTwice = new DevExpress.XtraEditors.CheckEdit();
            this.lblCustomRetrievalDynaTwiceOtherwise = new DevExpress.XtraEditors.LabelControl();
            this.chkCustomRetrievalDynaMulti = new DevExpress.XtraEditors.CheckEdit();
            this.lblDynamicDetermineOtherwise = new DevExpress.XtraEditors.LabelControl();
            this.chkCustomRetrievalFlushBuffer = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomRetrievalAllSQLTwice = new DevExpress.XtraEditors.CheckEdit();
            this.pnlFlushWarning = new DevExpress.XtraEditors.PanelControl();
            this.lblFlushWarning = new DevExpress.XtraEditors.LabelControl();
            this.lblWarning = new DevExpress.XtraEditors.LabelControl();
            this.pnlRetrievalOriWarnDynaTwice = new DevExpress.XtraEditors.PanelControl();
            this.lblRetrievalOriWarnDynaTwice = new DevExpress.XtraEditors.LabelControl();
            this.pnlRetrievalOriWarnDynaMulti = new DevExpress.XtraEditors.PanelControl();
            this.lblRetrievalOriWarnDynaMulti = new DevExpress.XtraEditors.LabelControl();
            this.tlpDynamicDetermine2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.speDynaMultiTwiceSeconds = new Quest.Tuning.Common.HyperLinkSpinEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.tabOrderTermination = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.grpTerminationCriteriaForCustomTestRun = new System.Windows.Forms.GroupBox();
            this.tlpTerminationCriteriaForCTR = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlTerminateWholeBindSetDesc_Selected = new DevExpress.XtraEditors.LabelControl();
            this.pnlTerminateWholeBindSetDesc_All = new System.Windows.Forms.Panel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlCTRAllowTerminateOriginal = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCTRAllowTerminateOriginal = new DevExpress.XtraEditors.LabelControl();
            this.chkCTRAllowTerminateOriginal = new DevExpress.XtraEditors.CheckEdit();
            this.chkCTRNotAllowTerminateOriginal = new DevExpress.XtraEditors.CheckEdit();
            this.speTerminationCriteria_CTR_UserDefinedTime = new Quest.Tuning.Common.DevExpressCtrls.TimeSpanEdit();
            this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL = new DevExpress.XtraEditors.CheckEdit();
            this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime = new DevExpress.XtraEditors.SpinEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCTR_PercentageOfOriignalWarning = new DevExpress.XtraEditors.LabelControl();
            this.chkTerminationCriteria_CTR_AutoIncludeOriginal = new DevExpress.XtraEditors.CheckEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblOriginalBindVarMsg = new DevExpress.XtraEditors.LabelControl();
            this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime = new DevExpress.XtraEditors.CheckEdit();
            this.chkTerminationCriteria_CTR_UserDefinedTime = new DevExpress.XtraEditors.CheckEdit();
            this.chkTerminationCriteria_CTR_RunWithoutTermination = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.speTerminationCriteria_CTR_CancellationDelay = new DevExpress.XtraEditors.SpinEdit();
            this.lblCTRTerminiation_Description = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdgCustomExecutionOrder = new Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup();
            this.grpTerminationCriteriaForNonCustomTestRun = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkCustomTermFastest = new DevExpress.XtraEditors.CheckEdit();
            this.chkAlwaysRunFirstSQL = new DevExpress.XtraEditors.CheckEdit();
            this.timeEdtCustomTermUserDefined = new Quest.Tuning.Common.DevExpressCtrls.TimeSpanEdit();
            this.speCustomTermOriginRunTime = new DevExpress.XtraEditors.SpinEdit();
            this.pnlPercentageOriginal = new System.Windows.Forms.Panel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPerctageOriginal = new DevExpress.XtraEditors.LabelControl();
            this.chkReuseOriginal = new DevExpress.XtraEditors.CheckEdit();
            this.chkIncludeOriginal = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomTermPercentOfOriginal = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomTermUserDefine = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomTermNoTerm = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.speCustomTermCancelDelay = new DevExpress.XtraEditors.SpinEdit();
            this.pnlAllowTerminateOriginal = new System.Windows.Forms.Panel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAllowTerminateOriginal = new DevExpress.XtraEditors.LabelControl();
            this.chkAllowTerminateOriginal = new DevExpress.XtraEditors.CheckEdit();
            this.chkNotAllowTerminateOriginal = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tabBestAlter = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdgCustomGoal = new Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup();
            this.tabSQLToTestRun = new DevExpress.XtraTab.XtraTabPage();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tlpExecuteGroup = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.chkCustomSQLToRunPercentage = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomSQLToRunLowestCost = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomSQLToRunLessOriginal = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomSQLToRunLessAverage = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomSQLToRunLessPercentage = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomSQLToRunLessNTime = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomSQLToRunExecuteAll = new DevExpress.XtraEditors.CheckEdit();
            this.speCustomSQLToRunPercentage = new DevExpress.XtraEditors.SpinEdit();
            this.speCustomSQLToRunMinExecute = new DevExpress.XtraEditors.SpinEdit();
            this.speCustomSQLToRunMaxExecute = new DevExpress.XtraEditors.SpinEdit();
            this.speCustomSQLToRunLessPercentage = new DevExpress.XtraEditors.SpinEdit();
            this.speCustomSQLToRunLessNTime = new DevExpress.XtraEditors.SpinEdit();
            this.labClassification = new System.Windows.Forms.Label();
            this.speCustomSQLToRunLowestCost = new DevExpress.XtraEditors.SpinEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCustomSQLToRunTitle = new DevExpress.XtraEditors.LabelControl();
            this.pnlBottomPic = new System.Windows.Forms.Panel();
            this.tblTitleDescription = new System.Windows.Forms.TableLayoutPanel();
            this.lblMainTiltle = new DevExpress.XtraEditors.LabelControl();
            this.lblSubTiltle = new DevExpress.XtraEditors.LabelControl();
            this.tblButtom = new System.Windows.Forms.TableLayoutPanel();
            this.hyperCustom = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
            this.btnStartTestRun = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.popupControl = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.pnlPopup = new DevExpress.XtraEditors.PanelControl();
            this.devExpressXtraScrollableControl1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraScrollableControl();
            this.tblLayout.SuspendLayout();
            this.tblMainBody.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabSystem.SuspendLayout();
            this.tblSystemQuestionPanel.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSympHowUse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtSympHowUseHelp.Properties)).BeginInit();
            this.tblRow1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tlpSympWhereSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSympWhereUse_OnlineAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSympWhereUse_OnlineFirst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSympWhereUse_Undefined.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSympWhereUse_Report.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypSympFirstNRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speSympFirstNRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.tblRow2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSympFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            this.tblRow3.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSympSymptoms.Properties)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSympAffectOther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSympSlow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).BeginInit();
            this.tblSympRecommend.SuspendLayout();
            this.tabCustom.SuspendLayout();
            this.tblCustomizeSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabCustomControl)).BeginInit();
            this.tabCustomControl.SuspendLayout();
            this.tabExecutionMethod.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.baseTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtCustomExeMethodRunOnHelp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCustomExeMethodRunOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomExeMethodNumRows.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomExeMethodAllRecords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomExeMethodFirstNRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomExeMethodFirstNRow.Properties)).BeginInit();
            this.tlpCustomExemethodRetrieveRowWarning.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExecPlanHelp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoSQLComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddSQLComment.Properties)).BeginInit();
            this.tabRunTimeRetrievalMethod.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tlpDynaTwice.SuspendLayout();
            this.tlpDynamicDetermine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speUserDefinedNumberOfTimes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUserDefinedNumberOfTimes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalOriginalTwice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalAllSQLOnce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalDynaTwice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalDynaMulti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalFlushBuffer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalAllSQLTwice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFlushWarning)).BeginInit();
            this.pnlFlushWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRetrievalOriWarnDynaTwice)).BeginInit();
            this.pnlRetrievalOriWarnDynaTwice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRetrievalOriWarnDynaMulti)).BeginInit();
            this.pnlRetrievalOriWarnDynaMulti.SuspendLayout();
            this.tlpDynamicDetermine2.SuspendLayout();
            this.tabOrderTermination.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.grpTerminationCriteriaForCustomTestRun.SuspendLayout();
            this.tlpTerminationCriteriaForCTR.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlTerminateWholeBindSetDesc_All.SuspendLayout();
            this.pnlCTRAllowTerminateOriginal.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCTRAllowTerminateOriginal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCTRNotAllowTerminateOriginal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTerminationCriteria_CTR_UserDefinedTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminationCriteria_CTR_AutoIncludeOriginal.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminationCriteria_CTR_UserDefinedTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminationCriteria_CTR_RunWithoutTermination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTerminationCriteria_CTR_CancellationDelay.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCustomExecutionOrder.Properties)).BeginInit();
            this.grpTerminationCriteriaForNonCustomTestRun.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomTermFastest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysRunFirstSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdtCustomTermUserDefined.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomTermOriginRunTime.Properties)).BeginInit();
            this.pnlPercentageOriginal.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkReuseOriginal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeOriginal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomTermPercentOfOriginal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomTermUserDefine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomTermNoTerm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomTermCancelDelay.Properties)).BeginInit();
            this.pnlAllowTerminateOriginal.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowTerminateOriginal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotAllowTerminateOriginal.Properties)).BeginInit();
            this.tabBestAlter.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCustomGoal.Properties)).BeginInit();
            this.tabSQLToTestRun.SuspendLayout();
            this.baseTableLayoutPanel2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tlpExecuteGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunLowestCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunLessOriginal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunLessAverage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunLessPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunLessNTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunExecuteAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunMinExecute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunMaxExecute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunLessPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunLessNTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunLowestCost.Properties)).BeginInit();
            this.tblTitleDescription.SuspendLayout();
            this.tblButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControl)).BeginInit();
            this.popupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPopup)).BeginInit();
            this.devExpressXtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblLayout
            // 
            resources.ApplyResources(this.tblLayout, "tblLayout");
            this.tblLayout.Controls.Add(this.tblMainBody, 0, 0);
            this.tblLayout.Controls.Add(this.tblButtom, 0, 1);
            this.tblLayout.Name = "tblLayout";
            this.tblLayout.SizeChanged += new System.EventHandler(this.tblLayout_SizeChanged);
            // 
            // tblMainBody
            // 
            resources.ApplyResources(this.tblMainBody, "tblMainBody");
            this.tblMainBody.Controls.Add(this.pnlMain, 0, 1);
            this.tblMainBody.Controls.Add(this.tblTitleDescription, 0, 0);
            this.tblMainBody.Name = "tblMainBody";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.tabMain);
            this.pnlMain.Name = "pnlMain";
            // 
            // tabMain
            // 
            this.tabMain.Appearance.BackColor = System.Drawing.Color.White;
            this.tabMain.Appearance.ForeColor = System.Drawing.Color.White;
            this.tabMain.Appearance.Options.UseBackColor = true;
            this.tabMain.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tabMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedTabPage = this.tabSystem;
            this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabSystem,
            this.tabCustom});
            this.tabMain.TabStop = false;
            // 
            // tabSystem
            // 
            this.tabSystem.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabSystem.Appearance.PageClient.BorderColor = System.Drawing.Color.Transparent;
            this.tabSystem.Appearance.PageClient.Options.UseBackColor = true;
            this.tabSystem.Appearance.PageClient.Options.UseBorderColor = true;
            this.tabSystem.Controls.Add(this.tblSystemQuestionPanel);
            resources.ApplyResources(this.tabSystem, "tabSystem");
            this.tabSystem.Name = "tabSystem";
            // 
            // tblSystemQuestionPanel
            // 
            resources.ApplyResources(this.tblSystemQuestionPanel, "tblSystemQuestionPanel");
            this.tblSystemQuestionPanel.Controls.Add(this.tableLayoutPanel12, 0, 1);
            this.tblSystemQuestionPanel.Controls.Add(this.tblRow1, 0, 0);
            this.tblSystemQuestionPanel.Controls.Add(this.tblRow2, 0, 2);
            this.tblSystemQuestionPanel.Controls.Add(this.tblRow3, 0, 3);
            this.tblSystemQuestionPanel.Controls.Add(this.tblSympRecommend, 0, 4);
            this.tblSystemQuestionPanel.Name = "tblSystemQuestionPanel";
            this.tblSystemQuestionPanel.SizeChanged += new System.EventHandler(this.tblSystemQuestionPanel_SizeChanged);
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel16, 1, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // tableLayoutPanel16
            // 
            resources.ApplyResources(this.tableLayoutPanel16, "tableLayoutPanel16");
            this.tableLayoutPanel16.Controls.Add(this.labelControl23, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.rdgSympHowUse, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.picEdtSympHowUseHelp, 1, 0);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl23.Appearance.Font")));
            this.labelControl23.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(72)))), ((int)(((byte)(204)))));
            this.labelControl23.Appearance.Options.UseFont = true;
            this.labelControl23.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.labelControl23.Name = "labelControl23";
            // 
            // rdgSympHowUse
            // 
            resources.ApplyResources(this.rdgSympHowUse, "rdgSympHowUse");
            this.rdgSympHowUse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel16.SetColumnSpan(this.rdgSympHowUse, 2);
            this.rdgSympHowUse.Name = "rdgSympHowUse";
            this.rdgSympHowUse.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgSympHowUse.Properties.Appearance.Options.UseBackColor = true;
            this.rdgSympHowUse.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgSympHowUse.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgSympHowUse.Properties.Items"))), resources.GetString("rdgSympHowUse.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgSympHowUse.Properties.Items2"))), resources.GetString("rdgSympHowUse.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgSympHowUse.Properties.Items4"))), resources.GetString("rdgSympHowUse.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgSympHowUse.Properties.Items6"))), resources.GetString("rdgSympHowUse.Properties.Items7"))});
            this.rdgSympHowUse.Spacing = new System.Drawing.Point(3, 20);
            this.rdgSympHowUse.SelectedIndexChanged += new System.EventHandler(this.rdgSympHowUse_SelectedIndexChanged);
            this.rdgSympHowUse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdgSympHowUse_KeyDown);
            // 
            // picEdtSympHowUseHelp
            // 
            this.picEdtSympHowUseHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picEdtSympHowUseHelp, "picEdtSympHowUseHelp");
            this.picEdtSympHowUseHelp.Name = "picEdtSympHowUseHelp";
            this.picEdtSympHowUseHelp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEdtSympHowUseHelp.Properties.ReadOnly = true;
            this.picEdtSympHowUseHelp.Properties.ShowMenu = false;
            this.picEdtSympHowUseHelp.TabStop = true;
            this.picEdtSympHowUseHelp.Click += new System.EventHandler(this.picEdtSympHowUseHelp_Click);
            this.picEdtSympHowUseHelp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.picEdtSympHowUseHelp_KeyDown);
            // 
            // tblRow1
            // 
            resources.ApplyResources(this.tblRow1, "tblRow1");
            this.tblRow1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tblRow1.Controls.Add(this.pictureEdit1, 0, 0);
            this.tblRow1.Name = "tblRow1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tlpSympWhereSQL, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel2_Paint);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(72)))), ((int)(((byte)(204)))));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.labelControl6.Name = "labelControl6";
            // 
            // tlpSympWhereSQL
            // 
            resources.ApplyResources(this.tlpSympWhereSQL, "tlpSympWhereSQL");
            this.tlpSympWhereSQL.Controls.Add(this.chkSympWhereUse_OnlineAll, 0, 1);
            this.tlpSympWhereSQL.Controls.Add(this.chkSympWhereUse_OnlineFirst, 0, 2);
            this.tlpSympWhereSQL.Controls.Add(this.chkSympWhereUse_Undefined, 0, 3);
            this.tlpSympWhereSQL.Controls.Add(this.chkSympWhereUse_Report, 0, 0);
            this.tlpSympWhereSQL.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.tlpSympWhereSQL.Name = "tlpSympWhereSQL";
            // 
            // chkSympWhereUse_OnlineAll
            // 
            resources.ApplyResources(this.chkSympWhereUse_OnlineAll, "chkSympWhereUse_OnlineAll");
            this.tlpSympWhereSQL.SetColumnSpan(this.chkSympWhereUse_OnlineAll, 2);
            this.chkSympWhereUse_OnlineAll.Name = "chkSympWhereUse_OnlineAll";
            this.chkSympWhereUse_OnlineAll.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSympWhereUse_OnlineAll.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSympWhereUse_OnlineAll.Properties.Caption = resources.GetString("chkSympWhereUse_OnlineAll.Properties.Caption");
            this.chkSympWhereUse_OnlineAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSympWhereUse_OnlineAll.Properties.RadioGroupIndex = 3;
            this.chkSympWhereUse_OnlineAll.TabStop = false;
            this.chkSympWhereUse_OnlineAll.CheckedChanged += new System.EventHandler(this.chkSympWhereUse_OnlineAll_CheckedChanged);
            this.chkSympWhereUse_OnlineAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkSympWhereUse_OnlineAll_KeyDown);
            // 
            // chkSympWhereUse_OnlineFirst
            // 
            resources.ApplyResources(this.chkSympWhereUse_OnlineFirst, "chkSympWhereUse_OnlineFirst");
            this.chkSympWhereUse_OnlineFirst.Name = "chkSympWhereUse_OnlineFirst";
            this.chkSympWhereUse_OnlineFirst.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSympWhereUse_OnlineFirst.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSympWhereUse_OnlineFirst.Properties.AutoHeight = ((bool)(resources.GetObject("chkSympWhereUse_OnlineFirst.Properties.AutoHeight")));
            this.chkSympWhereUse_OnlineFirst.Properties.AutoWidth = true;
            this.chkSympWhereUse_OnlineFirst.Properties.Caption = resources.GetString("chkSympWhereUse_OnlineFirst.Properties.Caption");
            this.chkSympWhereUse_OnlineFirst.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSympWhereUse_OnlineFirst.Properties.RadioGroupIndex = 3;
            this.chkSympWhereUse_OnlineFirst.TabStop = false;
            this.chkSympWhereUse_OnlineFirst.CheckedChanged += new System.EventHandler(this.chkSympWhereUse_OnlineFirst_CheckedChanged);
            this.chkSympWhereUse_OnlineFirst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkSympWhereUse_OnlineFirst_KeyDown);
            // 
            // chkSympWhereUse_Undefined
            // 
            resources.ApplyResources(this.chkSympWhereUse_Undefined, "chkSympWhereUse_Undefined");
            this.tlpSympWhereSQL.SetColumnSpan(this.chkSympWhereUse_Undefined, 2);
            this.chkSympWhereUse_Undefined.Name = "chkSympWhereUse_Undefined";
            this.chkSympWhereUse_Undefined.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSympWhereUse_Undefined.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSympWhereUse_Undefined.Properties.Caption = resources.GetString("chkSympWhereUse_Undefined.Properties.Caption");
            this.chkSympWhereUse_Undefined.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSympWhereUse_Undefined.Properties.RadioGroupIndex = 3;
            this.chkSympWhereUse_Undefined.TabStop = false;
            this.chkSympWhereUse_Undefined.CheckedChanged += new System.EventHandler(this.chkSympWhereUse_Undefined_CheckedChanged);
            this.chkSympWhereUse_Undefined.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkSympWhereUse_Undefined_KeyDown);
            // 
            // chkSympWhereUse_Report
            // 
            resources.ApplyResources(this.chkSympWhereUse_Report, "chkSympWhereUse_Report");
            this.tlpSympWhereSQL.SetColumnSpan(this.chkSympWhereUse_Report, 2);
            this.chkSympWhereUse_Report.Name = "chkSympWhereUse_Report";
            this.chkSympWhereUse_Report.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSympWhereUse_Report.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSympWhereUse_Report.Properties.Caption = resources.GetString("chkSympWhereUse_Report.Properties.Caption");
            this.chkSympWhereUse_Report.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSympWhereUse_Report.Properties.RadioGroupIndex = 3;
            this.chkSympWhereUse_Report.CheckedChanged += new System.EventHandler(this.chkSympWhereUse_Report_CheckedChanged);
            this.chkSympWhereUse_Report.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkSympWhereUse_Report_KeyDown);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.hypSympFirstNRow);
            this.flowLayoutPanel1.Controls.Add(this.speSympFirstNRow);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // hypSympFirstNRow
            // 
            resources.ApplyResources(this.hypSympFirstNRow, "hypSympFirstNRow");
            this.hypSympFirstNRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hypSympFirstNRow.DisplayMode = Quest.Tuning.Common.TDisplayMode.Icon;
            this.hypSympFirstNRow.Name = "hypSympFirstNRow";
            this.hypSympFirstNRow.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hypSympFirstNRow.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypSympFirstNRow.Properties.Appearance.Font")));
            this.hypSympFirstNRow.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.hypSympFirstNRow.Properties.Appearance.Options.UseBackColor = true;
            this.hypSympFirstNRow.Properties.Appearance.Options.UseFont = true;
            this.hypSympFirstNRow.Properties.Appearance.Options.UseForeColor = true;
            this.hypSympFirstNRow.Properties.Appearance.Options.UseTextOptions = true;
            this.hypSympFirstNRow.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hypSympFirstNRow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypSympFirstNRow.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hypSympFirstNRow.UseParentColorIfTransparent = true;
            this.hypSympFirstNRow.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypSympFirstNRow_OpenLink);
            this.hypSympFirstNRow.TextChanged += new System.EventHandler(this.hypSympFirstNRow_TextChanged);
            this.hypSympFirstNRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hypSympFirstNRow_KeyDown);
            // 
            // speSympFirstNRow
            // 
            resources.ApplyResources(this.speSympFirstNRow, "speSympFirstNRow");
            this.speSympFirstNRow.Name = "speSympFirstNRow";
            this.speSympFirstNRow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.speSympFirstNRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speSympFirstNRow.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.speSympFirstNRow.Properties.IsFloatValue = false;
            this.speSympFirstNRow.Properties.Mask.EditMask = resources.GetString("speSympFirstNRow.Properties.Mask.EditMask");
            this.speSympFirstNRow.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("speSympFirstNRow.Properties.Mask.MaskType")));
            this.speSympFirstNRow.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.speSympFirstNRow.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speSympFirstNRow.VisibleChanged += new System.EventHandler(this.speSympFirstNRow_VisibleChanged);
            this.speSympFirstNRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speSympFirstNRow_KeyDown);
            this.speSympFirstNRow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.speSympFirstNRow_KeyUp);
            this.speSympFirstNRow.Leave += new System.EventHandler(this.speSympFirstNRow_Leave);
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.EditValue = global::Quest.Tuning.Oracle.Queue.Properties.Resources.qso_TestRun_Objective;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowMenu = false;
            // 
            // tblRow2
            // 
            resources.ApplyResources(this.tblRow2, "tblRow2");
            this.tblRow2.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.tblRow2.Controls.Add(this.pictureEdit2, 0, 0);
            this.tblRow2.Name = "tblRow2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rdgSympFrequency, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(72)))), ((int)(((byte)(204)))));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.labelControl7.Name = "labelControl7";
            // 
            // rdgSympFrequency
            // 
            resources.ApplyResources(this.rdgSympFrequency, "rdgSympFrequency");
            this.rdgSympFrequency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.rdgSympFrequency.Name = "rdgSympFrequency";
            this.rdgSympFrequency.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgSympFrequency.Properties.Appearance.Options.UseBackColor = true;
            this.rdgSympFrequency.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgSympFrequency.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgSympFrequency.Properties.Items"))), resources.GetString("rdgSympFrequency.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgSympFrequency.Properties.Items2"))), resources.GetString("rdgSympFrequency.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgSympFrequency.Properties.Items4"))), resources.GetString("rdgSympFrequency.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgSympFrequency.Properties.Items6"))), resources.GetString("rdgSympFrequency.Properties.Items7"))});
            this.rdgSympFrequency.Spacing = new System.Drawing.Point(3, 25);
            this.rdgSympFrequency.SelectedIndexChanged += new System.EventHandler(this.rdgSympFrequency_SelectedIndexChanged);
            this.rdgSympFrequency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdgSympFrequency_KeyDown);
            // 
            // pictureEdit2
            // 
            resources.ApplyResources(this.pictureEdit2, "pictureEdit2");
            this.pictureEdit2.EditValue = global::Quest.Tuning.Oracle.Queue.Properties.Resources.qso_TestRun_Frequency;
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.AllowFocused = false;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.ShowMenu = false;
            // 
            // tblRow3
            // 
            resources.ApplyResources(this.tblRow3, "tblRow3");
            this.tblRow3.Controls.Add(this.tableLayoutPanel15, 1, 0);
            this.tblRow3.Controls.Add(this.pictureEdit4, 0, 0);
            this.tblRow3.Name = "tblRow3";
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.labelControl9, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.rdgSympSymptoms, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.baseTableLayoutPanel1, 0, 2);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(72)))), ((int)(((byte)(204)))));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.labelControl9.Name = "labelControl9";
            // 
            // rdgSympSymptoms
            // 
            resources.ApplyResources(this.rdgSympSymptoms, "rdgSympSymptoms");
            this.rdgSympSymptoms.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.rdgSympSymptoms.Name = "rdgSympSymptoms";
            this.rdgSympSymptoms.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgSympSymptoms.Properties.Appearance.Options.UseBackColor = true;
            this.rdgSympSymptoms.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgSympSymptoms.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgSympSymptoms.Properties.Items"))), resources.GetString("rdgSympSymptoms.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgSympSymptoms.Properties.Items2"))), resources.GetString("rdgSympSymptoms.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgSympSymptoms.Properties.Items4"))), resources.GetString("rdgSympSymptoms.Properties.Items5"))});
            this.rdgSympSymptoms.Spacing = new System.Drawing.Point(0, 20);
            this.rdgSympSymptoms.SelectedIndexChanged += new System.EventHandler(this.rdgSympSymptoms_SelectedIndexChanged);
            this.rdgSympSymptoms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdgSympSymptoms_KeyDown);
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.chkSympAffectOther, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.chkSympSlow, 0, 1);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // chkSympAffectOther
            // 
            resources.ApplyResources(this.chkSympAffectOther, "chkSympAffectOther");
            this.chkSympAffectOther.Name = "chkSympAffectOther";
            this.chkSympAffectOther.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkSympAffectOther.Properties.Appearance.Options.UseForeColor = true;
            this.chkSympAffectOther.Properties.Caption = resources.GetString("chkSympAffectOther.Properties.Caption");
            this.chkSympAffectOther.CheckedChanged += new System.EventHandler(this.chkSympAffectOther_CheckedChanged);
            this.chkSympAffectOther.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkSympAffectOther_KeyDown);
            // 
            // chkSympSlow
            // 
            resources.ApplyResources(this.chkSympSlow, "chkSympSlow");
            this.chkSympSlow.Name = "chkSympSlow";
            this.chkSympSlow.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkSympSlow.Properties.Appearance.Options.UseForeColor = true;
            this.chkSympSlow.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSympSlow.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSympSlow.Properties.Caption = resources.GetString("chkSympSlow.Properties.Caption");
            this.chkSympSlow.CheckedChanged += new System.EventHandler(this.chkSympSlow_CheckedChanged);
            this.chkSympSlow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkSympSlow_KeyDown);
            // 
            // pictureEdit4
            // 
            resources.ApplyResources(this.pictureEdit4, "pictureEdit4");
            this.pictureEdit4.EditValue = global::Quest.Tuning.Oracle.Queue.Properties.Resources.qso_TestRun_Goal;
            this.pictureEdit4.Name = "pictureEdit4";
            this.pictureEdit4.Properties.AllowFocused = false;
            this.pictureEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit4.Properties.ShowMenu = false;
            // 
            // tblSympRecommend
            // 
            resources.ApplyResources(this.tblSympRecommend, "tblSympRecommend");
            this.tblSympRecommend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(168)))), ((int)(((byte)(241)))));
            this.tblSympRecommend.Controls.Add(this.lblSympFlushWarning, 0, 2);
            this.tblSympRecommend.Controls.Add(this.labelControl3, 0, 0);
            this.tblSympRecommend.Controls.Add(this.lblRecommendMessage, 0, 1);
            this.tblSympRecommend.Name = "tblSympRecommend";
            this.tblSympRecommend.Layout += new System.Windows.Forms.LayoutEventHandler(this.tblSympRecommend_Layout);
            // 
            // lblSympFlushWarning
            // 
            this.lblSympFlushWarning.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblSympFlushWarning.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblSympFlushWarning.Appearance.Image")));
            this.lblSympFlushWarning.Appearance.Options.UseForeColor = true;
            this.lblSympFlushWarning.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.lblSympFlushWarning, "lblSympFlushWarning");
            this.lblSympFlushWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblSympFlushWarning.Name = "lblSympFlushWarning";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lblRecommendMessage
            // 
            this.lblRecommendMessage.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblRecommendMessage.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblRecommendMessage, "lblRecommendMessage");
            this.lblRecommendMessage.Name = "lblRecommendMessage";
            // 
            // tabCustom
            // 
            this.tabCustom.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabCustom.Appearance.PageClient.Options.UseBackColor = true;
            this.tabCustom.Controls.Add(this.tblCustomizeSetting);
            resources.ApplyResources(this.tabCustom, "tabCustom");
            this.tabCustom.Name = "tabCustom";
            // 
            // tblCustomizeSetting
            // 
            resources.ApplyResources(this.tblCustomizeSetting, "tblCustomizeSetting");
            this.tblCustomizeSetting.Controls.Add(this.tabCustomControl, 0, 0);
            this.tblCustomizeSetting.Controls.Add(this.pnlBottomPic, 0, 1);
            this.tblCustomizeSetting.Name = "tblCustomizeSetting";
            // 
            // tabCustomControl
            // 
            this.tabCustomControl.AppearancePage.Header.BackColor = System.Drawing.Color.CornflowerBlue;
            this.tabCustomControl.AppearancePage.Header.Options.UseBackColor = true;
            resources.ApplyResources(this.tabCustomControl, "tabCustomControl");
            this.tabCustomControl.LookAndFeel.SkinName = "Office 2010 Black";
            this.tabCustomControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabCustomControl.Name = "tabCustomControl";
            this.tabCustomControl.SelectedTabPage = this.tabExecutionMethod;
            this.tabCustomControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabExecutionMethod,
            this.tabRunTimeRetrievalMethod,
            this.tabOrderTermination,
            this.tabBestAlter,
            this.tabSQLToTestRun});
            this.tabCustomControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabCustomControl_SelectedPageChanging);
            this.tabCustomControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabCustomControl_KeyDown);
            // 
            // tabExecutionMethod
            // 
            this.tabExecutionMethod.Controls.Add(this.tableLayoutPanel4);
            this.tabExecutionMethod.Name = "tabExecutionMethod";
            resources.ApplyResources(this.tabExecutionMethod, "tabExecutionMethod");
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.groupBox4, 0, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.baseTableLayoutPanel3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // baseTableLayoutPanel3
            // 
            resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
            this.baseTableLayoutPanel3.Controls.Add(this.picEdtCustomExeMethodRunOnHelp, 1, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.rdgCustomExeMethodRunOn, 0, 1);
            this.baseTableLayoutPanel3.Controls.Add(this.lblExecutionNon12c, 0, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.speCustomExeMethodNumRows, 2, 2);
            this.baseTableLayoutPanel3.Controls.Add(this.labNumberOf, 0, 2);
            this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
            // 
            // picEdtCustomExeMethodRunOnHelp
            // 
            this.picEdtCustomExeMethodRunOnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picEdtCustomExeMethodRunOnHelp, "picEdtCustomExeMethodRunOnHelp");
            this.picEdtCustomExeMethodRunOnHelp.Name = "picEdtCustomExeMethodRunOnHelp";
            this.picEdtCustomExeMethodRunOnHelp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEdtCustomExeMethodRunOnHelp.Properties.ReadOnly = true;
            this.picEdtCustomExeMethodRunOnHelp.Properties.ShowMenu = false;
            this.picEdtCustomExeMethodRunOnHelp.TabStop = true;
            this.picEdtCustomExeMethodRunOnHelp.Click += new System.EventHandler(this.picEdtCustomExeMethodRunOnHelp_Click);
            this.picEdtCustomExeMethodRunOnHelp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.picEdtCustomExeMethodRunOnHelp_KeyDown);
            // 
            // rdgCustomExeMethodRunOn
            // 
            resources.ApplyResources(this.rdgCustomExeMethodRunOn, "rdgCustomExeMethodRunOn");
            this.rdgCustomExeMethodRunOn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.baseTableLayoutPanel3.SetColumnSpan(this.rdgCustomExeMethodRunOn, 3);
            this.rdgCustomExeMethodRunOn.Name = "rdgCustomExeMethodRunOn";
            this.rdgCustomExeMethodRunOn.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgCustomExeMethodRunOn.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.rdgCustomExeMethodRunOn.Properties.Appearance.Options.UseBackColor = true;
            this.rdgCustomExeMethodRunOn.Properties.Appearance.Options.UseFont = true;
            this.rdgCustomExeMethodRunOn.Properties.Appearance.Options.UseForeColor = true;
            this.rdgCustomExeMethodRunOn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgCustomExeMethodRunOn.Properties.Columns = 1;
            this.rdgCustomExeMethodRunOn.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("rdgCustomExeMethodRunOn.Properties.Items"))), resources.GetString("rdgCustomExeMethodRunOn.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgCustomExeMethodRunOn.Properties.Items2"))), resources.GetString("rdgCustomExeMethodRunOn.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("rdgCustomExeMethodRunOn.Properties.Items4"))), resources.GetString("rdgCustomExeMethodRunOn.Properties.Items5"))});
            this.rdgCustomExeMethodRunOn.Spacing = new System.Drawing.Point(6, 20);
            this.rdgCustomExeMethodRunOn.SelectedIndexChanged += new System.EventHandler(this.rdgCustomMethodRunOn_SelectedIndexChanged);
            this.rdgCustomExeMethodRunOn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdgCustomExeMethodRunOn_KeyDown);
            // 
            // lblExecutionNon12c
            // 
            resources.ApplyResources(this.lblExecutionNon12c, "lblExecutionNon12c");
            this.lblExecutionNon12c.Name = "lblExecutionNon12c";
            // 
            // speCustomExeMethodNumRows
            // 
            resources.ApplyResources(this.speCustomExeMethodNumRows, "speCustomExeMethodNumRows");
            this.speCustomExeMethodNumRows.Name = "speCustomExeMethodNumRows";
            this.speCustomExeMethodNumRows.Properties.Appearance.Options.UseTextOptions = true;
            this.speCustomExeMethodNumRows.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speCustomExeMethodNumRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomExeMethodNumRows.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.speCustomExeMethodNumRows.Properties.Mask.EditMask = resources.GetString("speCustomExeMethodNumRows.Properties.Mask.EditMask");
            this.speCustomExeMethodNumRows.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speCustomExeMethodNumRows.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speCustomExeMethodNumRows.Properties.MaxValue = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.speCustomExeMethodNumRows.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.speCustomExeMethodNumRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speCustomExeMethodNumRows_KeyDown);
            // 
            // labNumberOf
            // 
            resources.ApplyResources(this.labNumberOf, "labNumberOf");
            this.baseTableLayoutPanel3.SetColumnSpan(this.labNumberOf, 2);
            this.labNumberOf.Name = "labNumberOf";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.labelControl10, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tlpCustomExemethodRetrieveRowWarning, 0, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl10.Appearance.Image")));
            this.labelControl10.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControl10.Name = "labelControl10";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.chkCustomExeMethodAllRecords, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.chkCustomExeMethodFirstNRow, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.speCustomExeMethodFirstNRow, 1, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // chkCustomExeMethodAllRecords
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.chkCustomExeMethodAllRecords, 2);
            resources.ApplyResources(this.chkCustomExeMethodAllRecords, "chkCustomExeMethodAllRecords");
            this.chkCustomExeMethodAllRecords.Name = "chkCustomExeMethodAllRecords";
            this.chkCustomExeMethodAllRecords.Properties.Caption = resources.GetString("chkCustomExeMethodAllRecords.Properties.Caption");
            this.chkCustomExeMethodAllRecords.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomExeMethodAllRecords.Properties.RadioGroupIndex = 9;
            this.chkCustomExeMethodAllRecords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomExeMethodAllRecords_KeyDown);
            // 
            // chkCustomExeMethodFirstNRow
            // 
            resources.ApplyResources(this.chkCustomExeMethodFirstNRow, "chkCustomExeMethodFirstNRow");
            this.chkCustomExeMethodFirstNRow.Name = "chkCustomExeMethodFirstNRow";
            this.chkCustomExeMethodFirstNRow.Properties.Caption = resources.GetString("chkCustomExeMethodFirstNRow.Properties.Caption");
            this.chkCustomExeMethodFirstNRow.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomExeMethodFirstNRow.Properties.RadioGroupIndex = 9;
            this.chkCustomExeMethodFirstNRow.TabStop = false;
            this.chkCustomExeMethodFirstNRow.CheckedChanged += new System.EventHandler(this.chkCustomMethodLimitRow_CheckedChanged);
            this.chkCustomExeMethodFirstNRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomExeMethodFirstNRow_KeyDown);
            // 
            // speCustomExeMethodFirstNRow
            // 
            resources.ApplyResources(this.speCustomExeMethodFirstNRow, "speCustomExeMethodFirstNRow");
            this.speCustomExeMethodFirstNRow.Name = "speCustomExeMethodFirstNRow";
            this.speCustomExeMethodFirstNRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomExeMethodFirstNRow.Properties.IsFloatValue = false;
            this.speCustomExeMethodFirstNRow.Properties.Mask.EditMask = resources.GetString("speCustomExeMethodFirstNRow.Properties.Mask.EditMask");
            this.speCustomExeMethodFirstNRow.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.speCustomExeMethodFirstNRow.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speCustomExeMethodFirstNRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speCustomExeMethodFirstNRow_KeyDown);
            // 
            // tlpCustomExemethodRetrieveRowWarning
            // 
            resources.ApplyResources(this.tlpCustomExemethodRetrieveRowWarning, "tlpCustomExemethodRetrieveRowWarning");
            this.tlpCustomExemethodRetrieveRowWarning.Controls.Add(this.labelControl22, 0, 1);
            this.tlpCustomExemethodRetrieveRowWarning.Controls.Add(this.labelControl17, 0, 0);
            this.tlpCustomExemethodRetrieveRowWarning.Name = "tlpCustomExemethodRetrieveRowWarning";
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl22.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControl22.Name = "labelControl22";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl17.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl17.Appearance.Image")));
            this.labelControl17.Appearance.Options.UseForeColor = true;
            this.labelControl17.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControl17.Name = "labelControl17";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.tableLayoutPanel18);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel18
            // 
            resources.ApplyResources(this.tableLayoutPanel18, "tableLayoutPanel18");
            this.tableLayoutPanel18.Controls.Add(this.lblInfo, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.picExecPlanHelp, 1, 0);
            this.tableLayoutPanel18.Controls.Add(this.chkNoSQLComment, 0, 2);
            this.tableLayoutPanel18.Controls.Add(this.chkAddSQLComment, 0, 1);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            // 
            // lblInfo
            // 
            this.lblInfo.Appearance.Options.UseTextOptions = true;
            this.lblInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightBottom;
            this.lblInfo.Name = "lblInfo";
            // 
            // picExecPlanHelp
            // 
            this.picExecPlanHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picExecPlanHelp, "picExecPlanHelp");
            this.picExecPlanHelp.Name = "picExecPlanHelp";
            this.picExecPlanHelp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picExecPlanHelp.Properties.ReadOnly = true;
            this.picExecPlanHelp.Properties.ShowMenu = false;
            this.picExecPlanHelp.TabStop = true;
            this.picExecPlanHelp.Click += new System.EventHandler(this.picExecPlanHelp_Click);
            // 
            // chkNoSQLComment
            // 
            this.chkNoSQLComment.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.chkNoSQLComment, "chkNoSQLComment");
            this.chkNoSQLComment.Name = "chkNoSQLComment";
            this.chkNoSQLComment.Properties.Appearance.Options.UseTextOptions = true;
            this.chkNoSQLComment.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkNoSQLComment.Properties.Caption = resources.GetString("chkNoSQLComment.Properties.Caption");
            this.chkNoSQLComment.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            this.chkNoSQLComment.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkNoSQLComment.Properties.GlyphVerticalAlignment")));
            this.chkNoSQLComment.Properties.RadioGroupIndex = 20;
            // 
            // chkAddSQLComment
            // 
            resources.ApplyResources(this.chkAddSQLComment, "chkAddSQLComment");
            this.chkAddSQLComment.Name = "chkAddSQLComment";
            this.chkAddSQLComment.Properties.Caption = resources.GetString("chkAddSQLComment.Properties.Caption");
            this.chkAddSQLComment.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox;
            this.chkAddSQLComment.Properties.RadioGroupIndex = 20;
            this.chkAddSQLComment.TabStop = false;
            // 
            // tabRunTimeRetrievalMethod
            // 
            this.tabRunTimeRetrievalMethod.Controls.Add(this.tableLayoutPanel13);
            this.tabRunTimeRetrievalMethod.Name = "tabRunTimeRetrievalMethod";
            resources.ApplyResources(this.tabRunTimeRetrievalMethod, "tabRunTimeRetrievalMethod");
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.groupBox6, 0, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tableLayoutPanel14);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.tlpDynaTwice, 0, 2);
            this.tableLayoutPanel14.Controls.Add(this.tlpDynamicDetermine, 0, 6);
            this.tableLayoutPanel14.Controls.Add(this.speUserDefinedNumberOfTimes, 1, 13);
            this.tableLayoutPanel14.Controls.Add(this.chkUserDefinedNumberOfTimes, 0, 13);
            this.tableLayoutPanel14.Controls.Add(this.lblRunTimeRetrievalMethodDescription, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.chkCustomRetrievalOriginalTwice, 0, 10);
            this.tableLayoutPanel14.Controls.Add(this.chkCustomRetrievalAllSQLOnce, 0, 12);
            this.tableLayoutPanel14.Controls.Add(this.chkCustomRetrievalDynaTwice, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.lblCustomRetrievalDynaTwiceOtherwise, 0, 3);
            this.tableLayoutPanel14.Controls.Add(this.chkCustomRetrievalDynaMulti, 0, 5);
            this.tableLayoutPanel14.Controls.Add(this.lblDynamicDetermineOtherwise, 0, 8);
            this.tableLayoutPanel14.Controls.Add(this.chkCustomRetrievalFlushBuffer, 0, 14);
            this.tableLayoutPanel14.Controls.Add(this.chkCustomRetrievalAllSQLTwice, 0, 11);
            this.tableLayoutPanel14.Controls.Add(this.pnlFlushWarning, 0, 15);
            this.tableLayoutPanel14.Controls.Add(this.pnlRetrievalOriWarnDynaTwice, 0, 4);
            this.tableLayoutPanel14.Controls.Add(this.pnlRetrievalOriWarnDynaMulti, 0, 9);
            this.tableLayoutPanel14.Controls.Add(this.tlpDynamicDetermine2, 0, 7);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // tlpDynaTwice
            // 
            resources.ApplyResources(this.tlpDynaTwice, "tlpDynaTwice");
            this.tableLayoutPanel14.SetColumnSpan(this.tlpDynaTwice, 2);
            this.tlpDynaTwice.Controls.Add(this.labelControl12, 0, 0);
            this.tlpDynaTwice.Controls.Add(this.speDynaTwiceSeconds, 0, 0);
            this.tlpDynaTwice.Controls.Add(this.labelControl11, 0, 0);
            this.tlpDynaTwice.Name = "tlpDynaTwice";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // speDynaTwiceSeconds
            // 
            this.speDynaTwiceSeconds.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.speDynaTwiceSeconds.Appearance.Options.UseBackColor = true;
            this.speDynaTwiceSeconds.EditorWidth = 60;
            resources.ApplyResources(this.speDynaTwiceSeconds, "speDynaTwiceSeconds");
            this.speDynaTwiceSeconds.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speDynaTwiceSeconds.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.speDynaTwiceSeconds.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speDynaTwiceSeconds.Name = "speDynaTwiceSeconds";
            this.speDynaTwiceSeconds.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.speDynaTwiceSeconds.EditorShown += new System.EventHandler(this.SpinEditorShown);
            this.speDynaTwiceSeconds.EditorHide += new System.EventHandler(this.SpinEditorHide);
            this.speDynaTwiceSeconds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speDynaTwiceSeconds_KeyDown);
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // tlpDynamicDetermine
            // 
            resources.ApplyResources(this.tlpDynamicDetermine, "tlpDynamicDetermine");
            this.tableLayoutPanel14.SetColumnSpan(this.tlpDynamicDetermine, 2);
            this.tlpDynamicDetermine.Controls.Add(this.speDynaMultiSeconds, 3, 0);
            this.tlpDynamicDetermine.Controls.Add(this.speDynaMultiNumOfRun, 1, 0);
            this.tlpDynamicDetermine.Controls.Add(this.labelControl18, 4, 0);
            this.tlpDynamicDetermine.Controls.Add(this.labelControl15, 2, 0);
            this.tlpDynamicDetermine.Controls.Add(this.labelControl5, 0, 0);
            this.tlpDynamicDetermine.Name = "tlpDynamicDetermine";
            // 
            // speDynaMultiSeconds
            // 
            this.speDynaMultiSeconds.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.speDynaMultiSeconds.Appearance.Options.UseBackColor = true;
            this.speDynaMultiSeconds.EditorWidth = 60;
            resources.ApplyResources(this.speDynaMultiSeconds, "speDynaMultiSeconds");
            this.speDynaMultiSeconds.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speDynaMultiSeconds.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.speDynaMultiSeconds.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speDynaMultiSeconds.Name = "speDynaMultiSeconds";
            this.speDynaMultiSeconds.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.speDynaMultiSeconds.EditorShown += new System.EventHandler(this.SpinEditorShown);
            this.speDynaMultiSeconds.EditorHide += new System.EventHandler(this.SpinEditorHide);
            this.speDynaMultiSeconds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speDynaMultiSeconds_KeyDown);
            // 
            // speDynaMultiNumOfRun
            // 
            this.speDynaMultiNumOfRun.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.speDynaMultiNumOfRun.Appearance.Options.UseBackColor = true;
            this.speDynaMultiNumOfRun.EditorWidth = 60;
            resources.ApplyResources(this.speDynaMultiNumOfRun, "speDynaMultiNumOfRun");
            this.speDynaMultiNumOfRun.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speDynaMultiNumOfRun.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.speDynaMultiNumOfRun.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.speDynaMultiNumOfRun.Name = "speDynaMultiNumOfRun";
            this.speDynaMultiNumOfRun.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.speDynaMultiNumOfRun.EditorShown += new System.EventHandler(this.SpinEditorShown);
            this.speDynaMultiNumOfRun.EditorHide += new System.EventHandler(this.SpinEditorHide);
            this.speDynaMultiNumOfRun.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speDynaMultiNumOfRun_KeyDown);
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // speUserDefinedNumberOfTimes
            // 
            resources.ApplyResources(this.speUserDefinedNumberOfTimes, "speUserDefinedNumberOfTimes");
            this.speUserDefinedNumberOfTimes.Name = "speUserDefinedNumberOfTimes";
            this.speUserDefinedNumberOfTimes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speUserDefinedNumberOfTimes.Properties.Buttons"))))});
            this.speUserDefinedNumberOfTimes.Properties.IsFloatValue = false;
            this.speUserDefinedNumberOfTimes.Properties.Mask.EditMask = resources.GetString("speUserDefinedNumberOfTimes.Properties.Mask.EditMask");
            this.speUserDefinedNumberOfTimes.Properties.MaxValue = new decimal(new int[] {
            36000,
            0,
            0,
            0});
            this.speUserDefinedNumberOfTimes.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speUserDefinedNumberOfTimes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speUserDefinedNumberOfTimes_KeyDown);
            // 
            // chkUserDefinedNumberOfTimes
            // 
            resources.ApplyResources(this.chkUserDefinedNumberOfTimes, "chkUserDefinedNumberOfTimes");
            this.chkUserDefinedNumberOfTimes.Name = "chkUserDefinedNumberOfTimes";
            this.chkUserDefinedNumberOfTimes.Properties.Caption = resources.GetString("chkUserDefinedNumberOfTimes.Properties.Caption");
            this.chkUserDefinedNumberOfTimes.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkUserDefinedNumberOfTimes.Properties.RadioGroupIndex = 2;
            this.chkUserDefinedNumberOfTimes.TabStop = false;
            this.chkUserDefinedNumberOfTimes.CheckedChanged += new System.EventHandler(this.chkUserDefinedNumberOfTimes_CheckedChanged);
            this.chkUserDefinedNumberOfTimes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkUserDefinedNumberOfTimes_KeyDown);
            // 
            // lblRunTimeRetrievalMethodDescription
            // 
            this.lblRunTimeRetrievalMethodDescription.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblRunTimeRetrievalMethodDescription.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblRunTimeRetrievalMethodDescription, "lblRunTimeRetrievalMethodDescription");
            this.tableLayoutPanel14.SetColumnSpan(this.lblRunTimeRetrievalMethodDescription, 2);
            this.lblRunTimeRetrievalMethodDescription.Name = "lblRunTimeRetrievalMethodDescription";
            // 
            // chkCustomRetrievalOriginalTwice
            // 
            this.tableLayoutPanel14.SetColumnSpan(this.chkCustomRetrievalOriginalTwice, 2);
            resources.ApplyResources(this.chkCustomRetrievalOriginalTwice, "chkCustomRetrievalOriginalTwice");
            this.chkCustomRetrievalOriginalTwice.Name = "chkCustomRetrievalOriginalTwice";
            this.chkCustomRetrievalOriginalTwice.Properties.Caption = resources.GetString("chkCustomRetrievalOriginalTwice.Properties.Caption");
            this.chkCustomRetrievalOriginalTwice.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomRetrievalOriginalTwice.Properties.RadioGroupIndex = 2;
            this.chkCustomRetrievalOriginalTwice.TabStop = false;
            this.chkCustomRetrievalOriginalTwice.CheckedChanged += new System.EventHandler(this.chkCustomRetrievalOriginalTwice_CheckedChanged);
            this.chkCustomRetrievalOriginalTwice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomRetrievalOriginalTwice_KeyDown);
            // 
            // chkCustomRetrievalAllSQLOnce
            // 
            this.tableLayoutPanel14.SetColumnSpan(this.chkCustomRetrievalAllSQLOnce, 2);
            resources.ApplyResources(this.chkCustomRetrievalAllSQLOnce, "chkCustomRetrievalAllSQLOnce");
            this.chkCustomRetrievalAllSQLOnce.Name = "chkCustomRetrievalAllSQLOnce";
            this.chkCustomRetrievalAllSQLOnce.Properties.Caption = resources.GetString("chkCustomRetrievalAllSQLOnce.Properties.Caption");
            this.chkCustomRetrievalAllSQLOnce.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomRetrievalAllSQLOnce.Properties.RadioGroupIndex = 2;
            this.chkCustomRetrievalAllSQLOnce.TabStop = false;
            this.chkCustomRetrievalAllSQLOnce.CheckedChanged += new System.EventHandler(this.chkCustomRetrievalAllSQLOnce_CheckedChanged);
            this.chkCustomRetrievalAllSQLOnce.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomRetrievalAllSQLOnce_KeyDown);
            // 
            // chkCustomRetrievalDynaTwice
            // 
            this.tableLayoutPanel14.SetColumnSpan(this.chkCustomRetrievalDynaTwice, 2);
            resources.ApplyResources(this.chkCustomRetrievalDynaTwice, "chkCustomRetrievalDynaTwice");
            this.chkCustomRetrievalDynaTwice.Name = "chkCustomRetrievalDynaTwice";
            this.chkCustomRetrievalDynaTwice.Properties.Caption = resources.GetString("chkCustomRetrievalDynaTwice.Properties.Caption");
            this.chkCustomRetrievalDynaTwice.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomRetrievalDynaTwice.Properties.RadioGroupIndex = 2;
            this.chkCustomRetrievalDynaTwice.CheckedChanged += new System.EventHandler(this.chkCustomRetrievalDynaTwice_CheckedChanged);
            this.chkCustomRetrievalDynaTwice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomRetrievalDynaTwice_KeyDown);
            // 
            // lblCustomRetrievalDynaTwiceOtherwise
            // 
            this.tableLayoutPanel14.SetColumnSpan(this.lblCustomRetrievalDynaTwiceOtherwise, 2);
            resources.ApplyResources(this.lblCustomRetrievalDynaTwiceOtherwise, "lblCustomRetrievalDynaTwiceOtherwise");
            this.lblCustomRetrievalDynaTwiceOtherwise.Name = "lblCustomRetrievalDynaTwiceOtherwise";
            // 
            // chkCustomRetrievalDynaMulti
            // 
            this.tableLayoutPanel14.SetColumnSpan(this.chkCustomRetrievalDynaMulti, 2);
            resources.ApplyResources(this.chkCustomRetrievalDynaMulti, "chkCustomRetrievalDynaMulti");
            this.chkCustomRetrievalDynaMulti.Name = "chkCustomRetrievalDynaMulti";
            this.chkCustomRetrievalDynaMulti.Properties.Caption = resources.GetString("chkCustomRetrievalDynaMulti.Properties.Caption");
            this.chkCustomRetrievalDynaMulti.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomRetrievalDynaMulti.Properties.RadioGroupIndex = 2;
            this.chkCustomRetrievalDynaMulti.TabStop = false;
            this.chkCustomRetrievalDynaMulti.CheckedChanged += new System.EventHandler(this.chkCustomRetrievalDynaMulti_CheckedChanged);
            this.chkCustomRetrievalDynaMulti.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomRetrievalDynaMulti_KeyDown);
            // 
            // lblDynamicDetermineOtherwise
            // 
            this.tableLayoutPanel14.SetColumnSpan(this.lblDynamicDetermineOtherwise, 2);
            resources.ApplyResources(this.lblDynamicDetermineOtherwise, "lblDynamicDetermineOtherwise");
            this.lblDynamicDetermineOtherwise.Name = "lblDynamicDetermineOtherwise";
            // 
            // chkCustomRetrievalFlushBuffer
            // 
            this.tableLayoutPanel14.SetColumnSpan(this.chkCustomRetrievalFlushBuffer, 2);
            resources.ApplyResources(this.chkCustomRetrievalFlushBuffer, "chkCustomRetrievalFlushBuffer");
            this.chkCustomRetrievalFlushBuffer.Name = "chkCustomRetrievalFlushBuffer";
            this.chkCustomRetrievalFlushBuffer.Properties.Caption = resources.GetString("chkCustomRetrievalFlushBuffer.Properties.Caption");
            this.chkCustomRetrievalFlushBuffer.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomRetrievalFlushBuffer.Properties.RadioGroupIndex = 2;
            this.chkCustomRetrievalFlushBuffer.TabStop = false;
            this.chkCustomRetrievalFlushBuffer.CheckedChanged += new System.EventHandler(this.chkCustomRetrievalFlushBuffer_CheckedChanged);
            this.chkCustomRetrievalFlushBuffer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomRetrievalFlushBuffer_KeyDown);
            // 
            // chkCustomRetrievalAllSQLTwice
            // 
            this.tableLayoutPanel14.SetColumnSpan(this.chkCustomRetrievalAllSQLTwice, 2);
            resources.ApplyResources(this.chkCustomRetrievalAllSQLTwice, "chkCustomRetrievalAllSQLTwice");
            this.chkCustomRetrievalAllSQLTwice.Name = "chkCustomRetrievalAllSQLTwice";
            this.chkCustomRetrievalAllSQLTwice.Properties.Caption = resources.GetString("chkCustomRetrievalAllSQLTwice.Properties.Caption");
            this.chkCustomRetrievalAllSQLTwice.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomRetrievalAllSQLTwice.Properties.RadioGroupIndex = 2;
            this.chkCustomRetrievalAllSQLTwice.TabStop = false;
            this.chkCustomRetrievalAllSQLTwice.CheckedChanged += new System.EventHandler(this.chkCustomRetrievalAllSQLTwice_CheckedChanged);
            this.chkCustomRetrievalAllSQLTwice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomRetrievalAllSQLTwice_KeyDown);
            // 
            // pnlFlushWarning
            // 
            resources.ApplyResources(this.pnlFlushWarning, "pnlFlushWarning");
            this.pnlFlushWarning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tableLayoutPanel14.SetColumnSpan(this.pnlFlushWarning, 2);
            this.pnlFlushWarning.Controls.Add(this.lblFlushWarning);
            this.pnlFlushWarning.Controls.Add(this.lblWarning);
            this.pnlFlushWarning.Name = "pnlFlushWarning";
            // 
            // lblFlushWarning
            // 
            this.lblFlushWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblFlushWarning.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblFlushWarning, "lblFlushWarning");
            this.lblFlushWarning.Name = "lblFlushWarning";
            // 
            // lblWarning
            // 
            this.lblWarning.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblWarning.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblWarning.Appearance.Image")));
            this.lblWarning.Appearance.Options.UseForeColor = true;
            this.lblWarning.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblWarning.Name = "lblWarning";
            // 
            // pnlRetrievalOriWarnDynaTwice
            // 
            resources.ApplyResources(this.pnlRetrievalOriWarnDynaTwice, "pnlRetrievalOriWarnDynaTwice");
            this.pnlRetrievalOriWarnDynaTwice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tableLayoutPanel14.SetColumnSpan(this.pnlRetrievalOriWarnDynaTwice, 2);
            this.pnlRetrievalOriWarnDynaTwice.Controls.Add(this.lblRetrievalOriWarnDynaTwice);
            this.pnlRetrievalOriWarnDynaTwice.Name = "pnlRetrievalOriWarnDynaTwice";
            // 
            // lblRetrievalOriWarnDynaTwice
            // 
            this.lblRetrievalOriWarnDynaTwice.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblRetrievalOriWarnDynaTwice.Appearance.Image")));
            this.lblRetrievalOriWarnDynaTwice.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.lblRetrievalOriWarnDynaTwice, "lblRetrievalOriWarnDynaTwice");
            this.lblRetrievalOriWarnDynaTwice.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblRetrievalOriWarnDynaTwice.Name = "lblRetrievalOriWarnDynaTwice";
            // 
            // pnlRetrievalOriWarnDynaMulti
            // 
            resources.ApplyResources(this.pnlRetrievalOriWarnDynaMulti, "pnlRetrievalOriWarnDynaMulti");
            this.pnlRetrievalOriWarnDynaMulti.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tableLayoutPanel14.SetColumnSpan(this.pnlRetrievalOriWarnDynaMulti, 2);
            this.pnlRetrievalOriWarnDynaMulti.Controls.Add(this.lblRetrievalOriWarnDynaMulti);
            this.pnlRetrievalOriWarnDynaMulti.Name = "pnlRetrievalOriWarnDynaMulti";
            // 
            // lblRetrievalOriWarnDynaMulti
            // 
            this.lblRetrievalOriWarnDynaMulti.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblRetrievalOriWarnDynaMulti.Appearance.Image")));
            this.lblRetrievalOriWarnDynaMulti.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.lblRetrievalOriWarnDynaMulti, "lblRetrievalOriWarnDynaMulti");
            this.lblRetrievalOriWarnDynaMulti.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblRetrievalOriWarnDynaMulti.Name = "lblRetrievalOriWarnDynaMulti";
            // 
            // tlpDynamicDetermine2
            // 
            resources.ApplyResources(this.tlpDynamicDetermine2, "tlpDynamicDetermine2");
            this.tableLayoutPanel14.SetColumnSpan(this.tlpDynamicDetermine2, 2);
            this.tlpDynamicDetermine2.Controls.Add(this.labelControl20, 0, 0);
            this.tlpDynamicDetermine2.Controls.Add(this.speDynaMultiTwiceSeconds, 0, 0);
            this.tlpDynamicDetermine2.Controls.Add(this.labelControl21, 0, 0);
            this.tlpDynamicDetermine2.Name = "tlpDynamicDetermine2";
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // speDynaMultiTwiceSeconds
            // 
            this.speDynaMultiTwiceSeconds.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.speDynaMultiTwiceSeconds.Appearance.Options.UseBackColor = true;
            this.speDynaMultiTwiceSeconds.EditorWidth = 60;
            resources.ApplyResources(this.speDynaMultiTwiceSeconds, "speDynaMultiTwiceSeconds");
            this.speDynaMultiTwiceSeconds.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speDynaMultiTwiceSeconds.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.speDynaMultiTwiceSeconds.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speDynaMultiTwiceSeconds.Name = "speDynaMultiTwiceSeconds";
            this.speDynaMultiTwiceSeconds.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.speDynaMultiTwiceSeconds.EditorShown += new System.EventHandler(this.SpinEditorShown);
            this.speDynaMultiTwiceSeconds.EditorHide += new System.EventHandler(this.SpinEditorHide);
            this.speDynaMultiTwiceSeconds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speDynaMultiTwiceSeconds_KeyDown);
            // 
            // labelControl21
            // 
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // tabOrderTermination
            // 
            this.tabOrderTermination.Controls.Add(this.tableLayoutPanel10);
            resources.ApplyResources(this.tabOrderTermination, "tabOrderTermination");
            this.tabOrderTermination.Name = "tabOrderTermination";
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.grpTerminationCriteriaForCustomTestRun, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.grpTerminationCriteriaForNonCustomTestRun, 0, 2);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // grpTerminationCriteriaForCustomTestRun
            // 
            resources.ApplyResources(this.grpTerminationCriteriaForCustomTestRun, "grpTerminationCriteriaForCustomTestRun");
            this.grpTerminationCriteriaForCustomTestRun.Controls.Add(this.tlpTerminationCriteriaForCTR);
            this.grpTerminationCriteriaForCustomTestRun.Controls.Add(this.lblCTRTerminiation_Description);
            this.grpTerminationCriteriaForCustomTestRun.Name = "grpTerminationCriteriaForCustomTestRun";
            this.grpTerminationCriteriaForCustomTestRun.TabStop = false;
            // 
            // tlpTerminationCriteriaForCTR
            // 
            resources.ApplyResources(this.tlpTerminationCriteriaForCTR, "tlpTerminationCriteriaForCTR");
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.panel4, 0, 6);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.pnlTerminateWholeBindSetDesc_All, 0, 5);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.labelControl1, 0, 10);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.pnlCTRAllowTerminateOriginal, 0, 9);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.speTerminationCriteria_CTR_UserDefinedTime, 1, 8);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL, 0, 1);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime, 1, 2);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.panel1, 0, 3);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.panel2, 0, 4);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime, 0, 2);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.chkTerminationCriteria_CTR_UserDefinedTime, 0, 8);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.chkTerminationCriteria_CTR_RunWithoutTermination, 0, 11);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.labelControl4, 0, 12);
            this.tlpTerminationCriteriaForCTR.Controls.Add(this.speTerminationCriteria_CTR_CancellationDelay, 1, 12);
            this.tlpTerminationCriteriaForCTR.Name = "tlpTerminationCriteriaForCTR";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.tlpTerminationCriteriaForCTR.SetColumnSpan(this.panel4, 2);
            this.panel4.Controls.Add(this.pnlTerminateWholeBindSetDesc_Selected);
            this.panel4.Name = "panel4";
            // 
            // pnlTerminateWholeBindSetDesc_Selected
            // 
            this.pnlTerminateWholeBindSetDesc_Selected.Appearance.ForeColor = System.Drawing.Color.Black;
            this.pnlTerminateWholeBindSetDesc_Selected.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.pnlTerminateWholeBindSetDesc_Selected, "pnlTerminateWholeBindSetDesc_Selected");
            this.pnlTerminateWholeBindSetDesc_Selected.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.pnlTerminateWholeBindSetDesc_Selected.Name = "pnlTerminateWholeBindSetDesc_Selected";
            // 
            // pnlTerminateWholeBindSetDesc_All
            // 
            resources.ApplyResources(this.pnlTerminateWholeBindSetDesc_All, "pnlTerminateWholeBindSetDesc_All");
            this.tlpTerminationCriteriaForCTR.SetColumnSpan(this.pnlTerminateWholeBindSetDesc_All, 2);
            this.pnlTerminateWholeBindSetDesc_All.Controls.Add(this.labelControl2);
            this.pnlTerminateWholeBindSetDesc_All.Name = "pnlTerminateWholeBindSetDesc_All";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.tlpTerminationCriteriaForCTR.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Name = "labelControl1";
            // 
            // pnlCTRAllowTerminateOriginal
            // 
            resources.ApplyResources(this.pnlCTRAllowTerminateOriginal, "pnlCTRAllowTerminateOriginal");
            this.tlpTerminationCriteriaForCTR.SetColumnSpan(this.pnlCTRAllowTerminateOriginal, 2);
            this.pnlCTRAllowTerminateOriginal.Controls.Add(this.tableLayoutPanel5);
            this.pnlCTRAllowTerminateOriginal.Name = "pnlCTRAllowTerminateOriginal";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.lblCTRAllowTerminateOriginal, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.chkCTRAllowTerminateOriginal, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.chkCTRNotAllowTerminateOriginal, 0, 2);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // lblCTRAllowTerminateOriginal
            // 
            resources.ApplyResources(this.lblCTRAllowTerminateOriginal, "lblCTRAllowTerminateOriginal");
            this.lblCTRAllowTerminateOriginal.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCTRAllowTerminateOriginal.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblCTRAllowTerminateOriginal.Appearance.Image")));
            this.lblCTRAllowTerminateOriginal.Appearance.Options.UseForeColor = true;
            this.lblCTRAllowTerminateOriginal.Appearance.Options.UseImage = true;
            this.lblCTRAllowTerminateOriginal.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblCTRAllowTerminateOriginal.Name = "lblCTRAllowTerminateOriginal";
            // 
            // chkCTRAllowTerminateOriginal
            // 
            resources.ApplyResources(this.chkCTRAllowTerminateOriginal, "chkCTRAllowTerminateOriginal");
            this.chkCTRAllowTerminateOriginal.Name = "chkCTRAllowTerminateOriginal";
            this.chkCTRAllowTerminateOriginal.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkCTRAllowTerminateOriginal.Properties.Appearance.Options.UseForeColor = true;
            this.chkCTRAllowTerminateOriginal.Properties.Caption = resources.GetString("chkCTRAllowTerminateOriginal.Properties.Caption");
            this.chkCTRAllowTerminateOriginal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCTRAllowTerminateOriginal.Properties.RadioGroupIndex = 6;
            this.chkCTRAllowTerminateOriginal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCTRAllowTerminateOriginal_KeyDown);
            // 
            // chkCTRNotAllowTerminateOriginal
            // 
            resources.ApplyResources(this.chkCTRNotAllowTerminateOriginal, "chkCTRNotAllowTerminateOriginal");
            this.chkCTRNotAllowTerminateOriginal.Name = "chkCTRNotAllowTerminateOriginal";
            this.chkCTRNotAllowTerminateOriginal.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkCTRNotAllowTerminateOriginal.Properties.Appearance.Options.UseForeColor = true;
            this.chkCTRNotAllowTerminateOriginal.Properties.Caption = resources.GetString("chkCTRNotAllowTerminateOriginal.Properties.Caption");
            this.chkCTRNotAllowTerminateOriginal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCTRNotAllowTerminateOriginal.Properties.RadioGroupIndex = 6;
            this.chkCTRNotAllowTerminateOriginal.TabStop = false;
            this.chkCTRNotAllowTerminateOriginal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCTRNotAllowTerminateOriginal_KeyDown);
            // 
            // speTerminationCriteria_CTR_UserDefinedTime
            // 
            resources.ApplyResources(this.speTerminationCriteria_CTR_UserDefinedTime, "speTerminationCriteria_CTR_UserDefinedTime");
            this.speTerminationCriteria_CTR_UserDefinedTime.Name = "speTerminationCriteria_CTR_UserDefinedTime";
            this.speTerminationCriteria_CTR_UserDefinedTime.Properties.Appearance.Options.UseFont = true;
            this.speTerminationCriteria_CTR_UserDefinedTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speTerminationCriteria_CTR_UserDefinedTime.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.speTerminationCriteria_CTR_UserDefinedTime.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.speTerminationCriteria_CTR_UserDefinedTime.Properties.Mask.EditMask = resources.GetString("speTerminationCriteria_CTR_UserDefinedTime.Properties.Mask.EditMask");
            this.speTerminationCriteria_CTR_UserDefinedTime.Properties.MaxLength = 6;
            this.speTerminationCriteria_CTR_UserDefinedTime.TimeSpan = System.TimeSpan.Parse("00:00:00");
            this.speTerminationCriteria_CTR_UserDefinedTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speTerminationCriteria_CTR_UserDefinedTime_KeyDown);
            // 
            // chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL
            // 
            resources.ApplyResources(this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL, "chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL");
            this.tlpTerminationCriteriaForCTR.SetColumnSpan(this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL, 2);
            this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.Name = "chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL";
            this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.Properties.Caption = resources.GetString("chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.Properties.Caption");
            this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.Properties.RadioGroupIndex = 3;
            this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.CheckedChanged += new System.EventHandler(this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL_CheckedChanged);
            this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL_KeyDown);
            // 
            // speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime
            // 
            resources.ApplyResources(this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime, "speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime");
            this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Name = "speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime";
            this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties.IsFloatValue = false;
            this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties.Mask.EditMask = resources.GetString("speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties.Mask.EditMask");
            this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime_KeyDown);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.tlpTerminationCriteriaForCTR.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.tableLayoutPanel17);
            this.panel1.Name = "panel1";
            this.tlpTerminationCriteriaForCTR.SetRowSpan(this.panel1, 2);
            // 
            // tableLayoutPanel17
            // 
            resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
            this.tableLayoutPanel17.Controls.Add(this.lblCTR_PercentageOfOriignalWarning, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.chkTerminationCriteria_CTR_AutoIncludeOriginal, 0, 1);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // lblCTR_PercentageOfOriignalWarning
            // 
            this.lblCTR_PercentageOfOriignalWarning.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblCTR_PercentageOfOriignalWarning.Appearance.Image")));
            this.lblCTR_PercentageOfOriignalWarning.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.lblCTR_PercentageOfOriignalWarning, "lblCTR_PercentageOfOriignalWarning");
            this.lblCTR_PercentageOfOriignalWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblCTR_PercentageOfOriignalWarning.Name = "lblCTR_PercentageOfOriignalWarning";
            // 
            // chkTerminationCriteria_CTR_AutoIncludeOriginal
            // 
            resources.ApplyResources(this.chkTerminationCriteria_CTR_AutoIncludeOriginal, "chkTerminationCriteria_CTR_AutoIncludeOriginal");
            this.chkTerminationCriteria_CTR_AutoIncludeOriginal.Name = "chkTerminationCriteria_CTR_AutoIncludeOriginal";
            this.chkTerminationCriteria_CTR_AutoIncludeOriginal.Properties.Caption = resources.GetString("chkTerminationCriteria_CTR_AutoIncludeOriginal.Properties.Caption");
            this.chkTerminationCriteria_CTR_AutoIncludeOriginal.TabStop = false;
            this.chkTerminationCriteria_CTR_AutoIncludeOriginal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkTerminationCriteria_CTR_AutoIncludeOriginal_KeyDown);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.tlpTerminationCriteriaForCTR.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.lblOriginalBindVarMsg);
            this.panel2.Name = "panel2";
            // 
            // lblOriginalBindVarMsg
            // 
            this.lblOriginalBindVarMsg.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblOriginalBindVarMsg.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblOriginalBindVarMsg, "lblOriginalBindVarMsg");
            this.lblOriginalBindVarMsg.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblOriginalBindVarMsg.Name = "lblOriginalBindVarMsg";
            // 
            // chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime
            // 
            resources.ApplyResources(this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime, "chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime");
            this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Name = "chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime";
            this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties.Caption = resources.GetString("chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties.Caption");
            this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties.RadioGroupIndex = 3;
            this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.TabStop = false;
            this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.CheckedChanged += new System.EventHandler(this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime_CheckedChanged);
            this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime_KeyDown);
            // 
            // chkTerminationCriteria_CTR_UserDefinedTime
            // 
            resources.ApplyResources(this.chkTerminationCriteria_CTR_UserDefinedTime, "chkTerminationCriteria_CTR_UserDefinedTime");
            this.chkTerminationCriteria_CTR_UserDefinedTime.Name = "chkTerminationCriteria_CTR_UserDefinedTime";
            this.chkTerminationCriteria_CTR_UserDefinedTime.Properties.Caption = resources.GetString("chkTerminationCriteria_CTR_UserDefinedTime.Properties.Caption");
            this.chkTerminationCriteria_CTR_UserDefinedTime.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkTerminationCriteria_CTR_UserDefinedTime.Properties.RadioGroupIndex = 3;
            this.chkTerminationCriteria_CTR_UserDefinedTime.TabStop = false;
            this.chkTerminationCriteria_CTR_UserDefinedTime.CheckedChanged += new System.EventHandler(this.chkTerminationCriteria_CTR_UserDefinedTime_CheckedChanged);
            this.chkTerminationCriteria_CTR_UserDefinedTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkTerminationCriteria_CTR_UserDefinedTime_KeyDown);
            // 
            // chkTerminationCriteria_CTR_RunWithoutTermination
            // 
            resources.ApplyResources(this.chkTerminationCriteria_CTR_RunWithoutTermination, "chkTerminationCriteria_CTR_RunWithoutTermination");
            this.tlpTerminationCriteriaForCTR.SetColumnSpan(this.chkTerminationCriteria_CTR_RunWithoutTermination, 2);
            this.chkTerminationCriteria_CTR_RunWithoutTermination.Name = "chkTerminationCriteria_CTR_RunWithoutTermination";
            this.chkTerminationCriteria_CTR_RunWithoutTermination.Properties.Caption = resources.GetString("chkTerminationCriteria_CTR_RunWithoutTermination.Properties.Caption");
            this.chkTerminationCriteria_CTR_RunWithoutTermination.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkTerminationCriteria_CTR_RunWithoutTermination.Properties.RadioGroupIndex = 3;
            this.chkTerminationCriteria_CTR_RunWithoutTermination.TabStop = false;
            this.chkTerminationCriteria_CTR_RunWithoutTermination.CheckedChanged += new System.EventHandler(this.chkTerminationCriteria_CTR_RunWithoutTermination_CheckedChanged);
            this.chkTerminationCriteria_CTR_RunWithoutTermination.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkTerminationCriteria_CTR_RunWithoutTermination_KeyDown);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // speTerminationCriteria_CTR_CancellationDelay
            // 
            resources.ApplyResources(this.speTerminationCriteria_CTR_CancellationDelay, "speTerminationCriteria_CTR_CancellationDelay");
            this.speTerminationCriteria_CTR_CancellationDelay.Name = "speTerminationCriteria_CTR_CancellationDelay";
            this.speTerminationCriteria_CTR_CancellationDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speTerminationCriteria_CTR_CancellationDelay.Properties.IsFloatValue = false;
            this.speTerminationCriteria_CTR_CancellationDelay.Properties.Mask.EditMask = resources.GetString("speTerminationCriteria_CTR_CancellationDelay.Properties.Mask.EditMask");
            this.speTerminationCriteria_CTR_CancellationDelay.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.speTerminationCriteria_CTR_CancellationDelay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speTerminationCriteria_CTR_CancellationDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speTerminationCriteria_CTR_CancellationDelay_KeyDown);
            // 
            // lblCTRTerminiation_Description
            // 
            resources.ApplyResources(this.lblCTRTerminiation_Description, "lblCTRTerminiation_Description");
            this.lblCTRTerminiation_Description.Name = "lblCTRTerminiation_Description";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.rdgCustomExecutionOrder);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rdgCustomExecutionOrder
            // 
            resources.ApplyResources(this.rdgCustomExecutionOrder, "rdgCustomExecutionOrder");
            this.rdgCustomExecutionOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.rdgCustomExecutionOrder.Name = "rdgCustomExecutionOrder";
            this.rdgCustomExecutionOrder.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgCustomExecutionOrder.Properties.Appearance.Options.UseBackColor = true;
            this.rdgCustomExecutionOrder.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgCustomExecutionOrder.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgCustomExecutionOrder.Properties.Items"))), resources.GetString("rdgCustomExecutionOrder.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgCustomExecutionOrder.Properties.Items2"))), resources.GetString("rdgCustomExecutionOrder.Properties.Items3"))});
            this.rdgCustomExecutionOrder.Spacing = new System.Drawing.Point(3, 12);
            this.rdgCustomExecutionOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdgCustomExecutionOrder_KeyDown);
            // 
            // grpTerminationCriteriaForNonCustomTestRun
            // 
            resources.ApplyResources(this.grpTerminationCriteriaForNonCustomTestRun, "grpTerminationCriteriaForNonCustomTestRun");
            this.grpTerminationCriteriaForNonCustomTestRun.Controls.Add(this.tableLayoutPanel3);
            this.grpTerminationCriteriaForNonCustomTestRun.Controls.Add(this.labelControl8);
            this.grpTerminationCriteriaForNonCustomTestRun.Name = "grpTerminationCriteriaForNonCustomTestRun";
            this.grpTerminationCriteriaForNonCustomTestRun.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.chkCustomTermFastest, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.chkAlwaysRunFirstSQL, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.timeEdtCustomTermUserDefined, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.speCustomTermOriginRunTime, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.pnlPercentageOriginal, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.chkCustomTermPercentOfOriginal, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.chkCustomTermUserDefine, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.chkCustomTermNoTerm, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.labelControl13, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.speCustomTermCancelDelay, 1, 7);
            this.tableLayoutPanel3.Controls.Add(this.pnlAllowTerminateOriginal, 0, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel3_Paint);
            // 
            // chkCustomTermFastest
            // 
            resources.ApplyResources(this.chkCustomTermFastest, "chkCustomTermFastest");
            this.tableLayoutPanel3.SetColumnSpan(this.chkCustomTermFastest, 2);
            this.chkCustomTermFastest.Name = "chkCustomTermFastest";
            this.chkCustomTermFastest.Properties.Caption = resources.GetString("chkCustomTermFastest.Properties.Caption");
            this.chkCustomTermFastest.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomTermFastest.Properties.RadioGroupIndex = 3;
            this.chkCustomTermFastest.TabStop = false;
            // 
            // chkAlwaysRunFirstSQL
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.chkAlwaysRunFirstSQL, 2);
            resources.ApplyResources(this.chkAlwaysRunFirstSQL, "chkAlwaysRunFirstSQL");
            this.chkAlwaysRunFirstSQL.Name = "chkAlwaysRunFirstSQL";
            this.chkAlwaysRunFirstSQL.Properties.Caption = resources.GetString("chkAlwaysRunFirstSQL.Properties.Caption");
            this.chkAlwaysRunFirstSQL.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkAlwaysRunFirstSQL.Properties.RadioGroupIndex = 3;
            // 
            // timeEdtCustomTermUserDefined
            // 
            resources.ApplyResources(this.timeEdtCustomTermUserDefined, "timeEdtCustomTermUserDefined");
            this.timeEdtCustomTermUserDefined.Name = "timeEdtCustomTermUserDefined";
            this.timeEdtCustomTermUserDefined.Properties.Appearance.Options.UseFont = true;
            this.timeEdtCustomTermUserDefined.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEdtCustomTermUserDefined.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.timeEdtCustomTermUserDefined.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.timeEdtCustomTermUserDefined.Properties.Mask.EditMask = resources.GetString("timeEdtCustomTermUserDefined.Properties.Mask.EditMask");
            this.timeEdtCustomTermUserDefined.Properties.MaxLength = 6;
            this.timeEdtCustomTermUserDefined.TimeSpan = System.TimeSpan.Parse("00:00:00");
            this.timeEdtCustomTermUserDefined.KeyDown += new System.Windows.Forms.KeyEventHandler(this.timeEdtCustomTermUserDefined_KeyDown);
            this.timeEdtCustomTermUserDefined.Validated += new System.EventHandler(this.timeEdtCustomTermUserDefined_Validated);
            // 
            // speCustomTermOriginRunTime
            // 
            resources.ApplyResources(this.speCustomTermOriginRunTime, "speCustomTermOriginRunTime");
            this.speCustomTermOriginRunTime.Name = "speCustomTermOriginRunTime";
            this.speCustomTermOriginRunTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomTermOriginRunTime.Properties.IsFloatValue = false;
            this.speCustomTermOriginRunTime.Properties.Mask.EditMask = resources.GetString("speCustomTermOriginRunTime.Properties.Mask.EditMask");
            this.speCustomTermOriginRunTime.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.speCustomTermOriginRunTime.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speCustomTermOriginRunTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speCustomTermOriginRunTime_KeyDown);
            // 
            // pnlPercentageOriginal
            // 
            resources.ApplyResources(this.pnlPercentageOriginal, "pnlPercentageOriginal");
            this.tableLayoutPanel3.SetColumnSpan(this.pnlPercentageOriginal, 2);
            this.pnlPercentageOriginal.Controls.Add(this.tableLayoutPanel9);
            this.pnlPercentageOriginal.Name = "pnlPercentageOriginal";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.lblPerctageOriginal, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.chkReuseOriginal, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.chkIncludeOriginal, 0, 2);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // lblPerctageOriginal
            // 
            this.lblPerctageOriginal.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblPerctageOriginal.Appearance.Image")));
            this.lblPerctageOriginal.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.lblPerctageOriginal, "lblPerctageOriginal");
            this.lblPerctageOriginal.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblPerctageOriginal.Name = "lblPerctageOriginal";
            // 
            // chkReuseOriginal
            // 
            resources.ApplyResources(this.chkReuseOriginal, "chkReuseOriginal");
            this.chkReuseOriginal.Name = "chkReuseOriginal";
            this.chkReuseOriginal.Properties.Caption = resources.GetString("chkReuseOriginal.Properties.Caption");
            this.chkReuseOriginal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkReuseOriginal.Properties.RadioGroupIndex = 4;
            this.chkReuseOriginal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkReuseOriginal_KeyDown);
            // 
            // chkIncludeOriginal
            // 
            resources.ApplyResources(this.chkIncludeOriginal, "chkIncludeOriginal");
            this.chkIncludeOriginal.Name = "chkIncludeOriginal";
            this.chkIncludeOriginal.Properties.Caption = resources.GetString("chkIncludeOriginal.Properties.Caption");
            this.chkIncludeOriginal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkIncludeOriginal.Properties.RadioGroupIndex = 4;
            this.chkIncludeOriginal.TabStop = false;
            this.chkIncludeOriginal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkIncludeOriginal_KeyDown);
            // 
            // chkCustomTermPercentOfOriginal
            // 
            resources.ApplyResources(this.chkCustomTermPercentOfOriginal, "chkCustomTermPercentOfOriginal");
            this.chkCustomTermPercentOfOriginal.Name = "chkCustomTermPercentOfOriginal";
            this.chkCustomTermPercentOfOriginal.Properties.Caption = resources.GetString("chkCustomTermPercentOfOriginal.Properties.Caption");
            this.chkCustomTermPercentOfOriginal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomTermPercentOfOriginal.Properties.RadioGroupIndex = 3;
            this.chkCustomTermPercentOfOriginal.TabStop = false;
            this.chkCustomTermPercentOfOriginal.CheckedChanged += new System.EventHandler(this.CustomTerm_CheckedChanged);
            this.chkCustomTermPercentOfOriginal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomTermPercentOfOriginal_KeyDown);
            // 
            // chkCustomTermUserDefine
            // 
            resources.ApplyResources(this.chkCustomTermUserDefine, "chkCustomTermUserDefine");
            this.chkCustomTermUserDefine.Name = "chkCustomTermUserDefine";
            this.chkCustomTermUserDefine.Properties.Caption = resources.GetString("chkCustomTermUserDefine.Properties.Caption");
            this.chkCustomTermUserDefine.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomTermUserDefine.Properties.RadioGroupIndex = 3;
            this.chkCustomTermUserDefine.TabStop = false;
            this.chkCustomTermUserDefine.CheckedChanged += new System.EventHandler(this.CustomTerm_CheckedChanged);
            this.chkCustomTermUserDefine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomTermUserDefine_KeyDown);
            // 
            // chkCustomTermNoTerm
            // 
            resources.ApplyResources(this.chkCustomTermNoTerm, "chkCustomTermNoTerm");
            this.tableLayoutPanel3.SetColumnSpan(this.chkCustomTermNoTerm, 2);
            this.chkCustomTermNoTerm.Name = "chkCustomTermNoTerm";
            this.chkCustomTermNoTerm.Properties.Caption = resources.GetString("chkCustomTermNoTerm.Properties.Caption");
            this.chkCustomTermNoTerm.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomTermNoTerm.Properties.RadioGroupIndex = 3;
            this.chkCustomTermNoTerm.TabStop = false;
            this.chkCustomTermNoTerm.CheckedChanged += new System.EventHandler(this.CustomTerm_CheckedChanged);
            this.chkCustomTermNoTerm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomTermNoTerm_KeyDown);
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // speCustomTermCancelDelay
            // 
            resources.ApplyResources(this.speCustomTermCancelDelay, "speCustomTermCancelDelay");
            this.speCustomTermCancelDelay.Name = "speCustomTermCancelDelay";
            this.speCustomTermCancelDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomTermCancelDelay.Properties.IsFloatValue = false;
            this.speCustomTermCancelDelay.Properties.Mask.EditMask = resources.GetString("speCustomTermCancelDelay.Properties.Mask.EditMask");
            this.speCustomTermCancelDelay.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.speCustomTermCancelDelay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speCustomTermCancelDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speCustomTermCancelDelay_KeyDown);
            // 
            // pnlAllowTerminateOriginal
            // 
            resources.ApplyResources(this.pnlAllowTerminateOriginal, "pnlAllowTerminateOriginal");
            this.tableLayoutPanel3.SetColumnSpan(this.pnlAllowTerminateOriginal, 2);
            this.pnlAllowTerminateOriginal.Controls.Add(this.tableLayoutPanel8);
            this.pnlAllowTerminateOriginal.Name = "pnlAllowTerminateOriginal";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.lblAllowTerminateOriginal, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.chkAllowTerminateOriginal, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.chkNotAllowTerminateOriginal, 0, 2);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // lblAllowTerminateOriginal
            // 
            resources.ApplyResources(this.lblAllowTerminateOriginal, "lblAllowTerminateOriginal");
            this.lblAllowTerminateOriginal.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblAllowTerminateOriginal.Appearance.Image")));
            this.lblAllowTerminateOriginal.Appearance.Options.UseImage = true;
            this.lblAllowTerminateOriginal.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.lblAllowTerminateOriginal.Name = "lblAllowTerminateOriginal";
            // 
            // chkAllowTerminateOriginal
            // 
            resources.ApplyResources(this.chkAllowTerminateOriginal, "chkAllowTerminateOriginal");
            this.chkAllowTerminateOriginal.Name = "chkAllowTerminateOriginal";
            this.chkAllowTerminateOriginal.Properties.Caption = resources.GetString("chkAllowTerminateOriginal.Properties.Caption");
            this.chkAllowTerminateOriginal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkAllowTerminateOriginal.Properties.RadioGroupIndex = 6;
            this.chkAllowTerminateOriginal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkAllowTerminateOriginal_KeyDown);
            // 
            // chkNotAllowTerminateOriginal
            // 
            resources.ApplyResources(this.chkNotAllowTerminateOriginal, "chkNotAllowTerminateOriginal");
            this.chkNotAllowTerminateOriginal.Name = "chkNotAllowTerminateOriginal";
            this.chkNotAllowTerminateOriginal.Properties.Caption = resources.GetString("chkNotAllowTerminateOriginal.Properties.Caption");
            this.chkNotAllowTerminateOriginal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkNotAllowTerminateOriginal.Properties.RadioGroupIndex = 6;
            this.chkNotAllowTerminateOriginal.TabStop = false;
            this.chkNotAllowTerminateOriginal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkNotAllowTerminateOriginal_KeyDown);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // tabBestAlter
            // 
            this.tabBestAlter.Controls.Add(this.tableLayoutPanel11);
            this.tabBestAlter.Name = "tabBestAlter";
            resources.ApplyResources(this.tabBestAlter, "tabBestAlter");
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.groupBox5, 0, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdgCustomGoal);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // rdgCustomGoal
            // 
            resources.ApplyResources(this.rdgCustomGoal, "rdgCustomGoal");
            this.rdgCustomGoal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.rdgCustomGoal.Name = "rdgCustomGoal";
            this.rdgCustomGoal.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgCustomGoal.Properties.Appearance.Options.UseBackColor = true;
            this.rdgCustomGoal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgCustomGoal.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgCustomGoal.Properties.Items"))), resources.GetString("rdgCustomGoal.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgCustomGoal.Properties.Items2"))), resources.GetString("rdgCustomGoal.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgCustomGoal.Properties.Items4"))), resources.GetString("rdgCustomGoal.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgCustomGoal.Properties.Items6"))), resources.GetString("rdgCustomGoal.Properties.Items7")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rdgCustomGoal.Properties.Items8"))), resources.GetString("rdgCustomGoal.Properties.Items9"))});
            this.rdgCustomGoal.Spacing = new System.Drawing.Point(3, 35);
            this.rdgCustomGoal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdgCustomGoal_KeyDown);
            // 
            // tabSQLToTestRun
            // 
            this.tabSQLToTestRun.Controls.Add(this.baseTableLayoutPanel2);
            this.tabSQLToTestRun.Name = "tabSQLToTestRun";
            resources.ApplyResources(this.tabSQLToTestRun, "tabSQLToTestRun");
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.groupBox7, 0, 0);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.tlpExecuteGroup);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // tlpExecuteGroup
            // 
            resources.ApplyResources(this.tlpExecuteGroup, "tlpExecuteGroup");
            this.tlpExecuteGroup.Controls.Add(this.chkCustomSQLToRunPercentage, 0, 1);
            this.tlpExecuteGroup.Controls.Add(this.chkCustomSQLToRunLowestCost, 0, 4);
            this.tlpExecuteGroup.Controls.Add(this.chkCustomSQLToRunLessOriginal, 0, 5);
            this.tlpExecuteGroup.Controls.Add(this.chkCustomSQLToRunLessAverage, 0, 6);
            this.tlpExecuteGroup.Controls.Add(this.chkCustomSQLToRunLessPercentage, 0, 7);
            this.tlpExecuteGroup.Controls.Add(this.chkCustomSQLToRunLessNTime, 0, 8);
            this.tlpExecuteGroup.Controls.Add(this.chkCustomSQLToRunExecuteAll, 0, 9);
            this.tlpExecuteGroup.Controls.Add(this.speCustomSQLToRunPercentage, 1, 1);
            this.tlpExecuteGroup.Controls.Add(this.speCustomSQLToRunMinExecute, 1, 2);
            this.tlpExecuteGroup.Controls.Add(this.speCustomSQLToRunMaxExecute, 1, 3);
            this.tlpExecuteGroup.Controls.Add(this.speCustomSQLToRunLessPercentage, 1, 7);
            this.tlpExecuteGroup.Controls.Add(this.speCustomSQLToRunLessNTime, 1, 8);
            this.tlpExecuteGroup.Controls.Add(this.labClassification, 0, 2);
            this.tlpExecuteGroup.Controls.Add(this.speCustomSQLToRunLowestCost, 1, 4);
            this.tlpExecuteGroup.Controls.Add(this.label1, 0, 3);
            this.tlpExecuteGroup.Controls.Add(this.lblCustomSQLToRunTitle, 0, 0);
            this.tlpExecuteGroup.Name = "tlpExecuteGroup";
            // 
            // chkCustomSQLToRunPercentage
            // 
            resources.ApplyResources(this.chkCustomSQLToRunPercentage, "chkCustomSQLToRunPercentage");
            this.chkCustomSQLToRunPercentage.Name = "chkCustomSQLToRunPercentage";
            this.chkCustomSQLToRunPercentage.Properties.Appearance.Options.UseTextOptions = true;
            this.chkCustomSQLToRunPercentage.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkCustomSQLToRunPercentage.Properties.Caption = resources.GetString("chkCustomSQLToRunPercentage.Properties.Caption");
            this.chkCustomSQLToRunPercentage.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomSQLToRunPercentage.Properties.RadioGroupIndex = 0;
            this.chkCustomSQLToRunPercentage.CheckedChanged += new System.EventHandler(this.CustomSQLToRun_CheckedChanged);
            this.chkCustomSQLToRunPercentage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomSQLToRunPercentage_KeyDown);
            // 
            // chkCustomSQLToRunLowestCost
            // 
            resources.ApplyResources(this.chkCustomSQLToRunLowestCost, "chkCustomSQLToRunLowestCost");
            this.chkCustomSQLToRunLowestCost.Name = "chkCustomSQLToRunLowestCost";
            this.chkCustomSQLToRunLowestCost.Properties.Appearance.Options.UseTextOptions = true;
            this.chkCustomSQLToRunLowestCost.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkCustomSQLToRunLowestCost.Properties.Caption = resources.GetString("chkCustomSQLToRunLowestCost.Properties.Caption");
            this.chkCustomSQLToRunLowestCost.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomSQLToRunLowestCost.Properties.RadioGroupIndex = 0;
            this.chkCustomSQLToRunLowestCost.TabStop = false;
            this.chkCustomSQLToRunLowestCost.CheckedChanged += new System.EventHandler(this.CustomSQLToRun_CheckedChanged);
            this.chkCustomSQLToRunLowestCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomSQLToRunLowestCost_KeyDown);
            // 
            // chkCustomSQLToRunLessOriginal
            // 
            resources.ApplyResources(this.chkCustomSQLToRunLessOriginal, "chkCustomSQLToRunLessOriginal");
            this.tlpExecuteGroup.SetColumnSpan(this.chkCustomSQLToRunLessOriginal, 2);
            this.chkCustomSQLToRunLessOriginal.Name = "chkCustomSQLToRunLessOriginal";
            this.chkCustomSQLToRunLessOriginal.Properties.Appearance.Options.UseTextOptions = true;
            this.chkCustomSQLToRunLessOriginal.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkCustomSQLToRunLessOriginal.Properties.Caption = resources.GetString("chkCustomSQLToRunLessOriginal.Properties.Caption");
            this.chkCustomSQLToRunLessOriginal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomSQLToRunLessOriginal.Properties.RadioGroupIndex = 0;
            this.chkCustomSQLToRunLessOriginal.TabStop = false;
            this.chkCustomSQLToRunLessOriginal.CheckedChanged += new System.EventHandler(this.CustomSQLToRun_CheckedChanged);
            this.chkCustomSQLToRunLessOriginal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomSQLToRunLessOriginal_KeyDown);
            // 
            // chkCustomSQLToRunLessAverage
            // 
            resources.ApplyResources(this.chkCustomSQLToRunLessAverage, "chkCustomSQLToRunLessAverage");
            this.tlpExecuteGroup.SetColumnSpan(this.chkCustomSQLToRunLessAverage, 2);
            this.chkCustomSQLToRunLessAverage.Name = "chkCustomSQLToRunLessAverage";
            this.chkCustomSQLToRunLessAverage.Properties.Appearance.Options.UseTextOptions = true;
            this.chkCustomSQLToRunLessAverage.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkCustomSQLToRunLessAverage.Properties.Caption = resources.GetString("chkCustomSQLToRunLessAverage.Properties.Caption");
            this.chkCustomSQLToRunLessAverage.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomSQLToRunLessAverage.Properties.RadioGroupIndex = 0;
            this.chkCustomSQLToRunLessAverage.TabStop = false;
            this.chkCustomSQLToRunLessAverage.CheckedChanged += new System.EventHandler(this.CustomSQLToRun_CheckedChanged);
            this.chkCustomSQLToRunLessAverage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomSQLToRunLessAverage_KeyDown);
            // 
            // chkCustomSQLToRunLessPercentage
            // 
            resources.ApplyResources(this.chkCustomSQLToRunLessPercentage, "chkCustomSQLToRunLessPercentage");
            this.chkCustomSQLToRunLessPercentage.Name = "chkCustomSQLToRunLessPercentage";
            this.chkCustomSQLToRunLessPercentage.Properties.Appearance.Options.UseTextOptions = true;
            this.chkCustomSQLToRunLessPercentage.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkCustomSQLToRunLessPercentage.Properties.Caption = resources.GetString("chkCustomSQLToRunLessPercentage.Properties.Caption");
            this.chkCustomSQLToRunLessPercentage.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomSQLToRunLessPercentage.Properties.RadioGroupIndex = 0;
            this.chkCustomSQLToRunLessPercentage.TabStop = false;
            this.chkCustomSQLToRunLessPercentage.CheckedChanged += new System.EventHandler(this.CustomSQLToRun_CheckedChanged);
            this.chkCustomSQLToRunLessPercentage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomSQLToRunLessPercentage_KeyDown);
            // 
            // chkCustomSQLToRunLessNTime
            // 
            resources.ApplyResources(this.chkCustomSQLToRunLessNTime, "chkCustomSQLToRunLessNTime");
            this.chkCustomSQLToRunLessNTime.Name = "chkCustomSQLToRunLessNTime";
            this.chkCustomSQLToRunLessNTime.Properties.Appearance.Options.UseTextOptions = true;
            this.chkCustomSQLToRunLessNTime.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkCustomSQLToRunLessNTime.Properties.Caption = resources.GetString("chkCustomSQLToRunLessNTime.Properties.Caption");
            this.chkCustomSQLToRunLessNTime.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomSQLToRunLessNTime.Properties.RadioGroupIndex = 0;
            this.chkCustomSQLToRunLessNTime.TabStop = false;
            this.chkCustomSQLToRunLessNTime.CheckedChanged += new System.EventHandler(this.CustomSQLToRun_CheckedChanged);
            this.chkCustomSQLToRunLessNTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomSQLToRunLessNTime_KeyDown);
            // 
            // chkCustomSQLToRunExecuteAll
            // 
            resources.ApplyResources(this.chkCustomSQLToRunExecuteAll, "chkCustomSQLToRunExecuteAll");
            this.tlpExecuteGroup.SetColumnSpan(this.chkCustomSQLToRunExecuteAll, 2);
            this.chkCustomSQLToRunExecuteAll.Name = "chkCustomSQLToRunExecuteAll";
            this.chkCustomSQLToRunExecuteAll.Properties.Appearance.Options.UseTextOptions = true;
            this.chkCustomSQLToRunExecuteAll.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkCustomSQLToRunExecuteAll.Properties.Caption = resources.GetString("chkCustomSQLToRunExecuteAll.Properties.Caption");
            this.chkCustomSQLToRunExecuteAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCustomSQLToRunExecuteAll.Properties.RadioGroupIndex = 0;
            this.chkCustomSQLToRunExecuteAll.TabStop = false;
            this.chkCustomSQLToRunExecuteAll.CheckedChanged += new System.EventHandler(this.CustomSQLToRun_CheckedChanged);
            this.chkCustomSQLToRunExecuteAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCustomSQLToRunExecuteAll_KeyDown);
            // 
            // speCustomSQLToRunPercentage
            // 
            resources.ApplyResources(this.speCustomSQLToRunPercentage, "speCustomSQLToRunPercentage");
            this.speCustomSQLToRunPercentage.Name = "speCustomSQLToRunPercentage";
            this.speCustomSQLToRunPercentage.Properties.Appearance.Options.UseTextOptions = true;
            this.speCustomSQLToRunPercentage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speCustomSQLToRunPercentage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomSQLToRunPercentage.Properties.Mask.EditMask = resources.GetString("speCustomSQLToRunPercentage.Properties.Mask.EditMask");
            this.speCustomSQLToRunPercentage.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speCustomSQLToRunPercentage.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speCustomSQLToRunPercentage.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.speCustomSQLToRunPercentage.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speCustomSQLToRunPercentage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speCustomSQLToRunPercentage_KeyDown);
            // 
            // speCustomSQLToRunMinExecute
            // 
            resources.ApplyResources(this.speCustomSQLToRunMinExecute, "speCustomSQLToRunMinExecute");
            this.speCustomSQLToRunMinExecute.Name = "speCustomSQLToRunMinExecute";
            this.speCustomSQLToRunMinExecute.Properties.Appearance.Options.UseTextOptions = true;
            this.speCustomSQLToRunMinExecute.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speCustomSQLToRunMinExecute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomSQLToRunMinExecute.Properties.Mask.EditMask = resources.GetString("speCustomSQLToRunMinExecute.Properties.Mask.EditMask");
            this.speCustomSQLToRunMinExecute.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speCustomSQLToRunMinExecute.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speCustomSQLToRunMinExecute.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.speCustomSQLToRunMinExecute.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speCustomSQLToRunMinExecute.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speCustomSQLToRunMinExecute_KeyDown);
            // 
            // speCustomSQLToRunMaxExecute
            // 
            resources.ApplyResources(this.speCustomSQLToRunMaxExecute, "speCustomSQLToRunMaxExecute");
            this.speCustomSQLToRunMaxExecute.Name = "speCustomSQLToRunMaxExecute";
            this.speCustomSQLToRunMaxExecute.Properties.Appearance.Options.UseTextOptions = true;
            this.speCustomSQLToRunMaxExecute.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speCustomSQLToRunMaxExecute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomSQLToRunMaxExecute.Properties.Mask.EditMask = resources.GetString("speCustomSQLToRunMaxExecute.Properties.Mask.EditMask");
            this.speCustomSQLToRunMaxExecute.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speCustomSQLToRunMaxExecute.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speCustomSQLToRunMaxExecute.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.speCustomSQLToRunMaxExecute.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speCustomSQLToRunMaxExecute.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speCustomSQLToRunMaxExecute_KeyDown);
            // 
            // speCustomSQLToRunLessPercentage
            // 
            resources.ApplyResources(this.speCustomSQLToRunLessPercentage, "speCustomSQLToRunLessPercentage");
            this.speCustomSQLToRunLessPercentage.Name = "speCustomSQLToRunLessPercentage";
            this.speCustomSQLToRunLessPercentage.Properties.Appearance.Options.UseTextOptions = true;
            this.speCustomSQLToRunLessPercentage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speCustomSQLToRunLessPercentage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomSQLToRunLessPercentage.Properties.Mask.EditMask = resources.GetString("speCustomSQLToRunLessPercentage.Properties.Mask.EditMask");
            this.speCustomSQLToRunLessPercentage.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speCustomSQLToRunLessPercentage.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speCustomSQLToRunLessPercentage.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.speCustomSQLToRunLessPercentage.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speCustomSQLToRunLessPercentage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speCustomSQLToRunLessPercentage_KeyDown);
            // 
            // speCustomSQLToRunLessNTime
            // 
            resources.ApplyResources(this.speCustomSQLToRunLessNTime, "speCustomSQLToRunLessNTime");
            this.speCustomSQLToRunLessNTime.Name = "speCustomSQLToRunLessNTime";
            this.speCustomSQLToRunLessNTime.Properties.Appearance.Options.UseTextOptions = true;
            this.speCustomSQLToRunLessNTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speCustomSQLToRunLessNTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomSQLToRunLessNTime.Properties.Mask.EditMask = resources.GetString("speCustomSQLToRunLessNTime.Properties.Mask.EditMask");
            this.speCustomSQLToRunLessNTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speCustomSQLToRunLessNTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speCustomSQLToRunLessNTime.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.speCustomSQLToRunLessNTime.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.speCustomSQLToRunLessNTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speCustomSQLToRunLessNTime_KeyDown);
            // 
            // labClassification
            // 
            resources.ApplyResources(this.labClassification, "labClassification");
            this.labClassification.ForeColor = System.Drawing.Color.Black;
            this.labClassification.Name = "labClassification";
            // 
            // speCustomSQLToRunLowestCost
            // 
            resources.ApplyResources(this.speCustomSQLToRunLowestCost, "speCustomSQLToRunLowestCost");
            this.speCustomSQLToRunLowestCost.Name = "speCustomSQLToRunLowestCost";
            this.speCustomSQLToRunLowestCost.Properties.Appearance.Options.UseTextOptions = true;
            this.speCustomSQLToRunLowestCost.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speCustomSQLToRunLowestCost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomSQLToRunLowestCost.Properties.Mask.EditMask = resources.GetString("speCustomSQLToRunLowestCost.Properties.Mask.EditMask");
            this.speCustomSQLToRunLowestCost.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speCustomSQLToRunLowestCost.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speCustomSQLToRunLowestCost.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.speCustomSQLToRunLowestCost.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speCustomSQLToRunLowestCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.speCustomSQLToRunLowestCost_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // lblCustomSQLToRunTitle
            // 
            resources.ApplyResources(this.lblCustomSQLToRunTitle, "lblCustomSQLToRunTitle");
            this.tlpExecuteGroup.SetColumnSpan(this.lblCustomSQLToRunTitle, 2);
            this.lblCustomSQLToRunTitle.Name = "lblCustomSQLToRunTitle";
            // 
            // pnlBottomPic
            // 
            resources.ApplyResources(this.pnlBottomPic, "pnlBottomPic");
            this.pnlBottomPic.Name = "pnlBottomPic";
            // 
            // tblTitleDescription
            // 
            resources.ApplyResources(this.tblTitleDescription, "tblTitleDescription");
            this.tblTitleDescription.BackColor = System.Drawing.Color.White;
            this.tblTitleDescription.Controls.Add(this.lblMainTiltle, 0, 0);
            this.tblTitleDescription.Controls.Add(this.lblSubTiltle, 1, 0);
            this.tblTitleDescription.Name = "tblTitleDescription";
            this.tblTitleDescription.SizeChanged += new System.EventHandler(this.tblTitleDescription_SizeChanged);
            // 
            // lblMainTiltle
            // 
            this.lblMainTiltle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblMainTiltle.Appearance.Font")));
            this.lblMainTiltle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.lblMainTiltle.Appearance.Options.UseFont = true;
            this.lblMainTiltle.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblMainTiltle, "lblMainTiltle");
            this.lblMainTiltle.Name = "lblMainTiltle";
            // 
            // lblSubTiltle
            // 
            this.lblSubTiltle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSubTiltle.Appearance.Font")));
            this.lblSubTiltle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.lblSubTiltle.Appearance.Options.UseFont = true;
            this.lblSubTiltle.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblSubTiltle, "lblSubTiltle");
            this.lblSubTiltle.Name = "lblSubTiltle";
            // 
            // tblButtom
            // 
            this.tblButtom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(138)))), ((int)(((byte)(181)))));
            resources.ApplyResources(this.tblButtom, "tblButtom");
            this.tblButtom.Controls.Add(this.hyperCustom, 0, 0);
            this.tblButtom.Controls.Add(this.btnStartTestRun, 2, 0);
            this.tblButtom.Controls.Add(this.btnCancel, 3, 0);
            this.tblButtom.Name = "tblButtom";
            // 
            // hyperCustom
            // 
            resources.ApplyResources(this.hyperCustom, "hyperCustom");
            this.hyperCustom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperCustom.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Bold;
            this.hyperCustom.Name = "hyperCustom";
            this.hyperCustom.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperCustom.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hyperCustom.Properties.Appearance.Font")));
            this.hyperCustom.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.hyperCustom.Properties.Appearance.Options.UseBackColor = true;
            this.hyperCustom.Properties.Appearance.Options.UseFont = true;
            this.hyperCustom.Properties.Appearance.Options.UseForeColor = true;
            this.hyperCustom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperCustom.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hyperCustom.UseParentColorIfTransparent = true;
            this.hyperCustom.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperCustom_OpenLink);
            this.hyperCustom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hyperCustom_KeyDown);
            this.hyperCustom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.hyperCustom_KeyUp);
            // 
            // btnStartTestRun
            // 
            resources.ApplyResources(this.btnStartTestRun, "btnStartTestRun");
            this.btnStartTestRun.Name = "btnStartTestRun";
            this.btnStartTestRun.Click += new System.EventHandler(this.btnStartTestRun_Click);
            this.btnStartTestRun.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnStartTestRun_KeyDown);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnCancel_KeyDown);
            // 
            // popupControl
            // 
            this.popupControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.popupControl.Appearance.Options.UseBackColor = true;
            this.popupControl.AutoSetPopupFormMinWidth = false;
            this.popupControl.Controls.Add(this.pnlPopup);
            this.popupControl.CustomPopupFormBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            resources.ApplyResources(this.popupControl, "popupControl");
            this.popupControl.Name = "popupControl";
            this.popupControl.PopupFormMinSize = new System.Drawing.Size(75, 27);
            this.popupControl.PopupFormSize = new System.Drawing.Size(75, 27);
            this.popupControl.PopupSizeable = false;
            this.popupControl.ShowPopupCloseButton = false;
            this.popupControl.EmptyEditClosed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupControl_EmptyEditClosed);
            this.popupControl.EmptyEditPopup += new System.EventHandler(this.popupControl_EmptyEditPopup);
            // 
            // pnlPopup
            // 
            this.pnlPopup.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.pnlPopup.Appearance.Options.UseBackColor = true;
            this.pnlPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.pnlPopup, "pnlPopup");
            this.pnlPopup.Name = "pnlPopup";
            // 
            // devExpressXtraScrollableControl1
            // 
            this.devExpressXtraScrollableControl1.Controls.Add(this.tblLayout);
            resources.ApplyResources(this.devExpressXtraScrollableControl1, "devExpressXtraScrollableControl1");
            this.devExpressXtraScrollableControl1.Name = "devExpressXtraScrollableControl1";
            this.devExpressXtraScrollableControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.devExpressXtraScrollableControl1_KeyDown);
            // 
            // frmTestingRunSettings
            // 
            this.AcceptButton = this.btnStartTestRun;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(127)))), ((int)(((byte)(172)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.devExpressXtraScrollableControl1);
            this.Controls.Add(this.popupControl);
            this.LookAndFeel.SkinName = "Seven Classic";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTestingRunSettings";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTestingRunSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmTestingRunSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTestingRunSettings_KeyDown);
            this.tblLayout.ResumeLayout(false);
            this.tblLayout.PerformLayout();
            this.tblMainBody.ResumeLayout(false);
            this.tblMainBody.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabSystem.ResumeLayout(false);
            this.tabSystem.PerformLayout();
            this.tblSystemQuestionPanel.ResumeLayout(false);
            this.tblSystemQuestionPanel.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSympHowUse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtSympHowUseHelp.Properties)).EndInit();
            this.tblRow1.ResumeLayout(false);
            this.tblRow1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tlpSympWhereSQL.ResumeLayout(false);
            this.tlpSympWhereSQL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSympWhereUse_OnlineAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSympWhereUse_OnlineFirst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSympWhereUse_Undefined.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSympWhereUse_Report.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypSympFirstNRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speSympFirstNRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.tblRow2.ResumeLayout(false);
            this.tblRow2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSympFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            this.tblRow3.ResumeLayout(false);
            this.tblRow3.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSympSymptoms.Properties)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSympAffectOther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSympSlow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).EndInit();
            this.tblSympRecommend.ResumeLayout(false);
            this.tblSympRecommend.PerformLayout();
            this.tabCustom.ResumeLayout(false);
            this.tabCustom.PerformLayout();
            this.tblCustomizeSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabCustomControl)).EndInit();
            this.tabCustomControl.ResumeLayout(false);
            this.tabExecutionMethod.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.baseTableLayoutPanel3.ResumeLayout(false);
            this.baseTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtCustomExeMethodRunOnHelp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCustomExeMethodRunOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomExeMethodNumRows.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomExeMethodAllRecords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomExeMethodFirstNRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomExeMethodFirstNRow.Properties)).EndInit();
            this.tlpCustomExemethodRetrieveRowWarning.ResumeLayout(false);
            this.tlpCustomExemethodRetrieveRowWarning.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExecPlanHelp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoSQLComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddSQLComment.Properties)).EndInit();
            this.tabRunTimeRetrievalMethod.ResumeLayout(false);
            this.tabRunTimeRetrievalMethod.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.tlpDynaTwice.ResumeLayout(false);
            this.tlpDynaTwice.PerformLayout();
            this.tlpDynamicDetermine.ResumeLayout(false);
            this.tlpDynamicDetermine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speUserDefinedNumberOfTimes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUserDefinedNumberOfTimes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalOriginalTwice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalAllSQLOnce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalDynaTwice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalDynaMulti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalFlushBuffer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalAllSQLTwice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFlushWarning)).EndInit();
            this.pnlFlushWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlRetrievalOriWarnDynaTwice)).EndInit();
            this.pnlRetrievalOriWarnDynaTwice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlRetrievalOriWarnDynaMulti)).EndInit();
            this.pnlRetrievalOriWarnDynaMulti.ResumeLayout(false);
            this.tlpDynamicDetermine2.ResumeLayout(false);
            this.tlpDynamicDetermine2.PerformLayout();
            this.tabOrderTermination.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.grpTerminationCriteriaForCustomTestRun.ResumeLayout(false);
            this.grpTerminationCriteriaForCustomTestRun.PerformLayout();
            this.tlpTerminationCriteriaForCTR.ResumeLayout(false);
            this.tlpTerminationCriteriaForCTR.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.pnlTerminateWholeBindSetDesc_All.ResumeLayout(false);
            this.pnlCTRAllowTerminateOriginal.ResumeLayout(false);
            this.pnlCTRAllowTerminateOriginal.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCTRAllowTerminateOriginal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCTRNotAllowTerminateOriginal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTerminationCriteria_CTR_UserDefinedTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminationCriteria_CTR_AutoIncludeOriginal.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminationCriteria_CTR_UserDefinedTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminationCriteria_CTR_RunWithoutTermination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTerminationCriteria_CTR_CancellationDelay.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCustomExecutionOrder.Properties)).EndInit();
            this.grpTerminationCriteriaForNonCustomTestRun.ResumeLayout(false);
            this.grpTerminationCriteriaForNonCustomTestRun.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomTermFastest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysRunFirstSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdtCustomTermUserDefined.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomTermOriginRunTime.Properties)).EndInit();
            this.pnlPercentageOriginal.ResumeLayout(false);
            this.pnlPercentageOriginal.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkReuseOriginal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeOriginal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomTermPercentOfOriginal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomTermUserDefine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomTermNoTerm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomTermCancelDelay.Properties)).EndInit();
            this.pnlAllowTerminateOriginal.ResumeLayout(false);
            this.pnlAllowTerminateOriginal.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowTerminateOriginal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotAllowTerminateOriginal.Properties)).EndInit();
            this.tabBestAlter.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCustomGoal.Properties)).EndInit();
            this.tabSQLToTestRun.ResumeLayout(false);
            this.baseTableLayoutPanel2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tlpExecuteGroup.ResumeLayout(false);
            this.tlpExecuteGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunLowestCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunLessOriginal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunLessAverage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunLessPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunLessNTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSQLToRunExecuteAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunMinExecute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunMaxExecute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunLessPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunLessNTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomSQLToRunLowestCost.Properties)).EndInit();
            this.tblTitleDescription.ResumeLayout(false);
            this.tblTitleDescription.PerformLayout();
            this.tblButtom.ResumeLayout(false);
            this.tblButtom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControl)).EndInit();
            this.popupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPopup)).EndInit();
            this.devExpressXtraScrollableControl1.ResumeLayout(false);
            this.devExpressXtraScrollableControl1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
