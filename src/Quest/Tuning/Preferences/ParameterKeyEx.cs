namespace Quest.Tuning.Preferences
{
    /// <summary>
    /// The names the queue's summary report reads the chart colours under: each is the setting
    /// the queue views store that colour in (a TParaBase.ParameterKey).
    /// </summary>
    public enum ParameterKeyEx
    {
        queue_Chart_Improved_SQLColor = (int)TParaBase.ParameterKey.QGChartOptimizedWithImpColor,
        queue_Chart_NoImproved_SQLColor = (int)TParaBase.ParameterKey.QGChartOptimizedWithNoImpColor,
        queue_Chart_NoOpt_SQLColor = (int)TParaBase.ParameterKey.QGChartNotOptimizedColor,
        queue_Chart_Problematic_SQLColor = (int)TParaBase.ParameterKey.QTChartProblematicSQLColor,
        queue_Chart_Complex_SQLColor = (int)TParaBase.ParameterKey.QTChartComplexSQLColor,
        queue_Chart_Simple_SQLColor = (int)TParaBase.ParameterKey.QTChartSimpleSQLColor,
        queue_Chart_Invalid_SQLColor = (int)TParaBase.ParameterKey.QTChartInvalidSQLColor,
        queue_Summary_SeriesColor1 = (int)TParaBase.ParameterKey.QTChartOrgTableColor,
        queue_Summary_SeriesColor2 = (int)TParaBase.ParameterKey.QTChartTunedTableColor,
        queue_Summary_SeriesColor3 = (int)TParaBase.ParameterKey.QTChartNoImprovedTableColor,
    }
}
