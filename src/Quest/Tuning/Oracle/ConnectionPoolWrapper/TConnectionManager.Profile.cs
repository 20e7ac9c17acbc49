using System;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// The parts of a connection profile, "user[/password]@database[ AS SYSDBA|SYSOPER]" (the
    /// format FormCheckProfile accepts).
    /// </summary>
    public partial class TConnectionManager
    {
        /// <summary>Splits aProfile into its user, password, database and connect mode (each empty when missing).</summary>
        private static void SplitProfile(string aProfile, out string aUser, out string aPassword, out string aDatabase, out OraConnectMode aMode)
        {
            aUser = aPassword = aDatabase = string.Empty;
            aMode = OraConnectMode.ncmNone;
            if (string.IsNullOrEmpty(aProfile)) return;
            string profile = aProfile.Trim();
            int asPos = profile.LastIndexOf(" AS ", StringComparison.OrdinalIgnoreCase);
            if (asPos > 0)
            {
                string mode = profile.Substring(asPos + 4).Trim();
                if (mode.Equals("SYSDBA", StringComparison.OrdinalIgnoreCase)) aMode = OraConnectMode.ncmSysDBA;
                else if (mode.Equals("SYSOPER", StringComparison.OrdinalIgnoreCase)) aMode = OraConnectMode.ncmSysOper;
                profile = profile.Substring(0, asPos);
            }
            int at = profile.LastIndexOf('@');
            string login = at < 0 ? profile : profile.Substring(0, at);
            if (at >= 0) aDatabase = profile.Substring(at + 1);
            int slash = login.IndexOf('/');
            aUser = slash < 0 ? login : login.Substring(0, slash);
            if (slash >= 0) aPassword = login.Substring(slash + 1);
        }

        /// <summary>The user, database and connect mode of aProfile.</summary>
        public static void ReverseConnectionString(string aProfile, ref string aUserName, ref string aDatabase, ref OraConnectMode aMode)
        {
            string password;
            SplitProfile(aProfile, out aUserName, out password, out aDatabase, out aMode);
        }

        /// <summary>The password of aProfile (empty when it holds none).</summary>
        public static string GetPassword(string aProfile)
        {
            string user, password, database;
            OraConnectMode mode;
            SplitProfile(aProfile, out user, out password, out database, out mode);
            return password;
        }

        /// <summary>The schema a connection of aProfile works in: its user, as the database stores the name (upper case unless quoted).</summary>
        public static string GetCurrentSchema(string aProfile)
        {
            string user, password, database;
            OraConnectMode mode;
            SplitProfile(aProfile, out user, out password, out database, out mode);
            return Quest.Tuning.Oracle.Common.TDBAccessHelper.DBObjConvert(user);
        }
    }
}
