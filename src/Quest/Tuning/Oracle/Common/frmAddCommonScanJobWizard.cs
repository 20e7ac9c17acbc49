using System.Data;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The wizard that adds scan jobs (database objects, source files, SQL text, scanner and
    /// inspector jobs): a frmWizardUI whose pages (ucAddJobWizardCtrlBase) ask it for the
    /// connection profiles and schemas the user chose and, through the derived wizard, for the
    /// scanner and inspector groups and jobs. It keeps one database helper for the scan profile
    /// and one for the execute profile.
    /// </summary>
    public abstract partial class frmAddCommonScanJobWizard : frmWizardUI
    {
        private TDBAccessHelper FDBAccessHelper;
        private TDBAccessHelper FDBAccessHelperExec;

        protected frmAddCommonScanJobWizard() : base()
        {
        }

        #region For the derived wizard
        public abstract Jobs GetInspJobs(JobGroup aSelectedInspectorGroup);
        public abstract JobGroups GetInspGroups();
        public abstract CommonScanGroup GetScanJobs(CommonScanGroup aSelectedScannerGroup);
        public abstract CommonScanGroups GetScanGroups();

        public abstract string GetAddJobConnectionProfile();
        public abstract string GetAddJobConnectionProfileEXE();
        public abstract string GetAddJobCommonCurrentSchema();
        public abstract string GetAddJobCommonCurrentSchemaEXE();
        public abstract void SetAddJobConnectionProfile(string aConnProfile);
        public abstract void SetAddJobConnectionProfileEXE(string aConnProfile);
        public abstract void SetAddJobCommonCurrentSchema(string aCurrSchema);
        public abstract void SetAddJobCommonCurrentSchemaEXE(string aCurrSchema);
        #endregion

        #region Database
        /// <summary>The database helper of the scan connection profile (GetAddJobConnectionProfile).</summary>
        protected TDBAccessHelper DBAccessHelper
        {
            get { return Helper(ref FDBAccessHelper, GetAddJobConnectionProfile()); }
        }

        /// <summary>The database helper of the execute connection profile (GetAddJobConnectionProfileEXE).</summary>
        protected TDBAccessHelper DBAccessHelper_Exec
        {
            get { return Helper(ref FDBAccessHelperExec, GetAddJobConnectionProfileEXE()); }
        }

        private static TDBAccessHelper Helper(ref TDBAccessHelper aHelper, string aProfile)
        {
            if (aHelper == null)
                aHelper = new TDBAccessHelper(aProfile);
            else
                aHelper.ConnProfileStr = aProfile;
            return aHelper;
        }

        /// <summary>
        /// The schemas of the scan (or, with aExe, the execute) connection, one column "ParsingUser";
        /// null when no profile is chosen or its database cannot be read.
        /// </summary>
        public DataTable GetSchemaList(bool aExe)
        {
            string profile = aExe ? GetAddJobConnectionProfileEXE() : GetAddJobConnectionProfile();
            if (string.IsNullOrEmpty(profile))
                return null;
            return aExe ? DBAccessHelper_Exec.Schemas : DBAccessHelper.Schemas;
        }

        /// <summary>The objects of a schema of the scan connection whose type is one of aObjectTypes.</summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> GetSchemaObjects(string aSchema, System.Collections.Generic.IList<string> aObjectTypes)
        {
            if (string.IsNullOrEmpty(GetAddJobConnectionProfile()))
                return new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            return DBAccessHelper.GetSchemaObjects(aSchema, aObjectTypes);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (FDBAccessHelper != null) FDBAccessHelper.Dispose();
                if (FDBAccessHelperExec != null) FDBAccessHelperExec.Dispose();
                FDBAccessHelper = null;
                FDBAccessHelperExec = null;
            }
            base.Dispose(disposing);
        }
    }
}
