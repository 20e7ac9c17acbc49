namespace Quest.Tuning.Common
{
    /// <summary>Which way a SimpleLine runs.</summary>
    public enum LineStyle
    {
        HORIZONTAL = 0,
        VERTICAL = 1,
    }
}
