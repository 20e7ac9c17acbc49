/*
 * Reports how batch optimization is used. Each public Collect method reads one attribute from the
 * queue or optimization settings, or from the batch, statement, binds or job placed in the static
 * fields beforehand. It turns that into a fixed text through a switch, a lookup dictionary or a
 * numeric range table, and hands it to Report. Report logs begin and end lines and sends a feature
 * event only for a non-empty text, so unknown settings, missing inputs and numbers outside every
 * range send nothing. Bind results are counted per key by TAutoBindPerAction.Count and read and
 * cleared by Take, so a per-action result covers what was counted since the last Take.
 */
using System.Collections.Generic;
using System.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Common;
using C = Quest.Tuning.Oracle.Queue.ConstCustomStatbatchOpt;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Usage statistics of batch optimization (the queue). Each Collect method works out one
    /// attribute, from the queue settings (TParaQueue, TParaOptz) or from the batch, statement,
    /// binds or job set in the static properties before it is called, and reports it as a
    /// feature event of area "BatchOptimize" (UserStatisticsCollector). An attribute that cannot
    /// be worked out is not reported.
    /// </summary>
    internal static partial class BatchOptimizeCustomUsageStatistics
    {
        /// <summary>
        /// Area every event of this class is sent under; the attribute name and its text travel
        /// with it.
        /// </summary>
        private const string C_Area = "BatchOptimize";

        /// <summary>The batch the batch-level statistics are taken from.</summary>
        public static QueueGroup CurrentSession = null;
        /// <summary>The scanned statement the statement-level statistics are taken from.</summary>
        public static ScanedSQL CurrentSQL = null;
        /// <summary>The binds an auto capture returned.</summary>
        public static List<TBindVar> CurrentBindVars = null;
        /// <summary>The batch (or the bind form) whose per-action capture result is reported.</summary>
        public static object CurrentBindVarsPerActionKey = null;
        /// <summary>The job whose type Add_Job_Type reports.</summary>
        public static CommonScanJob UsageStatistics_Custom_BatchOptimize_Add_Job_Type_CommonScanJob = null;
        /// <summary>Bind capture results counted per batch, over one action (a scan).</summary>
        public static readonly TAutoBindPerAction AutoBindPerActionUtil = new TAutoBindPerAction();

        /// <summary>
        /// Logs aBegin, sends aAttribute with aValue as a one-entry feature event, then logs aEnd;
        /// the begin and end lines are written whether or not an event goes out.
        /// </summary>
        private static void Report(string aBegin, string aEnd, string aAttribute, string aValue)
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics, aBegin);
            // A null or empty value means the attribute could not be worked out (an unknown
            // setting, a missing input or dictionary entry, a number in no range), so nothing is
            // sent.
            if (!string.IsNullOrEmpty(aValue))
            {
                // The event data holds a single pair whose key is the same attribute name as the
                // feature.
                UserStatisticsCollector.Instance.SendFeatureEvent(C_Area, aAttribute,
                    new Dictionary<string, string> { { aAttribute, aValue } });
            }
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics, aEnd);
        }

        /// <summary>"All OK", "All Fail" or "Partial" for binds of which aCaptured got a value.</summary>
        internal static string CaptureResult(int aCaptured, int aTotal)
        {
            // No binds at all gives an empty text, which Report does not send; otherwise 3 of 3
            // gives All OK, 0 of 3 All Fail and 2 of 3 Partial.
            if (aTotal <= 0) return string.Empty;
            if (aCaptured == aTotal) return C.Value_AllOK;
            if (aCaptured == 0) return C.Value_AllFail;
            return C.Value_Partial;
        }

        /// <summary>A bind counts as captured when it got a value or was captured as NULL.</summary>
        internal static bool IsCaptured(TBindVar aBind)
        {
            // A null entry is never captured; a bind with IsNull set counts even though its Value
            // is empty.
            return aBind != null && (aBind.IsNull || !string.IsNullOrEmpty(aBind.Value));
        }

        #region Batch

        private static readonly RangeValue[] Range_PercentageOfImprovement =
        {
            new RangeValue(0, 0, C.NoBestAlternativeFound),
            new RangeValue(0.000001, 0.999999, C._1OfTotal),
            new RangeValue(1, 5, C._15OfTotal),
            new RangeValue(6, 10, C._610OfTotal),
            new RangeValue(11, 19, C._1119OfTotal),
            new RangeValue(20, 29, C._2029OfTotal),
            new RangeValue(30, 39, C._3039OfTotal),
            new RangeValue(40, 49, C._4049OfTotal),
            new RangeValue(50, 59, C._5059OfTotal),
            new RangeValue(60, 69, C._6069OfTotal),
            new RangeValue(70, 79, C._7079OfTotal),
            new RangeValue(80, 89, C._8089OfTotal),
            new RangeValue(90, 100, C._90100OfTotal),
        };

        /// <summary>
        /// For each statement of the batch, the improvement of its best alternative in elapsed
        /// time (percent, rounded), bucketed; a statement without improvement reports "No Best
        /// Alternative Found".
        /// </summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_Percentage_of_Best_Alternative_Improvement()
        {
            // Logs directly instead of through Report, because this method sends one event per
            // statement, not one per call.
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics, C.BeginUsageStatistics_Custom_BatchOptimize_Percentage_of_Best_Alternative_Improvement);
            // Without a batch or its jobs only the begin and end lines are logged.
            if (CurrentSession != null && CurrentSession.GroupJobs != null)
            {
                foreach (JobInfo job in CurrentSession.GroupJobs.AllJobInfos)
                {
                    // A batch of ten statements over its jobs sends ten events.
                    foreach (ScanedSQL sql in job.getScanSLQList())
                    {
                        // Zero or negative improvement becomes 0, the no-alternative bucket.
                        // Math.Round rounds halves to even: 5.4 gives 5 (1 to 5 bucket), 5.6 gives
                        // 6 (6 to 10), 10.5 gives 10.
                        double percent = sql.ImprovementElap > 0 ? System.Math.Round(sql.ImprovementElap) : 0;
                        // Below one percent the raw value is kept: rounding would turn 0.4 into 0
                        // (no alternative) and 0.7 into 1 (1 to 5), so small gains land in the
                        // below-1% bucket instead.
                        if (sql.ImprovementElap > 0 && sql.ImprovementElap < 1) percent = sql.ImprovementElap;
                        int index = TUsageStatisticsCommon.Between(percent, Range_PercentageOfImprovement);
                        // A percentage outside every range sends nothing for that statement; the
                        // other statements are still reported.
                        if (index >= 0)
                            UserStatisticsCollector.Instance.SendFeatureEvent(C_Area, C.PercentageOfBestAlternativeImprovement,
                                new Dictionary<string, string> { { C.PercentageOfBestAlternativeImprovement, Range_PercentageOfImprovement[index].Text } });
                    }
                }
            }
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics, C.EndUsageStatistics_Custom_BatchOptimize_Percentage_of_Best_Alternative_Improvement);
        }

        /// <summary>What the best alternative is chosen by (the queue setting).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_Best_Alternative_Selection_Criteria()
        {
            string value;
            // The setting is stored as text; a value other than the three cases sends nothing.
            switch (TParaQueue.Instance.BestAlternative.Value)
            {
                case "Elapsed": value = C.ElapsedTime; break;
                case "Response": value = C.FirstRowTime; break;
                case "UserDefined": value = C.UserDefined1; break;
                default: value = string.Empty; break;
            }
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_Best_Alternative_Selection_Criteria,
                C.EndUsageStatistics_Custom_BatchOptimize_Best_Alternative_Selection_Criteria, "Best Alternative Selection Criteria", value);
        }

        /// <summary>The kind of the job being added (where its SQL comes from).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_Add_Job_Type()
        {
            // The job must be placed in this field before the call; without it nothing is sent.
            CommonScanJob job = UsageStatistics_Custom_BatchOptimize_Add_Job_Type_CommonScanJob;
            string value = string.Empty;
            if (job != null)
            {
                // The sub type decides first; the job type is only consulted for sub types not
                // listed here.
                switch (job.JobSubType)
                {
                    // Pasted and buffer jobs both report as SQL text.
                    case TCommonScanJobSubType.stSLPasteScan:
                    case TCommonScanJobSubType.Buffer: value = C.SQLText; break;
                    case TCommonScanJobSubType.View: value = C.DatabaseObjectsView; break;
                    case TCommonScanJobSubType.Trigger: value = C.DatabaseObjectsTrigger; break;
                    case TCommonScanJobSubType.Procedure: value = C.DatabaseObjectsProcedure; break;
                    case TCommonScanJobSubType.Package: value = C.DatabaseObjectsPackage; break;
                    case TCommonScanJobSubType.MView: value = C.DatabaseObjectsMaterializedView; break;
                    case TCommonScanJobSubType.Function: value = C.DatabaseObjectsFunction; break;
                    case TCommonScanJobSubType.SQLPlus: value = C.SoruceCodeSQLPlus; break;
                    case TCommonScanJobSubType.Cobol: value = C.SoruceCodeCobol; break;
                    case TCommonScanJobSubType.Binary: value = C.SoruceCodeBinary; break;
                    default:
                        // Fallback for sub types not handled above.
                        switch (job.JobType)
                        {
                            case TCommonScanJobType.Inspector: value = C.InspectSGA; break;
                            case TCommonScanJobType.Scanner: value = C.ScanSQL; break;
                            case TCommonScanJobType.PARepository: value = C.FoglightPerformanceAnalysisForOracle; break;
                            // SQLFrom jobs report the same text as pasted and buffer jobs.
                            case TCommonScanJobType.SQLFrom: value = C.SQLText; break;
                        }
                        // A job type outside these four leaves the value empty, so nothing is
                        // sent.
                        break;
                }
            }
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_Add_Job_Type, C.EndUsageStatistics_Custom_BatchOptimize_Add_Job_Type, C.AddJobType, value);
        }

        #endregion

        #region Scanned statement

        /// <summary>How the scan classified the statement.</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_Original_SQL_Classification()
        {
            string value = string.Empty;
            // No statement set means an empty value and no event.
            if (CurrentSQL != null)
            {
                switch (CurrentSQL.Classification)
                {
                    case TSQLClassification.Simple: value = C.Simple; break;
                    case TSQLClassification.Complex: value = C.Complex; break;
                    case TSQLClassification.Problematic: value = C.Problematic; break;
                    // NoPlan is reported as invalid; any other classification leaves the value
                    // empty.
                    case TSQLClassification.NoPlan: value = C.Invalid; break;
                }
            }
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_Original_SQL_Classification,
                C.EndUsageStatistics_Custom_BatchOptimize_Original_SQL_Classification, C.OriginalSQLClassification, value);
        }

        /// <summary>
        /// Keys are the selected types joined by "+" in the fixed order SELECT, UPDATE, MERGE,
        /// INSERT, DELETE in which the Collect method adds them, so each combination has one
        /// spelling; the empty key is the case with none selected.
        /// </summary>
        private static readonly Dictionary<string, string> FExecuteTypeTexts = new Dictionary<string, string>
        {
            { "SELECT", C.SELECTOnlyDefault }, { "UPDATE", C.UPDATEOnly }, { "MERGE", C.MERGEOnly }, { "INSERT", C.INSERTOnly }, { "DELETE", C.DELETEOnly },
            { "SELECT+UPDATE", C.SELECTUPDATE }, { "SELECT+MERGE", C.SELECTMERGE }, { "SELECT+INSERT", C.SELECTINSERT }, { "SELECT+DELETE", C.SELECTDELETE },
            { "UPDATE+MERGE", C.UPDATEMERGE }, { "UPDATE+INSERT", C.UPDATEINESRT }, { "UPDATE+DELETE", C.UPDATEDELETE },
            { "MERGE+INSERT", C.MERGEINSERT }, { "MERGE+DELETE", C.MERGEDELETE }, { "INSERT+DELETE", C.INSERTDELETE },
            { "SELECT+UPDATE+MERGE", C.SELECTUPDATEMERGE }, { "SELECT+UPDATE+INSERT", C.SELECTUPDATEINSERT }, { "SELECT+UPDATE+DELETE", C.SELECTUPDATEDELETE },
            { "SELECT+MERGE+INSERT", C.SELECTMERGEINSERT }, { "SELECT+MERGE+DELETE", C.SELECTMERGEDELETE }, { "SELECT+INSERT+DELETE", C.SELECTINSERTDELETE },
            { "UPDATE+MERGE+INSERT", C.UPDATEMERGEINSERT }, { "UPDATE+MERGE+DELETE", C.UPDATEMERGEDELETE }, { "MERGE+INSERT+DELETE", C.MERGEINSERTDELETE },
            { "SELECT+UPDATE+MERGE+INSERT", C.SELECTUPDATEMERGEINSERT }, { "SELECT+UPDATE+MERGE+DELETE", C.SELECTUPDATEMERGEDELETE },
            { "UPDATE+MERGE+INSERT+DELETE", C.UPDATEMERGEINSERTDELETE },
            { "SELECT+UPDATE+MERGE+INSERT+DELETE", C.PerformAutoExecutionForAllSQLTypes },
            { "", C.DoNotPerformAutoExecutionForAllSQLTypes },
        };

        /// <summary>Which SQL types the queue executes after optimizing (the queue settings).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_SQL_Type_for_Auto_Execute()
        {
            TParaQueue p = TParaQueue.Instance;
            List<string> types = new List<string>();
            // The order of these checks must match the key order of FExecuteTypeTexts, or joined
            // keys would not be found.
            if (p.ExecuteTypesSelect.Value) types.Add("SELECT");
            if (p.ExecuteTypesUpdate.Value) types.Add("UPDATE");
            if (p.ExecuteTypesMerge.Value) types.Add("MERGE");
            if (p.ExecuteTypesInsert.Value) types.Add("INSERT");
            if (p.ExecuteTypesDelete.Value) types.Add("DELETE");
            string value;
            // Select and delete alone give "SELECT+DELETE" and C.SELECTDELETE; a combination
            // without an entry leaves value null, and Report then sends nothing.
            FExecuteTypeTexts.TryGetValue(string.Join("+", types), out value);
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_SQL_Type_for_Auto_Execute,
                C.EndUsageStatistics_Custom_BatchOptimize_SQL_Type_for_Auto_Execute, "SQL Type for Auto Execute", value);
        }

        /// <summary>How often each statement runs to take its run time (the queue setting).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_Run_Time_Retrieval_Method()
        {
            string value;
            // Each stored value names a run pattern; an unknown value sends nothing.
            switch (TParaQueue.Instance.ExecuteRuntime.Value)
            {
                case "AllSQLOnce": value = C.RunAllSQLOnce; break;
                case "AllSQLTwice": value = C.RunAllSQLTwiceUsingTheSecondRunTime; break;
                case "Original": value = C.RunOriginalSQLTwiceUsingSecondRunTimeAndAllOthersOnce; break;
                case "TwiceWithUDTime": value = C.RunAllSQLTwiceIfOriginalSQLRunsFasterThanDefinedTime; break;
                default: value = string.Empty; break;
            }
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_Run_Time_Retrieval_Method,
                C.EndUsageStatistics_Custom_BatchOptimize_Run_Time_Retrieval_Method, C.RunTimeRetrievalMethod, value);
        }

        /// <summary>Where statements run: as static or dynamic SQL on the server, or on the client (the queue's row retrieval setting).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_RunOn()
        {
            string value;
            switch (TParaQueue.Instance.RowRetrieval.Value)
            {
                case "ServerDynamic": value = C.Value_RunonServerDynamic; break;
                // Client and ClientDynamic are both reported as running on the client.
                case "Client":
                case "ClientDynamic": value = C.Value_RunonClient; break;
                case "ServerStatic": value = C.Value_RunonServerStatic; break;
                default: value = string.Empty; break;
            }
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_RunOn, C.EndUsageStatistics_Custom_BatchOptimize_RunOn, C.RunOn, value);
        }

        /// <summary>When a running alternative is stopped (the queue setting).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_SQL_Termination_Criteria()
        {
            string value;
            // The stored value is compared with the constants of C; any other value sends nothing.
            switch (TParaQueue.Instance.TerminateExecution.Value)
            {
                case C.FasterSQL: value = C.TerminateExecutionOfSQLAlternativeIfItRunsLongerThanRunTimeOfTheFastestSQL; break;
                case C.OriginalSQL: value = C.TerminateExecutionOfSQLAlternativeIfItRunsLongerThanTheOriginalSQLRunTime; break;
                case C.UserDefined: value = C.TerminateExecutionOfSQLAlternativeIfItRunsLongerThanUserDefinedTime; break;
                default: value = string.Empty; break;
            }
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_SQL_Termination_Criteria,
                C.EndUsageStatistics_Custom_BatchOptimize_SQL_Termination_Criteria, C.SQLTerminationCriteria, value);
        }

        /// <summary>Which alternatives besides the best are executed (the queue setting).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_Type_of_Additional_SQL_Alternatives_to_Execute()
        {
            string criterion = TParaQueue.Instance.ExecuteAlternative.Value;
            string value = string.Empty;
            // The setting holds an ExecuteSQLCrit member name, so it is compared with ToString of
            // each member; other values leave the value empty.
            if (criterion == TParaQueue.ExecuteSQLCrit.ByLowestCost.ToString())
                value = C.DefinedPercentageOfAlternativesWithLowestCostWithinSpecifiedMinimumAndMaximumNumbersOfAlternatives;
            else if (criterion == TParaQueue.ExecuteSQLCrit.LessOriginal.ToString())
                value = C.AllAlternativesWithCostLessThanOrEqualToOriginalSQL;
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_Type_of_Additional_SQL_Alternatives_to_Execute,
                C.EndUsageStatistics_Custom_BatchOptimize_Type_of_Additional_SQL_Alternatives_to_Execute, C.TypeOfAdditionalSQLAlternativesToExecute, value);
        }

        /// <summary>
        /// Keys are predefined set names as held in TParaOptz.OptzSetName; a name not listed leaves
        /// the value null and nothing is sent.
        /// </summary>
        private static readonly Dictionary<string, string> FIntelligenceSetTexts = new Dictionary<string, string>
        {
            { "UseOracleOptimizationHints", C.PredefinedUseOracleOptimizationHintsDefault },
            { "UseDataWarehouseOLAP", C.PredefinedUseDataWarehouseOLAP },
            { "DoNotUseOracleOptimizationHints", C.PredefinedDoNotUseOracleOptimizationHints },
            { "UseAccessPathsHintsOnly", C.PredefinedUseAccessPathsHintsOnly },
            { "UseQueryTransformationsHintsOnly", C.PredefinedUseQueryTransformationsHintsOnly },
            { "UseJoinOrdersOperationsHintsOnly", C.PredefinedUseJoinOrdersOperationsHintsOnly },
            { "UseParallelExecutionHintsOnly", C.PredefinedUseParallelExecutionHintsOnly },
        };

        /// <summary>The intelligence optimization runs with: custom, or the predefined set of hints.</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Type()
        {
            string value;
            // Custom intelligence is reported as Custom, whatever set name is stored.
            if (TParaOptz.Instance.CustomOptzInt == TParaOptz.C_Custom)
                value = C.Custom;
            else
                FIntelligenceSetTexts.TryGetValue(TParaOptz.Instance.OptzSetName, out value);
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Type,
                C.EndUsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Type, C.OptimizeIntelligenceType, value);
        }

        /// <summary>The predefined level optimization runs at (none is reported for custom intelligence).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Level()
        {
            string value = string.Empty;
            // A level is only reported for predefined intelligence; levels outside 1 to 5 leave it
            // empty.
            if (TParaOptz.Instance.CustomOptzInt != TParaOptz.C_Custom)
            {
                switch (TParaOptz.Instance.OptzIntLevel)
                {
                    case 1: value = C.Level1; break;
                    case 2: value = C.Level2; break;
                    case 3: value = C.Level3; break;
                    case 4: value = C.Level4; break;
                    case 5: value = C.Level5; break;
                }
            }
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Level,
                C.EndUsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Level, C.OptimizeIntelligenceLevel, value);
        }

        /// <summary>
        /// A quota below 1 fits no range and is not reported; the last range runs from 100000 to
        /// TUsageStatisticsCommon.DEFAULT_INT_FOR_IGNORE.
        /// </summary>
        private static readonly RangeValue[] Range_TotalQuota =
        {
            new RangeValue(1, 499, C._1499), new RangeValue(500, 999, C._500999), new RangeValue(1000, 1499, C._10001499),
            new RangeValue(1500, 1999, C._15001999), new RangeValue(2000, 3999, C._20003999), new RangeValue(4000, 5999, C._40005999),
            new RangeValue(6000, 9999, C._60009999), new RangeValue(10000, 14999, C._1000014999), new RangeValue(15000, 19999, C._1500019999),
            new RangeValue(20000, 24999, C._2000024999), new RangeValue(25000, 29999, C._2500029999), new RangeValue(30000, 49999, C._3000049999),
            new RangeValue(50000, 99999, C._5000099999), new RangeValue(100000, TUsageStatisticsCommon.DEFAULT_INT_FOR_IGNORE, C._100000),
        };

        /// <summary>The total quota of custom optimization, bucketed (reported for custom intelligence only).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Custom_Total_Quota()
        {
            string value = string.Empty;
            if (TParaOptz.Instance.CustomOptzInt == TParaOptz.C_Custom)
            {
                // A quota of 1200 falls in the 1000 to 1499 range, index 2, and its text is sent.
                int index = TUsageStatisticsCommon.Between(TParaOptz.Instance.OptzTotalQuota, Range_TotalQuota);
                if (index >= 0) value = Range_TotalQuota[index].Text;
            }
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_Optimize_Custom_Total_Quota,
                C.EndUsageStatistics_Custom_BatchOptimize_Optimize_Custom_Total_Quota, C.OptimizeCustomTotalQuota, value);
        }

        /// <summary>
        /// Zero hints has its own bucket; a negative count fits no range. 45 hints fall in 41 to
        /// 50.
        /// </summary>
        private static readonly RangeValue[] Range_NumberOfHints =
        {
            new RangeValue(0, 0, C.NoHintsSelected), new RangeValue(1, 5, C._15), new RangeValue(6, 10, C._610),
            new RangeValue(11, 15, C._1115), new RangeValue(16, 20, C._1620), new RangeValue(21, 25, C._2125),
            new RangeValue(26, 30, C._2630), new RangeValue(31, 35, C._3135), new RangeValue(36, 40, C._3640),
            new RangeValue(41, 50, C._4150), new RangeValue(51, 60, C._5160), new RangeValue(61, TUsageStatisticsCommon.DEFAULT_INT_FOR_IGNORE, C._60),
        };

        /// <summary>How many hints custom optimization uses, bucketed (reported for custom intelligence only).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Custom_Number_of_Hints_Selected()
        {
            string value = string.Empty;
            if (TParaOptz.Instance.CustomOptzInt == TParaOptz.C_Custom)
            {
                // Same lookup as the quota: a negative index leaves the value empty.
                int index = TUsageStatisticsCommon.Between(TParaOptz.Instance.OptzNumberOfHints, Range_NumberOfHints);
                if (index >= 0) value = Range_NumberOfHints[index].Text;
            }
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_Optimize_Custom_Number_of_Hints_Selected,
                C.EndUsageStatistics_Custom_BatchOptimize_Optimize_Custom_Number_of_Hints_Selected, C.OptimizeCustomNumberOfHintsSelected, value);
        }

        /// <summary>
        /// Keys join the selected classes in the order Problematic, Complex, Simple; all eight
        /// combinations of the three flags, including none, have an entry.
        /// </summary>
        private static readonly Dictionary<string, string> FClassificationTexts = new Dictionary<string, string>
        {
            { "Problematic", C.ProblematicSQLOnly }, { "Complex", C.ComplexSQLOnly }, { "Simple", C.SimpleSQLOnly },
            { "Problematic+Complex", C.ProblematicComplexDefault }, { "Problematic+Simple", C.ProblematicSimple },
            { "Complex+Simple", C.ComplexSimple }, { "Problematic+Complex+Simple", C.PerformAutoOptimizationForAllSQLClassification },
            { "", C.DoNotPerformAutoOptimizationForAllSQLClassifications },
        };

        /// <summary>Which classes of statements the queue optimizes by itself (the queue settings).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_SQL_Classification_for_Auto_Optimize()
        {
            TParaQueue p = TParaQueue.Instance;
            List<string> classes = new List<string>();
            if (p.SQLToOptProblematic.Value) classes.Add("Problematic");
            if (p.SQLToOptComplex.Value) classes.Add("Complex");
            // The order of these checks must match the key order of FClassificationTexts.
            if (p.SQLToOptSimple.Value) classes.Add("Simple");
            string value;
            // Problematic and Simple selected give "Problematic+Simple" and C.ProblematicSimple.
            FClassificationTexts.TryGetValue(string.Join("+", classes), out value);
            Report(C.BeginUsageStatistics_Custom_BatchOptimize_SQL_Classification_for_Auto_Optimize,
                C.EndUsageStatistics_Custom_BatchOptimize_SQL_Classification_for_Auto_Optimize, C.SQLClassificationForAutoOptimize, value);
        }

        #endregion

        #region Bind auto capture

        /// <summary>How the auto capture of one statement's binds went (all, none or some got values).</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_BindAutoCapture()
        {
            int captured = 0, total = 0;
            if (CurrentBindVars != null)
            {
                foreach (TBindVar b in CurrentBindVars)
                {
                    // Every entry counts toward the total, a null one included, so a bound value,
                    // a null entry and an IsNull bind give 2 of 3, Partial.
                    total++;
                    if (IsCaptured(b)) captured++;
                }
            }
            // A null list gives 0 of 0 and an empty text, so only the log lines are written.
            Report("Begin - UsageStatistics_Custom_BatchOptimize_BindAutoCapture", "End - UsageStatistics_Custom_BatchOptimize_BindAutoCapture",
                C.BindAutoCapturePerSQL, CaptureResult(captured, total));
        }

        /// <summary>
        /// How the auto capture of a whole scan went for the batch in CurrentBindVarsPerActionKey
        /// (counted by AutoBindPerActionUtil); the batch's count starts again afterwards.
        /// </summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_BindAutoCapturePerAction()
        {
            int captured, total;
            // Take clears the key's count, so a second call with no new Count in between gets 0 of
            // 0 and sends nothing.
            AutoBindPerActionUtil.Take(CurrentBindVarsPerActionKey, out captured, out total);
            Report("Begin - UsageStatistics_Custom_BatchOptimize_BindAutoCapturePerAction", "End - UsageStatistics_Custom_BatchOptimize_BindAutoCapturePerAction",
                C.BindAutoCapturePerAction, CaptureResult(captured, total));
        }

        /// <summary>How the auto fill of one statement's binds in the bind form went.</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_BindAutoFill()
        {
            // Same rule as the capture per statement, counted with LINQ; null entries again count
            // toward the total only.
            int captured = CurrentBindVars == null ? 0 : CurrentBindVars.Count(IsCaptured);
            Report("Begin - UsageStatistics_Custom_BatchOptimize_BindAutoFill", "End - UsageStatistics_Custom_BatchOptimize_BindAutoFill",
                C.BindAutoFillPerSQL, CaptureResult(captured, CurrentBindVars == null ? 0 : CurrentBindVars.Count));
        }

        /// <summary>How one auto fill run of the bind form in CurrentBindVarsPerActionKey went; its count starts again afterwards.</summary>
        public static void Collect_UsageStatistics_Custom_BatchOptimize_BindAutoFillPerAction()
        {
            int captured, total;
            // Shares AutoBindPerActionUtil with the capture per action; the key in
            // CurrentBindVarsPerActionKey keeps batches and bind forms apart.
            AutoBindPerActionUtil.Take(CurrentBindVarsPerActionKey, out captured, out total);
            Report("Begin - UsageStatistics_Custom_BatchOptimize_BindAutoFillPerAction", "End - UsageStatistics_Custom_BatchOptimize_BindAutoFillPerAction",
                C.BindAutoFillPerAction, CaptureResult(captured, total));
        }

        /// <summary>The bind capture results of the batches being scanned (keyed by batch ID) and of bind forms.</summary>
        internal sealed class TAutoBindPerAction
        {
            /// <summary>
            /// One lock guards both dictionaries and the arrays in them, which Count updates in
            /// place.
            /// </summary>
            private readonly object FLock = new object();
            /// <summary>
            /// Each array is [captured, total] for one batch ID.
            /// </summary>
            private readonly Dictionary<object, int[]> FGroupCounts = new Dictionary<object, int[]>();

            /// <summary>
            /// Bind forms and any other key that is not a batch, matched by the key's own equality.
            /// </summary>
            private readonly Dictionary<object, int[]> FOtherCounts = new Dictionary<object, int[]>();

            /// <summary>A batch is counted by its ID; any other key (a bind form) by itself.</summary>
            private Dictionary<object, int[]> Counts(object aKey, out object aDictKey)
            {
                // The as cast gives null for a key that is not a batch.
                QueueGroup group = aKey as QueueGroup;
                // A null key goes to the batch counts under the empty string, the same entry as a
                // batch whose GroupID is null.
                if (group != null || aKey == null)
                {
                    // Counting by GroupID lets two QueueGroup objects with the same ID share one
                    // count.
                    aDictKey = group == null ? string.Empty : (group.GroupID ?? string.Empty);
                    return FGroupCounts;
                }
                aDictKey = aKey;
                return FOtherCounts;
            }

            /// <summary>Adds the binds of one statement of aGroup to its count.</summary>
            public void Count(object aGroup, List<TBindVar> aBinds)
            {
                // A null list adds nothing and creates no entry; an empty list creates a 0 of 0
                // entry.
                if (aBinds == null) return;
                lock (FLock)
                {
                    int[] c;
                    object key;
                    Dictionary<object, int[]> counts = Counts(aGroup, out key);
                    // The first statement of a key creates its pair; later statements add to it.
                    if (!counts.TryGetValue(key, out c))
                        counts[key] = c = new int[2];
                    foreach (TBindVar b in aBinds)
                    {
                        // The total grows for every entry, null ones included; only captured binds
                        // raise the first counter.
                        c[1]++;
                        if (IsCaptured(b)) c[0]++;
                    }
                }
            }

            /// <summary>The counts of aGroup (captured, total), which are then cleared.</summary>
            public void Take(object aGroup, out int aCaptured, out int aTotal)
            {
                lock (FLock)
                {
                    int[] c;
                    object key;
                    Dictionary<object, int[]> counts = Counts(aGroup, out key);
                    // The entry is read and removed under the lock, so a Count running alongside
                    // lands either before the read or in a new entry.
                    if (counts.TryGetValue(key, out c))
                    {
                        aCaptured = c[0];
                        aTotal = c[1];
                        // Removing the entry makes the next action start from zero.
                        counts.Remove(key);
                    }
                    else
                    {
                        // A key never counted, or already taken, reads as 0 of 0, which
                        // CaptureResult turns into an empty text.
                        aCaptured = 0;
                        aTotal = 0;
                    }
                }
            }
        }

        #endregion
    }
}
