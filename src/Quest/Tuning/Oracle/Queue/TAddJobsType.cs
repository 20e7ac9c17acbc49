namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The source of the jobs the add-job wizard adds to a batch: the wizard with every kind of
    /// source page (AllJobs), or one kind only: database objects, source code files, SQL text typed
    /// in, scanner jobs, inspector (SGA) files, or a performance-analysis repository. The queue tree
    /// also logs the usage of each kind.
    /// </summary>
    public enum TAddJobsType
    {
        AllJobs = 0,
        DatabaseObjects,
        SourceCode,
        SQLText,
        SQLScanner,
        SQLInspector,
        QuestPARepository,
    }
}
