namespace Quest.Tuning.Common.Business
{
    /// <summary>What another program asks the lab to do with the SQL it sends.</summary>
    public enum QAITAction
    {
        None = 0,
        LAB_Index,
        LAB_Index_Plus,
        LAB_Transform,
        LAB_AutoTuning,
        LAB_PreRewrite,
        GetPlan,
    }
}
