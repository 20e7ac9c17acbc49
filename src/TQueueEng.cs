/*
 * Configures the inherited COM wrapper to load its engine from a relative library path.
 */
namespace Quest.Tuning.Oracle.Queue
{
    public class TQueueEng : Quest.Tuning.Common.TWinSQLTuningBaseCOMWrapper
    {
        public TQueueEng()
        {
            FPathedEngine = @".\OptQEngLib.dll";
        }
    }
}
