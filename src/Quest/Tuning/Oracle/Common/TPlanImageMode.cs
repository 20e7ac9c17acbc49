namespace Quest.Tuning.Oracle.Common
{
    /// <summary>How an execution plan is shown in a report: a tree image, text, a text tree, or DBMS_XPLAN output (whole, or one band of it).</summary>
    public enum TPlanImageMode
    {
        Image = 0,
        Text,
        DBMSXPlan,
        DBMSXPlanBand1,
        DBMSXPlanBand2,
        DBMSXPlanBand3,
        DBMSXPlanBand4,
        DBMSXPlanBand5,
        TreeText,
    }
}
