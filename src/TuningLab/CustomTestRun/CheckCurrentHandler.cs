namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// Whether the result scenario (and bind set, when given) is the one the result page shows
    /// now; the chart enables its "show details" actions after the answer.
    /// </summary>
    public delegate bool CheckCurrentHandler(CTRResultScenario scen, CTRResultBindSet bs);
}
