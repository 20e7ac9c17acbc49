namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// One bucket of a usage statistic: the values from Min to Max (both included; a Max of
    /// TUsageStatisticsCommon.DEFAULT_INT_FOR_IGNORE means no upper bound) and the text reported
    /// for them.
    /// </summary>
    public partial class RangeValue
    {
        public RangeValue(double aMin, double aMax, string aText)
        {
            Min = aMin;
            Max = aMax;
            Text = aText;
        }

        public double Min { get; private set; }
        public double Max { get; private set; }
        public string Text { get; private set; }

        public bool Contains(double aValue)
        {
            return aValue >= Min && (Max == TUsageStatisticsCommon.DEFAULT_INT_FOR_IGNORE || aValue <= Max);
        }
    }
}
