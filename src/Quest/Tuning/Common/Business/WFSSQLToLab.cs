using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Common.Business
{
    /// <summary>SQL another module sends to the tuning lab: its text, connection, schema and the lab mode to open.</summary>
    public partial class WFSSQLToLab
    {
        public string SQLText;
        public string ConnectionProfile;
        public string SetSchema;
        public LabMode Mode;
    }
}
