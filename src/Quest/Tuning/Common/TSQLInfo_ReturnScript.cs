using System.Data;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The optimized script of a queue job going back to the program that sent the job: the batch
    /// and job it is for, the file and caller (QAITID) it returns to, the scanned SQL shown in the
    /// confirmation grid and the script itself (empty until the user sends it).
    /// </summary>
    public partial struct TSQLInfo_ReturnScript
    {
        public string GroupID;
        public string JobID;
        public string FileName;
        public string QAITID;
        public DataTable ScannedSQLs;
        public string returnScript;
    }
}
