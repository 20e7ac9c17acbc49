namespace Quest.Tuning.Common.Business
{
    /// <summary>The engine commands that read the groups and jobs of the SQL inspector.</summary>
    public static partial class TInspectorCommand
    {
        public const string GetGroups = "InspectorGetGroups";
        public const string GetGroupJobs = "InspectorGetGroupJobs";
    }
}
