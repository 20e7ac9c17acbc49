namespace Quest.Tuning.Common
{
    /// <summary>The kind of a bar of a report chart: the value bar, or the hatched bar carrying its label.</summary>
    public enum BarType
    {
        ValueBar,
        DashLineLabelBar,
    }
}
