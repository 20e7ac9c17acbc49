namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    /// <summary>The DDL a best-practice advice of type DDL runs.</summary>
    public enum TBestPracticeSubType
    {
        NotAssigned = 0,
        CreateIndex,
        AlterTable,
        AlterSession,
    }
}
