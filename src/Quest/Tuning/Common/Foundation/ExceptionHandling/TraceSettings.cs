namespace Quest.Tuning.Common.Foundation.ExceptionHandling
{
    /// <summary>
    /// The settings of the program's exception tracing (the queue's job list names the type in a
    /// using alias; no member of it is used in this module).
    /// </summary>
    public static partial class TraceSettings
    {
    }
}
