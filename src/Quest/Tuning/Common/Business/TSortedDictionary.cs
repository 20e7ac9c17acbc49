using System.Collections.Generic;

namespace Quest.Tuning.Common.Business
{
    /// <summary>A dictionary kept in key order (the framework's name for SortedDictionary).</summary>
    public partial class TSortedDictionary<TKey, TValue> : SortedDictionary<TKey, TValue>
    {
    }
}
