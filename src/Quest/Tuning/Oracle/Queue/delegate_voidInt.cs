namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>A procedure that takes one number (an index), for a call made on the UI thread.</summary>
    public delegate void delegate_voidInt(int aValue);
}
