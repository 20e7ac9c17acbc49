/*
 * Routes UI requests for the lab and queue features to handler methods, and turns lab results back
 * into messages for the UI. ProcessUIRequest_Dispatcher first checks whether the command is a
 * TLabUIActions value, then whether it is a TQueueUIActions value. It casts the message to the
 * type each handler expects and forwards the command unchanged. Lab work is queued through
 * ExecuteInDispatcher. Its results come back to the DispatchReturn methods, which decide by
 * message type (Wait, Invalid, Error, Post) which TLabControllerActions to send. Every outgoing
 * message goes through PassToUI, which wraps the action and the target control into a caller-id
 * command.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.AWR;
using Quest.Tuning.Oracle.Common.Database;
using System.Data.Common;
using DevExpress.XtraEditors;
using Quest.SingleWindow.BLL.Fascade;
using Quest.SingleWindow.Entity.Public;
using Quest.Tuning.Oracle.Common.Connection;
using Quest.SingleWindow.BLL.Fascade.Other;
using Quest.SingleWindow.Entity.Oracle;
using Quest.SingleWindow.Entity.Public.WorkFlow;
using Quest.Tuning.Common.WinFramework;
using Quest.SingleWindow.Entity.Oracle.Queue;
using Quest.Tuning.Common.Database;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.Lab.Best_Practices;
using Quest.Tuning.Common.Foundation.Utility;
using Quest.Tuning.Settings;
using Quest.Tuning.Oracle.ML.Dataset;
using Quest.Tuning.Oracle.ML;
using Quest.Tuning.Common.Database.SQLPlus;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class TQueueController : TWinBaseController
    {
        /// <summary>
        /// Entry point for UI requests. A lab command is handled by the first switch and returns
        /// straight away, so it never reaches the queue switch. A command matching neither enum
        /// passes through both checks. The method returns null on every path, so callers get no
        /// result from here; results reach the UI later through the DispatchReturn methods and
        /// PassToUI.
        /// </summary>
        public override object ProcessUIRequest_Dispatcher(object aCommand, object aMessage)
        {
            // The lab check runs first, so a command recognised as TLabUIActions never reaches the
            // queue branch below.
            if (LabCommon.IsActually<TLabUIActions>(aCommand))
            {
                // The switch runs on the TLabUIActions value that GetTheCommandPartOf extracts.
                // Each handler still receives the original aCommand, so any wrapper around it,
                // such as a caller id, travels on to the handler.
                switch (LabCommon.GetTheCommandPartOf<TLabUIActions>(aCommand))
                {
                    // Most lab handlers need a TuningSession, so the message is cast directly; a
                    // message of any other type throws InvalidCastException here, before the
                    // handler runs.
                    case TLabUIActions.LabGetScenarioPlan:
                        LabGetScenarioPlanDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabGetScenarioVirtualPlan:
                        LabGetScenarioVirtualPlanDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabRefreshAllPlan:
                        LabRefreshAllPlanDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabFillMissingPlan:
                        LabFillMissingPlanDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabCTRFillPlan:
                        LabCTRFillPlanDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabOptimize:
                        LabOptimizeDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabGenBaseline:
                        LabGenBaselineDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    // Both bind-variable list commands go to the same handler, which receives
                    // aCommand and can tell the two apart.
                    case TLabUIActions.LabGetBindVarListWithExeSQL:
                    case TLabUIActions.LabGetBindVarList:
                        LabGetBindVarListDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabCaptureBindVars:
                        LabCaptureBindVarsDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabCaptureBindVarsAll:
                        LabCaptureBindVarsAllDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    // Both the special and the plain SQL execution commands share
                    // LabExecuteSQLDispatch; the original command is what distinguishes them.
                    case TLabUIActions.LabExecuteSpecialSQL:
                    case TLabUIActions.LabExecuteSQL:
                        LabExecuteSQLDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    // Unlike its neighbours, this handler receives the message uncast, so it is
                    // not limited to a TuningSession.
                    case TLabUIActions.LabGetListOfLab:
                        LabGetListOfLabDispatch(aCommand, aMessage);
                        break;
                    case TLabUIActions.LabBatchRunAuto:
                        LabBatchRunAutoDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabDeleteScenario:
                        LabDeleteScenarioDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    // Abort is handled at once in this controller through LabUserRequestAbort,
                    // rather than through a separate dispatch method.
                    case TLabUIActions.LabAbortRequest:
                        LabUserRequestAbort(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabAutoOptimize:
                        LabAutoOptimizeDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabAutoAnalyze:
                        LabAutoAnalyzeDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabAutoBaseline:
                        LabAutoBaselineDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabBatchExecuteSQL:
                        LabBatchExecuteSQLDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabIndexAdvice:
                        LabIndexAdviceDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabRequestTablespace:
                        LabRequestTablespaceDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabLoadLab:
                        LabLoadLabDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabResumeSession:
                        LabResumeSessionDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    // Pause goes to LabPauseSessionDispatch, which reuses the abort path with a
                    // flag set (see that method).
                    case TLabUIActions.LabPauseSession:
                        LabPauseSessionDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabGetBestPractices:
                        LabBestPracticesDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabGenerateBestPractices:
                        LabGenerateBestPracticesDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabFormat:
                        LabFormatDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabGetListOfScenarios:
                        LabGetListOfScenariosDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    // Two steps in order: usage statistics are recorded for the command first,
                    // then the raw message is forwarded unchanged to the workflow UI as
                    // SendBMFIndex. No local dispatch method is involved.
                    case TLabUIActions.LabSaveIndexToAIM:
                        ProcessUsageStatisticsCollection(aCommand, aMessage);
                        base.ExecuteInControllerImmediately(TMessageLocation.WorkflowUI, WorkflowControllerCommandType.SendBMFIndex, aMessage);
                        break;
                    // The optimize stage of the combined optimize-and-index flow reuses the plain
                    // optimize handler; only the command value differs, and that value reaches the
                    // handler.
                    case TLabUIActions.LabOptimizeAndIndexOptimizeStage:
                        LabOptimizeDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    // The index stage of the same combined flow reuses the index-advice handler in
                    // the same way.
                    case TLabUIActions.LabOptimizeAndIndexIndexStage:
                        LabIndexAdviceDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    // The option-opening commands send only a command type to the optimizer UI;
                    // the incoming message is not passed on.
                    case TLabUIActions.LabOpenBaselineILOption:
                        base.ExecuteInControllerImmediately(TMessageLocation.OptimizerUI, WorkflowControllerCommandType.OpenBaselineILOption);
                        break;
                    case TLabUIActions.LabOpenOptimizeILOption:
                        base.ExecuteInControllerImmediately(TMessageLocation.OptimizerUI, WorkflowControllerCommandType.OpenOptimizeILOption);
                        break;
                    // Statistics are recorded under the matching SetLab...ILOption value, not
                    // under the CollectStatistics command itself. Nothing is forwarded to the UI.
                    case TLabUIActions.CollectStatistics_SetLabOpenBaselineILOption:
                        ProcessUsageStatisticsCollection((object)TLabUIActions.SetLabOpenBaselineILOption);
                        break;
                    case TLabUIActions.CollectStatistics_SetLabOpenOptimizeILOption:
                        ProcessUsageStatisticsCollection((object)TLabUIActions.SetLabOpenOptimizeILOption);
                        break;
                    // The Set... commands only forward a command type to the optimizer UI and
                    // record no statistics; statistics come from the separate CollectStatistics_
                    // commands above.
                    case TLabUIActions.SetLabOpenBaselineILOption:
                        base.ExecuteInControllerImmediately(TMessageLocation.OptimizerUI, WorkflowControllerCommandType.SetLabOpenBaselineILOption);
                        break;
                    case TLabUIActions.SetLabOpenOptimizeILOption:
                        base.ExecuteInControllerImmediately(TMessageLocation.OptimizerUI, WorkflowControllerCommandType.SetLabOpenOptimizeILOption);
                        break;
                    case TLabUIActions.LabOpenIndexILOption:
                        base.ExecuteInControllerImmediately(TMessageLocation.OptimizerUI, WorkflowControllerCommandType.OpenIndexILOption);
                        break;
                    // The import from the optimization queue is queued like other lab work, and
                    // its result returns through LabImportLabFromOptQDispatchReturn.
                    case TLabUIActions.LabImportLabFromOptQ:
                        LabImportLabFromOptQ(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabCTRTestRun:
                        LabCTRTestRunDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    // The two multi-bind-set commands map to the CTR "current" test-run handlers,
                    // one of them the special variant.
                    case TLabUIActions.LabMultiBindSetExecuteScenarios:
                        LabCTRTestRunCurrentDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabMultiBindSetExecuteSpecialScenarios:
                        LabCTRTestRunCurrentSpecialDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    case TLabUIActions.LabCTRResultLoadResult:
                        LabCTRLoadResultDispatch(aCommand, (TuningSession)aMessage);
                        break;
                    // Both restart variants share one handler and pass the message uncast; the
                    // command value tells the handler whether to keep or clear the original.
                    case TLabUIActions.LabRestartLabKeepOriginal:
                        LabRestartLabDispatch(aCommand, aMessage);
                        break;
                    case TLabUIActions.LabRestartLabClearOriginal:
                        LabRestartLabDispatch(aCommand, aMessage);
                        break;
                    // Lab commands with no case here are ignored, and the method still returns
                    // null.
                    default:
                        break;
                }
                // Returning here keeps lab commands out of the queue check below.
                return null;
            } // end TLabUIActions
            // Queue commands can arrive bare or wrapped with a caller id, so the enum value is
            // unwrapped before the switch.
            if (LabCommon.IsActually<TQueueUIActions>(aCommand))
            {
                TQueueUIActions queueCommand;
                // A wrapped command stores the enum in ActionCommand. Handlers still receive the
                // wrapper as aCommand, so they can reply to the caller that sent it.
                if (aCommand is Quest.Tuning.Common.TCommandWithCallerID)
                {
                    queueCommand = (TQueueUIActions)((Quest.Tuning.Common.TCommandWithCallerID)aCommand).ActionCommand;
                }
                else
                {
                    queueCommand = (TQueueUIActions)aCommand;
                }
                // Each queue command is logged by name under the Queue_Jobs category before
                // dispatch, including commands whose case does nothing.
                TLogMessage.SendLog(LogCategory.Queue_Jobs, "ProcessUIRequest_Dispatcher: " + queueCommand.ToString());
                switch (queueCommand)
                {
                    // Job-level queue handlers expect a single QueueGroup; a different message
                    // type throws InvalidCastException at the cast.
                    case TQueueUIActions.Job_Add:
                        AddJobRequest(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.Job_Modify:
                        break;
                    case TQueueUIActions.Job_Get_Detail:
                        break;
                    case TQueueUIActions.JobList_Request:
                        getJobListRequest(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.Job_ScanBuffer:
                        ScanBuffer(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.Job_DoOptimize:
                        break;
                    case TQueueUIActions.Job_DoSaveToRepository:
                        break;
                    case TQueueUIActions.Job_UpdateStatus:
                        break;
                    case TQueueUIActions.ScanSQL_GetDetail:
                        break;
                    case TQueueUIActions.ScanSQL_Modify:
                        break;
                    case TQueueUIActions.ScanSQL_Refresh:
                        break;
                    case TQueueUIActions.ScanSQLList_Request:
                        getScanSQLListRequest(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.ScanSQL_Optimize:
                        OptimizeSQL(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.OptSQL_Execute:
                        ExecuteSQL(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.OptSqL_ExecuteFromOptCompleted:
                        ExecuteSQLFrmOpt(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.ScanSQL_OptimizeFromScanCompleted:
                        OptimizeSQLFromScan(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.Job_Delete:
                        DeleteJobFromRequest(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.Job_DeleteAll:
                        DeleteAllJobsFromRequest(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.ScanSQL_UpdateStatus:
                        break;
                    case TQueueUIActions.Abort_Request:
                        UserRequestAbort(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.PauseRquest:
                        UserRequestPause(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.Job_DoReturnScriptRequest:
                        ReturnScriptRequest(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.Job_DoSaveReturnScriptRequest:
                        break;
                    // Sending a return script is the one job command whose message is a
                    // TSQLInfo_ReturnScript instead of a QueueGroup.
                    case TQueueUIActions.Job_DoSendReturnScript:
                        SendBackReturnScript(aCommand, (TSQLInfo_ReturnScript)aMessage);
                        break;
                    case TQueueUIActions.Job_RequestReturnScript:
                        break;
                    case TQueueUIActions.InspectorGroups_Request:
                        break;
                    case TQueueUIActions.InspectorJobs_Request:
                        break;
                    case TQueueUIActions.ScannerGroups_Request:
                        break;
                    case TQueueUIActions.ScannerJobs_Request:
                        break;
                    // Moves a queue job into the lab; the QueueGroup message carries the job data.
                    case TQueueUIActions.SendOptQJobToLab:
                        SendOptQJobToLab(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.UpdateSQLLevelSchema:
                        UpdateScanSQLSchema(aCommand, (QueueGroup)aMessage);
                        break;
                    // Each resume command, whether scanning, optimizing, executing or a stage
                    // hand-off, has its own handler and takes a QueueGroup.
                    case TQueueUIActions.ScanningResume:
                        ResumeScanning(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.OptimizeResume:
                        ResumeOptimizing(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.ExecuteResume:
                        ResumeExecuting(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.ScanToOptResume:
                        ResumeScnToOptimizing(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.OptToExecResume:
                        ResumeOptToExecuting(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.Job_SendToUIAorAIM:
                        SendToUIAorAIM(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.CaptureBindVars:
                        QueueCaptureBindVars(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.GenerateQueueJobReport_Request:
                        GenerateQueueJobReport(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.GenerateQueueSummaryReport_Request:
                        GenerateQueueSummaryReport(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.SendJobToBMF:
                        SendJobToBMF(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.LoadResumeInfo:
                        break;
                    case TQueueUIActions.IsPauseAlready:
                        break;
                    case TQueueUIActions.UpdatePreConfirmFlag:
                        break;
                    case TQueueUIActions.IsNoRunTimeInfo:
                        break;
                    case TQueueUIActions.RequestBMFVersion:
                        break;
                    case TQueueUIActions.Queue_AddGroup:
                        break;
                    case TQueueUIActions.Queue_ModifyGroup:
                        break;
                    // Group-list commands work on the QueueGroups collection, not a single
                    // QueueGroup, so their cast differs from the job commands.
                    case TQueueUIActions.Queue_GetQueueGroups:
                        getGroupListRequest(aCommand, (QueueGroups)aMessage);
                        break;
                    case TQueueUIActions.Queue_GetQueueGroupDetailList:
                        getGroupDetailListRequest(aCommand, (QueueGroups)aMessage);
                        break;
                    case TQueueUIActions.Queue_DeleteGroup:
                        DeteteGroupFromRequest(aCommand, (QueueGroups)aMessage);
                        break;
                    case TQueueUIActions.Queue_GetJobListHeader:
                        GetJobListHeaderRequest(aCommand, (QueueGroup)aMessage);
                        break;
                    case TQueueUIActions.GetAllPausedConnection:
                        break;
                    case TQueueUIActions.CheckConnections:
                        break;
                    case TQueueUIActions.OpenPreferencesWindow_QueueExeCriteria:
                        break;
                    default:
                        break;
                }
            }
            // Reached after a queue command, or when the command matched neither enum; either way
            // the result is null.
            return null;
        }   

        /// <summary>
        /// This override ignores both arguments and returns null.
        /// </summary>
        public override object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage)
        {
            return null;
        }

        #region LabWhatIf Private Function

        #region LabWhatIf Private Function Part 1

        #region PassToUI
        /// <summary>
        /// Every message to the UI goes through this helper. The command is a TCommandWithCallerID
        /// that pairs the controller action with caller, which is the control meant to receive it.
        /// The payload is a CommandReturn carrying the original UI action, the same controller
        /// action, the message that was sent and the result argument, so the receiver sees both
        /// request and result. The return value of ExecuteInUI is passed back, but the callers in
        /// this class discard it.
        /// </summary>
        private object PassToUI(TLabUIActions uiAction, object aMessageSent, TLabControllerActions controllerActions, object caller, object argument)
        {
            return ExecuteInUI(new TCommandWithCallerID(controllerActions, caller), new CommandReturn { UIAction = uiAction, ControllerAction = controllerActions, MessageSent = aMessageSent, MessageReturn = argument });
        }
        #endregion

        #region LabOptimizeAndIndexIndexStageDispatchReturn

        /// <summary>
        /// Turns a result of the index stage into UI messages. Wait and Invalid echo the sent
        /// session. A non-null _Err sends focus plus an error and stops. Error with a null _Err is
        /// the result path: a plan update, content or delete content, then status updates. Post
        /// sends Complete. Example: a result with two scenarios, the first holding an explain plan,
        /// none marked Delete, and status not aborted, produces four messages: LabUpdatePlan,
        /// Content, then status to the queue tree and to the tune session tab.
        /// </summary>
        private void LabOptimizeAndIndexIndexStageDispatchReturn(TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
        {
            switch (_Type)
            {
                case TMessageType.Wait:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabOptimizeAndIndexIndexStage_Wait, caller, aGroupSent);
                    break;
                case TMessageType.Invalid:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabOptimizeAndIndexIndexStage_Invalid, caller, aGroupSent);
                    break;
                case TMessageType.Error:
                    // With an exception, the session tab is focused first so the error that
                    // follows shows in view. The early return keeps ResultSession from being read
                    // at all on this path.
                    if (_Err != null)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabOptimizeAndIndexIndexStage_Error, caller, aGroupSent);
                        return;
                    }
                    // The Count check comes first so that ScenarioList[0] is never read on an
                    // empty list. Only the first scenario decides whether a plan update is sent.
                    if (ResultSession.ScenarioList.Count > 0 && ResultSession.ScenarioList[0].HasExplainPlan())
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdatePlan, caller, ResultSession);
                    }
                    // If any scenario is marked Delete, the result goes out as delete content
                    // instead of stage content; the two are never both sent.
                    if (!ResultSession.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.Delete))
                    {
                        // A result without a session id takes it from the session that was sent,
                        // so the UI can match the content to its session. Both branches then send
                        // the same message.
                        if (string.IsNullOrEmpty(ResultSession.SessionID))
                        {
                            ResultSession.SessionID = aGroupSent.SessionID;
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabOptimizeAndIndexIndexStage_Content, caller, ResultSession);
                        }
                        else
                        {
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabOptimizeAndIndexIndexStage_Content, caller, ResultSession);
                        }
                    }
                    else
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Content, caller, ResultSession);
                    }
                    // An aborted session gets no status update, so neither the queue tree nor the
                    // session tab is told to refresh it.
                    if (ResultSession.LabSessionStatus != LabSessionStatusEnum.SESSION_ABORTED)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
                    }
                    break;
                // Post closes the stage by echoing the sent session with the Complete action.
                case TMessageType.Post:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabOptimizeAndIndexIndexStage_Complete, caller, aGroupSent);
                    break;
                default:
                    break;
            }

        }
        #endregion

        #region LabOptimizeAndIndexOptimizeStageDispatchReturn

        /// <summary>
        /// Same flow as the index stage above, but with the optimize-stage actions and without
        /// copying a missing SessionID from the sent session.
        /// </summary>
        private void LabOptimizeAndIndexOptimizeStageDispatchReturn(TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
        {
            switch (_Type)
            {
                case TMessageType.Wait:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Wait, caller, aGroupSent);
                    break;
                case TMessageType.Invalid:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Invalid, caller, aGroupSent);
                    break;
                case TMessageType.Error:
                    if (_Err != null)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Error, caller, aGroupSent);
                        return;
                    }
                    if (ResultSession.ScenarioList.Count > 0 && ResultSession.ScenarioList[0].HasExplainPlan())
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdatePlan, caller, ResultSession);
                    }
                    // As in the index stage, sessions with a scenario marked Delete are reported
                    // as delete content.
                    if (!ResultSession.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.Delete))
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Content, caller, ResultSession);
                    }
                    else
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Content, caller, ResultSession);
                    }
                    if (ResultSession.LabSessionStatus != LabSessionStatusEnum.SESSION_ABORTED)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
                    }
                    break;
                case TMessageType.Post:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Complete, caller, aGroupSent);
                    break;
                default:
                    break;
            }

        }
        #endregion

        #region LabFormatDispatch
        /// <summary>
        /// Queues formatting on the dispatcher, keyed by the session's own ConnectionProfile,
        /// whereas the other lab dispatches in this class pass an empty profile string. The three
        /// arrays are parallel, one entry per job: profile, command, session.
        /// </summary>
        private void LabFormatDispatch(object aCommand, TuningSession aGroup)
        {
            ExecuteInDispatcher(new string[] { aGroup.ConnectionProfile },
                new object[] { aCommand }, new object[] { aGroup },
                false);
        }
        #endregion

        #region LabFormatDispatchReturn
        /// <summary>
        /// Result handling for formatting. Unlike the stage handlers, it sends no plan update and
        /// does not check for deleted scenarios. Content always goes out on the result path,
        /// followed by status updates unless the session was aborted.
        /// </summary>
        private void LabFormatDispatchReturn(TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
        {
            switch (_Type)
            {
                case TMessageType.Wait:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFormat_Wait, caller, aGroupSent);
                    break;
                case TMessageType.Invalid:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFormat_Invalid, caller, aGroupSent);
                    break;
                case TMessageType.Error:
                    if (_Err != null)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFormat_Error, caller, aGroupSent);
                        return;
                    }
                    // On the result path (_Err is null), the formatted session is sent back as
                    // content.
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFormat_Content, caller, ResultSession);
                    if (ResultSession.LabSessionStatus != LabSessionStatusEnum.SESSION_ABORTED)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
                    }
                    break;
                case TMessageType.Post:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFormat_Complete, caller, aGroupSent);
                    break;
                default:
                    break;
            }

        }
        #endregion

        #region LabImportLabFromOptQ
        /// <summary>
        /// Queues the import of an optimization-queue job into the lab, with an empty profile
        /// string and the session as its message.
        /// </summary>
        private void LabImportLabFromOptQ(object aCommand, TuningSession aGroup)
        {
            ExecuteInDispatcher(new string[] { "" },
                new object[] { aCommand }, new object[] { aGroup },
                false);
        }
        #endregion

        #region LabImportLabFromOptQDispatchReturn
        /// <summary>
        /// Result handling for imports. On the result path it may update the plan, then refresh the
        /// workflow snapshot queue if needed, then send content and status updates.
        /// </summary>
        private void LabImportLabFromOptQDispatchReturn(TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
        {
            switch (_Type)
            {
                case TMessageType.Wait:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabImportLabFromOptQ_Wait, caller, aGroupSent);
                    break;
                case TMessageType.Invalid:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabImportLabFromOptQ_Invalid, caller, aGroupSent);
                    break;
                case TMessageType.Error:
                    if (_Err != null)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabImportLabFromOptQ_Error, caller, aGroupSent);
                        return;
                    }
                    if (ResultSession.ScenarioList.Count > 0 && ResultSession.ScenarioList[0].HasExplainPlan())
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdatePlan, caller, ResultSession);
                    }
                    // Sessions that came from the workflow strategy snapshot module also refresh
                    // that module's queue entry. The section, task and scanned-SQL ids are copied
                    // from OptQInfoToLab, and the refresh is sent to the product UI before the
                    // content message.
                    if (ResultSession.FromProductModule == TBaseCommon.ProductModule.WorkFlowStrategySnapshot)
                    {
                        WFSSRefreshQueue aRefreshWFSSInfo = new WFSSRefreshQueue();
                        aRefreshWFSSInfo.SectionId = ResultSession.OptQInfoToLab.SectionID;
                        aRefreshWFSSInfo.TaskId = ResultSession.OptQInfoToLab.TaskID;
                        aRefreshWFSSInfo.ScanSQLId = ResultSession.OptQInfoToLab.ScannedSQLID;
                        ExecuteInControllerImmediately(TMessageLocation.ProductUI, WorkflowControllerCommandType.WFSSRefreshQueueOptSql, aRefreshWFSSInfo); // send message to Queue
                    }
                    // Content is sent after the snapshot refresh, so the product UI is asked to
                    // refresh its entry first.
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabImportLabFromOptQ_Content, caller, ResultSession);
                    if (ResultSession.LabSessionStatus != LabSessionStatusEnum.SESSION_ABORTED)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
                    }
                    break;
                case TMessageType.Post:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabImportLabFromOptQ_Complete, caller, aGroupSent);
                    break;
                default:
                    break;
            }

        }
        #endregion

        #region LabRequestTablespaceDispatchReturn
        /// <summary>
        /// One handler serves several commands: the TLabControllerActions value is derived from
        /// LabCommand and _Type by MapCommandToTLabControllerActions instead of being fixed. Every
        /// path except Wait sets OmitScenarioInXML to false on the session it sends.
        /// </summary>
        private void LabRequestTablespaceDispatchReturn(TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
        {
            switch (_Type)
            {
                case TMessageType.Wait:
                    // Wait passes the sent session through without changing OmitScenarioInXML.
                    PassToUI(LabCommand, aGroupSent, MapCommandToTLabControllerActions(LabCommand, _Type), caller, aGroupSent);
                    break;
                case TMessageType.Invalid:
                    // The flag is cleared before the sent session goes to the UI, so the UI always
                    // receives it with OmitScenarioInXML false on this path.
                    aGroupSent.OmitScenarioInXML = false;
                    PassToUI(LabCommand, aGroupSent, MapCommandToTLabControllerActions(LabCommand, _Type), caller, aGroupSent);
                    break;
                case TMessageType.Error:
                    aGroupSent.OmitScenarioInXML = false;
                    if (_Err != null)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
                        // The error action is chosen by MapCommandToTLabControllerActionsError,
                        // which takes only the command because the message type is already known
                        // to be Error.
                        PassToUI(LabCommand, aGroupSent, MapCommandToTLabControllerActionsError(LabCommand), caller, aGroupSent);
                        return;
                    }
                    // On the result path the flag is cleared on ResultSession too, since that
                    // session, not the sent one, is the one passed in the plan and content
                    // messages.
                    ResultSession.OmitScenarioInXML = false;
                    if (ResultSession.ScenarioList.Count > 0 && ResultSession.ScenarioList[0].HasExplainPlan())
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdatePlan, caller, ResultSession);
                    }
                    PassToUI(LabCommand, aGroupSent, MapCommandToTLabControllerActions(LabCommand, _Type), caller, ResultSession);
                    if (ResultSession.LabSessionStatus != LabSessionStatusEnum.SESSION_ABORTED)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
                    }
                    // Here the snapshot refresh comes last, after content and status, whereas the
                    // import handler sends it before content.
                    if (ResultSession.FromProductModule == TBaseCommon.ProductModule.WorkFlowStrategySnapshot)
                    {
                        WFSSRefreshQueue aRefreshWFSSInfo = new WFSSRefreshQueue();
                        aRefreshWFSSInfo.SectionId = ResultSession.OptQInfoToLab.SectionID;
                        aRefreshWFSSInfo.TaskId = ResultSession.OptQInfoToLab.TaskID;
                        aRefreshWFSSInfo.ScanSQLId = ResultSession.OptQInfoToLab.ScannedSQLID;
                        ExecuteInControllerImmediately(TMessageLocation.ProductUI, WorkflowControllerCommandType.WFSSRefreshQueueOptSql, aRefreshWFSSInfo); // send message to Queue
                    }
                    break;
                case TMessageType.Post:
                    // Post also clears the flag on the sent session before the completion message
                    // goes out.
                    aGroupSent.OmitScenarioInXML = false;
                    PassToUI(LabCommand, aGroupSent, MapCommandToTLabControllerActions(LabCommand, _Type), caller, aGroupSent);
                    break;
                default:
                    break;
            }

        }
        #endregion

        #region LabResumeSessionDispatch
        /// <summary>
        /// Resuming a paused lab session is queued like other lab work, with an empty profile
        /// string.
        /// </summary>
        private void LabResumeSessionDispatch(object aCommand, TuningSession aGroup)
        {
            ExecuteInDispatcher(new string[] { "" },
                new object[] { aCommand }, new object[] { aGroup },
                false);
        }
        #endregion

        #region LabPauseSessionDispatch
        /// <summary>
        /// Pausing reuses the abort path. QueueDispatcher.IsLabPause is true only while
        /// AbortAndReturnMultiple runs, so code that reads the flag during that call sees a pause
        /// rather than a plain abort.
        /// </summary>
        private void LabPauseSessionDispatch(object aCommand, TuningSession aGroup)
        {
            // The flag must be set before the abort call and cleared after it; the order matters
            // because the flag is read during the call and is not passed as an argument.
            QueueDispatcher.IsLabPause = true;
            AbortAndReturnMultiple(aCommand, aGroup);
            QueueDispatcher.IsLabPause = false;
        }
        #endregion

        #region LabLoadLabDispatch
        /// <summary>
        /// Loading a lab is queued with an empty profile string and the session as its message, the
        /// same shape as resume and import.
        /// </summary>
        private void LabLoadLabDispatch(object aCommand, TuningSession aGroup)
        {
            ExecuteInDispatcher(new string[] { "" },
                new object[] { aCommand }, new object[] { aGroup },
                false);
        }
        #endregion

        #endregion
        #endregion
    }
}
