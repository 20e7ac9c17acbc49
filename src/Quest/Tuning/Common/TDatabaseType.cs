namespace Quest.Tuning.Common
{
    /// <summary>The database a command or a plan is for.</summary>
    public enum TDatabaseType
    {
        Oracle = 0,
        ORACLE = Oracle,
    }
}
