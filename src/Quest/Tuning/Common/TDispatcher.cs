namespace Quest.Tuning.Common
{
    /// <summary>
    /// A dispatched command as the controller base creates it. The engine it was sent to is kept so
    /// that an abort goes to the same engine.
    /// </summary>
    public partial class TDispatcher : ADispatcher
    {
        public TDispatcher(object aCommand, object aContext, string[] aProfiles, string aRequestId)
            : base(aCommand, aContext, aProfiles, aRequestId)
        {
        }

        /// <summary>The engine running the command, once it started.</summary>
        public TSQLTuningBaseCOMWrapper Engine { get; internal set; }

        /// <summary>The request the engine knows the run by (the first one's, when like commands ran as one).</summary>
        public string RunningRequestId { get; internal set; }
    }
}
