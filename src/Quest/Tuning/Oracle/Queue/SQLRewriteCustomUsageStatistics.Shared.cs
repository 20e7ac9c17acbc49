/*
 * Lets a rewrite session be reported through the plan control statistics where both kinds of
 * session keep the same data. Shared is the one path for this: it points
 * PlanControlCustomUsageStatistics.CurrentSession at this class's CurrentSession, runs the given
 * statistic and restores the previous session. Each public method here only passes one plan
 * control statistic to it under an SQLRewrite name. The attributes returned are whatever the plan
 * control statistic builds, so a change there changes both reports.
 */
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Usage statistics of SQL rewrite sessions. This part: what a rewrite session shares with a
    /// plan control session (its test run settings, the original SQL's classification and the
    /// best alternative's gain) is counted the same way, from this part's CurrentSession.
    /// </summary>
    internal partial class SQLRewriteCustomUsageStatistics
    {
        /// <summary>Runs a plan control statistic on this part's session.</summary>
        private static IDictionary<string, string> Shared(System.Func<IDictionary<string, string>> aStatistic)
        {
            // The plan control session is saved first, so a plan control report in progress gets
            // its own session back once this call ends.
            TuningSession before = PlanControlCustomUsageStatistics.CurrentSession;
            // The plan control statistics read their session from their own static field, not from
            // an argument. The swap is how this class's session reaches them.
            PlanControlCustomUsageStatistics.CurrentSession = CurrentSession;
            try
            {
                // The result is built while the swap holds, and the dictionary the plan control
                // statistic returns is passed on as it is.
                return aStatistic();
            }
            finally
            {
                // This runs in finally, so an exception thrown by the statistic still puts the
                // earlier session back, even when that session was null.
                PlanControlCustomUsageStatistics.CurrentSession = before;
            }
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Usage_WhereAndHowSQLUsed()
        {
            // Like every method below, this is a plain forwarder: the attribute names and values
            // come from the plan control statistic of the same name.
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Symptoms()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Frequency_And_SlowFirstExecution()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunTimeRetrievalMethod()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunOn()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Special_RunOn);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Special_RowsRetrieved()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Mode()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Mode);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Custom_TerminationCriteria()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunTimeRetrievalMethod()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunOn()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RowsRetrieved()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Custom_ExecutionOrder()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Custom_BestAlternativeCriteria()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_TestRun_Custom_AdditonialSQLtoExecute()
        {
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_TestRun_Custom_AdditonialSQLtoExecute);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_SQL_Classification()
        {
            // The classification is that of the original SQL in the rewrite session, read through
            // the same swap.
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_SQL_Classification);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_Percentage_of_Best_Alternative_Improvement()
        {
            // The gain is taken from the rewrite session because of the swap, not from whatever
            // session the plan control class held before the call.
            return Shared(PlanControlCustomUsageStatistics.UsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement);
        }
    }
}
