namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The kind of file or database object a scan job reads, or stSLPasteScan for SQL text pasted in.</summary>
    public enum TCommonScanJobSubType
    {
        NOTAssigned = 0,
        Unknown,
        Binary,
        Buffer,
        Cobol,
        SQLPlus,
        Procedure,
        Package,
        Function,
        Trigger,
        View,
        MView,
        stSLPasteScan,
    }
}
