namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>The outcome of trying a connection profile; the values are those of TConnectionManager.TError.</summary>
    public enum TConnAttempt
    {
        Success = 0,
        InvalidProfile = 1,
        Failed = 2,
    }
}
