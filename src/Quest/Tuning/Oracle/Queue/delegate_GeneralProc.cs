namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>A procedure without arguments, for a call made on the UI thread (Invoke).</summary>
    public delegate void delegate_GeneralProc();
}
