namespace Quest.Tuning.Oracle.SQLab
{
    /// <summary>
    /// The tuning lab's engine: points the base wrapper at the engine library, found relative to the
    /// current directory (the library serves the queue's and the lab's commands alike).
    /// </summary>
    public partial class TOptimizerEng : Quest.Tuning.Common.TWinSQLTuningBaseCOMWrapper
    {
        public TOptimizerEng()
        {
            FPathedEngine = @".\OptQEngLib.dll";
        }
    }
}
