namespace Quest.Tuning.Common.Business
{
    /// <summary>The engine commands that read the groups and jobs of the SQL scanner.</summary>
    public static partial class TScannerCommand
    {
        public const string GetGroups = "ScannerGetGroups";
        public const string GetGroupJobs = "ScannerGetGroupJobs";
    }
}
