namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// What the best alternative of a statement is chosen by. The numbers -1..4 are the ones the
    /// engine sends (BestAltCriteriaConv); TotalTime..ConsistantGets are the choices the job view
    /// lists.
    /// </summary>
    public enum TBestAltCriteria
    {
        Default = -1,
        None = 0,
        UserSelected = 1,
        ElapseTime = 2,
        ResponseTime = 3,
        PlanCost = 4,
        ConsistantGets = 5,

        // Other names callers use.
        Undefined = Default,
        TotalTime = ElapseTime,
    }
}
