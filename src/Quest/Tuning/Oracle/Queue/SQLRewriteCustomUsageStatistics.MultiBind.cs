/*
 * Reports the multi-bind (custom) test run statistics of a rewrite session by reusing the plan
 * control ones. Each method hands one PlanControlCustomUsageStatistics statistic to Shared. Shared
 * runs it with that class's CurrentSession pointed at this class's CurrentSession, then puts the
 * old session back. So CurrentSession here must be set before any of these is asked for, and the
 * attributes returned are exactly what the plan control statistic builds.
 */
using System.Collections.Generic;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Usage statistics of SQL rewrite sessions. This part: the multi-bind (custom) test run,
    /// counted as for a plan control session, from this part's CurrentSession.
    /// </summary>
    internal partial class SQLRewriteCustomUsageStatistics
    {
        /// <summary>
        /// A session-wide count with no choice passed in: the plan control statistic works out what
        /// it counts from the session swapped in for the call.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRunSession);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRunSession);
        }

        /// <summary>
        /// The parameterless statistics pass as method groups, but this one takes aTestAll. A
        /// lambda captures it to fit the parameterless delegate Shared expects, and the value
        /// reaches the plan control statistic unchanged.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun(CTRWhatsNext aTestAll)
        {
            return Shared(() => PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRun(aTestAll));
        }

        /// <summary>
        /// Same capture as the alternatives count above: aTestAll rides in the lambda, so the plan
        /// control bind set count sees the caller's choice of what runs.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun(CTRWhatsNext aTestAll)
        {
            return Shared(() => PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRun(aTestAll));
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_SelectWhatToTest()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_SelectWhatToTest);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_RunOn()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RunOn);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_RowsRetrieved()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RowsRetrieved);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_RunTimeRetrievalMethod()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RunTimeRetrievalMethod);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_ExecutionOrder()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_ExecutionOrder);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_TerminationCriteria()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_TerminationCriteria);
        }

        /// <summary>
        /// Reads the multi-bind run's best alternative criteria through the same session swap. If
        /// the plan control statistic throws, its own session is still restored.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_MultiBindTestRun_TestRun_Custom_BestAlternativeCriteria()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_Custom_BestAlternativeCriteria);
        }
    }
}
