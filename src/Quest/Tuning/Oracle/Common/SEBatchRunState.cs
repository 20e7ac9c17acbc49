namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Where the batch run (executing the scenarios one after another) of a lab session stands in the
    /// scenario explorer: not run, running, aborting, just finished (complete, aborted, error) or
    /// finished in an earlier run. Kept in the explorer's state layout under its member name.
    /// </summary>
    public enum SEBatchRunState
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
