namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>How the scan rated a statement.</summary>
    public enum TSQLClassification
    {
        Default = -1,
        None = 0,
        NoPlan,
        Problematic,
        Complex,
        Simple,
    }
}
