using System;
using System.Text.RegularExpressions;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// The parts of the connection manager the queue's controller uses: the check a connection
    /// profile passes before a command that needs it is queued, and the session's licence.
    /// </summary>
    public partial class TConnectionManager
    {
        private static readonly object FLicenceLock = new object();
        private static bool FLicenceGranted;

        /// <summary>
        /// True when aConnectionProfile is a usable profile: "user[/password]@database" with an
        /// optional " AS SYSDBA|SYSOPER". An empty profile needs no connection and passes.
        /// </summary>
        public static bool FormCheckProfile(string aConnectionProfile)
        {
            if (string.IsNullOrEmpty(aConnectionProfile))
                return true;
            bool ok = Regex.IsMatch(aConnectionProfile.Trim(),
                @"^[^/@\s]+(/[^@]*)?@\S+(\s+AS\s+(SYSDBA|SYSOPER))?$", RegexOptions.IgnoreCase);
            if (!ok)
                TLogMessage.SendWarning(LogCategory.Queue, "Not a connection profile: " + aConnectionProfile);
            return ok;
        }

        /// <summary>True once the licence service granted this session a licence.</summary>
        public static bool ValidLicense()
        {
            lock (FLicenceLock)
            {
                return FLicenceGranted;
            }
        }

        /// <summary>
        /// Asks the licence service for a licence for this session (what the licence prompt does);
        /// its answer is kept, and a refusal is logged.
        /// </summary>
        public static void PromptLicense()
        {
            bool granted = Quest.Tuning.Engine.LicenceService.RequestLicence("Optimization Queue", Environment.UserName);
            lock (FLicenceLock)
            {
                FLicenceGranted = granted;
            }
            if (!granted)
            {
                TLogMessage.SendWarning(LogCategory.Queue, "The licence service refused a licence; licensed jobs stay unavailable.");
                // The prompt answers the user where one asked (on the thread of the program's windows), not a background job.
                System.Windows.Forms.FormCollection forms = System.Windows.Forms.Application.OpenForms;
                if (forms.Count > 0 && !forms[0].InvokeRequired)
                    Quest.Tuning.MessageBox.ShowMessage.Warning("The licence service refused a licence for the Optimization Queue, so scanning and optimizing are not available.", "Licence");
            }
        }
    }
}
