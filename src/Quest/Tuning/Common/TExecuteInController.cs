namespace Quest.Tuning.Common
{
    /// <summary>
    /// How a view sends a request to its controller: the action (a TQueueUIActions / TLabUIActions
    /// value, or a TCommandWithCallerID naming the view the answer goes back to) and its data; the
    /// controller's answer comes back (ProcessUIRequest), or the request is queued
    /// (ProcessUIRequest_Dispatcher) and answered later through the view's ExecuteInUI.
    /// </summary>
    public delegate object TExecuteInController(object aAction, object bObject);
}
