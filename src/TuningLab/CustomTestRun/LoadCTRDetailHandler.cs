namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// Asks the test-run result page to show the details of a result scenario and, when given,
    /// one of its bind sets; aForceReload loads them again even when they are already shown.
    /// </summary>
    public delegate void LoadCTRDetailHandler(CTRResultScenario scen, CTRResultBindSet bs, bool aForceReload);
}
