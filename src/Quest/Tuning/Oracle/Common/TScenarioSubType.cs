namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The kind of plan a plan-explorer or plan-control scenario was found as; LabXML writes each
    /// member under its own name. NotAssigned (0) is a scenario without a sub type.
    /// </summary>
    public enum TScenarioSubType
    {
        NotAssigned = 0,
        ExplainPlan,
        DefActual,
        DefActualDyn,
        DefActualSta,
        Isolated,
        Adaptive,
        Reoptimized,
        PreReoptimized,
        CursorSharing,
        BindSensitive,
        BaselineCur,
        BaselineEnb,
    }
}
