using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Common.Business.NSQLTuningEngCOMLib
{
    /// <summary>The queue engine's scanned-SQL states, as the queue's statuses.</summary>
    public static partial class TEScanSQLStatus
    {
        /// <summary>No state reported.</summary>
        public const TOptQStatus ENUM_TU_SCANSQLSTATUS_NONE = TOptQStatus.None;
    }
}
