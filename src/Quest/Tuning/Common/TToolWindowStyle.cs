namespace Quest.Tuning.Common
{
    /// <summary>How a tool window is shown: as laid out (None), filling its host (Maximize) or back to its layout (Restore).</summary>
    public enum TToolWindowStyle
    {
        None = 0,
        Maximize = 1,
        Restore = 2
    }
}
