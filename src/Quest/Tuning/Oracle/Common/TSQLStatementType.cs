namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The kind of an SQL statement; stUnknown when not known.</summary>
    public enum TSQLStatementType
    {
        stUnknown = 0,
        Default = stUnknown,
        ssSelect,
        ssInsert,
        ssUpdate,
        ssDelete,
        ssMerge,
        /// <summary>Any other DML or DDL.</summary>
        ssOther,
        Other = ssOther,
        OtherDMLsOrDDLs = ssOther,
    }
}
