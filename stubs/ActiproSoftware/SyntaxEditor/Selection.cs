// Stands in for ActiproSoftware.SyntaxEditor.Selection and Caret: the selected range of an editor
// view and the position of its caret, as offsets into the document text.
using System;

namespace ActiproSoftware.SyntaxEditor
{
    public partial class Selection
    {
        private readonly SyntaxEditor FEditor;

        internal Selection(SyntaxEditor editor)
        {
            FEditor = editor;
        }

        public int StartOffset
        {
            get { return FEditor.SelectionStart; }
        }

        public int EndOffset
        {
            get { return FEditor.SelectionStart + FEditor.SelectionLength; }
        }

        public int Length
        {
            get { return FEditor.SelectionLength; }
        }

        /// <summary>Selects length characters from offset (both kept within the text).</summary>
        public void SelectRange(int offset, int length)
        {
            int textLength = FEditor.TextLength;
            offset = Math.Max(0, Math.Min(offset, textLength));
            length = Math.Max(0, Math.Min(length, textLength - offset));
            FEditor.Select(offset, length);
            FEditor.ScrollToCaret();
        }

        public void SelectAll()
        {
            FEditor.SelectAll();
        }
    }

    public partial class Caret
    {
        private readonly SyntaxEditor FEditor;

        internal Caret(SyntaxEditor editor)
        {
            FEditor = editor;
        }

        /// <summary>The caret's offset in the text; setting it clears the selection.</summary>
        public int Offset
        {
            get { return FEditor.SelectionStart + FEditor.SelectionLength; }
            set
            {
                FEditor.Select(Math.Max(0, Math.Min(value, FEditor.TextLength)), 0);
                FEditor.ScrollToCaret();
            }
        }
    }
}
