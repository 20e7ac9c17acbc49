namespace Quest.Tuning.Core
{
    /// <summary>
    /// The kinds of work a job hands to another module; the names double as page and action keys
    /// (TPageActionName), so they are compile-time constants.
    /// </summary>
    public static partial class TQueueWorkType
    {
        /// <summary>Optimize the SQL in the optimization queue.</summary>
        public const string WK_OPTIMIZE = "OPTIMIZE";
        /// <summary>Tune the SQL in the tuning lab.</summary>
        public const string WK_TUNEEX = "TUNEEX";
    }
}
