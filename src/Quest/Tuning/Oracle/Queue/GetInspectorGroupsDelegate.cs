using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Asks the controller for the inspector job groups the add-job wizard offers.
    /// </summary>
    public delegate JobGroups GetInspectorGroupsDelegate();
}
