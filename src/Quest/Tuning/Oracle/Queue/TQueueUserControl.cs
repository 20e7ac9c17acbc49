namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The views of the queue and the lab a controller's answer is addressed to (the caller id of a
    /// TCommandWithCallerID).
    /// </summary>
    public enum TQueueUserControl
    {
        ucQueueTreeMid,
        ucQueueDesc,
        ucQueueGroupMid,
        ucQueueMid,
        ucJobMid,
        ucQueueBindVarFormAutoCaptureBindVarMidUI,
        ucLabBindVarFormAutoCaptureBindVarMidUI,
        ucTuneMainMidUI,
        ucTuneSessionTabMidUI,
    }
}
