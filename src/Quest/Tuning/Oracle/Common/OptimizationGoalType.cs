namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The optimization goals the SQL optimizer knows (LabCommon.LabOptGoalToSQLLabOptGoal maps the lab's goals to them).</summary>
    public enum OptimizationGoalType
    {
        TotalElapsedTime = 0,
        FirstRowElapsedTime,
        PhysicalReads,
        LogicalReads,
        CPUTime,
    }
}
