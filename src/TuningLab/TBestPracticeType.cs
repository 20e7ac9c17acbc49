namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    /// <summary>The kind of a best-practice advice of the lab: a note, DDL to run, a group of advices, or an SQL rewrite.</summary>
    public enum TBestPracticeType
    {
        NotAssigned = 0,
        Text,
        DDL,
        Group,
        SQLRewrite,
    }
}
