using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The name a product module (who submitted a job or a batch) is printed under in reports:
    /// the same names the queue view shows.
    /// </summary>
    public static partial class TProductModule_ToString_TempForReport
    {
        public static string Text(TBaseCommon.ProductModule aModule)
        {
            return Quest.Tuning.Oracle.Queue.TProductModule_ToString.Text(aModule);
        }
    }
}
