using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// A procedure that takes a tuning session, for a call made on the UI thread (the lab's SQL
    /// editor brings its actions up to date with it). ucSchemaInfo has its own delegate of this
    /// name, which takes a scenario.
    /// </summary>
    public delegate void delegate_GeneralProcSendTune(TuningSession aValue);
}
