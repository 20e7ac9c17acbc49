namespace Quest.Tuning.Common
{
    /// <summary>What a DevExpressHyperLinkEdit shows: its text, its icon (Properties.Image), or both.</summary>
    public enum TDisplayMode
    {
        TextAndIcon,
        Text,
        Icon,
    }
}
