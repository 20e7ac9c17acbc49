namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// Named answers of a concurrency check (BaseUserControl.ConcurrentManipulation), as some callers
    /// name them: Still_Allow_Manipulate is the answer when no running action or status stands in the
    /// way of the one checked.
    /// </summary>
    public static class TConcurrentManipulationResult
    {
        public const ConcurrentSearchingRtn Still_Allow_Manipulate = ConcurrentSearchingRtn.NoConcurrentRuleHit;
    }
}
