namespace Quest.Tuning.Common
{
    public partial struct TSQLInfo_ReturnScript
    {
        /// <summary>The job's default parsing schema: shown for a scanned SQL that has no schema of its own.</summary>
        public string DefaultUserName;
    }
}
