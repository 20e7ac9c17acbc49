using System.Collections.Generic;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// Indexes the tuning lab sends to index impact analysis: the connection, the schema the
    /// indexes are analysed in, and the indexes of the chosen scenario.
    /// </summary>
    public partial class WFSIndexToIndexImpact
    {
        public WFSIndexToIndexImpact()
        {
            Indexes = new List<TIndexObject>();
        }

        public string ConnectionProfile;
        public string SetSchema;
        public List<TIndexObject> Indexes;
    }
}
