namespace Quest.Tuning.Common
{
    /// <summary>
    /// One page of an HTML information view: its id (file prefix + page name) and the XML the
    /// view turns into the page.
    /// </summary>
    public partial class THtmlPage
    {
        public THtmlPage(string aPageId)
        {
            PageId = aPageId;
            XmlDoc = string.Empty;
        }

        public string PageId { get; private set; }
        public string XmlDoc { get; set; }
    }
}
