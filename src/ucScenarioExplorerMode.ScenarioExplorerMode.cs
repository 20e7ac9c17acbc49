// One screen names the page mode PageMode; the alias makes that name reach the same type.
global using PageMode = Quest.Tuning.Oracle.Queue.ucScenarioExplorerMode.ScenarioExplorerMode;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerMode
    {
        /// <summary>
        /// The page the scenario explorer shows: the page to enter the SQL, the page to start an
        /// optimization (or plan generation) of it, then the scenario grid. The values rise in that
        /// order, and UpdatePageMode with level checking only moves to a higher one.
        /// </summary>
        public enum ScenarioExplorerMode
        {
            GetSQL = 0,
            OptimizerSQL,
            Grid,
        }
    }
}
