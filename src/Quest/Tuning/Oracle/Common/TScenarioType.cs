namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Where a scenario of a tuning-lab session comes from. NotAssigned (0) is a scenario whose
    /// type has not been read; LabXML writes the others as "Original", "SQLRewrite", "IndexGen",
    /// "UserDefined", "Baseline" and "PlanExplorerPlan".
    /// </summary>
    public enum TScenarioType
    {
        NotAssigned = 0,
        /// <summary>The SQL the session was created with (scenario 0).</summary>
        Original,
        /// <summary>A rewrite the engine generated.</summary>
        EngGenerated,
        /// <summary>The SQL run with generated indexes.</summary>
        Index,
        /// <summary>An alternative the user wrote.</summary>
        UserDefined,
        /// <summary>A plan (baseline) the engine generated for plan control.</summary>
        Baseline,
        /// <summary>A plan found by the plan explorer.</summary>
        PlanExplorerPlan,
        /// <summary>A simple-workload tuning alternative.</summary>
        OptSimTuning,
        /// <summary>A single-SQL alternative made by replacing characters of the text.</summary>
        CharReplace,

        /// <summary>The grids' name for an engine rewrite.</summary>
        SQLAlter = EngGenerated,
        /// <summary>The grids' name for the original SQL.</summary>
        Base = Original,
    }
}
