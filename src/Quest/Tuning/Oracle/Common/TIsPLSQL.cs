namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Whether a session's SQL is PL/SQL (LabXML writes "IsPLSQL" / "NotPLSQL"); None is not known yet.</summary>
    public enum TIsPLSQL
    {
        None = 0,
        NotAssigned = None,
        Unknown = None,
        Undecided = None,
        IsPLSQL,
        eTrue = IsPLSQL,
        NotPLSQL,
        eFalse = NotPLSQL,
    }
}
