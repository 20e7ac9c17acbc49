using System;
using System.Collections.Generic;
using System.Data;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// Logins: a profile's login details, checking a login against its database, saving it to
    /// the profile list, and the database versions the program's parts connected to.
    /// </summary>
    public partial class TConnectionManager
    {
        private static readonly Dictionary<string, string> FModuleVersions = new Dictionary<string, string>();

        /// <summary>Fills aProfile's login (user, database, connect mode, password) from its ProfileString.</summary>
        public static void RequestLoginInfo(ref ConnectionProfile aProfile)
        {
            string user, password, database;
            OraConnectMode mode;
            SplitProfile(aProfile.ProfileString, out user, out password, out database, out mode);
            aProfile.LoginName = user;
            aProfile.Host = database;
            aProfile.ConnectAs = mode;
            aProfile.Pin = password;
            aProfile.SavePin = password.Length > 0;
        }

        /// <summary>The profile text of a login: "user[/password]@database[ AS SYSDBA|SYSOPER]".</summary>
        private static string ComposeProfile(ConnectionProfile aProfile, bool aWithPassword)
        {
            string text = aProfile.LoginName ?? string.Empty;
            if (aWithPassword && !string.IsNullOrEmpty(aProfile.Pin)) text += "/" + aProfile.Pin;
            text += "@" + (aProfile.Host ?? string.Empty);
            if (aProfile.ConnectAs == OraConnectMode.ncmSysDBA) text += " AS SYSDBA";
            else if (aProfile.ConnectAs == OraConnectMode.ncmSysOper) text += " AS SYSOPER";
            return text;
        }

        /// <summary>
        /// Checks each login against its database. -1 when one cannot connect (its ErrorMessage
        /// says why), 0 when all can; aMessages gets each database's version, aTable the profile
        /// list.
        /// </summary>
        public static int CheckAndGetProfile(ref ConnectionProfile[] aProfiles, ref DataTable aTable, ref string[] aMessages)
        {
            if (aProfiles == null) return -1;
            if (aMessages == null || aMessages.Length < aProfiles.Length) aMessages = new string[aProfiles.Length];
            for (int i = 0; i < aProfiles.Length; i++)
            {
                string profile = ComposeProfile(aProfiles[i], true);
                if (!FormCheckProfile(profile))
                {
                    aProfiles[i].ErrorMessage = "The user or the database of the connection is missing.";
                    return -1;
                }
                using (TDBAccessHelper helper = new TDBAccessHelper(profile))
                {
                    ConnectionPrivilege privilege = helper.GetDatabasePrivilege(profile);
                    if (privilege == null)
                    {
                        aProfiles[i].ErrorMessage = "Cannot connect to " + (aProfiles[i].Host ?? string.Empty) + " as " + (aProfiles[i].LoginName ?? string.Empty) + ".";
                        TLogMessage.SendWarning(LogCategory.Queue, aProfiles[i].ErrorMessage);
                        return -1;
                    }
                    aProfiles[i].ErrorMessage = string.Empty;
                    aProfiles[i].PrivilegeUser = ComposeProfile(aProfiles[i], false);
                    aMessages[i] = privilege.PrivAllModules.Version.ToString();
                }
            }
            RetrieveConnectionProfile(ref aTable);
            return 0;
        }

        /// <summary>Saves the login to the profile list (with its password only when SavePin) and refreshes aTable.</summary>
        public static void ModifyConnection(ref ConnectionProfile aProfile, ref DataTable aTable)
        {
            aProfile.ProfileString = ComposeProfile(aProfile, aProfile.SavePin);
            AddConnectionProfile(aProfile.ProfileString);
            RetrieveConnectionProfile(ref aTable);
        }

        /// <summary>Records the database version a part of the program connected to.</summary>
        public static void AddModuleVersionPairToList(string aModule, string aVersion)
        {
            lock (FModuleVersions)
            {
                FModuleVersions[aModule ?? string.Empty] = aVersion ?? string.Empty;
            }
            TLogMessage.SendLog(LogCategory.Queue, string.Format("{0} connected to database version {1}", aModule, aVersion));
        }
    }
}
