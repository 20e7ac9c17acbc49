/*
 * Collects the fixed name strings for index recommendation details: a container name, start and
 * end markers, a total time, index counts, paired quota and total-quota names, a warning flag name
 * and a status name.
 */
namespace Quest.Tuning.Oracle.Queue
{
    public static class C_IndexRecomDetail
    {
        /// <summary>
        /// The intelligence-level and warning names reuse the same values as in the baseline and
        /// optimization detail classes.
        /// </summary>
        internal const string C_IndexDetails = "IndexDetails";
        internal const string C_IntelligenceLevel = "intelligenceLevel";
        internal const string C_StartIndex = "startIndex";
        internal const string C_EndIndex = "endIndex";
        internal const string C_TotalIndexTime = "totalIndexTime";
        internal const string C_NoofIdxInvestigate = "noofIdxInvestigate";
        internal const string C_NoofIdxSetwithAltPlan = "noofIdxSetwithAltPlan";
        internal const string C_NoofIdxSetUniquePlan = "noofIdxSetUniquePlan";
        internal const string C_NoofIdxUsedforAltPlan = "noofIdxUsedforAltPlan";
        internal const string C_ShowWarning = "showWarning";
        /// <summary>
        /// Each quota name pairs with a total counterpart that prefixes "total" and capitalizes the
        /// next letter.
        /// </summary>
        internal const string C_IdxInvestageQuota = "idxInvestageQuota";
        internal const string C_TotalIdxInvestageQuota = "totalIdxInvestageQuota";
        internal const string C_IdxSetInvestageQuota = "idxSetInvestageQuota";
        internal const string C_TotalIdxSetInvestageQuota = "totalIdxSetInvestageQuota";
        internal const string C_IndexStatus = "indexStatus";
    }
}
