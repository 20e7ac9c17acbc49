using System;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// What the lab's index and deploy pages know of each connection profile: whether its database
    /// could be reached when last tried. CanConnect tries (and remembers); IsConnected answers from
    /// what was remembered, without going to the database. Use Instance.
    /// </summary>
    public sealed partial class TLabConnectionTablesInfos
    {
        public static readonly TLabConnectionTablesInfos Instance = new TLabConnectionTablesInfos();

        private readonly Dictionary<string, bool> FConnected = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        private readonly object FLock = new object();

        private TLabConnectionTablesInfos()
        {
        }

        /// <summary>Tries the profile's database now; remembers and returns whether it could be reached.</summary>
        public bool CanConnect(string aConnectionProfile)
        {
            if (string.IsNullOrWhiteSpace(aConnectionProfile)) return false;
            bool ok;
            using (TDBAccessHelper helper = new TDBAccessHelper(aConnectionProfile))
            {
                ok = helper.CanConnect();
            }
            lock (FLock)
            {
                FConnected[aConnectionProfile] = ok;
            }
            return ok;
        }

        /// <summary>True when the profile's database could be reached the last time CanConnect tried it.</summary>
        public bool IsConnected(string aConnectionProfile)
        {
            if (string.IsNullOrWhiteSpace(aConnectionProfile)) return false;
            lock (FLock)
            {
                bool ok;
                return FConnected.TryGetValue(aConnectionProfile, out ok) && ok;
            }
        }
    }
}
