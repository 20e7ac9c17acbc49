using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The bucketing shared by the usage statistics classes.</summary>
    public partial class TUsageStatisticsCommon
    {
        /// <summary>A range's upper bound that means "no upper bound".</summary>
        public const int DEFAULT_INT_FOR_IGNORE = int.MaxValue;

        /// <summary>The index of the first range aValue falls in; -1 when it falls in none.</summary>
        public static int Between(double aValue, RangeValue[] aRanges)
        {
            if (aRanges == null) return -1;
            for (int i = 0; i < aRanges.Length; i++)
            {
                if (aRanges[i] != null && aRanges[i].Contains(aValue)) return i;
            }
            return -1;
        }

        /// <summary>The text reported for range aIndex of aRanges (empty for an index out of the ranges).</summary>
        public static string GetValueStringFromRange(CustomStatistics_Attributes aAttribute, RangeValue[] aRanges, int aIndex)
        {
            if (aRanges == null || aIndex < 0 || aIndex >= aRanges.Length || aRanges[aIndex] == null) return string.Empty;
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics, string.Format("{0}: {1}", aAttribute, aRanges[aIndex].Text));
            return aRanges[aIndex].Text;
        }
    }
}
