using System.Windows.Forms;

namespace Quest.Tuning.MessageBox
{
    public static partial class ShowMessage
    {
        /// <summary>A warning with a caption and a detail under the text, answered with aButtons.</summary>
        public static DialogResult Warning(string aText, string aCaption, string aDetail, MessageBoxButtons aButtons)
        {
            return Show(string.IsNullOrEmpty(aDetail) ? aText : aText + "\n\n" + aDetail, aCaption, aButtons, MessageBoxIcon.Warning);
        }

        /// <summary>A question answered with aButtons.</summary>
        public static DialogResult Question(string aText, MessageBoxButtons aButtons)
        {
            return Show(aText, "Question", aButtons, MessageBoxIcon.Question);
        }
    }
}
