namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Which SQL text a plan-explorer page shows: not chosen yet, the SQL of the plan currently in
    /// the cursor cache, or the SQL the explain plan was taken from. The page's switch link turns
    /// between the last two; an unchosen page switches to the explain-plan SQL first.
    /// </summary>
    public enum TDisplaySQLType
    {
        NotAssigned = 0,
        CurrentPlanSQL,
        ExplainPlanSQL,
    }
}
