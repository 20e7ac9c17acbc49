using System.Collections.Generic;
using System.Linq;

namespace Quest.Tuning.Oracle.Common
{
    public partial class ucVirtualIndex
    {
        /// <summary>ManageAvailableIndex for any sequence of indexes (taken as a list).</summary>
        public void ManageAvailableIndex(IEnumerable<TIndexObject> aIndexes)
        {
            ManageAvailableIndex(aIndexes == null ? new List<TIndexObject>() : aIndexes.ToList());
        }
    }
}
