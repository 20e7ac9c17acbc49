namespace Quest.Tuning.Oracle.Common
{
    /// <summary>What a baseline statistics list (ucBaselineStatisticsTreeList) shows of a baselined plan: its run statistics or its baseline attributes.</summary>
    public enum TBaselineStatType
    {
        Statistics = 0,
        BaselineInfo = 1
    }
}
