namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>What the custom-test-run result chart shows (a chart preference).</summary>
    public enum CTRChartView
    {
        Overall = 0,
        PerformanceVariation,
    }
}
