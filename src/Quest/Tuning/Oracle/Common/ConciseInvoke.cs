using System;
using System.Collections.Generic;
using System.Threading;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Runs a piece of UI work once for a burst of requests: a call made while the same delegate
    /// (same target, same method) is still waiting is dropped, and the waiting call runs when the
    /// UI thread next gets to its message queue. Without a UI synchronization context (no message
    /// loop) the work runs at once.
    /// </summary>
    public static class ConciseInvoke
    {
        private static readonly object FLock = new object();
        private static readonly List<Action> FPending = new List<Action>();

        public static void Call(Action aAction)
        {
            if (aAction == null)
                return;

            SynchronizationContext context = SynchronizationContext.Current;
            if (context == null || context.GetType() == typeof(SynchronizationContext))
            {
                aAction();
                return;
            }

            lock (FLock)
            {
                if (FPending.Contains(aAction))
                    return;
                FPending.Add(aAction);
            }

            context.Post(delegate
            {
                lock (FLock)
                {
                    FPending.Remove(aAction);
                }
                aAction();
            }, null);
        }
    }
}
