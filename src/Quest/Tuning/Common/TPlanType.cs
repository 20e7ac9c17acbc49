// Some lab screens use TPlanType without importing Quest.Tuning.Common; the global alias makes the
// unqualified name reach the same type.
global using TPlanType = Quest.Tuning.Common.TPlanType;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The kind of execution plan a plan view shows or a scenario holds. Several screens name the
    /// same kind differently (VIRTUAL, Virtual, VirtualPlan); those names are aliases. EXPLAIN (0)
    /// is the plain explain plan, the default.
    /// </summary>
    public enum TPlanType
    {
        /// <summary>The explain plan.</summary>
        EXPLAIN = 0,
        Explain = EXPLAIN,

        /// <summary>The plan built with the virtual (hypothetical) indexes.</summary>
        VIRTUAL = 1,
        Virtual = VIRTUAL,
        VirtualPlan = VIRTUAL,

        /// <summary>The plan found in the cursor cache (SGA) after a run: the run-time plan.</summary>
        SGA = 2,
        SGAPlan = SGA,
        RunTime = SGA,

        /// <summary>The actual plan of a run, with its row counts.</summary>
        ActualPlan = 3,
        Actual = ActualPlan,
        ptActual = ActualPlan,

        /// <summary>The plan of the cursor a baseline made.</summary>
        BaselineCursor = 4,

        /// <summary>A plan the user gave.</summary>
        ptUserDefined = 5,

        /// <summary>Whatever plan a view shows at the moment.</summary>
        Display = 6,

        /// <summary>The sample plan a view shows when it has none.</summary>
        Demo = 7,

        /// <summary>The plan of one bind set of a custom test run.</summary>
        BindSet = 8,
    }
}
