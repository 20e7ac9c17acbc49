// Stands in for ActiproSoftware.SyntaxEditor.DocumentModificationEventArgs and
// DocumentModificationEventHandler: what a text change of a document is (where, what it removes,
// what it inserts, whether the program set the whole text), raised before the change
// (DocumentPreTextChanging, which may cancel it) and after it (DocumentTextChanged).
using System;

namespace ActiproSoftware.SyntaxEditor
{
    public delegate void DocumentModificationEventHandler(object sender, DocumentModificationEventArgs e);

    public class DocumentModificationEventArgs : EventArgs
    {
        private readonly DocumentModificationType FModificationType;
        private readonly int FOffset;
        private readonly int FDeletedLength;
        private readonly string FInsertedText;
        private readonly bool FIsProgrammaticTextReplacement;

        public DocumentModificationEventArgs(DocumentModificationType aType, int aOffset, int aDeletedLength,
            string aInsertedText, bool aIsProgrammaticTextReplacement)
        {
            FModificationType = aType;
            FOffset = aOffset;
            FDeletedLength = aDeletedLength;
            FInsertedText = aInsertedText ?? string.Empty;
            FIsProgrammaticTextReplacement = aIsProgrammaticTextReplacement;
        }

        /// <summary>Set in a DocumentPreTextChanging handler to stop the change.</summary>
        public bool Cancel { get; set; }

        /// <summary>True when the program replaced the whole text (Document.Text was set), not an edit.</summary>
        public bool IsProgrammaticTextReplacement
        {
            get { return FIsProgrammaticTextReplacement; }
        }

        public DocumentModificationType ModificationType
        {
            get { return FModificationType; }
        }

        /// <summary>Where in the text the change starts.</summary>
        public int Offset
        {
            get { return FOffset; }
        }

        /// <summary>How many characters the change removes.</summary>
        public int DeletedLength
        {
            get { return FDeletedLength; }
        }

        /// <summary>The text the change inserts.</summary>
        public string InsertedText
        {
            get { return FInsertedText; }
        }
    }
}
