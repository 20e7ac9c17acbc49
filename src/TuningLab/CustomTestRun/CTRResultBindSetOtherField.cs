namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// The keys of a bind set result's values other than the statistics (CTRResultBindSet keeps
    /// TOptimizationGoal keys in its Stat and these in its bag).
    /// </summary>
    public enum CTRResultBindSetOtherField
    {
        ID,
        Selected,
        Status,
        Plan,
        DBMSXPlan,
        Error,
        PlanCost,
        RowCount,
        SamePlanScenarios,
        SGAPlanBaselineInUse,
        RunNum,
        TotalToRun,
        TestRunSettings,
        StartedAt,
        AbortedAt,
        UIAction,
        ClearData,
        ExceedTimeCriteria,
        ExceedTime,
        SmartScan,
        BloomFilter,
        ExplainPlanFlag,
        SGAPlanFlag,
        VirtualPlanFlag,
    }
}
