using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Common
{
    /// <summary>This part: the scenarios a session's alternatives are measured against and ranked by.</summary>
    public partial class TuningSession
    {
        /// <summary>The scenario the alternatives are compared with: the original SQL's scenario; null when the session has none.</summary>
        public Scenario BenchmarkScenario
        {
            get { return OriginalScenario; }
        }

        /// <summary>The scenario with the worst figure for the session's optimization goal; null when no scenario has run.</summary>
        public Scenario WorstScenario
        {
            get { return SearchExtremeScenarioByGoal(OptimizationGoal, TExtremeType.Worst); }
        }
    }
}
