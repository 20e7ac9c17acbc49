using System.Collections.Generic;

namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// Runs a concurrency search: each entry of the list asks whether an action on its keys may
    /// run beside the actions already running; the handler sets each entry's
    /// HitConcurrentRuleRtn (and may replace the list) and returns the overall answer.
    /// </summary>
    public delegate ConcurrentSearchingRtn TConcurrentManipulation(ref List<TConcurrentSearchingObj> aSearchingObjList);
}
