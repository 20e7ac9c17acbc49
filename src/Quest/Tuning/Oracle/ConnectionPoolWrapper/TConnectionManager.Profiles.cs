using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// The connection profiles the user has used, kept in the parameter store (one profile a
    /// line), and the time the list last changed so that pickers reload only then.
    /// </summary>
    public partial class TConnectionManager
    {
        private static DateTime FConnProfileChgDateTime = DateTime.Now;

        /// <summary>When the list of connection profiles last changed (in this run).</summary>
        public static DateTime ConnProfileChgDateTime
        {
            get { return FConnProfileChgDateTime; }
        }

        private static List<string> StoredProfiles()
        {
            string stored = GetParameterValue(TParaBase.ParameterKey.Connection_Profiles, string.Empty);
            return stored.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
        }

        /// <summary>
        /// Adds aProfile to the list; it replaces a profile of the same login (user, database
        /// and connect mode), so a changed password is kept once. The password is kept as given.
        /// </summary>
        public static void AddConnectionProfile(string aProfile)
        {
            if (string.IsNullOrWhiteSpace(aProfile)) return;
            lock (FParameterLock)
            {
                List<string> profiles = StoredProfiles();
                if (profiles.Contains(aProfile.Trim())) return;
                string login = ReverseConnectionString(aProfile);
                profiles.RemoveAll(p => string.Equals(ReverseConnectionString(p), login, StringComparison.OrdinalIgnoreCase));
                profiles.Add(aProfile.Trim());
                SetParameterValue(TParaBase.ParameterKey.Connection_Profiles, string.Join("\n", profiles));
                FConnProfileChgDateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// The connection profiles as a table with the columns LoginName, Host, ConnectAs (the
        /// connect mode) and ProfileString; aTable is replaced by a new table.
        /// </summary>
        public static void RetrieveConnectionProfile(ref DataTable aTable)
        {
            DataTable table = new DataTable("ConnectionProfile");
            table.Columns.Add("LoginName", typeof(string));
            table.Columns.Add("Host", typeof(string));
            table.Columns.Add("ConnectAs", typeof(string));
            table.Columns.Add("ProfileString", typeof(string));
            foreach (string profile in StoredProfiles())
            {
                string user = string.Empty, host = string.Empty;
                OraConnectMode mode = OraConnectMode.ncmNone;
                ReverseConnectionString(profile, ref user, ref host, ref mode);
                string connectAs = mode == OraConnectMode.ncmSysDBA ? "SYSDBA" : (mode == OraConnectMode.ncmSysOper ? "SYSOPER" : "Normal");
                table.Rows.Add(user, host, connectAs, profile);
            }
            aTable = table;
        }
    }
}
