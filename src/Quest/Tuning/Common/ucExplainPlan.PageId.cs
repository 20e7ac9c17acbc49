namespace Quest.Tuning.Common
{
    public partial class ucExplainPlan
    {
        /// <summary>Which plan of its owner the view shows (the queue's "Original" or "Best" plan).</summary>
        public string PageId { get; set; }
    }
}
