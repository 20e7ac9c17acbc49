namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>Whether a statement has bind variables and whether their values are in.</summary>
    public enum TBindVarStatus
    {
        Default = -1,
        None = 0,
        NoBindVariables,
        ValuesRequested,
        ValuesFilled,
    }
}
