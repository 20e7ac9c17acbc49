namespace Quest.Tuning.Common
{
    /// <summary>How a DevExpressRichTextEdit sizes itself to its text.</summary>
    public enum RichEditAutoSizeMode
    {
        /// <summary>Keeps the size it is given.</summary>
        None,
        /// <summary>Width follows the text (one line per paragraph); the height stays.</summary>
        Horizontal,
        /// <summary>Height follows the wrapped text at the current width.</summary>
        Vertical,
        /// <summary>The name the designers of some views give Vertical.</summary>
        Height = Vertical,
        /// <summary>Like Vertical, but the control only grows, never shrinks.</summary>
        VerticalGrow,
        /// <summary>Width and height follow the text.</summary>
        Both,
    }
}
