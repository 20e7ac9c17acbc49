namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The order of an index column ("ASC" / "DESC"); NA when not given.</summary>
    public enum TColumnOrder
    {
        NA = 0,
        Ascend,
        Descend,
    }
}
