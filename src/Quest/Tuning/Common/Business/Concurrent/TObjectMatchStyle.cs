namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// How a count's action and status (BaseUserControl.ConcurrentCountingAllProcesses) are compared
    /// with the running ones: a null action or status takes any, another one only an equal one. The
    /// callers name that one comparison under several names.
    /// </summary>
    public enum TObjectMatchStyle
    {
        Equal = 0,
        EqualObject = Equal,
        EqualsTo_Same = Equal,
    }
}
