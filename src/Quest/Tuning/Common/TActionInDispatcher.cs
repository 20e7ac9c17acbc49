namespace Quest.Tuning.Common
{
    /// <summary>
    /// What is asked of, or became of, one dispatched command: nothing yet (waiting or running),
    /// finished normally, to be aborted, to be paused.
    /// </summary>
    public enum TActionInDispatcher
    {
        None = 0,
        OnCompleted,
        SendAbort,
        SendPause,
    }
}
