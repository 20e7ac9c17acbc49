namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// How a running action's keys are compared with the keys of a count
    /// (BaseUserControl.ConcurrentCountingAllProcesses). Keys run from the outside in (a session, then
    /// a scenario, ...; a group, then a job, then a statement).
    /// </summary>
    public enum TKeyMatchStyle
    {
        /// <summary>Actions on the keys, on what holds them or on what they hold.</summary>
        All = 0,
        /// <summary>Actions on the keys or on what holds them (the running keys are a head of the keys).</summary>
        Match_Head = 1,
        /// <summary>Actions on the keys or on what they hold (the keys are a head of the running keys).</summary>
        ContainsKey = 2,
        /// <summary>Actions only on what the keys hold, not on the keys themselves or what holds them.</summary>
        No_Match = 3,
    }
}
