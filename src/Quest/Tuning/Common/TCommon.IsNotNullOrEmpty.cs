using System.Collections.Generic;

namespace Quest.Tuning.Common
{
    public static partial class TCommon
    {
        /// <summary>The extension form some callers write (aList.IsNotNullOrEmpty()): the same as HasElement.</summary>
        public static bool IsNotNullOrEmpty<T>(this IEnumerable<T> aCollection)
        {
            return HasElement((System.Collections.IEnumerable)aCollection);
        }
    }
}
