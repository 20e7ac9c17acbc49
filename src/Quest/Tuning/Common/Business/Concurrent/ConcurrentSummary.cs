using System.Collections.Generic;

namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// What a count of running actions found (BaseUserControl.ConcurrentCountingAllProcesses): per
    /// action (a TJobProcessing, TLabProcessing, ... value; a status for entries that only carry
    /// one), how many entries run it.
    /// </summary>
    public partial class ConcurrentSummary
    {
        /// <summary>One counted action and how many running entries carry it.</summary>
        public partial class OneActionCount
        {
            public OneActionCount(object aCommand)
            {
                Command = new KeyValuePair<string, object>(KeyOf(aCommand), aCommand);
            }

            /// <summary>The action (Value) and the key it is counted under (Key).</summary>
            public KeyValuePair<string, object> Command { get; private set; }

            public int Count { get; internal set; }
        }

        private readonly Dictionary<string, OneActionCount> FActionCount = new Dictionary<string, OneActionCount>();

        /// <summary>The counted actions, by their key.</summary>
        public Dictionary<string, OneActionCount> ActionCount
        {
            get { return FActionCount; }
        }

        /// <summary>Counts one more entry running aCommand.</summary>
        public void Add(object aCommand)
        {
            string key = KeyOf(aCommand);
            OneActionCount count;
            if (!FActionCount.TryGetValue(key, out count))
            {
                count = new OneActionCount(aCommand);
                FActionCount.Add(key, count);
            }
            count.Count++;
        }

        private static string KeyOf(object aCommand)
        {
            if (aCommand == null) return string.Empty;
            return aCommand.GetType().FullName + "." + aCommand.ToString();
        }
    }
}
