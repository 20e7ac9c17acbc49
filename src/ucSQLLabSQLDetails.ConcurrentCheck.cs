using System.Collections.Generic;
using Quest.Tuning.Common.Business.Concurrent;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails
    {
        /// <summary>
        /// The short form the scenario checks use (IsScenarioBatchExecuting and the like): asks the
        /// lab whether a running action on the scenario's key hits the rules of the check action,
        /// as ConcurrentNoHit does for a session key. A nonzero result means something is running.
        /// </summary>
        private ConcurrentSearchingRtn Concurrent(List<string> aKey, object action)
        {
            return Concurrent(aKey, action, null, ConcurrentAction.NoHit);
        }

        /// <summary>The check for several keys at once; see the single-key form.</summary>
        private ConcurrentSearchingRtn Concurrent(List<List<string>> keys, object action)
        {
            return Concurrent(keys, action, null, ConcurrentAction.NoHit);
        }
    }
}
