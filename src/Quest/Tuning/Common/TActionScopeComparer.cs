using System.Collections.Generic;

namespace Quest.Tuning.Common
{
    /// <summary>Compares action scopes by value, without boxing (for dictionaries keyed by scope).</summary>
    public sealed class TActionScopeComparer : IEqualityComparer<TActionScope>
    {
        public static readonly TActionScopeComparer Instance = new TActionScopeComparer();

        private TActionScopeComparer()
        {
        }

        public bool Equals(TActionScope x, TActionScope y)
        {
            return x == y;
        }

        public int GetHashCode(TActionScope obj)
        {
            return (int)obj;
        }
    }
}
