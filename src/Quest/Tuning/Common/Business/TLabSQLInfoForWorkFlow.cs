using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// SQL that arrives at the tuning lab from elsewhere (another module or program): its text,
    /// connection (profile text and the profile itself), schema and bind values, the lab mode to
    /// open, and who sent it (module, caller id, whether the caller takes the tuned SQL back).
    /// </summary>
    public partial class TLabSQLInfoForWorkFlow
    {
        public string SQLText;
        public string ConnectionProfile;
        public Quest.Tuning.Oracle.ConnectionPoolWrapper.ConnectionProfile OraProfile;
        public string Schema;
        public string BindVarsXML;
        public LabMode Mode;
        public TBaseCommon.ProductModule FromProductModule;
        public string ModuleID;
        public bool WithReturnHandle;
    }
}
