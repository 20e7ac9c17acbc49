using System.Collections.Generic;

namespace Quest.Tuning.Common
{
    public static partial class TCommon
    {
        /// <summary>
        /// The extension form callers write (aList.HasElement()): true when the collection is there
        /// and holds at least one element, as HasElement(IEnumerable).
        /// </summary>
        public static bool HasElement<T>(this IEnumerable<T> aCollection)
        {
            return HasElement((System.Collections.IEnumerable)aCollection);
        }
    }
}
