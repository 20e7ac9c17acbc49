/*
 * Routes engine replies back to the UI for two command families, lab actions (TLabUIActions) and
 * queue actions (TQueueUIActions), handing each reply to a per-command handler. The same
 * controller creates its two engine wrappers. It also decides which dispatcher queue and which
 * engine index each command uses, and whether two lab requests count as the same execution for
 * abort matching. ProcessEngineRequest parses a ReturnToUI lab reply into a TuningSession before
 * dispatching it. For a queue Job_Add reply it may issue a follow-up Job_ScanBuffer request. A
 * region of private helpers sends fixed feature-usage events to UserStatisticsCollector.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.SQLWorkload;

using Quest.Tuning.Common;
using Quest.Tuning.Preferences.ConnectPrefs;
using Quest.Tuning.Oracle.Queue.Sources.Common.ResultStatisticsModel;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.ComFramework;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload.Common;

namespace Quest.Tuning.Oracle.Queue {
   /// <summary>
   /// Controller for the Queue engine.
   /// </summary>
   public partial class TQueueController : TWinBaseController {

      /// <summary>
      /// Process a request from UI.
      /// </summary>
      public override string ProcessEngineRequest(object aCommand,
         object aMessageSend, string aMessageReturn) {
         // aMessageSend is the object originally sent to the engine and aMessageReturn is the
         // engine's XML reply. L_result is not assigned anywhere else, so the method returns an
         // empty string on every path. All visible effects come from the handlers called below.
         string L_result = "";
         // The cast throws InvalidCastException when aCommand is not a TCommandWithCallerID. Both
         // branches below depend on it, and the queue branch casts again instead of reusing this
         // variable.
         TCommandWithCallerID command = (TCommandWithCallerID)aCommand;
         

         if (command.ActionCommand is TLabUIActions) {
            TLabUIActions L_command = (TLabUIActions)command.ActionCommand;
            object UserControlID = command.UserControlID;
            // The message type is read from the reply XML before the split. Only ReturnToUI
            // replies are parsed into a session and checked for errors further down.
            TMessageType messageType = TXMLOperator.getMessageType(aMessageReturn);

            // LabGetListOfLab gets the raw send and return messages. It skips the session parsing
            // and the clear-data step that every other lab command goes through.
            if (L_command == TLabUIActions.LabGetListOfLab) {
               LabGetListOfLabDispatchReturn(L_command, UserControlID, aMessageSend, aMessageReturn);
            }
            else {
               // nSession and mayHaveError stay null unless the reply type is ReturnToUI, so every
               // handler must accept a null reply session. sSession is null when the sent object
               // is not a TuningSession.
               TuningSession nSession = null;
               TuningSession sSession = aMessageSend as TuningSession;
               Exception mayHaveError = null;

               if (messageType == TMessageType.ReturnToUI) {
                  // The error result is computed once here and passed to every handler, which then
                  // decides how to report it.
                  mayHaveError = isErrorMessage(aMessageReturn);
                  nSession = new TuningSession(aMessageReturn);
               }

               // The clear-scenario message goes to the UI before the per-command handler below
               // runs. It is sent only for a parsed reply that has at least one scenario flagged
               // for clearing.
               if (nSession != null && nSession.HasAnyScenarioWithClearData()) {   // For those scenarios with clearData are true
                  PassToUI(L_command, aMessageSend, TLabControllerActions.LabClearScenarioWithXML, UserControlID, nSession);
               }

               // Several commands share one handler here: plan and virtual plan, the two
               // bind-variable list commands, the two restart variants, and the multi-bind and CTR
               // test runs. Each handler receives L_command, so it can still tell the shared
               // commands apart.
               switch (L_command) {
                  case TLabUIActions.LabGetScenarioPlan:
                  case TLabUIActions.LabGetScenarioVirtualPlan:
                     LabGetScenarioPlanDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabRequestTablespace:
                     LabRequestTablespaceDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabRefreshAllPlan:
                     LabRefreshAllPlanDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabFillMissingPlan:
                     LabFillMissingPlanDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabCTRFillPlan:
                     LabCTRFillPlanDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabOptimize:
                     LabOptimizeDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabGenBaseline:
                     LabGenBaselineDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabGetBindVarList:
                     LabGetBindVarListDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabGetBindVarListWithExeSQL:
                     // LabGetBindVarListWithExeSQL goes to the same handler as LabGetBindVarList,
                     // which sees the actual command through L_command.
                     LabGetBindVarListDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabCaptureBindVars:
                     LabCaptureBindVarsDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabCaptureBindVarsAll:
                     LabCaptureBindVarsAllDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabExecuteSpecialSQL:
                     LabExecuteSpecialSQLDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabExecuteSQL:
                     LabExecuteSQLDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabBatchRunAuto:
                     LabBatchRunAutoDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabDeleteScenario:
                     LabDeleteScenarioDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabAutoOptimize:
                     LabAutoOptimizeDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabAutoAnalyze:
                     LabAutoAnalyzeDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabAutoBaseline:
                     LabAutoBaselineDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabBatchExecuteSQL:
                     LabBatchExecuteSQLDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabIndexAdvice:
                     LabIndexAdviceDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabLoadLab:
                     LabLoadLabDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabResumeSession:
                     LabResumeSessionDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabPauseSession:
                     LabPauseSessionDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabGetBestPractices:
                     // The best-practices handler is the only one that also receives the raw reply
                     // XML along with the parsed session.
                     LabBestPracticesDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError, aMessageReturn);
                     break;

                  case TLabUIActions.LabGenerateBestPractices:
                     LabGenarlBestPracticesDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break; //end of LabGenerateBestPractices

                  case TLabUIActions.LabFormat:
                     LabFormatDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabGetListOfScenarios:
                     LabGetListOfScenariosDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabRestartLabClearOriginal:
                  case TLabUIActions.LabRestartLabKeepOriginal:
                     // Both restart commands share a handler, and the command value tells it
                     // whether the original is cleared or kept.
                     LabRestartLabDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabOptimizeAndIndexOptimizeStage:
                     LabOptimizeAndIndexOptimizeStageDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabOptimizeAndIndexIndexStage:
                     LabOptimizeAndIndexIndexStageDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;

                  case TLabUIActions.LabImportLabFromOptQ:
                     LabImportLabFromOptQDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;
                  case TLabUIActions.LabMultiBindSetExecuteScenarios:
                  case TLabUIActions.LabMultiBindSetExecuteSpecialScenarios:
                  case TLabUIActions.LabCTRTestRun:
                     // The two multi-bind execute commands reuse the CTR test-run handler.
                     LabCTRTestRunDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;
                  case TLabUIActions.LabCTRResultLoadResult:
                     LabCTRLoadResultDispatchReturn(L_command, UserControlID, messageType, sSession, nSession, mayHaveError);
                     break;
                  // Lab commands not listed above are ignored, and the method still returns the
                  // empty result.
                  default:
                     break; // never should be here
               }
            }
         }
         else if (LabCommon.IsActually<TQueueUIActions>(aCommand)) {
            // This repeats the cast from the top of the method. LabCommon.IsActually has already
            // confirmed that the action is a TQueueUIActions.
            TQueueUIActions command2 = (TQueueUIActions)((TCommandWithCallerID)aCommand).ActionCommand;

            // Delayed abort or pause status is handled for every queue command, before its own
            // reply handling.
            BatchOptHandleDelayedAbortPauseStatusXML((TCommandWithCallerID)aCommand, aMessageSend, aMessageReturn);

            // Queue commands with no case below, such as OptSQL_GetBestOptSQL, get no reply
            // handling here.
            switch (command2) {
               case TQueueUIActions.Queue_GetQueueGroups:
                  // Group-level commands send a QueueGroups, while the job-level cases below send
                  // a single QueueGroup. A sent object of the other type makes the cast throw.
                  ReturnGroupList(aCommand, (QueueGroups)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.Queue_GetQueueGroupDetailList:
                  ReturnGroupDetailList(aCommand,
                     (QueueGroups)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.Queue_DeleteGroup:
                  ReturnDeleteGroup(aCommand,
                     (QueueGroups)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.JobList_Request:
                  ReturnJobList(aCommand,
                     (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.Queue_GetJobListHeader:
                  ReturnJobListHeader(aCommand,
                     (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.Job_Add:
                  // The ScanJob preference value is passed to the Job_Add handler and also gates
                  // the automatic scan below.
                  QueueGroup groupSend = (QueueGroup)aMessageSend;
                  ReturnJobListAdd(aCommand,
                     groupSend, aMessageReturn, TParaQueue.Instance.ScanJob.Value);

                  // The reply is parsed into its own group so it can be compared with the sent
                  // group. The first reply job's JobID identifies the job the engine just added.
                  QueueGroup groupReceived = new QueueGroup(aMessageReturn);   // Scanning may happen and Job is removed.

                  // If user add jobs manually when the session is active and AutoScan Is ON, then the ASG will continue determind to 
                  // process, however then the quit message will be replied till user login as a valid user. 10/08/09 add - related AI_0279258, add action when user manually add jobs during Queue execution
                  if (groupSend.GroupJobs.AllJobInfos.Count > 0 && groupReceived.GroupID != null && groupReceived.GroupID != ""
                     && groupReceived.GroupJobs.AllJobInfos.Count > 0 && groupReceived.GroupJobs.AllJobInfos[0].JobID != null && groupReceived.GroupJobs.AllJobInfos[0].JobID != "" && TParaQueue.Instance.ScanJob.Value) {

                     // Always check valid license if users add jobs manually, this is related to AI_0247231, add to ASG to determine to proceed or not
                     if (!IsAddJobByUser_AutoScanCancel && !TConnectionManager.ValidLicense()) {   // Cancel job if session is not valid
                        // The prompt runs only when four things hold: the sent group has jobs, the
                        // reply has a non-empty group ID and a first job with a non-empty JobID,
                        // ScanJob is on, and the user has not already cancelled. Even then, the
                        // license check must fail.
                        TConnectionManager.PromptLicense();
                        // After the prompt the license is checked again. If it is still invalid
                        // the flag stays true, so later manual adds skip the prompt, and the
                        // ValidLicense check below stops the scan.
                        IsAddJobByUser_AutoScanCancel = !TConnectionManager.ValidLicense(); // If users cancel all licences dialog, ASG won't be processed
                     }

                     // AddJobId on the first sent job holds the JobIDs already scheduled for
                     // scanning, and IndexOf < 0 keeps one JobID from being scheduled twice. For
                     // example, if AddJobId already holds the reply's JobID, no new scan request
                     // is issued.
                     if (TConnectionManager.ValidLicense() && groupSend.GroupJobs.AllJobInfos[0].AddJobId.IndexOf(groupReceived.GroupJobs.AllJobInfos[0].JobID) < 0) {
                        groupSend.GroupJobs.AllJobInfos[0].AddJobId.Add(groupReceived.GroupJobs.AllJobInfos[0].JobID);
                        // Must update data when return ! 
                        QueueGroup messageReturnGroup = new QueueGroup(aMessageReturn); // need to update the real data from the queue

                        // The follow-up request reuses the caller's UserControlID. It is built
                        // from a fresh parse of the reply, so the scan works on the engine's
                        // current group. ProcessGetDispatcherQueue maps Job_ScanBuffer to
                        // dispatcher queue 1.
                        ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.Job_ScanBuffer, ((TCommandWithCallerID)aCommand).UserControlID), messageReturnGroup);
                     }

                  }

                  break;

               case TQueueUIActions.Job_Delete:
                  ReturnJobListDelete(aCommand, (QueueGroup)aMessageSend,
                     aMessageReturn);
                  break;

               case TQueueUIActions.Job_DeleteAll:
                  ReturnJobListDeleteAll(aCommand, (QueueGroup)aMessageSend,
                     aMessageReturn);
                  break;

               case TQueueUIActions.ScanSQLList_Request:
                  ReturnScanSQLListAdded(aCommand,
                     (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.UpdateSQLLevelSchema:
                  ReturnScanSQLSchemaUpdate(aCommand,
                     (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.Job_ScanBuffer:
               case TQueueUIActions.ScanningResume:
                  // Fresh scans and scan resumes share one handler, which is given the actual
                  // command value.
                  ReturnScanJob(aCommand, command2,
                     (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.ScanSQL_Optimize:
               case TQueueUIActions.ScanSQL_OptimizeFromScanCompleted:
               case TQueueUIActions.OptimizeResume:
               case TQueueUIActions.ScanToOptResume:
                  ReturnOptSQLListUpdated(aCommand, command2,
                     (QueueGroup)aMessageSend, aMessageReturn);
                  // After the handler runs, the reply's scan status is copied into the sent group.
                  // The copy happens only when the reply has at least one job and that job has at
                  // least one ScanSQL entry.
                  groupReceived = new QueueGroup(aMessageReturn);
                  if (groupReceived.GroupJobs.AllJobInfos.Count > 0 && groupReceived.GroupJobs.AllJobInfos[0].ScanSQL.Count > 0) {
                     QueueGroup messageSendGroup = (QueueGroup)aMessageSend;
                     if (groupReceived.GroupJobs.AllJobInfos[0].ScanSQL.Count > 0 || groupReceived.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus != Quest.Tuning.Common.Business.NSQLTuningEngCOMLib.TEScanSQLStatus.ENUM_TU_SCANSQLSTATUS_NONE) {
                        // Writing the status into the sent object keeps it in step with the
                        // engine's latest scan status for the first job's GetFirst entry.
                        messageSendGroup.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus = groupReceived.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus;
                     }
                  }
                  break;

               case TQueueUIActions.OptSQL_Execute:
               case TQueueUIActions.OptSqL_ExecuteFromOptCompleted:
               case TQueueUIActions.ExecuteResume:
               case TQueueUIActions.OptToExecResume:
                  ReturnExeSQLListUpdated(aCommand, command2,
                     (QueueGroup)aMessageSend, aMessageReturn);
                  // The execute stage applies the same status copy from the reply to the sent
                  // group as the optimize stage above.
                  groupReceived = new QueueGroup(aMessageReturn);
                  if (groupReceived.GroupJobs.AllJobInfos.Count > 0 && groupReceived.GroupJobs.AllJobInfos[0].ScanSQL.Count > 0) {
                     groupReceived = new QueueGroup(aMessageReturn);
                     QueueGroup messageSendGroup = (QueueGroup)aMessageSend;
                     if (groupReceived.GroupJobs.AllJobInfos[0].ScanSQL.Count > 0 || groupReceived.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus != Quest.Tuning.Common.Business.NSQLTuningEngCOMLib.TEScanSQLStatus.ENUM_TU_SCANSQLSTATUS_NONE) {
                        messageSendGroup.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus = groupReceived.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus;
                     }
                  }
                  break;

               case TQueueUIActions.Job_DoReturnScriptRequest:
                  ReturnScriptRequestUpdate(aCommand,
                     (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.OptSQL_SetBestOptSQL:
                  ReturnSetBestAlt(aCommand, (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.Job_UpdateStatus:
               case TQueueUIActions.ScanSQL_UpdateStatus:
                  // Job-level and SQL-level status updates share one handler.
                  ReturnStatusSQLListUpdated(aCommand, (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.Job_SendToUIAorAIM:
                  ReturnSendToUIAorAIM(aCommand, (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               // Job reports and summary reports use separate handlers, but both take the sent
               // QueueGroup and the raw reply.
               case TQueueUIActions.GenerateQueueJobReport_Request:
                  ReturnQueueJobReportInfo(aCommand, (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.GenerateQueueSummaryReport_Request:
                  ReturnQueueSummaryReportInfo(aCommand, (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.CaptureBindVars:
                  ReturnCaptureBindVars(aCommand, (QueueGroup)aMessageSend, aMessageReturn);
                  break;

               case TQueueUIActions.SendJobToBMF:  // Do nothing because of added to job engine.
                  break;

            } // switch
         }
         return L_result;
      }


      public override TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM() {
         // The array order matters: the queue engine is at index 0 and the lab engine
         // (TOptimizerEng) at index 1. This matches the 0 and 1 that ProcessGetEngineQueue returns
         // for queue and lab commands.
         TSQLTuningBaseCOMWrapper queueEngine = new TQueueEng();
         TSQLTuningBaseCOMWrapper labEngine = new Quest.Tuning.Oracle.SQLab.TOptimizerEng();
         return new TSQLTuningBaseCOMWrapper[] { queueEngine, labEngine };
      }

      /// <summary>
      /// Chooses a dispatcher queue number for a command. Lab commands get a queue chosen by
      /// MapLabToDispatcherQueues from the session ID and the command, or the common queue when no
      /// session can be found in the context.
      /// </summary>
      public override int ProcessGetDispatcherQueue(object aCommand, object aContext) {
         if (LabCommon.IsActually<TLabUIActions>(aCommand)) {
            TLabUIActions cmd = LabCommon.GetTheCommandPartOf<TLabUIActions>(aCommand);
            // The context may be a TuningSessions or a single TuningSession. When it holds several
            // sessions, only the first one decides the queue.
            TuningSession oneLab = ExtractTuningSession(aContext);
            if (oneLab != null) {
               return MapLabToDispatcherQueues.ChooseDispatcherQueuesOfLab(oneLab.SessionID, cmd);
            }
            else {
               return TMapLabToDispatcherQueues.CommonQueue;
            }
         }
         else if (LabCommon.IsActually<TQueueUIActions>(aCommand)) {
            TQueueUIActions cmd = (TQueueUIActions)((TCommandWithCallerID)aCommand).ActionCommand;

            // Each queue stage has a fixed queue: 1 for scanning, 2 for optimizing, 3 for
            // executing, 4 for Job_Add, 5 for CaptureBindVars and 0 for everything else. For
            // example, ScanToOptResume returns 2, the same queue as ScanSQL_Optimize.
            switch (cmd) {
               case TQueueUIActions.Job_ScanBuffer:
               case TQueueUIActions.ScanningResume:
                  return 1;

               case TQueueUIActions.ScanSQL_Optimize:
               case TQueueUIActions.ScanSQL_OptimizeFromScanCompleted:
               case TQueueUIActions.OptimizeResume:
               case TQueueUIActions.ScanToOptResume:
                  return 2;

               case TQueueUIActions.OptSQL_Execute:
               case TQueueUIActions.OptSqL_ExecuteFromOptCompleted:
               // OptSQL_GetBestOptSQL shares the execute queue even though ProcessEngineRequest
               // has no reply case for it.
               case TQueueUIActions.OptSQL_GetBestOptSQL:
               case TQueueUIActions.ExecuteResume:
               case TQueueUIActions.OptToExecResume:
                  return 3;
               case TQueueUIActions.Job_Add:
                  return 4;
               case TQueueUIActions.CaptureBindVars:
                  return 5;
               default:
                  return 0;
            }
         }
         else {
            // A command of neither family is logged as an error and falls back to queue 0, the
            // same queue as unlisted queue commands.
            TLogMessage.SendLog(LogCategory.Error, "Unexpected command type received in ProcessGetDispatcherQueue.");
            return 0;
         }
      }

      /// <summary>
      /// Returns 0 for the queue engine or 1 for the lab engine. The command family is checked
      /// first, and FControllerMessageLocation decides for commands of neither family. aEngineList
      /// is not read.
      /// </summary>
      public override int ProcessGetEngineQueue(object aCommand, 
         TSQLTuningBaseCOMWrapper[] aEngineList) {
            if (LabCommon.IsActually<TQueueUIActions>(aCommand)) {
               return 0;
            }
            else if (LabCommon.IsActually<TLabUIActions>(aCommand)) {
               return 1;
            }
            else if (FControllerMessageLocation == TMessageLocation.MessageLocationQueue) {
               return 0;
            }
            else if (FControllerMessageLocation == TMessageLocation.MessageLocationLab) {
               return 1;
            }
            else {
               return 0;
            } 
      }


      /// <summary>
      /// Its value is determined by the object in progress.
      /// </summary>
      public Boolean IsAnyJobInProcessing {
         // This simply exposes the base controller's processing flag.
         get { return base.IsAnyJobInProcessing_BaseController; }
      }

      /// <summary>
      /// Its value is determeined by any abort in process.
      /// </summary>
      public Boolean IsAnyAbortProcessing {
         get { return base.IsAnyAbortInProcessing_BaseController; }
      }

      /// <summary>
      /// Returns true only when both commands are lab commands with the same action and both
      /// contexts resolve to sessions with the same SessionID. For example, two LabOptimize
      /// requests on one session match, but LabOptimize and LabFormat on that session do not. Queue
      /// commands never match.
      /// </summary>
      public Boolean MatchCommandRequestForAbortOneExecution(Object command1, Object command2, 
         Object context1, Object context2) {

         if (LabCommon.IsActually<TLabUIActions>(command1) &&
           LabCommon.IsActually<TLabUIActions>(command2)) {

            if (LabCommon.GetTheCommandPartOf<TLabUIActions>(command1) == LabCommon.GetTheCommandPartOf<TLabUIActions>(command2)) {
               TuningSession session1 = ExtractTuningSession(context1);
               TuningSession session2 = ExtractTuningSession(context2);
               // A context that yields no session makes the match fail, even when the two actions
               // are equal.
               if (session1 != null && session2 != null && session1.SessionID == session2.SessionID) {
                  return true;
               }
            }
         }
            
         return false;
      }

      /// <summary>
      /// For a TuningSessions with at least one entry this returns its first session. Otherwise it
      /// returns the object itself if it is a TuningSession, and null for anything else, including
      /// null.
      /// </summary>
      private TuningSession ExtractTuningSession(Object aObject) {
         TuningSessions sessions = aObject as TuningSessions;
         if (sessions != null && sessions.Sessions.Count > 0) {
            // Any sessions after the first are ignored by every caller of this helper.
            return sessions.Sessions[0];
         }
         else {
            TuningSession session = aObject as TuningSession;
            if (session != null) {
               return session;
            }
         }

         return null;
      }


      #region usage statistics callbacks
      /// <summary>
      /// Each helper in this region sends one feature event. The category is "OptimizeSQL" or
      /// "BatchOptimizeSQL" and the description is a fixed string. The helpers keep no state and
      /// return nothing.
      /// </summary>
      private void UsageStatistics_SQLRewrite_RegisterSQLTranslation() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite RegisterSQLTranslation");
      }
      private void UsageStatistics_SQLRewrite_CreateUserDefined() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite CreateUserDefined");
      }
      private void UsageStatistics_SQLRewrite_AlterSessionParameters() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite AlterSessionParameters");
      }
      private void UsageStatistics_Workflow_PlanControl_to_ManageBaselines() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Workflow PlanControl to ManageBaselines");
      }
      private void UsageStatistics_Workflow_SQLRewrite_to_AnalyzeImpact() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Workflow SQLRewrite to AnalyzeImpact");
      }
      private void UsageStatistics_PlanControl_Main_AutoOptimize() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Main PlanControl AutoOptimize");
      }
      private void UsageStatistics_SQLRewrite_Main_GenerateRewritesAndIndexes() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Main SQLRewrite GenerateRewritesAndIndexes");
      }
      private void UsageStatistics_MajorUse_SQLRewrite() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "MajorUse SQLRewrite");
      }
      private void UsageStatistics_SQLRewrite_Main_AutoOptimize() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Main SQLRewrite AutoOptimize");
      }
      private void UsageStatistics_PlanControl_BatchRun() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl BatchRun");
      }
      /// <summary>
      /// Unlike the other helpers, this one takes its event description from the caller and sends
      /// it under "OptimizeSQL".
      /// </summary>
      private void UsageStatistics_SQLRewrite_BatchRun(String s) {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", s);
      }
      private void UsageStatistics_PlanControl_Main_GeneratePlansAndBatchRun() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Main PlanControl GeneratePlansAndBatchRun");
      }
      private void UsageStatistics_SQLRewrite_DeployOutline() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite DeployOutline");
      }
      private void UsageStatistics_PlanControl_DeployPlan() {
           UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl DeployPlan");
      }
      private void UsageStatistics_PlanControl_DeployPlanScript() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl DeployPlanScript");
      }
      private void UsageStatistics_PlanControl_ExecuteSQL() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl ExecuteSQL");
      }
      private void UsageStatistics_PlanControl_ExecuteSpecialSQL() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl ExecuteSpecialSQL");
      }
      private void UsageStatistics_PlanControl_MultiBindTestRun_TestRunCurrentSpecialSQL() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl MultiBindTestRun TestRunCurrentSpecialSQL");
      }
      private void UsageStatistics_PlanControl_MultiBindTestRun_TestRunCurrentSQL() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl MultiBindTestRun TestRunCurrentSQL");
      }
      private void UsageStatistics_SQLRewrite_ExecuteSQL() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite ExecuteSQL");
      }
      private void UsageStatistics_SQLRewrite_ExecuteSpecialSQL() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite ExecuteSpecialSQL");
      }
      private void UsageStatistics_SQLRewrite_MultiBindTestRun_TestRunCurrentSpecialSQL() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite MultiBindTestRun TestRunCurrentSpecialSQL");
      }
      private void UsageStatistics_SQLRewrite_MultiBindTestRun_TestRunCurrentSQL() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite MultiBindTestRun TestRunCurrentSQL");
      }
      private void UsageStatistics_SQLRewrite_GetPlan() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite GetPlan");
      }
      private void UsageStatistics_PlanControl_GetPlan() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl GetPlan");
      }
      private void UsageStatistics_PlanControl_Main_GeneratePlans() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Main PlanControl GeneratePlans");
      }
      private void UsageStatistics_SQLRewrite_GenerateBestPractices() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite GenerateBestPractices");
      }
      private void UsageStatistics_SQLRewrite_Main_GenerateIndexes() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Main SQLRewrite GenerateIndexes");
      }
      private void UsageStatistics_SQLRewrite_GetPlan_RefreshAll() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite GetPlan RefreshAll");
      }
      private void UsageStatistics_PlanControl_GetPlan_RefreshAll() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl GetPlan RefreshAll");
      }
      private void UsageStatistics_SQLRewrite_GetPlan_FillMissing() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite GetPlan FillMissing");
      }
      private void UsageStatistics_SQLRewrite_Main_GenerateRewritesAndBatchRun() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Main SQLRewrite GenerateRewritesAndBatchRun");
      }
      private void UsageStatistics_SQLRewrite_Main_GenerateRewrites() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Main SQLRewrite GenerateRewrites");
      }
      private void UsageStatistics_SQLRewrite_RunResult() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite RunResult");
      }
      private void UsageStatistics_PlanControl_RunResult() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl RunResult");
      }
      private void UsageStatistics_SQLRewrite_AddVirtualIndex() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite AddVirtualIndex");
      }
      /// <summary>
      /// From here the batch helpers send under the "BatchOptimizeSQL" category. Some later
      /// helpers, such as the import and intelligence-level ones, go back to "OptimizeSQL".
      /// </summary>
      private void UsageStatistics_BatchOptimize_ExecuteSQL() {
         UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize ExecuteSQL");
      }
      private void UsageStatistics_BatchOptimize_OptimizeJob() {
         UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize OptimizeJob");
      }
      private void UsageStatistics_BatchOptimize_OptimizeSQL() {
         UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize OptimizeSQL");
      }
      private void UsageStatistics_BatchOptimize_Report_Job() {
         UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize Report Job");
      }
      private void UsageStatistics_Workflow_BatchOptimize_to_OptimizeIndexes() {
         UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "Workflow BatchOptimize to OptimizeIndexes");
      }
      private void UsageStatistics_BatchOptimize_TestForScalability() {
         UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize TestForScalability");
      }
      private void UsageStatistics_BatchOptimize_Report_Summary() {
         UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize Report Summary");
      }
      private void UsageStatistics_BatchOptimize_AddJob_FromOtherApplications() {
         UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize AddJob FromOtherApplications");
      }
      private void UsageStatistics_BatchOptimize_SendReturnScript() {
         UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize SendReturnScript");
      }
      private void UsageStatistics_BatchOptimize_ViewOptimizationDetails() {
         UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize ViewOptimizationDetails");
      }
      /// <summary>
      /// This is sent under "OptimizeSQL" even though it sits among the batch helpers.
      /// </summary>
      private void UsageStatistics_SQLRewrite_ImportRebarLabSession() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite ImportRebarLabSession");
      }
      /// <summary>
      /// The best-alternative event is sent under the batch category.
      /// </summary>
      private void UsageStatistics_BatchOptimize_SetBestAltFromSQLRewrite() {
         UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize SetBestAltFromSQLRewrite");
      }
      /// <summary>
      /// This is the last helper, and it records the intelligence-level option change under
      /// "OptimizeSQL".
      /// </summary>
      private void UsageStatistics_PlanControl_SetIntelligenceLevelOption() {
         UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl SetIntelligenceLevelOption");
      }
      #endregion
   }
}
