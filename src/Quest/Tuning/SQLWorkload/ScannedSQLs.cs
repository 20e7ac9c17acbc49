using System.ComponentModel;

namespace Quest.Tuning.SQLWorkload
{
    /// <summary>The statements a scan found in a source text, in their order (a grid's data source).</summary>
    public partial class ScannedSQLs : BindingList<ScannedSQL>
    {
    }
}
