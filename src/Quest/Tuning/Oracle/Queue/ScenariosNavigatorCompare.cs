using System.Collections.Generic;

using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The order of the scenarios in a session's SQL navigators (the lab's SQL editor, the deploy
    /// view): the original SQL first, then the scenarios by ID, as they were made. The navigators
    /// merge new scenarios into their sorted items with it: below 0 the first comes earlier, 0 is
    /// the same scenario, above 0 the second comes earlier.
    /// </summary>
    public sealed partial class ScenariosNavigatorCompare : IComparer<Scenario>
    {
        public static readonly ScenariosNavigatorCompare Instance = new ScenariosNavigatorCompare();

        private ScenariosNavigatorCompare()
        {
        }

        public int Compare(Scenario x, Scenario y)
        {
            if (ReferenceEquals(x, y))
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;
            bool lXOriginal = x.GeneratedType == TScenarioType.Original;
            bool lYOriginal = y.GeneratedType == TScenarioType.Original;
            if (lXOriginal != lYOriginal)
                return lXOriginal ? -1 : 1;
            return x.ScenarioID.CompareTo(y.ScenarioID);
        }
    }
}
