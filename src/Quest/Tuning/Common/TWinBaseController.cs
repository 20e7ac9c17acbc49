using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Base of a module's controller. The UI calls ProcessUIRequest (waiting calls, answered from
    /// ExecuteInEngine) and ProcessUIRequest_Dispatcher (queued calls, sent with ExecuteInDispatcher).
    /// A queued command waits on the dispatcher queue ProcessGetDispatcherQueue names and runs off the
    /// UI thread: its XML (ProcessGetXML) goes to the engine ProcessGetEngineQueue picks, each engine
    /// message goes to ProcessEngineRequest and ProcessOnProgressHandle, and the end of the run to
    /// ProcessOnCompleteHandle. Results reach the UI through ExecuteInUI, on the UI's thread.
    /// Abort and pause (AbortAndReturn, PauseAndReturn) let the controller pick the commands to stop
    /// (ProcessAbortRequest, ProcessPauseRequest): waiting ones are taken off their queue and replaced
    /// by a status update (ProcessGetXML with gxtProxyController or gxtDispatcherPause), running ones
    /// get the dispatcher's abort command at their engine.
    /// </summary>
    public abstract partial class TWinBaseController
    {
        private const int C_KeptFinishedDispatchers = 200;
        private const int C_AbortWaitMilliseconds = 120000;

        private static readonly Dictionary<TMessageLocation, TWinBaseController> FControllers = new Dictionary<TMessageLocation, TWinBaseController>();
        private static int FRequestSequence;

        private readonly TMessageLocation FMessageLocation;
        private readonly TExecuteInUI FExecuteInUI;
        private readonly Dispatcher FDispatcher;
        private readonly object FEngineLock = new object();
        private TSQLTuningBaseCOMWrapper[] FEngines;
        private TDispatcherProfileCheck FProfileCheck;
        private int FAbortsInProgress;

        private readonly object FFinishedLock = new object();
        private readonly List<ADispatcher> FReturnedDispatchers = new List<ADispatcher>();
        private readonly List<ADispatcher> FAbortedDispatchers = new List<ADispatcher>();
        private readonly List<ADispatcher> FPausedDispatchers = new List<ADispatcher>();

        /// <summary>
        /// Registers the controller under aMessageLocation (so other controllers reach it with
        /// ExecuteInControllerImmediately), keeps the UI's entry aExecuteInUI and makes
        /// aDispatcherQueueCount dispatcher queues (0 .. aDispatcherQueueCount-1).
        /// </summary>
        protected TWinBaseController(TMessageLocation aMessageLocation, TExecuteInUI aExecuteInUI, int aDispatcherQueueCount)
        {
            FMessageLocation = aMessageLocation;
            FExecuteInUI = aExecuteInUI;
            FDispatcher = CreateDispatcher();
            FDispatcher.SetRunner(RunBatch);
            for (int i = 0; i < aDispatcherQueueCount; i++)
                FDispatcher.AddQueue();
            lock (FControllers)
            {
                FControllers[aMessageLocation] = this;
            }
        }

        #region what a controller provides

        /// <summary>The dispatcher whose queues hold this controller's commands.</summary>
        protected virtual Dispatcher CreateDispatcher()
        {
            return new TWinDispatcher();
        }

        /// <summary>A waiting call from the UI; its answer is returned.</summary>
        public abstract object ProcessUIRequest(object aCommand, object aMessage);

        /// <summary>A queued call from the UI; its answers reach the UI through ExecuteInUI.</summary>
        public abstract object ProcessUIRequest_Dispatcher(object aCommand, object aMessage);

        /// <summary>A call from the UI for linked modules.</summary>
        public abstract object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage);

        /// <summary>A request from another controller (ExecuteInControllerImmediately).</summary>
        public abstract object ProcessControllerRequest(object aCommand, object aMessage);

        /// <summary>A request sent to every controller (BroadcastToControllers).</summary>
        public abstract object ProcessBroadcastRequest(object aCommand, object aMessage);

        /// <summary>The program switched to the tab that shows the request aXML names.</summary>
        public abstract void ProcessUpdateActiveTab(string aXML);

        /// <summary>The engines, in the order ProcessGetEngineQueue indexes them.</summary>
        public abstract TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM();

        /// <summary>The index of the engine (in aEngineList) a command goes to.</summary>
        public abstract int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList);

        /// <summary>The dispatcher queue a command waits on.</summary>
        public abstract int ProcessGetDispatcherQueue(object aCommand, object aContext);

        /// <summary>The XML of a command, for the purpose aGetXMLType names; empty sends nothing.</summary>
        public abstract string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType);

        /// <summary>The command to run before aCommand is queued (null for none), and its data.</summary>
        public abstract void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage);

        /// <summary>The engine's answers (a List&lt;string&gt;) to the command run before queueing.</summary>
        public abstract void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn);

        /// <summary>One context for a batch of like commands taken together; null runs them one by one.</summary>
        protected abstract object ProcessBuildBatchContextToOneContext(object aCommand, List<object> aContextes);

        /// <summary>One message of the engine for a queued command.</summary>
        public abstract string ProcessEngineRequest(object aCommand, object aMessageSend, string aMessageReturn);

        /// <summary>
        /// Called for each engine message of a queued command (with the command's Action so far) and,
        /// when it ended normally, once more with its last result and OnCompleted.
        /// </summary>
        public abstract void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction);

        /// <summary>
        /// The end of a queued command (OnCompleted, or SendAbort / SendPause when it was stopped
        /// while running), and the end of an abort or pause request.
        /// </summary>
        public abstract void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction);

        /// <summary>Marks (Action = SendAbort) the commands in aDispatcherList an abort request stops.</summary>
        public abstract void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList);

        /// <summary>Marks (Action = SendPause) the commands in aDispatcherList a pause request stops.</summary>
        public abstract void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList);

        /// <summary>The commands (a List&lt;ADispatcher&gt;) an abort or pause request stopped, as it stops them.</summary>
        public abstract void ProcessAbortHandle(object aDispatcherList);

        /// <summary>Usage counting for a command the UI asked for.</summary>
        public abstract void ProcessUsageStatisticsCollection(object aCommand, object aMessage);

        /// <summary>Usage counting for a command that carries no data.</summary>
        public void ProcessUsageStatisticsCollection(object aCommand)
        {
            ProcessUsageStatisticsCollection(aCommand, null);
        }

        #endregion

        #region state

        /// <summary>Where this controller is registered.</summary>
        public TMessageLocation MessageLocation
        {
            get { return FMessageLocation; }
        }

        /// <summary>True while any queued command waits or runs.</summary>
        protected bool IsAnyJobInProcessing_BaseController
        {
            get { return FDispatcher.IsBusy; }
        }

        /// <summary>True while an abort or pause request has not finished.</summary>
        protected bool IsAnyAbortInProcessing_BaseController
        {
            get { return Volatile.Read(ref FAbortsInProgress) > 0; }
        }

        /// <summary>Adds a dispatcher queue and returns its index.</summary>
        protected int AddDispatcherQueue()
        {
            return FDispatcher.AddQueue();
        }

        /// <summary>The check each connection profile of a queued command passes first.</summary>
        protected void SetDispatcherProfileCheckDelegate(TDispatcherProfileCheck aProfileCheck)
        {
            FProfileCheck = aProfileCheck;
        }

        private TSQLTuningBaseCOMWrapper[] Engines
        {
            get
            {
                lock (FEngineLock)
                {
                    if (FEngines == null)
                        FEngines = ProcessCreateActualCOM();
                    return FEngines;
                }
            }
        }

        #endregion

        #region UI and other controllers

        /// <summary>
        /// Hands aData to the UI under aAction and returns the UI's answer. When the UI's entry
        /// belongs to a control living on another thread, the call is made on that control's thread.
        /// </summary>
        public object ExecuteInUI(object aAction, object aData)
        {
            TExecuteInUI target = FExecuteInUI;
            if (target == null)
                return null;
            Control control = target.Target as Control;
            if (control != null)
            {
                if (control.IsDisposed || control.Disposing)
                    return null;
                if (control.IsHandleCreated && control.InvokeRequired)
                    return control.Invoke(target, new object[] { aAction, aData });
            }
            else
            {
                ISynchronizeInvoke sync = target.Target as ISynchronizeInvoke;
                if (sync != null && sync.InvokeRequired)
                    return sync.Invoke(target, new object[] { aAction, aData });
            }
            return target(aAction, aData);
        }

        /// <summary>Runs aCommand at once in the controller registered at aLocation; null when there is none.</summary>
        public object ExecuteInControllerImmediately(TMessageLocation aLocation, WorkflowControllerCommandType aCommand)
        {
            return ExecuteInControllerImmediately(aLocation, aCommand, null);
        }

        public object ExecuteInControllerImmediately(TMessageLocation aLocation, WorkflowControllerCommandType aCommand, object aMessage)
        {
            TWinBaseController controller;
            lock (FControllers)
            {
                FControllers.TryGetValue(aLocation, out controller);
            }
            if (controller == null)
            {
                TLogMessage.SendLog(LogCategory.ProductFlow, string.Format("No controller at {0} for {1}.", aLocation, aCommand));
                return null;
            }
            return controller.ProcessControllerRequest(aCommand, aMessage);
        }

        /// <summary>Sends aCommand to every registered controller; the answers, in no set order.</summary>
        public static List<object> BroadcastToControllers(object aCommand, object aMessage)
        {
            List<TWinBaseController> controllers;
            lock (FControllers)
            {
                controllers = FControllers.Values.Distinct().ToList();
            }
            return controllers.Select(c => c.ProcessBroadcastRequest(aCommand, aMessage)).ToList();
        }

        /// <summary>Tells the controller at aLocation that the tab showing the request aXML names became active.</summary>
        public static void UpdateActiveTab(TMessageLocation aLocation, string aXML)
        {
            TWinBaseController controller;
            lock (FControllers)
            {
                FControllers.TryGetValue(aLocation, out controller);
            }
            if (controller != null)
                controller.ProcessUpdateActiveTab(aXML);
        }

        #endregion

        #region waiting calls

        /// <summary>
        /// Sends aXML to the engine aCommand belongs to and returns all its messages once it has
        /// finished. A failure to reach the engine comes back as an Error message.
        /// </summary>
        protected List<string> ExecuteInEngine(object aCommand, object aMessage, string aXML)
        {
            ProcessUsageStatisticsCollection(aCommand, aMessage);
            return CallEngine(aCommand, aXML);
        }

        private List<string> CallEngine(object aCommand, string aXML)
        {
            List<string> replies = new List<string>();
            try
            {
                EngineOf(aCommand).Execute(aXML, replies.Add);
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Exception, ex);
                replies.Add(ErrorXML(ex));
            }
            return replies;
        }

        private TSQLTuningBaseCOMWrapper EngineOf(object aCommand)
        {
            TSQLTuningBaseCOMWrapper[] engines = Engines;
            return engines[ProcessGetEngineQueue(aCommand, engines)];
        }

        private static string ErrorXML(Exception aException)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement error = doc.CreateElement("Error");
            error.SetAttribute("MessageType", "Data");
            error.SetAttribute("type", aException.GetType().Name);
            XmlElement module = doc.CreateElement("Module");
            module.InnerText = "Controller";
            error.AppendChild(module);
            XmlElement message = doc.CreateElement("Message");
            message.InnerText = aException.Message;
            error.AppendChild(message);
            doc.AppendChild(error);
            return doc.OuterXml;
        }

        #endregion

        #region queued calls

        /// <summary>
        /// Queues aCommands[i] with data aReceiveInfo[i]; all of them use the single connection
        /// profile in aConnectionProfiles when it holds only one, else aConnectionProfiles[i]. With
        /// aIgnoreProfileCheck the profiles are not checked first.
        /// </summary>
        protected void ExecuteInDispatcher(string[] aConnectionProfiles, object[] aCommands, object[] aReceiveInfo, bool aIgnoreProfileCheck)
        {
            ExecuteInDispatcher(aConnectionProfiles, aCommands, aReceiveInfo, aIgnoreProfileCheck, false, 1);
        }

        /// <summary>
        /// As above; with aBatch, like commands queued together may run as one (their contexts joined
        /// by ProcessBuildBatchContextToOneContext), at most aMaxBatch at a time.
        /// </summary>
        protected void ExecuteInDispatcher(string[] aConnectionProfiles, object[] aCommands, object[] aReceiveInfo, bool aIgnoreProfileCheck, bool aBatch, int aMaxBatch)
        {
            string[][] rows = (aConnectionProfiles ?? new string[0]).Select(p => new string[] { p }).ToArray();
            ExecuteInDispatcher(rows, aCommands, aReceiveInfo, aIgnoreProfileCheck, aBatch, aMaxBatch);
        }

        /// <summary>As above, with the several profiles each command needs (one row a command).</summary>
        protected void ExecuteInDispatcher(string[][] aConnectionProfiles, object[] aCommands, object[] aReceiveInfo, bool aIgnoreProfileCheck)
        {
            ExecuteInDispatcher(aConnectionProfiles, aCommands, aReceiveInfo, aIgnoreProfileCheck, false, 1);
        }

        protected void ExecuteInDispatcher(string[][] aConnectionProfiles, object[] aCommands, object[] aReceiveInfo, bool aIgnoreProfileCheck, bool aBatch, int aMaxBatch)
        {
            if (aCommands == null)
                return;
            for (int i = 0; i < aCommands.Length; i++)
            {
                object command = aCommands[i];
                object context = aReceiveInfo != null && i < aReceiveInfo.Length ? aReceiveInfo[i] : null;
                string[] profiles = ProfilesOf(aConnectionProfiles, i);

                if (!aIgnoreProfileCheck && !CheckProfiles(profiles))
                {
                    TLogMessage.SendLog(LogCategory.Queue, string.Format("{0} not queued: a connection profile could not be used.", command));
                    continue;
                }

                ProcessUsageStatisticsCollection(command, context);
                RunPreProcess(command, context);

                TDispatcher dispatcher = new TDispatcher(command, context, profiles, NewRequestId());
                FDispatcher.Enqueue(ProcessGetDispatcherQueue(command, context), dispatcher, aBatch, aMaxBatch);
            }
        }

        private static string[] ProfilesOf(string[][] aConnectionProfiles, int aIndex)
        {
            if (aConnectionProfiles == null || aConnectionProfiles.Length == 0)
                return new string[0];
            string[] row = aConnectionProfiles[Math.Min(aIndex, aConnectionProfiles.Length - 1)];
            return row ?? new string[0];
        }

        private bool CheckProfiles(string[] aProfiles)
        {
            TDispatcherProfileCheck check = FProfileCheck;
            if (check == null)
                return true;
            foreach (string profile in aProfiles)
            {
                if (!string.IsNullOrEmpty(profile) && !check(profile))
                    return false;
            }
            return true;
        }

        private void RunPreProcess(object aCommand, object aContext)
        {
            object preCommand, preMessage;
            ProcessGetPreProcInfo(aCommand, aContext, out preCommand, out preMessage);
            if (preCommand == null)
                return;
            string xml = ProcessGetXML(preCommand, preMessage, TGetXMLType.gxtOptimizer);
            if (string.IsNullOrEmpty(xml))
                return;
            ProcessHandlePrePrcess(preCommand, preMessage, CallEngine(preCommand, xml));
        }

        private static string NewRequestId()
        {
            return "R" + Interlocked.Increment(ref FRequestSequence).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Runs what a dispatcher worker took off its queue.</summary>
        private void RunBatch(List<TDispatcher> aBatch)
        {
            if (aBatch.Count > 1)
            {
                object joined = ProcessBuildBatchContextToOneContext(aBatch[0].Command, aBatch.Select(d => d.Context).ToList());
                if (joined != null)
                {
                    aBatch[0].Context = joined;
                    Run(aBatch[0], aBatch);
                    return;
                }
            }
            foreach (TDispatcher dispatcher in aBatch)
                Run(dispatcher, new List<TDispatcher> { dispatcher });
        }

        private void Run(TDispatcher aDispatcher, List<TDispatcher> aMembers)
        {
            string lastResult = null;
            if (aDispatcher.Action == TActionInDispatcher.None)
            {
                Action<string> onReply = reply =>
                {
                    if (IsResult(reply))
                        lastResult = reply;
                    Guarded(() => ProcessEngineRequest(aDispatcher.Command, aDispatcher.Context, reply));
                    Guarded(() => ProcessOnProgressHandle(aDispatcher.Command, aDispatcher.Context, reply, aDispatcher.Action));
                };
                try
                {
                    string xml = ProcessGetXML(aDispatcher.Command, aDispatcher.Context, TGetXMLType.gxtOptimizer);
                    if (!string.IsNullOrEmpty(xml))
                    {
                        xml = WithRequestId(xml, aDispatcher.RequestId);
                        TSQLTuningBaseCOMWrapper engine = EngineOf(aDispatcher.Command);
                        foreach (TDispatcher member in aMembers)
                        {
                            member.CommandXML = xml;
                            member.Engine = engine;
                            member.RunningRequestId = aDispatcher.RequestId;
                        }
                        engine.Execute(xml, onReply);
                    }
                }
                catch (Exception ex)
                {
                    // A command that cannot be built or run is answered like an engine error.
                    TLogMessage.SendException(LogCategory.Exception, ex);
                    onReply(ErrorXML(ex));
                }
            }

            TActionInDispatcher ending = aMembers.Select(m => m.Action).FirstOrDefault(a => a != TActionInDispatcher.None);
            if (ending == TActionInDispatcher.None)
                ending = TActionInDispatcher.OnCompleted;
            foreach (TDispatcher member in aMembers)
                member.Action = ending;

            if (ending == TActionInDispatcher.OnCompleted && lastResult != null)
                Guarded(() => ProcessOnProgressHandle(aDispatcher.Command, aDispatcher.Context, lastResult, ending));
            Guarded(() =>
            {
                object command = aDispatcher.Command;
                object context = aDispatcher.Context;
                ProcessOnCompleteHandle(ref command, ref context, lastResult ?? string.Empty, ending);
            });
            foreach (TDispatcher member in aMembers)
                Remember(member, ending);
        }

        /// <summary>Runs one step of a worker; a failure is logged and the worker goes on.</summary>
        private static void Guarded(Action aStep)
        {
            try
            {
                aStep();
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Exception, ex);
            }
        }

        /// <summary>A result message carries content (child elements), not just a state.</summary>
        private static bool IsResult(string aReply)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(aReply);
                return doc.DocumentElement != null && doc.DocumentElement.ChildNodes.OfType<XmlElement>().Any();
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>aCommandXML with the request's id as its RequestId (the engine names a request by it).</summary>
        private static string WithRequestId(string aCommandXML, string aRequestId)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(aCommandXML);
                XmlElement root = doc.DocumentElement;
                if (root == null || root.Name != "Command" || root["RequestId"] != null)
                    return aCommandXML;
                XmlElement id = doc.CreateElement("RequestId");
                id.InnerText = aRequestId;
                root.PrependChild(id);
                return root.OuterXml;
            }
            catch (XmlException)
            {
                return aCommandXML;
            }
        }

        private void Remember(ADispatcher aDispatcher, TActionInDispatcher aEnding)
        {
            lock (FFinishedLock)
            {
                List<ADispatcher> list = aEnding == TActionInDispatcher.SendAbort ? FAbortedDispatchers
                    : aEnding == TActionInDispatcher.SendPause ? FPausedDispatchers : FReturnedDispatchers;
                list.Add(aDispatcher);
                if (list.Count > C_KeptFinishedDispatchers)
                    list.RemoveAt(0);
            }
        }

        #endregion

        #region abort and pause

        /// <summary>Stops the commands ProcessAbortRequest marks; the UI hears of the end through ProcessOnCompleteHandle.</summary>
        protected void AbortAndReturn(object aCommand, object aMessage)
        {
            StopAndReturn(aCommand, aMessage, TActionInDispatcher.SendAbort);
        }

        /// <summary>
        /// As AbortAndReturn, for a request naming several runs at once (every scenario or bind set
        /// of a session); each marked command is stopped on its own.
        /// </summary>
        protected void AbortAndReturnMultiple(object aCommand, object aMessage)
        {
            StopAndReturn(aCommand, aMessage, TActionInDispatcher.SendAbort);
        }

        /// <summary>Pauses the commands ProcessPauseRequest marks.</summary>
        protected void PauseAndReturn(object aCommand, object aMessage)
        {
            StopAndReturn(aCommand, aMessage, TActionInDispatcher.SendPause);
        }

        private void StopAndReturn(object aCommand, object aMessage, TActionInDispatcher aAction)
        {
            Interlocked.Increment(ref FAbortsInProgress);
            try
            {
                List<ADispatcher> all = FDispatcher.GetAllDispatchers();
                Dictionary<ADispatcher, TActionInDispatcher> before = all.ToDictionary(d => d, d => d.Action);
                if (aAction == TActionInDispatcher.SendPause)
                    ProcessPauseRequest(aCommand, aMessage, all);
                else
                    ProcessAbortRequest(aCommand, aMessage, all);
                List<ADispatcher> stopped = all.Where(d => d.Action == aAction && before[d] != aAction).ToList();

                List<ADispatcher> running = new List<ADispatcher>();
                foreach (ADispatcher dispatcher in stopped)
                {
                    if (FDispatcher.RemoveWaiting(dispatcher))
                    {
                        // It never reached its engine: its state is set there instead.
                        TGetXMLType purpose = aAction == TActionInDispatcher.SendPause ? TGetXMLType.gxtDispatcherPause : TGetXMLType.gxtProxyController;
                        string xml = ProcessGetXML(dispatcher.Command, dispatcher.Context, purpose);
                        if (!string.IsNullOrEmpty(xml))
                        {
                            foreach (string reply in CallEngine(dispatcher.Command, xml))
                                ProcessEngineRequest(dispatcher.Command, dispatcher.Context, reply);
                        }
                        Remember(dispatcher, aAction);
                        ((TDispatcher)dispatcher).MarkFinished();
                    }
                    else
                    {
                        running.Add(dispatcher);
                    }
                }

                // The engine is told to stop each running request once; it confirms each stop (or,
                // when none runs, the request itself) with a message that goes to ProcessEngineRequest.
                HashSet<string> sent = new HashSet<string>();
                foreach (TDispatcher dispatcher in running.OfType<TDispatcher>())
                {
                    string requestId = dispatcher.RunningRequestId ?? dispatcher.RequestId;
                    if (!sent.Add(requestId))
                        continue;
                    TSQLTuningBaseCOMWrapper engine = dispatcher.Engine ?? EngineOf(dispatcher.Command);
                    SendStop(engine, aCommand, aMessage, requestId);
                }
                if (sent.Count == 0)
                    SendStop(EngineOf(aCommand), aCommand, aMessage, NewRequestId());

                // The stopped commands' states are set now, while the request's own settings (such
                // as the dispatcher's pause flag) still hold; the request ends once they stopped.
                if (stopped.Count > 0)
                    ProcessAbortHandle(stopped);
                ThreadPool.QueueUserWorkItem(_ => FinishStop(aCommand, aMessage, aAction, running));
            }
            catch
            {
                Interlocked.Decrement(ref FAbortsInProgress);
                throw;
            }
        }

        private void SendStop(TSQLTuningBaseCOMWrapper aEngine, object aCommand, object aMessage, string aRequestId)
        {
            string xml = FDispatcher.BuildAbortXML(aRequestId);
            List<string> replies = new List<string>();
            try
            {
                aEngine.Execute(xml, replies.Add);
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Exception, ex);
                replies.Add(ErrorXML(ex));
            }
            foreach (string reply in replies)
                ProcessEngineRequest(aCommand, aMessage, reply);
        }

        private void FinishStop(object aCommand, object aMessage, TActionInDispatcher aAction, List<ADispatcher> aRunning)
        {
            try
            {
                foreach (ADispatcher dispatcher in aRunning)
                    dispatcher.WaitFinished(C_AbortWaitMilliseconds);
                object command = aCommand;
                object message = aMessage;
                ProcessOnCompleteHandle(ref command, ref message, string.Empty, aAction);
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Exception, ex);
            }
            finally
            {
                Interlocked.Decrement(ref FAbortsInProgress);
            }
        }

        #endregion

        #region search

        /// <summary>
        /// The id the engine knows the running aCommand by, for the run aMatch pairs with aContext;
        /// null when no such command runs.
        /// </summary>
        protected string GetStatusIDFor(object aCommand, object aContext, TMatchCommandAndContext aMatch)
        {
            foreach (ADispatcher dispatcher in FDispatcher.GetAllDispatchers())
            {
                TDispatcher running = dispatcher as TDispatcher;
                if (running == null || running.RunningRequestId == null)
                    continue;
                if (aMatch(running.Command, aCommand, running.Context, aContext))
                    return running.RunningRequestId;
            }
            return null;
        }

        /// <summary>True when every connection profile given (empty ones aside) passes the profile check.</summary>
        protected bool TestAllConnectionDone(string[] aConnectionProfiles)
        {
            return CheckProfiles(aConnectionProfiles ?? new string[0]);
        }

        /// <summary>
        /// The finished command the request aXML names (by its RequestId, or by the same command
        /// XML); when none matches, a dispatcher with neither command nor context.
        /// </summary>
        protected ADispatcher SearchReturnedDispatcherByXML(string aXML)
        {
            return Search(FReturnedDispatchers, aXML);
        }

        /// <summary>As SearchReturnedDispatcherByXML, among the aborted commands.</summary>
        protected ADispatcher SearchAbortDispatcherQueueByXML(string aXML)
        {
            return Search(FAbortedDispatchers, aXML);
        }

        /// <summary>As SearchReturnedDispatcherByXML, among the paused commands.</summary>
        protected ADispatcher SearchPauseDispatcherQueueByXML(string aXML)
        {
            return Search(FPausedDispatchers, aXML);
        }

        private ADispatcher Search(List<ADispatcher> aList, string aXML)
        {
            string requestId = RequestIdOf(aXML);
            lock (FFinishedLock)
            {
                for (int i = aList.Count - 1; i >= 0; i--)
                {
                    ADispatcher dispatcher = aList[i];
                    if ((requestId != null && requestId == dispatcher.RequestId) || (aXML != null && aXML == dispatcher.CommandXML))
                        return dispatcher;
                }
            }
            return new TDispatcher(null, null, null, null);
        }

        private static string RequestIdOf(string aXML)
        {
            if (string.IsNullOrEmpty(aXML))
                return null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(aXML);
                XmlNode node = doc.SelectSingleNode("//RequestId");
                return node == null ? null : node.InnerText;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        #endregion
    }
}
