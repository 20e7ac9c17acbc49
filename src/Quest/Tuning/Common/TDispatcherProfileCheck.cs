namespace Quest.Tuning.Common
{
    /// <summary>
    /// Checks, before a command is queued, that a connection profile it needs can be used (asking
    /// the user to log in where needed); false keeps the command from being queued.
    /// </summary>
    public delegate bool TDispatcherProfileCheck(string aConnectionProfile);
}
