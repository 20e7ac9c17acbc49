namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Where the SQL of a scan job comes from.</summary>
    public enum TCommonScanJobType
    {
        NotAssigned = 0,
        File,
        Object,
        Inspector,
        Scanner,
        PARepository,
        SQLFrom,
    }
}
