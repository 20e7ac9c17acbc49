namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Where the auto-optimization of a lab session stands in the scenario explorer: not run, running,
    /// aborting, just finished (complete, aborted, error) or finished in an earlier run. Kept in the
    /// explorer's state layout under its member name.
    /// </summary>
    public enum SEAutoOptimizeState
    {
        NotStarted = 0,
        Started,
        Aborting,
        JustComplete,
        JustAborted,
        JustError,
        CompleteBefore,
        AbortedBefore,
        ErrorBefore,
    }
}
