using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>The names the summary report reads the job pie's colours under (TParaBase.ParameterKey settings).</summary>
    public enum QueueParameterKey
    {
        ChartJobOptimizedWithImpColor = (int)TParaBase.ParameterKey.QGChartOptimizedWithImpColor,
        ChartJobOptimizedWithNoImpColor = (int)TParaBase.ParameterKey.QGChartOptimizedWithNoImpColor,
        ChartJobNotOptimizedColor = (int)TParaBase.ParameterKey.QGChartNotOptimizedColor,
    }
}
