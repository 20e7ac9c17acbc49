namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The chain of work a lab command started (and that its later steps belong to): a plain
    /// execution, a batch run, an automatic optimization, a custom test run, ... None for a
    /// single step.
    /// </summary>
    public enum TLabChainCommandType
    {
        None = 0,
        GetPlan,
        RefreshAllPlan,
        FillMissingPlan,
        Execute,
        ExecuteSpecial,
        BatchRun,
        AutoOptimize,
        AutoBaseline,
        AutoAnalyze,
        RewriteAndBatchRun,
        GenBaselineAndBatchRun,
        RunResult,
        TestForScalability,
        CTRTestRun,
        CTRTestRunCurrent,
        CTRTestRunCurrentSpecial,
    }
}
