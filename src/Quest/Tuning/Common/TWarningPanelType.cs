namespace Quest.Tuning.Common
{
    /// <summary>
    /// Which warning panel of a plan view (ucExplainPlan.OnClickWarningPanel) was clicked: none,
    /// the panel warning about the actual plan, which leads to managing the stored execution plans
    /// (plan stability) of the SQL, or the panel of an accepted plan, which leads nowhere. The
    /// screens name the first two under several names; those names are aliases.
    /// </summary>
    public enum TWarningPanelType
    {
        None = 0,
        wptNone = None,

        ActualPlanWarningPanel = 1,
        Stability = ActualPlanWarningPanel,
        wptManagePlanAction = ActualPlanWarningPanel,
        WarningSGAManagePlan = ActualPlanWarningPanel,

        AcceptedPlanWarningPanel = 2,
    }
}
