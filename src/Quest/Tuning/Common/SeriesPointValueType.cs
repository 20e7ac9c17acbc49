namespace Quest.Tuning.Common
{
    /// <summary>Whether a report bar shows the statistic itself or its share of the benchmark's.</summary>
    public enum SeriesPointValueType
    {
        ExactValue,
        RelativeValue,
    }
}
