namespace Quest.Tuning.Oracle.Common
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
