/*
 * Collects the fixed name strings for optimization details: a container name, start and end
 * markers, a total time, SQL counts, paired quota and total-quota names, a warning flag name and a
 * status name. Being internal, they are visible only inside this assembly.
 */
namespace Quest.Tuning.Oracle.Queue
{
    public static class C_OptimizationDetail
    {
        /// <summary>
        /// Apart from this value, the start, end, total-time and status names, every string here
        /// matches one in C_BaselineDetail exactly.
        /// </summary>
        internal const string C_OptimizationDetails = "OptimizationDetails";
        internal const string C_IntelligenceLevel = "intelligenceLevel";
        internal const string C_StartOptimize = "startOptimize";
        internal const string C_EndOptimize = "endOptimize";
        internal const string C_TotalOptimizationTime = "totalOptimizationTime";
        internal const string C_TotalSQLGenerated = "totalSQLGenerated";
        internal const string C_TotalSQLRemain = "totalSQLRemain";
        internal const string C_TotalSQLDifferentPlan = "totalSQLDifferentPlan";
        internal const string C_ShowWarning = "showWarning";
        /// <summary>
        /// Each quota name pairs with a total counterpart whose value prefixes "total" and
        /// capitalizes the next letter; "SQLRulesQuota" keeps its capital S.
        /// </summary>
        internal const string C_SQLRulesQuota = "SQLRulesQuota";
        internal const string C_TotalSQLRulesQuota = "totalSQLRulesQuota";
        internal const string C_HintsQuota = "hintsQuota";
        internal const string C_TotalHintsQuota = "totalHintsQuota";
        internal const string C_JoinPathQuota = "joinPathQuota";
        internal const string C_TotalJoinPathQuota = "totalJoinPathQuota";
        internal const string C_ParallelQuota = "parallelQuota";
        internal const string C_TotalParallelQuota = "totalParallelQuota";
        internal const string C_OptimizationStatus = "optimizationStatus";
    }
}
