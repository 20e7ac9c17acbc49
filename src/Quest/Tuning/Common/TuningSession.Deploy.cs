using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Common
{
    /// <summary>This part: what the deploy page keeps per session, and the session's goal as it is shown.</summary>
    public partial class TuningSession
    {
        private TDeployBaselineMarkAs FDeployBaselineDefaultMarkAs;

        /// <summary>How baselines deployed from this session are marked by default (enabled, fixed, auto-purged); kept while the session is open.</summary>
        public TDeployBaselineMarkAs DeployBaselineDefaultMarkAs
        {
            get
            {
                if (FDeployBaselineDefaultMarkAs == null)
                    FDeployBaselineDefaultMarkAs = new TDeployBaselineMarkAs();
                return FDeployBaselineDefaultMarkAs;
            }
            set { FDeployBaselineDefaultMarkAs = value; }
        }

        /// <summary>The session's optimization goal by its display name (the statistic it measures).</summary>
        public string OptimizationGoalString
        {
            get { return TOptimizationGoalString.StringFrom(OptimizationGoal); }
        }
    }
}
