using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Settings shared by the queue and the lab. This part: comparing plans.</summary>
    public sealed partial class TParaComm
    {
        private readonly TParaBase.SpeProp FComparisonWarningThreshold = new TParaBase.SpeProp(10m, 0m, 100m, 1m);

        /// <summary>
        /// The difference (percent of cost) from which a step of a compared plan is highlighted as
        /// a warning; 10 unless the user sets it, within 0..100.
        /// </summary>
        public TParaBase.SpeProp ComparisonWarningThreshold
        {
            get { return FComparisonWarningThreshold; }
        }
    }
}
