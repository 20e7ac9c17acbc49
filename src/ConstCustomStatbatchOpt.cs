/*
 * Holds the fixed strings for custom batch-optimize settings: fourteen pairs of 'Begin - ' and
 * 'End - ' markers around a category name, the headings and option labels shown for those
 * categories, bucket labels for percentages, hint counts and quotas, and a few outcome and
 * bind-variable labels. Every member is a public const string, so the C# compiler copies each
 * value into any assembly that reads it at build time; after a value changes, every consuming
 * assembly must be rebuilt or it keeps the old text. Members of one group are scattered rather
 * than ordered, and declaration order has no effect on any value.
 */
namespace Quest.Tuning.Oracle.Queue
{
	/// <summary>
	/// Summary description for ConstCustomStatbatchOpt.
	/// </summary>
	public static class ConstCustomStatbatchOpt
	{
		/// <summary>
		/// Each End marker is its Begin marker with the 'Begin - ' prefix swapped for 'End - '; the
		/// Begin for this category follows the heading below it. Editing one side of a pair without
		/// the other leaves the two texts out of step.
		/// </summary>
		public const string EndUsageStatistics_Custom_BatchOptimize_Percentage_of_Best_Alternative_Improvement = "End - UsageStatistics_Custom_BatchOptimize_Percentage_of_Best_Alternative_Improvement";
		/// <summary>
		/// Heading text with spaces and capitals, unlike the underscored category name embedded in
		/// the markers around it.
		/// </summary>
		public const string PercentageOfBestAlternativeImprovement = "Percentage of Best Alternative Improvement";
		public const string BeginUsageStatistics_Custom_BatchOptimize_Percentage_of_Best_Alternative_Improvement = "Begin - UsageStatistics_Custom_BatchOptimize_Percentage_of_Best_Alternative_Improvement";
		public const string EndUsageStatistics_Custom_BatchOptimize_Best_Alternative_Selection_Criteria = "End - UsageStatistics_Custom_BatchOptimize_Best_Alternative_Selection_Criteria";
		/// <summary>
		/// Display form with a space; the compact 'UserDefined' declared further down has a
		/// different value, and the trailing digit is all that keeps the two identifiers apart.
		/// </summary>
		public const string UserDefined1 = "User Defined";
        /// <summary>
        /// Measure labels written as display text; ConstLabTestRunCommon carries the compact node
        /// values 'FirstRowTime' and 'ElapsedTime' beside these.
        /// </summary>
        public const string FirstRowTime = "First Row Time";
        public const string ElapsedTime = "Elapsed Time";
        public const string TypeOfAdditionalSQLAlternativesToExecute = "Type of Additional SQL Alternatives to Execute";
		public const string BeginUsageStatistics_Custom_BatchOptimize_Best_Alternative_Selection_Criteria = "Begin - UsageStatistics_Custom_BatchOptimize_Best_Alternative_Selection_Criteria";
		public const string EndUsageStatistics_Custom_BatchOptimize_Type_of_Additional_SQL_Alternatives_to_Execute = "End - UsageStatistics_Custom_BatchOptimize_Type_of_Additional_SQL_Alternatives_to_Execute";
		/// <summary>
		/// Three termination labels compare an alternative's run time with a user-defined time, the
		/// original SQL's run time or the fastest SQL's run time; they are full sentences, so a
		/// comparison must match the entire text.
		/// </summary>
		public const string TerminateExecutionOfSQLAlternativeIfItRunsLongerThanUserDefinedTime = "Terminate execution of SQL alternative if it runs longer than user defined time";
		/// <summary>
		/// Option labels for which extra alternatives run: all whose cost is at most the
		/// original's, or a percentage of the cheapest, bounded by a minimum and maximum count.
		/// </summary>
		public const string AllAlternativesWithCostLessThanOrEqualToOriginalSQL = "All alternatives with cost less than or equal to original SQL";
		public const string TerminateExecutionOfSQLAlternativeIfItRunsLongerThanTheOriginalSQLRunTime = "Terminate execution of SQL alternative if it runs longer than the original SQL run time";
		public const string DefinedPercentageOfAlternativesWithLowestCostWithinSpecifiedMinimumAndMaximumNumbersOfAlternatives = "Defined percentage of alternatives with lowest cost (within specified minimum and maximum numbers of alternatives)";
		public const string BeginUsageStatistics_Custom_BatchOptimize_Type_of_Additional_SQL_Alternatives_to_Execute = "Begin - UsageStatistics_Custom_BatchOptimize_Type_of_Additional_SQL_Alternatives_to_Execute";
		public const string EndUsageStatistics_Custom_BatchOptimize_SQL_Termination_Criteria = "End - UsageStatistics_Custom_BatchOptimize_SQL_Termination_Criteria";
		/// <summary>
		/// Compact one-word values with no spaces, 'UserDefined', 'OriginalSQL' and 'FasterSQL',
		/// sit beside the sentence-length termination labels; a string check written against one
		/// form does not match the other.
		/// </summary>
		public const string UserDefined = "UserDefined";
		public const string OriginalSQL = "OriginalSQL";
		public const string TerminateExecutionOfSQLAlternativeIfItRunsLongerThanRunTimeOfTheFastestSQL = "Terminate execution of SQL alternative if it runs longer than run time of the fastest SQL";
		public const string FasterSQL = "FasterSQL";
		public const string SQLTerminationCriteria = "SQL Termination Criteria";
		public const string BeginUsageStatistics_Custom_BatchOptimize_SQL_Termination_Criteria = "Begin - UsageStatistics_Custom_BatchOptimize_SQL_Termination_Criteria";
		public const string EndUsageStatistics_Custom_BatchOptimize_Run_Time_Retrieval_Method = "End - UsageStatistics_Custom_BatchOptimize_Run_Time_Retrieval_Method";
		public const string EndUsageStatistics_Custom_BatchOptimize_RunOn = "End - UsageStatistics_Custom_BatchOptimize_RunOn";
	    /// <summary>
	    /// Four run-time retrieval choices: one run each, two runs keeping the second time, two
	    /// runs for the original only, or two runs when the original is faster than a set time.
	    /// </summary>
	    public const string RunAllSQLOnce = "Run all SQL once";
	    public const string RunAllSQLTwiceUsingTheSecondRunTime = "Run all SQL twice using the second run time";
	    public const string RunOriginalSQLTwiceUsingSecondRunTimeAndAllOthersOnce = "Run original SQL twice using second run time and all others once";
	    public const string RunAllSQLTwiceIfOriginalSQLRunsFasterThanDefinedTime = "Run all SQL twice if original SQL runs faster than defined time";

        /// <summary>
        /// Headings for the retrieval method and the run location; the three 'Value_' labels that
        /// follow are the run location choices, with the server-static one marked as default inside
        /// its own text.
        /// </summary>
        public const string RunTimeRetrievalMethod = "Run Time Retrieval Method";
        public const string RunOn = "Run On";
        public const string Value_RunonServerStatic = "Run on Server as static SQL (Default)";
        public const string Value_RunonServerDynamic = "Run on Server as dynamic SQL";
        public const string Value_RunonClient = "Run on Client";

        public const string BeginUsageStatistics_Custom_BatchOptimize_Run_Time_Retrieval_Method = "Begin - UsageStatistics_Custom_BatchOptimize_Run_Time_Retrieval_Method";
		public const string BeginUsageStatistics_Custom_BatchOptimize_RunOn = "Begin - UsageStatistics_Custom_BatchOptimize_RunOn";
		public const string EndUsageStatistics_Custom_BatchOptimize_SQL_Type_for_Auto_Execute = "End - UsageStatistics_Custom_BatchOptimize_SQL_Type_for_Auto_Execute";
		/// <summary>
		/// Auto-execute labels: one option for all statement types, one for none, and labels
		/// joining SELECT, UPDATE, MERGE, INSERT and DELETE with plus signs, from four kinds down
		/// to single kinds.
		/// </summary>
		public const string PerformAutoExecutionForAllSQLTypes = "Perform auto execution for all SQL types";
		public const string UPDATEMERGEINSERTDELETE = "UPDATE + MERGE + INSERT + DELETE";
		public const string SELECTUPDATEMERGEDELETE = "SELECT + UPDATE + MERGE + DELETE";
		public const string SELECTUPDATEMERGEINSERT = "SELECT + UPDATE + MERGE + INSERT";
		public const string MERGEINSERTDELETE = "MERGE + INSERT + DELETE";
		public const string UPDATEMERGEDELETE = "UPDATE + MERGE + DELETE";
		public const string UPDATEMERGEINSERT = "UPDATE + MERGE + INSERT";
		public const string SELECTINSERTDELETE = "SELECT + INSERT + DELETE";
		public const string SELECTMERGEDELETE = "SELECT + MERGE + DELETE";
		public const string SELECTMERGEINSERT = "SELECT + MERGE + INSERT";
		public const string SELECTUPDATEDELETE = "SELECT + UPDATE +DELETE";
		public const string SELECTUPDATEINSERT = "SELECT + UPDATE + INSERT";
		public const string SELECTUPDATEMERGE = "SELECT + UPDATE + MERGE";
		public const string INSERTDELETE = "INSERT + DELETE";
		public const string MERGEDELETE = "MERGE + DELETE";
		public const string UPDATEDELETE = "UPDATE + DELETE";
		public const string MERGEINSERT = "MERGE + INSERT";
		public const string UPDATEINESRT = "UPDATE + INESRT";
		public const string UPDATEMERGE = "UPDATE + MERGE";
		public const string SELECTDELETE = "SELECT + DELETE";
		public const string SELECTINSERT = "SELECT + INSERT";
		public const string SELECTMERGE = "SELECT + MERGE";
		public const string SELECTUPDATE = "SELECT + UPDATE";
		public const string DELETEOnly = "DELETE only";
		public const string INSERTOnly = "INSERT only";
		public const string MERGEOnly = "MERGE only";
		public const string UPDATEOnly = "UPDATE only";
		/// <summary>
		/// The default marker is part of the text, so this label compares equal only to 'SELECT
		/// only (default)', never to 'SELECT only'.
		/// </summary>
		public const string SELECTOnlyDefault = "SELECT only (default)";
		public const string DoNotPerformAutoExecutionForAllSQLTypes = "Do not perform auto execution for all SQL types";
		public const string SQLClassificationForAutoOptimize = "SQL Classification for Auto Optimize";
		public const string BeginUsageStatistics_Custom_BatchOptimize_SQL_Type_for_Auto_Execute = "Begin - UsageStatistics_Custom_BatchOptimize_SQL_Type_for_Auto_Execute";
		public const string EndUsageStatistics_Custom_BatchOptimize_SQL_Classification_for_Auto_Optimize = "End - UsageStatistics_Custom_BatchOptimize_SQL_Classification_for_Auto_Optimize";
		/// <summary>
		/// Auto-optimize classification choices combine Simple, Complex and Problematic; the
		/// default choice, Problematic plus Complex, is again marked inside the text.
		/// </summary>
		public const string PerformAutoOptimizationForAllSQLClassification = "Perform auto optimization for all SQL classification";
		public const string ComplexSimple = "Complex + Simple";
		public const string ProblematicSimple = "Problematic + Simple";
		public const string ProblematicComplexDefault = "Problematic + Complex (default)";
		public const string SimpleSQLOnly = "Simple SQL only";
		public const string ComplexSQLOnly = "Complex SQL only";
		public const string ProblematicSQLOnly = "Problematic SQL only";
		public const string DoNotPerformAutoOptimizationForAllSQLClassifications = "Do not perform auto optimization for all SQL classifications";
		public const string BeginUsageStatistics_Custom_BatchOptimize_SQL_Classification_for_Auto_Optimize = "Begin - UsageStatistics_Custom_BatchOptimize_SQL_Classification_for_Auto_Optimize";
		public const string EndUsageStatistics_Custom_BatchOptimize_Original_SQL_Classification = "End - UsageStatistics_Custom_BatchOptimize_Original_SQL_Classification";
		/// <summary>
		/// Single-word classification names for the original SQL, including 'Invalid', which none
		/// of the auto-optimize combinations above name.
		/// </summary>
		public const string Simple = "Simple";
		public const string Problematic = "Problematic";
		public const string Invalid = "Invalid";
		public const string Complex = "Complex";
		public const string OriginalSQLClassification = "Original SQL Classification";
		public const string BeginUsageStatistics_Custom_BatchOptimize_Original_SQL_Classification = "Begin - UsageStatistics_Custom_BatchOptimize_Original_SQL_Classification";
		public const string EndUsageStatistics_Custom_BatchOptimize_Optimize_Custom_Number_of_Hints_Selected = "End - UsageStatistics_Custom_BatchOptimize_Optimize_Custom_Number_of_Hints_Selected";
		/// <summary>
		/// 'Custom' and 'Predefined' stand alone with no prefix or suffix, unlike the 'Predefined -
		/// ' labels of the intelligence type group.
		/// </summary>
		public const string Custom = "Custom";
		public const string OptimizeCustomNumberOfHintsSelected = "Optimize Custom Number of Hints Selected";
		public const string BeginUsageStatistics_Custom_BatchOptimize_Optimize_Custom_Number_of_Hints_Selected = "Begin - UsageStatistics_Custom_BatchOptimize_Optimize_Custom_Number_of_Hints_Selected";
		public const string EndUsageStatistics_Custom_BatchOptimize_Optimize_Custom_Total_Quota = "End - UsageStatistics_Custom_BatchOptimize_Optimize_Custom_Total_Quota";
		public const string OptimizeCustomTotalQuota = "Optimize Custom Total Quota";
		public const string BeginUsageStatistics_Custom_BatchOptimize_Optimize_Custom_Total_Quota = "Begin - UsageStatistics_Custom_BatchOptimize_Optimize_Custom_Total_Quota";
		public const string EndUsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Level = "End - UsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Level";
		public const string Predefined = "Predefined";
		public const string OptimizeIntelligenceLevel = "Optimize Intelligence Level";
		public const string BeginUsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Level = "Begin - UsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Level";
		public const string EndUsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Type = "End - UsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Type";
		/// <summary>
		/// Each 'Predefined - ' label is its plain twin with that prefix added, e.g. 'Use Access
		/// Paths hints only' becomes 'Predefined - Use Access Paths hints only'. The Oracle
		/// optimization hints pair differs: its predefined form also ends in ' (default)', so
		/// prefixing the plain label alone yields a different string.
		/// </summary>
		public const string PredefinedUseParallelExecutionHintsOnly = "Predefined - Use Parallel Execution hints only";
		public const string UseParallelExecutionHintsOnly = "Use Parallel Execution hints only";
		public const string PredefinedUseJoinOrdersOperationsHintsOnly = "Predefined - Use Join Orders / Operations hints only";
		public const string UseJoinOrdersOperationsHintsOnly = "Use Join Orders / Operations hints only";
		public const string PredefinedUseQueryTransformationsHintsOnly = "Predefined - Use Query Transformations hints only";
		public const string UseQueryTransformationsHintsOnly = "Use Query Transformations hints only";
		public const string PredefinedUseAccessPathsHintsOnly = "Predefined - Use Access Paths hints only";
		public const string UseAccessPathsHintsOnly = "Use Access Paths hints only";
		public const string PredefinedDoNotUseOracleOptimizationHints = "Predefined - Do not use Oracle optimization hints";
		public const string DoNotUseOracleOptimizationHints = "Do not use Oracle optimization hints";
		public const string PredefinedUseDataWarehouseOLAP = "Predefined - Use Data Warehouse / OLAP";
		public const string UseDataWarehouseOLAP = "Use Data Warehouse / OLAP";
		public const string PredefinedUseOracleOptimizationHintsDefault = "Predefined - Use Oracle optimization hints (default)";
		public const string UseOracleOptimizationHints = "Use Oracle optimization hints";
		public const string OptimizeIntelligenceType = "Optimize Intelligence Type";
		public const string BeginUsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Type = "Begin - UsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Type";
		public const string EndUsageStatistics_Custom_BatchOptimize_Add_Job_Type = "End - UsageStatistics_Custom_BatchOptimize_Add_Job_Type";
        /// <summary>
        /// Job source labels for adding a job: scanned SQL, database object kinds, SGA inspection,
        /// source code kinds and raw SQL text; the object kinds share the 'Database Objects - '
        /// prefix.
        /// </summary>
        public const string ScanSQL = "Scan SQL";
        public const string FoglightPerformanceAnalysisForOracle = "Foglight Performance Investigator for Oracle";
		public const string DatabaseObjectsView = "Database Objects - View";
		public const string DatabaseObjectsTrigger = "Database Objects - Trigger";
		public const string DatabaseObjectsProcedure = "Database Objects - Procedure";
		public const string DatabaseObjectsPackage = "Database Objects - Package";
		public const string DatabaseObjectsMaterializedView = "Database Objects - Materialized View";
		public const string DatabaseObjectsFunction = "Database Objects - Function";
		public const string InspectSGA = "Inspect SGA";
		public const string SoruceCodeSQLPlus = "Soruce Code - SQL Plus";
		public const string SoruceCodeCobol = "Soruce Code - Cobol";
		public const string SoruceCodeBinary = "Soruce Code - Binary";
		public const string SQLText = "SQL Text";
		public const string AddJobType = "Add Job Type";
		public const string BeginUsageStatistics_Custom_BatchOptimize_Add_Job_Type = "Begin - UsageStatistics_Custom_BatchOptimize_Add_Job_Type";

		/// <summary>
		/// Percentage buckets from highest to lowest. For whole-number percentages they leave no
		/// gap from below 1 up to 100: 15 falls in '11% ~ 19% of total', 6 in '6% ~ 10% of total',
		/// 0 in '&lt; 1% of total'. Member names are the bounds' digits run together, so _15OfTotal
		/// means 1 to 5 percent, not 15.
		/// </summary>
		public const string _90100OfTotal = "90% ~ 100% of total";
		public const string _8089OfTotal = "80% ~ 89% of total";
		public const string _7079OfTotal = "70% ~ 79% of total";
		public const string _6069OfTotal = "60% ~ 69% of total";
		public const string _5059OfTotal = "50% ~ 59% of total";
		public const string _4049OfTotal = "40% ~ 49% of total";
		public const string _3039OfTotal = "30% ~ 39% of total";
		public const string _2029OfTotal = "20% ~ 29% of total";
		public const string _1119OfTotal = "11% ~ 19% of total";
		public const string _610OfTotal = "6% ~ 10% of total";
		public const string _15OfTotal = "1% ~ 5% of total";
		public const string _1OfTotal = "< 1% of total";

		/// <summary>
		/// Label for the case with no best alternative, kept with the buckets rather than given a
		/// number.
		/// </summary>
		public const string NoBestAlternativeFound = "No Best Alternative Found";
		/// <summary>
		/// Hint-count buckets: widths of 5 up to 40, then 10 up to 60, then open-ended above 60.
		/// For example 33 hints fall in '31 ~ 35' and 45 in '41 ~ 50'. _15 and _610 here are '1 ~
		/// 5' and '6 ~ 10', values distinct from the percentage members with similar names.
		/// </summary>
		public const string _60 = "> 60";
		public const string _5160 = "51 ~ 60";
		public const string _4150 = "41 ~ 50";
		public const string _3640 = "36 ~ 40";
		public const string _3135 = "31 ~ 35";
		public const string _2630 = "26 ~ 30";
		public const string _2125 = "21 ~ 25";
		public const string _1620 = "16 ~ 20";
		public const string _1115 = "11 ~ 15";
		public const string _610 = "6 ~ 10";
		public const string _15 = "1 ~ 5";
		/// <summary>
		/// Zero hints lies below the '1 ~ 5' bucket, and this label is the one worded for that
		/// case.
		/// </summary>
		public const string NoHintsSelected = "No hints selected";

		/// <summary>
		/// Quota buckets with thousands separators in the text but not in the names: _15001999 is
		/// '1,500 ~ 1,999' and _1499 is '1 ~ 499', not 1,499. Whole numbers from 1 upward are
		/// covered without gap; 12,000 falls in '10,000 ~ 14,999' and 100,000 in the top bucket.
		/// </summary>
		public const string _100000 = ">= 100,000";
		public const string _5000099999 = "50,000 ~ 99,999";
		public const string _3000049999 = "30,000 ~ 49,999";
		public const string _2500029999 = "25,000 ~ 29,999";
		public const string _2000024999 = "20,000 ~ 24,999";
		public const string _1500019999 = "15,000 ~ 19,999";
		public const string _1000014999 = "10,000 ~ 14,999";
		public const string _60009999 = "6,000 ~ 9,999";
		public const string _40005999 = "4,000 ~ 5,999";
		public const string _20003999 = "2,000 ~ 3,999";
		public const string _15001999 = "1,500 ~ 1,999";
		public const string _10001499 = "1,000 ~ 1,499";
		public const string _500999 = "500 ~ 999";
		public const string _1499 = "1 ~ 499";
		
		/// <summary>
		/// Five level labels, each 'Level ' followed by one digit.
		/// </summary>
		public const string Level5 = "Level 5";
		public const string Level4 = "Level 4";
		public const string Level3 = "Level 3";
		public const string Level2 = "Level 2";
		public const string Level1 = "Level 1";

	    public const string Value_AllOK = "All OK";
	    public const string Value_AllFail = "All Fail";
	    public const string Value_Partial = "Partial";

        /// <summary>
        /// Bind-variable labels crossing two operations, auto capture and auto fill, with two
        /// scopes, per SQL and per action, giving four labels.
        /// </summary>
        public const string BindAutoCapturePerSQL = "Bind Auto Capture Per SQL";
        public const string BindAutoFillPerSQL = "Bind Auto Fill Per SQL";
        public const string BindAutoCapturePerAction = "Bind Auto Capture Per Action";
        public const string BindAutoFillPerAction = "Bind Auto Fill Per Action";
    }
}
