namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucHtmlLabInfo
    {
        /// <summary>The pages of the lab's information view.</summary>
        public enum HtmlPageID
        {
            Alert,
            OptimizationDetails,
            IndexDetails,
            BaselineDetails,
        }
    }
}
