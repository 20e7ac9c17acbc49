namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucHtmlSQLInfo
    {
        /// <summary>The pages of the SQL information view.</summary>
        public enum HtmlPageID
        {
            SQLInformation,
        }
    }
}
