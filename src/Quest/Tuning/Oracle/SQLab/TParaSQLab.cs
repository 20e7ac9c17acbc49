using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.SQLab
{
    /// <summary>The tuning lab's settings; use Instance.</summary>
    public sealed partial class TParaSQLab
    {
        public static readonly TParaSQLab Instance = new TParaSQLab();

        private readonly TParaBase.RadProp FOptimizationGoal;

        private TParaSQLab()
        {
            FOptimizationGoal = new TParaBase.RadProp(
                TConnectionManager.GetParameterValue(TParaBase.ParameterKey.SQLab_Optimization_Goal, "Total"));
        }

        /// <summary>
        /// What the lab's best alternative is judged by: "Total" (elapsed time), "FirstRow",
        /// "LogicalReads", "PhysicalReads" or "CPU". Saved with SaveOptimizationGoalToReg.
        /// </summary>
        public TParaBase.RadProp OptimizationGoal
        {
            get { return FOptimizationGoal; }
        }

        public void SaveOptimizationGoalToReg()
        {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SQLab_Optimization_Goal, FOptimizationGoal.Value);
        }
    }
}
