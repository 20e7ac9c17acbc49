using System;
using System.Collections.Generic;
using System.Threading;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The dispatcher queues of a controller. Each queue has its own worker thread, which takes the
    /// queue's commands in order, one at a time (or a batch of like commands at a time), and hands
    /// them to the controller to run; different queues run side by side.
    /// </summary>
    public abstract partial class Dispatcher
    {
        private sealed class TDispatcherQueue
        {
            public readonly LinkedList<TDispatcher> Waiting = new LinkedList<TDispatcher>();
            public readonly List<TDispatcher> Running = new List<TDispatcher>();
            public Thread Worker;
        }

        private readonly object FLock = new object();
        private readonly List<TDispatcherQueue> FQueues = new List<TDispatcherQueue>();
        private Action<List<TDispatcher>> FRunBatch;

        protected Dispatcher()
        {
            DatabaseType = TDatabaseType.Oracle;
        }

        /// <summary>The database the commands are for; it is written into the abort command.</summary>
        public TDatabaseType DatabaseType { get; set; }

        /// <summary>The command that asks the engine to stop the running request aRequestId.</summary>
        protected abstract string GetAbortXML(string aRequestId);

        internal string BuildAbortXML(string aRequestId)
        {
            return GetAbortXML(aRequestId);
        }

        /// <summary>Sets what runs a batch of commands taken off a queue (the controller).</summary>
        internal void SetRunner(Action<List<TDispatcher>> aRunBatch)
        {
            FRunBatch = aRunBatch;
        }

        public int QueueCount
        {
            get { lock (FLock) { return FQueues.Count; } }
        }

        /// <summary>Adds one queue and returns its index.</summary>
        public int AddQueue()
        {
            lock (FLock)
            {
                FQueues.Add(new TDispatcherQueue());
                return FQueues.Count - 1;
            }
        }

        /// <summary>
        /// Puts a command at the end of queue aQueueIndex. With aBatch, the worker may take it together
        /// with the like commands queued right behind it, at most aMaxBatch in all.
        /// </summary>
        public void Enqueue(int aQueueIndex, TDispatcher aDispatcher, bool aBatch, int aMaxBatch)
        {
            lock (FLock)
            {
                if (aQueueIndex < 0 || aQueueIndex >= FQueues.Count)
                    throw new ArgumentOutOfRangeException("aQueueIndex", aQueueIndex, "No such dispatcher queue.");
                TDispatcherQueue queue = FQueues[aQueueIndex];
                aDispatcher.QueueIndex = aQueueIndex;
                aDispatcher.Batch = aBatch;
                aDispatcher.MaxBatch = aMaxBatch;
                queue.Waiting.AddLast(aDispatcher);
                if (queue.Worker == null)
                {
                    queue.Worker = new Thread(() => Work(queue));
                    queue.Worker.IsBackground = true;
                    queue.Worker.Name = "Dispatcher queue " + aQueueIndex;
                    queue.Worker.SetApartmentState(ApartmentState.STA);
                    queue.Worker.Start();
                }
                Monitor.PulseAll(FLock);
            }
        }

        /// <summary>Every command waiting or running, queue by queue.</summary>
        public List<ADispatcher> GetAllDispatchers()
        {
            List<ADispatcher> result = new List<ADispatcher>();
            lock (FLock)
            {
                foreach (TDispatcherQueue queue in FQueues)
                {
                    result.AddRange(queue.Running);
                    result.AddRange(queue.Waiting);
                }
            }
            return result;
        }

        /// <summary>True while any command waits or runs.</summary>
        public bool IsBusy
        {
            get
            {
                lock (FLock)
                {
                    foreach (TDispatcherQueue queue in FQueues)
                        if (queue.Running.Count > 0 || queue.Waiting.Count > 0)
                            return true;
                }
                return false;
            }
        }

        /// <summary>Takes a command that has not started off its queue; false when it already started.</summary>
        public bool RemoveWaiting(ADispatcher aDispatcher)
        {
            lock (FLock)
            {
                foreach (TDispatcherQueue queue in FQueues)
                {
                    TDispatcher d = aDispatcher as TDispatcher;
                    if (d != null && queue.Waiting.Remove(d))
                        return true;
                }
            }
            return false;
        }

        private void Work(TDispatcherQueue aQueue)
        {
            while (true)
            {
                List<TDispatcher> batch = new List<TDispatcher>();
                lock (FLock)
                {
                    while (aQueue.Waiting.Count == 0)
                        Monitor.Wait(FLock);
                    TDispatcher first = aQueue.Waiting.First.Value;
                    aQueue.Waiting.RemoveFirst();
                    batch.Add(first);
                    // Like commands queued right behind a batchable one go with it.
                    while (first.Batch && batch.Count < Math.Max(1, first.MaxBatch) && aQueue.Waiting.Count > 0
                        && IsSameAction(first, aQueue.Waiting.First.Value))
                    {
                        batch.Add(aQueue.Waiting.First.Value);
                        aQueue.Waiting.RemoveFirst();
                    }
                    foreach (TDispatcher d in batch)
                        d.IsStarted = true;
                    aQueue.Running.AddRange(batch);
                }
                try
                {
                    FRunBatch(batch);
                }
                catch (Exception ex)
                {
                    TLogMessage.SendException(LogCategory.Exception, ex);
                }
                finally
                {
                    lock (FLock)
                    {
                        foreach (TDispatcher d in batch)
                            aQueue.Running.Remove(d);
                    }
                    foreach (TDispatcher d in batch)
                        d.MarkFinished();
                }
            }
        }

        private static bool IsSameAction(TDispatcher a, TDispatcher b)
        {
            if (!b.Batch)
                return false;
            TCommandWithCallerID ca = a.Command as TCommandWithCallerID;
            TCommandWithCallerID cb = b.Command as TCommandWithCallerID;
            object actionA = ca != null ? ca.ActionCommand : a.Command;
            object actionB = cb != null ? cb.ActionCommand : b.Command;
            return Equals(actionA, actionB);
        }
    }
}
