using System.Windows.Forms;

namespace Quest.Tuning.MessageBox
{
    /// <summary>
    /// The program's message boxes: an error, a warning, a note, a yes/no confirmation or a
    /// question, over OwnerForm (the main window) when it is set. Without a caption the kind of
    /// message is the caption. Each returns the button the user pressed.
    /// </summary>
    public static partial class ShowMessage
    {
        /// <summary>The window the message boxes belong to; null for none.</summary>
        public static Form OwnerForm { get; set; }

        private static DialogResult Show(string aText, string aCaption, MessageBoxButtons aButtons, MessageBoxIcon aIcon)
        {
            // the program's message texts write a line break as \n
            aText = aText == null ? null : aText.Replace("\\n", "\n");
            Form owner = OwnerForm;
            if (owner != null && !owner.IsDisposed)
                return System.Windows.Forms.MessageBox.Show(owner, aText ?? string.Empty, aCaption ?? string.Empty, aButtons, aIcon);
            return System.Windows.Forms.MessageBox.Show(aText ?? string.Empty, aCaption ?? string.Empty, aButtons, aIcon);
        }

        public static DialogResult Error(string aText, MessageBoxButtons aButtons) { return Show(aText, "Error", aButtons, MessageBoxIcon.Error); }
        public static DialogResult Error(string aText, string aCaption) { return Show(aText, aCaption, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public static DialogResult Error(string aText, string aCaption, MessageBoxButtons aButtons) { return Show(aText, aCaption, aButtons, MessageBoxIcon.Error); }

        public static DialogResult Warning(string aText, MessageBoxButtons aButtons) { return Show(aText, "Warning", aButtons, MessageBoxIcon.Warning); }
        public static DialogResult Warning(string aText, string aCaption) { return Show(aText, aCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        public static DialogResult Warning(string aText, string aCaption, MessageBoxButtons aButtons) { return Show(aText, aCaption, aButtons, MessageBoxIcon.Warning); }
        /// <summary>A warning with a detail line under the text.</summary>
        public static DialogResult Warning(string aText, string aCaption, string aDetail) { return Show(string.IsNullOrEmpty(aDetail) ? aText : aText + "\n\n" + aDetail, aCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning); }

        public static DialogResult Information(string aText, MessageBoxButtons aButtons) { return Show(aText, "Information", aButtons, MessageBoxIcon.Information); }
        public static DialogResult Information(string aText, string aCaption, MessageBoxButtons aButtons) { return Show(aText, aCaption, aButtons, MessageBoxIcon.Information); }

        public static DialogResult Confirmation(string aText, MessageBoxButtons aButtons) { return Show(aText, "Confirmation", aButtons, MessageBoxIcon.Question); }
        public static DialogResult Confirmation(string aText, string aCaption, MessageBoxButtons aButtons) { return Show(aText, aCaption, aButtons, MessageBoxIcon.Question); }

        /// <summary>A question with a detail line under the text.</summary>
        public static DialogResult Question(string aText, string aCaption, string aDetail, MessageBoxButtons aButtons) { return Show(string.IsNullOrEmpty(aDetail) ? aText : aText + "\n\n" + aDetail, aCaption, aButtons, MessageBoxIcon.Question); }
        public static DialogResult Question(string aText, string aCaption, MessageBoxButtons aButtons) { return Show(aText, aCaption, aButtons, MessageBoxIcon.Question); }
    }
}
