namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// How the last optimization of a lab scenario or queue SQL stands: not run, running, being
    /// aborted, or just ended (completed, aborted, failed). Parsed from its member name.
    /// </summary>
    public enum SELastOptimizeState
    {
        NA = 0,
        Started,
        Aborting,
        JustComplete,
        JustAborted,
        JustError,
    }
}
