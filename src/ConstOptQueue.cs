/*
 * Collects the string constants used by the queue optimization code into six static classes:
 * general text pieces and format templates, report control and series names, setting labels,
 * preference log messages and control names, preference section keys, and print-control messages.
 * The classes hold no state and need no call order. Every member is a compile-time const, so its
 * value is copied into each calling assembly when that assembly is built. Entries with {0}-style
 * placeholders are templates for string.Format, and several texts appear under more than one name,
 * in this file or in ConstOptConfirmation.
 */
using System;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Shared building blocks: single-character separators, default values kept as text, XML, RTF
    /// and filter templates, file names and log message texts.
    /// </summary>
    public static class ConstOptQueue
    {
        /// <summary>
        /// The defaults are strings, not numbers, so arithmetic needs int.Parse first, and ordinal
        /// comparison matches only exactly "-1", "-2", "1" or "0", not " 1" or "01".
        /// </summary>
        public const string Default_NegOne = "-1";
        public const string Default_NegTwo = "-2";
        public const string Default__One = "1";
        public const string Default_Zero = "0";
        /// <summary>
        /// The SQL single-line comment marker: a SQL parser ignores everything after it up to the
        /// end of that line.
        /// </summary>
        public const string LineComment = "--";
        public const string UnderS = "_";
        public const string OneSpace = " ";
        public const string CommaStr = ",";
        /// <summary>
        /// One placeholder followed by the word Temp, so string.Format(StrTemp, "Orders") gives
        /// "OrdersTemp".
        /// </summary>
        public const string StrTemp = "{0}Temp";
        public const string BSF = "\"";
        public const string SpR = "|";
        public const string NPcen = "&";
        public const string CharGreater = ">";
        /// <summary>
        /// The XML tag templates take the element name as {0}. For "Job", start gives
        /// "&lt;Job&gt;", no-child gives "&lt;Job /&gt;" and end gives "&lt;/Job&gt;". The name is
        /// inserted as given, so it must already be a valid XML name.
        /// </summary>
        public const string FormatStr_XMLNodeStart = "<{0}>";
        public const string FormatStr_XMLNodeNoChild = "<{0} />";
        public const string FormatStr_XMLNodeEnd = "</{0}>";
        /// <summary>
        /// Leaves the opening tag unfinished with a trailing space, giving "&lt;Job " for "Job", so
        /// attributes can be appended. The text has no closing "&gt;" of its own.
        /// </summary>
        public const string FormatStr_XMLNodeFirstO = "<{0} ";
        public const string HelpProvideError = "HelpProvide is null";
        /// <summary>
        /// RTF font-size control word. RTF measures \fs in half-points, so 17 means 8.5 points.
        /// </summary>
        public const string fontSizeInRTF = @"\fs17";
        /// <summary>
        /// The same control word without a size, so a number can be appended: "\fs" followed by 20
        /// sets 10 points.
        /// </summary>
        public const string fontSizefs = @"\fs";
        /// <summary>
        /// Three line-break texts: a lone line feed, carriage return plus line feed, and the
        /// reversed line feed plus carriage return. The last two are not interchangeable when
        /// splitting or replacing text.
        /// </summary>
        public const string FormatStr_NewLine = "\n";
        public const string FormatStr_ReturnNewLine = "\r\n";
        public const string FormatStr_NewLineReturn = "\n\r";
        /// <summary>
        /// Joins two values with a comma and one space, so ("a", "b") gives "a, b". CommaStr alone
        /// adds no space.
        /// </summary>
        public const string Formatstr_Comma = "{0}, {1}";
        /// <summary>
        /// Filter templates in DataTable/DataView expression syntax, with the column name in square
        /// brackets and the value in single quotes. For ("Status", "Done") the first gives
        /// "[Status]='Done'". For ("JobID", "5", "Cost", "10") the second gives "[JobID]='5' AND
        /// [Cost] &gt; 10", where the last value is unquoted and so is read as a numeric literal.
        /// </summary>
        public const string Formatstr_SelectColumn = "[{0}]='{1}'";
        public const string Formatstr_SelectAndGreater = "[{0}]='{1}' AND [{2}] > {3}";
        /// <summary>
        /// Holds the six-character text #13#10 itself, not an actual line break, so it differs from
        /// FormatStr_ReturnNewLine.
        /// </summary>
        public const string Formatstr_NewlineChar = "#13#10";
        /// <summary>
        /// Font family name passed as text, so it must match an installed font name exactly.
        /// </summary>
        public const string MicrosoftSansSerif = "Microsoft Sans Serif";
        public const string Grammar_date = "date";
        public const string Grammar_sql = "sql";
        /// <summary>
        /// DBLinkObj and FormatStr_ConnProfile use the same template, joining two parts with "@":
        /// ("ORDERS", "REMOTE") gives "ORDERS@REMOTE".
        /// </summary>
        public const string DBLinkObj = "{0}@{1}";
        public const string FormatStr_ConnProfile = "{0}@{1}";
        /// <summary>
        /// Joins an owner and an object name with a dot, so ("APP", "ORDERS") gives "APP.ORDERS".
        /// Neither part is quoted.
        /// </summary>
        public const string FormatStr_DbObj = "{0}.{1}";
        /// <summary>
        /// Column names for related database name, connection and schema. The col prefix is part of
        /// each name and must match the table's columns exactly.
        /// </summary>
        public const string QueryTablesField_RelatedDBName = "colRelatedDBName";
        public const string QueryTablesField_RelatedDBConnection = "colRelatedDBConnection";
        public const string QueryTablesField_RelatedDBSchema = "colRelatedDBSchema";
        public const string DBAccessHelper_PUBLIC = "PUBLIC";
        public const string VarsInitCol_COLUMN_NAME = "COLUMN_NAME";
        public const string VarsInitCol_HIDDEN_COLUMN = "HIDDEN_COLUMN";
        /// <summary>
        /// Upper case, so an ordinal comparison against "Yes" or "yes" does not match.
        /// </summary>
        public const string VarsInitCol_YES = "YES";
        public const string ucVars_ColumnName = "ColumnName";
        public const string ucVars_TypeName = "TypeName";
        /// <summary>
        /// Same text as ConstOptConfirmation.FN_BestAlternativeCriteria, so either constant selects
        /// the same field.
        /// </summary>
        public const string BestAlternativeCriteria = "BestAlternativeCriteria";//Queue batch report xml choose item field name
        /// <summary>
        /// 39 characters: the 26 capital letters, the ten digits, underscore, dollar sign and hash.
        /// Lowercase letters and spaces are not in the set.
        /// </summary>
        public const String CStandardChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_$#";
        public const string cbxCategory_Text = "SQL_OPTIMIZER";
        /// <summary>
        /// Same value as UnderS, so either name yields "_".
        /// </summary>
        public const string UNDERSCORE = "_";
        public const string LoadingQueueScanningOptSetting = "Loading Queue - Scanning Option settings";
        /// <summary>
        /// Starts with a backslash so it can be appended directly to a directory path that has no
        /// trailing separator: "Docs" gives "Docs\QueueDesc.htm".
        /// </summary>
        public const string QueueDeschtm = "\\QueueDesc.htm";
        public const string webBrowserQueueDesc = "webBrowserQueueDesc";
        public const string forceFocus = "forceFocus";
        /// <summary>
        /// A relative path, resolved against the process's current directory rather than
        /// necessarily the executable's folder.
        /// </summary>
        public const string BatchOptimizerEng = @".\OptQEngLib.dll";
        /// <summary>
        /// Filter pair for one column, matching rows equal to or different from a value: ("Status",
        /// "Done") gives "[Status] = 'Done'" and "[Status] &lt;&gt; 'Done'".
        /// </summary>
        public const string FilterBlankString = "[{0}] = '{1}'";
        public const string FilterNotBlankString = "[{0}] <> '{1}'";
        public const string hyplinkID = "Link1";
        /// <summary>
        /// Both message templates take the unhandled action value as {0}, so the text ends with
        /// that value's string form after the colon.
        /// </summary>
        public const string TQueueUItoUIActions = "Unhandle case in ExecuteInUIFromUserControl - TQueueUItoUIActions: {0}";
        public const string TQueueControllerActions = "Unhandle case in ExecuteInUIFromUserControl - TQueueControllerActions: {0}";
        /// <summary>
        /// Layout and translator file names use an ".Xml" extension with a capital X, unlike the
        /// lower-case ".xml" names in ConstOptConfirmation. The difference matters only where file
        /// names are compared case-sensitively.
        /// </summary>
        public const string QueuefrmDeployOutlineLayoutXml = "QueuefrmDeployOutlineLayout.Xml";
        public const string QueuefrmAddSQLToTranslator_NoTranslatedSQLXml = "QueuefrmAddSQLToTranslator_NoTranslatedSQL.Xml";
        public const string QueuefrmAddSQLToTranslator_WithTranslatedSQL = "QueuefrmAddSQLToTranslator_WithTranslatedSQL.Xml";
        public const string QueuefrmAddSQLToTranslatorPlan_FromText = "QueuefrmAddSQLToTranslatorPlan_FromText.Xml";
        public const string QueuefrmAddSQLToTranslatorPlan_ToText = "QueuefrmAddSQLToTranslatorPlan_ToText.Xml";
        public const string QueuefrmAddSQLToTranslatorPlan_ExistPlan = "QueuefrmAddSQLToTranslatorPlan_ExistPlan.Xml";
        /// <summary>
        /// A greater-than sign followed by a space, unlike CharGreater, which has no space.
        /// </summary>
        public const string GreaterThan = "> ";
    }

    /// <summary>
    /// Names of report controls, chart series, data columns, .NET type names and log messages for
    /// the queue summary and job reports.
    /// </summary>
    public static class ConstOptQueueReport
    {
        public const string TotalImprovement = "TotalImprovement";
        public const string XrTimesofImprove = "xrTimesofImprove";
        public const string ObjectName = "ObjectName";
        public const string XrNameofObject = "xrNameofObject";
        public const string JobPath = "JobPath";
        public const string XrPathOwner = "xrPathOwner";
        public const string JobType = "JobType";
        public const string XrJobType = "xrJobType";
        public const string XrSortOrder = "xrSortOrder";
        /// <summary>
        /// TotalImprovement followed by " DESC", which DataView.Sort reads as ordering rows by that
        /// column from highest to lowest.
        /// </summary>
        public const string TotalImprovementDESC = "TotalImprovement DESC";
        public const string SerSQLSimple = "SerSQLSimple";
        public const string SerSQLComplex = "SerSQLComplex";
        public const string SerSQLProblematic = "SerSQLProblematic";
        /// <summary>
        /// Full .NET type names in the form Type.GetType accepts for core types. SystemDouble and
        /// SystemString below follow the same form.
        /// </summary>
        public const string SystemInt32 = "System.Int32";
        public const string InvalidSQL = "InvalidSQL";
        public const string SimpleSQL = "SimpleSQL";
        public const string ComplexSQL = "ComplexSQL";
        public const string ProblematicSQL = "ProblematicSQL";
        public const string SystemDouble = "System.Double";
        public const string SystemString = "System.String";
        public const string ChtImprovement = "chtImprovement";
        public const string ChtJobOptStatus = "chtJobOptStatus";
        public const string ChtTotalJobs = "chtTotalJobs";
        public const string ChtSQLInfo = "chtSQLInfo";
        public const string ChtAllSQL = "chtAllSQL";
        public const string ChtSQL = "chtSQL";
        public const string XrPageInfo1 = "xrPageInfo1";
        public const string XrPictureBox2 = "xrPictureBox2";
        public const string XrPictureBox1 = "xrPictureBox1";
        public const string LblForOracle = "lblForOracle";
        public const string LblSQLOptimizer = "lblSQLOptimizer";
        public const string LblQuest = "lblQuest";
        public const string PicSQLOptimizer = "picSQLOptimizer";
        public const string CancelButtonClicked = "Cancel button clicked.";
        public const string OKButtonClicked = "OK button clicked.";
        public const string FrmQueueSummaryReportOption_FormClosed = "frmQueueSummaryReportOption_FormClosed";
        public const string LblConvertedSQLTextValue = "lblConvertedSQLTextValue";
        public const string LblBestAltSQLTextValue = "lblBestAltSQLTextValue";
        public const string LblOriSQLTextValue = "lblOriSQLTextValue";
        public const string XrLabel2 = "xrLabel2";
        public const string BatchOptimizeSQLSummaryReportOptionsSaveSetting = "Batch Optimize SQL - Summary Report Options : Save setting.";
        public const string SerBestNoImprovment = "serBestNoImprovment";
        public const string SerBestSQLImprovment = "serBestSQLImprovment";
        public const string SerOrgSQL = "serOrgSQL";
        public const string LoadingBatchOptimizeSQLSummaryReportSettings = "Loading Batch Optimize SQL Summary Report settings";
        public const string BatchOptimizeSQLJobReportOptionsSaveSetting = "Batch Optimize SQL - Job Report Options : Save setting.";
        public const string LoadingBatchOptimizeSQLJobReportSettings = "Loading Batch Optimize SQL Job Report settings";
        public const string BatchOptimizeSQLJobReport = "Batch Optimize SQL Job Report";
        public const string JobTypeSeparator = "->";
    }

    /// <summary>
    /// Setting labels and short value codes for queue parameters, such as execution modes, report
    /// section names and SQL type choices.
    /// </summary>
    public static class ConstParaQueue
    {
        /// <summary>
        /// CharTrue and T both hold "T", and F holds "F", so a flag stored as one of these letters
        /// compares equal whichever name is used.
        /// </summary>
        public const string CharTrue = "T";
        public const string DevT = "DevT";
        public const string F = "F";
        public const string T = "T";
        public const string Response = "Response";
        public const string Elapsed = "Elapsed";
        public const string AllSQLOnce = "AllSQLOnce";
        public const string AllSQLTwice = "AllSQLTwice";
        public const string Original = "Original";
        public const string TwiceWithUDTime = "TwiceWithUDTime";
        public const string UserDefined = "UserDefined";
        public const string OriginalSQL = "OriginalSQL";
        public const string FasterSQL = "FasterSQL";
        public const string Rewrite = "Rewrite";
        public const string Baseline = "Baseline";
        public const string ScenarioSQLDetailShowGraph = "Scenario SQL Detail Show Graph";
        public const string ScenarioComparisonShowGraph = "Scenario Comparison Show Graph";
        public const string ScenarioComparisonViewStyleBaseline = "Scenario Comparison View Style - Baseline";
        public const string ScenarioComparisonViewStyle = "Scenario Comparison View Style";
        public const string NumberOfBestResponseTimeSQL = "Number of best response time SQL";
        public const string FasterAlternativesSQLInFirstRowElapsedTimeIncluded = "Faster alternatives SQL in First Row Elapsed Time included";
        public const string FirstRowElapsedTimeSQLIncluded = "First row elapsed time SQL included";
        public const string NumberOfBestElapsedTimeSQL = "Number of best elapsed time SQL";
        public const string FasterAlternativesSQLInTotalElapsedTimeIncluded = "Faster alternatives SQL in Total Elapsed Time included";
        public const string TotalElapsedTimeSQLIncluded = "Total elapsed time SQL included";
        public const string UserDefinedSQLIncluded = "User defined SQL included";
        public const string OriginalSQLIncluded = "Original SQL included";
        public const string ExecuteNumberOfTimes = "Execute number of times";
        public const string TerminateExecutionIfRunsLongerThan = "Terminate execution if runs longer than";
        public const string ExecuteOnlyTheseSQLAlternatives = "Execute only these SQL alternatives";
        public const string LessThanTheOriginalSQLByNTimes = "Less than the original SQL by N times";
        public const string LessThanTheOriginalSQLByPercentage = "Less than the original SQL by percentage";
        public const string NumberOfAlternativesWithLowestCost = "Number of alternatives with lowest cost";
        public const string CancelationDelaySecondsBatchRun = "Cancelation delay (seconds) - Batch Run";
        public const string MaximumAlternativesExecuted = "Maximum alternatives executed";
        public const string MinimumAlternativesExecuted = "Minimum alternatives executed";
        public const string WithCostLessThanOriginalSQLByPrecentage = "With cost less than original SQL by precentage";
        public const string NumberOfSQLAlternativesToSelectAsTheRepresentatives = "Number of SQL alternatives to select as the representatives";
        public const string ResolutionReportImageModeSelectedValue = "Resolution Report - Image Mode Selected Value";
        public const string ResolutionReportScenarioListMode = "Resolution Report - Scenario List Mode";
        public const string ResolutionReportExecutionStatisticsComparison = "Resolution Report - Execution Statistics Comparison";
        public const string ResolutionReportOther = "Resolution Report - Other";
        public const string ResolutionReportExecutionStatistics = "Resolution Report - Execution Statistics";
        public const string ResolutionReportExecutionPlan = "Resolution Report - Execution Plan";
        public const string ResolutionReportSQLText = "Resolution Report - SQL Text";
        public const string ResolutionReportScenarioList = "Resolution Report - Scenario List";
        public const string ResolutionReportSessionInfo = "Resolution Report - Session Info";
        public const string ResolutionReportBestAlternative = "Resolution Report - Best Alternative";
        public const string ResolutionReportOriginalSQL = "Resolution Report - Original SQL";
        public const string ResolutionReportComparisonGraph = "Resolution Report - Comparison Graph";
        public const string ResolutionReportSummary = "Resolution Report - Summary";
        public const string JobReportBestAlternativeSQLPlan = "Job Report - Best Alternative SQL Plan";
        public const string JobReportBestAlternativeSQLText = "Job Report - Best Alternative SQL Text";
        public const string JobReportOriginalConvertedSQL = "Job Report - Original Converted SQL";
        public const string JobReportOriginalSQLPlan = "Job Report - Original SQL Plan";
        public const string JobReportOriginalSQLText = "Job Report - Original SQL Text";
        public const string JobReportSQLUserComment = "Job Report - SQL User Comment";
        public const string JobReportSQLInformation = "Job Report - SQL Information";
        public const string JobReportImageModeSelectedValue = "Job Report - Image Mode Selected Value";
        public const string SummaryReportJobOptimizationStatus = "Summary Report - Job Optimization Status";
        public const string SummaryReportGroupInfo = "Summary Report - Group Info.";
        public const string SummaryReportAllJobsDetails = "Summary Report - All Jobs Details";
        public const string SummaryReportTop10JobsList = "Summary Report - Top 10 Jobs List";
        public const string SummaryReportJobsSummary = "Summary Report - Jobs Summary";
        public const string SummaryReportNumberOfJobsImproved = "Summary Report - Number of Jobs Improved";
        public const string SummaryReportNumberOfSQLsImproved = "Summary Report - Number of SQLs Improved";
        public const string SummaryReportOverallImprovement = "Summary Report - Overall Improvement";
        public const string NumberOfRowsReturnedInASingleNetworkTransfer = "Number of rows returned in a single network transfer";
        public const string LimitRowsRetrievedTo = "Limit rows retrieved to:";
        public const string LimitRowsRetrieved = "Limit rows retrieved";
        public const string RowRetrieval = "Row Retrieval";
        /// <summary>
        /// Both extensions include the leading dot, so they can be appended directly to a base
        /// name: "job" gives "job.jbd".
        /// </summary>
        public const string Spf = ".spf";
        public const string Jbd = ".jbd";
        public const string BestAlternativeSelectedBasedOnLowest = "Best alternative selected based on lowest";
        public const string ExecuteSQLTypesMerge = "Execute SQL types - Merge";
        public const string ExecuteSQLTypesDelete = "Execute SQL types - Delete";
        public const string ExecuteSQLTypesUpdate = "Execute SQL types - Update";
        public const string ExecuteSQLTypesInsert = "Execute SQL types - Insert";
        public const string ExecuteSQLTypesSelect = "Execute SQL types - Select";
        public const string SQLToOptimizeSimple = "SQL to optimize - Simple";
        public const string SQLToOptimizeComplex = "SQL to optimize - Complex";
        public const string SQLToOptimizeProblematic = "SQL to optimize - Problematic";
        public const string ScanWhenJobAdded = "Scan when Job added";
        /// <summary>
        /// ConstPrefQueue.ClientDynamic holds the same text as ClientDynamic here, so values
        /// written through either class compare equal.
        /// </summary>
        public const string RunOnServer = "RunOnServer";
        public const string RunOnClient = "RunOnClient";
        public const string ServerStatic = "ServerStatic";
        public const string ServerDynamic = "ServerDynamic";
        public const string ClientDynamic = "ClientDynamic";
    }

    /// <summary>
    /// Log message texts and control names for the batch optimization preference pages.
    /// </summary>
    public static class ConstPrefQueue
    {
        public const string BatchOptimizeSQLExecutionSaveSetting = "Batch Optimize SQL - Execution : Save setting.";
        public const string BatchOptimizeSQLExecutionValidateInput = "Batch Optimize SQL - Execution : Validate input.";
        public const string ChkTwiceWithUDTime = "chkTwiceWithUDTime";
        public const string LoadingBatchOptimizeSQLSettings = "Loading Batch Optimize SQL settings";
        public const string QueueOptionsSaveSetting = "Queue Options: Save setting.";
        /// <summary>
        /// Same text as ConstParaQueue.UserDefined, so a value saved under one name matches a check
        /// made with the other.
        /// </summary>
        public const string UserDefined = "UserDefined";
        public const string CommonExecutionSaveSetting = "Common - Execution : Save setting.";
        public const string BatchOptimizeSQLBestAlternativeSaveSetting = "Batch Optimize SQL - Best Alternative: Save setting.";
        public const string BatchOptimizeSQLTerminationCriteriaSaveSetting = "Batch Optimize SQL - Termination Criteria : Save setting.";
        public const string QueueOptionsLoadSetting = "Queue Options: Load Setting";
        public const string LoadingQueueExecutionMethodSettings = "Loading Queue - Execution Method settings";
        public const string ChkLessNTime = "chkLessNTime";
        public const string ChkLessPercentage = "chkLessPercentage";
        public const string BatchOptimizeSQLTerminationCriteriaValidateInput = "Batch Optimize SQL - Termination Criteria: Validate input.";
        public const string ChkLowestCost = "chkLowestCost";
        public const string ChkPercentage = "chkPercentage";
        public const string LoadingBatchOptimizeSQLBestAlternativeSettings = "Loading Batch Optimize SQL Best Alternative settings";
        public const string SQLToExecute = "SQLToExecute";
        public const string ExecuteAlternative = "ExecuteAlternative";
        public const string ClientDynamic = "ClientDynamic";
        public const string LoadingTerminationCriteriaSettings = "Loading Termination Criteria settings";
    }

    /// <summary>
    /// Key names for the optimization and index preference sections.
    /// </summary>
    public static class ConstPreferenceLab
    {
        public const string IndexType = "IndexType";
        public const string IndexOptions = "IndexOptions";
        public const string IndexIntelligence = "IndexIntelligence";
        public const string OptQuota = "OptQuota";
        public const string OptOthers = "OptOthers";
        public const string OptParallel = "OptParallel";
        public const string OptJoinOrder = "OptJoinOrder";
        public const string OptTrans = "OptTrans";
        public const string OptAccess = "OptAccess";
        public const string OptOptApproaches = "OptOptApproaches";
        public const string OptOpt = "OptOpt";
        public const string OptimizeSQL = "Optimize SQL";
        public const string OptIntelligence = "OptIntelligence";
        public const string Content = "Content";
        public const string OptzIntelligence = "OptzIntelligence";
        /// <summary>
        /// OptzIntelligence with ".xml" appended, using a lower-case extension.
        /// </summary>
        public const string OptzIntelligenceXml = "OptzIntelligence.xml";
    }

    /// <summary>
    /// Log message texts for the print control.
    /// </summary>
    public static class ConstPrintControl
    {
        /// <summary>
        /// These texts equal ConstOptQueueReport.LoadingBatchOptimizeSQLJobReportSettings and
        /// BatchOptimizeSQLJobReportOptionsSaveSetting, so messages logged under either name read
        /// the same.
        /// </summary>
        public const string LoadingBatchOptSQLJobreportSettting = "Loading Batch Optimize SQL Job Report settings";
        public const string BatchOptSQLSaveSetting = "Batch Optimize SQL - Job Report Options : Save setting.";
    }
}
