// Stand-in for the native queue and lab engine (OptQEngLib.dll, loaded by TQueueEng and
// TOptimizerEng): one XML command in, its messages out, in order. A queued command (one with a
// RequestId) is answered with a waiting message, its results, then an end message, in the message
// types the program reads for that command (Ready/Data/EOD, WaitOperation/ResultForPumping/...,
// Valid/ReturnToUI/Complete, ...); a waiting command gets its results only. Abort (and LabPauseSession naming only a
// request) stops a running request and is answered <Abort>Complete</Abort> (<Pause>Complete</Pause>); a
// paused lab run ends paused, to run again on resume.
// Failures are answered with an Error element.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    /// <summary>The engine the program's wrappers load from OptQEngLib.dll.</summary>
    public partial class OptQEngine
    {
        private static readonly QueueStore FQueue = new QueueStore();
        private static readonly LabStore FLab = new LabStore(FQueue);
        /// <summary>The requests stopped, by id: true when a pause stopped it, false when an abort did.</summary>
        private static readonly ConcurrentDictionary<string, bool> FStopped = new ConcurrentDictionary<string, bool>();

        /// <summary>Whether a pause (not an abort) stopped the request aRequestId.</summary>
        internal static bool IsPaused(string aRequestId)
        {
            bool paused;
            return aRequestId != null && FStopped.TryGetValue(aRequestId, out paused) && paused;
        }

        public void Execute(string aCommandXML, Action<string> aOnReply)
        {
            EngineCommand command;
            try
            {
                command = EngineCommand.Parse(aCommandXML);
            }
            catch (Exception ex) when (ex is XmlException || ex is EngineException || ex is ArgumentException)
            {
                aOnReply(EngineXml.Error("Data", "BadCommand", "Execute", "The command could not be read: " + ex.Message));
                return;
            }

            bool lab = command.Name.StartsWith("Lab", StringComparison.Ordinal) || command.Name.StartsWith("PEp", StringComparison.Ordinal);
            if (command.Name == "Abort" || (command.Name == "LabPauseSession" && !command.All("Group").Any()))
            {
                if (!string.IsNullOrEmpty(command.RequestId))
                    FStopped[command.RequestId] = command.Name == "LabPauseSession";
                aOnReply(command.Name == "Abort" ? "<Abort>Complete</Abort>" : "<Pause>Complete</Pause>");
                return;
            }

            if (command.Name.EndsWith("AbortOneOfTheExecution", StringComparison.Ordinal) && !string.IsNullOrEmpty(command.RequestId))
                FStopped[command.RequestId] = false;

            string[] vocabulary = Vocabulary(command.Name);
            string waiting = vocabulary[0];
            string content = vocabulary[1];
            string done = vocabulary[2];
            string error = vocabulary[3];
            string doneAfterError = vocabulary[4];
            bool failed = false;
            string requestId = command.IsDispatched ? command.RequestId : null;
            Func<bool> isStopped = () => requestId != null && FStopped.ContainsKey(requestId);
            long turn = lab ? 0 : FQueue.Arrive(command);
            if (command.IsDispatched)
                aOnReply(EngineXml.State(waiting));
            FQueue.WaitTurn(turn);
            try
            {
                if (lab)
                    FLab.Execute(command, answer => aOnReply(EngineXml.Content(answer, content)), isStopped);
                else if (command.Type == "Oracle" || command.Type == string.Empty)
                    FQueue.Execute(command, answer => aOnReply(EngineXml.Content(answer, content)), isStopped);
                else
                    throw new EngineException("UnsupportedDatabase", "The engine works for Oracle, not " + command.Type + ".");
            }
            catch (EngineException ex)
            {
                failed = true;
                aOnReply(EngineXml.Error(error, ex.Kind, command.Name, ex.Message));
            }
            catch (Exception ex) when (ex is XmlException || ex is FormatException || ex is InvalidOperationException)
            {
                failed = true;
                aOnReply(EngineXml.Error(error, ex.GetType().Name, command.Name, ex.Message));
            }
            finally
            {
                FQueue.Served(turn);
                if (requestId != null)
                {
                    bool ignored;
                    FStopped.TryRemove(requestId, out ignored);
                }
            }
            if (command.IsDispatched)
                aOnReply(EngineXml.State(failed ? doneAfterError : done));
        }

        /// <summary>
        /// The message types a command is answered with, as the program reads that command's
        /// answers: waiting, result, end, error, end after an error.
        /// </summary>
        private static string[] Vocabulary(string aCommand)
        {
            switch (aCommand)
            {
                case "GetSections":
                    return new[] { "WaitingToBeProcessed", "Data", "ExecutionCompletedSuccessfully", "Data", "ExecutionCompletedSuccessfully" };
                case "GetSectionDetail":
                case "DeleteSection":
                case "GetTasks":
                case "GetTasksHeader":
                case "CreateTask":
                case "DeleteTask":
                case "DeleteAllTask":
                case "CaptureBindVars":
                case "OptimizeSQL":
                case "OptimizeFromScan":
                case "OptimizeResume":
                case "ScanToOptResume":
                    return new[] { "WaitOperation", "ResultForPumping", "ResultForPumpingComplete", "ResultForPumping", "ResultForPumpingComplete" };
                case "GetSQLList":
                case "EditBufferScan":
                case "ScanningResume":
                case "GenerateQueueJobReport":
                case "GenerateQueueSummaryReport":
                    return new[] { "mtResult", "mtFinished", "mtFinishedWithException", "mtException", "mtFinishedWithException" };
                case "LabGetListOfLab":
                    return new[] { "Valid", "Error", "Complete", "Error", "Complete" };
                case "LabCTRResultLoadResult":
                case "LabRestartLabKeepOriginal":
                case "LabRestartLabClearOriginal":
                case "LabGetBindVarList":
                case "LabGetBindVarListWithExeSQL":
                case "LabCaptureBindVars":
                case "LabCaptureBindVarsAll":
                case "LabOptimize":
                case "LabGenBaseline":
                case "LabGetListOfScenarios":
                case "LabGetScenarioPlan":
                case "LabGetScenarioVirtualPlan":
                case "LabRefreshAllPlan":
                    return new[] { "Enter", "ReturnToUI", "Leave", "ReturnToUI", "Leave" };
                case "LabFillMissingPlan":
                case "LabCTRFillPlan":
                case "LabGetBestPractices":
                case "LabGenerateBestPractices":
                    return new[] { "Wait", "ReturnToUI", "Done", "ReturnToUI", "Done" };
                case "LabOptimizeAndIndexOptimizeStage":
                case "LabOptimizeAndIndexIndexStage":
                case "LabFormat":
                case "LabImportLabFromOptQ":
                case "LabRequestTablespace":
                    return new[] { "Wait", "ReturnToUI", "Post", "ReturnToUI", "Post" };
                default:
                    return aCommand.StartsWith("Lab", StringComparison.Ordinal) || aCommand.StartsWith("PEp", StringComparison.Ordinal)
                        ? new[] { "Valid", "ReturnToUI", "Complete", "ReturnToUI", "Complete" }
                        : new[] { "Ready", "Data", "EOD", "Data", "EOD" };
            }
        }
    }
}
