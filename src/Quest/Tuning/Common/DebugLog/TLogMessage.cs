/*
 * Formats each debug message as one line with the local time, a level word and the category, and
 * writes it to the trace listeners. The four Send methods differ only in the level word they pass
 * to Write. SendException writes the exception's full ToString text, or an empty message when the
 * exception is null.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.Common.DebugLog
{
    /// <summary>
    /// The program's debug log: each line goes to the trace listeners (System.Diagnostics.Trace)
    /// with its time, level and category.
    /// </summary>
    public static partial class TLogMessage
    {
        private static readonly object FLock = new object();

        public static void SendLog(LogCategory aCategory, string aMessage)
        {
            Write("Info", aCategory, aMessage);
        }

        public static void SendWarning(LogCategory aCategory, string aMessage)
        {
            Write("Warning", aCategory, aMessage);
        }

        public static void SendError(LogCategory aCategory, string aMessage)
        {
            Write("Error", aCategory, aMessage);
        }

        public static void SendException(LogCategory aCategory, Exception aException)
        {
            Write("Exception", aCategory, aException == null ? string.Empty : aException.ToString());
        }

        private static void Write(string aLevel, LogCategory aCategory, string aMessage)
        {
            // Invariant culture keeps the time stamp's digits and separators fixed whatever the
            // user's culture. The time is local and has milliseconds, and the category prints by
            // its enum name.
            string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}",
                DateTime.Now, aLevel, aCategory, aMessage);
            // Only one caller at a time reaches the listeners, so lines from several threads are
            // handed over one by one.
            lock (FLock)
            {
                Trace.WriteLine(line);
            }
        }
    }
}
