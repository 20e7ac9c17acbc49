using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>The LinkClicked arguments of a DevExpressRichTextEdit: the link's text and its ID.</summary>
    public partial class QLinkClickedEventArgs : LinkClickedEventArgs
    {
        public QLinkClickedEventArgs(string aLinkText, string aLinkID) : base(aLinkText)
        {
            LinkID = aLinkID ?? string.Empty;
        }

        public string LinkID { get; private set; }
    }
}
