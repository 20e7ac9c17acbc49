namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The job fields the queue screens hand to the job view when a job is chosen, in the order of
    /// their slots: after the batch and job IDs come the connection, the execution connection, the
    /// kind of source, its name and the job status.
    /// </summary>
    public enum TJobField
    {
        ConnectionProfile = 0,
        ExeConnectionProfile,
        ScanObjectType,
        ScanObjectName,
        Status,
    }
}
