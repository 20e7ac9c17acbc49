namespace Quest.Tuning.Common
{
    /// <summary>The buttons at the foot of a DevExpressPopupContainerControl's popup.</summary>
    public enum PopupFormButtonStyle
    {
        /// <summary>No button row: the popup closes on a click outside or by code.</summary>
        NoButtons,
        /// <summary>One OK button that closes the popup keeping the current state.</summary>
        OKCurrent,
        /// <summary>OK closes keeping the state, Cancel closes as a cancel.</summary>
        OKCancel,
    }
}
