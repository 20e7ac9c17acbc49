namespace Quest.Tuning.Common
{
    /// <summary>
    /// Where a controller is registered, so that another controller can reach it with
    /// ExecuteInControllerImmediately. Several names of one place point at one value.
    /// </summary>
    public enum TMessageLocation
    {
        Empty = 0,
        Dispatcher,
        QueueDispatcher,
        QueueDispatcher2,
        MainForm,
        ClientMain,
        WorkflowController,
        WorkflowUI,
        OptimizerUI,
        ProductUI,
        AnalysisView,
        Runner,
        Dialog3,
        AIM,
        UIA,
        UI_A = UIA,
        SQLqueue,
        MessageLocationQueue = QueueDispatcher,
        MessageLocationLab = QueueDispatcher2,
    }
}
