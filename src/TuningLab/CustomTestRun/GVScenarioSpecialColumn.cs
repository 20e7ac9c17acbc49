namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// The tags of the test-run result grid's scenario columns that are not statistics: the
    /// scenario name, its icon, the compare check box and the chart of its bind sets.
    /// </summary>
    public enum GVScenarioSpecialColumn
    {
        Name = 0,
        Icon,
        Compare,
        Chart,
    }
}
