using System;
using System.IO;
using ActiproSoftware.SyntaxEditor;

namespace Quest.Tuning.Common
{
    /// <summary>File dialogs' filters and saving an editor's text to a file.</summary>
    public static partial class TFileActions
    {
        /// <summary>SQL scripts and text files, or any file.</summary>
        public const string FilterAllTxtSql = "SQL Files (*.sql)|*.sql|Text Files (*.txt)|*.txt|All Files (*.*)|*.*";

        /// <summary>SQL tuning set exports (XML), or any file.</summary>
        public const string FilterSTS = "SQL Tuning Set Files (*.xml)|*.xml|All Files (*.*)|*.*";

        /// <summary>
        /// Asks where to save the editor's text (aTitle is the dialog's title) and saves it there;
        /// aSaved tells whether it was saved. False when the user cancels or the file cannot be
        /// written (the user is told).
        /// </summary>
        public static bool SaveAs(SyntaxEditor aEditor, ref bool aSaved, string aTitle)
        {
            aSaved = false;
            if (aEditor == null) return false;
            string path = TCommonPopupActions.ShowSaveFileDialog(aTitle, FilterAllTxtSql, string.Empty, string.Empty);
            if (string.IsNullOrEmpty(path)) return false;
            try
            {
                File.WriteAllText(path, aEditor.Text ?? string.Empty);
                aSaved = true;
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, aTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
