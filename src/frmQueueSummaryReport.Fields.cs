/*
 * Holds only state and no logic: the report's controls, the batch being reported on,
 * zero-initialised counters and shares, and per-row flags and positions for the job detail table.
 * Every counter and share starts at 0 and every row flag at true, so until a caller changes them
 * the report counts nothing and shows every job detail row. The public Visible and Index
 * properties pass straight through to their fields: they store any value they get, check none and
 * trigger no redraw, so whatever reads them decides what the values mean.
 */
namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The summary report of a batch: its controls (as InitializeComponent creates them), the
    /// totals the bands print, and which job-detail rows are shown.
    /// </summary>
    public partial class frmQueueSummaryReport : Quest.Tuning.Oracle.Common.OraReport
    {
        #region Controls
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.DetailBand Detail2;
        private DevExpress.XtraReports.UI.DetailBand Detail3;
        private DevExpress.XtraReports.UI.DetailBand Detail4;
        private DevExpress.XtraReports.UI.DetailBand Detail5;
        private DevExpress.XtraReports.UI.DetailBand Detail6;
        private DevExpress.XtraReports.UI.DetailBand Detail7;
        private DevExpress.XtraReports.UI.DetailBand DetailBatchInfo;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        /// <summary>
        /// XtraReports prints a ReportHeaderBand once, at the start of the report or detail report
        /// that owns it, and an owner holds at most one band of each kind, so these two headers
        /// cannot share an owner.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader1;
        /// <summary>
        /// The margin bands print inside the top and bottom page margins on every page, apart from
        /// the detail content.
        /// </summary>
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        /// <summary>
        /// Six charts of the DevExpressReportChart type from the common controls namespace, rather
        /// than the stock XtraReports chart used directly; their series are set up outside these
        /// fields.
        /// </summary>
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart chtAllSQL;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart chtImprovement;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart chtJobOptStatus;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart chtSQL;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart chtSQLInfo;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart chtTotalJobs;
        /// <summary>
        /// Stays null until something assigns it, so any code that disposes it must check for null
        /// first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Seven detail report bands: in XtraReports each one prints its own nested bands once per
        /// row of its own data member, so each section can list rows independently of the main
        /// detail band.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detAllJobElapTime;
        private DevExpress.XtraReports.UI.DetailReportBand detBatchAllJobStatus;
        private DevExpress.XtraReports.UI.DetailReportBand detNumOfImprovedJobs;
        private DevExpress.XtraReports.UI.DetailReportBand detNumberofImprovedSQL;
        private DevExpress.XtraReports.UI.DetailReportBand detNumofSQLClassification;
        private DevExpress.XtraReports.UI.DetailReportBand detTopNJobsTimes;
        private DevExpress.XtraReports.UI.DetailReportBand detTotalNumOfJobs;
        /// <summary>
        /// A group header band prints before each group of rows in the band collection that holds
        /// it, not once per report.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand grpHeaderBatchInfor;
        private DevExpress.XtraReports.UI.XRLabel lblComplexSQL;
        private DevExpress.XtraReports.UI.XRLabel lblDateValue;
        private DevExpress.XtraReports.UI.XRLabel lblForOracle;
        private DevExpress.XtraReports.UI.XRLabel lblGroupInfo;
        private DevExpress.XtraReports.UI.XRLabel lblGroupUserCommentContent;
        private DevExpress.XtraReports.UI.XRLabel lblGroupUserComments;
        private DevExpress.XtraReports.UI.XRLabel lblImprovementOverall;
        private DevExpress.XtraReports.UI.XRLabel lblImprovementTitle;
        private DevExpress.XtraReports.UI.XRLabel lblJobDetail;
        private DevExpress.XtraReports.UI.XRLabel lblJobOptStatus;
        private DevExpress.XtraReports.UI.XRLabel lblJobTop10;
        private DevExpress.XtraReports.UI.XRLabel lblNumOfJobsStatus;
        private DevExpress.XtraReports.UI.XRLabel lblNumofJobs;
        private DevExpress.XtraReports.UI.XRLabel lblNumofJobs2;
        private DevExpress.XtraReports.UI.XRLabel lblNumofSQLs;
        private DevExpress.XtraReports.UI.XRLabel lblProblematicSQL;
        private DevExpress.XtraReports.UI.XRLabel lblQueueReportTitle;
        private DevExpress.XtraReports.UI.XRLabel lblSQLInfo;
        private DevExpress.XtraReports.UI.XRLabel lblSQLOptimizer;
        private DevExpress.XtraReports.UI.XRLabel lblSQLOverall;
        private DevExpress.XtraReports.UI.XRLabel lblScanSummary;
        private DevExpress.XtraReports.UI.XRLabel lblSimpleSQL;
        private DevExpress.XtraReports.UI.XRLabel lblTotalJobs;
        private DevExpress.XtraReports.UI.XRLabel lblTotalJobsTitle;
        /// <summary>
        /// Panels act as containers in XtraReports: moving or hiding a panel moves or hides every
        /// control placed inside it, so a whole section can be switched off by its panel alone.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPanel panGroupInfo;
        private DevExpress.XtraReports.UI.XRPanel panImprovementOverall;
        private DevExpress.XtraReports.UI.XRPanel panJobOptStatus;
        private DevExpress.XtraReports.UI.XRPanel panJobTop10;
        private DevExpress.XtraReports.UI.XRPanel panNoofJobImproved;
        private DevExpress.XtraReports.UI.XRPanel panNoofSQLImproved;
        private DevExpress.XtraReports.UI.XRPanel panTop10Jobs;
        /// <summary>
        /// The only picture box in the report; it is declared here with the other controls and has
        /// no field or constant of its own for its image.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox picSQLOptimizer;
        private DevExpress.XtraReports.UI.XRTable tblGroupInfo;
        private DevExpress.XtraReports.UI.XRTable tblJobDetail;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.XRTableCell xrConnectionRow;
        /// <summary>
        /// The table rows below follow a naming pattern of three: an XRTableRow ending in TableRow,
        /// a caption cell ending in Row and a value cell ending in Value, for example
        /// xrConnectionTableRow with xrConnectionRow and xrConnectionValue.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableRow xrConnectionTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrConnectionValue;
        private DevExpress.XtraReports.UI.XRTableCell xrCreateDTRow;
        private DevExpress.XtraReports.UI.XRTableRow xrCreateDTTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrCreateDTValue;
        private DevExpress.XtraReports.UI.XRTableCell xrDateModifiedRow;
        private DevExpress.XtraReports.UI.XRTableRow xrDateModifiedTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrDateModifiedValue;
        private DevExpress.XtraReports.UI.XRTableCell xrExeConnectionRow;
        private DevExpress.XtraReports.UI.XRTableRow xrExeConnectionTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrExeConnectionValue;
        private DevExpress.XtraReports.UI.XRTableCell xrExeSchemaRow;
        private DevExpress.XtraReports.UI.XRTableRow xrExeSchemaTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrExeSchemaValue;
        private DevExpress.XtraReports.UI.XRTableCell xrGroupNameRow;
        private DevExpress.XtraReports.UI.XRTableRow xrGroupNameTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrGroupNameValue;
        private DevExpress.XtraReports.UI.XRTableCell xrGroupStatusRow;
        private DevExpress.XtraReports.UI.XRTableRow xrGroupStatusTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrGroupStatusValue;
        private DevExpress.XtraReports.UI.XRTableCell xrGroupTotalJobsRow;
        private DevExpress.XtraReports.UI.XRTableRow xrGroupTotalJobsTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrGroupTotalJobsValue;
        private DevExpress.XtraReports.UI.XRTableCell xrImpBestSQL;
        private DevExpress.XtraReports.UI.XRTableCell xrImpCost;
        private DevExpress.XtraReports.UI.XRTableCell xrImpCostBestSQLValue;
        private DevExpress.XtraReports.UI.XRTableCell xrImpCostOrgSQLValue;
        private DevExpress.XtraReports.UI.XRTableCell xrImpElapBestSQLValue;
        private DevExpress.XtraReports.UI.XRTableCell xrImpElapOrgSQLValue;
        private DevExpress.XtraReports.UI.XRTableCell xrImpElapTime;
        private DevExpress.XtraReports.UI.XRTableCell xrImpOrgSQL;
        private DevExpress.XtraReports.UI.XRTableCell xrImpRepOrgSQLValue;
        private DevExpress.XtraReports.UI.XRTableCell xrImpRepTime;
        private DevExpress.XtraReports.UI.XRTableCell xrImpRepTimeBestSQLValue;
        private DevExpress.XtraReports.UI.XRTableCell xrJobIndexRow;
        private DevExpress.XtraReports.UI.XRTableRow xrJobIndexTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrJobIndexValue;
        private DevExpress.XtraReports.UI.XRTableCell xrJobNotOptedRow;
        private DevExpress.XtraReports.UI.XRTableRow xrJobNotOptedTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrJobNotOptedValue;
        /// <summary>
        /// Header row of the job optimization status table, named as it stands, with its caption
        /// cell xrJobOptStatusHeaderRow and value cell xrJobOptStatusHeaderValue.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableRow xrJobOptSatusHeaderTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrJobOptStatusHeaderRow;
        private DevExpress.XtraReports.UI.XRTableCell xrJobOptStatusHeaderValue;
        private DevExpress.XtraReports.UI.XRTableCell xrJobOptedWithImpRow;
        private DevExpress.XtraReports.UI.XRTableRow xrJobOptedWithImpTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrJobOptedWithImpValue;
        private DevExpress.XtraReports.UI.XRTableCell xrJobOptedWithNoImpRow;
        private DevExpress.XtraReports.UI.XRTableRow xrJobOptedWithNoImpTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrJobOptedWithNoImpValue;
        /// <summary>
        /// Ten numbered job rows plus a title row; fields are declared in name order, so row 10
        /// sorts right after row 1 and the declaration order says nothing about print order.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableRow xrJobTableRow1;
        private DevExpress.XtraReports.UI.XRTableRow xrJobTableRow10;
        private DevExpress.XtraReports.UI.XRTableRow xrJobTableRow2;
        private DevExpress.XtraReports.UI.XRTableRow xrJobTableRow3;
        private DevExpress.XtraReports.UI.XRTableRow xrJobTableRow4;
        private DevExpress.XtraReports.UI.XRTableRow xrJobTableRow5;
        private DevExpress.XtraReports.UI.XRTableRow xrJobTableRow6;
        private DevExpress.XtraReports.UI.XRTableRow xrJobTableRow7;
        private DevExpress.XtraReports.UI.XRTableRow xrJobTableRow8;
        private DevExpress.XtraReports.UI.XRTableRow xrJobTableRow9;
        private DevExpress.XtraReports.UI.XRTableRow xrJobTableTitle;
        /// <summary>
        /// Cells carry the same number as a row by name (xrJobType3, xrNameofObject3, xrPathOwner3,
        /// xrSortOrder3 and xrTimesofImprove3 all end in 3), and each of these five names has a
        /// matching Title cell for the title row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrJobType1;
        private DevExpress.XtraReports.UI.XRTableCell xrJobType10;
        private DevExpress.XtraReports.UI.XRTableCell xrJobType2;
        private DevExpress.XtraReports.UI.XRTableCell xrJobType3;
        private DevExpress.XtraReports.UI.XRTableCell xrJobType4;
        private DevExpress.XtraReports.UI.XRTableCell xrJobType5;
        private DevExpress.XtraReports.UI.XRTableCell xrJobType6;
        private DevExpress.XtraReports.UI.XRTableCell xrJobType7;
        private DevExpress.XtraReports.UI.XRTableCell xrJobType8;
        private DevExpress.XtraReports.UI.XRTableCell xrJobType9;
        private DevExpress.XtraReports.UI.XRTableCell xrJobTypeRow;
        private DevExpress.XtraReports.UI.XRTableRow xrJobTypeTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrJobTypeTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrJobTypeValue;
        private DevExpress.XtraReports.UI.XRTableCell xrJobsAbort;
        private DevExpress.XtraReports.UI.XRTableCell xrJobsAbortValue;
        private DevExpress.XtraReports.UI.XRTableCell xrJobsError;
        private DevExpress.XtraReports.UI.XRTableCell xrJobsErrorValue;
        private DevExpress.XtraReports.UI.XRTableCell xrJobsNotComplete;
        private DevExpress.XtraReports.UI.XRTableCell xrJobsNotCompleteValue;
        private DevExpress.XtraReports.UI.XRTableCell xrJobsWithImprovement;
        private DevExpress.XtraReports.UI.XRTableCell xrJobsWithImprovementValue;
        private DevExpress.XtraReports.UI.XRTableCell xrJobsWithoutImprovement;
        private DevExpress.XtraReports.UI.XRTableCell xrJobsWithoutImprovementValue;
        private DevExpress.XtraReports.UI.XRTableCell xrLastModifyDTRow;
        private DevExpress.XtraReports.UI.XRTableRow xrLastModifyDTTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrLastModifyDTValue;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObject1;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObject10;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObject2;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObject3;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObject4;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObject5;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObject6;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObject7;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObject8;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObject9;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObjectRow;
        private DevExpress.XtraReports.UI.XRTableRow xrNameofObjectTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObjectTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrNameofObjectValue;
        private DevExpress.XtraReports.UI.XRTableCell xrNumofJobs;
        private DevExpress.XtraReports.UI.XRTableCell xrNumofSQLs;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwner1;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwner10;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwner2;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwner3;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwner4;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwner5;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwner6;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwner7;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwner8;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwner9;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwnerRow;
        private DevExpress.XtraReports.UI.XRTableRow xrPathOwnerTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwnerTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrPathOwnerValue;
        /// <summary>
        /// The SQL value cells form a grid by name: a class letter (P, C, S or T) combined with one
        /// of three outcomes (Improved, NoImproved, NoOpt), next to single cells for the complex,
        /// simple, problematic and invalid totals.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrSQLAll;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLC;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLCImprovedValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLCNoImprovedValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLCNoOptValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLClass;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLComplex;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLComplexValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLImproved;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLInvalid;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLInvalidValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLNoImproved;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLNoOpt;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLP;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLPImprovedValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLPNoImprovedValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLPNoOptValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLProblematic;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLProblematicValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLS;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLSImprovedValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLSNoImprovedValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLSNoOptValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLTImprovedValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLTNoImprovedValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLTNoOptValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLsimple;
        private DevExpress.XtraReports.UI.XRTableCell xrSQLsimpleValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSetSchemaRow;
        private DevExpress.XtraReports.UI.XRTableRow xrSetSchemaTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrSetSchemaValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrder1;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrder10;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrder2;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrder3;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrder4;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrder5;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrder6;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrder7;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrder8;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrder9;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrderTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrStatus;
        private DevExpress.XtraReports.UI.XRTableCell xrStatusRow;
        private DevExpress.XtraReports.UI.XRTableRow xrStatusTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrStatusValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSubmittedByRow;
        private DevExpress.XtraReports.UI.XRTableRow xrSubmittedByTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrSubmittedByValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSummittedByRow;
        private DevExpress.XtraReports.UI.XRTableRow xrSummittedByTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrSummittedByValue;
        /// <summary>
        /// Generically numbered tables and rows; their numbers skip values (there is no xrTable5 to
        /// xrTable9, and the xrTableRow numbers have gaps), so a number does not show where a
        /// control sits.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTable xrTable10;
        private DevExpress.XtraReports.UI.XRTable xrTable11;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTable xrTable4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow24;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow25;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow35;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow36;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow37;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow38;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow42;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow43;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow44;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow45;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow46;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow48;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        /// <summary>
        /// Table of the ten numbered job rows, separate from the generically numbered tables above.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTableTop10;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImprove1;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImprove10;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImprove2;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImprove3;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImprove4;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImprove5;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImprove6;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImprove7;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImprove8;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImprove9;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImproveRow;
        private DevExpress.XtraReports.UI.XRTableRow xrTimesofImproveTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImproveTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTimesofImproveValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTotalJobs;
        private DevExpress.XtraReports.UI.XRTableCell xrTotalJobsValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTotalNumOfJobsRow;
        private DevExpress.XtraReports.UI.XRTableRow xrTotalNumOfJobsTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrTotalNumOfJobsValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTotalSQLs;
        private DevExpress.XtraReports.UI.XRTableCell xrTotalSQLsValue;
        private DevExpress.XtraReports.UI.XRTableCell xrUserActionRow;
        private DevExpress.XtraReports.UI.XRTableRow xrUserActionTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrUserActionValue;
        private DevExpress.XtraReports.UI.XRTableCell xrUserCommentsRow;
        private DevExpress.XtraReports.UI.XRTableRow xrUserCommentsTableRow;
        private DevExpress.XtraReports.UI.XRTableCell xrUserCommentsValue;
        #endregion

        #region Series of chtImprovement
        /// <summary>The original SQL's bars (always 100).</summary>
        private const int C_chtImprovement_serOrgSQL = 0;
        /// <summary>The best SQL's bars, as a share of the original's.</summary>
        private const int C_chtImprovement_serBestSQLImprovement = 1;
        /// <summary>The legend entry (and colour) of a best SQL that did not improve.</summary>
        private const int C_chtImprovement_serBestNoImprovement = 2;
        #endregion

        #region Report data and totals
        /// <summary>The batch the report is about, with its jobs.</summary>
        private QueueGroup FQueueGroupForReport;

        /// <summary>
        /// Cost totals for the original and the best SQL, as doubles starting at 0; in double
        /// arithmetic 0 divided by 0 gives NaN rather than an exception, so a share computed from
        /// two zero totals needs its own check.
        /// </summary>
        private double FImpCostOrgSQL = 0;
        private double FImpCostBestSQL = 0;

        // SQL counts by classification (P = problematic, C = complex, S = simple, I = invalid) and
        // by outcome: optimized with improvement, optimized without, not optimized.
        private int FSQLP = 0;
        /// <summary>
        /// Plain int counters starting at 0; the class totals sit beside the outcome counters, and
        /// no field here holds the sum of the outcomes.
        /// </summary>
        private int FSQLC = 0;
        private int FSQLS = 0;
        /// <summary>
        /// Invalid SQL gets a total only; unlike P, C and S it has no outcome counters among these
        /// fields.
        /// </summary>
        private int FSQLI = 0;
        /// <summary>
        /// The outcome counters come three per class, in the order with improvement, without
        /// improvement, not optimized, so a class's outcome total is the sum of its three, for
        /// example FSQLPOptwithImp + FSQLPOptwithNoImp + FSQLPOptNone.
        /// </summary>
        private int FSQLPOptwithImp = 0;
        private int FSQLPOptwithNoImp = 0;
        private int FSQLPOptNone = 0;
        private int FSQLCOptwithImp = 0;
        private int FSQLCOptwithNoImp = 0;
        private int FSQLCOptNone = 0;
        private int FSQLSOptwithImp = 0;
        private int FSQLSOptwithNoImp = 0;
        private int FSQLSOptNone = 0;

        // Job counts by outcome.
        private int FJobsImps = 0;
        /// <summary>
        /// The five job counters are independent ints; nothing here ties them to the batch's job
        /// count or to the three shares below.
        /// </summary>
        private int FJobsNoImps = 0;
        private int FJobsNotComplete = 0;
        private int FJobsAborted = 0;
        private int FJobsError = 0;

        // Shares of the batch's jobs by optimization status (0..1).
        private double FJobOptedWithImp = 0;
        /// <summary>
        /// Held as fractions, not percentages: 0.25 stands for a quarter of the jobs, so a printed
        /// percent needs the value multiplied by 100.
        /// </summary>
        private double FJobOptedWithNoImp = 0;
        private double FJobNotOpted = 0;
        #endregion

        #region Job detail rows: shown as the job grid shows its columns
        /// <summary>
        /// Every flag starts true, so a row is hidden only after a caller sets its flag to false;
        /// the flags are not linked to one another or to the Index properties.
        /// </summary>
        private bool FJobTypeVisible = true;
        private bool FPathOwnerVisible = true;
        private bool FNameofObjectVisible = true;
        private bool FSummittedByVisible = true;
        private bool FStatusVisible = true;
        private bool FUserActionVisible = true;
        private bool FTimesofImproveVisible = true;
        private bool FConnectionVisible = true;
        private bool FSetSchemaVisible = true;
        private bool FExeConnectionVisible = true;
        private bool FExeSchemaVisible = true;
        private bool FDateModifiedVisible = true;
        private bool FUserCommentsVisible = true;

        /// <summary>
        /// Pass-through to FJobTypeVisible with no check and no change event; setting it has effect
        /// only where the report later reads it.
        /// </summary>
        public bool JobTypeVisible
        {
            get { return FJobTypeVisible; }
            set { FJobTypeVisible = value; }
        }

        public bool PathOwnerVisible
        {
            get { return FPathOwnerVisible; }
            set { FPathOwnerVisible = value; }
        }

        public bool NameofObjectVisible
        {
            get { return FNameofObjectVisible; }
            set { FNameofObjectVisible = value; }
        }

        public bool SummittedByVisible
        {
            get { return FSummittedByVisible; }
            set { FSummittedByVisible = value; }
        }

        /// <summary>
        /// Same pattern as the other flags: the setter stores the value and nothing else.
        /// </summary>
        public bool StatusVisible
        {
            get { return FStatusVisible; }
            set { FStatusVisible = value; }
        }

        public bool UserActionVisible
        {
            get { return FUserActionVisible; }
            set { FUserActionVisible = value; }
        }

        public bool TimesofImproveVisible
        {
            get { return FTimesofImproveVisible; }
            set { FTimesofImproveVisible = value; }
        }

        public bool ConnectionVisible
        {
            get { return FConnectionVisible; }
            set { FConnectionVisible = value; }
        }

        public bool SetSchemaVisible
        {
            get { return FSetSchemaVisible; }
            set { FSetSchemaVisible = value; }
        }

        public bool ExeConnectionVisible
        {
            get { return FExeConnectionVisible; }
            set { FExeConnectionVisible = value; }
        }

        public bool ExeSchemaVisible
        {
            get { return FExeSchemaVisible; }
            set { FExeSchemaVisible = value; }
        }

        public bool DateModifiedVisible
        {
            get { return FDateModifiedVisible; }
            set { FDateModifiedVisible = value; }
        }

        /// <summary>
        /// The last of the thirteen visibility flags; each flag's property has an Index property of
        /// the same stem below.
        /// </summary>
        public bool UserCommentsVisible
        {
            get { return FUserCommentsVisible; }
            set { FUserCommentsVisible = value; }
        }

        /// <summary>
        /// Position of the job type row among the job detail rows; the setter stores any int as
        /// given, including negative or repeated values.
        /// </summary>
        public int JobTypeIndex
        {
            get { return FJobTypeIndex; }
            set { FJobTypeIndex = value; }
        }

        public int PathOwnerIndex
        {
            get { return FPathOwnerIndex; }
            set { FPathOwnerIndex = value; }
        }

        public int NameofObjectIndex
        {
            get { return FNameofObjectIndex; }
            set { FNameofObjectIndex = value; }
        }

        public int SummittedByIndex
        {
            get { return FSummittedByIndex; }
            set { FSummittedByIndex = value; }
        }

        /// <summary>
        /// The status row's index is kept apart from StatusVisible: hiding the row does not clear
        /// or change its index.
        /// </summary>
        public int StatusIndex
        {
            get { return FStatusIndex; }
            set { FStatusIndex = value; }
        }

        public int UserActionIndex
        {
            get { return FUserActionIndex; }
            set { FUserActionIndex = value; }
        }

        public int TimesofImproveIndex
        {
            get { return FTimesofImproveIndex; }
            set { FTimesofImproveIndex = value; }
        }

        /// <summary>
        /// Like every index property, this one does not shift the others when it changes;
        /// reordering two rows needs both of their indexes set.
        /// </summary>
        public int ConnectionIndex
        {
            get { return FConnectionIndex; }
            set { FConnectionIndex = value; }
        }

        public int SetSchemaIndex
        {
            get { return FSetSchemaIndex; }
            set { FSetSchemaIndex = value; }
        }

        public int ExeConnectionIndex
        {
            get { return FExeConnectionIndex; }
            set { FExeConnectionIndex = value; }
        }

        public int ExeSchemaIndex
        {
            get { return FExeSchemaIndex; }
            set { FExeSchemaIndex = value; }
        }

        public int DateModifiedIndex
        {
            get { return FDateModifiedIndex; }
            set { FDateModifiedIndex = value; }
        }

        /// <summary>
        /// The last index property; if two rows are given the same index, both keep it, since none
        /// of these setters compares against the others.
        /// </summary>
        public int UserCommentsIndex
        {
            get { return FUserCommentsIndex; }
            set { FUserCommentsIndex = value; }
        }
        #endregion
    }
}
