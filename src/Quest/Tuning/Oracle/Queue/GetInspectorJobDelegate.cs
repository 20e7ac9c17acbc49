using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Asks the controller for the jobs of the inspector group chosen in the add-job wizard.
    /// </summary>
    public delegate Jobs GetInspectorJobDelegate(JobGroup aSelectedInspectorGroup);
}
