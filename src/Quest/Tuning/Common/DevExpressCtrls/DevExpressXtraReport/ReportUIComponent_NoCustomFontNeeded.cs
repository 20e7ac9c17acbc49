using System;
using System.Collections.Generic;

namespace Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport
{
    /// <summary>
    /// The names of the report controls that keep their own font when a report takes the font the
    /// user chose (logos, page numbers, SQL text): a report fills it before it takes the font.
    /// </summary>
    public static class ReportUIComponent_NoCustomFontNeeded
    {
        private static readonly HashSet<string> FNames = new HashSet<string>(StringComparer.Ordinal);
        private static readonly object FLock = new object();

        public static void Add(string aControlName)
        {
            if (string.IsNullOrEmpty(aControlName)) return;
            lock (FLock) FNames.Add(aControlName);
        }

        public static void Clear()
        {
            lock (FLock) FNames.Clear();
        }

        public static bool Contains(string aControlName)
        {
            if (string.IsNullOrEmpty(aControlName)) return false;
            lock (FLock) return FNames.Contains(aControlName);
        }
    }
}
