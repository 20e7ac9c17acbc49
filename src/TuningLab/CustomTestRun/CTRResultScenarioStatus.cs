namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>How far the run of an alternative (or one bind set of it) in a custom test run got.</summary>
    public enum CTRResultScenarioStatus
    {
        None = 0,
        Waiting,
        Executing,
        Analyzing,
        Complete,
        Incomplete,
    }
}
