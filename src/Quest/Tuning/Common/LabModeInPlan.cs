namespace Quest.Tuning.Common
{
    /// <summary>
    /// The kind of screen a plan view (ucExplainPlan) is in, which decides what its "no plan"
    /// panel says and which action it offers (get the plan, get the virtual plan, run the SQL).
    /// </summary>
    public enum LabModeInPlan
    {
        None = 0,
        SQLTuning = 1,
        IndexTuning = 2,
        SummaryTuning = 3,
        Existing = 4,
        ExecutePlan = 5,
        ExecuteSQLNoPlan = 6,
        ExecuteBoth = 7,
        Monitor = 8,
        MonitorRecent = 9,
        Special = 10,
        Test = 11,
        Resolve = 12
    }
}
