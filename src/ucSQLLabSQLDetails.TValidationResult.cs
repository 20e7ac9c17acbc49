namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails
    {
        /// <summary>
        /// The outcome of validating an optimize or index action before it starts: it may go
        /// ahead (EditorCountOverPass), validation is to be run again (Ignore), it failed (ValError),
        /// the number of open editors is over the limit, or a restriction did not pass, in which
        /// case the action goes ahead and clears the engine-generated and index scenarios.
        /// </summary>
        private enum TValidationResult
        {
            EditorCountOverPass = 0,
            Ignore,
            ValError,
            EditorCountOverLimit,
            RestricationNotPass,
        }
    }
}
