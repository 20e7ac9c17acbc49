/*
 * Lists job groups by index, adds and removes them, and gives new groups and job-less copies.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>A list of job groups.</summary>
    public interface IGroups
    {
        IGroup GetNewGroup();
        IGroup GetGroup(int Index);
        bool AddGroup(IGroup aGroup);
        bool RemoveGroup(IGroup aGroup);
        IGroup GetaCloneGroupWithoutJobs(int Index);
    }
}
