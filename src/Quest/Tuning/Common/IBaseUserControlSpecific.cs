namespace Quest.Tuning.Common
{
    /// <summary>
    /// What each top container of a module (the queue, the lab) does itself: run a controller's
    /// answer on the UI thread (ExecuteInUI), act on a request one of its views makes to it
    /// (ExecuteInUIFromUserControl), and say whether a status is settled for the concurrency
    /// checks (ConcurrentStatusShouldCompleted).
    /// </summary>
    public interface IBaseUserControlSpecific
    {
        object ExecuteInUI(object aObject, object bObject);

        object ExecuteInUIFromUserControl(object aAction, object bObject);

        bool ConcurrentStatusShouldCompleted(object aStatus);
    }
}
