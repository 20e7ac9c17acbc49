namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Where the index advice of a scenario stands: not run, running, aborting, just finished
    /// (complete, aborted, error) or finished in an earlier run.
    /// </summary>
    public enum SEIndexState
    {
        NA = 0,
        NotStarted,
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
