namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Whether the run statistics of a scenario could be collected (LabXML.ParseStatStatus).</summary>
    public enum TStatStatus
    {
        None = 0,
        OK,
        Error,
        /// <summary>The statistics collection is not set up on the database.</summary>
        NotSetup,
        /// <summary>A baseline run without trace statistics.</summary>
        BaselineNoTrace,
    }
}
