namespace Quest.Tuning.Common
{
    /// <summary>
    /// A link to put into a DevExpressRichTextEdit with RtfFormatWithLink: the text shown as a link
    /// and the ID the LinkClicked handler gets back (QLinkClickedEventArgs.LinkID).
    /// </summary>
    public partial class RichEditLink
    {
        public RichEditLink(string aText, string aLinkID)
        {
            Text = aText ?? string.Empty;
            LinkID = aLinkID ?? string.Empty;
        }

        public string Text { get; private set; }
        public string LinkID { get; private set; }
    }
}
