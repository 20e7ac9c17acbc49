using System;
using System.Collections.Generic;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// The program's connections and the user's stored settings. This part is the settings
    /// store: each setting is a string under its TParaBase stored name in the user's registry
    /// key (TParaBase.regHKCUParameter).
    /// </summary>
    public partial class TConnectionManager
    {
        private static readonly object FParameterLock = new object();

        /// <summary>
        /// Stores a setting; a null value removes it, so that its default applies again. A store
        /// that cannot be written (no rights, no profile folder) is logged and the setting keeps
        /// its value for this run only.
        /// </summary>
        public static void SetParameterValue(TParaBase.ParameterKey aKey, string aValue)
        {
            lock (FParameterLock)
            {
                try
                {
                    TParaBase.SetKeyStringValue(TParaBase.regHKCUParameter, TParaBase.StoredName(aKey), aValue);
                }
                catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException || ex is System.Security.SecurityException)
                {
                    TLogMessage.SendError(LogCategory.UserPref, string.Format("Setting {0} could not be stored: {1}", aKey, ex.Message));
                }
            }
        }

        /// <summary>
        /// Settings of the current lab session that stand in for the stored ones while it is set
        /// (a session keeps its own optimization settings); null when none.
        /// </summary>
        public static Dictionary<TParaBase.ParameterKey, string> DictRedirectedParams { get; set; }

        /// <summary>
        /// A setting: the session's value when DictRedirectedParams holds one, else the stored
        /// one, or aDefault when it was never stored.
        /// </summary>
        public static string GetParameterValue(TParaBase.ParameterKey aKey, string aDefault)
        {
            string redirected;
            Dictionary<TParaBase.ParameterKey, string> session = DictRedirectedParams;
            if (session != null && session.TryGetValue(aKey, out redirected))
                return redirected;
            lock (FParameterLock)
            {
                return TParaBase.GetKeyStringValue(TParaBase.regHKCUParameter, TParaBase.StoredName(aKey), aDefault);
            }
        }

        /// <summary>
        /// A yes/no setting: stored as "T" or "F" ("True"/"False" are read as well); false when
        /// never stored.
        /// </summary>
        public static bool GetBolParameterValue(TParaBase.ParameterKey aKey)
        {
            return GetBolParameterValue(aKey, false);
        }

        public static bool GetBolParameterValue(TParaBase.ParameterKey aKey, bool aDefault)
        {
            string value = GetParameterValue(aKey, null);
            if (string.IsNullOrEmpty(value)) return aDefault;
            if (value == "T" || string.Equals(value, "True", StringComparison.OrdinalIgnoreCase)) return true;
            if (value == "F" || string.Equals(value, "False", StringComparison.OrdinalIgnoreCase)) return false;
            return aDefault;
        }
    }
}
