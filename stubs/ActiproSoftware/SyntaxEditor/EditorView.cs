// Stands in for ActiproSoftware.SyntaxEditor.EditorView (SyntaxEditor.SelectedView): the view of an
// editor, with its selection and caret, the selected text, replacing it, and the clipboard commands.
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    public partial class EditorView
    {
        private readonly SyntaxEditor FEditor;
        private readonly Selection FSelection;
        private readonly Caret FCaret;

        internal EditorView(SyntaxEditor editor)
        {
            FEditor = editor;
            FSelection = new Selection(editor);
            FCaret = new Caret(editor);
        }

        public SyntaxEditor SyntaxEditor
        {
            get { return FEditor; }
        }

        public Selection Selection
        {
            get { return FSelection; }
        }

        public Caret Caret
        {
            get { return FCaret; }
        }

        public string SelectedText
        {
            get { return FEditor.Document.GetSubstring(FSelection.StartOffset, FSelection.Length); }
        }

        /// <summary>Replaces the selection with text (an edit: DocumentPreTextChanging may cancel it), also
        /// in a document read-only to the user; the new text is left selected. False when the change was cancelled.</summary>
        public bool ReplaceSelectedText(DocumentModificationType type, string text)
        {
            return FEditor.ReplaceSelection(type, text ?? string.Empty, true);
        }

        public void CopyToClipboard()
        {
            string text = SelectedText;
            if (text.Length > 0)
            {
                Clipboard.SetText(text.Replace("\n", "\r\n"));
            }
        }

        public void CutToClipboard()
        {
            string text = SelectedText;
            if (text.Length == 0 || FEditor.Document.ReadOnly)
            {
                return;
            }
            Clipboard.SetText(text.Replace("\n", "\r\n"));
            FEditor.ReplaceSelection(DocumentModificationType.Cut, string.Empty, false);
        }

        /// <summary>Inserts the clipboard's text at the selection; PasteDragDrop may change it first.</summary>
        public void PasteFromClipboard()
        {
            if (FEditor.Document.ReadOnly || !Clipboard.ContainsText())
            {
                return;
            }
            PasteDragDropEventArgs args = new PasteDragDropEventArgs(PasteDragDropSource.Paste, Clipboard.GetText());
            FEditor.RaisePasteDragDrop(args);
            if (!string.IsNullOrEmpty(args.Text))
            {
                FEditor.ReplaceSelection(DocumentModificationType.Paste, args.Text, false);
            }
        }

        /// <summary>Scrolls so that the caret's line is visible.</summary>
        public void ScrollLineToVisibleBottom()
        {
            FEditor.ScrollToCaret();
        }

        public void ScrollToCaret()
        {
            FEditor.ScrollToCaret();
        }
    }
}
