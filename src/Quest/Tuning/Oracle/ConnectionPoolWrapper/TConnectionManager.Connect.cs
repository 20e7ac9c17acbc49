using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// Whether connection profiles can be used: their text is a profile and their database can
    /// be opened (through TDBAccessHelper). A profile that connects raises OnConnected.
    /// </summary>
    public partial class TConnectionManager
    {
        /// <summary>The outcome of a check; 0 (OK) is success, as TConnAttempt.Success is.</summary>
        public enum TError
        {
            OK = 0,
            InvalidProfile = 1,
            CannotConnect = 2,
        }

        /// <summary>
        /// The outcome of a check, usable as a number (0 is success), as a TError, as a
        /// TConnAttempt or as a yes/no (true is success): the callers compare it with each.
        /// </summary>
        public struct TConnResult
        {
            private readonly TError FError;

            public TConnResult(TError aError)
            {
                FError = aError;
            }

            public static implicit operator int(TConnResult aResult) { return (int)aResult.FError; }
            public static implicit operator TError(TConnResult aResult) { return aResult.FError; }
            public static implicit operator TConnAttempt(TConnResult aResult) { return (TConnAttempt)(int)aResult.FError; }
            public static implicit operator bool(TConnResult aResult) { return aResult.FError == TError.OK; }

            public override string ToString() { return FError.ToString(); }
        }

        public delegate void void_ConnectionProfile(ConnectionProfile aProfile);

        /// <summary>Raised when a connection profile has been connected (by a check of it).</summary>
        public static event void_ConnectionProfile OnConnected;

        private static TError Check(string aProfile)
        {
            if (string.IsNullOrWhiteSpace(aProfile) || !FormCheckProfile(aProfile))
                return TError.InvalidProfile;
            using (TDBAccessHelper helper = new TDBAccessHelper(aProfile))
            {
                if (!helper.CanConnect())
                {
                    TLogMessage.SendWarning(LogCategory.Queue, "Cannot connect with " + ReverseConnectionString(aProfile));
                    return TError.CannotConnect;
                }
            }
            void_ConnectionProfile handler = OnConnected;
            if (handler != null)
                handler(new ConnectionProfile { ProfileString = aProfile });
            return TError.OK;
        }

        /// <summary>OK when every profile can be connected, else the first failure.</summary>
        public static TConnResult IsConnectionProfileValid(string[] aProfiles, TBaseCommon.ProductModule aModule)
        {
            if (aProfiles == null || aProfiles.Length == 0)
                return new TConnResult(TError.InvalidProfile);
            foreach (string profile in aProfiles)
            {
                TError error = Check(profile);
                if (error != TError.OK)
                {
                    TLogMessage.SendLog(LogCategory.Queue, string.Format("Connection check for {0}: {1}", aModule, error));
                    return new TConnResult(error);
                }
            }
            return new TConnResult(TError.OK);
        }

        public static TConnResult IsConnectionProfileValid(string[] aProfiles)
        {
            return IsConnectionProfileValid(aProfiles, default(TBaseCommon.ProductModule));
        }

        /// <summary>0 when the profile's database can be opened.</summary>
        public static TConnResult IsConnected(string aProfile)
        {
            return new TConnResult(Check(aProfile));
        }

        /// <summary>0 when every profile's database can be opened.</summary>
        public static TConnResult IsConnected(string[] aProfiles)
        {
            return IsConnectionProfileValid(aProfiles);
        }
    }
}
