using System;
using System.Drawing;

namespace Quest.Tuning.Common
{
    public delegate void AutoResizeEventHandler(object sender, AutoResizeEventArgs e);

    /// <summary>
    /// Raised by a DevExpressRichTextEdit before it sizes itself to its text: a handler may set
    /// NewSize and Handled to size it another way (e.g. leaving out hidden markers).
    /// </summary>
    public partial class AutoResizeEventArgs : EventArgs
    {
        public AutoResizeEventArgs(string aText, Size aNewSize)
        {
            Text = aText ?? string.Empty;
            NewSize = aNewSize;
        }

        /// <summary>The plain text the control shows.</summary>
        public string Text { get; private set; }
        /// <summary>The size the control takes; the computed one unless a handler changes it.</summary>
        public Size NewSize { get; set; }
        public bool Handled { get; set; }
    }
}
