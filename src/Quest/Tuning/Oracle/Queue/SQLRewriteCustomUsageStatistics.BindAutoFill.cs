using System.Collections.Generic;
using System.Linq;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>Usage statistics of SQL rewrite sessions. This part: how the bind form's auto fill went.</summary>
    internal partial class SQLRewriteCustomUsageStatistics
    {
        /// <summary>The binds an auto fill returned.</summary>
        public static List<TBindVar> CurrentBindVars = null;
        /// <summary>The bind form whose per-action fill result is reported.</summary>
        public static object CurrentBindVarsPerActionKey = null;

        /// <summary>How the auto fill of one statement's binds went (all, none or some got values).</summary>
        public static void Collect_UsageStatistics_Custom_SQLRewrite_BindAutoFill()
        {
            int captured = CurrentBindVars == null ? 0 : CurrentBindVars.Count(BatchOptimizeCustomUsageStatistics.IsCaptured);
            SendBindAutoFill("Bind Auto Fill Per SQL", BatchOptimizeCustomUsageStatistics.CaptureResult(captured, CurrentBindVars == null ? 0 : CurrentBindVars.Count));
        }

        /// <summary>How one auto fill run of the bind form in CurrentBindVarsPerActionKey went; its count starts again afterwards.</summary>
        public static void Collect_UsageStatistics_Custom_SQLRewrite_BindAutoFillPerAction()
        {
            int captured, total;
            BatchOptimizeCustomUsageStatistics.AutoBindPerActionUtil.Take(CurrentBindVarsPerActionKey, out captured, out total);
            SendBindAutoFill("Bind Auto Fill Per Action", BatchOptimizeCustomUsageStatistics.CaptureResult(captured, total));
        }

        private static void SendBindAutoFill(string aAttribute, string aValue)
        {
            if (!string.IsNullOrEmpty(aValue))
                UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", aAttribute, new Dictionary<string, string> { { aAttribute, aValue } });
        }
    }
}
