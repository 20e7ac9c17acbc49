namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Layout of a scenario comparison: what is shown (SQL and plan, plan only, SQL only) and
    /// whether side by side or one above the other; the _Baseline members are the layouts of a
    /// baseline comparison.
    /// </summary>
    public enum TComparisonSytle
    {
        None = 0,
        SQLAndPlanLeftToRight,
        SQLAndPlanTopToBottom,
        PlanOnlyLeftToRight,
        PlanOnlyTopToBottom,
        SQLOnlyLeftToRight,
        SQLOnlyTopToBottom,
        SQLAndPlanLeftToRight_Baseline,
        SQLAndPlanTopToBottom_Baseline,
        PlanOnlyLeftToRight_Baseline,
        PlanOnlyTopToBottom_Baseline,
    }
}
