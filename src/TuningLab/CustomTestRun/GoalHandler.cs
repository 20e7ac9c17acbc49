namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>The optimization goal a test-run result view was switched to.</summary>
    public delegate void GoalHandler(TOptimizationGoal goal);
}
