namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// The change to a session's scenarios that is checked against its custom test run before it
    /// is made: modifying, clearing or deleting scenarios (refused or confirmed when they are
    /// chosen for the test run) or getting their plans (which leaves the test run's choice alone).
    /// </summary>
    public enum CTRConcernedChanges
    {
        Modify = 0,
        Clear,
        Delete,
        GetPlan,
    }
}
