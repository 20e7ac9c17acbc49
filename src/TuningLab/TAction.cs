namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    /// <summary>
    /// The requests the deploy view (ucSQLLabDeployUI.OnAction) makes of its page
    /// (ucSQLLabDeployPage): load a scenario's details or the deploy result from the engine, show
    /// a scenario's SQL and plan, get the session's SQL handle or the original plan, ask whether a
    /// plan exists or the page is shown, deploy the baseline or make its script, and send the SQL to
    /// the management of stored execution plans.
    /// </summary>
    public enum TAction
    {
        SetSQLAndPlan = 0,
        LoadScenarioDetailFromEngine,
        LoadDeployResultFromEngine,
        GetSQLHandle,
        GetOriginalPlan,
        HasPlan,
        IsShown,
        DeployBaseline,
        BaselineScript,
        SendSQLHandleToManagePlan,
        OpenManagePlan,
    }
}
