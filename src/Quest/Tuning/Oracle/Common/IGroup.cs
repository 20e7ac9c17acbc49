namespace Quest.Tuning.Oracle.Common
{
    /// <summary>A group of jobs (a queue batch).</summary>
    public interface IGroup
    {
        string GroupID { get; }

        /// <summary>A copy of the group's own data, without its jobs.</summary>
        IGroup CloneWithoutJobs();
    }
}
