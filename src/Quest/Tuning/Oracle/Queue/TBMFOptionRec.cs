namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// What a job sends to the benchmark program: which SQL (original, user defined, the best or
    /// all faster alternatives by elapsed / first-row time), the user load, timing and latency
    /// settings, and the connection to run on.
    /// </summary>
    public struct TBMFOptionRec
    {
        public bool OriginalSQLIncluded;
        public bool UserDefindSQLIncluded;
        public bool BestElapsedTimeSQLIncluded;
        public bool BestResponseTimeSQLIncluded;
        public bool AllFastElapsedSQLIncluded;
        public bool AllFastResponseSQLIncluded;
        public int NumberOfBestElapsedTimeSQL;
        public int NumberOfBestResponseTimeSQL;
        public bool BMFSendBackWithQAIT;

        public string MinUserloadValue;
        public string MaxUserloadValue;
        public string StepUserloadValue;
        public string TimingMode;
        public string TimingValue;
        public string LatencyModel;
        public string LatencyValue;

        public string ConnSever;
        public string ConnUser;
        public string ConnPwd;
        public string ConnOption;
    }
}
