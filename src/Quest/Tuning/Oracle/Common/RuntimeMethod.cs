namespace Quest.Tuning.Oracle.Common
{
    /// <summary>How a scenario is run in a test run (stored by name); FlushBuffer flushes the buffer cache first.</summary>
    public enum RuntimeMethod
    {
        None = 0,
        FlushBuffer,
    }
}
