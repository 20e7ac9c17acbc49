using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>The schema information of the database objects a statement uses (or an object depends on).</summary>
    public partial class TSQLRelatedDBObjectSchemaInfoList : List<TSQLRelatedDBObjectSchemaInfo>
    {
    }
}
