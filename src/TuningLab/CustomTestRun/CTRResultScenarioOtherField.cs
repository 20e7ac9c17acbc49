namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>The keys of an alternative's result values (CTRResultScenario keeps them in its bag).</summary>
    public enum CTRResultScenarioOtherField
    {
        ID,
        Selected,
        Status,
    }
}
