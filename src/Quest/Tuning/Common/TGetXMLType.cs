namespace Quest.Tuning.Common
{
    /// <summary>
    /// What a command's XML is built for (TWinBaseController.ProcessGetXML): the engine that runs
    /// it, the status update sent in its place when it is aborted before it started, the status
    /// update sent when it is paused while waiting, or the record of an abort request.
    /// </summary>
    public enum TGetXMLType
    {
        gxtOptimizer = 0,
        gxtProxyController,
        gxtDispatcherPause,
        AbortRequest,
    }
}
