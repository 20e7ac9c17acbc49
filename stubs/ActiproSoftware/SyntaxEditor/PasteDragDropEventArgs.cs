// Stands in for ActiproSoftware.SyntaxEditor.PasteDragDropEventArgs and PasteDragDropEventHandler:
// raised before an editor inserts pasted (or dropped) text; a handler may change or clear the text.
using System;

namespace ActiproSoftware.SyntaxEditor
{
    public delegate void PasteDragDropEventHandler(object sender, PasteDragDropEventArgs e);

    public class PasteDragDropEventArgs : EventArgs
    {
        private readonly PasteDragDropSource FSource;

        public PasteDragDropEventArgs(PasteDragDropSource aSource, string aText)
        {
            FSource = aSource;
            Text = aText;
        }

        public PasteDragDropSource Source
        {
            get { return FSource; }
        }

        /// <summary>The text that will be inserted; null or empty inserts nothing.</summary>
        public string Text { get; set; }
    }
}
