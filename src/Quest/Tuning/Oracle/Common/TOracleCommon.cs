using System;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Helpers shared by the Oracle modules. This part: lenient parsing and time display.</summary>
    public static partial class TOracleCommon
    {
        /// <summary>
        /// Reads a boolean written in any of the usual ways: true/false, yes/no, y/n, on/off or a
        /// number (0 is false, any other true), case and surrounding blanks ignored. Text that is
        /// none of these gives aDefault and a false return.
        /// </summary>
        public static bool VagueParseBool(string aText, out bool aValue, bool aDefault = false)
        {
            aValue = aDefault;
            if (aText == null) return false;
            string s = aText.Trim().ToLowerInvariant();
            switch (s)
            {
                case "true": case "yes": case "y": case "on": case "t":
                    aValue = true;
                    return true;
                case "false": case "no": case "n": case "off": case "f":
                    aValue = false;
                    return true;
            }
            long n;
            if (long.TryParse(s, out n))
            {
                aValue = n != 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// A duration as the screens show it: "hh:mm:ss.ff", with the days counted into the hours;
        /// a negative duration shows as its size with a leading "-".
        /// </summary>
        public static string ConvertToFormateDateTimeStr(TimeSpan aTime)
        {
            string sign = aTime.Ticks < 0 ? "-" : string.Empty;
            TimeSpan t = aTime.Duration();
            long hours = (long)Math.Floor(t.TotalHours);
            return string.Format("{0}{1:00}:{2:00}:{3:00}.{4:00}", sign, hours, t.Minutes, t.Seconds, t.Milliseconds / 10);
        }

        /// <summary>A duration given in milliseconds, shown as for a TimeSpan.</summary>
        public static string ConvertToFormateDateTimeStr(int aMilliseconds)
        {
            return ConvertToFormateDateTimeStr(TimeSpan.FromMilliseconds(aMilliseconds));
        }

        /// <summary>
        /// Whether FLUSH BUFFER_CACHE can be used on the connection: the database must be Oracle
        /// 10g or later and the user must hold ALTER SYSTEM. Both are false when the database
        /// cannot be reached.
        /// </summary>
        public static void CheckFlushBufferCache(string aConnProfile, out bool aDBVersionOK, out bool aPrivilegeOK)
        {
            aDBVersionOK = false;
            aPrivilegeOK = false;
            using (TDBAccessHelper helper = new TDBAccessHelper(aConnProfile))
            {
                Quest.Tuning.Oracle.ConnectionPoolWrapper.ConnectionPrivilege priv = helper.GetDatabasePrivilege(aConnProfile);
                if (priv == null) return;
                aDBVersionOK = priv.PrivAllModules.Version >= 10;
                aPrivilegeOK = priv.Has("ALTER SYSTEM");
            }
        }
    }
}
