/*
 * Routes each request that reaches this controller, from another controller or from any of the
 * three UI entry points, to the UI callback given at construction, and returns that callback's
 * result. The three UI entries call ProcessControllerRequest, so a subclass that overrides that
 * one method changes all four paths at once. Broadcasts return null without reaching the UI. Every
 * engine or dispatcher-queue hook throws an exception built by a single helper.
 */
using System;
using System.Collections.Generic;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A controller that only receives what other controllers send it with
    /// ExecuteInControllerImmediately, registered at its location like any controller. It has no
    /// engine and no dispatcher queue: a request goes to its UI entry (ExecuteInUI, on the UI's
    /// thread) as command and message, unless a subclass handles it itself. Broadcasts are not for it.
    /// </summary>
    public class TWinReceiverController : TWinBaseController
    {
        /// <summary>
        /// The location and the UI callback pass unchanged to the base; the third argument is fixed
        /// at 0 for every receiver.
        /// </summary>
        public TWinReceiverController(TMessageLocation aMessageLocation, TExecuteInUI aExecuteInUI)
            : base(aMessageLocation, aExecuteInUI, 0)
        {
        }

        public override object ProcessControllerRequest(object aCommand, object aMessage)
        {
            // Whatever ExecuteInUI returns, null included, goes back to the sender unchanged.
            return ExecuteInUI(aCommand, aMessage);
        }

        /// <summary>
        /// Delegating instead of calling ExecuteInUI directly keeps a subclass override of
        /// ProcessControllerRequest in effect for UI requests as well.
        /// </summary>
        public override object ProcessUIRequest(object aCommand, object aMessage)
        {
            return ProcessControllerRequest(aCommand, aMessage);
        }

        public override object ProcessUIRequest_Dispatcher(object aCommand, object aMessage)
        {
            return ProcessControllerRequest(aCommand, aMessage);
        }

        public override object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage)
        {
            return ProcessControllerRequest(aCommand, aMessage);
        }

        public override object ProcessBroadcastRequest(object aCommand, object aMessage)
        {
            // The broadcast is dropped: the UI is never called and the caller gets null.
            return null;
        }

        #region no engine, no dispatcher

        /// <summary>
        /// Returns the exception instead of throwing it, so each stub below reads throw NoEngine().
        /// The message includes MessageLocation, which tells which receiver was called.
        /// </summary>
        private InvalidOperationException NoEngine()
        {
            return new InvalidOperationException("The receiver at " + MessageLocation + " has no engine and no dispatcher queue.");
        }

        /// <summary>
        /// A receiver has no engine or dispatcher path, so each of these hooks fails at once
        /// instead of returning a default.
        /// </summary>
        public override void ProcessUpdateActiveTab(string aXML) { throw NoEngine(); }
        public override TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM() { throw NoEngine(); }
        public override int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList) { throw NoEngine(); }
        public override int ProcessGetDispatcherQueue(object aCommand, object aContext) { throw NoEngine(); }
        public override string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType) { throw NoEngine(); }
        public override void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage) { throw NoEngine(); }
        public override void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn) { throw NoEngine(); }
        protected override object ProcessBuildBatchContextToOneContext(object aCommand, List<object> aContextes) { throw NoEngine(); }
        public override string ProcessEngineRequest(object aCommand, object aMessageSend, string aMessageReturn) { throw NoEngine(); }
        public override void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction) { throw NoEngine(); }
        public override void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction) { throw NoEngine(); }
        public override void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList) { throw NoEngine(); }
        public override void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList) { throw NoEngine(); }
        public override void ProcessAbortHandle(object aDispatcherList) { throw NoEngine(); }
        public override void ProcessUsageStatisticsCollection(object aCommand, object aMessage) { throw NoEngine(); }

        #endregion
    }
}
