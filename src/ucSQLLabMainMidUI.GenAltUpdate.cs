namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabMainMidUI
    {
        /// <summary>
        /// An update from generating alternatives (optimize, baselines, indexes) that is not
        /// part of an execution: Return_GenAlternativeUpdate with aExecuteRelated false.
        /// </summary>
        private void Return_GenAlternativeUpdate(TuningSession incomingSession)
        {
            Return_GenAlternativeUpdate(incomingSession, false);
        }
    }
}
