/*
 * Names the usage statistics reported in buckets: three plan-control figures (quota, alternatives
 * generated, best improvement) and four test-run counts of alternatives and bind sets.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The usage statistics reported in buckets (RangeValue).</summary>
    public enum CustomStatistics_Attributes
    {
        CustomPlanControlCustomExtendedTotalQuota,
        CustomPlanControlNumberOfAlternativesGenerated,
        CustomPlanControlPercentageOfBestAlternativeImprovement,
        CustomTestRunNumberOfAlternativesSelected,
        CustomTestRunNumberOfAlternativesTested,
        CustomTestRunNumberOfBindSetsSelected,
        CustomTestRunNumberOfBindSetsTested,
    }
}
