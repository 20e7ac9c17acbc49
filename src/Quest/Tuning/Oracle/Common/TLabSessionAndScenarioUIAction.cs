namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// What the engine or a screen did to a session or scenario ("UIaction" in the lab XML:
    /// Add, Clear, Delete, Modify, None, Load, StopProcessRequest), and the screens' own marks.
    /// The engine's "Add" is what the index screens read as Added.
    /// </summary>
    public enum TLabSessionAndScenarioUIAction
    {
        None = 0,
        Add,
        Clear,
        Delete,
        Modify,
        Load,
        StopProcessRequest,
        Updated,
        Deleted,
        Modified,
        Unlinked,
        Visible,
        Abort,
        RunSQL,
        RunBest,
        ContinueTestRun,
        LabTest,
        LabBatchRunAutoAbortRequest,
        PlanRetrieved,
        PlanTracePlan,
        RetriveExecutionPlanOfSQLAfterExecution,
        LookupClassfication,
        Added = Add,
    }
}
