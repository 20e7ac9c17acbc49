// Stands in for ActiproSoftware.SyntaxEditor.Document: the text a syntax editor shows and edits
// (line ends kept as "\n"), whether it may be edited, and saving it to a file with chosen line ends.
// Several editors may show one document; setting its text updates them all.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ActiproSoftware.SyntaxEditor
{
    public partial class Document
    {
        private string FText = string.Empty;
        private bool FReadOnly;
        private readonly List<SyntaxEditor> FEditors = new List<SyntaxEditor>();

        public Document()
        {
        }

        /// <summary>The whole text. Setting it is a programmatic replacement: each editor showing the
        /// document raises DocumentPreTextChanging (which may cancel it) and DocumentTextChanged.</summary>
        public string Text
        {
            get { return FText; }
            set { ReplaceAll(value, true); }
        }

        public int Length
        {
            get { return FText.Length; }
        }

        /// <summary>When true the editors showing the document do not let the user change it.</summary>
        public bool ReadOnly
        {
            get { return FReadOnly; }
            set
            {
                FReadOnly = value;
                foreach (SyntaxEditor editor in FEditors)
                {
                    editor.ApplyReadOnly();
                }
            }
        }

        /// <summary>The part of the text from offset, length characters long.</summary>
        public string GetSubstring(int offset, int length)
        {
            offset = Math.Max(0, Math.Min(offset, FText.Length));
            length = Math.Max(0, Math.Min(length, FText.Length - offset));
            return FText.Substring(offset, length);
        }

        /// <summary>The text with the given line ends.</summary>
        public string GetText(LineTerminator lineTerminator)
        {
            switch (lineTerminator)
            {
                case LineTerminator.CrLf:
                    return FText.Replace("\n", "\r\n");
                case LineTerminator.Cr:
                    return FText.Replace("\n", "\r");
                default:
                    return FText;
            }
        }

        /// <summary>Writes the text to a file in the encoding with the line ends given.</summary>
        public void SaveFile(string path, Encoding encoding, LineTerminator lineTerminator)
        {
            File.WriteAllText(path, GetText(lineTerminator), encoding ?? Encoding.UTF8);
        }

        /// <summary>Reads the text from a file (a programmatic replacement of the whole text).</summary>
        public void LoadFile(string path, Encoding encoding)
        {
            Text = File.ReadAllText(path, encoding ?? Encoding.UTF8);
        }

        internal static string Normalize(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            return text.Replace("\r\n", "\n").Replace('\r', '\n');
        }

        internal IList<SyntaxEditor> Editors
        {
            get { return FEditors; }
        }

        internal void Attach(SyntaxEditor editor)
        {
            if (!FEditors.Contains(editor))
            {
                FEditors.Add(editor);
            }
        }

        internal void Detach(SyntaxEditor editor)
        {
            FEditors.Remove(editor);
        }

        /// <summary>Replaces the whole text, asking the editors first; false when one cancelled.</summary>
        internal bool ReplaceAll(string text, bool programmatic)
        {
            string normalized = Normalize(text);
            DocumentModificationEventArgs args = new DocumentModificationEventArgs(
                DocumentModificationType.Replace, 0, FText.Length, normalized, programmatic);
            foreach (SyntaxEditor editor in FEditors.ToArray())
            {
                editor.RaisePreTextChanging(args);
                if (args.Cancel)
                {
                    return false;
                }
            }
            FText = normalized;
            foreach (SyntaxEditor editor in FEditors.ToArray())
            {
                editor.ShowDocumentText(args);
            }
            return true;
        }

        /// <summary>Takes over the text an editor now shows after the user changed it there, and
        /// lets the other editors showing the document follow.</summary>
        internal void TakeTextFromEditor(SyntaxEditor source, string text, DocumentModificationEventArgs args)
        {
            FText = Normalize(text);
            foreach (SyntaxEditor editor in FEditors.ToArray())
            {
                if (editor != source)
                {
                    editor.ShowDocumentText(args);
                }
            }
        }
    }
}
