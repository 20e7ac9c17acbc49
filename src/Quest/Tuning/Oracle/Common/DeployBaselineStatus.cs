namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The outcome of deploying a baseline (LabXML.ParseDeployBaselineStatus); None when not deployed.</summary>
    public enum DeployBaselineStatus
    {
        None = 0,
        OK,
        Error_Oracle,
        Error_PlanNotFound,
        Warning_AlterPlanBaselineFailed,
        Warning_NotAccepted,
    }
}
