namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The one-scenario form of CheckAllowChangesHandler: may the scenario with this id be changed?
    /// msg is the prompt, ctrmsg the prompt when a custom test run depends on it.
    /// </summary>
    public delegate bool CheckAllowChangeHandler(int id, string msg, string ctrmsg);
}
