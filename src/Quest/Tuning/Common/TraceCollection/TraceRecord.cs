namespace Quest.Tuning.Common.TraceCollection
{
    /// <summary>
    /// One collected trace entry of the program (the queue's job view names the type in a using
    /// alias; no member of it is used in this module).
    /// </summary>
    public partial class TraceRecord
    {
    }
}
