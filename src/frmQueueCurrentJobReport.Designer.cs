namespace Quest.Tuning.Oracle.Queue
{
    partial class frmQueueCurrentJobReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand DetailBand;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRPictureBox picSQLOptimizer;
        private DevExpress.XtraReports.UI.XRLabel lblQueueReportTitle;
        private DevExpress.XtraReports.UI.XRTableCell tbcGeneratedAtValue;
        private DevExpress.XtraReports.UI.XRTableCell tbcGeneratedAtLabel;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell tbcDateModifiedValue;
        private DevExpress.XtraReports.UI.XRTableCell tbcDateModifiedLabel;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell tbcTimesOfImprovementValue;
        private DevExpress.XtraReports.UI.XRTableCell tbcTimesOfImprovementLabel;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell tbcSubmittedByValue;
        private DevExpress.XtraReports.UI.XRTableCell tbcSubmittedByLabel;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell tbcNameOfFileValue;
        private DevExpress.XtraReports.UI.XRTableCell tbcNameOfFileLabel;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell tbcPathOrOwnerValue;
        private DevExpress.XtraReports.UI.XRTableCell tbcPathOrOwnerLabel;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell tbcTypeOfJobValue;
        private DevExpress.XtraReports.UI.XRTableCell tbcTypeOfJobLabel;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRLabel lblConnectionInformation;
        private DevExpress.XtraReports.UI.XRLabel lblUserComments;
        private DevExpress.XtraReports.UI.XRTableCell tbcSetSchemaValue;
        private DevExpress.XtraReports.UI.XRTableCell tbcSetSchemaLabel;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell tbcConnectAsValue;
        private DevExpress.XtraReports.UI.XRTableCell tbcConnectAsLabel;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell tbcHostStringValue;
        private DevExpress.XtraReports.UI.XRTableCell tbcHostStringLabel;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell tbcUserNameValue;
        private DevExpress.XtraReports.UI.XRTableCell tbcUserNameLabel;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRLabel lblUserCommentContent;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel lblSQLInformation;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel lblSQLNameValue;
        private DevExpress.XtraReports.UI.XRTable tblSQLInfo;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell tbcSQLClassificationLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcSQLClassificationValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow15;
        private DevExpress.XtraReports.UI.XRTableCell tbcSQLTimesOfImprovementLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcSQLTimesOfImprovementValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow16;
        private DevExpress.XtraReports.UI.XRTableCell tbcSQLSchemaLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcSQLSchemaValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow17;
        private DevExpress.XtraReports.UI.XRTableCell tbcBestAltCriteriaLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcBestAltCriteriaValue;
        private DevExpress.XtraReports.UI.XRLabel lblBestAltExePlan;
        private DevExpress.XtraReports.UI.XRLabel lblBestAltSQLText;
        private DevExpress.XtraReports.UI.XRLabel lblOriSQLText;
        private DevExpress.XtraReports.UI.XRLabel lblOriExePlan;
        private DevExpress.XtraReports.UI.XRPanel panBestAltExePlan;
        private DevExpress.XtraReports.UI.XRLabel lblBestAltSQLTextValue;
        private DevExpress.XtraReports.UI.XRPanel panOriExePlan;
        private DevExpress.XtraReports.UI.XRLabel lblOriSQLTextValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow21;
        private DevExpress.XtraReports.UI.XRTableCell tbcBestAltLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcBestAltValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow22;
        private DevExpress.XtraReports.UI.XRTableCell tbcIntelligenceLevelLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcIntelligenceLevelValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow23;
        private DevExpress.XtraReports.UI.XRTableCell tbcSQLTypeLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcSQLTypeValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow19;
        private DevExpress.XtraReports.UI.XRTableCell tbcRecordCountLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcRecordCountValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow25;
        private DevExpress.XtraReports.UI.XRTableCell tbcOriPlanCostLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcOriPlanCostValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow26;
        private DevExpress.XtraReports.UI.XRTableCell tbcBestAltPlanCostLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcBestAltPlanCostValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow27;
        private DevExpress.XtraReports.UI.XRTableCell tbcTimesOfImprovementInCostLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcTimesOfImprovementInCostValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow28;
        private DevExpress.XtraReports.UI.XRTableCell tbcTimeOfOriSQLLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcTimeOfOriSQLValue;
        private DevExpress.XtraReports.UI.XRLabel lblSQLUserCommentValue;
        private DevExpress.XtraReports.UI.XRLabel lblSQLUserCommentLabel;
        private DevExpress.XtraReports.UI.XRLabel lblConvertedSQLTextValue;
        private DevExpress.XtraReports.UI.XRLabel lblConvertedSQLText;
        private DevExpress.XtraReports.UI.XRLabel lblForOracle;
        private DevExpress.XtraReports.UI.XRLabel lblDateValue;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLabel lblSQLOptimizer;
        private DevExpress.XtraReports.UI.XRTable xrTable4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow14;
        private DevExpress.XtraReports.UI.XRTableCell tbcGroupNameLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcGroupNameValue;
        private DevExpress.XtraReports.UI.XRLabel lblGroupInfo;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow18;
        private DevExpress.XtraReports.UI.XRTableCell tbcOriginLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcOriginValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow20;
        private DevExpress.XtraReports.UI.XRTableCell tbcCreateDTLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcCreateDTValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow29;
        private DevExpress.XtraReports.UI.XRTableCell tblDateModifiedLabel;
        private DevExpress.XtraReports.UI.XRTableCell tblDateModifiedValue;
        private DevExpress.XtraReports.UI.XRLabel lblGroupUserCommentContent;
        private DevExpress.XtraReports.UI.XRLabel lblGroupUserComments;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow30;
        private DevExpress.XtraReports.UI.XRTableCell tbcIntellLevelLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcIntellLevelValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow24;
        private DevExpress.XtraReports.UI.XRTableCell tbcTimeOfBestAltLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcTimeOfBestAltValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow31;
        private DevExpress.XtraReports.UI.XRTableCell tbcSQLExeSchemaLabel;
        private DevExpress.XtraReports.UI.XRTableCell tbcSQLExeSchemaValue;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        private DevExpress.XtraReports.UI.XRLabel lblBestPlanText;
        private DevExpress.XtraReports.UI.XRLabel lblOrgPlanText;
        private DevExpress.XtraReports.UI.XRLabel lblBestPlanNotes;
        private DevExpress.XtraReports.UI.XRLabel lblOrgPlanNotes;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQueueCurrentJobReport));
            this.DetailBand = new DevExpress.XtraReports.UI.DetailBand();
            this.lblBestPlanNotes = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOrgPlanNotes = new DevExpress.XtraReports.UI.XRLabel();
            this.lblConvertedSQLTextValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblConvertedSQLText = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSQLUserCommentValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSQLUserCommentLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOriSQLText = new DevExpress.XtraReports.UI.XRLabel();
            this.lblBestAltExePlan = new DevExpress.XtraReports.UI.XRLabel();
            this.lblBestAltSQLText = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOriExePlan = new DevExpress.XtraReports.UI.XRLabel();
            this.panBestAltExePlan = new DevExpress.XtraReports.UI.XRPanel();
            this.lblBestPlanText = new DevExpress.XtraReports.UI.XRLabel();
            this.lblBestAltSQLTextValue = new DevExpress.XtraReports.UI.XRLabel();
            this.panOriExePlan = new DevExpress.XtraReports.UI.XRPanel();
            this.lblOrgPlanText = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOriSQLTextValue = new DevExpress.XtraReports.UI.XRLabel();
            this.tblSQLInfo = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSQLClassificationLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSQLClassificationValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow23 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSQLTypeLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSQLTypeValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSQLSchemaLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSQLSchemaValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow31 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSQLExeSchemaLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSQLExeSchemaValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow22 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcIntelligenceLevelLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcIntelligenceLevelValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow19 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcRecordCountLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcRecordCountValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow17 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcBestAltCriteriaLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcBestAltCriteriaValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow21 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcBestAltLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcBestAltValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow28 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcTimeOfOriSQLLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcTimeOfOriSQLValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow24 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcTimeOfBestAltLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcTimeOfBestAltValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSQLTimesOfImprovementLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSQLTimesOfImprovementValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow25 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcOriPlanCostLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcOriPlanCostValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow26 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcBestAltPlanCostLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcBestAltPlanCostValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow27 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcTimesOfImprovementInCostLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcTimesOfImprovementInCostValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow30 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcIntellLevelLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcIntellLevelValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblSQLNameValue = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.picSQLOptimizer = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblQueueReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.tbcGeneratedAtValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcGeneratedAtLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcDateModifiedValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcDateModifiedLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcTimesOfImprovementValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcTimesOfImprovementLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSubmittedByValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSubmittedByLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcNameOfFileValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcNameOfFileLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcPathOrOwnerValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcPathOrOwnerLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcTypeOfJobValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcTypeOfJobLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.lblConnectionInformation = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUserComments = new DevExpress.XtraReports.UI.XRLabel();
            this.tbcSetSchemaValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSetSchemaLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcConnectAsValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcConnectAsLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcHostStringValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcHostStringLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcUserNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcUserNameLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.lblUserCommentContent = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblGroupUserCommentContent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGroupUserComments = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcGroupNameLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcGroupNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow18 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcOriginLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcOriginValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow20 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcCreateDTLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcCreateDTValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow29 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tblDateModifiedLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tblDateModifiedValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblGroupInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSQLOptimizer = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDateValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblForOracle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSQLInformation = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.tblSQLInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // DetailBand
            // 
            this.DetailBand.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblBestPlanNotes,
            this.lblOrgPlanNotes,
            this.lblConvertedSQLTextValue,
            this.lblConvertedSQLText,
            this.lblSQLUserCommentValue,
            this.lblSQLUserCommentLabel,
            this.lblOriSQLText,
            this.lblBestAltExePlan,
            this.lblBestAltSQLText,
            this.lblOriExePlan,
            this.panBestAltExePlan,
            this.lblBestAltSQLTextValue,
            this.panOriExePlan,
            this.lblOriSQLTextValue,
            this.tblSQLInfo});
            resources.ApplyResources(this.DetailBand, "DetailBand");
            this.DetailBand.Name = "DetailBand";
            this.DetailBand.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DetailBand.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            this.DetailBand.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint_1);
            this.DetailBand.AfterPrint += new System.EventHandler(this.Detail_AfterPrint_1);
            // 
            // lblBestPlanNotes
            // 
            resources.ApplyResources(this.lblBestPlanNotes, "lblBestPlanNotes");
            this.lblBestPlanNotes.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblBestPlanNotes.Multiline = true;
            this.lblBestPlanNotes.Name = "lblBestPlanNotes";
            this.lblBestPlanNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblBestPlanNotes.StylePriority.UseBorderColor = false;
            this.lblBestPlanNotes.StylePriority.UseFont = false;
            // 
            // lblOrgPlanNotes
            // 
            resources.ApplyResources(this.lblOrgPlanNotes, "lblOrgPlanNotes");
            this.lblOrgPlanNotes.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblOrgPlanNotes.Multiline = true;
            this.lblOrgPlanNotes.Name = "lblOrgPlanNotes";
            this.lblOrgPlanNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOrgPlanNotes.StylePriority.UseBorderColor = false;
            this.lblOrgPlanNotes.StylePriority.UseFont = false;
            // 
            // lblConvertedSQLTextValue
            // 
            resources.ApplyResources(this.lblConvertedSQLTextValue, "lblConvertedSQLTextValue");
            this.lblConvertedSQLTextValue.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblConvertedSQLTextValue.Multiline = true;
            this.lblConvertedSQLTextValue.Name = "lblConvertedSQLTextValue";
            this.lblConvertedSQLTextValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblConvertedSQLTextValue.StylePriority.UseFont = false;
            this.lblConvertedSQLTextValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblConvertedSQLText_BeforePrint);
            // 
            // lblConvertedSQLText
            // 
            resources.ApplyResources(this.lblConvertedSQLText, "lblConvertedSQLText");
            this.lblConvertedSQLText.KeepTogether = true;
            this.lblConvertedSQLText.Name = "lblConvertedSQLText";
            this.lblConvertedSQLText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblSQLUserCommentValue
            // 
            resources.ApplyResources(this.lblSQLUserCommentValue, "lblSQLUserCommentValue");
            this.lblSQLUserCommentValue.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblSQLUserCommentValue.Multiline = true;
            this.lblSQLUserCommentValue.Name = "lblSQLUserCommentValue";
            this.lblSQLUserCommentValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLUserCommentValue.StylePriority.UseFont = false;
            this.lblSQLUserCommentValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblSQLUserCommentValue_BeforePrint);
            // 
            // lblSQLUserCommentLabel
            // 
            resources.ApplyResources(this.lblSQLUserCommentLabel, "lblSQLUserCommentLabel");
            this.lblSQLUserCommentLabel.Name = "lblSQLUserCommentLabel";
            this.lblSQLUserCommentLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblOriSQLText
            // 
            resources.ApplyResources(this.lblOriSQLText, "lblOriSQLText");
            this.lblOriSQLText.KeepTogether = true;
            this.lblOriSQLText.Name = "lblOriSQLText";
            this.lblOriSQLText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblBestAltExePlan
            // 
            resources.ApplyResources(this.lblBestAltExePlan, "lblBestAltExePlan");
            this.lblBestAltExePlan.KeepTogether = true;
            this.lblBestAltExePlan.Name = "lblBestAltExePlan";
            this.lblBestAltExePlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblBestAltSQLText
            // 
            resources.ApplyResources(this.lblBestAltSQLText, "lblBestAltSQLText");
            this.lblBestAltSQLText.KeepTogether = true;
            this.lblBestAltSQLText.Name = "lblBestAltSQLText";
            this.lblBestAltSQLText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblOriExePlan
            // 
            resources.ApplyResources(this.lblOriExePlan, "lblOriExePlan");
            this.lblOriExePlan.KeepTogether = true;
            this.lblOriExePlan.Name = "lblOriExePlan";
            this.lblOriExePlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // panBestAltExePlan
            // 
            resources.ApplyResources(this.panBestAltExePlan, "panBestAltExePlan");
            this.panBestAltExePlan.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.panBestAltExePlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblBestPlanText});
            this.panBestAltExePlan.KeepTogether = false;
            this.panBestAltExePlan.Name = "panBestAltExePlan";
            this.panBestAltExePlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.panBestAltExePlan.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.panBestAltExePlan_BeforePrint);
            // 
            // lblBestPlanText
            // 
            this.lblBestPlanText.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblBestPlanText.BorderWidth = 1F;
            resources.ApplyResources(this.lblBestPlanText, "lblBestPlanText");
            this.lblBestPlanText.Multiline = true;
            this.lblBestPlanText.Name = "lblBestPlanText";
            this.lblBestPlanText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblBestPlanText.StylePriority.UseBorderColor = false;
            this.lblBestPlanText.StylePriority.UseBorders = false;
            this.lblBestPlanText.StylePriority.UseBorderWidth = false;
            this.lblBestPlanText.StylePriority.UseFont = false;
            this.lblBestPlanText.StylePriority.UseForeColor = false;
            this.lblBestPlanText.StylePriority.UseTextAlignment = false;
            // 
            // lblBestAltSQLTextValue
            // 
            resources.ApplyResources(this.lblBestAltSQLTextValue, "lblBestAltSQLTextValue");
            this.lblBestAltSQLTextValue.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblBestAltSQLTextValue.Multiline = true;
            this.lblBestAltSQLTextValue.Name = "lblBestAltSQLTextValue";
            this.lblBestAltSQLTextValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblBestAltSQLTextValue.StylePriority.UseFont = false;
            this.lblBestAltSQLTextValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblBestAltSQL_BeforePrint);
            // 
            // panOriExePlan
            // 
            resources.ApplyResources(this.panOriExePlan, "panOriExePlan");
            this.panOriExePlan.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.panOriExePlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblOrgPlanText});
            this.panOriExePlan.KeepTogether = false;
            this.panOriExePlan.Name = "panOriExePlan";
            this.panOriExePlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.panOriExePlan.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.panOriExePlan_BeforePrint);
            this.panOriExePlan.AfterPrint += new System.EventHandler(this.panOriExePlan_AfterPrint);
            // 
            // lblOrgPlanText
            // 
            this.lblOrgPlanText.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblOrgPlanText.BorderWidth = 1F;
            resources.ApplyResources(this.lblOrgPlanText, "lblOrgPlanText");
            this.lblOrgPlanText.Multiline = true;
            this.lblOrgPlanText.Name = "lblOrgPlanText";
            this.lblOrgPlanText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOrgPlanText.StylePriority.UseBorderColor = false;
            this.lblOrgPlanText.StylePriority.UseBorders = false;
            this.lblOrgPlanText.StylePriority.UseBorderWidth = false;
            this.lblOrgPlanText.StylePriority.UseFont = false;
            this.lblOrgPlanText.StylePriority.UseForeColor = false;
            this.lblOrgPlanText.StylePriority.UseTextAlignment = false;
            // 
            // lblOriSQLTextValue
            // 
            resources.ApplyResources(this.lblOriSQLTextValue, "lblOriSQLTextValue");
            this.lblOriSQLTextValue.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblOriSQLTextValue.Multiline = true;
            this.lblOriSQLTextValue.Name = "lblOriSQLTextValue";
            this.lblOriSQLTextValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOriSQLTextValue.StylePriority.UseFont = false;
            this.lblOriSQLTextValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblSQLText_BeforePrint);
            // 
            // tblSQLInfo
            // 
            resources.ApplyResources(this.tblSQLInfo, "tblSQLInfo");
            this.tblSQLInfo.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.tblSQLInfo.Name = "tblSQLInfo";
            this.tblSQLInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.tblSQLInfo.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow12,
            this.xrTableRow23,
            this.xrTableRow16,
            this.xrTableRow31,
            this.xrTableRow22,
            this.xrTableRow19,
            this.xrTableRow17,
            this.xrTableRow21,
            this.xrTableRow28,
            this.xrTableRow24,
            this.xrTableRow15,
            this.xrTableRow25,
            this.xrTableRow26,
            this.xrTableRow27});
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSQLClassificationLabel,
            this.tbcSQLClassificationValue});
            resources.ApplyResources(this.xrTableRow12, "xrTableRow12");
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcSQLClassificationLabel
            // 
            resources.ApplyResources(this.tbcSQLClassificationLabel, "tbcSQLClassificationLabel");
            this.tbcSQLClassificationLabel.Name = "tbcSQLClassificationLabel";
            this.tbcSQLClassificationLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLClassificationLabel.StylePriority.UseFont = false;
            // 
            // tbcSQLClassificationValue
            // 
            resources.ApplyResources(this.tbcSQLClassificationValue, "tbcSQLClassificationValue");
            this.tbcSQLClassificationValue.Name = "tbcSQLClassificationValue";
            this.tbcSQLClassificationValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLClassificationValue.StylePriority.UseFont = false;
            this.tbcSQLClassificationValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcSQLClassificationValue_BeforePrint);
            this.tbcSQLClassificationValue.AfterPrint += new System.EventHandler(this.tbcSQLClassificationValue_AfterPrint);
            // 
            // xrTableRow23
            // 
            this.xrTableRow23.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSQLTypeLabel,
            this.tbcSQLTypeValue});
            resources.ApplyResources(this.xrTableRow23, "xrTableRow23");
            this.xrTableRow23.Name = "xrTableRow23";
            this.xrTableRow23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcSQLTypeLabel
            // 
            resources.ApplyResources(this.tbcSQLTypeLabel, "tbcSQLTypeLabel");
            this.tbcSQLTypeLabel.Name = "tbcSQLTypeLabel";
            this.tbcSQLTypeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLTypeLabel.StylePriority.UseFont = false;
            // 
            // tbcSQLTypeValue
            // 
            resources.ApplyResources(this.tbcSQLTypeValue, "tbcSQLTypeValue");
            this.tbcSQLTypeValue.Name = "tbcSQLTypeValue";
            this.tbcSQLTypeValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLTypeValue.StylePriority.UseFont = false;
            this.tbcSQLTypeValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcSQLTypeValue_BeforePrint);
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSQLSchemaLabel,
            this.tbcSQLSchemaValue});
            resources.ApplyResources(this.xrTableRow16, "xrTableRow16");
            this.xrTableRow16.Name = "xrTableRow16";
            this.xrTableRow16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcSQLSchemaLabel
            // 
            resources.ApplyResources(this.tbcSQLSchemaLabel, "tbcSQLSchemaLabel");
            this.tbcSQLSchemaLabel.Name = "tbcSQLSchemaLabel";
            this.tbcSQLSchemaLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLSchemaLabel.StylePriority.UseFont = false;
            // 
            // tbcSQLSchemaValue
            // 
            resources.ApplyResources(this.tbcSQLSchemaValue, "tbcSQLSchemaValue");
            this.tbcSQLSchemaValue.Name = "tbcSQLSchemaValue";
            this.tbcSQLSchemaValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLSchemaValue.StylePriority.UseFont = false;
            this.tbcSQLSchemaValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcSQLSetSchemaValue_BeforePrint);
            // 
            // xrTableRow31
            // 
            this.xrTableRow31.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSQLExeSchemaLabel,
            this.tbcSQLExeSchemaValue});
            resources.ApplyResources(this.xrTableRow31, "xrTableRow31");
            this.xrTableRow31.Name = "xrTableRow31";
            this.xrTableRow31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcSQLExeSchemaLabel
            // 
            resources.ApplyResources(this.tbcSQLExeSchemaLabel, "tbcSQLExeSchemaLabel");
            this.tbcSQLExeSchemaLabel.Name = "tbcSQLExeSchemaLabel";
            this.tbcSQLExeSchemaLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLExeSchemaLabel.StylePriority.UseFont = false;
            // 
            // tbcSQLExeSchemaValue
            // 
            resources.ApplyResources(this.tbcSQLExeSchemaValue, "tbcSQLExeSchemaValue");
            this.tbcSQLExeSchemaValue.Name = "tbcSQLExeSchemaValue";
            this.tbcSQLExeSchemaValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLExeSchemaValue.StylePriority.UseFont = false;
            this.tbcSQLExeSchemaValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcExeSchemaValue_BeforePrint);
            // 
            // xrTableRow22
            // 
            this.xrTableRow22.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcIntelligenceLevelLabel,
            this.tbcIntelligenceLevelValue});
            resources.ApplyResources(this.xrTableRow22, "xrTableRow22");
            this.xrTableRow22.Name = "xrTableRow22";
            this.xrTableRow22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcIntelligenceLevelLabel
            // 
            resources.ApplyResources(this.tbcIntelligenceLevelLabel, "tbcIntelligenceLevelLabel");
            this.tbcIntelligenceLevelLabel.Name = "tbcIntelligenceLevelLabel";
            this.tbcIntelligenceLevelLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcIntelligenceLevelLabel.StylePriority.UseFont = false;
            // 
            // tbcIntelligenceLevelValue
            // 
            resources.ApplyResources(this.tbcIntelligenceLevelValue, "tbcIntelligenceLevelValue");
            this.tbcIntelligenceLevelValue.Name = "tbcIntelligenceLevelValue";
            this.tbcIntelligenceLevelValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcIntelligenceLevelValue.StylePriority.UseFont = false;
            this.tbcIntelligenceLevelValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcIntelligenceLevelValue_BeforePrint);
            // 
            // xrTableRow19
            // 
            this.xrTableRow19.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcRecordCountLabel,
            this.tbcRecordCountValue});
            resources.ApplyResources(this.xrTableRow19, "xrTableRow19");
            this.xrTableRow19.Name = "xrTableRow19";
            this.xrTableRow19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcRecordCountLabel
            // 
            resources.ApplyResources(this.tbcRecordCountLabel, "tbcRecordCountLabel");
            this.tbcRecordCountLabel.Name = "tbcRecordCountLabel";
            this.tbcRecordCountLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcRecordCountLabel.StylePriority.UseFont = false;
            // 
            // tbcRecordCountValue
            // 
            resources.ApplyResources(this.tbcRecordCountValue, "tbcRecordCountValue");
            this.tbcRecordCountValue.Name = "tbcRecordCountValue";
            this.tbcRecordCountValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcRecordCountValue.StylePriority.UseFont = false;
            this.tbcRecordCountValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcRecordCountValue_BeforePrint);
            // 
            // xrTableRow17
            // 
            this.xrTableRow17.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcBestAltCriteriaLabel,
            this.tbcBestAltCriteriaValue});
            resources.ApplyResources(this.xrTableRow17, "xrTableRow17");
            this.xrTableRow17.Name = "xrTableRow17";
            this.xrTableRow17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcBestAltCriteriaLabel
            // 
            resources.ApplyResources(this.tbcBestAltCriteriaLabel, "tbcBestAltCriteriaLabel");
            this.tbcBestAltCriteriaLabel.Name = "tbcBestAltCriteriaLabel";
            this.tbcBestAltCriteriaLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcBestAltCriteriaLabel.StylePriority.UseFont = false;
            // 
            // tbcBestAltCriteriaValue
            // 
            resources.ApplyResources(this.tbcBestAltCriteriaValue, "tbcBestAltCriteriaValue");
            this.tbcBestAltCriteriaValue.Name = "tbcBestAltCriteriaValue";
            this.tbcBestAltCriteriaValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcBestAltCriteriaValue.StylePriority.UseFont = false;
            this.tbcBestAltCriteriaValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcBestAltCriteriaValue_BeforePrint);
            // 
            // xrTableRow21
            // 
            this.xrTableRow21.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcBestAltLabel,
            this.tbcBestAltValue});
            resources.ApplyResources(this.xrTableRow21, "xrTableRow21");
            this.xrTableRow21.Name = "xrTableRow21";
            this.xrTableRow21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcBestAltLabel
            // 
            resources.ApplyResources(this.tbcBestAltLabel, "tbcBestAltLabel");
            this.tbcBestAltLabel.Name = "tbcBestAltLabel";
            this.tbcBestAltLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcBestAltLabel.StylePriority.UseFont = false;
            // 
            // tbcBestAltValue
            // 
            resources.ApplyResources(this.tbcBestAltValue, "tbcBestAltValue");
            this.tbcBestAltValue.Name = "tbcBestAltValue";
            this.tbcBestAltValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcBestAltValue.StylePriority.UseFont = false;
            this.tbcBestAltValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcBestAltValue_BeforePrint);
            // 
            // xrTableRow28
            // 
            this.xrTableRow28.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcTimeOfOriSQLLabel,
            this.tbcTimeOfOriSQLValue});
            resources.ApplyResources(this.xrTableRow28, "xrTableRow28");
            this.xrTableRow28.Name = "xrTableRow28";
            this.xrTableRow28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcTimeOfOriSQLLabel
            // 
            resources.ApplyResources(this.tbcTimeOfOriSQLLabel, "tbcTimeOfOriSQLLabel");
            this.tbcTimeOfOriSQLLabel.Name = "tbcTimeOfOriSQLLabel";
            this.tbcTimeOfOriSQLLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcTimeOfOriSQLLabel.StylePriority.UseFont = false;
            // 
            // tbcTimeOfOriSQLValue
            // 
            resources.ApplyResources(this.tbcTimeOfOriSQLValue, "tbcTimeOfOriSQLValue");
            this.tbcTimeOfOriSQLValue.Name = "tbcTimeOfOriSQLValue";
            this.tbcTimeOfOriSQLValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcTimeOfOriSQLValue.StylePriority.UseFont = false;
            this.tbcTimeOfOriSQLValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcTimeOfOriSQLValue_BeforePrint);
            // 
            // xrTableRow24
            // 
            this.xrTableRow24.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcTimeOfBestAltLabel,
            this.tbcTimeOfBestAltValue});
            resources.ApplyResources(this.xrTableRow24, "xrTableRow24");
            this.xrTableRow24.Name = "xrTableRow24";
            this.xrTableRow24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcTimeOfBestAltLabel
            // 
            resources.ApplyResources(this.tbcTimeOfBestAltLabel, "tbcTimeOfBestAltLabel");
            this.tbcTimeOfBestAltLabel.Name = "tbcTimeOfBestAltLabel";
            this.tbcTimeOfBestAltLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcTimeOfBestAltLabel.StylePriority.UseFont = false;
            // 
            // tbcTimeOfBestAltValue
            // 
            resources.ApplyResources(this.tbcTimeOfBestAltValue, "tbcTimeOfBestAltValue");
            this.tbcTimeOfBestAltValue.Name = "tbcTimeOfBestAltValue";
            this.tbcTimeOfBestAltValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcTimeOfBestAltValue.StylePriority.UseFont = false;
            this.tbcTimeOfBestAltValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcTimeOfBestAltValue_BeforePrint);
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSQLTimesOfImprovementLabel,
            this.tbcSQLTimesOfImprovementValue});
            resources.ApplyResources(this.xrTableRow15, "xrTableRow15");
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcSQLTimesOfImprovementLabel
            // 
            resources.ApplyResources(this.tbcSQLTimesOfImprovementLabel, "tbcSQLTimesOfImprovementLabel");
            this.tbcSQLTimesOfImprovementLabel.Name = "tbcSQLTimesOfImprovementLabel";
            this.tbcSQLTimesOfImprovementLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLTimesOfImprovementLabel.StylePriority.UseFont = false;
            // 
            // tbcSQLTimesOfImprovementValue
            // 
            resources.ApplyResources(this.tbcSQLTimesOfImprovementValue, "tbcSQLTimesOfImprovementValue");
            this.tbcSQLTimesOfImprovementValue.Name = "tbcSQLTimesOfImprovementValue";
            this.tbcSQLTimesOfImprovementValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLTimesOfImprovementValue.StylePriority.UseFont = false;
            this.tbcSQLTimesOfImprovementValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcSQLTimesOfImprovementValue_BeforePrint);
            // 
            // xrTableRow25
            // 
            this.xrTableRow25.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcOriPlanCostLabel,
            this.tbcOriPlanCostValue});
            resources.ApplyResources(this.xrTableRow25, "xrTableRow25");
            this.xrTableRow25.Name = "xrTableRow25";
            this.xrTableRow25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcOriPlanCostLabel
            // 
            resources.ApplyResources(this.tbcOriPlanCostLabel, "tbcOriPlanCostLabel");
            this.tbcOriPlanCostLabel.Name = "tbcOriPlanCostLabel";
            this.tbcOriPlanCostLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcOriPlanCostLabel.StylePriority.UseFont = false;
            // 
            // tbcOriPlanCostValue
            // 
            resources.ApplyResources(this.tbcOriPlanCostValue, "tbcOriPlanCostValue");
            this.tbcOriPlanCostValue.Name = "tbcOriPlanCostValue";
            this.tbcOriPlanCostValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcOriPlanCostValue.StylePriority.UseFont = false;
            this.tbcOriPlanCostValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcOriPlanCostValue_BeforePrint);
            // 
            // xrTableRow26
            // 
            this.xrTableRow26.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcBestAltPlanCostLabel,
            this.tbcBestAltPlanCostValue});
            resources.ApplyResources(this.xrTableRow26, "xrTableRow26");
            this.xrTableRow26.Name = "xrTableRow26";
            this.xrTableRow26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcBestAltPlanCostLabel
            // 
            resources.ApplyResources(this.tbcBestAltPlanCostLabel, "tbcBestAltPlanCostLabel");
            this.tbcBestAltPlanCostLabel.Name = "tbcBestAltPlanCostLabel";
            this.tbcBestAltPlanCostLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcBestAltPlanCostLabel.StylePriority.UseFont = false;
            // 
            // tbcBestAltPlanCostValue
            // 
            resources.ApplyResources(this.tbcBestAltPlanCostValue, "tbcBestAltPlanCostValue");
            this.tbcBestAltPlanCostValue.Name = "tbcBestAltPlanCostValue";
            this.tbcBestAltPlanCostValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcBestAltPlanCostValue.StylePriority.UseFont = false;
            this.tbcBestAltPlanCostValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcBestAltPlanCostValue_BeforePrint);
            // 
            // xrTableRow27
            // 
            this.xrTableRow27.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcTimesOfImprovementInCostLabel,
            this.tbcTimesOfImprovementInCostValue});
            resources.ApplyResources(this.xrTableRow27, "xrTableRow27");
            this.xrTableRow27.Name = "xrTableRow27";
            this.xrTableRow27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcTimesOfImprovementInCostLabel
            // 
            resources.ApplyResources(this.tbcTimesOfImprovementInCostLabel, "tbcTimesOfImprovementInCostLabel");
            this.tbcTimesOfImprovementInCostLabel.Name = "tbcTimesOfImprovementInCostLabel";
            this.tbcTimesOfImprovementInCostLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcTimesOfImprovementInCostLabel.StylePriority.UseFont = false;
            // 
            // tbcTimesOfImprovementInCostValue
            // 
            resources.ApplyResources(this.tbcTimesOfImprovementInCostValue, "tbcTimesOfImprovementInCostValue");
            this.tbcTimesOfImprovementInCostValue.Name = "tbcTimesOfImprovementInCostValue";
            this.tbcTimesOfImprovementInCostValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcTimesOfImprovementInCostValue.StylePriority.UseFont = false;
            this.tbcTimesOfImprovementInCostValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbcTimesOfImprovementInCostValue_BeforePrint);
            // 
            // xrTableRow30
            // 
            this.xrTableRow30.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcIntellLevelLabel,
            this.tbcIntellLevelValue});
            resources.ApplyResources(this.xrTableRow30, "xrTableRow30");
            this.xrTableRow30.Name = "xrTableRow30";
            // 
            // tbcIntellLevelLabel
            // 
            resources.ApplyResources(this.tbcIntellLevelLabel, "tbcIntellLevelLabel");
            this.tbcIntellLevelLabel.Name = "tbcIntellLevelLabel";
            this.tbcIntellLevelLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // tbcIntellLevelValue
            // 
            resources.ApplyResources(this.tbcIntellLevelValue, "tbcIntellLevelValue");
            this.tbcIntellLevelValue.Name = "tbcIntellLevelValue";
            this.tbcIntellLevelValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            // 
            // lblSQLNameValue
            // 
            resources.ApplyResources(this.lblSQLNameValue, "lblSQLNameValue");
            this.lblSQLNameValue.Name = "lblSQLNameValue";
            this.lblSQLNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLNameValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblSQLNameValue_BeforePrint);
            this.lblSQLNameValue.AfterPrint += new System.EventHandler(this.lblSQLNameValue_AfterPrint);
            // 
            // PageHeader
            // 
            resources.ApplyResources(this.PageHeader, "PageHeader");
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1});
            resources.ApplyResources(this.PageFooter, "PageFooter");
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrPageInfo1
            // 
            resources.ApplyResources(this.xrPageInfo1, "xrPageInfo1");
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // picSQLOptimizer
            // 
            resources.ApplyResources(this.picSQLOptimizer, "picSQLOptimizer");
            this.picSQLOptimizer.Image = ((System.Drawing.Image)(resources.GetObject("picSQLOptimizer.Image")));
            this.picSQLOptimizer.Name = "picSQLOptimizer";
            this.picSQLOptimizer.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.picSQLOptimizer.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // lblQueueReportTitle
            // 
            resources.ApplyResources(this.lblQueueReportTitle, "lblQueueReportTitle");
            this.lblQueueReportTitle.Name = "lblQueueReportTitle";
            this.lblQueueReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // tbcGeneratedAtValue
            // 
            resources.ApplyResources(this.tbcGeneratedAtValue, "tbcGeneratedAtValue");
            this.tbcGeneratedAtValue.Name = "tbcGeneratedAtValue";
            this.tbcGeneratedAtValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcGeneratedAtValue.StylePriority.UseFont = false;
            // 
            // tbcGeneratedAtLabel
            // 
            resources.ApplyResources(this.tbcGeneratedAtLabel, "tbcGeneratedAtLabel");
            this.tbcGeneratedAtLabel.Name = "tbcGeneratedAtLabel";
            this.tbcGeneratedAtLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcGeneratedAtLabel.StylePriority.UseFont = false;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcGeneratedAtLabel,
            this.tbcGeneratedAtValue});
            resources.ApplyResources(this.xrTableRow4, "xrTableRow4");
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcDateModifiedValue
            // 
            resources.ApplyResources(this.tbcDateModifiedValue, "tbcDateModifiedValue");
            this.tbcDateModifiedValue.Name = "tbcDateModifiedValue";
            this.tbcDateModifiedValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDateModifiedValue.StylePriority.UseFont = false;
            // 
            // tbcDateModifiedLabel
            // 
            resources.ApplyResources(this.tbcDateModifiedLabel, "tbcDateModifiedLabel");
            this.tbcDateModifiedLabel.Name = "tbcDateModifiedLabel";
            this.tbcDateModifiedLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDateModifiedLabel.StylePriority.UseFont = false;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcDateModifiedLabel,
            this.tbcDateModifiedValue});
            resources.ApplyResources(this.xrTableRow7, "xrTableRow7");
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcTimesOfImprovementValue
            // 
            resources.ApplyResources(this.tbcTimesOfImprovementValue, "tbcTimesOfImprovementValue");
            this.tbcTimesOfImprovementValue.Name = "tbcTimesOfImprovementValue";
            this.tbcTimesOfImprovementValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcTimesOfImprovementValue.StylePriority.UseFont = false;
            // 
            // tbcTimesOfImprovementLabel
            // 
            resources.ApplyResources(this.tbcTimesOfImprovementLabel, "tbcTimesOfImprovementLabel");
            this.tbcTimesOfImprovementLabel.Name = "tbcTimesOfImprovementLabel";
            this.tbcTimesOfImprovementLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcTimesOfImprovementLabel.StylePriority.UseFont = false;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcTimesOfImprovementLabel,
            this.tbcTimesOfImprovementValue});
            resources.ApplyResources(this.xrTableRow5, "xrTableRow5");
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcSubmittedByValue
            // 
            resources.ApplyResources(this.tbcSubmittedByValue, "tbcSubmittedByValue");
            this.tbcSubmittedByValue.Name = "tbcSubmittedByValue";
            this.tbcSubmittedByValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSubmittedByValue.StylePriority.UseFont = false;
            // 
            // tbcSubmittedByLabel
            // 
            resources.ApplyResources(this.tbcSubmittedByLabel, "tbcSubmittedByLabel");
            this.tbcSubmittedByLabel.Name = "tbcSubmittedByLabel";
            this.tbcSubmittedByLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSubmittedByLabel.StylePriority.UseFont = false;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSubmittedByLabel,
            this.tbcSubmittedByValue});
            resources.ApplyResources(this.xrTableRow6, "xrTableRow6");
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcNameOfFileValue
            // 
            resources.ApplyResources(this.tbcNameOfFileValue, "tbcNameOfFileValue");
            this.tbcNameOfFileValue.Multiline = true;
            this.tbcNameOfFileValue.Name = "tbcNameOfFileValue";
            this.tbcNameOfFileValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcNameOfFileValue.StylePriority.UseFont = false;
            // 
            // tbcNameOfFileLabel
            // 
            resources.ApplyResources(this.tbcNameOfFileLabel, "tbcNameOfFileLabel");
            this.tbcNameOfFileLabel.Name = "tbcNameOfFileLabel";
            this.tbcNameOfFileLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcNameOfFileLabel.StylePriority.UseFont = false;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcNameOfFileLabel,
            this.tbcNameOfFileValue});
            resources.ApplyResources(this.xrTableRow2, "xrTableRow2");
            this.xrTableRow2.KeepTogether = false;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcPathOrOwnerValue
            // 
            resources.ApplyResources(this.tbcPathOrOwnerValue, "tbcPathOrOwnerValue");
            this.tbcPathOrOwnerValue.Name = "tbcPathOrOwnerValue";
            this.tbcPathOrOwnerValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPathOrOwnerValue.StylePriority.UseFont = false;
            // 
            // tbcPathOrOwnerLabel
            // 
            resources.ApplyResources(this.tbcPathOrOwnerLabel, "tbcPathOrOwnerLabel");
            this.tbcPathOrOwnerLabel.Name = "tbcPathOrOwnerLabel";
            this.tbcPathOrOwnerLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPathOrOwnerLabel.StylePriority.UseFont = false;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcPathOrOwnerLabel,
            this.tbcPathOrOwnerValue});
            resources.ApplyResources(this.xrTableRow3, "xrTableRow3");
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcTypeOfJobValue
            // 
            resources.ApplyResources(this.tbcTypeOfJobValue, "tbcTypeOfJobValue");
            this.tbcTypeOfJobValue.Name = "tbcTypeOfJobValue";
            this.tbcTypeOfJobValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcTypeOfJobValue.StylePriority.UseFont = false;
            // 
            // tbcTypeOfJobLabel
            // 
            resources.ApplyResources(this.tbcTypeOfJobLabel, "tbcTypeOfJobLabel");
            this.tbcTypeOfJobLabel.Name = "tbcTypeOfJobLabel";
            this.tbcTypeOfJobLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcTypeOfJobLabel.StylePriority.UseFont = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcTypeOfJobLabel,
            this.tbcTypeOfJobValue});
            resources.ApplyResources(this.xrTableRow1, "xrTableRow1");
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrTable1
            // 
            resources.ApplyResources(this.xrTable1, "xrTable1");
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow3,
            this.xrTableRow2,
            this.xrTableRow6,
            this.xrTableRow5,
            this.xrTableRow7,
            this.xrTableRow4});
            this.xrTable1.StylePriority.UseFont = false;
            // 
            // lblConnectionInformation
            // 
            resources.ApplyResources(this.lblConnectionInformation, "lblConnectionInformation");
            this.lblConnectionInformation.Name = "lblConnectionInformation";
            this.lblConnectionInformation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblUserComments
            // 
            resources.ApplyResources(this.lblUserComments, "lblUserComments");
            this.lblUserComments.Name = "lblUserComments";
            this.lblUserComments.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // tbcSetSchemaValue
            // 
            resources.ApplyResources(this.tbcSetSchemaValue, "tbcSetSchemaValue");
            this.tbcSetSchemaValue.Name = "tbcSetSchemaValue";
            this.tbcSetSchemaValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSetSchemaValue.StylePriority.UseFont = false;
            // 
            // tbcSetSchemaLabel
            // 
            resources.ApplyResources(this.tbcSetSchemaLabel, "tbcSetSchemaLabel");
            this.tbcSetSchemaLabel.Name = "tbcSetSchemaLabel";
            this.tbcSetSchemaLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSetSchemaLabel.StylePriority.UseFont = false;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSetSchemaLabel,
            this.tbcSetSchemaValue});
            resources.ApplyResources(this.xrTableRow11, "xrTableRow11");
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcConnectAsValue
            // 
            resources.ApplyResources(this.tbcConnectAsValue, "tbcConnectAsValue");
            this.tbcConnectAsValue.Name = "tbcConnectAsValue";
            this.tbcConnectAsValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcConnectAsValue.StylePriority.UseFont = false;
            // 
            // tbcConnectAsLabel
            // 
            resources.ApplyResources(this.tbcConnectAsLabel, "tbcConnectAsLabel");
            this.tbcConnectAsLabel.Name = "tbcConnectAsLabel";
            this.tbcConnectAsLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcConnectAsLabel.StylePriority.UseFont = false;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcConnectAsLabel,
            this.tbcConnectAsValue});
            resources.ApplyResources(this.xrTableRow10, "xrTableRow10");
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcHostStringValue
            // 
            resources.ApplyResources(this.tbcHostStringValue, "tbcHostStringValue");
            this.tbcHostStringValue.Name = "tbcHostStringValue";
            this.tbcHostStringValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcHostStringValue.StylePriority.UseFont = false;
            // 
            // tbcHostStringLabel
            // 
            resources.ApplyResources(this.tbcHostStringLabel, "tbcHostStringLabel");
            this.tbcHostStringLabel.Name = "tbcHostStringLabel";
            this.tbcHostStringLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcHostStringLabel.StylePriority.UseFont = false;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcHostStringLabel,
            this.tbcHostStringValue});
            resources.ApplyResources(this.xrTableRow9, "xrTableRow9");
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcUserNameValue
            // 
            resources.ApplyResources(this.tbcUserNameValue, "tbcUserNameValue");
            this.tbcUserNameValue.Name = "tbcUserNameValue";
            this.tbcUserNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcUserNameValue.StylePriority.UseFont = false;
            // 
            // tbcUserNameLabel
            // 
            resources.ApplyResources(this.tbcUserNameLabel, "tbcUserNameLabel");
            this.tbcUserNameLabel.Name = "tbcUserNameLabel";
            this.tbcUserNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcUserNameLabel.StylePriority.UseFont = false;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcUserNameLabel,
            this.tbcUserNameValue});
            resources.ApplyResources(this.xrTableRow8, "xrTableRow8");
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrTable2
            // 
            resources.ApplyResources(this.xrTable2, "xrTable2");
            this.xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow8,
            this.xrTableRow9,
            this.xrTableRow10,
            this.xrTableRow11});
            // 
            // lblUserCommentContent
            // 
            resources.ApplyResources(this.lblUserCommentContent, "lblUserCommentContent");
            this.lblUserCommentContent.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblUserCommentContent.Multiline = true;
            this.lblUserCommentContent.Name = "lblUserCommentContent";
            this.lblUserCommentContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUserCommentContent.StylePriority.UseFont = false;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblGroupUserCommentContent,
            this.lblGroupUserComments,
            this.xrTable4,
            this.lblGroupInfo,
            this.lblSQLOptimizer,
            this.lblDateValue,
            this.lblForOracle,
            this.xrLabel1,
            this.lblSQLInformation,
            this.lblUserCommentContent,
            this.xrTable2,
            this.lblUserComments,
            this.lblConnectionInformation,
            this.xrTable1,
            this.lblQueueReportTitle,
            this.picSQLOptimizer});
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblGroupUserCommentContent
            // 
            resources.ApplyResources(this.lblGroupUserCommentContent, "lblGroupUserCommentContent");
            this.lblGroupUserCommentContent.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblGroupUserCommentContent.Multiline = true;
            this.lblGroupUserCommentContent.Name = "lblGroupUserCommentContent";
            this.lblGroupUserCommentContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGroupUserCommentContent.StylePriority.UseFont = false;
            // 
            // lblGroupUserComments
            // 
            resources.ApplyResources(this.lblGroupUserComments, "lblGroupUserComments");
            this.lblGroupUserComments.Name = "lblGroupUserComments";
            this.lblGroupUserComments.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrTable4
            // 
            resources.ApplyResources(this.xrTable4, "xrTable4");
            this.xrTable4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow14,
            this.xrTableRow18,
            this.xrTableRow20,
            this.xrTableRow29});
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcGroupNameLabel,
            this.tbcGroupNameValue});
            resources.ApplyResources(this.xrTableRow14, "xrTableRow14");
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcGroupNameLabel
            // 
            resources.ApplyResources(this.tbcGroupNameLabel, "tbcGroupNameLabel");
            this.tbcGroupNameLabel.Name = "tbcGroupNameLabel";
            this.tbcGroupNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcGroupNameLabel.StylePriority.UseFont = false;
            // 
            // tbcGroupNameValue
            // 
            resources.ApplyResources(this.tbcGroupNameValue, "tbcGroupNameValue");
            this.tbcGroupNameValue.Name = "tbcGroupNameValue";
            this.tbcGroupNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcGroupNameValue.StylePriority.UseFont = false;
            // 
            // xrTableRow18
            // 
            this.xrTableRow18.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcOriginLabel,
            this.tbcOriginValue});
            resources.ApplyResources(this.xrTableRow18, "xrTableRow18");
            this.xrTableRow18.Name = "xrTableRow18";
            this.xrTableRow18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcOriginLabel
            // 
            resources.ApplyResources(this.tbcOriginLabel, "tbcOriginLabel");
            this.tbcOriginLabel.Name = "tbcOriginLabel";
            this.tbcOriginLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcOriginLabel.StylePriority.UseFont = false;
            // 
            // tbcOriginValue
            // 
            resources.ApplyResources(this.tbcOriginValue, "tbcOriginValue");
            this.tbcOriginValue.Name = "tbcOriginValue";
            this.tbcOriginValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcOriginValue.StylePriority.UseFont = false;
            // 
            // xrTableRow20
            // 
            this.xrTableRow20.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcCreateDTLabel,
            this.tbcCreateDTValue});
            resources.ApplyResources(this.xrTableRow20, "xrTableRow20");
            this.xrTableRow20.Name = "xrTableRow20";
            this.xrTableRow20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tbcCreateDTLabel
            // 
            resources.ApplyResources(this.tbcCreateDTLabel, "tbcCreateDTLabel");
            this.tbcCreateDTLabel.Name = "tbcCreateDTLabel";
            this.tbcCreateDTLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcCreateDTLabel.StylePriority.UseFont = false;
            // 
            // tbcCreateDTValue
            // 
            resources.ApplyResources(this.tbcCreateDTValue, "tbcCreateDTValue");
            this.tbcCreateDTValue.Name = "tbcCreateDTValue";
            this.tbcCreateDTValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcCreateDTValue.StylePriority.UseFont = false;
            // 
            // xrTableRow29
            // 
            this.xrTableRow29.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tblDateModifiedLabel,
            this.tblDateModifiedValue});
            resources.ApplyResources(this.xrTableRow29, "xrTableRow29");
            this.xrTableRow29.Name = "xrTableRow29";
            this.xrTableRow29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // tblDateModifiedLabel
            // 
            resources.ApplyResources(this.tblDateModifiedLabel, "tblDateModifiedLabel");
            this.tblDateModifiedLabel.Name = "tblDateModifiedLabel";
            this.tblDateModifiedLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tblDateModifiedLabel.StylePriority.UseFont = false;
            // 
            // tblDateModifiedValue
            // 
            resources.ApplyResources(this.tblDateModifiedValue, "tblDateModifiedValue");
            this.tblDateModifiedValue.Name = "tblDateModifiedValue";
            this.tblDateModifiedValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tblDateModifiedValue.StylePriority.UseFont = false;
            // 
            // lblGroupInfo
            // 
            resources.ApplyResources(this.lblGroupInfo, "lblGroupInfo");
            this.lblGroupInfo.Name = "lblGroupInfo";
            this.lblGroupInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblSQLOptimizer
            // 
            resources.ApplyResources(this.lblSQLOptimizer, "lblSQLOptimizer");
            this.lblSQLOptimizer.Name = "lblSQLOptimizer";
            this.lblSQLOptimizer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLOptimizer.StylePriority.UseTextAlignment = false;
            // 
            // lblDateValue
            // 
            resources.ApplyResources(this.lblDateValue, "lblDateValue");
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDateValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblDateValue_BeforePrint);
            // 
            // lblForOracle
            // 
            resources.ApplyResources(this.lblForOracle, "lblForOracle");
            this.lblForOracle.Name = "lblForOracle";
            this.lblForOracle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrLabel1
            // 
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblSQLInformation
            // 
            resources.ApplyResources(this.lblSQLInformation, "lblSQLInformation");
            this.lblSQLInformation.Name = "lblSQLInformation";
            this.lblSQLInformation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLInformation.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblSQLInformation_BeforePrint);
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSQLNameValue});
            resources.ApplyResources(this.GroupHeader1, "GroupHeader1");
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("SQLID", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupHeader1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.GroupHeader1_BeforePrint);
            // 
            // topMarginBand1
            // 
            resources.ApplyResources(this.topMarginBand1, "topMarginBand1");
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            resources.ApplyResources(this.bottomMarginBand1, "bottomMarginBand1");
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // frmQueueCurrentJobReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailBand,
            this.PageHeader,
            this.PageFooter,
            this.ReportHeader,
            this.GroupHeader1});
            resources.ApplyResources(this, "$this");
            this.Version = "16.1";
            this.OnBeforePrint += new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.delegate_OnBeforeAfterPrintReport(this.frmQueueCurrentJobReport_OnBeforePrint);
            this.OnAfterPrint += new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.delegate_OnBeforeAfterPrintReport(this.frmQueueCurrentJobReport_OnAfterPrint);
            this.Controls.SetChildIndex(this.GroupHeader1, 0);
            this.Controls.SetChildIndex(this.ReportHeader, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.DetailBand, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tblSQLInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
