using System.Numerics;
using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Common
{
    /// <summary>This part ranks the session's scenarios by an optimization goal.</summary>
    public partial class TuningSession
    {
        /// <summary>
        /// The scenario with the smallest (Best) or largest (Worst, Longest) figure for the goal
        /// among those that have one (a figure of -1 means none); null when no scenario has one.
        /// aRawValue is that scenario's figure as the scenario keeps it (a TimeSpan for times).
        /// On a tie the scenario listed first wins.
        /// </summary>
        public Scenario SearchExtremeScenarioByGoal(TOptimizationGoal aGoal, out Scenario aScenario, out object aRawValue, TExtremeType aType)
        {
            aScenario = null;
            aRawValue = null;
            double extreme = 0;
            foreach (Scenario s in ScenarioList)
            {
                object raw;
                object v = s.GetValueByGoal(aGoal, out raw);
                double d;
                if (v is BigInteger) d = (double)(BigInteger)v;
                else if (v is double) d = (double)v;
                else continue;
                if (d < 0) continue;
                if (aScenario == null || (aType == TExtremeType.Best ? d < extreme : d > extreme))
                {
                    aScenario = s;
                    extreme = d;
                    aRawValue = raw;
                }
            }
            return aScenario;
        }

        public Scenario SearchExtremeScenarioByGoal(TOptimizationGoal aGoal, TExtremeType aType)
        {
            Scenario s;
            object raw;
            return SearchExtremeScenarioByGoal(aGoal, out s, out raw, aType);
        }

        /// <summary>
        /// The best alternative: the one the user chose when there is one, else the scenario with
        /// the best figure for the session's optimization goal; null when no scenario has run.
        /// </summary>
        public Scenario BestScenario
        {
            get
            {
                if (UserDefinedBestAltID != -1)
                {
                    Scenario chosen = GetScenarioById(UserDefinedBestAltID);
                    if (chosen != null) return chosen;
                }
                return SearchExtremeScenarioByGoal(OptimizationGoal, TExtremeType.Best);
            }
        }

        /// <summary>The ID of BestScenario; -1 when there is none.</summary>
        public int BestAlternativeID
        {
            get
            {
                Scenario s = BestScenario;
                return s == null ? -1 : s.ScenarioID;
            }
        }
    }
}
