/*
 * Records, for each UI action, the tick time it was last registered, using two parallel lists that
 * share an index so an action appears at most once. The stamp returned by AddAction works as a
 * token. RemoveAction removes the entry only if it still carries that token, so a caller whose
 * registration was later renewed cannot clear the newer one.
 */
using System;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue
{
    public class TUIActionTime
    {
        private List<TQueueUIActions> FUIActions;
        private List<long> FTimeStamp;

        public TUIActionTime()
        {
            FUIActions = new List<TQueueUIActions>();
            FTimeStamp = new List<long>();

        }

        /// <summary>
        /// Re-adding an action just refreshes its stamp, invalidating tokens handed out earlier.
        /// </summary>
        public long AddAction(TQueueUIActions aAction)
        {

            int lIndex = FUIActions.IndexOf(aAction);
            if (lIndex >= 0)
            {
                FTimeStamp[lIndex] = DateTime.Now.Ticks;

            }
            else
            {
                FUIActions.Add(aAction);
                FTimeStamp.Add(DateTime.Now.Ticks);
                lIndex = FUIActions.IndexOf(aAction);
            }

            return FTimeStamp[lIndex];
        }

        public bool RemoveAction(TQueueUIActions aAction, long aTimestamp)
        {

            int lactIndex = FUIActions.IndexOf(aAction);
            if (lactIndex >= 0)
            {
                if (FTimeStamp[lactIndex] == aTimestamp)
                {
                    FUIActions.RemoveAt(lactIndex);
                    FTimeStamp.RemoveAt(lactIndex);

                    return true;

                }
            }
            return false;
        }

        public void ClearAction(TQueueUIActions aAction)
        {
            int lactIndex = FUIActions.IndexOf(aAction);
            if (lactIndex >= 0)
            {
                FUIActions.RemoveAt(lactIndex);
                FTimeStamp.RemoveAt(lactIndex);
            }
        }


        /// <summary>
        /// Returns -1 for an unknown action; real stamps are DateTime.Now ticks and are never
        /// negative.
        /// </summary>
        public long GetActionTimeStamp(TQueueUIActions aAction)
        {

            int lactIndex = FUIActions.IndexOf(aAction);
            if (lactIndex >= 0)
            {
                return FTimeStamp[lactIndex];
            }
            else
            { 
                return -1;
            }

        }
    }
}
