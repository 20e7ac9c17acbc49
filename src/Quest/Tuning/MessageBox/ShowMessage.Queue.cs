using System.Windows.Forms;

namespace Quest.Tuning.MessageBox
{
    public static partial class ShowMessage
    {
        /// <summary>A warning: aFormat filled with aSubject (what the action is about), then aQuestion; answered with aButtons.</summary>
        public static DialogResult Warning(string aQuestion, string aFormat, string aSubject, MessageBoxButtons aButtons)
        {
            return Show(string.Format(aFormat ?? string.Empty, aSubject) + aQuestion, "Warning", aButtons, MessageBoxIcon.Warning);
        }

        /// <summary>A question answered with aButtons.</summary>
        public static DialogResult Question(string aText, MessageBoxButtons aButtons)
        {
            return Show(aText, "Question", aButtons, MessageBoxIcon.Question);
        }
    }
}
