namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmQueueSummaryReport : Quest.Tuning.Oracle.Common.OraReport
    {
        #region InitializeComponent

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmQueueSummaryReport));
            global::DevExpress.XtraCharts.XYDiagram xyDiagram3 = new global::DevExpress.XtraCharts.XYDiagram();
            global::DevExpress.XtraCharts.Series series1 = new global::DevExpress.XtraCharts.Series();
            global::DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new global::DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            global::DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new global::DevExpress.XtraCharts.SideBySideBarSeriesView();
            global::DevExpress.XtraCharts.Series series2 = new global::DevExpress.XtraCharts.Series();
            global::DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new global::DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            global::DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new global::DevExpress.XtraCharts.SideBySideBarSeriesView();
            global::DevExpress.XtraCharts.Series series3 = new global::DevExpress.XtraCharts.Series();
            global::DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new global::DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            global::DevExpress.XtraCharts.Series series4 = new global::DevExpress.XtraCharts.Series();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new global::DevExpress.XtraCharts.PieSeriesView();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel2 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView2 = new global::DevExpress.XtraCharts.PieSeriesView();
            global::DevExpress.XtraCharts.Series series5 = new global::DevExpress.XtraCharts.Series();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel3 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView3 = new global::DevExpress.XtraCharts.PieSeriesView();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel4 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView4 = new global::DevExpress.XtraCharts.PieSeriesView();
            global::DevExpress.XtraCharts.SimpleDiagram simpleDiagram1 = new global::DevExpress.XtraCharts.SimpleDiagram();
            global::DevExpress.XtraCharts.Series series6 = new global::DevExpress.XtraCharts.Series();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel5 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView5 = new global::DevExpress.XtraCharts.PieSeriesView();
            global::DevExpress.XtraCharts.Series series7 = new global::DevExpress.XtraCharts.Series();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel6 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView6 = new global::DevExpress.XtraCharts.PieSeriesView();
            global::DevExpress.XtraCharts.Series series8 = new global::DevExpress.XtraCharts.Series();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel7 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView7 = new global::DevExpress.XtraCharts.PieSeriesView();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel8 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView8 = new global::DevExpress.XtraCharts.PieSeriesView();
            global::DevExpress.XtraCharts.Series series9 = new global::DevExpress.XtraCharts.Series();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel9 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView9 = new global::DevExpress.XtraCharts.PieSeriesView();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel10 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView10 = new global::DevExpress.XtraCharts.PieSeriesView();
            global::DevExpress.XtraCharts.Series series10 = new global::DevExpress.XtraCharts.Series();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel11 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView11 = new global::DevExpress.XtraCharts.PieSeriesView();
            global::DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel12 = new global::DevExpress.XtraCharts.PieSeriesLabel();
            global::DevExpress.XtraCharts.PieSeriesView pieSeriesView12 = new global::DevExpress.XtraCharts.PieSeriesView();
            this.DetailBatchInfo = new global::DevExpress.XtraReports.UI.DetailBand();
            this.panGroupInfo = new global::DevExpress.XtraReports.UI.XRPanel();
            this.lblGroupUserCommentContent = new global::DevExpress.XtraReports.UI.XRLabel();
            this.lblGroupUserComments = new global::DevExpress.XtraReports.UI.XRLabel();
            this.tblGroupInfo = new global::DevExpress.XtraReports.UI.XRTable();
            this.xrGroupNameTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrGroupNameRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrGroupNameValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrGroupStatusTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrGroupStatusRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrGroupStatusValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSubmittedByTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSubmittedByRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSubmittedByValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrGroupTotalJobsTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrGroupTotalJobsRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrGroupTotalJobsValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrCreateDTTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrCreateDTRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrCreateDTValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrLastModifyDTTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrLastModifyDTRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrLastModifyDTValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.panImprovementOverall = new global::DevExpress.XtraReports.UI.XRPanel();
            this.lblImprovementTitle = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrTable11 = new global::DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow38 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrImpOrgSQL = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpBestSQL = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable10 = new global::DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow35 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrImpElapTime = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpElapOrgSQLValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpElapBestSQLValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow36 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrImpRepTime = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpRepOrgSQLValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpRepTimeBestSQLValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow37 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrImpCost = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpCostOrgSQLValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrImpCostBestSQLValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.lblImprovementOverall = new global::DevExpress.XtraReports.UI.XRLabel();
            this.chtImprovement = new global::Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart(this.components);
            this.tblJobDetail = new global::DevExpress.XtraReports.UI.XRTable();
            this.xrJobIndexTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrJobIndexRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobIndexValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTypeTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrJobTypeRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTypeValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwnerTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrPathOwnerRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwnerValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObjectTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrNameofObjectRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObjectValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSummittedByTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSummittedByRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSummittedByValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrStatusTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrStatusRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrStatusValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrUserActionTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrUserActionRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrUserActionValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImproveTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrTimesofImproveRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImproveValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrConnectionTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrConnectionRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrConnectionValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSetSchemaTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSetSchemaRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSetSchemaValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrExeConnectionTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrExeConnectionRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrExeConnectionValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrExeSchemaTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrExeSchemaRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrExeSchemaValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrDateModifiedTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrDateModifiedRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrDateModifiedValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrUserCommentsTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrUserCommentsRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrUserCommentsValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.lblJobDetail = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrTableTop10 = new global::DevExpress.XtraReports.UI.XRTable();
            this.xrJobTableTitle = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSortOrderTitle = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTypeTitle = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwnerTitle = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObjectTitle = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImproveTitle = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow1 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSortOrder1 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobType1 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwner1 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObject1 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImprove1 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow2 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSortOrder2 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobType2 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwner2 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObject2 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImprove2 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow3 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSortOrder3 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobType3 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwner3 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObject3 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImprove3 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow4 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSortOrder4 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobType4 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwner4 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObject4 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImprove4 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow5 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSortOrder5 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobType5 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwner5 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObject5 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImprove5 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow6 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSortOrder6 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobType6 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwner6 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObject6 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImprove6 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow7 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSortOrder7 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobType7 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwner7 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObject7 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImprove7 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow8 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSortOrder8 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobType8 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwner8 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObject8 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImprove8 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow9 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSortOrder9 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobType9 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwner9 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObject9 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImprove9 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobTableRow10 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSortOrder10 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobType10 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrPathOwner10 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNameofObject10 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTimesofImprove10 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.lblJobTop10 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrTable4 = new global::DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow43 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSQLClass = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNumofSQLs = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSQLProblematic = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLProblematicValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow9 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSQLComplex = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLComplexValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSQLsimple = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLsimpleValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow11 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSQLInvalid = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLInvalidValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow42 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrTotalSQLs = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTotalSQLsValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable2 = new global::DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow25 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrStatus = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrNumofJobs = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrJobsWithImprovement = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobsWithImprovementValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrJobsWithoutImprovement = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobsWithoutImprovementValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrJobsNotComplete = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobsNotCompleteValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrJobsAbort = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobsAbortValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrJobsError = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobsErrorValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow24 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrTotalJobs = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTotalJobsValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.lblTotalJobs = new global::DevExpress.XtraReports.UI.XRLabel();
            this.lblQueueReportTitle = new global::DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new global::DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo1 = new global::DevExpress.XtraReports.UI.XRPageInfo();
            this.panNoofJobImproved = new global::DevExpress.XtraReports.UI.XRPanel();
            this.lblTotalJobsTitle = new global::DevExpress.XtraReports.UI.XRLabel();
            this.chtTotalJobs = new global::Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart(this.components);
            this.detNumberofImprovedSQL = new global::DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail1 = new global::DevExpress.XtraReports.UI.DetailBand();
            this.panNoofSQLImproved = new global::DevExpress.XtraReports.UI.XRPanel();
            this.lblSQLOverall = new global::DevExpress.XtraReports.UI.XRLabel();
            this.chtAllSQL = new global::Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart(this.components);
            this.xrTable1 = new global::DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow44 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell2 = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLAll = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLP = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLC = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLS = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow46 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSQLImproved = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLTImprovedValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLPImprovedValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLCImprovedValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLSImprovedValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow45 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSQLNoImproved = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLTNoImprovedValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLPNoImprovedValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLCNoImprovedValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLSNoImprovedValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow48 = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrSQLNoOpt = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLTNoOptValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLPNoOptValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLCNoOptValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrSQLSNoOptValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.lblSQLInfo = new global::DevExpress.XtraReports.UI.XRLabel();
            this.lblProblematicSQL = new global::DevExpress.XtraReports.UI.XRLabel();
            this.lblComplexSQL = new global::DevExpress.XtraReports.UI.XRLabel();
            this.lblSimpleSQL = new global::DevExpress.XtraReports.UI.XRLabel();
            this.chtSQLInfo = new global::Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart(this.components);
            this.detNumOfImprovedJobs = new global::DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail2 = new global::DevExpress.XtraReports.UI.DetailBand();
            this.lblScanSummary = new global::DevExpress.XtraReports.UI.XRLabel();
            this.panJobTop10 = new global::DevExpress.XtraReports.UI.XRPanel();
            this.lblNumofJobs = new global::DevExpress.XtraReports.UI.XRLabel();
            this.detNumofSQLClassification = new global::DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail3 = new global::DevExpress.XtraReports.UI.DetailBand();
            this.panTop10Jobs = new global::DevExpress.XtraReports.UI.XRPanel();
            this.lblNumofSQLs = new global::DevExpress.XtraReports.UI.XRLabel();
            this.chtSQL = new global::Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart(this.components);
            this.detTopNJobsTimes = new global::DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail4 = new global::DevExpress.XtraReports.UI.DetailBand();
            this.detTotalNumOfJobs = new global::DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail5 = new global::DevExpress.XtraReports.UI.DetailBand();
            this.ReportHeader1 = new global::DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblNumofJobs2 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new global::DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblForOracle = new global::DevExpress.XtraReports.UI.XRLabel();
            this.lblSQLOptimizer = new global::DevExpress.XtraReports.UI.XRLabel();
            this.picSQLOptimizer = new global::DevExpress.XtraReports.UI.XRPictureBox();
            this.lblDateValue = new global::DevExpress.XtraReports.UI.XRLabel();
            this.detBatchAllJobStatus = new global::DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail6 = new global::DevExpress.XtraReports.UI.DetailBand();
            this.panJobOptStatus = new global::DevExpress.XtraReports.UI.XRPanel();
            this.xrTable3 = new global::DevExpress.XtraReports.UI.XRTable();
            this.xrJobOptSatusHeaderTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrJobOptStatusHeaderRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobOptStatusHeaderValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobOptedWithImpTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrJobOptedWithImpRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobOptedWithImpValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobOptedWithNoImpTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrJobOptedWithNoImpRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobOptedWithNoImpValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobNotOptedTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrJobNotOptedRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrJobNotOptedValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTotalNumOfJobsTableRow = new global::DevExpress.XtraReports.UI.XRTableRow();
            this.xrTotalNumOfJobsRow = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.xrTotalNumOfJobsValue = new global::DevExpress.XtraReports.UI.XRTableCell();
            this.chtJobOptStatus = new global::Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart(this.components);
            this.lblNumOfJobsStatus = new global::DevExpress.XtraReports.UI.XRLabel();
            this.lblJobOptStatus = new global::DevExpress.XtraReports.UI.XRLabel();
            this.detAllJobElapTime = new global::DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail7 = new global::DevExpress.XtraReports.UI.DetailBand();
            this.grpHeaderBatchInfor = new global::DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblGroupInfo = new global::DevExpress.XtraReports.UI.XRLabel();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((global::System.ComponentModel.ISupportInitialize)(this.tblGroupInfo)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable11)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtImprovement)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tblJobDetail)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTableTop10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtTotalJobs)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtAllSQL)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtSQLInfo)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(simpleDiagram1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel8)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView8)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtSQL)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series9)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel9)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView9)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtJobOptStatus)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel11)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView11)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel12)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView12)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // DetailBatchInfo
            // 
            this.DetailBatchInfo.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.panGroupInfo});
            resources.ApplyResources(this.DetailBatchInfo, "DetailBatchInfo");
            this.DetailBatchInfo.Name = "DetailBatchInfo";
            this.DetailBatchInfo.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DetailBatchInfo.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DetailBatchInfo_BeforePrint);
            this.DetailBatchInfo.AfterPrint += new System.EventHandler(this.DetailBatchInfo_AfterPrint);
            // 
            // panGroupInfo
            // 
            this.panGroupInfo.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.lblGroupUserCommentContent,
            this.lblGroupUserComments,
            this.tblGroupInfo});
            resources.ApplyResources(this.panGroupInfo, "panGroupInfo");
            this.panGroupInfo.Name = "panGroupInfo";
            this.panGroupInfo.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblGroupUserCommentContent
            // 
            resources.ApplyResources(this.lblGroupUserCommentContent, "lblGroupUserCommentContent");
            this.lblGroupUserCommentContent.Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            this.lblGroupUserCommentContent.Multiline = true;
            this.lblGroupUserCommentContent.Name = "lblGroupUserCommentContent";
            this.lblGroupUserCommentContent.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGroupUserCommentContent.StylePriority.UseFont = false;
            // 
            // lblGroupUserComments
            // 
            resources.ApplyResources(this.lblGroupUserComments, "lblGroupUserComments");
            this.lblGroupUserComments.Name = "lblGroupUserComments";
            this.lblGroupUserComments.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // tblGroupInfo
            // 
            resources.ApplyResources(this.tblGroupInfo, "tblGroupInfo");
            this.tblGroupInfo.Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            this.tblGroupInfo.Name = "tblGroupInfo";
            this.tblGroupInfo.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.tblGroupInfo.Rows.AddRange(new global::DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrGroupNameTableRow,
            this.xrGroupStatusTableRow,
            this.xrSubmittedByTableRow,
            this.xrGroupTotalJobsTableRow,
            this.xrCreateDTTableRow,
            this.xrLastModifyDTTableRow});
            // 
            // xrGroupNameTableRow
            // 
            this.xrGroupNameTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrGroupNameRow,
            this.xrGroupNameValue});
            resources.ApplyResources(this.xrGroupNameTableRow, "xrGroupNameTableRow");
            this.xrGroupNameTableRow.Name = "xrGroupNameTableRow";
            this.xrGroupNameTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrGroupNameRow
            // 
            resources.ApplyResources(this.xrGroupNameRow, "xrGroupNameRow");
            this.xrGroupNameRow.Name = "xrGroupNameRow";
            this.xrGroupNameRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrGroupNameRow.StylePriority.UseFont = false;
            // 
            // xrGroupNameValue
            // 
            resources.ApplyResources(this.xrGroupNameValue, "xrGroupNameValue");
            this.xrGroupNameValue.Name = "xrGroupNameValue";
            this.xrGroupNameValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrGroupNameValue.StylePriority.UseFont = false;
            // 
            // xrGroupStatusTableRow
            // 
            this.xrGroupStatusTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrGroupStatusRow,
            this.xrGroupStatusValue});
            resources.ApplyResources(this.xrGroupStatusTableRow, "xrGroupStatusTableRow");
            this.xrGroupStatusTableRow.Name = "xrGroupStatusTableRow";
            this.xrGroupStatusTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrGroupStatusRow
            // 
            resources.ApplyResources(this.xrGroupStatusRow, "xrGroupStatusRow");
            this.xrGroupStatusRow.Name = "xrGroupStatusRow";
            this.xrGroupStatusRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrGroupStatusRow.StylePriority.UseFont = false;
            // 
            // xrGroupStatusValue
            // 
            resources.ApplyResources(this.xrGroupStatusValue, "xrGroupStatusValue");
            this.xrGroupStatusValue.Name = "xrGroupStatusValue";
            this.xrGroupStatusValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrGroupStatusValue.StylePriority.UseFont = false;
            // 
            // xrSubmittedByTableRow
            // 
            this.xrSubmittedByTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSubmittedByRow,
            this.xrSubmittedByValue});
            resources.ApplyResources(this.xrSubmittedByTableRow, "xrSubmittedByTableRow");
            this.xrSubmittedByTableRow.Name = "xrSubmittedByTableRow";
            this.xrSubmittedByTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSubmittedByRow
            // 
            resources.ApplyResources(this.xrSubmittedByRow, "xrSubmittedByRow");
            this.xrSubmittedByRow.Name = "xrSubmittedByRow";
            this.xrSubmittedByRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSubmittedByRow.StylePriority.UseFont = false;
            // 
            // xrSubmittedByValue
            // 
            resources.ApplyResources(this.xrSubmittedByValue, "xrSubmittedByValue");
            this.xrSubmittedByValue.Name = "xrSubmittedByValue";
            this.xrSubmittedByValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSubmittedByValue.StylePriority.UseFont = false;
            // 
            // xrGroupTotalJobsTableRow
            // 
            this.xrGroupTotalJobsTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrGroupTotalJobsRow,
            this.xrGroupTotalJobsValue});
            resources.ApplyResources(this.xrGroupTotalJobsTableRow, "xrGroupTotalJobsTableRow");
            this.xrGroupTotalJobsTableRow.Name = "xrGroupTotalJobsTableRow";
            this.xrGroupTotalJobsTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrGroupTotalJobsRow
            // 
            resources.ApplyResources(this.xrGroupTotalJobsRow, "xrGroupTotalJobsRow");
            this.xrGroupTotalJobsRow.Name = "xrGroupTotalJobsRow";
            this.xrGroupTotalJobsRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrGroupTotalJobsRow.StylePriority.UseFont = false;
            // 
            // xrGroupTotalJobsValue
            // 
            resources.ApplyResources(this.xrGroupTotalJobsValue, "xrGroupTotalJobsValue");
            this.xrGroupTotalJobsValue.Name = "xrGroupTotalJobsValue";
            this.xrGroupTotalJobsValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrGroupTotalJobsValue.StylePriority.UseFont = false;
            // 
            // xrCreateDTTableRow
            // 
            this.xrCreateDTTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrCreateDTRow,
            this.xrCreateDTValue});
            resources.ApplyResources(this.xrCreateDTTableRow, "xrCreateDTTableRow");
            this.xrCreateDTTableRow.Name = "xrCreateDTTableRow";
            this.xrCreateDTTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrCreateDTRow
            // 
            resources.ApplyResources(this.xrCreateDTRow, "xrCreateDTRow");
            this.xrCreateDTRow.Name = "xrCreateDTRow";
            this.xrCreateDTRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCreateDTRow.StylePriority.UseFont = false;
            // 
            // xrCreateDTValue
            // 
            resources.ApplyResources(this.xrCreateDTValue, "xrCreateDTValue");
            this.xrCreateDTValue.Name = "xrCreateDTValue";
            this.xrCreateDTValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCreateDTValue.StylePriority.UseFont = false;
            // 
            // xrLastModifyDTTableRow
            // 
            this.xrLastModifyDTTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrLastModifyDTRow,
            this.xrLastModifyDTValue});
            resources.ApplyResources(this.xrLastModifyDTTableRow, "xrLastModifyDTTableRow");
            this.xrLastModifyDTTableRow.Name = "xrLastModifyDTTableRow";
            this.xrLastModifyDTTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrLastModifyDTRow
            // 
            resources.ApplyResources(this.xrLastModifyDTRow, "xrLastModifyDTRow");
            this.xrLastModifyDTRow.Name = "xrLastModifyDTRow";
            this.xrLastModifyDTRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLastModifyDTRow.StylePriority.UseFont = false;
            // 
            // xrLastModifyDTValue
            // 
            resources.ApplyResources(this.xrLastModifyDTValue, "xrLastModifyDTValue");
            this.xrLastModifyDTValue.Name = "xrLastModifyDTValue";
            this.xrLastModifyDTValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLastModifyDTValue.StylePriority.UseFont = false;
            // 
            // panImprovementOverall
            // 
            this.panImprovementOverall.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.lblImprovementTitle,
            this.xrTable11,
            this.xrTable10,
            this.lblImprovementOverall,
            this.chtImprovement});
            resources.ApplyResources(this.panImprovementOverall, "panImprovementOverall");
            this.panImprovementOverall.Name = "panImprovementOverall";
            this.panImprovementOverall.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblImprovementTitle
            // 
            resources.ApplyResources(this.lblImprovementTitle, "lblImprovementTitle");
            this.lblImprovementTitle.Name = "lblImprovementTitle";
            this.lblImprovementTitle.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrTable11
            // 
            resources.ApplyResources(this.xrTable11, "xrTable11");
            this.xrTable11.Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable11.Name = "xrTable11";
            this.xrTable11.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable11.Rows.AddRange(new global::DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow38});
            // 
            // xrTableRow38
            // 
            this.xrTableRow38.Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow38.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrImpOrgSQL,
            this.xrImpBestSQL});
            resources.ApplyResources(this.xrTableRow38, "xrTableRow38");
            this.xrTableRow38.Name = "xrTableRow38";
            this.xrTableRow38.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrImpOrgSQL
            // 
            resources.ApplyResources(this.xrImpOrgSQL, "xrImpOrgSQL");
            this.xrImpOrgSQL.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Top | global::DevExpress.XtraPrinting.BorderSide.Right;
            this.xrImpOrgSQL.Name = "xrImpOrgSQL";
            this.xrImpOrgSQL.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrImpOrgSQL.StylePriority.UseFont = false;
            // 
            // xrImpBestSQL
            // 
            resources.ApplyResources(this.xrImpBestSQL, "xrImpBestSQL");
            this.xrImpBestSQL.Borders = global::DevExpress.XtraPrinting.BorderSide.Top | global::DevExpress.XtraPrinting.BorderSide.Right;
            this.xrImpBestSQL.Name = "xrImpBestSQL";
            this.xrImpBestSQL.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrImpBestSQL.StylePriority.UseFont = false;
            // 
            // xrTable10
            // 
            resources.ApplyResources(this.xrTable10, "xrTable10");
            this.xrTable10.Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable10.Name = "xrTable10";
            this.xrTable10.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable10.Rows.AddRange(new global::DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow35,
            this.xrTableRow36,
            this.xrTableRow37});
            // 
            // xrTableRow35
            // 
            this.xrTableRow35.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrImpElapTime,
            this.xrImpElapOrgSQLValue,
            this.xrImpElapBestSQLValue});
            resources.ApplyResources(this.xrTableRow35, "xrTableRow35");
            this.xrTableRow35.Name = "xrTableRow35";
            this.xrTableRow35.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrImpElapTime
            // 
            resources.ApplyResources(this.xrImpElapTime, "xrImpElapTime");
            this.xrImpElapTime.Name = "xrImpElapTime";
            this.xrImpElapTime.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrImpElapTime.StylePriority.UseFont = false;
            // 
            // xrImpElapOrgSQLValue
            // 
            resources.ApplyResources(this.xrImpElapOrgSQLValue, "xrImpElapOrgSQLValue");
            this.xrImpElapOrgSQLValue.Name = "xrImpElapOrgSQLValue";
            this.xrImpElapOrgSQLValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrImpElapOrgSQLValue.StylePriority.UseFont = false;
            // 
            // xrImpElapBestSQLValue
            // 
            resources.ApplyResources(this.xrImpElapBestSQLValue, "xrImpElapBestSQLValue");
            this.xrImpElapBestSQLValue.Name = "xrImpElapBestSQLValue";
            this.xrImpElapBestSQLValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrImpElapBestSQLValue.StylePriority.UseFont = false;
            // 
            // xrTableRow36
            // 
            this.xrTableRow36.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrImpRepTime,
            this.xrImpRepOrgSQLValue,
            this.xrImpRepTimeBestSQLValue});
            resources.ApplyResources(this.xrTableRow36, "xrTableRow36");
            this.xrTableRow36.Name = "xrTableRow36";
            this.xrTableRow36.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrImpRepTime
            // 
            resources.ApplyResources(this.xrImpRepTime, "xrImpRepTime");
            this.xrImpRepTime.Name = "xrImpRepTime";
            this.xrImpRepTime.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrImpRepTime.StylePriority.UseFont = false;
            // 
            // xrImpRepOrgSQLValue
            // 
            resources.ApplyResources(this.xrImpRepOrgSQLValue, "xrImpRepOrgSQLValue");
            this.xrImpRepOrgSQLValue.Name = "xrImpRepOrgSQLValue";
            this.xrImpRepOrgSQLValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrImpRepOrgSQLValue.StylePriority.UseFont = false;
            // 
            // xrImpRepTimeBestSQLValue
            // 
            resources.ApplyResources(this.xrImpRepTimeBestSQLValue, "xrImpRepTimeBestSQLValue");
            this.xrImpRepTimeBestSQLValue.Name = "xrImpRepTimeBestSQLValue";
            this.xrImpRepTimeBestSQLValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrImpRepTimeBestSQLValue.StylePriority.UseFont = false;
            // 
            // xrTableRow37
            // 
            this.xrTableRow37.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrImpCost,
            this.xrImpCostOrgSQLValue,
            this.xrImpCostBestSQLValue});
            resources.ApplyResources(this.xrTableRow37, "xrTableRow37");
            this.xrTableRow37.Name = "xrTableRow37";
            this.xrTableRow37.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrImpCost
            // 
            resources.ApplyResources(this.xrImpCost, "xrImpCost");
            this.xrImpCost.Name = "xrImpCost";
            this.xrImpCost.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrImpCost.StylePriority.UseFont = false;
            // 
            // xrImpCostOrgSQLValue
            // 
            resources.ApplyResources(this.xrImpCostOrgSQLValue, "xrImpCostOrgSQLValue");
            this.xrImpCostOrgSQLValue.Name = "xrImpCostOrgSQLValue";
            this.xrImpCostOrgSQLValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrImpCostOrgSQLValue.StylePriority.UseFont = false;
            // 
            // xrImpCostBestSQLValue
            // 
            resources.ApplyResources(this.xrImpCostBestSQLValue, "xrImpCostBestSQLValue");
            this.xrImpCostBestSQLValue.Name = "xrImpCostBestSQLValue";
            this.xrImpCostBestSQLValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrImpCostBestSQLValue.StylePriority.UseFont = false;
            // 
            // lblImprovementOverall
            // 
            resources.ApplyResources(this.lblImprovementOverall, "lblImprovementOverall");
            this.lblImprovementOverall.Name = "lblImprovementOverall";
            this.lblImprovementOverall.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImprovementOverall.StylePriority.UseBackColor = false;
            // 
            // chtImprovement
            // 
            this.chtImprovement.AppearanceNameSerializable = "Northern Lights";
            resources.ApplyResources(this.chtImprovement, "chtImprovement");
            this.chtImprovement.Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            xyDiagram3.AxisX.Title.Text = resources.GetString("resource.Text");
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.DateTimeScaleOptions.AutoGrid = false;
            xyDiagram3.AxisY.DateTimeScaleOptions.GridSpacing = 10D;
            xyDiagram3.AxisY.Interlaced = true;
            xyDiagram3.AxisY.Label.TextPattern = "{V:N0}%";
            xyDiagram3.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram3.AxisY.NumericScaleOptions.GridSpacing = 10D;
            xyDiagram3.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram3.AxisY.Tickmarks.Visible = false;
            xyDiagram3.AxisY.Title.Text = resources.GetString("resource.Text1");
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.VisualRange.Auto = false;
            xyDiagram3.AxisY.VisualRange.AutoSideMargins = false;
            xyDiagram3.AxisY.VisualRange.MaxValueSerializable = "100";
            xyDiagram3.AxisY.VisualRange.MinValueSerializable = "0";
            xyDiagram3.AxisY.VisualRange.SideMarginsValue = 0D;
            xyDiagram3.AxisY.WholeRange.Auto = false;
            xyDiagram3.AxisY.WholeRange.MaxValueSerializable = "100";
            xyDiagram3.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram3.DefaultPane.BackColor = global::System.Drawing.Color.White;
            xyDiagram3.DefaultPane.EnableAxisXScrolling = global::DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.DefaultPane.EnableAxisXZooming = global::DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.DefaultPane.EnableAxisYScrolling = global::DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.DefaultPane.EnableAxisYZooming = global::DevExpress.Utils.DefaultBoolean.False;
            this.chtImprovement.Diagram = xyDiagram3;
            this.chtImprovement.Legend.Name = "Default Legend";
            this.chtImprovement.Name = "chtImprovement";
            this.chtImprovement.OriginalColor = null;
            this.chtImprovement.PaletteName = "Palette 2";
            this.chtImprovement.PaletteRepository.Add("Palette 1", new global::DevExpress.XtraCharts.Palette("Palette 1", global::DevExpress.XtraCharts.PaletteScaleMode.Repeat, new global::DevExpress.XtraCharts.PaletteEntry[] {
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(255)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(255)))), ((int)(((byte)(0))))))}));
            this.chtImprovement.PaletteRepository.Add("Palette 2", new global::DevExpress.XtraCharts.Palette("Palette 2", global::DevExpress.XtraCharts.PaletteScaleMode.Repeat, new global::DevExpress.XtraCharts.PaletteEntry[] {
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(255)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164))))))}));
            sideBySideBarSeriesLabel1.Border.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            sideBySideBarSeriesLabel1.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            sideBySideBarSeriesLabel1.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            sideBySideBarSeriesLabel1.TextPattern = "{V:F2}%";
            series1.Label = sideBySideBarSeriesLabel1;
            resources.ApplyResources(series1, "series1");
            series1.Points.AddRange(new global::DevExpress.XtraCharts.SeriesPoint[] {
            new global::DevExpress.XtraCharts.SeriesPoint(global::Quest.Tuning.Oracle.Queue.rcFrmQueueSummaryReport_TempForReport.ElapsedTime, new object[] {
                        ((object)(0D))}),
            new global::DevExpress.XtraCharts.SeriesPoint(global::Quest.Tuning.Oracle.Queue.rcFrmQueueSummaryReport_TempForReport.FirstRowElapsedTime, new object[] {
                        ((object)(0D))}),
            new global::DevExpress.XtraCharts.SeriesPoint(global::Quest.Tuning.Oracle.Queue.rcFrmQueueSummaryReport_TempForReport.Cost, new object[] {
                        ((object)(0D))})});
            sideBySideBarSeriesView1.BarWidth = 0.5D;
            sideBySideBarSeriesView1.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            sideBySideBarSeriesView1.FillStyle.FillMode = global::DevExpress.XtraCharts.FillMode.Solid;
            series1.View = sideBySideBarSeriesView1;
            sideBySideBarSeriesLabel2.Border.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            sideBySideBarSeriesLabel2.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            sideBySideBarSeriesLabel2.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            sideBySideBarSeriesLabel2.TextPattern = "{V:F2}%";
            series2.Label = sideBySideBarSeriesLabel2;
            resources.ApplyResources(series2, "series2");
            series2.Points.AddRange(new global::DevExpress.XtraCharts.SeriesPoint[] {
            new global::DevExpress.XtraCharts.SeriesPoint(global::Quest.Tuning.Oracle.Queue.rcFrmQueueSummaryReport_TempForReport.ElapsedTime, new object[] {
                        ((object)(0D))}),
            new global::DevExpress.XtraCharts.SeriesPoint(global::Quest.Tuning.Oracle.Queue.rcFrmQueueSummaryReport_TempForReport.FirstRowElapsedTime, new object[] {
                        ((object)(0D))}),
            new global::DevExpress.XtraCharts.SeriesPoint(global::Quest.Tuning.Oracle.Queue.rcFrmQueueSummaryReport_TempForReport.Cost, new object[] {
                        ((object)(0D))})});
            sideBySideBarSeriesView2.BarWidth = 0.5D;
            sideBySideBarSeriesView2.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            sideBySideBarSeriesView2.FillStyle.FillMode = global::DevExpress.XtraCharts.FillMode.Solid;
            series2.View = sideBySideBarSeriesView2;
            sideBySideBarSeriesLabel3.Border.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            sideBySideBarSeriesLabel3.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            sideBySideBarSeriesLabel3.TextPattern = "{V:F2}%";
            series3.Label = sideBySideBarSeriesLabel3;
            resources.ApplyResources(series3, "series3");
            series3.Points.AddRange(new global::DevExpress.XtraCharts.SeriesPoint[] {
            new global::DevExpress.XtraCharts.SeriesPoint(global::Quest.Tuning.Oracle.Queue.rcFrmQueueSummaryReport_TempForReport.ElapsedTime, new object[] {
                        ((object)(0D))}),
            new global::DevExpress.XtraCharts.SeriesPoint(global::Quest.Tuning.Oracle.Queue.rcFrmQueueSummaryReport_TempForReport.FirstRowElapsedTime, new object[] {
                        ((object)(0D))}),
            new global::DevExpress.XtraCharts.SeriesPoint(global::Quest.Tuning.Oracle.Queue.rcFrmQueueSummaryReport_TempForReport.Cost, new object[] {
                        ((object)(0D))})});
            this.chtImprovement.SeriesSerializable = new global::DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3};
            this.chtImprovement.SideBySideEqualBarWidth = false;
            this.chtImprovement.CustomDrawSeriesPoint += new global::DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtImprovement_CustomDrawSeriesPoint);
            // 
            // tblJobDetail
            // 
            resources.ApplyResources(this.tblJobDetail, "tblJobDetail");
            this.tblJobDetail.Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            this.tblJobDetail.Name = "tblJobDetail";
            this.tblJobDetail.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.tblJobDetail.Rows.AddRange(new global::DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrJobIndexTableRow,
            this.xrJobTypeTableRow,
            this.xrPathOwnerTableRow,
            this.xrNameofObjectTableRow,
            this.xrSummittedByTableRow,
            this.xrStatusTableRow,
            this.xrUserActionTableRow,
            this.xrTimesofImproveTableRow,
            this.xrConnectionTableRow,
            this.xrSetSchemaTableRow,
            this.xrExeConnectionTableRow,
            this.xrExeSchemaTableRow,
            this.xrDateModifiedTableRow,
            this.xrUserCommentsTableRow});
            this.tblJobDetail.StylePriority.UseFont = false;
            // 
            // xrJobIndexTableRow
            // 
            this.xrJobIndexTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrJobIndexRow,
            this.xrJobIndexValue});
            resources.ApplyResources(this.xrJobIndexTableRow, "xrJobIndexTableRow");
            this.xrJobIndexTableRow.Name = "xrJobIndexTableRow";
            this.xrJobIndexTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrJobIndexRow
            // 
            resources.ApplyResources(this.xrJobIndexRow, "xrJobIndexRow");
            this.xrJobIndexRow.Name = "xrJobIndexRow";
            this.xrJobIndexRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobIndexRow.StylePriority.UseFont = false;
            // 
            // xrJobIndexValue
            // 
            resources.ApplyResources(this.xrJobIndexValue, "xrJobIndexValue");
            this.xrJobIndexValue.Name = "xrJobIndexValue";
            this.xrJobIndexValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobIndexValue.StylePriority.UseFont = false;
            // 
            // xrJobTypeTableRow
            // 
            resources.ApplyResources(this.xrJobTypeTableRow, "xrJobTypeTableRow");
            this.xrJobTypeTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrJobTypeRow,
            this.xrJobTypeValue});
            this.xrJobTypeTableRow.Name = "xrJobTypeTableRow";
            this.xrJobTypeTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrJobTypeRow
            // 
            resources.ApplyResources(this.xrJobTypeRow, "xrJobTypeRow");
            this.xrJobTypeRow.Name = "xrJobTypeRow";
            this.xrJobTypeRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobTypeRow.StylePriority.UseFont = false;
            // 
            // xrJobTypeValue
            // 
            resources.ApplyResources(this.xrJobTypeValue, "xrJobTypeValue");
            this.xrJobTypeValue.Name = "xrJobTypeValue";
            this.xrJobTypeValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobTypeValue.StylePriority.UseFont = false;
            // 
            // xrPathOwnerTableRow
            // 
            this.xrPathOwnerTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrPathOwnerRow,
            this.xrPathOwnerValue});
            resources.ApplyResources(this.xrPathOwnerTableRow, "xrPathOwnerTableRow");
            this.xrPathOwnerTableRow.Name = "xrPathOwnerTableRow";
            this.xrPathOwnerTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrPathOwnerRow
            // 
            resources.ApplyResources(this.xrPathOwnerRow, "xrPathOwnerRow");
            this.xrPathOwnerRow.Name = "xrPathOwnerRow";
            this.xrPathOwnerRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwnerRow.StylePriority.UseFont = false;
            // 
            // xrPathOwnerValue
            // 
            resources.ApplyResources(this.xrPathOwnerValue, "xrPathOwnerValue");
            this.xrPathOwnerValue.Name = "xrPathOwnerValue";
            this.xrPathOwnerValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwnerValue.StylePriority.UseFont = false;
            // 
            // xrNameofObjectTableRow
            // 
            this.xrNameofObjectTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrNameofObjectRow,
            this.xrNameofObjectValue});
            resources.ApplyResources(this.xrNameofObjectTableRow, "xrNameofObjectTableRow");
            this.xrNameofObjectTableRow.Name = "xrNameofObjectTableRow";
            this.xrNameofObjectTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrNameofObjectRow
            // 
            resources.ApplyResources(this.xrNameofObjectRow, "xrNameofObjectRow");
            this.xrNameofObjectRow.Name = "xrNameofObjectRow";
            this.xrNameofObjectRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObjectRow.StylePriority.UseFont = false;
            // 
            // xrNameofObjectValue
            // 
            resources.ApplyResources(this.xrNameofObjectValue, "xrNameofObjectValue");
            this.xrNameofObjectValue.Multiline = true;
            this.xrNameofObjectValue.Name = "xrNameofObjectValue";
            this.xrNameofObjectValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObjectValue.StylePriority.UseFont = false;
            // 
            // xrSummittedByTableRow
            // 
            this.xrSummittedByTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSummittedByRow,
            this.xrSummittedByValue});
            resources.ApplyResources(this.xrSummittedByTableRow, "xrSummittedByTableRow");
            this.xrSummittedByTableRow.Name = "xrSummittedByTableRow";
            this.xrSummittedByTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSummittedByRow
            // 
            resources.ApplyResources(this.xrSummittedByRow, "xrSummittedByRow");
            this.xrSummittedByRow.Name = "xrSummittedByRow";
            this.xrSummittedByRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSummittedByRow.StylePriority.UseFont = false;
            // 
            // xrSummittedByValue
            // 
            resources.ApplyResources(this.xrSummittedByValue, "xrSummittedByValue");
            this.xrSummittedByValue.Name = "xrSummittedByValue";
            this.xrSummittedByValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSummittedByValue.StylePriority.UseFont = false;
            // 
            // xrStatusTableRow
            // 
            this.xrStatusTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrStatusRow,
            this.xrStatusValue});
            resources.ApplyResources(this.xrStatusTableRow, "xrStatusTableRow");
            this.xrStatusTableRow.Name = "xrStatusTableRow";
            this.xrStatusTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrStatusRow
            // 
            resources.ApplyResources(this.xrStatusRow, "xrStatusRow");
            this.xrStatusRow.Name = "xrStatusRow";
            this.xrStatusRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStatusRow.StylePriority.UseFont = false;
            // 
            // xrStatusValue
            // 
            resources.ApplyResources(this.xrStatusValue, "xrStatusValue");
            this.xrStatusValue.Name = "xrStatusValue";
            this.xrStatusValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStatusValue.StylePriority.UseFont = false;
            // 
            // xrUserActionTableRow
            // 
            this.xrUserActionTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrUserActionRow,
            this.xrUserActionValue});
            resources.ApplyResources(this.xrUserActionTableRow, "xrUserActionTableRow");
            this.xrUserActionTableRow.Name = "xrUserActionTableRow";
            this.xrUserActionTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrUserActionRow
            // 
            resources.ApplyResources(this.xrUserActionRow, "xrUserActionRow");
            this.xrUserActionRow.Name = "xrUserActionRow";
            this.xrUserActionRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrUserActionRow.StylePriority.UseFont = false;
            // 
            // xrUserActionValue
            // 
            resources.ApplyResources(this.xrUserActionValue, "xrUserActionValue");
            this.xrUserActionValue.Name = "xrUserActionValue";
            this.xrUserActionValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrUserActionValue.StylePriority.UseFont = false;
            // 
            // xrTimesofImproveTableRow
            // 
            this.xrTimesofImproveTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTimesofImproveRow,
            this.xrTimesofImproveValue});
            resources.ApplyResources(this.xrTimesofImproveTableRow, "xrTimesofImproveTableRow");
            this.xrTimesofImproveTableRow.Name = "xrTimesofImproveTableRow";
            this.xrTimesofImproveTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrTimesofImproveRow
            // 
            resources.ApplyResources(this.xrTimesofImproveRow, "xrTimesofImproveRow");
            this.xrTimesofImproveRow.Name = "xrTimesofImproveRow";
            this.xrTimesofImproveRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImproveRow.StylePriority.UseFont = false;
            // 
            // xrTimesofImproveValue
            // 
            resources.ApplyResources(this.xrTimesofImproveValue, "xrTimesofImproveValue");
            this.xrTimesofImproveValue.Name = "xrTimesofImproveValue";
            this.xrTimesofImproveValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImproveValue.StylePriority.UseFont = false;
            // 
            // xrConnectionTableRow
            // 
            this.xrConnectionTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrConnectionRow,
            this.xrConnectionValue});
            resources.ApplyResources(this.xrConnectionTableRow, "xrConnectionTableRow");
            this.xrConnectionTableRow.Name = "xrConnectionTableRow";
            this.xrConnectionTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrConnectionRow
            // 
            resources.ApplyResources(this.xrConnectionRow, "xrConnectionRow");
            this.xrConnectionRow.Name = "xrConnectionRow";
            this.xrConnectionRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrConnectionRow.StylePriority.UseFont = false;
            // 
            // xrConnectionValue
            // 
            resources.ApplyResources(this.xrConnectionValue, "xrConnectionValue");
            this.xrConnectionValue.Name = "xrConnectionValue";
            this.xrConnectionValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrConnectionValue.StylePriority.UseFont = false;
            // 
            // xrSetSchemaTableRow
            // 
            this.xrSetSchemaTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSetSchemaRow,
            this.xrSetSchemaValue});
            resources.ApplyResources(this.xrSetSchemaTableRow, "xrSetSchemaTableRow");
            this.xrSetSchemaTableRow.Name = "xrSetSchemaTableRow";
            this.xrSetSchemaTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSetSchemaRow
            // 
            resources.ApplyResources(this.xrSetSchemaRow, "xrSetSchemaRow");
            this.xrSetSchemaRow.Name = "xrSetSchemaRow";
            this.xrSetSchemaRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSetSchemaRow.StylePriority.UseFont = false;
            // 
            // xrSetSchemaValue
            // 
            resources.ApplyResources(this.xrSetSchemaValue, "xrSetSchemaValue");
            this.xrSetSchemaValue.Name = "xrSetSchemaValue";
            this.xrSetSchemaValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSetSchemaValue.StylePriority.UseFont = false;
            // 
            // xrExeConnectionTableRow
            // 
            this.xrExeConnectionTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrExeConnectionRow,
            this.xrExeConnectionValue});
            resources.ApplyResources(this.xrExeConnectionTableRow, "xrExeConnectionTableRow");
            this.xrExeConnectionTableRow.Name = "xrExeConnectionTableRow";
            this.xrExeConnectionTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrExeConnectionRow
            // 
            resources.ApplyResources(this.xrExeConnectionRow, "xrExeConnectionRow");
            this.xrExeConnectionRow.Name = "xrExeConnectionRow";
            this.xrExeConnectionRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrExeConnectionRow.StylePriority.UseFont = false;
            // 
            // xrExeConnectionValue
            // 
            resources.ApplyResources(this.xrExeConnectionValue, "xrExeConnectionValue");
            this.xrExeConnectionValue.Name = "xrExeConnectionValue";
            this.xrExeConnectionValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrExeConnectionValue.StylePriority.UseFont = false;
            // 
            // xrExeSchemaTableRow
            // 
            this.xrExeSchemaTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrExeSchemaRow,
            this.xrExeSchemaValue});
            resources.ApplyResources(this.xrExeSchemaTableRow, "xrExeSchemaTableRow");
            this.xrExeSchemaTableRow.Name = "xrExeSchemaTableRow";
            this.xrExeSchemaTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrExeSchemaRow
            // 
            resources.ApplyResources(this.xrExeSchemaRow, "xrExeSchemaRow");
            this.xrExeSchemaRow.Name = "xrExeSchemaRow";
            this.xrExeSchemaRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrExeSchemaRow.StylePriority.UseFont = false;
            // 
            // xrExeSchemaValue
            // 
            resources.ApplyResources(this.xrExeSchemaValue, "xrExeSchemaValue");
            this.xrExeSchemaValue.Name = "xrExeSchemaValue";
            this.xrExeSchemaValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrExeSchemaValue.StylePriority.UseFont = false;
            // 
            // xrDateModifiedTableRow
            // 
            this.xrDateModifiedTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrDateModifiedRow,
            this.xrDateModifiedValue});
            resources.ApplyResources(this.xrDateModifiedTableRow, "xrDateModifiedTableRow");
            this.xrDateModifiedTableRow.Name = "xrDateModifiedTableRow";
            this.xrDateModifiedTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrDateModifiedRow
            // 
            resources.ApplyResources(this.xrDateModifiedRow, "xrDateModifiedRow");
            this.xrDateModifiedRow.Name = "xrDateModifiedRow";
            this.xrDateModifiedRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrDateModifiedRow.StylePriority.UseFont = false;
            // 
            // xrDateModifiedValue
            // 
            resources.ApplyResources(this.xrDateModifiedValue, "xrDateModifiedValue");
            this.xrDateModifiedValue.Name = "xrDateModifiedValue";
            this.xrDateModifiedValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrDateModifiedValue.StylePriority.UseFont = false;
            // 
            // xrUserCommentsTableRow
            // 
            this.xrUserCommentsTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrUserCommentsRow,
            this.xrUserCommentsValue});
            resources.ApplyResources(this.xrUserCommentsTableRow, "xrUserCommentsTableRow");
            this.xrUserCommentsTableRow.Name = "xrUserCommentsTableRow";
            this.xrUserCommentsTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrUserCommentsRow
            // 
            resources.ApplyResources(this.xrUserCommentsRow, "xrUserCommentsRow");
            this.xrUserCommentsRow.Name = "xrUserCommentsRow";
            this.xrUserCommentsRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrUserCommentsRow.StylePriority.UseFont = false;
            // 
            // xrUserCommentsValue
            // 
            resources.ApplyResources(this.xrUserCommentsValue, "xrUserCommentsValue");
            this.xrUserCommentsValue.Multiline = true;
            this.xrUserCommentsValue.Name = "xrUserCommentsValue";
            this.xrUserCommentsValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrUserCommentsValue.StylePriority.UseFont = false;
            // 
            // lblJobDetail
            // 
            resources.ApplyResources(this.lblJobDetail, "lblJobDetail");
            this.lblJobDetail.Name = "lblJobDetail";
            this.lblJobDetail.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblJobDetail.StylePriority.UseBackColor = false;
            // 
            // xrTableTop10
            // 
            resources.ApplyResources(this.xrTableTop10, "xrTableTop10");
            this.xrTableTop10.Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableTop10.Name = "xrTableTop10";
            this.xrTableTop10.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableTop10.Rows.AddRange(new global::DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrJobTableTitle,
            this.xrJobTableRow1,
            this.xrJobTableRow2,
            this.xrJobTableRow3,
            this.xrJobTableRow4,
            this.xrJobTableRow5,
            this.xrJobTableRow6,
            this.xrJobTableRow7,
            this.xrJobTableRow8,
            this.xrJobTableRow9,
            this.xrJobTableRow10});
            // 
            // xrJobTableTitle
            // 
            this.xrJobTableTitle.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSortOrderTitle,
            this.xrJobTypeTitle,
            this.xrPathOwnerTitle,
            this.xrNameofObjectTitle,
            this.xrTimesofImproveTitle});
            resources.ApplyResources(this.xrJobTableTitle, "xrJobTableTitle");
            this.xrJobTableTitle.Name = "xrJobTableTitle";
            this.xrJobTableTitle.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSortOrderTitle
            // 
            resources.ApplyResources(this.xrSortOrderTitle, "xrSortOrderTitle");
            this.xrSortOrderTitle.Name = "xrSortOrderTitle";
            this.xrSortOrderTitle.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSortOrderTitle.StylePriority.UseFont = false;
            // 
            // xrJobTypeTitle
            // 
            resources.ApplyResources(this.xrJobTypeTitle, "xrJobTypeTitle");
            this.xrJobTypeTitle.Name = "xrJobTypeTitle";
            this.xrJobTypeTitle.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobTypeTitle.StylePriority.UseFont = false;
            // 
            // xrPathOwnerTitle
            // 
            resources.ApplyResources(this.xrPathOwnerTitle, "xrPathOwnerTitle");
            this.xrPathOwnerTitle.Name = "xrPathOwnerTitle";
            this.xrPathOwnerTitle.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwnerTitle.StylePriority.UseFont = false;
            // 
            // xrNameofObjectTitle
            // 
            resources.ApplyResources(this.xrNameofObjectTitle, "xrNameofObjectTitle");
            this.xrNameofObjectTitle.Name = "xrNameofObjectTitle";
            this.xrNameofObjectTitle.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObjectTitle.StylePriority.UseFont = false;
            // 
            // xrTimesofImproveTitle
            // 
            resources.ApplyResources(this.xrTimesofImproveTitle, "xrTimesofImproveTitle");
            this.xrTimesofImproveTitle.Name = "xrTimesofImproveTitle";
            this.xrTimesofImproveTitle.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImproveTitle.StylePriority.UseFont = false;
            // 
            // xrJobTableRow1
            // 
            this.xrJobTableRow1.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSortOrder1,
            this.xrJobType1,
            this.xrPathOwner1,
            this.xrNameofObject1,
            this.xrTimesofImprove1});
            resources.ApplyResources(this.xrJobTableRow1, "xrJobTableRow1");
            this.xrJobTableRow1.Name = "xrJobTableRow1";
            this.xrJobTableRow1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSortOrder1
            // 
            resources.ApplyResources(this.xrSortOrder1, "xrSortOrder1");
            this.xrSortOrder1.Name = "xrSortOrder1";
            this.xrSortOrder1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSortOrder1.StylePriority.UseFont = false;
            // 
            // xrJobType1
            // 
            resources.ApplyResources(this.xrJobType1, "xrJobType1");
            this.xrJobType1.Name = "xrJobType1";
            this.xrJobType1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobType1.StylePriority.UseFont = false;
            // 
            // xrPathOwner1
            // 
            resources.ApplyResources(this.xrPathOwner1, "xrPathOwner1");
            this.xrPathOwner1.Name = "xrPathOwner1";
            this.xrPathOwner1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwner1.StylePriority.UseFont = false;
            // 
            // xrNameofObject1
            // 
            resources.ApplyResources(this.xrNameofObject1, "xrNameofObject1");
            this.xrNameofObject1.Multiline = true;
            this.xrNameofObject1.Name = "xrNameofObject1";
            this.xrNameofObject1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObject1.StylePriority.UseFont = false;
            // 
            // xrTimesofImprove1
            // 
            resources.ApplyResources(this.xrTimesofImprove1, "xrTimesofImprove1");
            this.xrTimesofImprove1.Name = "xrTimesofImprove1";
            this.xrTimesofImprove1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImprove1.StylePriority.UseFont = false;
            // 
            // xrJobTableRow2
            // 
            this.xrJobTableRow2.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSortOrder2,
            this.xrJobType2,
            this.xrPathOwner2,
            this.xrNameofObject2,
            this.xrTimesofImprove2});
            resources.ApplyResources(this.xrJobTableRow2, "xrJobTableRow2");
            this.xrJobTableRow2.Name = "xrJobTableRow2";
            this.xrJobTableRow2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSortOrder2
            // 
            resources.ApplyResources(this.xrSortOrder2, "xrSortOrder2");
            this.xrSortOrder2.Name = "xrSortOrder2";
            this.xrSortOrder2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSortOrder2.StylePriority.UseFont = false;
            // 
            // xrJobType2
            // 
            resources.ApplyResources(this.xrJobType2, "xrJobType2");
            this.xrJobType2.Name = "xrJobType2";
            this.xrJobType2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobType2.StylePriority.UseFont = false;
            // 
            // xrPathOwner2
            // 
            resources.ApplyResources(this.xrPathOwner2, "xrPathOwner2");
            this.xrPathOwner2.Name = "xrPathOwner2";
            this.xrPathOwner2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwner2.StylePriority.UseFont = false;
            // 
            // xrNameofObject2
            // 
            resources.ApplyResources(this.xrNameofObject2, "xrNameofObject2");
            this.xrNameofObject2.Multiline = true;
            this.xrNameofObject2.Name = "xrNameofObject2";
            this.xrNameofObject2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObject2.StylePriority.UseFont = false;
            // 
            // xrTimesofImprove2
            // 
            resources.ApplyResources(this.xrTimesofImprove2, "xrTimesofImprove2");
            this.xrTimesofImprove2.Name = "xrTimesofImprove2";
            this.xrTimesofImprove2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImprove2.StylePriority.UseFont = false;
            // 
            // xrJobTableRow3
            // 
            this.xrJobTableRow3.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSortOrder3,
            this.xrJobType3,
            this.xrPathOwner3,
            this.xrNameofObject3,
            this.xrTimesofImprove3});
            resources.ApplyResources(this.xrJobTableRow3, "xrJobTableRow3");
            this.xrJobTableRow3.Name = "xrJobTableRow3";
            this.xrJobTableRow3.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSortOrder3
            // 
            resources.ApplyResources(this.xrSortOrder3, "xrSortOrder3");
            this.xrSortOrder3.Name = "xrSortOrder3";
            this.xrSortOrder3.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSortOrder3.StylePriority.UseFont = false;
            // 
            // xrJobType3
            // 
            resources.ApplyResources(this.xrJobType3, "xrJobType3");
            this.xrJobType3.Name = "xrJobType3";
            this.xrJobType3.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobType3.StylePriority.UseFont = false;
            // 
            // xrPathOwner3
            // 
            resources.ApplyResources(this.xrPathOwner3, "xrPathOwner3");
            this.xrPathOwner3.Name = "xrPathOwner3";
            this.xrPathOwner3.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwner3.StylePriority.UseFont = false;
            // 
            // xrNameofObject3
            // 
            resources.ApplyResources(this.xrNameofObject3, "xrNameofObject3");
            this.xrNameofObject3.Multiline = true;
            this.xrNameofObject3.Name = "xrNameofObject3";
            this.xrNameofObject3.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObject3.StylePriority.UseFont = false;
            // 
            // xrTimesofImprove3
            // 
            resources.ApplyResources(this.xrTimesofImprove3, "xrTimesofImprove3");
            this.xrTimesofImprove3.Name = "xrTimesofImprove3";
            this.xrTimesofImprove3.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImprove3.StylePriority.UseFont = false;
            // 
            // xrJobTableRow4
            // 
            this.xrJobTableRow4.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSortOrder4,
            this.xrJobType4,
            this.xrPathOwner4,
            this.xrNameofObject4,
            this.xrTimesofImprove4});
            resources.ApplyResources(this.xrJobTableRow4, "xrJobTableRow4");
            this.xrJobTableRow4.Name = "xrJobTableRow4";
            this.xrJobTableRow4.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSortOrder4
            // 
            resources.ApplyResources(this.xrSortOrder4, "xrSortOrder4");
            this.xrSortOrder4.Name = "xrSortOrder4";
            this.xrSortOrder4.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSortOrder4.StylePriority.UseFont = false;
            // 
            // xrJobType4
            // 
            resources.ApplyResources(this.xrJobType4, "xrJobType4");
            this.xrJobType4.Name = "xrJobType4";
            this.xrJobType4.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobType4.StylePriority.UseFont = false;
            // 
            // xrPathOwner4
            // 
            resources.ApplyResources(this.xrPathOwner4, "xrPathOwner4");
            this.xrPathOwner4.Name = "xrPathOwner4";
            this.xrPathOwner4.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwner4.StylePriority.UseFont = false;
            // 
            // xrNameofObject4
            // 
            resources.ApplyResources(this.xrNameofObject4, "xrNameofObject4");
            this.xrNameofObject4.Multiline = true;
            this.xrNameofObject4.Name = "xrNameofObject4";
            this.xrNameofObject4.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObject4.StylePriority.UseFont = false;
            // 
            // xrTimesofImprove4
            // 
            resources.ApplyResources(this.xrTimesofImprove4, "xrTimesofImprove4");
            this.xrTimesofImprove4.Name = "xrTimesofImprove4";
            this.xrTimesofImprove4.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImprove4.StylePriority.UseFont = false;
            // 
            // xrJobTableRow5
            // 
            this.xrJobTableRow5.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSortOrder5,
            this.xrJobType5,
            this.xrPathOwner5,
            this.xrNameofObject5,
            this.xrTimesofImprove5});
            resources.ApplyResources(this.xrJobTableRow5, "xrJobTableRow5");
            this.xrJobTableRow5.Name = "xrJobTableRow5";
            this.xrJobTableRow5.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSortOrder5
            // 
            resources.ApplyResources(this.xrSortOrder5, "xrSortOrder5");
            this.xrSortOrder5.Name = "xrSortOrder5";
            this.xrSortOrder5.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSortOrder5.StylePriority.UseFont = false;
            // 
            // xrJobType5
            // 
            resources.ApplyResources(this.xrJobType5, "xrJobType5");
            this.xrJobType5.Name = "xrJobType5";
            this.xrJobType5.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobType5.StylePriority.UseFont = false;
            // 
            // xrPathOwner5
            // 
            resources.ApplyResources(this.xrPathOwner5, "xrPathOwner5");
            this.xrPathOwner5.Name = "xrPathOwner5";
            this.xrPathOwner5.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwner5.StylePriority.UseFont = false;
            // 
            // xrNameofObject5
            // 
            resources.ApplyResources(this.xrNameofObject5, "xrNameofObject5");
            this.xrNameofObject5.Multiline = true;
            this.xrNameofObject5.Name = "xrNameofObject5";
            this.xrNameofObject5.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObject5.StylePriority.UseFont = false;
            // 
            // xrTimesofImprove5
            // 
            resources.ApplyResources(this.xrTimesofImprove5, "xrTimesofImprove5");
            this.xrTimesofImprove5.Name = "xrTimesofImprove5";
            this.xrTimesofImprove5.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImprove5.StylePriority.UseFont = false;
            // 
            // xrJobTableRow6
            // 
            this.xrJobTableRow6.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSortOrder6,
            this.xrJobType6,
            this.xrPathOwner6,
            this.xrNameofObject6,
            this.xrTimesofImprove6});
            resources.ApplyResources(this.xrJobTableRow6, "xrJobTableRow6");
            this.xrJobTableRow6.Name = "xrJobTableRow6";
            this.xrJobTableRow6.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSortOrder6
            // 
            resources.ApplyResources(this.xrSortOrder6, "xrSortOrder6");
            this.xrSortOrder6.Name = "xrSortOrder6";
            this.xrSortOrder6.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSortOrder6.StylePriority.UseFont = false;
            // 
            // xrJobType6
            // 
            resources.ApplyResources(this.xrJobType6, "xrJobType6");
            this.xrJobType6.Name = "xrJobType6";
            this.xrJobType6.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobType6.StylePriority.UseFont = false;
            // 
            // xrPathOwner6
            // 
            resources.ApplyResources(this.xrPathOwner6, "xrPathOwner6");
            this.xrPathOwner6.Name = "xrPathOwner6";
            this.xrPathOwner6.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwner6.StylePriority.UseFont = false;
            // 
            // xrNameofObject6
            // 
            resources.ApplyResources(this.xrNameofObject6, "xrNameofObject6");
            this.xrNameofObject6.Multiline = true;
            this.xrNameofObject6.Name = "xrNameofObject6";
            this.xrNameofObject6.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObject6.StylePriority.UseFont = false;
            // 
            // xrTimesofImprove6
            // 
            resources.ApplyResources(this.xrTimesofImprove6, "xrTimesofImprove6");
            this.xrTimesofImprove6.Name = "xrTimesofImprove6";
            this.xrTimesofImprove6.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImprove6.StylePriority.UseFont = false;
            // 
            // xrJobTableRow7
            // 
            this.xrJobTableRow7.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSortOrder7,
            this.xrJobType7,
            this.xrPathOwner7,
            this.xrNameofObject7,
            this.xrTimesofImprove7});
            resources.ApplyResources(this.xrJobTableRow7, "xrJobTableRow7");
            this.xrJobTableRow7.Name = "xrJobTableRow7";
            this.xrJobTableRow7.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSortOrder7
            // 
            resources.ApplyResources(this.xrSortOrder7, "xrSortOrder7");
            this.xrSortOrder7.Name = "xrSortOrder7";
            this.xrSortOrder7.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSortOrder7.StylePriority.UseFont = false;
            // 
            // xrJobType7
            // 
            resources.ApplyResources(this.xrJobType7, "xrJobType7");
            this.xrJobType7.Name = "xrJobType7";
            this.xrJobType7.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobType7.StylePriority.UseFont = false;
            // 
            // xrPathOwner7
            // 
            resources.ApplyResources(this.xrPathOwner7, "xrPathOwner7");
            this.xrPathOwner7.Name = "xrPathOwner7";
            this.xrPathOwner7.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwner7.StylePriority.UseFont = false;
            // 
            // xrNameofObject7
            // 
            resources.ApplyResources(this.xrNameofObject7, "xrNameofObject7");
            this.xrNameofObject7.Multiline = true;
            this.xrNameofObject7.Name = "xrNameofObject7";
            this.xrNameofObject7.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObject7.StylePriority.UseFont = false;
            // 
            // xrTimesofImprove7
            // 
            resources.ApplyResources(this.xrTimesofImprove7, "xrTimesofImprove7");
            this.xrTimesofImprove7.Name = "xrTimesofImprove7";
            this.xrTimesofImprove7.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImprove7.StylePriority.UseFont = false;
            // 
            // xrJobTableRow8
            // 
            this.xrJobTableRow8.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSortOrder8,
            this.xrJobType8,
            this.xrPathOwner8,
            this.xrNameofObject8,
            this.xrTimesofImprove8});
            resources.ApplyResources(this.xrJobTableRow8, "xrJobTableRow8");
            this.xrJobTableRow8.Name = "xrJobTableRow8";
            this.xrJobTableRow8.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSortOrder8
            // 
            resources.ApplyResources(this.xrSortOrder8, "xrSortOrder8");
            this.xrSortOrder8.Name = "xrSortOrder8";
            this.xrSortOrder8.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSortOrder8.StylePriority.UseFont = false;
            // 
            // xrJobType8
            // 
            resources.ApplyResources(this.xrJobType8, "xrJobType8");
            this.xrJobType8.Name = "xrJobType8";
            this.xrJobType8.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobType8.StylePriority.UseFont = false;
            // 
            // xrPathOwner8
            // 
            resources.ApplyResources(this.xrPathOwner8, "xrPathOwner8");
            this.xrPathOwner8.Name = "xrPathOwner8";
            this.xrPathOwner8.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwner8.StylePriority.UseFont = false;
            // 
            // xrNameofObject8
            // 
            resources.ApplyResources(this.xrNameofObject8, "xrNameofObject8");
            this.xrNameofObject8.Multiline = true;
            this.xrNameofObject8.Name = "xrNameofObject8";
            this.xrNameofObject8.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObject8.StylePriority.UseFont = false;
            // 
            // xrTimesofImprove8
            // 
            resources.ApplyResources(this.xrTimesofImprove8, "xrTimesofImprove8");
            this.xrTimesofImprove8.Name = "xrTimesofImprove8";
            this.xrTimesofImprove8.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImprove8.StylePriority.UseFont = false;
            // 
            // xrJobTableRow9
            // 
            this.xrJobTableRow9.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSortOrder9,
            this.xrJobType9,
            this.xrPathOwner9,
            this.xrNameofObject9,
            this.xrTimesofImprove9});
            resources.ApplyResources(this.xrJobTableRow9, "xrJobTableRow9");
            this.xrJobTableRow9.Name = "xrJobTableRow9";
            this.xrJobTableRow9.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSortOrder9
            // 
            resources.ApplyResources(this.xrSortOrder9, "xrSortOrder9");
            this.xrSortOrder9.Name = "xrSortOrder9";
            this.xrSortOrder9.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSortOrder9.StylePriority.UseFont = false;
            // 
            // xrJobType9
            // 
            resources.ApplyResources(this.xrJobType9, "xrJobType9");
            this.xrJobType9.Name = "xrJobType9";
            this.xrJobType9.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobType9.StylePriority.UseFont = false;
            // 
            // xrPathOwner9
            // 
            resources.ApplyResources(this.xrPathOwner9, "xrPathOwner9");
            this.xrPathOwner9.Name = "xrPathOwner9";
            this.xrPathOwner9.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwner9.StylePriority.UseFont = false;
            // 
            // xrNameofObject9
            // 
            resources.ApplyResources(this.xrNameofObject9, "xrNameofObject9");
            this.xrNameofObject9.Multiline = true;
            this.xrNameofObject9.Name = "xrNameofObject9";
            this.xrNameofObject9.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObject9.StylePriority.UseFont = false;
            // 
            // xrTimesofImprove9
            // 
            resources.ApplyResources(this.xrTimesofImprove9, "xrTimesofImprove9");
            this.xrTimesofImprove9.Name = "xrTimesofImprove9";
            this.xrTimesofImprove9.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImprove9.StylePriority.UseFont = false;
            // 
            // xrJobTableRow10
            // 
            this.xrJobTableRow10.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSortOrder10,
            this.xrJobType10,
            this.xrPathOwner10,
            this.xrNameofObject10,
            this.xrTimesofImprove10});
            resources.ApplyResources(this.xrJobTableRow10, "xrJobTableRow10");
            this.xrJobTableRow10.Name = "xrJobTableRow10";
            this.xrJobTableRow10.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSortOrder10
            // 
            resources.ApplyResources(this.xrSortOrder10, "xrSortOrder10");
            this.xrSortOrder10.Name = "xrSortOrder10";
            this.xrSortOrder10.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSortOrder10.StylePriority.UseFont = false;
            // 
            // xrJobType10
            // 
            resources.ApplyResources(this.xrJobType10, "xrJobType10");
            this.xrJobType10.Name = "xrJobType10";
            this.xrJobType10.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobType10.StylePriority.UseFont = false;
            // 
            // xrPathOwner10
            // 
            resources.ApplyResources(this.xrPathOwner10, "xrPathOwner10");
            this.xrPathOwner10.Name = "xrPathOwner10";
            this.xrPathOwner10.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPathOwner10.StylePriority.UseFont = false;
            // 
            // xrNameofObject10
            // 
            resources.ApplyResources(this.xrNameofObject10, "xrNameofObject10");
            this.xrNameofObject10.Multiline = true;
            this.xrNameofObject10.Name = "xrNameofObject10";
            this.xrNameofObject10.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNameofObject10.StylePriority.UseFont = false;
            // 
            // xrTimesofImprove10
            // 
            resources.ApplyResources(this.xrTimesofImprove10, "xrTimesofImprove10");
            this.xrTimesofImprove10.Name = "xrTimesofImprove10";
            this.xrTimesofImprove10.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTimesofImprove10.StylePriority.UseFont = false;
            // 
            // lblJobTop10
            // 
            resources.ApplyResources(this.lblJobTop10, "lblJobTop10");
            this.lblJobTop10.Name = "lblJobTop10";
            this.lblJobTop10.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblJobTop10.StylePriority.UseBackColor = false;
            // 
            // xrTable4
            // 
            resources.ApplyResources(this.xrTable4, "xrTable4");
            this.xrTable4.Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable4.BorderWidth = 1F;
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable4.Rows.AddRange(new global::DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow43,
            this.xrTableRow8,
            this.xrTableRow9,
            this.xrTableRow10,
            this.xrTableRow11,
            this.xrTableRow42});
            // 
            // xrTableRow43
            // 
            this.xrTableRow43.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSQLClass,
            this.xrNumofSQLs});
            resources.ApplyResources(this.xrTableRow43, "xrTableRow43");
            this.xrTableRow43.Name = "xrTableRow43";
            this.xrTableRow43.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSQLClass
            // 
            resources.ApplyResources(this.xrSQLClass, "xrSQLClass");
            this.xrSQLClass.Borders = global::DevExpress.XtraPrinting.BorderSide.Top | global::DevExpress.XtraPrinting.BorderSide.Bottom | global::DevExpress.XtraPrinting.BorderSide.Left;
            this.xrSQLClass.Name = "xrSQLClass";
            this.xrSQLClass.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLClass.StylePriority.UseFont = false;
            // 
            // xrNumofSQLs
            // 
            resources.ApplyResources(this.xrNumofSQLs, "xrNumofSQLs");
            this.xrNumofSQLs.Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            this.xrNumofSQLs.Name = "xrNumofSQLs";
            this.xrNumofSQLs.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNumofSQLs.StylePriority.UseFont = false;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSQLProblematic,
            this.xrSQLProblematicValue});
            resources.ApplyResources(this.xrTableRow8, "xrTableRow8");
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSQLProblematic
            // 
            resources.ApplyResources(this.xrSQLProblematic, "xrSQLProblematic");
            this.xrSQLProblematic.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrSQLProblematic.Name = "xrSQLProblematic";
            this.xrSQLProblematic.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLProblematic.StylePriority.UseFont = false;
            // 
            // xrSQLProblematicValue
            // 
            this.xrSQLProblematicValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLProblematicValue, "xrSQLProblematicValue");
            this.xrSQLProblematicValue.Name = "xrSQLProblematicValue";
            this.xrSQLProblematicValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLProblematicValue.StylePriority.UseFont = false;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSQLComplex,
            this.xrSQLComplexValue});
            resources.ApplyResources(this.xrTableRow9, "xrTableRow9");
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSQLComplex
            // 
            resources.ApplyResources(this.xrSQLComplex, "xrSQLComplex");
            this.xrSQLComplex.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrSQLComplex.Name = "xrSQLComplex";
            this.xrSQLComplex.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLComplex.StylePriority.UseFont = false;
            // 
            // xrSQLComplexValue
            // 
            this.xrSQLComplexValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLComplexValue, "xrSQLComplexValue");
            this.xrSQLComplexValue.Name = "xrSQLComplexValue";
            this.xrSQLComplexValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLComplexValue.StylePriority.UseFont = false;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSQLsimple,
            this.xrSQLsimpleValue});
            resources.ApplyResources(this.xrTableRow10, "xrTableRow10");
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSQLsimple
            // 
            resources.ApplyResources(this.xrSQLsimple, "xrSQLsimple");
            this.xrSQLsimple.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrSQLsimple.Name = "xrSQLsimple";
            this.xrSQLsimple.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLsimple.StylePriority.UseFont = false;
            // 
            // xrSQLsimpleValue
            // 
            this.xrSQLsimpleValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLsimpleValue, "xrSQLsimpleValue");
            this.xrSQLsimpleValue.Name = "xrSQLsimpleValue";
            this.xrSQLsimpleValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLsimpleValue.StylePriority.UseFont = false;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSQLInvalid,
            this.xrSQLInvalidValue});
            resources.ApplyResources(this.xrTableRow11, "xrTableRow11");
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSQLInvalid
            // 
            resources.ApplyResources(this.xrSQLInvalid, "xrSQLInvalid");
            this.xrSQLInvalid.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrSQLInvalid.Name = "xrSQLInvalid";
            this.xrSQLInvalid.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLInvalid.StylePriority.UseFont = false;
            // 
            // xrSQLInvalidValue
            // 
            this.xrSQLInvalidValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLInvalidValue, "xrSQLInvalidValue");
            this.xrSQLInvalidValue.Name = "xrSQLInvalidValue";
            this.xrSQLInvalidValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLInvalidValue.StylePriority.UseFont = false;
            // 
            // xrTableRow42
            // 
            this.xrTableRow42.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTotalSQLs,
            this.xrTotalSQLsValue});
            resources.ApplyResources(this.xrTableRow42, "xrTableRow42");
            this.xrTableRow42.Name = "xrTableRow42";
            this.xrTableRow42.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrTotalSQLs
            // 
            resources.ApplyResources(this.xrTotalSQLs, "xrTotalSQLs");
            this.xrTotalSQLs.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTotalSQLs.Name = "xrTotalSQLs";
            this.xrTotalSQLs.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTotalSQLs.StylePriority.UseFont = false;
            // 
            // xrTotalSQLsValue
            // 
            this.xrTotalSQLsValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTotalSQLsValue, "xrTotalSQLsValue");
            this.xrTotalSQLsValue.Name = "xrTotalSQLsValue";
            this.xrTotalSQLsValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTotalSQLsValue.StylePriority.UseFont = false;
            // 
            // xrTable2
            // 
            resources.ApplyResources(this.xrTable2, "xrTable2");
            this.xrTable2.Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable2.BorderWidth = 1F;
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable2.Rows.AddRange(new global::DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow25,
            this.xrTableRow2,
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6,
            this.xrTableRow24});
            // 
            // xrTableRow25
            // 
            this.xrTableRow25.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrStatus,
            this.xrNumofJobs});
            resources.ApplyResources(this.xrTableRow25, "xrTableRow25");
            this.xrTableRow25.Name = "xrTableRow25";
            this.xrTableRow25.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrStatus
            // 
            resources.ApplyResources(this.xrStatus, "xrStatus");
            this.xrStatus.Borders = global::DevExpress.XtraPrinting.BorderSide.Top | global::DevExpress.XtraPrinting.BorderSide.Bottom | global::DevExpress.XtraPrinting.BorderSide.Left;
            this.xrStatus.Name = "xrStatus";
            this.xrStatus.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStatus.StylePriority.UseFont = false;
            // 
            // xrNumofJobs
            // 
            resources.ApplyResources(this.xrNumofJobs, "xrNumofJobs");
            this.xrNumofJobs.Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            this.xrNumofJobs.Name = "xrNumofJobs";
            this.xrNumofJobs.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNumofJobs.StylePriority.UseFont = false;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrJobsWithImprovement,
            this.xrJobsWithImprovementValue});
            resources.ApplyResources(this.xrTableRow2, "xrTableRow2");
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrJobsWithImprovement
            // 
            resources.ApplyResources(this.xrJobsWithImprovement, "xrJobsWithImprovement");
            this.xrJobsWithImprovement.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrJobsWithImprovement.Name = "xrJobsWithImprovement";
            this.xrJobsWithImprovement.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobsWithImprovement.StylePriority.UseFont = false;
            // 
            // xrJobsWithImprovementValue
            // 
            this.xrJobsWithImprovementValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrJobsWithImprovementValue, "xrJobsWithImprovementValue");
            this.xrJobsWithImprovementValue.Name = "xrJobsWithImprovementValue";
            this.xrJobsWithImprovementValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobsWithImprovementValue.StylePriority.UseFont = false;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrJobsWithoutImprovement,
            this.xrJobsWithoutImprovementValue});
            resources.ApplyResources(this.xrTableRow3, "xrTableRow3");
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrJobsWithoutImprovement
            // 
            resources.ApplyResources(this.xrJobsWithoutImprovement, "xrJobsWithoutImprovement");
            this.xrJobsWithoutImprovement.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrJobsWithoutImprovement.Name = "xrJobsWithoutImprovement";
            this.xrJobsWithoutImprovement.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobsWithoutImprovement.StylePriority.UseFont = false;
            // 
            // xrJobsWithoutImprovementValue
            // 
            this.xrJobsWithoutImprovementValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrJobsWithoutImprovementValue, "xrJobsWithoutImprovementValue");
            this.xrJobsWithoutImprovementValue.Name = "xrJobsWithoutImprovementValue";
            this.xrJobsWithoutImprovementValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobsWithoutImprovementValue.StylePriority.UseFont = false;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrJobsNotComplete,
            this.xrJobsNotCompleteValue});
            resources.ApplyResources(this.xrTableRow4, "xrTableRow4");
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrJobsNotComplete
            // 
            resources.ApplyResources(this.xrJobsNotComplete, "xrJobsNotComplete");
            this.xrJobsNotComplete.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrJobsNotComplete.Name = "xrJobsNotComplete";
            this.xrJobsNotComplete.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobsNotComplete.StylePriority.UseFont = false;
            // 
            // xrJobsNotCompleteValue
            // 
            this.xrJobsNotCompleteValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrJobsNotCompleteValue, "xrJobsNotCompleteValue");
            this.xrJobsNotCompleteValue.Name = "xrJobsNotCompleteValue";
            this.xrJobsNotCompleteValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobsNotCompleteValue.StylePriority.UseFont = false;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrJobsAbort,
            this.xrJobsAbortValue});
            resources.ApplyResources(this.xrTableRow5, "xrTableRow5");
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrJobsAbort
            // 
            resources.ApplyResources(this.xrJobsAbort, "xrJobsAbort");
            this.xrJobsAbort.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrJobsAbort.Name = "xrJobsAbort";
            this.xrJobsAbort.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobsAbort.StylePriority.UseFont = false;
            // 
            // xrJobsAbortValue
            // 
            this.xrJobsAbortValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrJobsAbortValue, "xrJobsAbortValue");
            this.xrJobsAbortValue.Name = "xrJobsAbortValue";
            this.xrJobsAbortValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobsAbortValue.StylePriority.UseFont = false;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrJobsError,
            this.xrJobsErrorValue});
            resources.ApplyResources(this.xrTableRow6, "xrTableRow6");
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrJobsError
            // 
            resources.ApplyResources(this.xrJobsError, "xrJobsError");
            this.xrJobsError.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrJobsError.Name = "xrJobsError";
            this.xrJobsError.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobsError.StylePriority.UseFont = false;
            // 
            // xrJobsErrorValue
            // 
            this.xrJobsErrorValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrJobsErrorValue, "xrJobsErrorValue");
            this.xrJobsErrorValue.Name = "xrJobsErrorValue";
            this.xrJobsErrorValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobsErrorValue.StylePriority.UseFont = false;
            // 
            // xrTableRow24
            // 
            this.xrTableRow24.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTotalJobs,
            this.xrTotalJobsValue});
            resources.ApplyResources(this.xrTableRow24, "xrTableRow24");
            this.xrTableRow24.Name = "xrTableRow24";
            this.xrTableRow24.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrTotalJobs
            // 
            resources.ApplyResources(this.xrTotalJobs, "xrTotalJobs");
            this.xrTotalJobs.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTotalJobs.Name = "xrTotalJobs";
            this.xrTotalJobs.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTotalJobs.StylePriority.UseFont = false;
            // 
            // xrTotalJobsValue
            // 
            this.xrTotalJobsValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTotalJobsValue, "xrTotalJobsValue");
            this.xrTotalJobsValue.Name = "xrTotalJobsValue";
            this.xrTotalJobsValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTotalJobsValue.StylePriority.UseFont = false;
            // 
            // lblTotalJobs
            // 
            resources.ApplyResources(this.lblTotalJobs, "lblTotalJobs");
            this.lblTotalJobs.Name = "lblTotalJobs";
            this.lblTotalJobs.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotalJobs.StylePriority.UseBackColor = false;
            // 
            // lblQueueReportTitle
            // 
            resources.ApplyResources(this.lblQueueReportTitle, "lblQueueReportTitle");
            this.lblQueueReportTitle.Name = "lblQueueReportTitle";
            this.lblQueueReportTitle.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1});
            resources.ApplyResources(this.PageFooter, "PageFooter");
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrPageInfo1
            // 
            resources.ApplyResources(this.xrPageInfo1, "xrPageInfo1");
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // panNoofJobImproved
            // 
            this.panNoofJobImproved.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.lblTotalJobsTitle,
            this.xrTable2,
            this.chtTotalJobs,
            this.lblTotalJobs});
            resources.ApplyResources(this.panNoofJobImproved, "panNoofJobImproved");
            this.panNoofJobImproved.Name = "panNoofJobImproved";
            this.panNoofJobImproved.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblTotalJobsTitle
            // 
            resources.ApplyResources(this.lblTotalJobsTitle, "lblTotalJobsTitle");
            this.lblTotalJobsTitle.Name = "lblTotalJobsTitle";
            this.lblTotalJobsTitle.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // chtTotalJobs
            // 
            this.chtTotalJobs.AppearanceNameSerializable = "Northern Lights";
            resources.ApplyResources(this.chtTotalJobs, "chtTotalJobs");
            this.chtTotalJobs.Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            this.chtTotalJobs.Legend.AlignmentVertical = ((global::DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chtTotalJobs.Legend.AlignmentVertical")));
            this.chtTotalJobs.Legend.EquallySpacedItems = false;
            this.chtTotalJobs.Legend.Name = "Default Legend";
            this.chtTotalJobs.Legend.Shadow.Visible = true;
            this.chtTotalJobs.Name = "chtTotalJobs";
            this.chtTotalJobs.OriginalColor = null;
            this.chtTotalJobs.PaletteName = "User Defined";
            this.chtTotalJobs.PaletteRepository.Add("User Defined", new global::DevExpress.XtraCharts.Palette("User Defined", global::DevExpress.XtraCharts.PaletteScaleMode.Repeat, new global::DevExpress.XtraCharts.PaletteEntry[] {
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(254)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(254)))), ((int)(((byte)(0)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(42)))), ((int)(((byte)(255))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(42)))), ((int)(((byte)(255)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))))}));
            pieSeriesLabel1.Border.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel1.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel1.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel1.TextPattern = "{VP:P0}";
            series4.Label = pieSeriesLabel1;
            series4.LegendTextPattern = "{A}";
            resources.ApplyResources(series4, "series4");
            series4.View = pieSeriesView1;
            this.chtTotalJobs.SeriesSerializable = new global::DevExpress.XtraCharts.Series[] {
        series4};
            pieSeriesLabel2.TextPattern = "{VP:G4}";
            this.chtTotalJobs.SeriesTemplate.Label = pieSeriesLabel2;
            this.chtTotalJobs.SeriesTemplate.View = pieSeriesView2;
            // 
            // detNumberofImprovedSQL
            // 
            this.detNumberofImprovedSQL.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
            this.Detail1});
            resources.ApplyResources(this.detNumberofImprovedSQL, "detNumberofImprovedSQL");
            this.detNumberofImprovedSQL.Level = 2;
            this.detNumberofImprovedSQL.Name = "detNumberofImprovedSQL";
            this.detNumberofImprovedSQL.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.detNumberofImprovedSQL.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.detNumberofImprovedSQL_BeforePrint);
            this.detNumberofImprovedSQL.AfterPrint += new System.EventHandler(this.detNumberofImprovedSQL_AfterPrint);
            // 
            // Detail1
            // 
            this.Detail1.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.panNoofSQLImproved});
            resources.ApplyResources(this.Detail1, "Detail1");
            this.Detail1.Name = "Detail1";
            this.Detail1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // panNoofSQLImproved
            // 
            this.panNoofSQLImproved.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.lblSQLOverall,
            this.chtAllSQL,
            this.xrTable1,
            this.lblSQLInfo,
            this.lblProblematicSQL,
            this.lblComplexSQL,
            this.lblSimpleSQL,
            this.chtSQLInfo});
            resources.ApplyResources(this.panNoofSQLImproved, "panNoofSQLImproved");
            this.panNoofSQLImproved.Name = "panNoofSQLImproved";
            this.panNoofSQLImproved.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblSQLOverall
            // 
            resources.ApplyResources(this.lblSQLOverall, "lblSQLOverall");
            this.lblSQLOverall.Name = "lblSQLOverall";
            this.lblSQLOverall.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // chtAllSQL
            // 
            this.chtAllSQL.AppearanceNameSerializable = "Northern Lights";
            resources.ApplyResources(this.chtAllSQL, "chtAllSQL");
            this.chtAllSQL.Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            this.chtAllSQL.Legend.AlignmentVertical = ((global::DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chtAllSQL.Legend.AlignmentVertical")));
            this.chtAllSQL.Legend.EquallySpacedItems = false;
            this.chtAllSQL.Legend.Name = "Default Legend";
            this.chtAllSQL.Name = "chtAllSQL";
            this.chtAllSQL.OriginalColor = null;
            this.chtAllSQL.PaletteName = "User Defined";
            this.chtAllSQL.PaletteRepository.Add("User Defined", new global::DevExpress.XtraCharts.Palette("User Defined", global::DevExpress.XtraCharts.PaletteScaleMode.Repeat, new global::DevExpress.XtraCharts.PaletteEntry[] {
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(254)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(254)))), ((int)(((byte)(0)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(42)))), ((int)(((byte)(255))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(42)))), ((int)(((byte)(255)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))))}));
            pieSeriesLabel3.Border.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel3.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel3.Position = global::DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel3.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel3.TextPattern = "{VP:P0}";
            series5.Label = pieSeriesLabel3;
            series5.LegendTextPattern = "{A}";
            resources.ApplyResources(series5, "series5");
            series5.View = pieSeriesView3;
            this.chtAllSQL.SeriesSerializable = new global::DevExpress.XtraCharts.Series[] {
        series5};
            pieSeriesLabel4.TextPattern = "{VP:G4}";
            this.chtAllSQL.SeriesTemplate.Label = pieSeriesLabel4;
            this.chtAllSQL.SeriesTemplate.View = pieSeriesView4;
            // 
            // xrTable1
            // 
            resources.ApplyResources(this.xrTable1, "xrTable1");
            this.xrTable1.Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable1.Rows.AddRange(new global::DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow44,
            this.xrTableRow46,
            this.xrTableRow45,
            this.xrTableRow48});
            // 
            // xrTableRow44
            // 
            this.xrTableRow44.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell2,
            this.xrSQLAll,
            this.xrSQLP,
            this.xrSQLC,
            this.xrSQLS});
            resources.ApplyResources(this.xrTableRow44, "xrTableRow44");
            this.xrTableRow44.Name = "xrTableRow44";
            this.xrTableRow44.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTableCell2, "xrTableCell2");
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrSQLAll
            // 
            this.xrSQLAll.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Top | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLAll, "xrSQLAll");
            this.xrSQLAll.Name = "xrSQLAll";
            this.xrSQLAll.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLAll.StylePriority.UseFont = false;
            // 
            // xrSQLP
            // 
            this.xrSQLP.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Top | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLP, "xrSQLP");
            this.xrSQLP.Name = "xrSQLP";
            this.xrSQLP.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLP.StylePriority.UseFont = false;
            // 
            // xrSQLC
            // 
            this.xrSQLC.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Top | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLC, "xrSQLC");
            this.xrSQLC.Name = "xrSQLC";
            this.xrSQLC.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLC.StylePriority.UseFont = false;
            // 
            // xrSQLS
            // 
            this.xrSQLS.Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            resources.ApplyResources(this.xrSQLS, "xrSQLS");
            this.xrSQLS.Name = "xrSQLS";
            this.xrSQLS.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLS.StylePriority.UseFont = false;
            // 
            // xrTableRow46
            // 
            this.xrTableRow46.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSQLImproved,
            this.xrSQLTImprovedValue,
            this.xrSQLPImprovedValue,
            this.xrSQLCImprovedValue,
            this.xrSQLSImprovedValue});
            resources.ApplyResources(this.xrTableRow46, "xrTableRow46");
            this.xrTableRow46.Name = "xrTableRow46";
            this.xrTableRow46.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSQLImproved
            // 
            this.xrSQLImproved.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLImproved, "xrSQLImproved");
            this.xrSQLImproved.Name = "xrSQLImproved";
            this.xrSQLImproved.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLImproved.StylePriority.UseFont = false;
            // 
            // xrSQLTImprovedValue
            // 
            this.xrSQLTImprovedValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLTImprovedValue, "xrSQLTImprovedValue");
            this.xrSQLTImprovedValue.Name = "xrSQLTImprovedValue";
            this.xrSQLTImprovedValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLTImprovedValue.StylePriority.UseFont = false;
            // 
            // xrSQLPImprovedValue
            // 
            this.xrSQLPImprovedValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLPImprovedValue, "xrSQLPImprovedValue");
            this.xrSQLPImprovedValue.Name = "xrSQLPImprovedValue";
            this.xrSQLPImprovedValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLPImprovedValue.StylePriority.UseFont = false;
            // 
            // xrSQLCImprovedValue
            // 
            this.xrSQLCImprovedValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLCImprovedValue, "xrSQLCImprovedValue");
            this.xrSQLCImprovedValue.Name = "xrSQLCImprovedValue";
            this.xrSQLCImprovedValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLCImprovedValue.StylePriority.UseFont = false;
            // 
            // xrSQLSImprovedValue
            // 
            this.xrSQLSImprovedValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLSImprovedValue, "xrSQLSImprovedValue");
            this.xrSQLSImprovedValue.Name = "xrSQLSImprovedValue";
            this.xrSQLSImprovedValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLSImprovedValue.StylePriority.UseFont = false;
            // 
            // xrTableRow45
            // 
            this.xrTableRow45.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSQLNoImproved,
            this.xrSQLTNoImprovedValue,
            this.xrSQLPNoImprovedValue,
            this.xrSQLCNoImprovedValue,
            this.xrSQLSNoImprovedValue});
            resources.ApplyResources(this.xrTableRow45, "xrTableRow45");
            this.xrTableRow45.Name = "xrTableRow45";
            this.xrTableRow45.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSQLNoImproved
            // 
            this.xrSQLNoImproved.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLNoImproved, "xrSQLNoImproved");
            this.xrSQLNoImproved.Name = "xrSQLNoImproved";
            this.xrSQLNoImproved.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLNoImproved.StylePriority.UseFont = false;
            // 
            // xrSQLTNoImprovedValue
            // 
            this.xrSQLTNoImprovedValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLTNoImprovedValue, "xrSQLTNoImprovedValue");
            this.xrSQLTNoImprovedValue.Name = "xrSQLTNoImprovedValue";
            this.xrSQLTNoImprovedValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLTNoImprovedValue.StylePriority.UseFont = false;
            // 
            // xrSQLPNoImprovedValue
            // 
            this.xrSQLPNoImprovedValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLPNoImprovedValue, "xrSQLPNoImprovedValue");
            this.xrSQLPNoImprovedValue.Name = "xrSQLPNoImprovedValue";
            this.xrSQLPNoImprovedValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLPNoImprovedValue.StylePriority.UseFont = false;
            // 
            // xrSQLCNoImprovedValue
            // 
            this.xrSQLCNoImprovedValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLCNoImprovedValue, "xrSQLCNoImprovedValue");
            this.xrSQLCNoImprovedValue.Name = "xrSQLCNoImprovedValue";
            this.xrSQLCNoImprovedValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLCNoImprovedValue.StylePriority.UseFont = false;
            // 
            // xrSQLSNoImprovedValue
            // 
            this.xrSQLSNoImprovedValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLSNoImprovedValue, "xrSQLSNoImprovedValue");
            this.xrSQLSNoImprovedValue.Name = "xrSQLSNoImprovedValue";
            this.xrSQLSNoImprovedValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLSNoImprovedValue.StylePriority.UseFont = false;
            // 
            // xrTableRow48
            // 
            this.xrTableRow48.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrSQLNoOpt,
            this.xrSQLTNoOptValue,
            this.xrSQLPNoOptValue,
            this.xrSQLCNoOptValue,
            this.xrSQLSNoOptValue});
            resources.ApplyResources(this.xrTableRow48, "xrTableRow48");
            this.xrTableRow48.Name = "xrTableRow48";
            this.xrTableRow48.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrSQLNoOpt
            // 
            this.xrSQLNoOpt.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLNoOpt, "xrSQLNoOpt");
            this.xrSQLNoOpt.Name = "xrSQLNoOpt";
            this.xrSQLNoOpt.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLNoOpt.StylePriority.UseFont = false;
            // 
            // xrSQLTNoOptValue
            // 
            this.xrSQLTNoOptValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLTNoOptValue, "xrSQLTNoOptValue");
            this.xrSQLTNoOptValue.Name = "xrSQLTNoOptValue";
            this.xrSQLTNoOptValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLTNoOptValue.StylePriority.UseFont = false;
            // 
            // xrSQLPNoOptValue
            // 
            this.xrSQLPNoOptValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLPNoOptValue, "xrSQLPNoOptValue");
            this.xrSQLPNoOptValue.Name = "xrSQLPNoOptValue";
            this.xrSQLPNoOptValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLPNoOptValue.StylePriority.UseFont = false;
            // 
            // xrSQLCNoOptValue
            // 
            this.xrSQLCNoOptValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLCNoOptValue, "xrSQLCNoOptValue");
            this.xrSQLCNoOptValue.Name = "xrSQLCNoOptValue";
            this.xrSQLCNoOptValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLCNoOptValue.StylePriority.UseFont = false;
            // 
            // xrSQLSNoOptValue
            // 
            this.xrSQLSNoOptValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrSQLSNoOptValue, "xrSQLSNoOptValue");
            this.xrSQLSNoOptValue.Name = "xrSQLSNoOptValue";
            this.xrSQLSNoOptValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSQLSNoOptValue.StylePriority.UseFont = false;
            // 
            // lblSQLInfo
            // 
            resources.ApplyResources(this.lblSQLInfo, "lblSQLInfo");
            this.lblSQLInfo.Name = "lblSQLInfo";
            this.lblSQLInfo.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLInfo.StylePriority.UseBackColor = false;
            // 
            // lblProblematicSQL
            // 
            resources.ApplyResources(this.lblProblematicSQL, "lblProblematicSQL");
            this.lblProblematicSQL.Name = "lblProblematicSQL";
            this.lblProblematicSQL.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblComplexSQL
            // 
            resources.ApplyResources(this.lblComplexSQL, "lblComplexSQL");
            this.lblComplexSQL.Name = "lblComplexSQL";
            this.lblComplexSQL.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblSimpleSQL
            // 
            resources.ApplyResources(this.lblSimpleSQL, "lblSimpleSQL");
            this.lblSimpleSQL.Name = "lblSimpleSQL";
            this.lblSimpleSQL.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // chtSQLInfo
            // 
            this.chtSQLInfo.AppearanceNameSerializable = "Northern Lights";
            resources.ApplyResources(this.chtSQLInfo, "chtSQLInfo");
            this.chtSQLInfo.Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            simpleDiagram1.LayoutDirection = global::DevExpress.XtraCharts.LayoutDirection.Vertical;
            this.chtSQLInfo.Diagram = simpleDiagram1;
            this.chtSQLInfo.Legend.Name = "Default Legend";
            this.chtSQLInfo.Name = "chtSQLInfo";
            this.chtSQLInfo.OriginalColor = null;
            this.chtSQLInfo.PaletteName = "User Defined";
            this.chtSQLInfo.PaletteRepository.Add("NoDataColor", new global::DevExpress.XtraCharts.Palette("NoDataColor", global::DevExpress.XtraCharts.PaletteScaleMode.Repeat, new global::DevExpress.XtraCharts.PaletteEntry[] {
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.Silver, global::System.Drawing.Color.Silver)}));
            this.chtSQLInfo.PaletteRepository.Add("User Defined", new global::DevExpress.XtraCharts.Palette("User Defined", global::DevExpress.XtraCharts.PaletteScaleMode.Repeat, new global::DevExpress.XtraCharts.PaletteEntry[] {
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(254)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(254)))), ((int)(((byte)(0)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(42)))), ((int)(((byte)(255))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(42)))), ((int)(((byte)(255)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))))}));
            pieSeriesLabel5.Border.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel5.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel5.Position = global::DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel5.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel5.TextPattern = "{VP:P0}";
            series6.Label = pieSeriesLabel5;
            resources.ApplyResources(series6, "series6");
            series6.ShowInLegend = false;
            series6.View = pieSeriesView5;
            pieSeriesLabel6.Border.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel6.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel6.Position = global::DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel6.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel6.TextPattern = "{VP:P0}";
            series7.Label = pieSeriesLabel6;
            resources.ApplyResources(series7, "series7");
            series7.ShowInLegend = false;
            series7.View = pieSeriesView6;
            pieSeriesLabel7.Border.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel7.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel7.Position = global::DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel7.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel7.TextPattern = "{VP:P0}";
            series8.Label = pieSeriesLabel7;
            resources.ApplyResources(series8, "series8");
            series8.ShowInLegend = false;
            series8.View = pieSeriesView7;
            this.chtSQLInfo.SeriesSerializable = new global::DevExpress.XtraCharts.Series[] {
        series6,
        series7,
        series8};
            pieSeriesLabel8.TextPattern = "{VP:G4}";
            this.chtSQLInfo.SeriesTemplate.Label = pieSeriesLabel8;
            this.chtSQLInfo.SeriesTemplate.View = pieSeriesView8;
            this.chtSQLInfo.CustomDrawSeriesPoint += new global::DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtSQLInfo_CustomDrawSeriesPoint);
            // 
            // detNumOfImprovedJobs
            // 
            this.detNumOfImprovedJobs.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
            this.Detail2});
            resources.ApplyResources(this.detNumOfImprovedJobs, "detNumOfImprovedJobs");
            this.detNumOfImprovedJobs.Level = 3;
            this.detNumOfImprovedJobs.Name = "detNumOfImprovedJobs";
            this.detNumOfImprovedJobs.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.detNumOfImprovedJobs.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.detNumOfImprovedJobs_BeforePrint);
            this.detNumOfImprovedJobs.AfterPrint += new System.EventHandler(this.detNumOfImprovedJobs_AfterPrint);
            // 
            // Detail2
            // 
            this.Detail2.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.panNoofJobImproved});
            resources.ApplyResources(this.Detail2, "Detail2");
            this.Detail2.Name = "Detail2";
            this.Detail2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblScanSummary
            // 
            resources.ApplyResources(this.lblScanSummary, "lblScanSummary");
            this.lblScanSummary.Name = "lblScanSummary";
            this.lblScanSummary.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblScanSummary.StylePriority.UseBackColor = false;
            // 
            // panJobTop10
            // 
            this.panJobTop10.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.lblNumofJobs,
            this.xrTableTop10,
            this.lblJobTop10});
            resources.ApplyResources(this.panJobTop10, "panJobTop10");
            this.panJobTop10.Name = "panJobTop10";
            this.panJobTop10.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblNumofJobs
            // 
            resources.ApplyResources(this.lblNumofJobs, "lblNumofJobs");
            this.lblNumofJobs.Name = "lblNumofJobs";
            this.lblNumofJobs.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // detNumofSQLClassification
            // 
            this.detNumofSQLClassification.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
            this.Detail3});
            resources.ApplyResources(this.detNumofSQLClassification, "detNumofSQLClassification");
            this.detNumofSQLClassification.Level = 1;
            this.detNumofSQLClassification.Name = "detNumofSQLClassification";
            this.detNumofSQLClassification.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.detNumofSQLClassification.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.detNumofSQLClassification_BeforePrint);
            this.detNumofSQLClassification.AfterPrint += new System.EventHandler(this.detNumofSQLClassification_AfterPrint);
            // 
            // Detail3
            // 
            this.Detail3.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.panTop10Jobs});
            resources.ApplyResources(this.Detail3, "Detail3");
            this.Detail3.Name = "Detail3";
            this.Detail3.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // panTop10Jobs
            // 
            this.panTop10Jobs.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.lblNumofSQLs,
            this.lblScanSummary,
            this.chtSQL,
            this.xrTable4});
            resources.ApplyResources(this.panTop10Jobs, "panTop10Jobs");
            this.panTop10Jobs.Name = "panTop10Jobs";
            this.panTop10Jobs.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblNumofSQLs
            // 
            resources.ApplyResources(this.lblNumofSQLs, "lblNumofSQLs");
            this.lblNumofSQLs.Name = "lblNumofSQLs";
            this.lblNumofSQLs.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // chtSQL
            // 
            this.chtSQL.AppearanceNameSerializable = "Northern Lights";
            resources.ApplyResources(this.chtSQL, "chtSQL");
            this.chtSQL.Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            this.chtSQL.Legend.AlignmentVertical = ((global::DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chtSQL.Legend.AlignmentVertical")));
            this.chtSQL.Legend.Name = "Default Legend";
            this.chtSQL.Name = "chtSQL";
            this.chtSQL.OriginalColor = "User Defined";
            this.chtSQL.PaletteName = "User Defined";
            this.chtSQL.PaletteRepository.Add("User Defined", new global::DevExpress.XtraCharts.Palette("User Defined", global::DevExpress.XtraCharts.PaletteScaleMode.Repeat, new global::DevExpress.XtraCharts.PaletteEntry[] {
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(179))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(179)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(177)))), ((int)(((byte)(255))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(177)))), ((int)(((byte)(255))))))}));
            pieSeriesLabel9.Border.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel9.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel9.Position = global::DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel9.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel9.TextPattern = "{VP:P0}";
            series9.Label = pieSeriesLabel9;
            series9.LegendTextPattern = "{A}";
            resources.ApplyResources(series9, "series9");
            series9.View = pieSeriesView9;
            this.chtSQL.SeriesSerializable = new global::DevExpress.XtraCharts.Series[] {
        series9};
            pieSeriesLabel10.TextPattern = "{VP:G4}";
            this.chtSQL.SeriesTemplate.Label = pieSeriesLabel10;
            this.chtSQL.SeriesTemplate.View = pieSeriesView10;
            // 
            // detTopNJobsTimes
            // 
            this.detTopNJobsTimes.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
            this.Detail4});
            resources.ApplyResources(this.detTopNJobsTimes, "detTopNJobsTimes");
            this.detTopNJobsTimes.Level = 4;
            this.detTopNJobsTimes.Name = "detTopNJobsTimes";
            this.detTopNJobsTimes.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.detTopNJobsTimes.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.detTopNJobsTimes_BeforePrint);
            // 
            // Detail4
            // 
            this.Detail4.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.panJobTop10});
            resources.ApplyResources(this.Detail4, "Detail4");
            this.Detail4.Name = "Detail4";
            this.Detail4.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // detTotalNumOfJobs
            // 
            this.detTotalNumOfJobs.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
            this.Detail5,
            this.ReportHeader1});
            resources.ApplyResources(this.detTotalNumOfJobs, "detTotalNumOfJobs");
            this.detTotalNumOfJobs.Level = 0;
            this.detTotalNumOfJobs.Name = "detTotalNumOfJobs";
            this.detTotalNumOfJobs.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.detTotalNumOfJobs.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.detTotalNumOfJobs_BeforePrint);
            // 
            // Detail5
            // 
            this.Detail5.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.tblJobDetail});
            resources.ApplyResources(this.Detail5, "Detail5");
            this.Detail5.KeepTogether = true;
            this.Detail5.Name = "Detail5";
            this.Detail5.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail5.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail5_BeforePrint);
            this.Detail5.AfterPrint += new System.EventHandler(this.Detail5_AfterPrint);
            // 
            // ReportHeader1
            // 
            this.ReportHeader1.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.lblNumofJobs2,
            this.lblJobDetail});
            resources.ApplyResources(this.ReportHeader1, "ReportHeader1");
            this.ReportHeader1.KeepTogether = true;
            this.ReportHeader1.Name = "ReportHeader1";
            this.ReportHeader1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ReportHeader1.PageBreak = global::DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            // 
            // lblNumofJobs2
            // 
            resources.ApplyResources(this.lblNumofJobs2, "lblNumofJobs2");
            this.lblNumofJobs2.Name = "lblNumofJobs2";
            this.lblNumofJobs2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.lblForOracle,
            this.lblSQLOptimizer,
            this.picSQLOptimizer,
            this.lblDateValue,
            this.lblQueueReportTitle});
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblForOracle
            // 
            resources.ApplyResources(this.lblForOracle, "lblForOracle");
            this.lblForOracle.Name = "lblForOracle";
            this.lblForOracle.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblSQLOptimizer
            // 
            resources.ApplyResources(this.lblSQLOptimizer, "lblSQLOptimizer");
            this.lblSQLOptimizer.Name = "lblSQLOptimizer";
            this.lblSQLOptimizer.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLOptimizer.StylePriority.UseTextAlignment = false;
            // 
            // picSQLOptimizer
            // 
            resources.ApplyResources(this.picSQLOptimizer, "picSQLOptimizer");
            this.picSQLOptimizer.Image = ((global::System.Drawing.Image)(resources.GetObject("picSQLOptimizer.Image")));
            this.picSQLOptimizer.Name = "picSQLOptimizer";
            this.picSQLOptimizer.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.picSQLOptimizer.Sizing = global::DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // lblDateValue
            // 
            resources.ApplyResources(this.lblDateValue, "lblDateValue");
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDateValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblDateValue_BeforePrint);
            // 
            // detBatchAllJobStatus
            // 
            this.detBatchAllJobStatus.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
            this.Detail6});
            resources.ApplyResources(this.detBatchAllJobStatus, "detBatchAllJobStatus");
            this.detBatchAllJobStatus.Level = 5;
            this.detBatchAllJobStatus.Name = "detBatchAllJobStatus";
            this.detBatchAllJobStatus.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.detBatchAllJobStatus.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.detBatchAllJobStatus_BeforePrint);
            this.detBatchAllJobStatus.AfterPrint += new System.EventHandler(this.detBatchAllJobStatus_AfterPrint);
            // 
            // Detail6
            // 
            this.Detail6.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.panJobOptStatus});
            resources.ApplyResources(this.Detail6, "Detail6");
            this.Detail6.Name = "Detail6";
            this.Detail6.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // panJobOptStatus
            // 
            this.panJobOptStatus.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3,
            this.chtJobOptStatus,
            this.lblNumOfJobsStatus,
            this.lblJobOptStatus});
            resources.ApplyResources(this.panJobOptStatus, "panJobOptStatus");
            this.panJobOptStatus.Name = "panJobOptStatus";
            this.panJobOptStatus.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrTable3
            // 
            resources.ApplyResources(this.xrTable3, "xrTable3");
            this.xrTable3.Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable3.Rows.AddRange(new global::DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrJobOptSatusHeaderTableRow,
            this.xrJobOptedWithImpTableRow,
            this.xrJobOptedWithNoImpTableRow,
            this.xrJobNotOptedTableRow,
            this.xrTotalNumOfJobsTableRow});
            // 
            // xrJobOptSatusHeaderTableRow
            // 
            this.xrJobOptSatusHeaderTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrJobOptStatusHeaderRow,
            this.xrJobOptStatusHeaderValue});
            resources.ApplyResources(this.xrJobOptSatusHeaderTableRow, "xrJobOptSatusHeaderTableRow");
            this.xrJobOptSatusHeaderTableRow.Name = "xrJobOptSatusHeaderTableRow";
            this.xrJobOptSatusHeaderTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrJobOptStatusHeaderRow
            // 
            this.xrJobOptStatusHeaderRow.Borders = global::DevExpress.XtraPrinting.BorderSide.Top | global::DevExpress.XtraPrinting.BorderSide.Bottom | global::DevExpress.XtraPrinting.BorderSide.Left;
            resources.ApplyResources(this.xrJobOptStatusHeaderRow, "xrJobOptStatusHeaderRow");
            this.xrJobOptStatusHeaderRow.Name = "xrJobOptStatusHeaderRow";
            this.xrJobOptStatusHeaderRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobOptStatusHeaderRow.StylePriority.UseFont = false;
            // 
            // xrJobOptStatusHeaderValue
            // 
            this.xrJobOptStatusHeaderValue.Borders = global::DevExpress.XtraPrinting.BorderSide.All;
            resources.ApplyResources(this.xrJobOptStatusHeaderValue, "xrJobOptStatusHeaderValue");
            this.xrJobOptStatusHeaderValue.Name = "xrJobOptStatusHeaderValue";
            this.xrJobOptStatusHeaderValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobOptStatusHeaderValue.StylePriority.UseFont = false;
            // 
            // xrJobOptedWithImpTableRow
            // 
            this.xrJobOptedWithImpTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrJobOptedWithImpRow,
            this.xrJobOptedWithImpValue});
            resources.ApplyResources(this.xrJobOptedWithImpTableRow, "xrJobOptedWithImpTableRow");
            this.xrJobOptedWithImpTableRow.Name = "xrJobOptedWithImpTableRow";
            this.xrJobOptedWithImpTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrJobOptedWithImpRow
            // 
            this.xrJobOptedWithImpRow.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrJobOptedWithImpRow, "xrJobOptedWithImpRow");
            this.xrJobOptedWithImpRow.Name = "xrJobOptedWithImpRow";
            this.xrJobOptedWithImpRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobOptedWithImpRow.StylePriority.UseFont = false;
            // 
            // xrJobOptedWithImpValue
            // 
            this.xrJobOptedWithImpValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrJobOptedWithImpValue, "xrJobOptedWithImpValue");
            this.xrJobOptedWithImpValue.Name = "xrJobOptedWithImpValue";
            this.xrJobOptedWithImpValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobOptedWithImpValue.StylePriority.UseFont = false;
            // 
            // xrJobOptedWithNoImpTableRow
            // 
            this.xrJobOptedWithNoImpTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrJobOptedWithNoImpRow,
            this.xrJobOptedWithNoImpValue});
            resources.ApplyResources(this.xrJobOptedWithNoImpTableRow, "xrJobOptedWithNoImpTableRow");
            this.xrJobOptedWithNoImpTableRow.Name = "xrJobOptedWithNoImpTableRow";
            this.xrJobOptedWithNoImpTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrJobOptedWithNoImpRow
            // 
            this.xrJobOptedWithNoImpRow.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrJobOptedWithNoImpRow, "xrJobOptedWithNoImpRow");
            this.xrJobOptedWithNoImpRow.Name = "xrJobOptedWithNoImpRow";
            this.xrJobOptedWithNoImpRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobOptedWithNoImpRow.StylePriority.UseFont = false;
            // 
            // xrJobOptedWithNoImpValue
            // 
            this.xrJobOptedWithNoImpValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrJobOptedWithNoImpValue, "xrJobOptedWithNoImpValue");
            this.xrJobOptedWithNoImpValue.Name = "xrJobOptedWithNoImpValue";
            this.xrJobOptedWithNoImpValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobOptedWithNoImpValue.StylePriority.UseFont = false;
            // 
            // xrJobNotOptedTableRow
            // 
            this.xrJobNotOptedTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrJobNotOptedRow,
            this.xrJobNotOptedValue});
            resources.ApplyResources(this.xrJobNotOptedTableRow, "xrJobNotOptedTableRow");
            this.xrJobNotOptedTableRow.Name = "xrJobNotOptedTableRow";
            this.xrJobNotOptedTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrJobNotOptedRow
            // 
            this.xrJobNotOptedRow.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrJobNotOptedRow, "xrJobNotOptedRow");
            this.xrJobNotOptedRow.Name = "xrJobNotOptedRow";
            this.xrJobNotOptedRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobNotOptedRow.StylePriority.UseFont = false;
            // 
            // xrJobNotOptedValue
            // 
            this.xrJobNotOptedValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrJobNotOptedValue, "xrJobNotOptedValue");
            this.xrJobNotOptedValue.Name = "xrJobNotOptedValue";
            this.xrJobNotOptedValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrJobNotOptedValue.StylePriority.UseFont = false;
            // 
            // xrTotalNumOfJobsTableRow
            // 
            this.xrTotalNumOfJobsTableRow.Cells.AddRange(new global::DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTotalNumOfJobsRow,
            this.xrTotalNumOfJobsValue});
            resources.ApplyResources(this.xrTotalNumOfJobsTableRow, "xrTotalNumOfJobsTableRow");
            this.xrTotalNumOfJobsTableRow.Name = "xrTotalNumOfJobsTableRow";
            this.xrTotalNumOfJobsTableRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // 
            // xrTotalNumOfJobsRow
            // 
            this.xrTotalNumOfJobsRow.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTotalNumOfJobsRow, "xrTotalNumOfJobsRow");
            this.xrTotalNumOfJobsRow.Name = "xrTotalNumOfJobsRow";
            this.xrTotalNumOfJobsRow.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTotalNumOfJobsRow.StylePriority.UseFont = false;
            // 
            // xrTotalNumOfJobsValue
            // 
            this.xrTotalNumOfJobsValue.Borders = global::DevExpress.XtraPrinting.BorderSide.Left | global::DevExpress.XtraPrinting.BorderSide.Right | global::DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTotalNumOfJobsValue, "xrTotalNumOfJobsValue");
            this.xrTotalNumOfJobsValue.Name = "xrTotalNumOfJobsValue";
            this.xrTotalNumOfJobsValue.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTotalNumOfJobsValue.StylePriority.UseFont = false;
            // 
            // chtJobOptStatus
            // 
            this.chtJobOptStatus.AppearanceNameSerializable = "Northern Lights";
            resources.ApplyResources(this.chtJobOptStatus, "chtJobOptStatus");
            this.chtJobOptStatus.Borders = global::DevExpress.XtraPrinting.BorderSide.None;
            this.chtJobOptStatus.Legend.AlignmentVertical = ((global::DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chtJobOptStatus.Legend.AlignmentVertical")));
            this.chtJobOptStatus.Legend.EquallySpacedItems = false;
            this.chtJobOptStatus.Legend.Name = "Default Legend";
            this.chtJobOptStatus.Legend.Shadow.Visible = true;
            this.chtJobOptStatus.Name = "chtJobOptStatus";
            this.chtJobOptStatus.OriginalColor = "User Defined";
            this.chtJobOptStatus.PaletteName = "User Defined";
            this.chtJobOptStatus.PaletteRepository.Add("Palette 1", new global::DevExpress.XtraCharts.Palette("Palette 1", global::DevExpress.XtraCharts.PaletteScaleMode.Repeat, new global::DevExpress.XtraCharts.PaletteEntry[] {
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(181))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(181)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(213)))), ((int)(((byte)(187))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(213)))), ((int)(((byte)(187)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(239)))), ((int)(((byte)(246))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(204)))), ((int)(((byte)(225))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(204)))), ((int)(((byte)(225)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(140)))), ((int)(((byte)(140))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(140)))), ((int)(((byte)(140))))))}));
            this.chtJobOptStatus.PaletteRepository.Add("User Defined", new global::DevExpress.XtraCharts.Palette("User Defined", global::DevExpress.XtraCharts.PaletteScaleMode.Repeat, new global::DevExpress.XtraCharts.PaletteEntry[] {
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(254)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(254)))), ((int)(((byte)(0)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(42)))), ((int)(((byte)(255))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(42)))), ((int)(((byte)(255)))))),
            new global::DevExpress.XtraCharts.PaletteEntry(global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))), global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0))))))}));
            pieSeriesLabel11.Border.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel11.LineColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel11.Position = global::DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel11.TextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel11.TextPattern = "{VP:P0}";
            series10.Label = pieSeriesLabel11;
            series10.LegendTextPattern = "{A}";
            resources.ApplyResources(series10, "series10");
            series10.View = pieSeriesView11;
            this.chtJobOptStatus.SeriesSerializable = new global::DevExpress.XtraCharts.Series[] {
        series10};
            pieSeriesLabel12.TextPattern = "{VP:G4}";
            this.chtJobOptStatus.SeriesTemplate.Label = pieSeriesLabel12;
            this.chtJobOptStatus.SeriesTemplate.View = pieSeriesView12;
            // 
            // lblNumOfJobsStatus
            // 
            resources.ApplyResources(this.lblNumOfJobsStatus, "lblNumOfJobsStatus");
            this.lblNumOfJobsStatus.Name = "lblNumOfJobsStatus";
            this.lblNumOfJobsStatus.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblJobOptStatus
            // 
            resources.ApplyResources(this.lblJobOptStatus, "lblJobOptStatus");
            this.lblJobOptStatus.Name = "lblJobOptStatus";
            this.lblJobOptStatus.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblJobOptStatus.StylePriority.UseBackColor = false;
            // 
            // detAllJobElapTime
            // 
            this.detAllJobElapTime.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
            this.Detail7});
            resources.ApplyResources(this.detAllJobElapTime, "detAllJobElapTime");
            this.detAllJobElapTime.Level = 6;
            this.detAllJobElapTime.Name = "detAllJobElapTime";
            this.detAllJobElapTime.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.detAllJobElapTime.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.detAllJobElapTime_BeforePrint);
            this.detAllJobElapTime.AfterPrint += new System.EventHandler(this.detAllJobElapTime_AfterPrint);
            // 
            // Detail7
            // 
            this.Detail7.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.panImprovementOverall});
            resources.ApplyResources(this.Detail7, "Detail7");
            this.Detail7.Name = "Detail7";
            this.Detail7.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // grpHeaderBatchInfor
            // 
            this.grpHeaderBatchInfor.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.lblGroupInfo});
            resources.ApplyResources(this.grpHeaderBatchInfor, "grpHeaderBatchInfor");
            this.grpHeaderBatchInfor.Name = "grpHeaderBatchInfor";
            this.grpHeaderBatchInfor.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblGroupInfo
            // 
            resources.ApplyResources(this.lblGroupInfo, "lblGroupInfo");
            this.lblGroupInfo.Name = "lblGroupInfo";
            this.lblGroupInfo.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGroupInfo.StylePriority.UseBackColor = false;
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
            // frmQueueSummaryReport
            // 
            this.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
            this.DetailBatchInfo,
            this.PageFooter,
            this.detNumberofImprovedSQL,
            this.detNumOfImprovedJobs,
            this.detNumofSQLClassification,
            this.detTopNJobsTimes,
            this.detTotalNumOfJobs,
            this.ReportHeader,
            this.detBatchAllJobStatus,
            this.detAllJobElapTime,
            this.grpHeaderBatchInfor});
            resources.ApplyResources(this, "$this");
            this.Version = "16.1";
            this.OnBeforePrint += new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.delegate_OnBeforeAfterPrintReport(this.frmQueueSummaryReport_OnBeforePrint);
            this.OnAfterPrint += new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.delegate_OnBeforeAfterPrintReport(this.frmQueueSummaryReport_OnAfterPrint);
            this.Controls.SetChildIndex(this.grpHeaderBatchInfor, 0);
            this.Controls.SetChildIndex(this.detAllJobElapTime, 0);
            this.Controls.SetChildIndex(this.detBatchAllJobStatus, 0);
            this.Controls.SetChildIndex(this.ReportHeader, 0);
            this.Controls.SetChildIndex(this.detTotalNumOfJobs, 0);
            this.Controls.SetChildIndex(this.detTopNJobsTimes, 0);
            this.Controls.SetChildIndex(this.detNumofSQLClassification, 0);
            this.Controls.SetChildIndex(this.detNumOfImprovedJobs, 0);
            this.Controls.SetChildIndex(this.detNumberofImprovedSQL, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.DetailBatchInfo, 0);
            ((global::System.ComponentModel.ISupportInitialize)(this.tblGroupInfo)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable11)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtImprovement)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tblJobDetail)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTableTop10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtTotalJobs)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtAllSQL)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(simpleDiagram1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtSQLInfo)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel9)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView9)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series9)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtSQL)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel11)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView11)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesLabel12)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pieSeriesView12)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chtJobOptStatus)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion



    }
}
