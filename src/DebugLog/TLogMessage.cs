using Category = Quest.Tuning.Common.Business.DebugLog.LogCategory;

namespace Quest.Tuning.Oracle.Queue.DebugLog
{
    /// <summary>
    /// The debug log as the queue's views name it (DebugLog.TLogMessage): writes through the
    /// program's log, Quest.Tuning.Common.DebugLog.TLogMessage.
    /// </summary>
    public static class TLogMessage
    {
        public static void SendLog(Category aCategory, string aMessage)
        {
            Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(aCategory, aMessage);
        }

        public static void SendError(Category aCategory, string aMessage)
        {
            Quest.Tuning.Common.DebugLog.TLogMessage.SendError(aCategory, aMessage);
        }
    }
}
