namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// What the engine or a screen did to a session or scenario ("UIaction" in the lab XML:
    /// Add, Clear, Delete, Modify, None, Load, StopProcessRequest), and the screens' own marks.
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
        Added,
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
    }
}
