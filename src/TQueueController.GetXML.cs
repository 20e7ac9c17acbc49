/*
 * Turns tuning-lab and job-queue UI commands into XML command strings through attachtoXMLCommand,
 * and works out the status-change command that goes with some of them. ProcessGetXML switches on
 * the command family (TLabUIActions or TQueueUIActions) and on the TGetXMLType mode. In most cases
 * the message is serialized under its own action. The proxy-controller and dispatcher-pause modes
 * instead rewrite scenario, job or scanned-SQL statuses to abort, pause or wait values and build a
 * status-update command. Some batch-optimize status updates are not returned at once but parked in
 * the shared BatchOptDelayedAbortPauseStatusXML list. BatchOptHandleDelayedAbortPauseStatusXML
 * releases the parked entries that IsIncludedScope matches when an abort or pause completion reply
 * arrives, and runs them through ExecuteInEngine and ProcessEngineRequest. ProcessGetPreProcInfo
 * takes the same kind of command and message and returns a separate status command and message, or
 * nulls when none applies.
 */
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.BestPractices;
using Quest.Tuning.Common.Business.DatabaseSwitch;
using Quest.Tuning.Common.Business.DatabaseSwitch.VendorObjects;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.DirectConnection;
using Quest.Tuning.Common.Business.ExchangeFile;
using Quest.Tuning.Common.Business.Interfaces;
using Quest.Tuning.Common.Business.Licensing;
using Quest.Tuning.Common.Business.QueueScan;
using Quest.Tuning.Common.Business.QueueScan.Schema;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.WaitState;
using Quest.Tuning.ModuleResource;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.Schema;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.SQLWorkload.Preferences;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Numerics;
using Quest.Tuning.PublicModule.Message;
using System.Linq;
using Quest.Tuning.Interface;
using Quest.Tuning.Common.Business.Preferences;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Queue.ScriptResultData;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class TQueueController : TWinBaseController
    {
        #region --------------------- Overriden functions ------------------

        /// <summary>
        /// Receive Experts UI's command and generate cooresponding XML content
        /// to send to the server side(Optimizer)
        /// </summary>
        /// <param name="aCommand">
        /// Client side command to the Server side.
        /// </param>
        /// <param name="aMessage">
        /// The Data needed for executing the command, it equals to null when
        /// no data is needed.
        /// </param>
        /// <returns>The command XML, or an empty string when nothing is to be sent.</returns>
        /// 
        public override string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType)
        {
            // Any command, mode or case that matches nothing below leaves this empty string as the
            // result, for example an unlisted lab action or a queue action whose group holds no
            // jobs.
            string _Result = "";

            // Lab commands are tested and unwrapped through the LabCommon helpers, while the queue
            // branch below unwraps TCommandWithCallerID itself.
            if (LabCommon.IsActually<TLabUIActions>(aCommand))
            {
                TLabUIActions _UIAction = LabCommon.GetTheCommandPartOf<TLabUIActions>(aCommand);
                // The as-cast gives null when the message is not a TuningSession. The status and
                // delete cases further down serialize this variable directly, so they depend on
                // the message being a session. The other session cases reassign it with an
                // explicit cast, which throws InvalidCastException on a different type.
                TuningSession _TuningSession = aMessage as TuningSession;
                switch (_UIAction)
                {
                    //The following commands, their aMessage contains TuningSession object.
                    //Use TQueueController.attachtoXMLCommand to attach "!CMD" message block
                    //and Then transmite it to Optimizer(Process layer)
                    case TLabUIActions.LabLoadLab:
                    case TLabUIActions.LabOptimize:
                    case TLabUIActions.LabGenBaseline:
                    case TLabUIActions.LabGetScenarioPlan:
                    case TLabUIActions.LabGetScenarioVirtualPlan:
                    case TLabUIActions.LabRefreshAllPlan:
                    case TLabUIActions.LabFillMissingPlan:
                    case TLabUIActions.LabGetBindVarList:
                    case TLabUIActions.LabGetBindVarListWithExeSQL:
                    case TLabUIActions.LabCaptureBindVars:
                    case TLabUIActions.LabCaptureBindVarsAll:
                    case TLabUIActions.LabExecuteSQL:
                    case TLabUIActions.LabExecuteSpecialSQL:
                    case TLabUIActions.LabMultiBindSetExecuteScenarios:
                    case TLabUIActions.LabMultiBindSetExecuteSpecialScenarios:
                    case TLabUIActions.LabBatchRunAuto:
                    case TLabUIActions.LabAutoOptimize:
                    case TLabUIActions.LabAutoAnalyze:
                    case TLabUIActions.LabAutoBaseline:
                    case TLabUIActions.LabBatchExecuteSQL:
                    case TLabUIActions.LabIndexAdvice:
                    case TLabUIActions.LabRequestTablespace:
                    case TLabUIActions.LabRestartLabKeepOriginal:
                    case TLabUIActions.LabRestartLabClearOriginal:
                    case TLabUIActions.LabGetBestPractices:
                    case TLabUIActions.LabGenerateBestPractices:
                    case TLabUIActions.LabFormat:
                    case TLabUIActions.LabGetAllScenariosInfo:
                    case TLabUIActions.LabGetListOfScenarios:
                    case TLabUIActions.LabOptimizeAndIndexOptimizeStage:
                    case TLabUIActions.LabOptimizeAndIndexIndexStage:
                    case TLabUIActions.LabRequestPlanBaselineSQLHandle:
                    case TLabUIActions.LabCTRFillPlan:
                    case TLabUIActions.LabCTRTestRun:
                    case TLabUIActions.LabCTRResultLoadResult:
                    case TLabUIActions.LabResumeSession:
                    case TLabUIActions.LabPauseSession:
                        _TuningSession = (TuningSession)aMessage;
                        // In proxy-controller mode the original command is not built. A
                        // status-change command is built instead, reporting the abort or pause of
                        // the work that the command stands for.
                        if (aGetXMLType == TGetXMLType.gxtProxyController)
                        {
                            // Custom test runs keep status per bind set, so this branch builds a
                            // bind-set status change and also reports the new statuses to the UI
                            // directly.
                            if(_UIAction == TLabUIActions.LabCTRTestRun)
                            {
                                // The base status depends on the session's UI action: continuing a
                                // test run gives InProcessWhenAborted, anything else gives
                                // ScenarioCreated. StatusUtil.AbortOrPause then combines that base
                                // status with the dispatcher's pause flag.
                                TLabScenarioStatus _AbortOrPauseStatus = StatusUtil.AbortOrPause(_TuningSession.LabSessionUIAction == TLabSessionAndScenarioUIAction.ContinueTestRun ? TLabScenarioStatus.InProcessWhenAborted : TLabScenarioStatus.ScenarioCreated, QueueDispatcher.IsLabPause
                                    ); //Abort scenario bind sets.
                                // BindSetStatus is set only for the serialization call and is
                                // reset to null right after it, so the session keeps no bind-set
                                // status from this step.
                                _TuningSession.CustomTestRun.CommandArguments.BindSetStatus = _AbortOrPauseStatus;
                                _Result = attachtoXMLCommand((TLabUIActions)TLabUIActions.LabCTRChangeBindSetStatus
                                                                , _TuningSession.toXML(TLabUIActions.LabCTRChangeBindSetStatus));
                                _TuningSession.CustomTestRun.CommandArguments.BindSetStatus = null;


                                // Report the aborted or paused status of every bind set back to the UI.
                                CTRResultScenario _UpdateScenarioResult = _TuningSession.CustomTestRun.ResultScenarios.Find(_TuningSession.ScenarioList[0].ScenarioID);
                                // The new result scenario carries only the ID and one entry per
                                // bind set holding the bind set's ID and the new status. Every
                                // other field is left at its default, so the UI receives statuses
                                // rather than results.
                                CTRResultScenario _SendCTRResultScenario = new CTRResultScenario();
                                _SendCTRResultScenario.ID = _UpdateScenarioResult.ID;
                                _SendCTRResultScenario.ResultBindSets = new CTRResultBindSets();

                                foreach (CTRResultBindSet _CTRBindSet in _UpdateScenarioResult.ResultBindSets)
                                {
                                    CTRResultBindSet _ResultBindSet = new CTRResultBindSet();
                                    _ResultBindSet.ID = _CTRBindSet.ID;
                                    _ResultBindSet.Status = _AbortOrPauseStatus;
                                     _SendCTRResultScenario.ResultBindSets.Add(_ResultBindSet);                                    
                                }

                                // The UI payload is a clone of the session without scenarios,
                                // whose custom test run data holds only this one reduced result
                                // scenario.
                                TuningSession _NoSessionScenario = _TuningSession.CloneWithoutScenario();
                                _NoSessionScenario.CustomTestRun = new CTRSessionData();
                                _NoSessionScenario.CustomTestRun.ResultScenarios = new CTRResultScenarios();
                                _NoSessionScenario.CustomTestRun.ResultScenarios.Add(_SendCTRResultScenario);

                                PassToUI(_UIAction, null, TLabControllerActions.LabUpdateScenarioStatus, TQueueUserControl.ucTuneMainMidUI, _NoSessionScenario); //Passes the scenario/session data back to the UI.
                            }
                            else if (_UIAction == TLabUIActions.LabAutoAnalyze ||
                                _UIAction == TLabUIActions.LabAutoOptimize ||
                                _UIAction == TLabUIActions.LabBatchRunAuto ||
                                _UIAction == TLabUIActions.LabBatchExecuteSQL)
                            {
                                // Automatic and batch runs first get the session status
                                // ExecutingAbortedBeforeStarted, or its paused counterpart, and
                                // are then serialized as a scenario status change.
                                _TuningSession.SetStatus(StatusUtil.AbortOrPause(TLabScenarioStatus.ExecutingAbortedBeforeStarted, QueueDispatcher.IsLabPause));
                                _Result = attachtoXMLCommand((TLabUIActions)TLabUIActions.LabChangeScenarioStatus, _TuningSession.toXML(TLabUIActions.LabChangeScenarioStatus));
                            }
                            else
                            {
                                // Any other lab action in this group builds
                                // LabChangeScenarioStatus with the status the session already
                                // holds.
                                _Result = attachtoXMLCommand((TLabUIActions)TLabUIActions.LabChangeScenarioStatus, _TuningSession.toXML(TLabUIActions.LabChangeScenarioStatus));
                            }

                        }
                        else if (aGetXMLType == TGetXMLType.gxtOptimizer)
                        {
                            // A batch auto run that carries custom test run arguments is
                            // relabelled LabCTRBatchRunAuto. The new action is used both for the
                            // command tag and for toXML, so the serialized session matches the
                            // command.
                            if (_UIAction == TLabUIActions.LabBatchRunAuto && _TuningSession.HasCTRTestRunArguments())
                            {
                                _UIAction = TLabUIActions.LabCTRBatchRunAuto;
                            }
                            // Example: LabOptimize in optimizer mode becomes a LabOptimize command
                            // wrapping the session XML that toXML produced for LabOptimize.
                            _Result = attachtoXMLCommand((TLabUIActions)_UIAction, _TuningSession.toXML(_UIAction));
                        }
                        // In any mode other than proxy controller or optimizer, this group of
                        // actions leaves the result empty.
                        break;
                    case TLabUIActions.LabImportLabFromOptQ:
                        _TuningSession = (TuningSession)aMessage;
                        if (aGetXMLType == TGetXMLType.gxtOptimizer)
                        {

                            // An OptQ import builds XML only in optimizer mode. It uses the
                            // four-argument overload, adding the OptQ information from
                            // LabCommon.OptQInfoToXML as a third block and an empty fourth block.
                            _Result = attachtoXMLCommand((TLabUIActions)_UIAction,
                                    _TuningSession.toXML(_UIAction),
                                    LabCommon.OptQInfoToXML(_TuningSession.OptQInfoToLab),
                                    "");
                        }

                        break;

                    // These actions are built unchanged in every mode and serialize the session
                    // taken by the as-cast above.
                    case TLabUIActions.LabChangeScenarioStatus:
                    case TLabUIActions.LabDeleteScenario:
                    case TLabUIActions.LabCTRChangeBindSetStatus:
                        _Result = attachtoXMLCommand((TLabUIActions)_UIAction
                                                        , _TuningSession.toXML(_UIAction));
                        break;
                    // Listing labs needs no session, so the command is built with an empty body.
                    case TLabUIActions.LabGetListOfLab:
                        _Result = attachtoXMLCommand((TLabUIActions)_UIAction
                                            , "");
                        break;
                }

                // Lab commands are logged whatever the outcome, including an empty result. Queue
                // commands below are not logged.
                TLogMessage.SendLog(LogCategory.ltTlgCommand, "ProcessGetXML() on TLabUIActions wrote: " + _Result);

            }
            else if (LabCommon.IsActually<TQueueUIActions>(aCommand))
            {
                TQueueUIActions _UIAction;
                QueueGroup _QueueGroup = aMessage as QueueGroup;

                // A queue command may come wrapped in TCommandWithCallerID or as the bare enum,
                // and both forms are accepted here. ProcessGetPreProcInfo, by contrast, expects
                // only the wrapped form.
                if (aCommand is TCommandWithCallerID)
                {
                    TCommandWithCallerID _CommandWithId = (TCommandWithCallerID)aCommand;
                    _UIAction = (TQueueUIActions)_CommandWithId.ActionCommand;
                }
                else
                {
                    _UIAction = (TQueueUIActions)aCommand;
                }

                switch (_UIAction)
                {
                    // Most cases in this switch just wrap the serialized group under the same
                    // action. The cases that differ change statuses, drop the jobs, or read a
                    // different message type.
                    case TQueueUIActions.Job_Add:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Job_Add, _Result);
                        break;
                    case TQueueUIActions.Job_Delete:

                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Job_Delete, _Result);
                        break;
                    case TQueueUIActions.Job_DeleteAll:
                        // Deleting all jobs sends the group cloned without its jobs, so only
                        // group-level data goes into the XML. LoadResumeInfo, IsPauseAlready,
                        // RequestBMFVersion and GetAllPausedConnection do the same.
                        _Result = ((QueueGroup)_QueueGroup.CloneWithoutJobs()).toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Job_DeleteAll, _Result);
                        break;
                    case TQueueUIActions.Queue_GetQueueGroups:
                        // Fetching groups serializes a newly constructed QueueGroup, so the
                        // message passed in plays no part.
                        QueueGroup _NewQGrp = new QueueGroup();
                        _Result = _NewQGrp.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Queue_GetQueueGroups, _Result);
                        break;
                    case TQueueUIActions.Queue_GetQueueGroupDetailList:
                        // The detail list and group deletion take a QueueGroups collection.
                        // Passing a single QueueGroup message here throws InvalidCastException.
                        _Result = ((QueueGroups)aMessage).toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Queue_GetQueueGroupDetailList, _Result);
                        break;
                    case TQueueUIActions.Queue_DeleteGroup:
                        _Result = ((QueueGroups)aMessage).toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Queue_DeleteGroup, _Result);
                        break;
                    case TQueueUIActions.JobList_Request:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.JobList_Request, _Result);
                        break;
                    case TQueueUIActions.Queue_GetJobListHeader:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Queue_GetJobListHeader, _Result);
                        break;
                    case TQueueUIActions.Job_ScanBuffer:
                    case TQueueUIActions.ScanningResume:
                        if (aGetXMLType == TGetXMLType.gxtProxyController)
                        {
                            // In proxy-controller mode a scan request becomes a Job_UpdateStatus
                            // that marks the first job ScanAbort. Only that job's status changes,
                            // but the whole passed group is serialized. A group with no jobs
                            // yields no XML.
                            if ((aMessage as QueueGroup).GroupJobs.AllJobInfos.Count > 0)
                            {
                                (aMessage as QueueGroup).GroupJobs.AllJobInfos[0].Status = TOptQStatus.ScanAbort;
                                _Result = (aMessage as QueueGroup).toXML();
                                _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Job_UpdateStatus, _Result);
                            }
                        }
                        else if (aGetXMLType == TGetXMLType.gxtDispatcherPause)
                        {
                            // While the dispatcher is paused, the first job is marked
                            // WaitScanOnDispatcherPause instead, and the result is again sent as
                            // Job_UpdateStatus.
                            if ((aMessage as QueueGroup).GroupJobs.AllJobInfos.Count > 0)
                            {
                                (aMessage as QueueGroup).GroupJobs.AllJobInfos[0].Status = TOptQStatus.WaitScanOnDispatcherPause;
                                _Result = (aMessage as QueueGroup).toXML();
                                _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Job_UpdateStatus, _Result);
                            }
                        }
                        else
                        {
                            // In any other mode the scan request is forwarded under its own
                            // action.
                            _Result = _QueueGroup.toXML();
                            _Result = attachtoXMLCommand((TQueueUIActions)_UIAction, _Result);
                        }
                        break;
                    case TQueueUIActions.ScanSQLList_Request:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.ScanSQLList_Request, _Result);
                        break;
                    case TQueueUIActions.ScanSQL_Optimize:
                    case TQueueUIActions.ScanSQL_OptimizeFromScanCompleted:
                    case TQueueUIActions.OptimizeResume:
                    case TQueueUIActions.ScanToOptResume:
                        if (aGetXMLType == TGetXMLType.gxtProxyController)
                        {
                            // In proxy-controller mode every scanned SQL of the first job becomes
                            // OptAbort and a scan-SQL status update is built. That update is then
                            // handed to BatchOptDelayAbortPauseStatusXML, which stores it and
                            // empties the result.
                            if ((aMessage as QueueGroup).GroupJobs.AllJobInfos.Count > 0)
                            {
                                foreach (var item in (aMessage as QueueGroup).GroupJobs.AllJobInfos[0].ScanSQL)
                                {
                                    item.Value.ScanSQLStatus = TOptQStatus.OptAbort;
                                }
                                _Result = (aMessage as QueueGroup).toXML();
                                _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.ScanSQL_UpdateStatus, _Result);

                                // The stored entry keeps the original command, the group and the
                                // built XML. BatchOptHandleDelayedAbortPauseStatusXML releases it
                                // later, once a matching abort or pause completion arrives.
                                BatchOptDelayAbortPauseStatusXML(aCommand, _QueueGroup, ref _Result);
                            }
                        }
                        else if (aGetXMLType == TGetXMLType.gxtDispatcherPause)
                        {
                            if ((aMessage as QueueGroup).GroupJobs.AllJobInfos.Count > 0)
                            {
                                foreach (var item in (aMessage as QueueGroup).GroupJobs.AllJobInfos[0].ScanSQL)
                                {
                                    // Actions that continue from a completed scan
                                    // (ScanSQL_OptimizeFromScanCompleted and ScanToOptResume) get
                                    // WaitForScnToOptPause. Plain optimize and resume get
                                    // WaitOptimizationOnDispatcherPause. The choice depends only
                                    // on the action, so all items of the job get the same status.
                                    if (_UIAction == TQueueUIActions.ScanSQL_OptimizeFromScanCompleted||
                                        _UIAction == TQueueUIActions.ScanToOptResume)
                                    {
                                        item.Value.ScanSQLStatus = TOptQStatus.WaitForScnToOptPause;
                                    }
                                    else
                                    {
                                        item.Value.ScanSQLStatus = TOptQStatus.WaitOptimizationOnDispatcherPause;
                                    }
                                }
                                _Result = (aMessage as QueueGroup).toXML();
                                _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.ScanSQL_UpdateStatus, _Result);

                                BatchOptDelayAbortPauseStatusXML(aCommand, _QueueGroup, ref _Result);
                            }
                        }
                        else
                        {
                            // Other modes forward the group under the original optimize action.
                            _Result = _QueueGroup.toXML();
                            _Result = attachtoXMLCommand((TQueueUIActions)_UIAction, _Result);
                        }
                        break;
                    case TQueueUIActions.OptSQL_Execute:
                    case TQueueUIActions.OptSqL_ExecuteFromOptCompleted:
                    case TQueueUIActions.ExecuteResume:
                    case TQueueUIActions.OptToExecResume:
                        if (aGetXMLType == TGetXMLType.gxtProxyController)
                        {
                            // Unlike the optimize cases, execution abort and pause updates are
                            // returned at once rather than stored. The group is serialized even
                            // when it has no jobs, which gives a status update with no job
                            // statuses changed.
                            if ((aMessage as QueueGroup).GroupJobs.AllJobInfos.Count > 0)
                            {
                                foreach (var item in (aMessage as QueueGroup).GroupJobs.AllJobInfos[0].ScanSQL)
                                {
                                    item.Value.ScanSQLStatus = TOptQStatus.ExeAbort;
                                }
                            }
                            _Result = (aMessage as QueueGroup).toXML();
                            _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.ScanSQL_UpdateStatus, _Result);
                        }
                        else if (aGetXMLType == TGetXMLType.gxtDispatcherPause)
                        {
                            if ((aMessage as QueueGroup).GroupJobs.AllJobInfos.Count > 0)
                            {
                                foreach (var item in (aMessage as QueueGroup).GroupJobs.AllJobInfos[0].ScanSQL)
                                {
                                    // WaitForOptToExePause marks execution that follows a
                                    // completed optimization. Direct execute and resume get
                                    // WaitExecutionOnDispatcherPause.
                                    if (_UIAction == TQueueUIActions.OptSqL_ExecuteFromOptCompleted ||
                                        _UIAction == TQueueUIActions.OptToExecResume)
                                    {
                                        item.Value.ScanSQLStatus = TOptQStatus.WaitForOptToExePause;
                                    }
                                    else
                                    {
                                        item.Value.ScanSQLStatus = TOptQStatus.WaitExecutionOnDispatcherPause;
                                    }
                                }
                            }
                            _Result = (aMessage as QueueGroup).toXML();
                            _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.ScanSQL_UpdateStatus, _Result);
                        }
                        else
                        {
                            // In other modes, execution is built only when the group has a job.
                            // First, the first job's best-alternative criteria are refreshed from
                            // the BestAlternative preference in TParaQueue, converted to its XML
                            // form by OptQStatusConversion.
                            if ((aMessage as QueueGroup).GroupJobs.AllJobInfos.Count > 0)
                            {
                                (aMessage as QueueGroup).GroupJobs.AllJobInfos[0].updateBestAltCriteria(OptQStatusConversion.RegToXML_BestAlternativeOption(TParaQueue.Instance.BestAlternative.Value));
                                _Result = (aMessage as QueueGroup).toXML();
                                _Result = attachtoXMLCommand((TQueueUIActions)_UIAction, _Result);
                            }
                        }

                        break;
                    case TQueueUIActions.OptSQL_SetBestOptSQL:
                        // Setting the best optimized SQL refreshes the same criteria from the
                        // preference. It builds nothing for a group without jobs.
                        if ((aMessage as QueueGroup).GroupJobs.AllJobInfos.Count > 0)
                        {
                            (aMessage as QueueGroup).GroupJobs.AllJobInfos[0].updateBestAltCriteria(OptQStatusConversion.RegToXML_BestAlternativeOption(TParaQueue.Instance.BestAlternative.Value));
                            _Result = (aMessage as QueueGroup).toXML();
                            _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.OptSQL_SetBestOptSQL, _Result);
                        }

                        break;
                    case TQueueUIActions.Job_DoReturnScriptRequest:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Job_DoReturnScriptRequest, _Result);
                        break;
                    case TQueueUIActions.ScanSQL_InputBindVarsExe:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.ScanSQL_InputBindVarsExe, _Result);

                        break;
                    case TQueueUIActions.ScanSQL_InputBindVarsPreExe:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.ScanSQL_InputBindVarsPreExe, _Result);

                        break;
                    case TQueueUIActions.UpdateSQLLevelSchema:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.UpdateSQLLevelSchema, _Result);

                        break;
                    case TQueueUIActions.Job_SendToUIAorAIM:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Job_SendToUIAorAIM, _Result);
                        break;
                    case TQueueUIActions.Job_UpdateStatus:
                        // A direct status update serializes the group as given, with whatever
                        // statuses the caller set on it.
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Job_UpdateStatus, _Result);
                        break;
                    case TQueueUIActions.ScanSQL_UpdateStatus:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.ScanSQL_UpdateStatus, _Result);
                        break;
                    case TQueueUIActions.LoadResumeInfo:
                        _Result = ((QueueGroup)_QueueGroup.CloneWithoutJobs()).toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.LoadResumeInfo, _Result);
                        break;
                    case TQueueUIActions.IsPauseAlready:
                        _Result = ((QueueGroup)_QueueGroup.CloneWithoutJobs()).toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.IsPauseAlready, _Result);
                        break;
                    case TQueueUIActions.GenerateQueueJobReport_Request:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.GenerateQueueJobReport_Request, _Result);
                        break;
                    case TQueueUIActions.GenerateQueueSummaryReport_Request:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.GenerateQueueSummaryReport_Request, _Result);
                        break;
                    case TQueueUIActions.Job_DoSendReturnScript:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.Job_DoSendReturnScript, _Result);
                        break;
                    case TQueueUIActions.RequestBMFVersion:
                        _Result = ((QueueGroup)_QueueGroup.CloneWithoutJobs()).toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.RequestBMFVersion, _Result);
                        break;
                    case TQueueUIActions.SendJobToBMF:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.SendJobToBMF, _Result);
                        break;
                    case TQueueUIActions.GetAllPausedConnection:
                        _Result = ((QueueGroup)_QueueGroup.CloneWithoutJobs()).toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.GetAllPausedConnection, _Result);
                        break;
                    case TQueueUIActions.CaptureBindVars:
                        _Result = _QueueGroup.toXML();
                        _Result = attachtoXMLCommand((TQueueUIActions)TQueueUIActions.CaptureBindVars, _Result);
                        break;
                }

            }

            return _Result;
        }

        /// <summary>
        /// Store the Unaccepted(Invalid) request
        /// 
        /// This is currently used in Batch Opt when no active engines are available to find appropriate term request that need to be delayed
        /// </summary>
        /// <param name="aCommand"></param>
        /// <param name="aMessage"></param>
        /// <param name="_Result"></param>
        private void BatchOptDelayAbortPauseStatusXML(object aCommand, QueueGroup aMessage, ref String _Result)
        {
            // Each call appends one entry (original command, group, built XML) to the shared list.
            // Nothing checks for an earlier entry of the same group, so several can pile up, kept
            // in insertion order.
            BatchOptDelayedAbortPauseStatusXML.Add(new Tuple<object, object, string>(aCommand, aMessage, _Result));
            // Emptying the caller's string through ref makes ProcessGetXML return empty, so the
            // status update is held rather than sent now.
            _Result = String.Empty;
        }


        /// <summary>
        /// Resend the request and clear the stored Unaccepted(Invalid) request group 
        /// 
        /// This is currently used in Batch Opt when no active engines are available to find appropriate term request that need to be delayed
        /// </summary>
        /// <param name="aCommand"></param>
        /// <param name="aMessageSend"></param>
        /// <param name="aMessageReturn"></param>
        private void BatchOptHandleDelayedAbortPauseStatusXML(TCommandWithCallerID aCommand, object aMessageSend, string aMessageReturn)
        {
            // Entries to release are gathered here first, so the shared list is changed only by
            // removals during the scan and the work runs afterwards.
            List<Tuple<object, object, string>> _ExecCombinations = new List<Tuple<object, object, string>>();
            // Only a reply exactly equal to one of the two completion markers releases anything.
            // The comparison is ordinal and case-sensitive, and any other reply leaves the stored
            // list as it is.
            if(aMessageReturn == "<Abort>Complete</Abort>" 
                || aMessageReturn == "<Pause>Complete</Pause>")
            {
                // If the sent message is not a QueueGroup, the scope is null, IsIncludedScope
                // accepts every stored group, and all entries are released.
                QueueGroup _ScopeOfAbortClosing = aMessageSend as QueueGroup;
                // Walking backward keeps RemoveAt from shifting entries not yet visited. Example:
                // with stored [A in g1, B in g2, C in g1] and a g1 scope with no jobs, C and then
                // A are removed. The release list becomes [C, A] and the stored list [B].
                for (int i = BatchOptDelayedAbortPauseStatusXML.Count - 1; i >= 0; i--)
                {
                    Tuple<object, object, string> hComb = BatchOptDelayedAbortPauseStatusXML[i];
                    QueueGroup _Q2 = hComb.Item2 as QueueGroup;
                    if (_Q2 != null && IsIncludedScope(_ScopeOfAbortClosing, _Q2))
                    {
                        _ExecCombinations.Add(hComb);
                        BatchOptDelayedAbortPauseStatusXML.RemoveAt(i);
                    }
                }
                if (TCommon.HasElement(_ExecCombinations))
                {
                    // Reversing restores insertion order, so the example's [C, A] becomes [A, C]
                    // and the updates go out in the order they were stored.
                    _ExecCombinations.Reverse();
                    foreach (var hComb in _ExecCombinations)
                    {
                        // Each released entry goes through ExecuteInEngine with its stored
                        // command, group and XML. Every request string that yields is passed to
                        // ProcessEngineRequest with the same command and group.
                        foreach (string _EngineRequest in ExecuteInEngine(hComb.Item1, hComb.Item2, hComb.Item3))
                        {
                            ProcessEngineRequest(hComb.Item1, hComb.Item2, _EngineRequest);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For BatchOpt usage, if the request exist in the scope of the delayed request it's going to be resend.
        /// </summary>
        /// <param name="scopegrp"></param>
        /// <param name="currgrp"></param>
        /// <returns></returns>
        private static bool IsIncludedScope(QueueGroup scopegrp, QueueGroup currgrp)
        {
            bool _Result = false;
            // A null scope matches any group.
            if (scopegrp == null)
            {
                _Result = true;
            }
            else
            {
                // Group IDs must match by ordinal comparison. A scope with no jobs then covers the
                // whole group.
                if (String.Equals(scopegrp.GroupID, currgrp.GroupID))
                {
                    if (scopegrp.GroupJobs.AllJobInfos.Count == 0)
                    {
                        _Result = true;
                    }

                    else
                    {
                        // Otherwise a match needs a job with the same JobID in both groups. In
                        // addition, either that scope job has no scanned SQL, which covers the
                        // whole job, or the two jobs share at least one scanned-SQL key. Example:
                        // a scope J1 with keys {3, 5} matches a current J1 with {5, 7} on key 5,
                        // but not a current J1 with {7}.
                        foreach (JobInfo k in currgrp.GroupJobs.AllJobInfos)
                        {
                            foreach (JobInfo j in scopegrp.GroupJobs.AllJobInfos)
                            {
                                if (String.Equals(j.JobID, k.JobID))
                                {
                                    if (j.ScanSQL.Count == 0)
                                    {
                                        _Result = true;
                                        // The breaks stop the loops once a match sets the result,
                                        // and the checks after each inner loop carry that exit
                                        // outward.
                                        break;
                                    }
                                    else
                                    {
                                        foreach (KeyValuePair<int, ScanedSQL> t in k.ScanSQL)
                                        {
                                            foreach (KeyValuePair<int, ScanedSQL> s in j.ScanSQL)
                                            {
                                                if (t.Key == s.Key)
                                                {
                                                    _Result = true;
                                                    break;
                                                }
                                            }
                                            if (_Result)
                                                break;
                                        }
                                    }
                                }
                            }
                            if (_Result)
                                break;
                        }
                    }
                }

            }
            return _Result;
        }


        /// <summary>
        /// Builds the status command that goes with a lab or queue command: a status-update action
        /// wrapped with the caller's user control ID, plus the session or reduced group carrying
        /// the new status. Each path that needs no such command sets both out values to null, since
        /// C# requires them to be assigned.
        /// </summary>
        public override void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage)
        {
            if (LabCommon.IsActually<TLabUIActions>(aCommand))
            {
                TLabUIActions _UIAction = LabCommon.GetTheCommandPartOf<TLabUIActions>(aCommand);
                TuningSession _TuningSession = null;
                switch (_UIAction)
                {
                    // Plan requests set the session status to WaitingForGetPlan on the passed
                    // session itself and return that session with a scenario status change.
                    case TLabUIActions.LabGetScenarioPlan:
                    case TLabUIActions.LabGetScenarioVirtualPlan:
                    case TLabUIActions.LabRefreshAllPlan:
                    case TLabUIActions.LabFillMissingPlan:
                    case TLabUIActions.LabCTRFillPlan:
                        // aCommand must be a TCommandWithCallerID here, because its UserControlID
                        // is read through a direct cast.
                        aPreCommand = new TCommandWithCallerID(TLabUIActions.LabChangeScenarioStatus,
                                                                 ((TCommandWithCallerID)aCommand).UserControlID);
                        _TuningSession = (TuningSession)aMessage;
                        _TuningSession.SetStatus(TLabScenarioStatus.WaitingForGetPlan);
                        aPreMessage = _TuningSession;
                        return;
                    case TLabUIActions.LabRequestTablespace:
                        _TuningSession = (TuningSession)aMessage;
                        // A tablespace request is echoed back as its own pre-command. It switches
                        // to the custom test run variant when the session has test run arguments,
                        // and the session status is reset to None.
                        aPreCommand = new TCommandWithCallerID((TLabUIActions)(_TuningSession.HasCTRTestRunArguments() ?
                                                                TLabUIActions.LabCTRRequestTablespaceTestRun : TLabUIActions.LabRequestTablespace),
                                                                ((TCommandWithCallerID)aCommand).UserControlID);
                        _TuningSession.SetStatus(TLabScenarioStatus.None);
                        aPreMessage = _TuningSession;
                        return;
                        
                    case TLabUIActions.LabGetBindVarList:
                    case TLabUIActions.LabGetBindVarListWithExeSQL:
                        aPreCommand = new TCommandWithCallerID(TLabUIActions.LabChangeScenarioStatus,
                                                                ((TCommandWithCallerID)aCommand).UserControlID);
                        _TuningSession = (TuningSession)aMessage;
                        // When scenarios exist, the passed session's status is set to
                        // DetectingBindVars and the session itself becomes the pre-message.
                        if (_TuningSession.ScenarioList.Count > 0)
                        {
                            _TuningSession.SetStatus(TLabScenarioStatus.DetectingBindVars);
                            _TuningSession.OmitScenarioInXML = false; //the scenario data is sent along with the status change.
                        }
                        else
                        {
                            // The pre-message here is the clone built from the message, holding
                            // one new scenario with ID 0, type Original and subtype NotAssigned.
                            _TuningSession = ((TuningSession)aMessage).CloneWithoutScenario(new Scenario(0, TScenarioType.Original, TScenarioSubType.NotAssigned, TLabScenarioStatus.DetectingBindVars));
                            //without scenarios, an empty original scenario carries the bind variable detection status.
                        }
                        aPreMessage = _TuningSession;
                        return;
                    case TLabUIActions.LabExecuteSQL:
                    case TLabUIActions.LabExecuteSpecialSQL:
                    case TLabUIActions.LabMultiBindSetExecuteScenarios:
                    case TLabUIActions.LabMultiBindSetExecuteSpecialScenarios:
                    case TLabUIActions.LabBatchRunAuto:
                        _TuningSession = (TuningSession)aMessage;
                        // Sessions with custom test run arguments jump to the LabCTRBatchRunAuto
                        // case, so their waiting status is reported per bind set rather than per
                        // scenario.
                        if (_TuningSession.HasCTRTestRunArguments())
                        {
                            goto case TLabUIActions.LabCTRBatchRunAuto;
                        }
                        // Otherwise the session is marked ExecWaitingToStart and reported as a
                        // scenario status change.
                        _TuningSession.SetStatus(TLabScenarioStatus.ExecWaitingToStart);
                        aPreMessage = _TuningSession;
                        aPreCommand = new TCommandWithCallerID(TLabUIActions.LabChangeScenarioStatus,
                                                                ((TCommandWithCallerID)aCommand).UserControlID);
                        return;
                    case TLabUIActions.LabCTRBatchRunAuto:
                        _TuningSession = ((TuningSession)aMessage);
                        // The waiting status is placed on the bind sets through the custom test
                        // run arguments and reported with LabCTRChangeBindSetStatus.
                        _TuningSession.CustomTestRun.CommandArguments.BindSetStatus = TLabScenarioStatus.ExecWaitingToStart;
                        aPreMessage = _TuningSession;
                        aPreCommand = new TCommandWithCallerID(TLabUIActions.LabCTRChangeBindSetStatus,
                                                        ((TCommandWithCallerID)aCommand).UserControlID);

                        return;

                    default:
                        // Lab actions not listed get no pre-command.
                        aPreCommand = null;
                        aPreMessage = null;
                        break;
                }
            }
            else if (LabCommon.IsActually<TQueueUIActions>(aCommand))
            {
                // Queue commands are cast straight to TCommandWithCallerID here, so a bare enum
                // command throws InvalidCastException, although ProcessGetXML accepts both forms.
                switch ((TQueueUIActions)(((TCommandWithCallerID)aCommand).ActionCommand))
                {
                    case TQueueUIActions.Job_ScanBuffer:
                    case TQueueUIActions.ScanningResume:
                        QueueGroup _SendQGroup = (QueueGroup)aMessage;
                        QueueGroup _JobStatusToScan = null;

                        if (_SendQGroup.GroupJobs.AllJobInfos.Count > 0)
                        {
                            // For a scan, each job is duplicated with DeplicateJobInfoWithKeyOnly
                            // into a jobless clone of the group and marked WaitForScan. The
                            // resulting Job_UpdateStatus message names every job in the group.
                            _JobStatusToScan = ((QueueGroup)_SendQGroup.CloneWithoutJobs());

                            foreach (JobInfo _JobInfo in _SendQGroup.GroupJobs.AllJobInfos)
                            {
                                JobInfo _JinfoToChg = _JobInfo.DeplicateJobInfoWithKeyOnly();
                                //Mark each job as waiting for scan.
                                _JinfoToChg.Status = TOptQStatus.WaitForScan;
                                _JobStatusToScan.GroupJobs.AllJobInfos.Add(_JinfoToChg);
                            }
                            aPreCommand = new TCommandWithCallerID(TQueueUIActions.Job_UpdateStatus, ((TCommandWithCallerID)aCommand).UserControlID);
                            aPreMessage = _JobStatusToScan;
                        }
                        else
                        {
                            aPreCommand = null;
                            aPreMessage = null;
                        }
                        break;
                    case TQueueUIActions.ScanSQL_Optimize:
                    case TQueueUIActions.OptimizeResume:
                    case TQueueUIActions.ScanToOptResume:
                        // Optimization covers only the first job, whose scanned-SQL statuses
                        // become WaitForOpt through updateScanSQLStatus. The pre-command is set
                        // before the job check and cleared again when there are no jobs.
                        // ScanSQL_OptimizeFromScanCompleted is not listed, so it reaches the
                        // default.
                        aPreCommand = new TCommandWithCallerID(TQueueUIActions.ScanSQL_UpdateStatus, ((TCommandWithCallerID)aCommand).UserControlID);
                        _SendQGroup = (QueueGroup)aMessage;
                        
                        if (_SendQGroup.GroupJobs.AllJobInfos.Count > 0)
                        {
                            _JobStatusToScan = ((QueueGroup)_SendQGroup.CloneWithoutJobs());
                            _JobStatusToScan.GroupJobs.AllJobInfos.Add(_SendQGroup.GroupJobs.AllJobInfos[0].DeplicateJobInfoWithKeyOnly());
                            _JobStatusToScan.GroupJobs.AllJobInfos[0].updateScanSQLStatus(TOptQStatus.WaitForOpt);
                            aPreMessage = _JobStatusToScan;
                        }
                        else
                        {
                            aPreCommand = null;
                            aPreMessage = null;
                        }
                        break;
                    case TQueueUIActions.OptSQL_Execute:
                    case TQueueUIActions.ExecuteResume:
                    case TQueueUIActions.OptToExecResume:
                        // Execution works the same way with WaitForExe.
                        // OptSqL_ExecuteFromOptCompleted is not listed and reaches the default.
                        aPreCommand = new TCommandWithCallerID(TQueueUIActions.ScanSQL_UpdateStatus, ((TCommandWithCallerID)aCommand).UserControlID);
                        _SendQGroup = (QueueGroup)aMessage;
                        
                        if (_SendQGroup.GroupJobs.AllJobInfos.Count > 0)
                        {
                            _JobStatusToScan = ((QueueGroup)_SendQGroup.CloneWithoutJobs());
                            _JobStatusToScan.GroupJobs.AllJobInfos.Add(_SendQGroup.GroupJobs.AllJobInfos[0].DeplicateJobInfoWithKeyOnly());
                            _JobStatusToScan.GroupJobs.AllJobInfos[0].updateScanSQLStatus(TOptQStatus.WaitForExe);
                            aPreMessage = _JobStatusToScan;
                        }
                        else
                        {
                            aPreCommand = null;
                            aPreMessage = null;
                        }
                        break;
                    case TQueueUIActions.UpdateSQLLevelSchema:
                        _SendQGroup = (QueueGroup)aMessage;
                        if (_SendQGroup.GroupJobs.AllJobInfos.Count > 0)
                        {
                            // A schema update builds SettingSQLSchema only when the first job's
                            // entry read through GetFirst has a ParsingSchema. Otherwise, or when
                            // there are no jobs, there is no pre-command.
                            if (_SendQGroup.GroupJobs.AllJobInfos[0].GetFirst.ParsingSchema != null)
                            {
                                aPreCommand = new TCommandWithCallerID(TQueueUIActions.ScanSQL_UpdateStatus, ((TCommandWithCallerID)aCommand).UserControlID);
                                _JobStatusToScan = ((QueueGroup)_SendQGroup.CloneWithoutJobs());
                                _JobStatusToScan.GroupJobs.AllJobInfos.Add(_SendQGroup.GroupJobs.AllJobInfos[0].DeplicateJobInfoWithKeyOnly());
                                _JobStatusToScan.GroupJobs.AllJobInfos[0].updateScanSQLStatus(TOptQStatus.SettingSQLSchema);
                                aPreMessage = _JobStatusToScan;
                            }
                            else
                            {
                                aPreCommand = null;
                                aPreMessage = null;
                            }
                        }
                        else
                        {
                            aPreCommand = null;
                            aPreMessage = null;
                        }
                        break;
                    default:
                        aPreCommand = null;
                        aPreMessage = null;
                        break;
                }
            }
            else
            {
                // Commands of any other type are logged and get no pre-command.
                TLogMessage.SendLog(LogCategory.ltTlgCommand, "Unexpected command type received in ProcessGetPreProcInfo.");
                aPreCommand = null;
                aPreMessage = null;
            }
        }
        #endregion
    }
}
