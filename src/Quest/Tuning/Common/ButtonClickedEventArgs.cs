using System;
using DevExpress.XtraEditors.Controls;

namespace Quest.Tuning.Common
{
    public delegate void ButtonClickedEventHandler(object sender, ButtonClickedEventArgs e);

    /// <summary>Raised when a head button of a ucPopupTreeEdit is clicked: the button (one of HeadButtons).</summary>
    public partial class ButtonClickedEventArgs : EventArgs
    {
        public ButtonClickedEventArgs(EditorButton aButton)
        {
            Button = aButton;
        }

        public EditorButton Button { get; private set; }
    }
}
