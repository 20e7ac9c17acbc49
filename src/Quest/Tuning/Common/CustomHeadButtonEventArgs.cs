using System;

namespace Quest.Tuning.Common
{
    public delegate void CustomHeadButtonEventHandler(object sender, CustomHeadButtonEventArgs e);

    /// <summary>
    /// Raised for each head button of a ucPopupTreeEdit when its head is brought up to date with
    /// the focused node: the handler styles the button's editor (its label's appearance).
    /// </summary>
    public partial class CustomHeadButtonEventArgs : EventArgs
    {
        public CustomHeadButtonEventArgs(HeadButtonInnerEditor aEditor)
        {
            Editor = aEditor;
        }

        public HeadButtonInnerEditor Editor { get; private set; }
    }
}
