using System.IO;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The common right-click actions of the screens: the kinds of document they save, the file
    /// dialogs they ask with, and (nested classes, one per kind of control) the menus they attach.
    /// </summary>
    public static partial class TCommonPopupActions
    {
        /// <summary>The kind of a document a popup action saves or prints.</summary>
        public enum DocumentType
        {
            SQLText = 0,
            HTML = 1,
            Excel = 2,
            Text = 3,
            XML = 4
        }

        /// <summary>Asks for a file to open; the path chosen, or empty when the user cancelled.</summary>
        public static string ShowOpenFileDialog(string aTitle, string aFilter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = aTitle ?? string.Empty;
                dialog.Filter = aFilter ?? string.Empty;
                dialog.CheckFileExists = true;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        /// <summary>Asks where to save a file, suggesting aFileName in aInitPath; the path chosen, or empty when the user cancelled.</summary>
        public static string ShowSaveFileDialog(string aTitle, string aFilter, string aFileName, string aInitPath)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = aTitle ?? string.Empty;
                dialog.Filter = aFilter ?? string.Empty;
                dialog.FileName = aFileName ?? string.Empty;
                if (!string.IsNullOrEmpty(aInitPath) && Directory.Exists(aInitPath))
                    dialog.InitialDirectory = aInitPath;
                dialog.OverwritePrompt = true;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        /// <summary>The actions of the right-click menu and tool bar of an SQL editor (SQLTextEditorCtrl).</summary>
        public static partial class Editor
        {
            public enum EditorActions
            {
                Undo = 0,
                Redo = 1,
                Cut = 2,
                Copy = 3,
                Paste = 4,
                Delete = 5,
                SelectAll = 6,
                /// <summary>Open: load a file into the editor.</summary>
                EditButton = 7,
                SaveDocument = 8,
                Print = 9,
                OpenInSQLInspector = 10,
                OptimizeBatch = 11,
                OptimizeGroup = 12,
                OptimizeInQueue = 13,
                OptimizeInSQLab = 14,
                OptimizeWithDefault = 15,
                SaveToRepository = 16
            }
        }
    }
}
