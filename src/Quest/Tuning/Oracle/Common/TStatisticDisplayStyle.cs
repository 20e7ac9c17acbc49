namespace Quest.Tuning.Oracle.Common
{
    /// <summary>How run statistics are shown: as text, as graphs, or both (text before, after or inside the graphs).</summary>
    public enum TStatisticDisplayStyle
    {
        Text = 0,
        Graphs,
        TextBeforeGraphs,
        TextInGraphs,
        TextAfterGraphs,
        OnlyBestSQLCriterial,
        CurrentValue,
    }
}
