namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Where a job's SQL comes from (a file, a database object, a scanner or inspector group, a
    /// repository). The stored text of each value is given by OptQStatusConversion.
    /// </summary>
    public enum TScanObjectType
    {
        None = 0,
        FileUnknown,
        ObjectUnknown,
        InspectorUnknown,
        ScannerUnknown,
        ObjectProcedure,
        ObjectPackage,
        ObjectFunction,
        ObjectMView,
        ObjectTrigger,
        ObjectView,
        FileBinary,
        FileCobol,
        FileSQLPlus,
        FileBuffer,
        PARepository,
        PLSQLSRC,
        PLSQLSRCFILE,
        SQLSRC,
        SQLSRCFILE,
        PLSQLBlockSTMTSET,
        PLSQLBlockSTMTSETFILE,
        AWR,
        UserTuningObject,
        UserTuningObjectFile,
        SGA,
        Statement,
        STATSPACK,
        ASH,
    }
}
