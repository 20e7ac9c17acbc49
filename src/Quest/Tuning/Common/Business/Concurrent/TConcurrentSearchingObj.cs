namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// One question put to a concurrency search: the action to check, what to do with a hit, and
    /// (set by the search) what was found.
    /// </summary>
    public partial class TConcurrentSearchingObj
    {
        public TConcurrentObj ConcurrentObj { get; set; }
        public ConcurrentAction ConcurrentAction { get; set; }
        /// <summary>The answer of the search for this entry; None until searched or when nothing was hit.</summary>
        public ConcurrentSearchingRtn HitConcurrentRuleRtn { get; set; }

        public TConcurrentSearchingObj(TConcurrentObj aConcurrentObj, ConcurrentAction aConcurrentAction)
        {
            ConcurrentObj = aConcurrentObj;
            ConcurrentAction = aConcurrentAction;
            HitConcurrentRuleRtn = ConcurrentSearchingRtn.None;
        }
    }
}
