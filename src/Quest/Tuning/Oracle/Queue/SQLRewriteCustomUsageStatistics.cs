using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Usage statistics of SQL rewrite sessions. This part counts what a custom test run runs,
    /// which the plan control statistics share.
    /// </summary>
    internal partial class SQLRewriteCustomUsageStatistics : TUsageStatisticsCommon
    {
        /// <summary>The session the statistics are taken from; set before any of them is asked for.</summary>
        public static TuningSession CurrentSession = null;

        /// <summary>
        /// The alternatives the run includes: every result scenario when everything runs (All),
        /// otherwise those with at least one selected bind set.
        /// </summary>
        public static int GetSelectedAlternatives(TuningSession aSession, CTRWhatsNext aWhatsNext)
        {
            if (aSession == null || aSession.CustomTestRun == null || aSession.CustomTestRun.ResultScenarios == null) return 0;
            int count = 0;
            foreach (CTRResultScenario s in aSession.CustomTestRun.ResultScenarios)
            {
                if (aWhatsNext == CTRWhatsNext.All)
                {
                    count++;
                    continue;
                }
                foreach (CTRResultBindSet bs in s.ResultBindSets)
                {
                    if (bs.Selected)
                    {
                        count++;
                        break;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// The bind sets the run includes over all alternatives: all of them when everything runs
        /// (All), otherwise the selected ones.
        /// </summary>
        public static int GetSelectedBindSets(TuningSession aSession, CTRWhatsNext aWhatsNext)
        {
            if (aSession == null || aSession.CustomTestRun == null || aSession.CustomTestRun.ResultScenarios == null) return 0;
            int count = 0;
            foreach (CTRResultScenario s in aSession.CustomTestRun.ResultScenarios)
            {
                foreach (CTRResultBindSet bs in s.ResultBindSets)
                {
                    if (aWhatsNext == CTRWhatsNext.All || bs.Selected)
                        count++;
                }
            }
            return count;
        }
    }
}
