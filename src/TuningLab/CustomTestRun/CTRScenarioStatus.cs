namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>Whether an alternative can take part in a custom test run.</summary>
    public enum CTRScenarioStatus
    {
        Valid = 0,
        Invalid,
        /// <summary>Its plan is outdated.</summary>
        Outdate,
        /// <summary>It has no plan.</summary>
        NoPlan,
        /// <summary>Its bind variables are not defined.</summary>
        NoBindVar,
    }
}
