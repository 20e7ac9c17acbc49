using System.Threading;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// One command handed to a dispatcher queue: the command, the data it works on (its context),
    /// the connection profiles it needs and what is asked of it (Action). The controller's abort and
    /// pause handlers read Command and Context and set Action.
    /// </summary>
    public abstract partial class ADispatcher
    {
        private volatile TActionInDispatcher FAction = TActionInDispatcher.None;
        private readonly ManualResetEvent FFinished = new ManualResetEvent(false);

        protected ADispatcher(object aCommand, object aContext, string[] aProfiles, string aRequestId)
        {
            Command = aCommand;
            Context = aContext;
            Profiles = aProfiles ?? new string[0];
            RequestId = aRequestId;
        }

        public object Command { get; set; }
        public object Context { get; set; }
        public string[] Profiles { get; private set; }

        /// <summary>Identifies the command at the engine, so that an abort can name it.</summary>
        public string RequestId { get; private set; }

        /// <summary>The XML last sent to the engine for this command (empty before it ran).</summary>
        public string CommandXML { get; internal set; }

        /// <summary>The dispatcher queue it waits or runs on.</summary>
        public int QueueIndex { get; internal set; }

        /// <summary>Whether it may run together with like commands queued behind it, and how many at most.</summary>
        internal bool Batch { get; set; }
        internal int MaxBatch { get; set; }

        /// <summary>True from the moment a worker took it off its queue.</summary>
        public bool IsStarted { get; internal set; }

        /// <summary>True once its engine run and completion handling are over.</summary>
        public bool IsFinished { get { return FFinished.WaitOne(0); } }

        public TActionInDispatcher Action
        {
            get { return FAction; }
            set { FAction = value; }
        }

        /// <summary>Waits up to aMilliseconds for the command to finish; true when it has.</summary>
        public bool WaitFinished(int aMilliseconds)
        {
            return FFinished.WaitOne(aMilliseconds);
        }

        internal void MarkFinished()
        {
            FFinished.Set();
        }

        public override string ToString()
        {
            return string.Format("{0} [{1}] {2}", Command, RequestId, Action);
        }
    }
}
