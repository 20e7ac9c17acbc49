namespace Quest.Tuning.Common
{
    /// <summary>How a DevExpressHyperLinkEdit draws its link text.</summary>
    public enum TFontLineStyle
    {
        /// <summary>Plain text, no underline.</summary>
        NoLine,
        /// <summary>Always underlined.</summary>
        Underline,
        Underlined = Underline,
        /// <summary>Underlined only while the mouse is over the link.</summary>
        UnderlineOnHover,
        /// <summary>The name one designer file gives UnderlineOnHover.</summary>
        leOnHover = UnderlineOnHover,
        /// <summary>Bold, not underlined.</summary>
        Bold,
    }
}
