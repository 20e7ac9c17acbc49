namespace Quest.Tuning.Common
{
    /// <summary>
    /// How a controller hands a result to the UI: the action (usually a TCommandWithCallerID naming
    /// the control it is for) and the data; the control's answer comes back.
    /// </summary>
    public delegate object TExecuteInUI(object aAction, object bObject);
}
