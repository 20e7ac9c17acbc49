/*
 * Gives the batch view's job pie settings their own names, each cast from a TParaBase.ParameterKey
 * so it stands for that same stored setting.
 */
namespace Quest.Tuning.Preferences
{
    /// <summary>The names the batch view stores its job pie's colours under (TParaBase.ParameterKey settings).</summary>
    public enum OraPreferenceKeys
    {
        /// <summary>
        /// Slices 1 to 3 are improved, optimized without improvement, and not optimized;
        /// ParameterKeyEx reuses these colour keys.
        /// </summary>
        optq_group_pieChartValue1Color = (int)TParaBase.ParameterKey.QGChartOptimizedWithImpColor,
        optq_group_pieChartValue1Visible = (int)TParaBase.ParameterKey.QGChartOptimizedWithImpVisible,
        optq_group_pieChartValue2Color = (int)TParaBase.ParameterKey.QGChartOptimizedWithNoImpColor,
        optq_group_pieChartValue2Visible = (int)TParaBase.ParameterKey.QGChartOptimizedWithNoImpVisible,
        optq_group_pieChartValue3Color = (int)TParaBase.ParameterKey.QGChartNotOptimizedColor,
        optq_group_pieChartValue3Visible = (int)TParaBase.ParameterKey.QGChartNotOptimizedVisible,
    }
}
