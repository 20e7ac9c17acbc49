namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>The result page of a custom test run the user looks at.</summary>
    public enum CTRResultPage
    {
        None = 0,
        Summary,
        Grid,
        Chart,
    }
}
