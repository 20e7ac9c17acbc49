namespace Quest.Tuning.Common
{
    /// <summary>
    /// A request a child page of a view hands to the view that hosts it: an action (a
    /// TCommandWithCallerID for another view, or a ChildrenAction for the host's own store) and
    /// its data; the host's answer comes back.
    /// </summary>
    public delegate object TGeneralProcInUI(object aAction, object aData);
}
