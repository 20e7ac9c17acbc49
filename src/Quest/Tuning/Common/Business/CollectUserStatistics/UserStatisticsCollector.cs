// Callers name the collector both bare and under its namespace.
global using UserStatisticsCollector = Quest.Tuning.Common.Business.CollectUserStatistics.UserStatisticsCollector;
using System;
using System.Collections.Generic;
using System.Linq;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Common.Business.CollectUserStatistics
{
    /// <summary>
    /// The program's record of feature use: how often each feature (area and action) was used, the
    /// values a use reported, and for timed features (enter/exit) the time spent. It is kept for the
    /// program's run and each event is written to the debug log.
    /// </summary>
    public sealed partial class UserStatisticsCollector
    {
        private static readonly UserStatisticsCollector FInstance = new UserStatisticsCollector();

        private readonly object FLock = new object();
        private readonly Dictionary<string, int> FCounts = new Dictionary<string, int>();
        private readonly Dictionary<string, TimeSpan> FDurations = new Dictionary<string, TimeSpan>();
        private readonly Dictionary<Guid, DateTime> FOpen = new Dictionary<Guid, DateTime>();

        public static UserStatisticsCollector Instance
        {
            get { return FInstance; }
        }

        public void SendFeatureEvent(string aArea, string aAction)
        {
            SendFeatureEvent(aArea, aAction, null);
        }

        /// <summary>Counts one use of aArea/aAction with the values it reported.</summary>
        public void SendFeatureEvent(string aArea, string aAction, IDictionary<string, string> aData)
        {
            string key = Key(aArea, aAction);
            lock (FLock)
            {
                int count;
                FCounts.TryGetValue(key, out count);
                FCounts[key] = count + 1;
            }
            string data = aData == null || aData.Count == 0 ? string.Empty
                : " {" + string.Join(", ", aData.Select(p => p.Key + "=" + p.Value)) + "}";
            TLogMessage.SendLog(LogCategory.General, "Feature used: " + key + data);
        }

        /// <summary>Starts a timed use of aArea/aAction; the id returned ends it.</summary>
        public Guid SendFeatureEnterEvent(string aArea, string aAction)
        {
            Guid id = Guid.NewGuid();
            lock (FLock)
            {
                FOpen[id] = DateTime.UtcNow;
            }
            SendFeatureEvent(aArea, aAction);
            return id;
        }

        /// <summary>Ends the timed use aEventId and adds its time to aArea/aAction.</summary>
        public void SendFeatureExitEvent(Guid aEventId, string aArea, string aAction)
        {
            string key = Key(aArea, aAction);
            TimeSpan spent = TimeSpan.Zero;
            lock (FLock)
            {
                DateTime start;
                if (FOpen.TryGetValue(aEventId, out start))
                {
                    FOpen.Remove(aEventId);
                    spent = DateTime.UtcNow - start;
                    TimeSpan total;
                    FDurations.TryGetValue(key, out total);
                    FDurations[key] = total + spent;
                }
            }
            TLogMessage.SendLog(LogCategory.General, "Feature left: " + key + " after " + spent);
        }

        /// <summary>How often aArea/aAction was used in this run.</summary>
        public int CountOf(string aArea, string aAction)
        {
            lock (FLock)
            {
                int count;
                return FCounts.TryGetValue(Key(aArea, aAction), out count) ? count : 0;
            }
        }

        private static string Key(string aArea, string aAction)
        {
            return (aArea ?? string.Empty) + "/" + (aAction ?? string.Empty);
        }
    }
}
