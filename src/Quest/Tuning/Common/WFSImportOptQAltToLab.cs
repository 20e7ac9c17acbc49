namespace Quest.Tuning.Common
{
    /// <summary>
    /// An SQL of the optimization queue sent to the tuning lab: the batch (section), job (task)
    /// and scanned SQL (-1 for none) it comes from, with the job's connection and schema. Empty IDs mean the
    /// session did not come from the queue.
    /// </summary>
    public partial struct WFSImportOptQAltToLab
    {
        public WFSImportOptQAltToLab()
        {
        }

        public string SectionID = string.Empty;
        public string TaskID = string.Empty;
        public int ScannedSQLID = -1;
        public string ConnectionProfile = string.Empty;
        public string SetSchema = string.Empty;
    }
}
