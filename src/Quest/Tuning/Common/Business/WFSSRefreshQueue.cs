namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// Asks the queue to refresh one scanned SQL of a job (after the lab changed its best
    /// alternative): batch, job, SQL, the chosen alternative and the best-alternative criterion.
    /// -1 (and an empty job id) mean "not given".
    /// </summary>
    public partial class WFSSRefreshQueue
    {
        public string SectionId = string.Empty;
        public string TaskId = string.Empty;
        public int ScanSQLId = -1;
        public int OptSQLId = -1;
        public int BestAltCriteria = -1;
    }
}
