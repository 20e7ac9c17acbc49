using System;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// What a connection's database is and what its user may do: the server's major version and
    /// the system privileges and roles of the session, with the checks the modules make on them.
    /// </summary>
    public partial class ConnectionPrivilege
    {
        /// <summary>Facts every module needs.</summary>
        public sealed class AllModules
        {
            /// <summary>The major version of the database server (11 for 11.2.0.4); 0 when not known.</summary>
            public int Version;
            /// <summary>The release within the major version (2 for 11.2.0.4); 0 when not known.</summary>
            public int SubVersion;
        }

        /// <summary>What the SQL translation framework allows the user.</summary>
        public sealed class SQLTranslation
        {
            public bool DBMSSQLTranslator;
            public bool CreateSQLTranslationProfile;
            public bool AllSQLTranslationProfiles;
            public bool AllSQLTranslations;
        }

        public AllModules PrivAllModules { get; private set; }
        public SQLTranslation PrivSQLTranslation { get; private set; }
        /// <summary>The session's system privileges and roles, upper case.</summary>
        public HashSet<string> Privileges { get; private set; }

        public ConnectionPrivilege(int aVersion, IEnumerable<string> aPrivileges)
        {
            Privileges = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (aPrivileges != null)
                foreach (string p in aPrivileges) if (!string.IsNullOrEmpty(p)) Privileges.Add(p.Trim());
            PrivAllModules = new AllModules { Version = aVersion };
            bool dba = Privileges.Contains("DBA");
            PrivSQLTranslation = new SQLTranslation
            {
                DBMSSQLTranslator = aVersion >= 12 && (dba || Privileges.Contains("EXECUTE ON DBMS_SQL_TRANSLATOR")),
                CreateSQLTranslationProfile = aVersion >= 12 && (dba || Privileges.Contains("CREATE SQL TRANSLATION PROFILE") || Privileges.Contains("CREATE ANY SQL TRANSLATION PROFILE")),
                AllSQLTranslationProfiles = dba || Privileges.Contains("ALTER ANY SQL TRANSLATION PROFILE"),
                AllSQLTranslations = dba || Privileges.Contains("TRANSLATE ANY SQL"),
            };
        }

        /// <summary>True when the session holds the system privilege (or is a DBA).</summary>
        public bool Has(string aPrivilege)
        {
            return Privileges.Contains("DBA") || Privileges.Contains(aPrivilege);
        }
    }
}
