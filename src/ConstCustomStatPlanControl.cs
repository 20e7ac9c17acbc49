/*
 * Holds only compile-time string constants for plan-control usage statistics: paired "Begin - "
 * and "End - " marker strings, attribute labels, and option values for each setting, with the
 * default option marked by a "(Default)" suffix inside its text. The class has no methods and no
 * state, so any meaning comes from callers comparing or writing these exact strings. Because every
 * member is const, its text is copied into each assembly that reads it at build time, so changing
 * a value needs those callers rebuilt. Many members share identical text or differ from another
 * member only in the letter case of the identifier.
 */
using System;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue
{
    // +Usage_Statistics
    public static class ConstCustomStatPlanControl
    {
        //Before and after view
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Mode = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Mode";
        /// <summary>
        /// Each Begin marker in this block has an End twin further down with the same suffix after
        /// "End - ", so adding a setting means adding both halves. The two blocks hold the same
        /// fifteen suffixes: Mode, four Usage items, seven Custom items and three Special items.
        /// </summary>
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed";
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Usage_HowSQLUsed = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Usage_HowSQLUsed";
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms";
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution";

        /// <summary>
        /// The Custom suffixes cover seven settings, while the Special markers that follow reuse
        /// only the first three of them (RunOn, RowsRetrieved, RunTimeRetrievalMethod) with
        /// "Special" in place of "Custom".
        /// </summary>
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn";
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved";
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod";
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder";
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria";
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria";
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Custom_AdditonialSQLtoExecute = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_AdditonialSQLtoExecute";

        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Special_RunOn = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Special_RunOn";
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved";
        public const string BeginUsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod = "Begin - UsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod";

        /// <summary>
        /// Each End value is its Begin twin with "Begin - " swapped for "End - ". For example,
        /// "Begin - UsageStatistics_Custom_PlanControl_TestRun_Mode" pairs with "End -
        /// UsageStatistics_Custom_PlanControl_TestRun_Mode".
        /// </summary>
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Mode = "End - UsageStatistics_Custom_PlanControl_TestRun_Mode";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed = "End - UsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Usage_HowSQLUsed = "End - UsageStatistics_Custom_PlanControl_TestRun_Usage_HowSQLUsed";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms = "End - UsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution = "End - UsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution";

        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn = "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved = "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod = "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder = "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria = "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria = "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Custom_AdditonialSQLtoExecute = "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_AdditonialSQLtoExecute";

        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Special_RunOn = "End - UsageStatistics_Custom_PlanControl_TestRun_Special_RunOn";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved = "End - UsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved";
        public const string EndUsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod = "End - UsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod";

        //During View

        //Number of Alternatives
        public const string BeginUsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRunSession = "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession";
        /// <summary>
        /// The identifier says PlanControl, but the stored text carries the
        /// "UsageStatistics_Custom_SQLRewrite_" segment. Any match must use this exact text rather
        /// than a string built from the member name.
        /// </summary>
        public const string EndUsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRunSession = "End - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession";

        //Number of BindSets
        public const string BeginUsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRunSession = "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession";
        /// <summary>
        /// These Session-suffixed bind-set markers differ from the two Run-suffixed pairs below
        /// only by the trailing word "Session". A prefix comparison on the shorter text would
        /// therefore also hit these.
        /// </summary>
        public const string EndUsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRunSession = "End - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession";

        //Number of Alternatives
        public const string BeginUsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRun = "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun";
        /// <summary>
        /// As with the pairs above, the text uses SQLRewrite while the name says PlanControl.
        /// </summary>
        public const string EndUsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRun = "End - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun";

        //Number of BindSets
        public const string BeginUsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRun = "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun";
        public const string EndUsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRun = "End - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun";

        //Select What To Test
        public const string BeginUsageStatistics_Custom_PlanControl_SelectWhatToTest = "Begin - UsageStatistics_Custom_PlanControl_SelectWhatToTest";
        /// <summary>
        /// Unlike the four multi-bind pairs above, this pair keeps the PlanControl segment in its
        /// text as well as its name.
        /// </summary>
        public const string EndUsageStatistics_Custom_PlanControl_SelectWhatToTest = "End - UsageStatistics_Custom_PlanControl_SelectWhatToTest";

        /// <summary>
        /// Plain phrases with no Begin or End prefix, so they cannot be confused with the marker
        /// strings.
        /// </summary>
        public const string NumberOfAlternativesSelected = "Number of Alternatives Selected";
        public const string NumberOfBindSetsDefined = "Number of Bind Sets Defined";


        //Attribute
        public const string Attribute_TestRunSettingMode = "Test Run Setting Mode";
        /// <summary>
        /// Attribute labels are short display phrases, distinct from the underscore-joined marker
        /// text. No Attribute member holds the same text as any marker.
        /// </summary>
        public const string Attribute_TestRunUsage_WhereandHowSQLUsed = "Test Run Usage - Where and How SQL Used";
        public const string Attribute_TestRunUsage_Symptoms = "Test Run Usage - Symptoms";
        public const string Attribute_TestRunUsage_FreqeuncyandSlowFirstExecution = "Test Run Usage - Freqeuncy and Slow First Execution";

        /// <summary>
        /// The Custom labels here and the Special labels further down share wording after the dash.
        /// Only the word "Custom" or "Special" tells them apart, so both sets stay distinct
        /// strings.
        /// </summary>
        public const string Attribute_TestRunCustom_ExectuionMethod = "Test Run Custom - Exectuion Method";
        public const string Attribute_TestRunCustom_RowsRetrieved = "Test Run Custom - Rows Retrieved";
        /// <summary>
        /// This text starts with "MultiBindTestRun " before "Test Run Custom - ". A check that the
        /// text starts with "Test Run Custom" would not match it, although a contains-check would.
        /// </summary>
        public const string Attribute_MultiBindTestRun_SelectWhatToTest = "MultiBindTestRun Test Run Custom - SelectWhatToTest";

        public const string Attribute_TestRunCustom_RunTimeRetrievalMethod = "Test Run Custom - Run Time Retrieval Method";
        public const string Attribute_TestRunCustom_ExecutionOrder = "Test Run Custom - Execution Order";
        public const string Attribute_TestRunCustom_TerminationCriteria = "Test Run Custom - Termination Criteria";
        public const string Attribute_TestRunCustom_BestAlternativeCriteria = "Test Run Custom - Best Alternative Criteria";
        public const string Attribute_TestRunCustom_AdditonialSQLtoExecute = "Test Run Custom - Additonial SQL to Execute";

        /// <summary>
        /// Three Special labels mirror the first three Custom labels with the same wording after
        /// the dash.
        /// </summary>
        public const string Attribute_TestRunSpecial_ExectuionMethod = "Test Run Special - Exectuion Method";
        public const string Attribute_TestRunSpecial_RowsRetrieved = "Test Run Special - Rows Retrieved";
        public const string Attribute_TestRunSpecial_RunTimeRetrievalMethod = "Test Run Special - Run Time Retrieval Method";

        //Value

        //Mode
        public const string Value_UsageAndSymptoms = "Usage And Symptoms (Default)";
        /// <summary>
        /// The two mode values. Only the usage-and-symptoms option carries "(Default)" in its text.
        /// </summary>
        public const string Value_CustomizedSetup = "Customized Setup";

        //Where and How SQL Used
        public const string Value_a_ReportorBatch_InsidePLOrSQLBlockStatic = "(a) Report or Batch + Inside PL/SQL Block as static SQL";
        /// <summary>
        /// The letter prefixes in this group are not unique: (a), (d), (g) and (j) each appear
        /// twice, once for static and once for dynamic SQL. Telling two entries apart needs the
        /// full text, not the letter.
        /// </summary>
        public const string Value_a_ReportorBatch_InsidePLOrSQLBlockDynamic = "(a) Report or Batch + Inside PL/SQL Block as dynamic SQL";
        public const string Value_b_ReportorBatch_ExecutedasdynamicSQL = "(b) Report or Batch + Executed as dynamic SQL";
        public const string Value_c_ReportorBatch_UndefinedOrAll = "(c) Report or Batch + Undefined/All";
        public const string Value_d_OnlineQueryAllRows_InsidePLOrSQLBlockStatic = "(d) Online Query (All Rows) + Inside PL/SQL Block as static SQL";
        public const string Value_d_OnlineQueryAllRows_InsidePLOrSQLBlockDynamic = "(d) Online Query (All Rows) + Inside PL/SQL Block as dynamic SQL";
        public const string Value_e_OnlineQueryAllRows_ExecutedasdynamicSQL = "(e) Online Query (All Rows) + Executed as dynamic SQL";
        public const string Value_f_OnlineQueryAllRows_UndefinedOrAll = "(f) Online Query (All Rows) + Undefined/All";
        public const string Value_g_OnlineQueryLimitRows_InsidePLOrSQLBlockStatic = "(g) Online Query (Limit Rows) + Inside PL/SQL Block as static SQL";
        public const string Value_g_OnlineQueryLimitRows_InsidePLOrSQLBlockDynamic = "(g) Online Query (Limit Rows) + Inside PL/SQL Block as dynamic SQL";
        public const string Value_h_OnlineQueryLimitRows_ExecutedasdynamicSQL = "(h) Online Query (Limit Rows) + Executed as dynamic SQL";
        public const string Value_i_OnlineQueryLimitRows_UndefinedOrAll = "(i) Online Query (Limit Rows) + Undefined/All";
        /// <summary>
        /// This is the default of the group. Its text has two spaces after the plus sign, as does
        /// the next entry, so a hand-typed match must keep both spaces.
        /// </summary>
        public const string Value_j_UndefinedOrAll_InsidePLOrSQLBlockStatic = "(j) Undefined/All +  Inside PL/SQL Block as static SQL (Default)";
        public const string Value_j_UndefinedOrAll_InsidePLOrSQLBlockDynamic = "(j) Undefined/All +  Inside PL/SQL Block as dynamic SQL";
        public const string Value_k_UndefinedOrAll_ExecutedasdynamicSQL = "(k) Undefined/All + Executed as dynamic SQL";
        /// <summary>
        /// The last combination in the group, pairing Undefined/All on both sides of the plus sign.
        /// </summary>
        public const string Value_l_UndefinedOrAll_UndefinedOrAll = "(l) Undefined/All + Undefined/All";

        //Symptoms
        public const string Value_a_CPUonly = "(a) CPU only";
        public const string Value_b_IOonly = "(b) IO only";
        /// <summary>
        /// Run time only is the default symptom. Entries (d) to (f) repeat (a) to (c) with "+
        /// Affect other SQL performance" appended.
        /// </summary>
        public const string Value_c_RunTimeonly = "(c) Run Time only (Default)";
        public const string Value_d_CPU_AffectotherSQLperformance = "(d) CPU + Affect other SQL performance";
        public const string Value_e_IO_AffectotherSQLperformance = "(e) IO + Affect other SQL performance";
        public const string Value_f_RunTime_AffectotherSQLperformance = "(f) Run Time + Affect other SQL performance";

        //Frequency and First Execution
        public const string Value_a_Low = "(a) Low";
        public const string Value_b_Medium = "(b) Medium";
        public const string Value_c_High = "(c) High";
        /// <summary>
        /// The default frequency is "unknown or varies".
        /// </summary>
        public const string Value_d_Unknownorfrequencyvaries = "(d) Unknown or frequency varies (Default)";
        /// <summary>
        /// Entries (e) to (h) repeat (a) to (d) in the same order with "+ Slow First Execution"
        /// appended. For example, (b) Medium pairs with (f).
        /// </summary>
        public const string Value_e_Low_SlowFirstExecution = "(e) Low + Slow First Execution";
        public const string Value_f_Medium_SlowFirstExecution = "(f) Medium + Slow First Execution";
        public const string Value_g_High_SlowFirstExecution = "(g) High + Slow First Execution";
        public const string Value_h_Unknownorfrequencyvaries_SlowFirstExecution = "(h) Unknown or frequency varies + Slow First Execution";

        //RunOn
        public const string Value_RunonServerStatic = "Run on Server as static SQL (Default)";
        /// <summary>
        /// Three run-on choices, of which static server SQL is the default.
        /// </summary>
        public const string Value_RunonServerDynamic = "Run on Server as dynamic SQL";
        public const string Value_RunonClient = "Run on Client";

        //RowsRetrieved
        public const string Value_Allrows = "All rows (Default)";
        /// <summary>
        /// Only two row choices, of which all rows is the default.
        /// </summary>
        public const string Value_Limitedrows = "Limited rows";

        //ExecutionOrder
        public const string Value_a_RunallSQLtwiceiforiginalSQLrunsfasterthandefinedtimeelserunonce = "(a) Run all SQL twice if original SQL runs faster than defined time, else run once. (Default)";
        /// <summary>
        /// The lettered options run (a) to (f), with (a) as the default. Two unlettered values,
        /// Intelligence Order and Plan Cost, follow in the same block.
        /// </summary>
        public const string Value_b_RunallSQLmultipletimesiforiginalSQLrunsfasterthandefinedtimeelserunonce = "(b) Run all SQL multiple times if original SQL runs faster than defined time, else run once";
        public const string Value_c_RunoriginalSQLtwiceandallothersSQLonce = "(c) Run original SQL twice and all others SQL once";
        public const string Value_d_RunallSQLtwiceusingthesecondruntime = "(d) Run all SQL twice using the second run time";
        /// <summary>
        /// This text is identical to Value_e_RunAllSQLOnce further down. C# identifiers are
        /// case-sensitive, so both names compile and resolve to equal strings.
        /// </summary>
        public const string Value_e_RunallSQLonce = "(e) Run all SQL once";
        public const string Value_f_FlushBUFFER_CACHEbeforerunningeachSQLRunningSQLonce_ = "(f) Flush BUFFER_CACHE before running each SQL (Running SQL once)";
        /// <summary>
        /// These two values have no letter prefix, unlike the rest of the execution-order group.
        /// </summary>
        public const string Value_IntelligenceOrder = "Intelligence Order";
        public const string Value_PlanCost = "Plan Cost";


        //Termination criteria
        public const string Value_a_RuntimeofthefastestSQL = "(a) Run time of the fastest SQL (Default)";
        public const string Value_b_PercentageoftheoriginalSQLruntime = "(b) Percentage of the original SQL run time";
        public const string Value_c_Userdefinedtime = "(c) User defined time";
        public const string Value_d_Runwithouttermination = "(d) Run without termination";

        //Run Time Retrieval Method
        public const string Value_ElapsedTime = "Elapsed Time (Default)";
        /// <summary>
        /// Elapsed time is the default. Value_LogicalReads stores "Session Logical Reads" even
        /// though its name omits "Session".
        /// </summary>
        public const string Value_FirstRowTime = "First Row Time";
        public const string Value_PhysicalReads = "Physical Reads";
        public const string Value_LogicalReads = "Session Logical Reads";
        public const string Value_CPUusedbycurrentsession = "CPU used by current session";

        /// <summary>
        /// Best-alternative criteria, with (a) as the default. Options (b), (e) and (f) refer to a
        /// count, percentage or factor that is not part of the string itself.
        /// </summary>
        public const string Value_a_Percentageofalternativewithlowestcost = "(a) Percentage of alternative with lowest cost (Default)";
        public const string Value_b_Numberofalternativeswithlowestcost = "(b) Number of alternatives with lowest cost";
        public const string Value_c_AllalternativeswithcostlessthanorequaltooriginalSQL = "(c) All alternatives with cost less than or equal to original SQL";
        public const string Value_d_Allalternativeswithcostlessthanaverageofallalternatives = "(d) All alternatives with cost less than average of all alternatives";
        public const string Value_e_AllalternativeswithcostlessthantheoriginalSQLbypercentage = "(e) All alternatives with cost less than the original SQL by percentage";
        public const string Value_f_AllalternativeswithcostlessthantheoriginalbyNtimes = "(f) All alternatives with cost less than the original by N times";
        public const string Value_g_Allalternatives = "(g) All alternatives";

        //MultiBind TestRun
        public const string Value_a_RunallSQLonce = "(a) Run all SQL once";
        /// <summary>
        /// The multi-bind run options. Their texts match other execution-order entries in wording
        /// but carry different letters, so they are not equal strings.
        /// </summary>
        public const string Value_b_RunallSQLmultipletimes = "(b) Run all SQL multiple times";
        public const string Value_c_FlushBUFFER_CACHEbeforerunningeachSQLRunningSQLonce_ = "(c) Flush BUFFER_CACHE before running each SQL (Running SQL once)";

        /// <summary>
        /// A second lettered multi-bind set. Both the run-once and the flush entries use "(e)", and
        /// (c) and (e) share the wording "Run all SQL once", differing only in the letter.
        /// </summary>
        public const string Value_a_RunFirstSQLTwiceAndAllOthersSQLOnce = "(a) Run first SQL twice and all others SQL once";
        public const string Value_b_RunAllSQLTwiceUsingTheSecondRunTime = "(b) Run all SQL twice using the second run time";
        public const string Value_c_RunAllSQLOnce = "(c) Run all SQL once";
        public const string Value_d_RunAllSQLMultipleTimes = "(d) Run all SQL multiple times";
        public const string Value_e_RunAllSQLOnce = "(e) Run all SQL once";
        public const string Value_e_FlushBeforeRunAllSQLOnce = "(e) Flush BUFFER_CACHE before running each SQL (Running all SQL once)";
        /// <summary>
        /// These four repeat the termination values above exactly. Either member gives an equal
        /// string.
        /// </summary>
        public const string Value_a_RunTimeOfTheFastestSQL = "(a) Run time of the fastest SQL (Default)";
        public const string Value_b_PercentageOfTheOriginalSQLRunTime = "(b) Percentage of the original SQL run time";
        public const string Value_c_UserDefinedTime = "(c) User defined time";
        public const string Value_d_RunWithoutTermination = "(d) Run without termination";

        /// <summary>
        /// The averaged run-time choices, with average elapsed time as the default.
        /// </summary>
        public const string Value_AverageElapsedTime = "Average Elapsed Time (Default)";
        public const string Value_AverageFirstRowTime = "Average First Row Time";
        public const string Value_AveragePhysicalReads = "Average Physical Reads";
        public const string Value_AverageCPUusedbycurrentsession = "Average CPU used by current session";

        /// <summary>
        /// Three test-run choices, none marked "(Default)".
        /// </summary>
        public const string Value_UpdatePreviousTestRunResult = "Update Previous Test Run Result";
        public const string Value_TestRunAll = "Test Run All";
        public const string Value_TestRunSelected = "Test Run Selected";

        /// <summary>
        /// From here on, each group is laid out as its End marker first, then its value strings and
        /// attribute label, then its Begin marker.
        /// </summary>
        public const string EndUsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement = "End - UsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement";
        /// <summary>
        /// Compact tokens with no spaces, unlike the spaced display values such as "Physical
        /// Reads". This PhysicalReads text is identical to PhysicalReads1 further down.
        /// </summary>
        public const string CPU = "CPU";
        public const string PhysicalReads = "PhysicalReads";
        public const string FirstRow = "FirstRow";
        public const string LogicalReads = "LogicalReads";
        public const string Total = "Total";
        /// <summary>
        /// The same phrase as NoBestAlternativeFound further down, but with an "(a) " prefix, so
        /// the two never compare equal.
        /// </summary>
        public const string ANoBestAlternativeFound = "(a) No Best Alternative Found";
        public const string PercentageOfBestAlternativeImprovement = "Percentage of Best Alternative Improvement";
        public const string BeginUsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement = "Begin - UsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement";
        /// <summary>
        /// This group holds only its label between its End and Begin markers, with no value
        /// strings.
        /// </summary>
        public const string EndUsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated = "End - UsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated";
        public const string NumberOfAlternativesGenerated = "Number of Alternatives Generated";
        public const string BeginUsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated = "Begin - UsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated";
        public const string EndUsageStatistics_Custom_PlanControl_SQL_Classification = "End - UsageStatistics_Custom_PlanControl_SQL_Classification";
        /// <summary>
        /// The four classification values, listed between the classification End marker and its
        /// label.
        /// </summary>
        public const string Simple = "Simple";
        public const string Problematic = "Problematic";
        public const string Invalid = "Invalid";
        public const string Complex = "Complex";
        public const string OriginalSQLClassification = "Original SQL Classification";
        public const string BeginUsageStatistics_Custom_PlanControl_SQL_Classification = "Begin - UsageStatistics_Custom_PlanControl_SQL_Classification";
        public const string EndUsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota = "End - UsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota";
        /// <summary>
        /// The only value string between the extended-quota End marker and its Begin marker.
        /// </summary>
        public const string Custom = "Custom";
        public const string BeginUsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota = "Begin - UsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota";
        public const string EndUsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type = "End - UsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type";

        /// <summary>
        /// The levels are listed from 5 down to 1. The bare value Predefined appears separately in
        /// the intelligence-level group.
        /// </summary>
        public const string PredefinedLevel5 = "Predefined Level 5";
        public const string PredefinedLevel4 = "Predefined Level 4";
        public const string PredefinedLevel3 = "Predefined Level 3";
        public const string PredefinedLevel2 = "Predefined Level 2";
        public const string PredefinedLevel1 = "Predefined Level 1";

        /// <summary>
        /// A label-style phrase placed next to the intelligence-type label, before that group's
        /// Begin marker.
        /// </summary>
        public const string UseExtendedTotalQuota = "Use Extended Total Quota";
        public const string OptimizeIntelligenceType = "Optimize Intelligence Type";

        public const string BeginUsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type = "Begin - UsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type";
        public const string EndUsageStatistics_Custom_PlanControl_Batch_Run_Custom_Best_Alternative_Selection_Criteria = "End - UsageStatistics_Custom_PlanControl_Batch_Run_Custom_Best_Alternative_Selection_Criteria";
        /// <summary>
        /// These repeat earlier text. CPUUsedByCurrentSession equals Value_CPUusedbycurrentsession,
        /// PhysicalReads2 equals Value_PhysicalReads, PhysicalReads1 equals PhysicalReads, and
        /// FirstRowTime equals Value_FirstRowTime.
        /// </summary>
        public const string CPUUsedByCurrentSession = "CPU used by current session";
        public const string PhysicalReads2 = "Physical Reads";
        public const string PhysicalReads1 = "PhysicalReads";
        public const string FirstRowTime = "First Row Time";
        /// <summary>
        /// This differs from Value_LogicalReads only in the lowercase "reads", so an ordinal
        /// (case-sensitive) comparison treats the two as different.
        /// </summary>
        public const string SessionLogicalReads = "Session Logical reads";
        /// <summary>
        /// This is "Elapsed Time" without the "(Default)" suffix that Value_ElapsedTime carries, so
        /// the two are not equal.
        /// </summary>
        public const string ElapsedTime = "Elapsed Time";
        public const string BatchRunCustomBestAlternativeSelectionCriteria = "Batch Run Custom Best Alternative Selection Criteria";

        public const string BeginUsageStatistics_Custom_PlanControl_Batch_Run_Custom_Best_Alternative_Selection_Criteria = "Begin - UsageStatistics_Custom_PlanControl_Batch_Run_Custom_Best_Alternative_Selection_Criteria";
        public const string EndUsageStatistics_Custom_PlanControl_Batch_Run_Custom_SQL_Termination_Criteria = "End - UsageStatistics_Custom_PlanControl_Batch_Run_Custom_SQL_Termination_Criteria";
        /// <summary>
        /// Each descriptive sentence in this group sits next to a compact token: user-defined time
        /// with CancelByUserDefinedTime, percentage with CancelWhenExceed, no termination with
        /// CompleteAll, and fastest SQL with CancelBytheFast. The class does not link the pairs, so
        /// they belong together only by position.
        /// </summary>
        public const string TerminateExecutionOfSQLAlternativeIfItRunsLongerThanUserDefinedTime = "Terminate execution of SQL alternative if it runs longer than user defined time";
        public const string CancelByUserDefinedTime = "CancelByUserDefinedTime";
        public const string TerminateExecutionOfSQLAlternativeIfItRunsLongerThanDefinedPercentageOfTheOriginalSQLRunTime = "Terminate execution of SQL alternative if it runs longer than defined percentage of the original SQL run time";
        public const string CancelWhenExceed = "CancelWhenExceed";
        public const string ExecuteSQLAlternativesWithoutTermination = "Execute SQL alternatives without termination";
        public const string CompleteAll = "CompleteAll";
        public const string TerminateExecutionOfSQLAlternativeIfItRunsLongerThanRunTimeOfTheFastestSQL = "Terminate execution of SQL alternative if it runs longer than run time of the fastest SQL";
        /// <summary>
        /// The token keeps a lowercase "the", so matching it must keep that exact casing.
        /// </summary>
        public const string CancelBytheFast = "CancelBytheFast";
        public const string BatchRunCustomSQLTerminationCriteria = "Batch Run Custom SQL Termination Criteria";

        public const string BeginUsageStatistics_Custom_PlanControl_Batch_Run_Custom_SQL_Termination_Criteria = "Begin - UsageStatistics_Custom_PlanControl_Batch_Run_Custom_SQL_Termination_Criteria";
        public const string EndUsageStatistics_Custom_PlanControl_Batch_Run_Custom_Execution_Method = "End - UsageStatistics_Custom_PlanControl_Batch_Run_Custom_Execution_Method";
        /// <summary>
        /// Unprefixed execution-method texts. This one equals
        /// Value_f_FlushBUFFER_CACHEbeforerunningeachSQLRunningSQLonce_ with the leading "(f) "
        /// removed, so the two are different strings.
        /// </summary>
        public const string FlushBUFFER_CACHEBeforeRunningEachSQLRunningSQLOnce = "Flush BUFFER_CACHE before running each SQL (Running SQL once)";
        public const string RunAllSQLOnce = "Run all SQL once";
        public const string RunAllSQLTwiceUsingTheSecondRunTime = "Run all SQL twice using the second run time";
        /// <summary>
        /// Wording differs from the lettered (c) option above, which omits "using second run time".
        /// </summary>
        public const string RunOriginalSQLTwiceUsingSecondRunTimeAndAllOthersOnce = "Run original SQL twice using second run time and all others once";
        /// <summary>
        /// This ends at "defined time" without the "else run once" clause of the lettered (a)
        /// option, so the texts differ.
        /// </summary>
        public const string RunAllSQLTwiceIfOriginalSQLRunsFasterThanDefinedTime = "Run all SQL twice if original SQL runs faster than defined time";
        public const string BatchRunCustomExecutionMethod = "Batch Run Custom Execution Method";

        public const string BeginUsageStatistics_Custom_PlanControl_Batch_Run_Custom_Execution_Method = "Begin - UsageStatistics_Custom_PlanControl_Batch_Run_Custom_Execution_Method";
        public const string EndUsageStatistics_Custom_PlanControl_Batch_Run_Intelligence_Level = "End - UsageStatistics_Custom_PlanControl_Batch_Run_Intelligence_Level";
        /// <summary>
        /// The bare word, distinct from the numbered Predefined Level strings.
        /// </summary>
        public const string Predefined = "Predefined";
        public const string BatchRunIntelligenceLevel = "Batch Run Intelligence Level";

        public const string BeginUsageStatistics_Custom_PlanControl_Batch_Run_Intelligence_Level = "Begin - UsageStatistics_Custom_PlanControl_Batch_Run_Intelligence_Level";
        /// <summary>
        /// Count bands in descending order. The top band includes 5,000 ("greater than or equal"),
        /// and the bands below are contiguous whole-number ranges. For example, a count of 1,500
        /// reads as "1,000 ~ 1,999" and a count of 45 as "40 ~ 49".
        /// </summary>
        public const string _5000 = ">= 5,000";
        public const string _20004999 = "2,000 ~ 4,999";
        public const string _10001999 = "1,000 ~ 1,999";
        public const string _800999 = "800 ~ 999";
        public const string _600799 = "600 ~ 799";
        public const string _500599 = "500 ~ 599";
        public const string _400499 = "400 ~ 499";
        public const string _300399 = "300 ~ 399";
        public const string _200299 = "200 ~ 299";
        public const string _100199 = "100 ~ 199";
        public const string _5099 = "50 ~ 99";
        public const string _4049 = "40 ~ 49";
        public const string _3039 = "30 ~ 39";
        public const string _2029 = "20 ~ 29";
        public const string _1019 = "10 ~ 19";
        /// <summary>
        /// The lowest band starts at 1. A count of zero has no band here, and
        /// NoAlternativesGenerated is the separate phrase that follows.
        /// </summary>
        public const string _19 = "1 ~ 9";
        public const string NoAlternativesGenerated = "No alternatives generated";
        /// <summary>
        /// Percentage bands, listed from the highest down. The labels are whole-number ranges, so a
        /// fractional value such as 10.4 lies between "6% ~ 10%" and "11% ~ 19%" and needs rounding
        /// before it reads as one.
        /// </summary>
        public const string _90100OfTotal = "90% ~ 100% of total";
        public const string _8089OfTotal = "80% ~ 89% of total";
        public const string _7079OfTotal = "70% ~ 79% of total";
        public const string _6069OfTotal = "60% ~ 69% of total";
        public const string _5059OfTotal = "50% ~ 59% of total";
        public const string _4049OfTotal = "40% ~ 49% of total";
        public const string _3039OfTotal = "30% ~ 39% of total";
        public const string _2029OfTotal = "20% ~ 29% of total";
        /// <summary>
        /// Below 20% the bands narrow: 11 to 19, then 6 to 10, then 1 to 5.
        /// </summary>
        public const string _1119OfTotal = "11% ~ 19% of total";
        public const string _610OfTotal = "6% ~ 10% of total";
        public const string _15OfTotal = "1% ~ 5% of total";
        /// <summary>
        /// The identifier drops the "&lt;" sign that the text carries.
        /// </summary>
        public const string _1OfTotal = "< 1% of total";
        /// <summary>
        /// The unprefixed form of ANoBestAlternativeFound, listed right after the percentage bands.
        /// </summary>
        public const string NoBestAlternativeFound = "No Best Alternative Found";
        /// <summary>
        /// Quota bands from the top down. The top band excludes 10,000,000 ("&gt;"), which falls
        /// instead in "5,000,001 ~ 10,000,000". A quota of 75,000 reads as "50,001 ~ 100,000".
        /// </summary>
        public const string _10000000 = "> 10,000,000";
        public const string _500000110000000 = "5,000,001 ~ 10,000,000";
        public const string _10000015000000 = "1,000,001 ~ 5,000,000";
        public const string _5000011000000 = "500,001 ~ 1,000,000";
        public const string _100001500000 = "100,001 ~ 500,000";
        public const string _50001100000 = "50,001 ~ 100,000";
        public const string _3000150000 = "30,001 ~ 50,000";
        /// <summary>
        /// The lowest label is exactly 30,000, tagged as the minimum. No band covers values under
        /// it.
        /// </summary>
        public const string _30000Minimum = "30,000 (Minimum)";
        /// <summary>
        /// The attribute label that closes the class, placed after the quota bands.
        /// </summary>
        public const string CustomPlanControlCustomExtendedTotalQuota = "Custom Plan Control Custom Extended Total Quota";
    }
}
