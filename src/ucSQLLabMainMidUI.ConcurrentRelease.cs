using System.Collections.Generic;
using Quest.Tuning.Common.Business.Concurrent;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabMainMidUI
    {
        /// <summary>
        /// The short form the abort and error paths use: the action on these keys is over, so its
        /// running entries are removed (ConcurrentAction.Remove, no status).
        /// </summary>
        ConcurrentSearchingRtn Concurrent(List<List<string>> keys, object action)
        {
            return Concurrent(keys, action, null, ConcurrentAction.Remove);
        }

        /// <summary>The short form for a single key: removes the running entries of action on it.</summary>
        ConcurrentSearchingRtn Concurrent(List<string> aKey, object action)
        {
            return Concurrent(aKey, action, null, ConcurrentAction.Remove);
        }
    }
}
