namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// How the last plan (baseline) generation of a lab session stands, whether started by hand or
    /// automatically: not run, running, being aborted, or just ended (completed, aborted, failed).
    /// Kept in the explorer's state layout under its member name.
    /// </summary>
    public enum SELastGenBaselineState
    {
        NA = 0,
        Started,
        Aborting,
        JustComplete,
        JustAborted,
        JustError,
    }
}
