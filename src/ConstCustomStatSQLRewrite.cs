/*
 * Supplies a fixed set of text values and has no behaviour of its own: one static class exposes
 * only public const string members. The members fall into four kinds: paired marker strings
 * beginning "Begin - " or "End - ", setting names in plain words, lettered option labels (some
 * marked as the default in their own text), and labels for numeric ranges used as buckets. Because
 * every member is a const, the C# compiler copies each value into any assembly that reads it. A
 * changed value therefore reaches a caller only after that caller is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Quest.Tuning.Oracle.Queue
{
    #region constCustomStatSQLRewrite
    /// <summary>
    /// Being static, the class cannot be instantiated or inherited, and members are read as
    /// ConstCustomStatSQLRewrite.Name. Many values here are equal strings under different names.
    /// Default string equality is ordinal and case-sensitive, so equal text compares equal
    /// whichever name supplied it. Text that differs only in letter case, such as "(default)"
    /// against "(Default)", compares unequal.
    /// </summary>
    public static class ConstCustomStatSQLRewrite
    {
        /// <summary>
        /// Each Begin marker's value is "Begin - " followed by the rest of the identifier after
        /// "Begin". For example, BeginUsageStatistics_Custom_SQLRewrite_TestRun_Mode holds "Begin -
        /// UsageStatistics_Custom_SQLRewrite_TestRun_Mode". The nineteen Begin markers here appear
        /// in the same order as the nineteen End markers that follow, and each pair shares
        /// everything after its prefix.
        /// </summary>
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Mode = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Mode";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Usage_WhereAndHowSQLUsed = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Usage_WhereAndHowSQLUsed";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Usage_HowSQLUsed = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Usage_HowSQLUsed";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Usage_Symptoms = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Symptoms";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Usage_Frequency_And_SlowFirstExecution = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Frequency_And_SlowFirstExecution";
        /// <summary>
        /// The Custom and Special groups both carry RunOn, RowsRetrieved and RunTimeRetrievalMethod
        /// markers. Only the word between TestRun_ and the setting name tells them apart, so a
        /// Custom marker and its Special twin never compare equal.
        /// </summary>
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunOn = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunOn";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Custom_RowsRetrieved = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RowsRetrieved";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunTimeRetrievalMethod = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunTimeRetrievalMethod";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Custom_ExecutionOrder = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_ExecutionOrder";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Custom_TerminationCriteria = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_TerminationCriteria";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Custom_BestAlternativeCriteria = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_BestAlternativeCriteria";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Custom_AdditonialSQLtoExecute = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_AdditonialSQLtoExecute";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Special_RunOn = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunOn";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Special_RowsRetrieved = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Special_RowsRetrieved";
        public const string BeginUsageStatistics_Custom_SQLRewrite_TestRun_Special_RunTimeRetrievalMethod = "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunTimeRetrievalMethod";
        /// <summary>
        /// MultiBind markers insert MultiBindTestRun before TestRun. This keeps them distinct from
        /// the plain Special markers above, which end in the same three setting names.
        /// </summary>
        public const string BeginUsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunOn = "Begin - UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunOn";
        public const string BeginUsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RowsRetrieved = "Begin - UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RowsRetrieved";
        public const string BeginUsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunTimeRetrievalMethod = "Begin - UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunTimeRetrievalMethod";
        public const string BeginUsageStatistics_Custom_SQLRewrite_MultiBindTestRun_SelectWhatToTest = "Begin - UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_SelectWhatToTest";
        /// <summary>
        /// End markers mirror the Begin list line for line. Replacing "End - " with "Begin - " on
        /// any value here gives the matching Begin value; for example, "End -
        /// UsageStatistics_Custom_SQLRewrite_TestRun_Symptoms" pairs with the Symptoms Begin
        /// marker.
        /// </summary>
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Mode = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Mode";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Usage_WhereAndHowSQLUsed = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Usage_WhereAndHowSQLUsed";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Usage_HowSQLUsed = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Usage_HowSQLUsed";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Usage_Symptoms = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Symptoms";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Usage_Frequency_And_SlowFirstExecution = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Frequency_And_SlowFirstExecution";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunOn = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunOn";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Custom_RowsRetrieved = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RowsRetrieved";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunTimeRetrievalMethod = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunTimeRetrievalMethod";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Custom_ExecutionOrder = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_ExecutionOrder";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Custom_TerminationCriteria = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_TerminationCriteria";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Custom_BestAlternativeCriteria = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_BestAlternativeCriteria";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Custom_AdditonialSQLtoExecute = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_AdditonialSQLtoExecute";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Special_RunOn = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunOn";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Special_RowsRetrieved = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Special_RowsRetrieved";
        public const string EndUsageStatistics_Custom_SQLRewrite_TestRun_Special_RunTimeRetrievalMethod = "End - UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunTimeRetrievalMethod";
        public const string EndUsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunOn = "End - UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunOn";
        public const string EndUsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RowsRetrieved = "End - UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RowsRetrieved";
        public const string EndUsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunTimeRetrievalMethod = "End - UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Special_RunTimeRetrievalMethod";
        public const string EndUsageStatistics_Custom_SQLRewrite_MultiBindTestRun_SelectWhatToTest = "End - UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_SelectWhatToTest";

        /// <summary>
        /// Setting names in readable words, each opening with its group: "Test Run Usage", "Test
        /// Run Custom" or "Test Run Special". Values are compared as exact text, so every character
        /// and space inside a literal is part of its identity, and altering any of them gives a
        /// new, unequal value.
        /// </summary>
        public const string Attribute_TestRunSettingMode = "Test Run Setting Mode";
        public const string Attribute_TestRunUsage_WhereandHowSQLUsed = "Test Run Usage - Where and How SQL Used";
        public const string Attribute_TestRunUsage_Symptoms = "Test Run Usage - Symptoms";
        public const string Attribute_TestRunUsage_FreqeuncyandSlowFirstExecution = "Test Run Usage - Freqeuncy and Slow First Execution";
        public const string Attribute_TestRunCustom_ExectuionMethod = "Test Run Custom - Exectuion Method";
        public const string Attribute_TestRunCustom_RowsRetrieved = "Test Run Custom - Rows Retrieved";
        public const string Attribute_TestRunCustom_RunTimeRetrievalMethod = "Test Run Custom - Run Time Retrieval Method";
        public const string Attribute_TestRunCustom_ExecutionOrder = "Test Run Custom - Execution Order";
        public const string Attribute_TestRunCustom_TerminationCriteria = "Test Run Custom - Termination Criteria";
        public const string Attribute_TestRunCustom_BestAlternativeCriteria = "Test Run Custom - Best Alternative Criteria";
        public const string Attribute_TestRunCustom_AdditonialSQLtoExecute = "Test Run Custom - Additonial SQL to Execute";
        /// <summary>
        /// The Special group has three setting names, matching the three Special markers in the
        /// Begin and End lists.
        /// </summary>
        public const string Attribute_TestRunSpecial_ExectuionMethod = "Test Run Special - Exectuion Method";
        public const string Attribute_TestRunSpecial_RowsRetrieved = "Test Run Special - Rows Retrieved";
        public const string Attribute_TestRunSpecial_RunTimeRetrievalMethod = "Test Run Special - Run Time Retrieval Method";
        /// <summary>
        /// This name alone starts with "MultiBindTestRun" rather than "Test Run", so a prefix test
        /// for "Test Run" would not match it.
        /// </summary>
        public const string Attribute_MultiBindTestRun_SelectWhatToTest = "MultiBindTestRun Test Run Custom - SelectWhatToTest";

        /// <summary>
        /// Two values for the mode setting. The default is the one whose text carries "(Default)";
        /// that marker is part of the string and must be present for an exact match.
        /// </summary>
        public const string Value_UsageAndSymptoms= "Usage And Symptoms (Default)";
        public const string Value_CustomizedSetup = "Customized Setup";

        /// <summary>
        /// Sixteen labels forming a four-by-four grid. Each joins a run context (Report or Batch,
        /// Online Query with all rows, Online Query with limited rows, Undefined/All) with " + " to
        /// an SQL form. Letters run only from a to l, so within each context the static and dynamic
        /// Inside PL/SQL Block forms share one letter; for example, (a) appears on both.
        /// </summary>
        public const string Value_a_ReportorBatch_InsidePLOrSQLBlockStatic = "(a) Report or Batch + Inside PL/SQL Block as static SQL";
        public const string Value_a_ReportorBatch_InsidePLOrSQLBlockDynamic = "(a) Report or Batch + Inside PL/SQL Block as dynamic SQL";
        public const string Value_b_ReportorBatch_ExecutedasdynamicSQL = "(b) Report or Batch + Executed as dynamic SQL";
        public const string Value_c_ReportorBatch_UndefinedOrAll = "(c) Report or Batch + Undefined/All";
        public const string Value_d_OnlineQueryAllRows_InsidePLOrSQLBlockStatic= "(d) Online Query (All Rows) + Inside PL/SQL Block as static SQL";
        public const string Value_d_OnlineQueryAllRows_InsidePLOrSQLBlockDynamic = "(d) Online Query (All Rows) + Inside PL/SQL Block as dynamic SQL";
        public const string Value_e_OnlineQueryAllRows_ExecutedasdynamicSQL = "(e) Online Query (All Rows) + Executed as dynamic SQL";
        public const string Value_f_OnlineQueryAllRows_UndefinedOrAll = "(f) Online Query (All Rows) + Undefined/All";
        public const string Value_g_OnlineQueryLimitRows_InsidePLOrSQLBlockStatic = "(g) Online Query (Limit Rows) + Inside PL/SQL Block as static SQL";
        public const string Value_g_OnlineQueryLimitRows_InsidePLOrSQLBlockDynamic = "(g) Online Query (Limit Rows) + Inside PL/SQL Block as dynamic SQL";
        public const string Value_h_OnlineQueryLimitRows_ExecutedasdynamicSQL = "(h) Online Query (Limit Rows) + Executed as dynamic SQL";
        public const string Value_i_OnlineQueryLimitRows_UndefinedOrAll = "(i) Online Query (Limit Rows) + Undefined/All";
        /// <summary>
        /// The default entry sits in the Undefined/All row with static SQL. Its text, like the next
        /// line's, has two spaces after the plus sign, and exact comparison treats that spacing as
        /// part of the value.
        /// </summary>
        public const string Value_j_UndefinedOrAll_InsidePLOrSQLBlockStatic = "(j) Undefined/All +  Inside PL/SQL Block as static SQL (Default)";
        public const string Value_j_UndefinedOrAll_InsidePLOrSQLBlockDynamic = "(j) Undefined/All +  Inside PL/SQL Block as dynamic SQL";
        public const string Value_k_UndefinedOrAll_ExecutedasdynamicSQL = "(k) Undefined/All + Executed as dynamic SQL";
        public const string Value_l_UndefinedOrAll_UndefinedOrAll = "(l) Undefined/All + Undefined/All";

        /// <summary>
        /// Six symptom labels built from three measures, CPU, IO and Run Time. Each appears alone
        /// in (a) to (c) and combined with "Affect other SQL performance" in (d) to (f). Only (c)
        /// carries the default marker.
        /// </summary>
        public const string Value_a_CPUonly = "(a) CPU only";
        public const string Value_b_IOonly = "(b) IO only";
        public const string Value_c_RunTimeonly = "(c) Run Time only (Default)";
        public const string Value_d_CPU_AffectotherSQLperformance = "(d) CPU + Affect other SQL performance";
        public const string Value_e_IO_AffectotherSQLperformance = "(e) IO + Affect other SQL performance";
        public const string Value_f_RunTime_AffectotherSQLperformance = "(f) Run Time + Affect other SQL performance";

        /// <summary>
        /// Eight frequency labels: four levels alone, (a) to (d), and the same four with "Slow
        /// First Execution" added, (e) to (h). So (b) Medium pairs with (f), and only (d) is marked
        /// as the default.
        /// </summary>
        public const string Value_a_Low = "(a) Low";
        public const string Value_b_Medium = "(b) Medium";
        public const string Value_c_High = "(c) High";
        public const string Value_d_Unknownorfrequencyvaries = "(d) Unknown or frequency varies (Default)";
        public const string Value_e_Low_SlowFirstExecution = "(e) Low + Slow First Execution";
        public const string Value_f_Medium_SlowFirstExecution = "(f) Medium + Slow First Execution";
        public const string Value_g_High_SlowFirstExecution = "(g) High + Slow First Execution";
        public const string Value_h_Unknownorfrequencyvaries_SlowFirstExecution = "(h) Unknown or frequency varies + Slow First Execution";

        /// <summary>
        /// Three placements for running the SQL, of which only the static server form is marked
        /// default. These texts start with words rather than a letter, unlike the neighbouring
        /// option sets.
        /// </summary>
        public const string Value_RunonServerStatic = "Run on Server as static SQL (Default)";
        public const string Value_RunonServerDynamic = "Run on Server as dynamic SQL";
        public const string Value_RunonClient = "Run on Client";

        /// <summary>
        /// Two row choices; the all-rows text carries the default marker.
        /// </summary>
        public const string Value_Allrows = "All rows (Default)";
        public const string Value_Limitedrows = "Limited rows";

        /// <summary>
        /// Six execution-order labels lettered a to f, with (a) as the default. Their texts differ
        /// from the unlettered execution-method sentences further down. For example, (a) here ends
        /// "else run once. (Default)" while the later form stops at "defined time", so the two
        /// never compare equal.
        /// </summary>
        public const string Value_a_RunallSQLtwiceiforiginalSQLrunsfasterthandefinedtimeelserunonce = "(a) Run all SQL twice if original SQL runs faster than defined time, else run once. (Default)";
        public const string Value_b_RunallSQLmultipletimesiforiginalSQLrunsfasterthandefinedtimeelserunonce = "(b) Run all SQL multiple times if original SQL runs faster than defined time, else run once";
        public const string Value_c_RunoriginalSQLtwiceandallothersSQLonce = "(c) Run original SQL twice and all others SQL once";
        public const string Value_d_RunallSQLtwiceusingthesecondruntime = "(d) Run all SQL twice using the second run time";
        public const string Value_e_RunallSQLonce = "(e) Run all SQL once";
        public const string Value_f_FlushBUFFER_CACHEbeforerunningeachSQLRunningSQLonce_ = "(f) Flush BUFFER_CACHE before running each SQL (Running SQL once)";

        /// <summary>
        /// Two ordering choices, with Intelligence Order marked as the default.
        /// </summary>
        public const string Value_IntelligenceOrder = "Intelligence Order (Default)";
        public const string Value_PlanCost = "Plan Cost";

        /// <summary>
        /// Four termination labels, (a) to (d). The same four texts appear again further down under
        /// identifiers that differ only in capitalisation. Being equal strings, the two sets
        /// compare equal, and under C# rules they could not both serve as case labels in one switch
        /// statement.
        /// </summary>
        public const string Value_a_RuntimeofthefastestSQL = "(a) Run time of the fastest SQL (Default)";
        public const string Value_b_PercentageoftheoriginalSQLruntime = "(b) Percentage of the original SQL run time";
        public const string Value_c_Userdefinedtime = "(c) User defined time";
        public const string Value_d_Runwithouttermination = "(d) Run without termination";

        /// <summary>
        /// Five measures, with Elapsed Time as the default. Three of these texts equal constants
        /// declared later for batch-run criteria: "First Row Time", "Physical Reads" and "CPU used
        /// by current session". "Session Logical Reads" differs from its later counterpart "Session
        /// Logical reads" only in the case of one letter, so an ordinal comparison keeps them
        /// apart.
        /// </summary>
        public const string Value_ElapsedTime = "Elapsed Time (Default)";
        public const string Value_FirstRowTime = "First Row Time";
        public const string Value_PhysicalReads = "Physical Reads";
        public const string Value_LogicalReads = "Session Logical Reads";
        public const string Value_CPUusedbycurrentsession = "CPU used by current session";

        /// <summary>
        /// Seven best-alternative criteria, (a) to (g), with (a) as the default. By their text, (a)
        /// and (b) work from the lowest-cost end, (c) to (f) compare against the original SQL or
        /// the average, and (g) takes every alternative.
        /// </summary>
        public const string Value_a_Percentageofalternativewithlowestcost = "(a) Percentage of alternative with lowest cost (Default)";
        public const string Value_b_Numberofalternativeswithlowestcost = "(b) Number of alternatives with lowest cost";
        public const string Value_c_AllalternativeswithcostlessthanorequaltooriginalSQL = "(c) All alternatives with cost less than or equal to original SQL";
        public const string Value_d_Allalternativeswithcostlessthanaverageofallalternatives = "(d) All alternatives with cost less than average of all alternatives";
        public const string Value_e_AllalternativeswithcostlessthantheoriginalSQLbypercentage = "(e) All alternatives with cost less than the original SQL by percentage";
        public const string Value_f_AllalternativeswithcostlessthantheoriginalbyNtimes = "(f) All alternatives with cost less than the original by N times";
        public const string Value_g_Allalternatives = "(g) All alternatives";

        /// <summary>
        /// Three lettered execution labels, (a) to (c). "(a) Run all SQL once" differs from "(e)
        /// Run all SQL once" above and "(c) Run all SQL once" below only in the letter, yet that is
        /// enough for each to compare unequal to the others.
        /// </summary>
        public const string Value_a_RunallSQLonce= "(a) Run all SQL once";
        public const string Value_b_RunallSQLmultipletimes = "(b) Run all SQL multiple times";
        public const string Value_c_FlushBUFFER_CACHEbeforerunningeachSQLRunningSQLonce_ = "(c) Flush BUFFER_CACHE before running each SQL (Running SQL once)";

        /// <summary>
        /// Five lettered execution labels with no default marker. The wording of (b) after its
        /// letter matches (d) in the earlier six-label set, but the different letters make the
        /// strings unequal.
        /// </summary>
        public const string Value_a_RunFirstSQLTwiceAndAllOthersSQLOnce = "(a) Run first SQL twice and all others SQL once";
        public const string Value_b_RunAllSQLTwiceUsingTheSecondRunTime = "(b) Run all SQL twice using the second run time";
        public const string Value_c_RunAllSQLOnce = "(c) Run all SQL once";
        public const string Value_d_RunAllSQLMultipleTimes = "(d) Run all SQL multiple times";
        public const string Value_e_FlushBeforeRunAllSQLOnce = "(e) Flush BUFFER_CACHE before running each SQL (Running all SQL once)";
        
        /// <summary>
        /// Same text, character for character, as the four termination labels declared earlier, so
        /// code comparing against either set sees identical values.
        /// </summary>
        public const string Value_a_RunTimeOfTheFastestSQL = "(a) Run time of the fastest SQL (Default)";
        public const string Value_b_PercentageOfTheOriginalSQLRunTime = "(b) Percentage of the original SQL run time";
        public const string Value_c_UserDefinedTime = "(c) User defined time";
        public const string Value_d_RunWithoutTermination = "(d) Run without termination";
        
        /// <summary>
        /// Four averaged measures, with Average Elapsed Time as the default. Each is "Average "
        /// placed before a measure name that also appears in the earlier five-measure list.
        /// </summary>
        public const string Value_AverageElapsedTime = "Average Elapsed Time (Default)";
        public const string Value_AverageFirstRowTime = "Average First Row Time";
        public const string Value_AveragePhysicalReads = "Average Physical Reads";
        public const string Value_AverageCPUusedbycurrentsession = "Average CPU used by current session";

        /// <summary>
        /// Three action labels with neither letters nor default markers.
        /// </summary>
        public const string Value_UpdatePreviousTestRunResult = "Update Previous Test Run Result";
        public const string Value_TestRunAll = "Test Run All";
        public const string Value_TestRunSelected = "Test Run Selected";
        /// <summary>
        /// An End marker declared before its Begin partner, which appears a few lines later.
        /// Declaration order has no effect on const values, so pairs can be spread out like this.
        /// </summary>
        public const string EndUsageStatistics_Custom_SQLRewrite_Number_of_Index_Alternatives_Generated = "End - UsageStatistics_Custom_SQLRewrite_Number_of_Index_Alternatives_Generated";
        /// <summary>
        /// Three plain setting names, without the "Begin - " or "End - " prefix, placed between
        /// marker pairs.
        /// </summary>
        public const string NumberOfAlternativesGenerated = "Number of Alternatives Generated";
        public const string NumberOfAlternativesSelected = "Number of Alternatives Selected";
        public const string NumberOfBindSetsDefined = "Number of Bind Sets Defined";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Number_of_Index_Alternatives_Generated = "Begin - UsageStatistics_Custom_SQLRewrite_Number_of_Index_Alternatives_Generated";
        /// <summary>
        /// Marker pairs for the count of SQL alternatives and for the best-alternative improvement
        /// percentage follow the same "Begin - "/"End - " scheme. The percentage Begin marker is
        /// declared further down, beside its setting name.
        /// </summary>
        public const string EndUsageStatistics_Custom_SQLRewrite_Number_of_SQL_Alternatives_Generated = "End - UsageStatistics_Custom_SQLRewrite_Number_of_SQL_Alternatives_Generated";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Number_of_SQL_Alternatives_Generated = "Begin - UsageStatistics_Custom_SQLRewrite_Number_of_SQL_Alternatives_Generated";
        public const string EndUsageStatistics_Custom_SQLRewrite_Percentage_of_Best_Alternative_Improvement = "End - UsageStatistics_Custom_SQLRewrite_Percentage_of_Best_Alternative_Improvement";
        /// <summary>
        /// Four marker pairs for multi-bind counts: two end in "MultiBindTestRunSession" and two in
        /// "MultiBindTestRun". Each Session value starts with the full text of its shorter twin. A
        /// starts-with check on the shorter text would therefore also accept the Session text,
        /// while an exact comparison would not.
        /// </summary>
        public const string BeginUsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession = "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession";
        public const string EndUsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession = "End - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession";
        public const string BeginUsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession = "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession";
        public const string EndUsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession = "End - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession";
        public const string BeginUsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun = "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun";
        public const string EndUsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun = "End - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun";
        public const string BeginUsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun = "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun";
        public const string EndUsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun = "End - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun";
        /// <summary>
        /// Five short tokens written without spaces. PhysicalReads1 holds "PhysicalReads", while
        /// PhysicalReads2 further down holds "Physical Reads" with a space; the trailing digit only
        /// keeps the identifiers distinct.
        /// </summary>
        public const string CPU = "CPU";
        public const string PhysicalReads1 = "PhysicalReads";
        public const string FirstRow = "FirstRow";
        /// <summary>
        /// This token has no space, unlike the spaced "Session Logical Reads" forms elsewhere, so
        /// the two spellings never compare equal.
        /// </summary>
        public const string LogicalReads = "LogicalReads";
        public const string Total = "Total";

        /// <summary>
        /// This value carries the "(a) " letter prefix. The unlettered NoBestAlternativeFound near
        /// the range labels holds the same words without it, so the two are unequal strings.
        /// </summary>
        public const string ANoBestAlternativeFound = "(a) No Best Alternative Found";

        //Percentage_Of_Best_Alternative_Improvement
        public const string PercentageOfBestAlternativeImprovement = "Percentage of Best Alternative Improvement";
        /// <summary>
        /// Begin partner for the improvement-percentage End marker declared earlier; the matching
        /// setting name sits on the line above.
        /// </summary>
        public const string BeginUsageStatistics_Custom_SQLRewrite_Percentage_of_Best_Alternative_Improvement = "Begin - UsageStatistics_Custom_SQLRewrite_Percentage_of_Best_Alternative_Improvement";


        //SQL_Classification
        public const string EndUsageStatistics_Custom_SQLRewrite_SQL_Classification = "End - UsageStatistics_Custom_SQLRewrite_SQL_Classification";
        /// <summary>
        /// Four classification words, each a single capitalised word with no letter prefix.
        /// </summary>
        public const string Simple = "Simple";
        public const string Problematic = "Problematic";
        public const string Invalid = "Invalid";
        public const string Complex = "Complex";
        /// <summary>
        /// Setting name for the classification, placed between its End and Begin markers.
        /// </summary>
        public const string OriginalSQLClassification = "Original SQL Classification";
        public const string BeginUsageStatistics_Custom_SQLRewrite_SQL_Classification = "Begin - UsageStatistics_Custom_SQLRewrite_SQL_Classification";
        /// <summary>
        /// End marker for batch-run best-alternative selection; its Begin partner closes this group
        /// a few lines below.
        /// </summary>
        public const string EndUsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_Best_Alternative_Selection_Criteria = "End - UsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_Best_Alternative_Selection_Criteria";
        /// <summary>
        /// Five measure names for batch runs, none with a default marker. So "Elapsed Time" here is
        /// unequal to "Elapsed Time (Default)" in the earlier list, while the CPU, Physical Reads
        /// and First Row Time texts equal their earlier twins.
        /// </summary>
        public const string CPUUsedByCurrentSession = "CPU used by current session";
        public const string PhysicalReads2 = "Physical Reads";
        public const string FirstRowTime = "First Row Time";
        public const string SessionLogicalReads = "Session Logical reads";
        public const string ElapsedTime = "Elapsed Time";
        /// <summary>
        /// "Custom" and the setting name after it close the selection-criteria group. No other
        /// constant in the class holds the bare word "Custom" as its whole value.
        /// </summary>
        public const string Custom = "Custom";
        public const string BatchRunCustomBestAlternativeSelectionCriteria = "Batch Run Custom Best Alternative Selection Criteria";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_Best_Alternative_Selection_Criteria = "Begin - UsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_Best_Alternative_Selection_Criteria";

        //SQL_Termination_Criteria
        public const string EndUsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_SQL_Termination_Criteria = "End - UsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_SQL_Termination_Criteria";
        /// <summary>
        /// Four termination sentences, each followed directly by a short token without spaces. Read
        /// in order: user-defined time then CancelByUserDefinedTime, percentage of the original
        /// then CancelWhenExceed, no termination then CompleteAll, fastest SQL then
        /// CancelBytheFast. The pairing exists only by placement; nothing in the class links a
        /// sentence to its token.
        /// </summary>
        public const string TerminateExecutionOfSQLAlternativeIfItRunsLongerThanUserDefinedTime = "Terminate execution of SQL alternative if it runs longer than user defined time";
        public const string CancelByUserDefinedTime = "CancelByUserDefinedTime";
        public const string TerminateExecutionOfSQLAlternativeIfItRunsLongerThanDefinedPercentageOfTheOriginalSQLRunTime = "Terminate execution of SQL alternative if it runs longer than defined percentage of the original SQL run time";
        public const string CancelWhenExceed = "CancelWhenExceed";
        public const string ExecuteSQLAlternativesWithoutTermination = "Execute SQL alternatives without termination";
        public const string CompleteAll = "CompleteAll";
        public const string TerminateExecutionOfSQLAlternativeIfItRunsLongerThanRunTimeOfTheFastestSQL = "Terminate execution of SQL alternative if it runs longer than run time of the fastest SQL";
        /// <summary>
        /// The lower-case "the" inside this token is part of its value, so ordinal comparison
        /// against "CancelByTheFast" would fail.
        /// </summary>
        public const string CancelBytheFast = "CancelBytheFast";
        public const string BatchRunCustomSQLTerminationCriteria = "Batch Run Custom SQL Termination Criteria";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_SQL_Termination_Criteria = "Begin - UsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_SQL_Termination_Criteria";

        //Execution_Method
        public const string EndUsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_Execution_Method = "End - UsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_Execution_Method";
        /// <summary>
        /// Five unlettered execution-method sentences. They share wording with the lettered option
        /// sets above but have neither their "(x) " prefixes nor default markers. For example, "Run
        /// all SQL once" equals none of "(a) Run all SQL once", "(c) Run all SQL once" or "(e) Run
        /// all SQL once".
        /// </summary>
        public const string FlushBUFFER_CACHEBeforeRunningEachSQLRunningSQLOnce = "Flush BUFFER_CACHE before running each SQL (Running SQL once)";
        public const string RunAllSQLOnce = "Run all SQL once";
        public const string RunAllSQLTwiceUsingTheSecondRunTime = "Run all SQL twice using the second run time";
        /// <summary>
        /// Compared with the lettered "(c) Run original SQL twice and all others SQL once", this
        /// sentence also adds "using second run time". The two texts therefore differ beyond the
        /// letter prefix.
        /// </summary>
        public const string RunOriginalSQLTwiceUsingSecondRunTimeAndAllOthersOnce = "Run original SQL twice using second run time and all others once";
        public const string RunAllSQLTwiceIfOriginalSQLRunsFasterThanDefinedTime = "Run all SQL twice if original SQL runs faster than defined time";
        public const string BatchRunCustomExecutionMethod = "Batch Run Custom Execution Method";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_Execution_Method = "Begin - UsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_Execution_Method";

        //Intelligence_Level
        public const string EndUsageStatistics_Custom_SQLRewrite_Batch_Run_Intelligence_Level = "End - UsageStatistics_Custom_SQLRewrite_Batch_Run_Intelligence_Level";
        /// <summary>
        /// The single value "Predefined" is also the start of several longer values in this class,
        /// such as "Predefined Level 5" and "Predefined - Use Parallel Execution hints only". A
        /// prefix test on it matches those too; an exact test does not.
        /// </summary>
        public const string Predefined = "Predefined";
        public const string BatchRunIntelligenceLevel = "Batch Run Intelligence Level";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Batch_Run_Intelligence_Level = "Begin - UsageStatistics_Custom_SQLRewrite_Batch_Run_Intelligence_Level";

        //Index_Type
        public const string EndUsageStatistics_Custom_SQLRewrite_Index_Type = "End - UsageStatistics_Custom_SQLRewrite_Index_Type";
        /// <summary>
        /// Sixteen index-type labels listed from (p) down to (a), covering every combination of
        /// four features: B-tree, Bitmap, Parallel Degree and Key-Compressed. (a) has none, (b) to
        /// (e) have one feature each, (f) to (k) are the six pairs, (l) to (o) the four triples,
        /// and (p) all four, giving 1 + 4 + 6 + 4 + 1 = 16. The default is (b) B-tree only, marked
        /// with lower-case "(default)".
        /// </summary>
        public const string PAllIndexTypeSelected = "(p) All Index Type Selected";
        public const string OBTreeParallelDegreeKeyCompressedForBTreeIndex = "(o) B-tree + Parallel Degree + Key-Compressed for B-tree index";
        public const string NBitmapParallelDegreeKeyCompressedForBTreeIndex = "(n) Bitmap + Parallel Degree + Key-Compressed for B-tree index";
        public const string MBTreeBitmapKeyCompressedForBTreeIndex = "(m) B-tree + Bitmap + Key-Compressed for B-tree index";
        public const string LBTreeBitmapParallelDegree = "(l) B-tree + Bitmap + Parallel Degree";
        public const string KParallelDegreeKeyCompressedForBTreeIndex = "(k) Parallel Degree + Key-Compressed for B-tree index";
        public const string JBitmapIndexKeyCompressedForBTreeIndex = "(j) Bitmap index + Key-Compressed for B-tree index";
        public const string IBitmapIndexParallelDegreeOnly = "(i) Bitmap index + Parallel Degree only";
        public const string HBTreeKeyCompressedForBTreeIndex = "(h) B-tree + Key-Compressed for B-tree index";
        public const string GBTreeParallelDegree = "(g) B-tree + Parallel Degree";
        public const string FBTreeBitmap = "(f) B-tree + Bitmap";
        public const string EKeyCompressedForBTreeIndex = "(e) Key-Compressed for B-tree index";
        public const string DParallelDegreeOnly = "(d) Parallel Degree only";
        public const string CBitmapOnly = "(c) Bitmap only";
        public const string BBTreeOnlyDefault = "(b) B-tree only (default)";
        public const string ANoIndexTypeSelected = "(a) No index type selected";
        /// <summary>
        /// Setting name for the index type, placed between that group's End and Begin markers.
        /// </summary>
        public const string IndexType = "Index Type";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Index_Type = "Begin - UsageStatistics_Custom_SQLRewrite_Index_Type";

        //Custom_Index_Set_Generation_Quota
        public const string EndUsageStatistics_Custom_SQLRewrite_Custom_Index_Set_Generation_Quota = "End - UsageStatistics_Custom_SQLRewrite_Custom_Index_Set_Generation_Quota";
        /// <summary>
        /// Setting name for the index-set quota. The markers around it differ from the next group's
        /// only by "Set_" in the middle (Custom_Index_Set_Generation_Quota against
        /// Custom_Index_Generation_Quota), and neither value is a prefix of the other.
        /// </summary>
        public const string CustomIndexSetGenerationQuota = "Custom Index Set Generation Quota";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Custom_Index_Set_Generation_Quota = "Begin - UsageStatistics_Custom_SQLRewrite_Custom_Index_Set_Generation_Quota";

        //Custom_Index_Generation_Quota
        public const string EndUsageStatistics_Custom_SQLRewrite_Custom_Index_Generation_Quota = "End - UsageStatistics_Custom_SQLRewrite_Custom_Index_Generation_Quota";
        public const string CustomIndexGenerationQuota = "Custom Index Generation Quota";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Custom_Index_Generation_Quota = "Begin - UsageStatistics_Custom_SQLRewrite_Custom_Index_Generation_Quota";

        //Custom_Generation_Intelligence_Type
        public const string EndUsageStatistics_Custom_SQLRewrite_Index_Generation_Intelligence_Type = "End - UsageStatistics_Custom_SQLRewrite_Index_Generation_Intelligence_Type";
        /// <summary>
        /// Five predefined levels in descending order, from 5 to 1, each "Predefined Level "
        /// followed by one digit. They do not equal the plain "Level 5" to "Level 1" values at the
        /// end of the class.
        /// </summary>
        public const string PredefinedLevel5 = "Predefined Level 5";
        public const string PredefinedLevel4 = "Predefined Level 4";
        public const string PredefinedLevel3 = "Predefined Level 3";
        public const string PredefinedLevel2 = "Predefined Level 2";
        public const string PredefinedLevel1 = "Predefined Level 1";
        public const string IndexGenerationIntelligenceType = "Index Generation Intelligence Type";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Index_Generation_Intelligence_Type = "Begin - UsageStatistics_Custom_SQLRewrite_Index_Generation_Intelligence_Type";

        //Optimize_Custom_Number_of_Hints_Selected
        public const string EndUsageStatistics_Custom_SQLRewrite_Optimize_Custom_Number_of_Hints_Selected = "End - UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Number_of_Hints_Selected";
        /// <summary>
        /// The setting names for hint count and total quota each sit between their own End and
        /// Begin markers, following the same pattern as the groups above.
        /// </summary>
        public const string OptimizeCustomNumberOfHintsSelected = "Optimize Custom Number of Hints Selected";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Optimize_Custom_Number_of_Hints_Selected = "Begin - UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Number_of_Hints_Selected";

        //Optimize_Custom_Total_Quota
        public const string EndUsageStatistics_Custom_SQLRewrite_Optimize_Custom_Total_Quota = "End - UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Total_Quota";
        public const string OptimizeCustomTotalQuota = "Optimize Custom Total Quota";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Optimize_Custom_Total_Quota = "Begin - UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Total_Quota";

        //Optimize_Intelligence_Level
        public const string EndUsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level = "End - UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level";
        /// <summary>
        /// The Continuous Optimization Begin and End markers are declared inside the
        /// intelligence-level group. Position within the class carries no meaning for const values,
        /// so they stand as their own pair.
        /// </summary>
        public const string BeginUsageStatistics_Custom_SQLRewrite_Continuous_Optimization = "Begin - UsageStatistics_Custom_SQLRewrite_Continuous_Optimization";
        public const string EndUsageStatistics_Custom_SQLRewrite_Continuous_Optimization = "End - UsageStatistics_Custom_SQLRewrite_Continuous_Optimization";
        public const string OptimizeIntelligenceLevel = "Optimize Intelligence Level";
        /// <summary>
        /// The literal, not the identifier, decides matches. Its text ends with "(From Function
        /// Call)", which nothing in the name reflects, so lookups must use this constant rather
        /// than text rebuilt from the name.
        /// </summary>
        public const string ContinuousOptimization= "Cotinuous Optimization (From Function Call)";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level = "Begin - UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level";

        //Optimize_Intelligence_Type
        public const string EndUsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Type = "End - UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Type";
        /// <summary>
        /// Seven pairs of option texts, each a "Predefined - " form followed by a plain form. For
        /// the first six, removing "Predefined - " from the first gives the second exactly; for
        /// example, "Predefined - Use Access Paths hints only" becomes "Use Access Paths hints
        /// only". The last pair breaks this pattern: its Predefined form ends with " (default)", so
        /// stripping the prefix gives "Use Oracle optimization hints (default)", which is unequal
        /// to UseOracleOptimizationHints.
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
        /// <summary>
        /// Setting name for the intelligence type, placed between that group's End and Begin
        /// markers.
        /// </summary>
        public const string OptimizeIntelligenceType = "Optimize Intelligence Type";
        public const string BeginUsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Type = "Begin - UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Type";

        //NumberOfIndexAlternativesGenerated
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
        public const string _19 = "1 ~ 9";
        /// <summary>
        /// Text for the case where none were generated. The numeric ranges above start at 1, so
        /// none of them labels that case.
        /// </summary>
        public const string NoIndexAlternativesGenerated = "No index alternatives generated";

        //NumberOfSQLAlternativesGenerated
        public const string NoSQLAlternativesGenerated = "No SQL alternatives generated";
        /// <summary>
        /// Percentage buckets in whole percents, from highest to lowest. Read upwards they run
        /// "&lt; 1%", "1% ~ 5%", "6% ~ 10%", "11% ~ 19%", then steps of ten up to "90% ~ 100%". A
        /// share of 15 percent lands in "11% ~ 19% of total", and 100 percent in the top bucket.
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
        /// <summary>
        /// The "&lt; 1%" label is the only one in this group with a strict bound; every other
        /// bucket includes both of its ends.
        /// </summary>
        public const string _1OfTotal = "< 1% of total";

        //UsageStatistics_Custom_SQLRewrite_Number_of_Alternatives_Selected
        public const string NumOfAlt_19 = "1 ~ 9";
        public const string NumOfAlt_1019 = "10 ~ 19";
        public const string NumOfAlt_2029 = "20 ~ 29";
        public const string NumOfAlt_3039 = "30 ~ 39";
        public const string NumOfAlt_4049 = "40 ~ 49";
        public const string NumOfAlt_5099 = "50 ~ 99";
        public const string NumOfAlt_100199 = "100 ~ 199";
        public const string NumOfAlt_200299 = "200 ~ 299";
        public const string NumOfAlt_300399 = "300 ~ 399";
        public const string NumOfAlt_400499 = "400 ~ 499";
        public const string NumOfAlt_500599 = "500 ~ 599";
        public const string NumOfAlt_600799 = "600 ~ 799";
        public const string NumOfAlt_800999 = "800 ~ 999";
        public const string NumOfAlt_10001999 = "1,000 ~ 1,999";
        public const string NumOfAlt_20004999 = "2,000 ~ 4,999";
        public const string NumOfAlt_5000 = ">= 5,000";

        //UsageStatistics_Custom_SQLRewrite_Number_of_Bind_Sets_Defined
        public const string NumOfBindSets_19 = "1 ~ 9";
        public const string NumOfBindSets_1019 = "10 ~ 19";
        public const string NumOfBindSets_2029 = "20 ~ 29";
        public const string NumOfBindSets_3039 = "30 ~ 39";
        public const string NumOfBindSets_4049 = "40 ~ 49";
        public const string NumOfBindSets_5099 = "50 ~ 99";
        public const string NumOfBindSets_100199 = "100 ~ 199";
        public const string NumOfBindSets_200299 = "200 ~ 299";
        public const string NumOfBindSets_300399 = "300 ~ 399";
        public const string NumOfBindSets_400499 = "400 ~ 499";
        public const string NumOfBindSets_500599 = "500 ~ 599";
        public const string NumOfBindSets_600799 = "600 ~ 799";
        public const string NumOfBindSets_800999 = "800 ~ 999";
        public const string NumOfBindSets_10001999 = "1,000 ~ 1,999";
        public const string NumOfBindSets_20004999 = "2,000 ~ 4,999";
        public const string NumOfBindSets_5000 = ">= 5,000";

        //UsageStatistics_Custom_SQLRewrite_Percentage_of_Best_Alternative_Improvement
        public const string NoBestAlternativeFound = "No Best Alternative Found";
        public const string _50000 = ">= 50,000";
        public const string _3000049999 = "30,000 ~ 49,999";
        public const string _2500029999 = "25,000 ~ 29,999";
        public const string _2000024999 = "20,000 ~ 24,999";
        public const string _1500019999 = "15,000 ~ 19,999";
        public const string _1000014999 = "10,000 ~ 14,999";
        public const string _60009999 = "6,000 ~ 9,999";
        public const string _40005999 = "4,000 ~ 5,999";
        /// <summary>
        /// _20003999 ("2,000 ~ 3,999") and the earlier _20004999 ("2,000 ~ 4,999") share a lower
        /// bound but belong to different scales. Only the full digit string in the name, not its
        /// start, tells them apart.
        /// </summary>
        public const string _20003999 = "2,000 ~ 3,999";
        public const string _15001999 = "1,500 ~ 1,999";
        public const string _10001499 = "1,000 ~ 1,499";
        public const string _500999 = "500 ~ 999";
        public const string _1499 = "1 ~ 499";
        /// <summary>
        /// The second scale runs from "&gt;= 9,000" down to "1 ~ 49" and uses narrower steps near
        /// the bottom, such as "100 ~ 149" and "150 ~ 199". A value of 7,500 falls in "7,000 ~
        /// 8,999".
        /// </summary>
        public const string _9000 = ">= 9,000";
        public const string _70008999 = "7,000 ~ 8,999";
        public const string _50006999 = "5,000 ~ 6,999";
        public const string _30004999 = "3,000 ~ 4,999";
        public const string _10002999 = "1,000 ~ 2,999";
        public const string _600999 = "600 ~ 999";
        public const string _400599 = "400 ~ 599";
        public const string _200399 = "200 ~ 399";
        public const string _150199 = "150 ~ 199";
        public const string _100149 = "100 ~ 149";
        public const string _149 = "1 ~ 49";


        //SQL_Classification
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
        /// <summary>
        /// _15 holds "1 ~ 5", which is distinct from both _15OfTotal ("1% ~ 5% of total") and _1115
        /// ("11 ~ 15"). The identifier digits give both bounds without separators.
        /// </summary>
        public const string _15 = "1 ~ 5";

        //UsageStatistics_Custom_SQLRewrite_Number_of_Hints_Selected
        public const string NoHintsSelected = "No hints selected";
        public const string _100000 = ">= 100,000";
        public const string _5000099999 = "50,000 ~ 99,999";

        //UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level
        public const string Level5 = "Level 5";
        public const string Level4 = "Level 4";
        public const string Level3 = "Level 3";
        public const string Level2 = "Level 2";
        public const string Level1 = "Level 1";
        /// <summary>
        /// Five lettered action labels, (a) to (e), with no default marker. The word "Rewrite"
        /// appears in (b), (c) and (e), so a contains-check on that word matches three of the five,
        /// while exact comparison keeps all five apart.
        /// </summary>
        public const string Value_a_Auto_Optimize = "(a) Auto Optimize";
        public const string Value_b_Rewrite = "(b) Rewrite";
        public const string Value_c_Rewrite_and_Test_Run = "(c) Rewrite and Test Run";
        public const string Value_d_Index = "(d) Index";
        public const string Value_e_Rewrite_and_Index = "(e) Rewrite and Index";
    }
    #endregion

}
