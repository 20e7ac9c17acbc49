namespace Quest.Tuning.Oracle.Common
{
    public partial class TSQL
    {
        /// <summary>The execution plan XML of the statement (the engine's ExplainPlan element), when it has one.</summary>
        public string PlanXML { get; set; }
    }
}
