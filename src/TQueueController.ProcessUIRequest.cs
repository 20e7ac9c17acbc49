/*
 * Routes requests from the lab and queue screens to the engine and turns the engine's XML replies
 * back into objects for the caller. A lab command passes through four stages: the request XML is
 * built from the message, it is sent with ExecuteInEngine, each reply is checked for errors that
 * are reported to the session and main screens, and the replies are rebuilt into TuningSessions
 * whose status is pushed to the screens before a result is returned. A queue command is serialized
 * from its QueueGroup or other message and sent the same way, and its replies are parsed into
 * queue groups, job lists or scan groups. Some commands never reach the engine and are handed
 * straight to another controller location or screen. Bind-variable replies are split and sent on
 * as single-job execute requests.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;

using Quest.Tuning.Oracle.SQLAnalysis;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Controller class for Queue module
    /// </summary>
    public partial class TQueueController : TWinBaseController
    {
        #region ProcessUIRequest
        /// <summary>
        /// Process request from UI
        /// </summary>
        /// <param name="aCommand">Command from UI</param>
        /// <param name="aMessage">Input argument of requested command</param>
        /// <returns>Execution result</returns>
        public override object ProcessUIRequest(
            object aCommand, object aMessage)
        {
            //Lab related command
            if (LabCommon.IsActually<TLabUIActions>(aCommand))
            {
                // aCommand may carry more than the bare lab action. Only the extracted action
                // drives the switches below, while the full aCommand is still what usage
                // statistics receive in the cases that record them.
                TLabUIActions lCommand =
                    LabCommon.GetTheCommandPartOf<TLabUIActions>(aCommand);

                #region 1st Processing
                // Holds the engine's replies, one XML string per element. Every later stage
                // iterates or indexes this list without a null check, so ExecuteInEngine has to
                // return a list, even an empty one.
                List<string> lRetXMLs;

                // Request body and the final command text sent to the engine. Cases that return
                // early in the first stage leave both empty and never reach the engine call.
                string lRequestXML = "";
                string lCommand1st = "";

                // First stage: decides per command whether the engine is called at all. A case
                // that breaks leaves lCommand1st set for the engine call. A case that returns
                // skips the engine and every later stage, and the caller gets null.
                switch (lCommand)
                {
                    #region Create lab XML
                    // For this large group aMessage must be a TuningSession, or the cast throws.
                    // Its toXML takes the command, so the serialized body can differ per action,
                    // and attachtoXMLCommand then wraps that body together with the command into
                    // the text sent to the engine.
                    case TLabUIActions.LabCreateNewLab:
                    case TLabUIActions.LabModifyScenario:
                    case TLabUIActions.LabModifyScenarioComment:
                    case TLabUIActions.LabModifyIndex:
                    case TLabUIActions.LabModifyIndexStatus:
                    case TLabUIActions.LabNewIndex:
                    case TLabUIActions.LabAddIndex:
                    case TLabUIActions.LabDeleteIndex:
                    case TLabUIActions.LabUnlinkIndex:
                    case TLabUIActions.LabLoadScenarioDetail:
                    case TLabUIActions.LabSetConnection:
                    case TLabUIActions.LabModifyBindVarList:
                    case TLabUIActions.LabSetDefaultBindVar:
                    case TLabUIActions.LabCaptureBindVars:
                    case TLabUIActions.LabCaptureBindVarsAll:
                    case TLabUIActions.LabChangeScenarioStatus:
                    case TLabUIActions.LabSaveLab:
                    case TLabUIActions.LabDeleteLab:
                    case TLabUIActions.LabCloseLab:
                    case TLabUIActions.LabModifyLab:
                    case TLabUIActions.LabModifyTablespace:
                    case TLabUIActions.LabCreateUserDefinedAlternative:
                    case TLabUIActions.LabRestartLabKeepOriginal:
                    case TLabUIActions.LabRestartLabClearOriginal:
                    case TLabUIActions.LabSaveBestPracticesSQLText:
                    case TLabUIActions.LabGetSessionParameter:
                    case TLabUIActions.LabSetSessionParameter:
                    case TLabUIActions.LabGetOutlineCategory:
                    case TLabUIActions.LabGetAllScenariosInfo:
                    case TLabUIActions.LabInitDeployOutline:
                    case TLabUIActions.LabDeployOutline:
                    case TLabUIActions.LabGetIDOfScenariosWithoutActualPlan:
                    case TLabUIActions.LabCheckValidScenario:
                    case TLabUIActions.LabSetBestAltForOptQ:
                    case TLabUIActions.LabRefreshDescDetail:
                    case TLabUIActions.LabRequestPlanBaselineSQLHandle:
                    case TLabUIActions.LabDeployBaseline:
                    case TLabUIActions.LabBaselineScript:
                    case TLabUIActions.LabGetDeployBaselineDetail:
                    case TLabUIActions.LabModifyTestRunCriteria:
                    case TLabUIActions.LabGetMultiBindSetTestRunCriteria:
                    case TLabUIActions.LabGetLastMultiBindSetTestRunCriteria:
                    case TLabUIActions.LabModifyMultiBindSetTestRunCriteria:
                    case TLabUIActions.LabGetTestRunCriteria:
                    case TLabUIActions.LabModifyTestRunCurrentCriteria:
                    case TLabUIActions.LabGetTestRunCurrentCriteria:
                    case TLabUIActions.LabModifyMultiBindSetTestRunCurrentCriteria:
                    case TLabUIActions.LabGetMultiBindSetTestRunCurrentCriteria:
                    case TLabUIActions.LabRenameScenario:
                    case TLabUIActions.LabSQLTranslationGetProfiles:
                    case TLabUIActions.LabSQLTranslationCreateProfile:
                    case TLabUIActions.LabGetExplanPlanFromTxt:
                    case TLabUIActions.LabSQLTranslationMatchExistingTranslation:
                    case TLabUIActions.LabCTRSetupSQLSaveSelection:
                    case TLabUIActions.LabCTRSetupSQLLoadSelection:
                    case TLabUIActions.LabCTRSetupBindLoadBindSets:
                    case TLabUIActions.LabCTRSetupBindSaveBindSets:
                    case TLabUIActions.LabGetSQLRelatedDBObj:
                    case TLabUIActions.LabCTRSetupWizardSaveSettings:
                    case TLabUIActions.LabCTRSetupWizardLoadSettings:
                    case TLabUIActions.LabCTRResultLoadResult:
                    case TLabUIActions.LabCTRResultLoadResultDetail:
                    case TLabUIActions.LabCTRResultSaveGoal:
                    case TLabUIActions.LabCTRSaveStage:
                    case TLabUIActions.LabCTRLoadStage:
                    case TLabUIActions.LabCTRChangeBindSetStatus:
                    case TLabUIActions.LabCTRMultiBindVarSetsSnapshot:
                    case TLabUIActions.LabCTRMultiBindVarSetsRollback:
                    case TLabUIActions.LabCTRMultiBindVarSetsCommit:
                    case TLabUIActions.LabCTRSetupWizardCheckChange:
                    case TLabUIActions.LabCTRIsEmptyScenarios:
                    case TLabUIActions.LabCTRIsEmptyBindSets:
                    case TLabUIActions.LabCTRConfirmedClearSQLSelection:
                    case TLabUIActions.LabCTRSaveUserData:
                    case TLabUIActions.LabCTRLoadUserData:
                    case TLabUIActions.LabSaveRewriteSettings:
                    case TLabUIActions.LabPerformValidation:
                        //Process data
                        lRequestXML = ((TuningSession)aMessage).toXML(lCommand);

                        //Attaching data to command
                        lCommand1st = attachtoXMLCommand(lCommand, lRequestXML);

                        // All commands of this group go on to the engine call with the wrapped
                        // session XML.
                        break;

                    // No session data is serialized here, so only the command is wrapped, with an
                    // empty body. aMessage is still passed to ExecuteInEngine below, and its
                    // replies are checked and returned like those of the large group above.
                    case TLabUIActions.LabGetBindVarDataTypes:
                        //Attaching data to command
                        lCommand1st = attachtoXMLCommand(lCommand, string.Empty);

                        break;

                    // Usage statistics are recorded from the original aCommand and message before
                    // the session is serialized. Apart from that step, this case builds its
                    // request exactly like the large group above.
                    case TLabUIActions.LabSQLTranslationDeploy:
                        ProcessUsageStatisticsCollection(aCommand, aMessage);

                        //Process data
                        lRequestXML = ((TuningSession)aMessage).toXML(lCommand);

                        //Attaching data to command
                        lCommand1st = attachtoXMLCommand(lCommand, lRequestXML);

                        break;
                    #endregion Create lab XML

                    #region Abort Execution XML
                    // An abort needs the status ID of the run being aborted. The lookup tries
                    // three kinds of running command in a fixed order: LabCTRTestRun, then
                    // LabMultiBindSetExecuteScenarios, then
                    // LabMultiBindSetExecuteSpecialScenarios. Each is matched against aMessage
                    // through MatchCommandRequestForAbortOneExecution, and the first non-empty ID
                    // wins.
                    case TLabUIActions.LabCTRAbortOneOfTheExecution:
                        string lSessionID = GetStatusIDFor(TLabUIActions.LabCTRTestRun,
                            aMessage,
                            new TMatchCommandAndContext(MatchCommandRequestForAbortOneExecution));

                        // Runs only when the test-run lookup found nothing, so a test-run match is
                        // never overridden by a multi-bind-set match. Null and empty results are
                        // treated alike.
                        if (string.IsNullOrEmpty(lSessionID))
                        {
                            lSessionID = GetStatusIDFor(TLabUIActions.LabMultiBindSetExecuteScenarios,
                            aMessage,
                            new TMatchCommandAndContext(MatchCommandRequestForAbortOneExecution));
                        }

                        // Last fallback, for special multi-bind-set runs, tried only when both
                        // earlier lookups came back empty.
                        if (string.IsNullOrEmpty(lSessionID))
                        {
                            lSessionID = GetStatusIDFor(TLabUIActions.LabMultiBindSetExecuteSpecialScenarios,
                            aMessage,
                            new TMatchCommandAndContext(MatchCommandRequestForAbortOneExecution));
                        }

                        // With an ID found, the session is serialized and the ID is attached to
                        // the command text as a third argument. With none, null is returned and
                        // nothing is sent to the engine.
                        if (!string.IsNullOrEmpty(lSessionID))
                        {
                            //Process data
                            lRequestXML = ((TuningSession)aMessage).toXML(lCommand);
                            //Attaching data to command
                            lCommand1st = attachtoXMLCommand(lCommand, lRequestXML, lSessionID);
                        }
                        else
                        {
                            // No matching run means there is nothing to abort, so the request ends
                            // here without any screen update.
                            return null;
                        }
                        break;

                    // Same abort pattern, with a single lookup against running LabAutoOptimize
                    // commands. If there is no match, null is returned and there is no engine
                    // call.
                    case TLabUIActions.LabAutoOptimizeAbortOneOfTheExecution:
                        string loptSessionID = GetStatusIDFor(TLabUIActions.LabAutoOptimize,
                            aMessage,
                            new TMatchCommandAndContext(MatchCommandRequestForAbortOneExecution));
                        if (!string.IsNullOrEmpty(loptSessionID))
                        {
                            //Process data
                            lRequestXML = ((TuningSession)aMessage).toXML(lCommand);

                            //Attaching data to command
                            lCommand1st = attachtoXMLCommand(lCommand, lRequestXML, loptSessionID);
                        }
                        else
                        {
                            return null;
                        }
                        break;

                    // Same abort pattern for running LabAutoBaseline commands. Like the
                    // auto-optimize abort, it has no fallback lookups.
                    case TLabUIActions.LabAutoBaselineAbortOneOfTheExecution:
                        string lBaselineSessionID = GetStatusIDFor(TLabUIActions.LabAutoBaseline,
                            aMessage,
                            new TMatchCommandAndContext(MatchCommandRequestForAbortOneExecution));
                        if (!string.IsNullOrEmpty(lBaselineSessionID))
                        {
                            //Process data
                            lRequestXML = ((TuningSession)aMessage).toXML(lCommand);

                            //Attaching data to command
                            lCommand1st = attachtoXMLCommand(lCommand, lRequestXML, lBaselineSessionID);
                        }
                        else
                        {
                            return null;
                        }
                        break;
                    #endregion Abort Execution XML

                    // Handled entirely by the workflow controller with the original message. The
                    // engine is not called and the caller gets null.
                    case TLabUIActions.Lab_CloseSession_SendBackToQueue:
                        ExecuteInControllerImmediately(TMessageLocation.WorkflowController,
                            WorkflowControllerCommandType.Lab_CloseSession_SendBackToQueue,
                            aMessage);
                        return null;
                    // Unlike the other engine-bound cases, aMessage here must be a LabRebarData,
                    // whose toXML takes no command argument. Its replies are still read as
                    // TuningSessions in the fourth stage.
                    case TLabUIActions.LabRebarDataIntegration:
                        //Process data
                        lRequestXML = ((LabRebarData)aMessage).toXML();

                        //Attaching data to command
                        lCommand1st = attachtoXMLCommand(lCommand, lRequestXML);

                        break;
                    // Asks the main form to focus the lab module. No message data is needed, and
                    // the engine is not involved.
                    case TLabUIActions.FocusSelfModule:
                        ExecuteInControllerImmediately(TMessageLocation.MainForm,
                            WorkflowControllerCommandType.Focus_SQL_Lab_Module,
                            null);

                        return null;
                    // Sends LabFocusLabSession to the session tab screen, with aMessage passed
                    // both as the request and as the payload. There is no engine call.
                    case TLabUIActions.FocusSessionTab:
                        PassToUI(lCommand,
                            aMessage,
                            TLabControllerActions.LabFocusLabSession,
                            TQueueUserControl.ucTuneSessionTabMidUI,
                            aMessage);
                        return null;

                    // Records usage statistics, then issues two immediate requests in this order:
                    // the main form switches to the manage-plan tab, and the dispatcher is told to
                    // show that tab for the SQL carried in aMessage.
                    case TLabUIActions.SendSQLHandleToManagePlan:
                        ProcessUsageStatisticsCollection(aCommand, aMessage);
                        ExecuteInControllerImmediately(TMessageLocation.MainForm,
                            WorkflowControllerCommandType.Go_To_Manage_Plan_Tab,
                            null);
                        ExecuteInControllerImmediately(TMessageLocation.Dispatcher,
                            WorkflowControllerCommandType.Force_Show_Manage_Plan_Tab_With_SQL_ID,
                            aMessage);
                        return null;
                    // Same two navigation requests in the same order as SendSQLHandleToManagePlan,
                    // but without recording usage statistics.
                    case TLabUIActions.OpenManagePlan:
                        ExecuteInControllerImmediately(TMessageLocation.MainForm,
                            WorkflowControllerCommandType.Go_To_Manage_Plan_Tab,
                            null);
                        ExecuteInControllerImmediately(TMessageLocation.Dispatcher,
                            WorkflowControllerCommandType.Force_Show_Manage_Plan_Tab_With_SQL_ID,
                            aMessage);
                        return null;
                    // Any lab action not listed above is ignored: null is returned and nothing
                    // reaches the engine.
                    default:
                        return null;
                }
                #endregion 1st Processing

                // Logs the action name and the full command text just before it is sent.
                Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(LogCategory.eTestLog, "ProcessUIRequest to ExecuteInEngine: " + lCommand.ToString() + " " + lCommand1st);
                #region 2nd Processing [Call Engine]
                // Second stage: the engine is called with the action, the original message and the
                // prepared command text, and its replies come back as a list of XML strings.
                lRetXMLs = ExecuteInEngine(lCommand, aMessage, lCommand1st);

                // Each reply is logged on its own, including error replies that the next stage
                // will act on.
                foreach (string lTestLogString in lRetXMLs)
                {
                    Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(LogCategory.eTestLog, "ExecuteInEngine returns: " + lTestLogString);
                }
                #endregion 2nd Processing [Call Engine]
                #region 3rd Processing [Handle Engine Response]
                // Third stage: error checking. Commands fall into three groups that react
                // differently to an error reply. Commands without a case here, such as
                // LabGetAllScenariosInfo, go on to the fourth stage with no error check.
                switch (lCommand)
                {
                    #region Error handling [SessionID and DataBaseConnectionID comes in XML from Engine]
                    // First group: replies are checked in order, and the first error ends the
                    // request. isErrorMessage gives an Exception describing the error, or null for
                    // a normal reply. Replies after the first error are never examined.
                    case TLabUIActions.LabCreateNewLab:
                    case TLabUIActions.LabModifyScenario:
                    case TLabUIActions.LabModifyScenarioComment:
                    case TLabUIActions.LabModifyIndex:
                    case TLabUIActions.LabModifyIndexStatus:
                    case TLabUIActions.LabNewIndex:
                    case TLabUIActions.LabAddIndex:
                    case TLabUIActions.LabDeleteIndex:
                    case TLabUIActions.LabUnlinkIndex:
                    case TLabUIActions.LabLoadScenarioDetail:
                    case TLabUIActions.LabSetConnection:
                    case TLabUIActions.LabModifyBindVarList:
                    case TLabUIActions.LabSetDefaultBindVar:
                    case TLabUIActions.LabCaptureBindVars:
                    case TLabUIActions.LabCaptureBindVarsAll:
                    case TLabUIActions.LabChangeScenarioStatus:
                    case TLabUIActions.LabSaveLab:
                    case TLabUIActions.LabDeleteLab:
                    case TLabUIActions.LabCloseLab:
                    case TLabUIActions.LabModifyLab:
                    case TLabUIActions.LabAutoOptimizeAbortOneOfTheExecution:
                    case TLabUIActions.LabAutoBaselineAbortOneOfTheExecution:
                    case TLabUIActions.LabModifyTablespace:
                    case TLabUIActions.LabCreateUserDefinedAlternative:
                    case TLabUIActions.LabRestartLabKeepOriginal:
                    case TLabUIActions.LabRestartLabClearOriginal:
                    case TLabUIActions.LabSaveBestPracticesSQLText:
                    case TLabUIActions.LabGetSessionParameter:
                    case TLabUIActions.LabGetOutlineCategory:
                    case TLabUIActions.LabGetIDOfScenariosWithoutActualPlan:
                    case TLabUIActions.LabSetBestAltForOptQ:
                    case TLabUIActions.LabRebarDataIntegration:
                    case TLabUIActions.LabRequestPlanBaselineSQLHandle:
                    case TLabUIActions.LabGetDeployBaselineDetail:
                    case TLabUIActions.LabModifyTestRunCriteria:
                    case TLabUIActions.LabGetMultiBindSetTestRunCriteria:
                    case TLabUIActions.LabGetLastMultiBindSetTestRunCriteria:
                    case TLabUIActions.LabModifyMultiBindSetTestRunCriteria:
                    case TLabUIActions.LabGetTestRunCriteria:
                    case TLabUIActions.LabModifyTestRunCurrentCriteria:
                    case TLabUIActions.LabGetTestRunCurrentCriteria:
                    case TLabUIActions.LabModifyMultiBindSetTestRunCurrentCriteria:
                    case TLabUIActions.LabGetMultiBindSetTestRunCurrentCriteria:
                    case TLabUIActions.LabRenameScenario:
                    case TLabUIActions.LabSQLTranslationDeploy:
                    case TLabUIActions.LabSQLTranslationGetProfiles:
                    case TLabUIActions.LabSQLTranslationCreateProfile:
                    case TLabUIActions.LabGetExplanPlanFromTxt:
                    case TLabUIActions.LabSQLTranslationMatchExistingTranslation:
                    case TLabUIActions.LabCTRSetupSQLSaveSelection:
                    case TLabUIActions.LabCTRSetupSQLLoadSelection:
                    case TLabUIActions.LabCTRSetupBindLoadBindSets:
                    case TLabUIActions.LabCTRSetupBindSaveBindSets:
                    case TLabUIActions.LabGetBindVarDataTypes:
                    case TLabUIActions.LabGetSQLRelatedDBObj:
                    case TLabUIActions.LabCTRSetupWizardSaveSettings:
                    case TLabUIActions.LabCTRSetupWizardLoadSettings:
                    case TLabUIActions.LabCTRResultLoadResult:
                    case TLabUIActions.LabCTRResultLoadResultDetail:
                    case TLabUIActions.LabCTRResultSaveGoal:
                    case TLabUIActions.LabCTRAbortOneOfTheExecution:
                    case TLabUIActions.LabCTRSaveStage:
                    case TLabUIActions.LabCTRLoadStage:
                    case TLabUIActions.LabCTRChangeBindSetStatus:
                    case TLabUIActions.LabCTRMultiBindVarSetsSnapshot:
                    case TLabUIActions.LabCTRMultiBindVarSetsRollback:
                    case TLabUIActions.LabCTRMultiBindVarSetsCommit:
                    case TLabUIActions.LabCTRSetupWizardCheckChange:
                    case TLabUIActions.LabCTRIsEmptyScenarios:
                    case TLabUIActions.LabCTRIsEmptyBindSets:
                    case TLabUIActions.LabCTRConfirmedClearSQLSelection:
                    case TLabUIActions.LabCTRSaveUserData:
                    case TLabUIActions.LabCTRLoadUserData:
                    case TLabUIActions.LabSaveRewriteSettings:
                        //If more than one XMl is passed, control can be added
                        //to check for all the XML.

                        foreach (string RetXML in lRetXMLs)
                        {
                            Exception e = isErrorMessage(RetXML);
                            if (e != null)
                            {
                                // Only these six commands show a message box. For the rest of this
                                // group, the error reaches the user only through the screen
                                // notifications below.
                                if (lCommand == TLabUIActions.LabCreateNewLab ||
                                   lCommand == TLabUIActions.LabChangeScenarioStatus ||
                                   lCommand == TLabUIActions.LabGetTestRunCriteria ||
                                   lCommand == TLabUIActions.LabGetTestRunCurrentCriteria ||
                                   lCommand == TLabUIActions.LabSaveRewriteSettings ||
                                   lCommand == TLabUIActions.LabSQLTranslationMatchExistingTranslation)
                                {
                                    // This exact reply text, compared ordinally, is kept out of
                                    // the message box and the error log. The screen notifications
                                    // and the log line below still run for it.
                                    if (!string.Equals(RetXML, "<Error>Unable To Execute COM Server</Error>"))
                                    {
                                        Quest.Tuning.Common.DebugLog.TLogMessage.SendError(LogCategory.eTestLog, e.Message);
                                        ShowMessage.Error(e.Message, MessageBoxButtons.OK);
                                    }

                                }

                                // Each error first brings the lab session tab into focus, then
                                // sends the command-specific error action returned by
                                // MapCommandToTLabControllerActionsError to the main screen. The
                                // caller's message is the payload both times.
                                PassToUI(lCommand,
                                        aMessage,
                                        TLabControllerActions.LabFocusLabSession,
                                        TQueueUserControl.ucTuneSessionTabMidUI,
                                        aMessage);

                                PassToUI(lCommand,
                                    aMessage,
                                    MapCommandToTLabControllerActionsError(lCommand),
                                    TQueueUserControl.ucTuneMainMidUI,
                                    aMessage);

                                // The raw error reply is logged, and null is returned before the
                                // fourth stage, so no session status updates are sent for a failed
                                // request.
                                Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(LogCategory.eTestLog, "Error in result XML from Engine in ProcessUIRequest: " + RetXML);
                                return null;
                            }
                        }
                        break;
                    #endregion Error handling [SessionID and DataBaseConnectionID comes in XML from Engine]

                    #region Error handling [Only ErrorMessage in Result]
                    // Second group: unlike the first, an error does not stop the loop. Every reply
                    // is examined, each error is reported and flagged, and null is returned only
                    // after all replies are handled.
                    case TLabUIActions.LabSetSessionParameter:
                    case TLabUIActions.LabInitDeployOutline:
                    case TLabUIActions.LabCheckValidScenario:
                    case TLabUIActions.LabRefreshDescDetail:
                    case TLabUIActions.LabDeployBaseline:
                    case TLabUIActions.LabBaselineScript:
                        // Set once any reply in the batch is an error, and checked after the loop.
                        bool flag = false;

                        foreach (string RetXML in lRetXMLs)
                        {
                            Exception e = isErrorMessage(RetXML);
                            if (e != null)
                            {
                                // Same excluded reply text as in the first group. Any other error
                                // is logged, and of the commands that reach this group, a message
                                // box is shown only for LabSetSessionParameter and
                                // LabInitDeployOutline.
                                if (!string.Equals(RetXML, "<Error>Unable To Execute COM Server</Error>"))
                                {
                                    Quest.Tuning.Common.DebugLog.TLogMessage.SendError(LogCategory.eTestLog, e.Message);
                                    switch (lCommand)
                                    {
                                        case TLabUIActions.LabSetSessionParameter:
                                        case TLabUIActions.LabInitDeployOutline:
                                        case TLabUIActions.LabGetTestRunCriteria:
                                        case TLabUIActions.LabGetTestRunCurrentCriteria:
                                            ShowMessage.Error(e.Message, MessageBoxButtons.OK);
                                            break;
                                        default:
                                            break;
                                    }

                                }

                                // These screen notifications repeat once per error reply, because
                                // the loop continues past errors.
                                PassToUI(lCommand,
                                        aMessage,
                                        TLabControllerActions.LabFocusLabSession,
                                        TQueueUserControl.ucTuneSessionTabMidUI,
                                        aMessage);

                                PassToUI(lCommand,
                                    aMessage,
                                    MapCommandToTLabControllerActionsError(lCommand),
                                    TQueueUserControl.ucTuneMainMidUI,
                                    aMessage);

                                Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(LogCategory.eTestLog, "Error in result XML from Engine in ProcessUIRequest: " + RetXML);
                                // Recording the error instead of returning lets later replies in
                                // the batch still deliver their clear-data notices.
                                flag = true;
                            }
                            else
                            {
                                //Check if any scenario indicates Clear Data in Setup Tab
                                TuningSession lSession = new TuningSession(RetXML);
                                // A normal reply is parsed as a TuningSession. If any of its
                                // scenarios is marked for clearing data, the parsed session goes
                                // to the main screen with LabClearScenarioWithXML, even when
                                // another reply in the same batch was an error.
                                if (lSession.HasAnyScenarioWithClearData())
                                {
                                    PassToUI(lCommand
                                            , aMessage
                                            , TLabControllerActions.LabClearScenarioWithXML
                                            , TQueueUserControl.ucTuneMainMidUI
                                            , lSession);
                                }
                            }

                        }

                        // An error anywhere in the batch ends the request with null, after all
                        // clear-data notices have been sent.
                        if (flag)
                        {
                            return null;
                        }
                        break;

                    #endregion Error handling [Only ErrorMessage in Result]
                    #region Error handling [Clear Data]
                    // Third group, LabPerformValidation only: the first error returns at once, as
                    // in the first group but without a message box, while normal replies before it
                    // still send clear-data notices as in the second group. Example: replies
                    // [normal with clear data, error, normal] send one clear notice, then the two
                    // error notifications, then return null, and the third reply is never read.
                    case TLabUIActions.LabPerformValidation:
                        //If more than one XMl is passed, control can be added
                        //to check for all the XML.

                        foreach (string RetXML in lRetXMLs)
                        {
                            Exception e = isErrorMessage(RetXML);
                            if (e != null)
                            {
                                PassToUI(lCommand,
                                        aMessage,
                                        TLabControllerActions.LabFocusLabSession,
                                        TQueueUserControl.ucTuneSessionTabMidUI,
                                        aMessage);

                                PassToUI(lCommand,
                                    aMessage,
                                    MapCommandToTLabControllerActionsError(lCommand),
                                    TQueueUserControl.ucTuneMainMidUI,
                                    aMessage);

                                Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(LogCategory.eTestLog, "Error in result XML from Engine in ProcessUIRequest: " + RetXML);
                                return null;
                            }
                            else
                            {
                                //Check if any scenario indicates Clear Data in Setup Tab
                                TuningSession lSession = new TuningSession(RetXML);
                                if (lSession.HasAnyScenarioWithClearData())
                                {
                                    PassToUI(lCommand
                                            , aMessage
                                            , TLabControllerActions.LabClearScenarioWithXML
                                            , TQueueUserControl.ucTuneMainMidUI
                                            , lSession);
                                }
                            }
                        }
                        break;

                    #endregion Error handling [Clear Data]

                    // Commands without error handling pass through unchanged.
                    default:
                        break;
                }
                #endregion 3rd Processing [Handle Engine Response]

                #region 4th Processing Processing [Return to UI]
                // Fourth stage: every reply is parsed into one TuningSessions collection. Its
                // Sessions list, CategoryList and DeployScript feed the cases below.
                TuningSessions lSessions = new TuningSessions(lRetXMLs);

                // Chooses what the caller gets back. The default branch returns null even though
                // the engine was called.
                switch (lCommand)
                {
                    // For this group, every returned session updates the screens and the first
                    // session becomes the result.
                    case TLabUIActions.LabCreateNewLab:
                    case TLabUIActions.LabModifyScenario:
                    case TLabUIActions.LabModifyScenarioComment:
                    case TLabUIActions.LabModifyIndex:
                    case TLabUIActions.LabModifyIndexStatus:
                    case TLabUIActions.LabNewIndex:
                    case TLabUIActions.LabAddIndex:
                    case TLabUIActions.LabDeleteIndex:
                    case TLabUIActions.LabUnlinkIndex:
                    case TLabUIActions.LabLoadScenarioDetail:
                    case TLabUIActions.LabSetConnection:
                    case TLabUIActions.LabModifyBindVarList:
                    case TLabUIActions.LabSetDefaultBindVar:
                    case TLabUIActions.LabCaptureBindVars:
                    case TLabUIActions.LabCaptureBindVarsAll:
                    case TLabUIActions.LabChangeScenarioStatus:
                    case TLabUIActions.LabSaveLab:
                    case TLabUIActions.LabDeleteLab:
                    case TLabUIActions.LabCloseLab:
                    case TLabUIActions.LabModifyLab:
                    case TLabUIActions.LabAutoOptimizeAbortOneOfTheExecution:
                    case TLabUIActions.LabAutoBaselineAbortOneOfTheExecution:
                    case TLabUIActions.LabModifyTablespace:
                    case TLabUIActions.LabCreateUserDefinedAlternative:
                    case TLabUIActions.LabRestartLabKeepOriginal:
                    case TLabUIActions.LabRestartLabClearOriginal:
                    case TLabUIActions.LabSaveBestPracticesSQLText:
                    case TLabUIActions.LabGetSessionParameter:
                    case TLabUIActions.LabSetSessionParameter:
                    case TLabUIActions.LabGetAllScenariosInfo:
                    case TLabUIActions.LabInitDeployOutline:
                    case TLabUIActions.LabGetIDOfScenariosWithoutActualPlan:
                    case TLabUIActions.LabCheckValidScenario:
                    case TLabUIActions.LabRebarDataIntegration:
                    case TLabUIActions.LabRefreshDescDetail:
                    case TLabUIActions.LabRequestPlanBaselineSQLHandle:
                    case TLabUIActions.LabDeployBaseline:
                    case TLabUIActions.LabGetDeployBaselineDetail:
                    case TLabUIActions.LabModifyTestRunCriteria:
                    case TLabUIActions.LabGetMultiBindSetTestRunCriteria:
                    case TLabUIActions.LabGetLastMultiBindSetTestRunCriteria:
                    case TLabUIActions.LabModifyMultiBindSetTestRunCriteria:
                    case TLabUIActions.LabGetTestRunCriteria:
                    case TLabUIActions.LabModifyTestRunCurrentCriteria:
                    case TLabUIActions.LabGetTestRunCurrentCriteria:
                    case TLabUIActions.LabModifyMultiBindSetTestRunCurrentCriteria:
                    case TLabUIActions.LabGetMultiBindSetTestRunCurrentCriteria:
                    case TLabUIActions.LabRenameScenario:
                    case TLabUIActions.LabSQLTranslationDeploy:
                    case TLabUIActions.LabSQLTranslationGetProfiles:
                    case TLabUIActions.LabSQLTranslationCreateProfile:
                    case TLabUIActions.LabGetExplanPlanFromTxt:
                    case TLabUIActions.LabSQLTranslationMatchExistingTranslation:
                    case TLabUIActions.LabCTRSetupSQLSaveSelection:
                    case TLabUIActions.LabCTRSetupSQLLoadSelection:
                    case TLabUIActions.LabCTRSetupBindLoadBindSets:
                    case TLabUIActions.LabCTRSetupBindSaveBindSets:
                    case TLabUIActions.LabGetBindVarDataTypes:
                    case TLabUIActions.LabGetSQLRelatedDBObj:
                    case TLabUIActions.LabCTRSetupWizardSaveSettings:
                    case TLabUIActions.LabCTRSetupWizardLoadSettings:
                    case TLabUIActions.LabCTRResultLoadResult:
                    case TLabUIActions.LabCTRResultLoadResultDetail:
                    case TLabUIActions.LabCTRResultSaveGoal:
                    case TLabUIActions.LabCTRAbortOneOfTheExecution:
                    case TLabUIActions.LabCTRSaveStage:
                    case TLabUIActions.LabCTRLoadStage:
                    case TLabUIActions.LabCTRChangeBindSetStatus:
                    case TLabUIActions.LabCTRMultiBindVarSetsSnapshot:
                    case TLabUIActions.LabCTRMultiBindVarSetsRollback:
                    case TLabUIActions.LabCTRMultiBindVarSetsCommit:
                    case TLabUIActions.LabCTRSetupWizardCheckChange:
                    case TLabUIActions.LabCTRIsEmptyScenarios:
                    case TLabUIActions.LabCTRIsEmptyBindSets:
                    case TLabUIActions.LabCTRConfirmedClearSQLSelection:
                    case TLabUIActions.LabCTRSaveUserData:
                    case TLabUIActions.LabCTRLoadUserData:
                    case TLabUIActions.LabSaveRewriteSettings:
                    case TLabUIActions.LabPerformValidation:
                        // With no parsed sessions, the request message itself is returned
                        // unchanged and no screen is updated.
                        if (lSessions.Sessions.Count > 0)
                        {
                            foreach(TuningSession lTuningSession in lSessions.Sessions)
                            {
                                // When the request carries a session, its mode is restored on
                                // every returned session before it is sent to the screens.
                                if (aMessage is TuningSession)
                                {
                                    lTuningSession.Mode = ((TuningSession)aMessage).Mode;
                                }
                                // Sessions still in NotCreated status are not pushed to the
                                // screens. Every other session goes with LabUpdateSessionStatus
                                // first to the queue tree and then to the session tab.
                                if (lTuningSession.LabSessionStatus
                                    != LabSessionStatus.NotCreated)
                                {
                                    PassToUI(lCommand,
                                        aMessage,
                                        TLabControllerActions.LabUpdateSessionStatus,
                                        TQueueUserControl.ucQueueTreeMid,
                                        lTuningSession);
                                    PassToUI(lCommand,
                                        aMessage,
                                        TLabControllerActions.LabUpdateSessionStatus,
                                        TQueueUserControl.ucTuneSessionTabMidUI,
                                        lTuningSession);
                                }
                                // For LabCreateNewLab, the ID of each returned session is added to
                                // NotFirstLoadLab.
                                if (lCommand == TLabUIActions.LabCreateNewLab)
                                {
                                    NotFirstLoadLab.Add(lTuningSession.SessionID);
                                }
                            }   

                            //When closing/deleting lab, discard outstanding dispatcher queues
                            if (lCommand == TLabUIActions.LabCloseLab || lCommand==TLabUIActions.LabDeleteLab)
                            {
                                // Only the first session's ID is used, so a close or delete reply
                                // is handled as concerning one lab. Its dispatcher queues are
                                // discarded after the status updates above were sent.
                                string sessionID = lSessions.Sessions[0].SessionID;
                                MapLabToDispatcherQueues.DiscardDispatcherQueuesOfLab(sessionID);
                            }

                            //For QAIT ==> DRAREVIO
                            return lSessions.Sessions[0];    
                        }

                        return aMessage;

                    // Requires at least one parsed session. Otherwise null is returned, unlike the
                    // group above, which returns the request.
                    case TLabUIActions.LabSetBestAltForOptQ:
                        if (lSessions.Sessions.Count > 0)
                        {
                            foreach (TuningSession lTuningSession in lSessions.Sessions)
                            {
                                //For QAIT ==> DRAREVIO
                                if (lTuningSession.FromProductModule == TBaseCommon.ProductModule.QAIT)
                                {
                                    WFSSRefreshQueue lWFSSRefreshQueue = new WFSSRefreshQueue();
                                    lWFSSRefreshQueue.SectionId = lTuningSession.OptQInfoToLab.SectionID;
                                    lWFSSRefreshQueue.TaskId = lTuningSession.OptQInfoToLab.TaskID;
                                    lWFSSRefreshQueue.ScanSQLId = lTuningSession.OptQInfoToLab.ScannedSQLID;

                                    ExecuteInControllerImmediately(TMessageLocation.WorkflowController,
                                       WorkflowControllerCommandType.Refresh_Queue
                                       , lWFSSRefreshQueue);

                                }

                                // Each returned session is sent to the screen in turn.
                                PassToUI(lCommand,
                                    aMessage,
                                    TLabControllerActions.LabSetBestAltForOptQ_Content,
                                    TQueueUserControl.ucTuneMainMidUI,
                                    lTuningSession);
                            }

                            //For QAIT ==> DRAREVIO
                            return lSessions.Sessions[0];
                        }
                        return null;

                    // Returns only the category list parsed from the replies. No screen is
                    // updated.
                    case TLabUIActions.LabGetOutlineCategory:
                        return lSessions.CategoryList;

                    // Returns the deploy script parsed from the replies. Error replies for this
                    // command already ended the request with null in the third stage.
                    case TLabUIActions.LabBaselineScript:
                        return lSessions.DeployScript;

                    default:
                        return null;
                }
                #endregion 4th Processing Processing [Return to UI]
            }

            #region Queue 
            // Queue branch: reached only when aCommand is not a lab action, because every path
            // through the lab branch returns.
            if (LabCommon.IsActually<TQueueUIActions>(aCommand))
            {
                // Queue
                TQueueUIActions lQueueUICmd;
                TCommandWithCallerID lValuePropertyObject;

                // The queue action may arrive wrapped in a TCommandWithCallerID, the same wrapper
                // the bind-variable cases below build for their execute requests, or as a bare
                // TQueueUIActions value.
                if (aCommand is TCommandWithCallerID)
                {
                    lValuePropertyObject = ((TCommandWithCallerID)aCommand);
                    lQueueUICmd = (TQueueUIActions)(lValuePropertyObject.ActionCommand);
                }
                else
                {
                    lQueueUICmd = (TQueueUIActions)aCommand;
                }

                Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(LogCategory.eTestLog, "ProcessUIRequest: " + lQueueUICmd.ToString());

                #region ProcessUIRequest
                #region Processing for non-xml input

                // These two commands never reach the engine. Connection checking runs directly on
                // the array of profile names in aMessage, and the preferences request goes to the
                // main form.
                if (lQueueUICmd == TQueueUIActions.CheckConnections)
                {
                    string[] lProfileNames = (string[])aMessage;

                    return TestAllConnectionDone(lProfileNames);
                }
                else if (lQueueUICmd == TQueueUIActions.OpenPreferencesWindow_QueueExeCriteria)
                {
                    base.ExecuteInControllerImmediately(TMessageLocation.MainForm,
                        WorkflowControllerCommandType.OpenPreferencesWindow_QueueExeCriteria,
                        null);
                    return null;
                }
                #endregion
                // Stays null for any command the return switch does not handle, such as Job_Delete
                // or Abort_Request, so those callers get null after the engine call.
                object lRetVal = null;

                #region Prepare input parameters

                string lRequestXML = "";
                string lCommand1st = "";


                // Working objects for building requests and parsing replies. Each is assigned only
                // in the cases that need it.
                QueueGroups lQueueGroups = null;
                QueueGroup lQueueGroup = null;

                JobInfo lJobInfo = null;

                JobGroups lJobGroups = null;
                CommonScanGroups lCommonScanGroups = null;
                CommonScanGroup lCommonScanGroup = null;


                Jobs lJobs = null;

                List<string> lRetXMLs;
                // Fallback group ID, copied into results whose parsed GroupID comes back empty. It
                // stays "-1" unless the request carries a QueueGroup with a non-null GroupID.
                string lGroupId = "-1";
                // Reads the request's group ID before any command-specific handling. Every command
                // except the two group-list commands and the four Inspector/Scanner requests must
                // carry a QueueGroup in aMessage, or this cast throws. The excluded commands carry
                // other types, such as the JobGroup and CommonScanGroup cast below.
                switch(lQueueUICmd)
                {
                    case TQueueUIActions.Queue_GetQueueGroups:
                        break;
                    case TQueueUIActions.Queue_GetQueueGroupDetailList:
                        break;
                    default:
                        if (lQueueUICmd != TQueueUIActions.InspectorGroups_Request &&
                        lQueueUICmd != TQueueUIActions.InspectorJobs_Request &&
                        lQueueUICmd != TQueueUIActions.ScannerGroups_Request &&
                        lQueueUICmd != TQueueUIActions.ScannerJobs_Request)
                        {
                            if (((QueueGroup)aMessage).GroupID != null)
                                lGroupId = ((QueueGroup)aMessage).GroupID;



                        }
                        break;
                }

                // Builds the request body. Cases that break without assigning leave lRequestXML
                // empty, so only the command itself is wrapped, while aMessage is still passed to
                // the engine call.
                switch (lQueueUICmd)
                {
                    // Use QueueGroup,Inspector,Scanner,ByPassJobs
                    case TQueueUIActions.JOb_AddFromQAIT:
                    case TQueueUIActions.Job_Modify:
                    case TQueueUIActions.Job_Get_Detail: 
                    case TQueueUIActions.Job_UpdateStatus:
                    case TQueueUIActions.ScanSQL_GetDetail:
                    case TQueueUIActions.ScanSQL_Modify:
                    case TQueueUIActions.ScanSQL_Refresh:
                    case TQueueUIActions.ScanSQL_UpdateStatus:
                    case TQueueUIActions.OptSQL_GetBestOptSQL: 
                    case TQueueUIActions.OptSQL_SetUDOptSQL:
                    case TQueueUIActions.OptSQL_SetBestOptSQL:
                    case TQueueUIActions.OptSql_ChangeBestOptSQL:
                    case TQueueUIActions.Job_IsEmptySQL:
                    case TQueueUIActions.ScanSQL_IsEmptyAlt:
                    case TQueueUIActions.Job_DoSendReturnScript:
                    case TQueueUIActions.LoadResumeInfo:
                    case TQueueUIActions.UpdatePreConfirmFlag:
                    case TQueueUIActions.IsNoRunTimeInfo:
                    case TQueueUIActions.RequestBMFVersion:
                    case TQueueUIActions.GetAllPausedConnection:
                    case TQueueUIActions.Queue_AddGroup:
                    case TQueueUIActions.Queue_ModifyGroup:

                        // The request group object itself is kept in lQueueGroup. For these
                        // commands, the return stage therefore fills engine data into the same
                        // object the caller passed in.
                        lQueueGroup = (QueueGroup)(aMessage);
                        lRequestXML = lQueueGroup.toXML();

                        break;

                    // lQueueGroup is still null at this point, so it always takes aMessage here.
                    case TQueueUIActions.IsPauseAlready:
                        if (lQueueGroup == null)
                        {
                            lQueueGroup = (QueueGroup)(aMessage);
                        }
                        if (aMessage == null)
                        {
                            lQueueGroup.GroupJobs.AllJobInfos.Clear();
                        }
                        lRequestXML = lQueueGroup.toXML();
                        break;

                    // Scanner and inspector job requests carry a CommonScanGroup and a JobGroup,
                    // each serialized by its own method. Their replies are parsed into new objects
                    // rather than into the request.
                    case TQueueUIActions.ScannerJobs_Request:
                        lCommonScanGroup = (CommonScanGroup)(aMessage);
                        lRequestXML = lCommonScanGroup.toXML();
                        break;
                    case TQueueUIActions.InspectorJobs_Request:
                        lRequestXML = ((JobGroup)aMessage).ToXML();
                        break;
                    // The request group is serialized and kept, because the return stage fills it
                    // and splits its jobs into execute requests.
                    case TQueueUIActions.ScanSQL_InputBindVars:                   //20061206 add 2 more commands to deal with ReplaceVar case
                        lQueueGroup = (QueueGroup)(aMessage);
                        lRequestXML = lQueueGroup.toXML();
                        break;

                    // These commands are also serialized from the request group, which is kept for
                    // the return stage.
                    case TQueueUIActions.ScanSQL_InputBindVarsExe:
                    case TQueueUIActions.ScanSQL_InputBindVarsPreExe: //new for the exec SQL 
                    case TQueueUIActions.GetBindVars://for ReplaceBindVar
                        lQueueGroup = (QueueGroup)(aMessage);
                        lRequestXML = lQueueGroup.toXML();
                        break;

                    // The group-list request serializes a whole QueueGroups collection rather than
                    // a single group.
                    case TQueueUIActions.Queue_GetQueueGroups:
                        lRequestXML = ((QueueGroups)aMessage).toXML();
                        break;

                    // These cases send no request body. Only the wrapped command and aMessage
                    // reach the engine.
                    case TQueueUIActions.Job_Delete:                            // Use aMessage Directlly
                    case TQueueUIActions.Job_DeleteAll:                         // Use aMessage Directlly 
                    case TQueueUIActions.Job_SendToUIAorAIM:                    // call Controller
                    case TQueueUIActions.Job_ScanBuffer:
                    case TQueueUIActions.Job_DoOptimize:
                    case TQueueUIActions.Job_DoSaveToRepository:

                    case TQueueUIActions.ScanSQLList_Request:

                    case TQueueUIActions.ScanSQL_Optimize:
                    case TQueueUIActions.ScanSQL_OptimizeFromScanCompleted:

                    case TQueueUIActions.OptSQL_Execute:
                    case TQueueUIActions.OptSqL_ExecuteFromOptCompleted:

                    case TQueueUIActions.ScanSQL_GoFirst:

                    case TQueueUIActions.Abort_Request:                         // Done in Engine, Here Only Pass Data	
                    case TQueueUIActions.PauseRquest:

                    case TQueueUIActions.Job_DoReturnScriptRequest:
                    case TQueueUIActions.Job_RequestReturnScript:

                    case TQueueUIActions.InspectorGroups_Request:
                    case TQueueUIActions.ScannerGroups_Request:

                    case TQueueUIActions.GenerateQueueJobReport_Request:
                    case TQueueUIActions.GenerateQueueSummaryReport_Request:

                    case TQueueUIActions.SendJobToBMF: // to UI ByPass, get info From UIByPass and save % Send it

                    case TQueueUIActions.CheckConnections:
                    case TQueueUIActions.OpenPreferencesWindow_QueueExeCriteria:

                    case TQueueUIActions.Queue_GetQueueGroupDetailList:

                    case TQueueUIActions.Queue_DeleteGroup:
                        break;
                }

                #endregion Prepare input parameters



                // Every queue command that gets this far goes to the engine, including those with
                // an empty body.
                lCommand1st = attachtoXMLCommand(lQueueUICmd, lRequestXML);
                lRetXMLs = base.ExecuteInEngine(lQueueUICmd, aMessage, lCommand1st);

                #region Do some checking on the engine result

                // Error replies stop the request only for these three commands, with a logged
                // error, a message box and a null result. For every other command, an error reply
                // goes on to the parsing below like any other reply.
                foreach (string lRetXML in lRetXMLs)
                {
                    Exception e = isErrorMessage(lRetXML);
                    if (e != null)
                    {
                        if (lQueueUICmd == TQueueUIActions.InspectorGroups_Request ||
                            lQueueUICmd == TQueueUIActions.ScannerGroups_Request ||
                            lQueueUICmd == TQueueUIActions.Queue_AddGroup)
                        {
                            Quest.Tuning.Common.DebugLog.TLogMessage.SendError(LogCategory.eTestLog, e.Message);
                            ShowMessage.Error(e.Message, MessageBoxButtons.OK);
                            return null;
                        }
                    }

                }



                #endregion




                #endregion

                #region Return to UI

                // Turns the replies into the value returned to the caller.
                switch (lQueueUICmd)
                {
                    // Return QueueGroup,Inspector,Scanner,ByPassJobs
                    case TQueueUIActions.Queue_GetQueueGroups:
                    // lQueueGroups is always null here, so a fresh collection is built. Each reply
                    // becomes one QueueGroup, and groups whose ID is null or "-1" are left out.
                    // Example: replies with IDs "3", "-1" and "5" give a collection of two groups.
                    case TQueueUIActions.Queue_GetQueueGroupDetailList:
                        if (lQueueGroups == null)
                        { 
                            lQueueGroups =  new QueueGroups();
                        }

                        foreach (string lRetXML in lRetXMLs)
                        {
                            lQueueGroup = new QueueGroup();
                            lQueueGroup.FillDatafromXML(lRetXML);

                            if (lQueueGroup.GroupID != null && !string.Equals(lQueueGroup.GroupID,"-1"))
                                lQueueGroups.FGroupCollection.Add(lQueueGroup);
                   
                        }

                        lRetVal = lQueueGroups;
                        break;
                    // Every reply is filled in turn into the same request group kept in
                    // lQueueGroup. An empty parsed GroupID is replaced by the request's ID: a
                    // request for group "7" whose reply has an empty GroupID returns group "7".
                    case TQueueUIActions.LoadResumeInfo:
                    case TQueueUIActions.Queue_ModifyGroup:
                        if (lQueueGroup == null)
                        {
                            lQueueGroup = new QueueGroup(((QueueGroup)aMessage).GroupID,
                                null);
                        }
                        foreach (string lRetXML in lRetXMLs)
                        {
                            // Only one QueueGroup
                            lQueueGroup.FillDatafromXML(lRetXML);
                        }
                        if (lQueueGroup.GroupID == string.Empty)
                        {
                            lQueueGroup.GroupID = lGroupId;
                        }
                        lRetVal = lQueueGroup;
                        break;
                    // Only the first reply is parsed for these commands, so at least one reply
                    // must exist. The data goes into the request group kept in lQueueGroup during
                    // preparation, with the same empty-ID fallback.
                    case TQueueUIActions.JOb_AddFromQAIT:                               // QAIT to DRAREVIO
                    case TQueueUIActions.Job_Get_Detail:
                    case TQueueUIActions.Job_UpdateStatus:
                    case TQueueUIActions.OptSQL_SetUDOptSQL:
                    case TQueueUIActions.OptSQL_SetBestOptSQL:
                    case TQueueUIActions.Job_IsEmptySQL:
                    case TQueueUIActions.ScanSQL_IsEmptyAlt:
                    case TQueueUIActions.Job_DoSendReturnScript:

                    case TQueueUIActions.IsPauseAlready:
                    case TQueueUIActions.IsNoRunTimeInfo:
                    case TQueueUIActions.RequestBMFVersion:
                    case TQueueUIActions.Queue_AddGroup:

                        if (lQueueGroup == null)
                        {
                            lQueueGroup = new QueueGroup(((QueueGroup)aMessage).GroupID,
                                null);
                        }
                        // Only one QueueGroup

                        lQueueGroup.FillDatafromXML(lRetXMLs[0].ToString());
                        if (lQueueGroup.GroupID == string.Empty)
                        {
                            lQueueGroup.GroupID = lGroupId;
                        }
                        lRetVal = lQueueGroup;
                        break;
                    // Parses only the first reply into the request group and applies the same
                    // empty-ID fallback.
                    case TQueueUIActions.UpdatePreConfirmFlag:
                        if (lRetXMLs == null)
                        {
                            lRetVal = null;
                        }
                        else
                        {
                            // Only one QueueGroup
                            lQueueGroup.FillDatafromXML(lRetXMLs[0].ToString());
                            if (lQueueGroup.GroupID == string.Empty)
                            {
                                lQueueGroup.GroupID = lGroupId;
                            }
                            lRetVal = lQueueGroup;
                        }
                        break;
                    // Fills every reply into the request group. The scanned SQL records of the
                    // group's first job are then cleared, so the group must hold at least one job.
                    case TQueueUIActions.Job_Modify:
                        foreach (string lRetXML in lRetXMLs)
                        {
                            // Only one QueueGroup
                            lQueueGroup.FillDatafromXML(lRetXML);
                        }
                        if (lQueueGroup.GroupID == string.Empty)
                        {
                            lQueueGroup.GroupID = lGroupId;
                        }
                        lQueueGroup.GroupJobs.AllJobInfos[0].ClearAllScannedSQLRec();
                        lRetVal = lQueueGroup;
                        break;

                    // Same fill-and-fallback pattern, into the request group, for scanned and
                    // optimized SQL commands.
                    case TQueueUIActions.ScanSQL_GetDetail:
                    case TQueueUIActions.ScanSQL_Modify:
                    case TQueueUIActions.ScanSQL_Refresh:
                    case TQueueUIActions.ScanSQL_UpdateStatus:
                    case TQueueUIActions.OptSQL_GetBestOptSQL:
                    case TQueueUIActions.OptSql_ChangeBestOptSQL:
                        foreach (string lRetXML in lRetXMLs)
                        {
                            // Only one QueueGroup
                            lQueueGroup.FillDatafromXML(lRetXML);
                        }
                        if (lQueueGroup.GroupID == string.Empty)
                        {
                            lQueueGroup.GroupID = lGroupId;
                        }
                        lRetVal = lQueueGroup;
                        break;

                    // Every reply except the last is loaded into one CommonScanGroups collection.
                    // With replies [a, b, c], only a and b are loaded, and a single reply loads
                    // nothing.
                    case TQueueUIActions.ScannerGroups_Request:
                        lCommonScanGroups = new CommonScanGroups();
                        for (int i = 0; i < lRetXMLs.Count - 1; i++)
                        {
                            lCommonScanGroups.LoadFromXML(lRetXMLs[i]);
                        }
                        lRetVal = lCommonScanGroups;

                        break;

                    // Same loop over every reply but the last, loading inspector job groups into a
                    // new JobGroups.
                    case TQueueUIActions.InspectorGroups_Request:
                        lJobGroups = new JobGroups();
                        for (int i = 0; i < lRetXMLs.Count - 1; i++)
                        {
                            lJobGroups.LoadFromXML(lRetXMLs[i]);
                        }
                        lRetVal = lJobGroups;

                        break;

                    // Same loop over every reply but the last, filling one new CommonScanGroup
                    // from each of them in turn.
                    case TQueueUIActions.ScannerJobs_Request:
                        lCommonScanGroup = new CommonScanGroup();

                        for (int i = 0; i < lRetXMLs.Count - 1; i++)
                        {
                            lCommonScanGroup.FillFromXML(lRetXMLs[i]);
                        }
                        lRetVal = lCommonScanGroup;
                        break;

                    // Same loop over every reply but the last, collecting inspector jobs into a
                    // new Jobs list.
                    case TQueueUIActions.InspectorJobs_Request:
                        lJobs = new Jobs();
                        for (int i = 0; i < lRetXMLs.Count - 1; i++)
                        {
                            lJobs.LoadInspJobsFromXML(lRetXMLs[i]);
                        }

                        lRetVal = lJobs;
                        break;

                    // The request group is filled from every reply and returned with the empty-ID
                    // fallback.
                    case TQueueUIActions.GetBindVars: //for ReplaceBindVar
                        if (lQueueGroup == null)
                        {
                            lQueueGroup = new QueueGroup(((QueueGroup)aMessage).GroupID,
                                null);
                        }

                        foreach (string lRetXML in lRetXMLs)
                        {
                            // Only one QueueGroup

                            lQueueGroup.FillDatafromXML(lRetXML);
                    
                        }
                        if (lQueueGroup.GroupID == string.Empty)
                        {
                            lQueueGroup.GroupID = lGroupId;
                        }
                        lRetVal = lQueueGroup;
                        break;

                    // After filling, the result is false when the group holds no jobs. Otherwise,
                    // each job contributes two profile names and the connection test result for
                    // the whole list is returned. Example: two jobs give four names, in the order
                    // job 0 ConnectionProfile, job 0 ExeConnectionProfile, job 1
                    // ConnectionProfile, job 1 ExeConnectionProfile.
                    case TQueueUIActions.GetAllPausedConnection:
                        if (lQueueGroup == null)
                        {
                            lQueueGroup = new QueueGroup(((QueueGroup)aMessage).GroupID,
                                  null);
                        }

                        foreach (string lRetXML in lRetXMLs)
                        {
                            // Only one QueueGroup
                            lQueueGroup.FillDatafromXML(lRetXML);
                        }
                        if (lQueueGroup.GroupID == string.Empty)
                        {
                            lQueueGroup.GroupID = lGroupId;
                        }
                        if (lQueueGroup.GroupJobs.AllJobInfos.Count == 0)
                        {
                            lRetVal = false;
                        }
                        else
                        {
                            // Sized at twice the job count, because count advances by two per job
                            // and ends equal to the array length.
                            string[] lProfileName = new string[lQueueGroup.GroupJobs.AllJobInfos.Count * 2];
                            int count = 0;
                            for (int i = 0; i <= lQueueGroup.GroupJobs.AllJobInfos.Count - 1; i++)
                            {
                                lProfileName[count] = lQueueGroup.GroupJobs.AllJobInfos[i].ConnectionProfile;
                                count++;
                                lProfileName[count] = lQueueGroup.GroupJobs.AllJobInfos[i].ExeConnectionProfile;
                                count++;

                            }

                            lRetVal = TestAllConnectionDone(lProfileName);

                        }

                        break;
                    // Splits the bind-variable jobs into one execute request per scanned SQL.
                    // lQueueGroup and lQueueGroupBindVars both refer to the request object from
                    // aMessage, which was just filled from the replies. Each of its jobs is looked
                    // up again by JobID through FindJobInfo, and a job that is not found is
                    // skipped.
                    case TQueueUIActions.ScanSQL_InputBindVars://20061206 add 2 more commands to deal with ReplaceVar case
                    case TQueueUIActions.ScanSQL_InputBindVarsExe:
                        foreach (string lRetXML in lRetXMLs)
                        {
                            // Only one QueueGroup

                            lQueueGroup.FillDatafromXML(lRetXML);

                        }

                        if (lQueueGroup.GroupID == string.Empty)
                        {
                            lQueueGroup.GroupID = lGroupId;
                        }

                        QueueGroup lQueueGroupBindVars = (QueueGroup)aMessage;
                        for (int j = 0; j <= lQueueGroupBindVars.GroupJobs.AllJobInfos.Count - 1; j++)
                        {
                            lJobInfo = lQueueGroup.GroupJobs.FindJobInfo(lQueueGroupBindVars.GroupJobs.AllJobInfos[j].JobID);
                            if (lJobInfo != null)
                            {

                                QueueGroup lQueueGroupExeSingle;
                                // The list is built before any deletion below, so removing scanned
                                // SQL from lJobInfo does not change what this loop walks. Each
                                // entry is handled by the SQLID of its GetFirst element.
                                List<JobInfo> lUniqueBindVars = lQueueGroupBindVars.GroupJobs.AllJobInfos[j].DeplicateJobInfoByScanSQLId();

                                for (int z = 0; z <= lUniqueBindVars.Count - 1; z++)
                                {

                                    // ScanSQL_InputBindVars dispatches only SQL whose status is
                                    // WaitForExe, while the Exe variant below also accepts
                                    // WaitForExeOptionFalse.
                                    if (lQueueUICmd == TQueueUIActions.ScanSQL_InputBindVars)
                                    {
                                        //Some issue occur at times when alt sql status is not WaitForExe, then sqlid delete from scansql
                                        //and execution is stopped, so to solve this issue added check whether scansql id exist in scansql list
                                        if (lJobInfo.ScanSQL.ContainsKey(lUniqueBindVars[z].GetFirst.SQLID) && lJobInfo.ScanSQL[lUniqueBindVars[z].GetFirst.SQLID].ScanSQLStatus == TOptQStatus.WaitForExe)
                                        {
                                            // Each dispatch gets a copy of the request group
                                            // without jobs plus one single JobInfo. It goes
                                            // through ProcessUIRequest_Dispatcher as
                                            // OptSQL_Execute with ucJobMid as the caller.
                                            lQueueGroupExeSingle = (QueueGroup)lQueueGroupBindVars.CloneWithoutJobs();
                                            lQueueGroupExeSingle.GroupJobs.AllJobInfos.Add(lUniqueBindVars[z]);

                                            ProcessUIRequest_Dispatcher(
                                                new TCommandWithCallerID(TQueueUIActions.OptSQL_Execute,
                                                    TQueueUserControl.ucJobMid
                                                    ), lQueueGroupExeSingle);

                                            // The dispatched SQL is removed from the job, so it
                                            // does not appear in the group returned to the caller.
                                            lJobInfo.DeleteScanSQL(lUniqueBindVars[z].GetFirst.SQLID);
                                        }

                                    }
                                    else if (lQueueUICmd == TQueueUIActions.ScanSQL_InputBindVarsExe)
                                    {
                                        //Some issue occur at times when alt sql status is not WaitForExe, then sqlid delete from scansql
                                        //and execution is stopped, so to solve this issue added check whether scansql id exist in scansql list
                                        if (lJobInfo.ScanSQL.ContainsKey(lUniqueBindVars[z].GetFirst.SQLID) &&
                                            (lJobInfo.ScanSQL[lUniqueBindVars[z].GetFirst.SQLID].ScanSQLStatus == TOptQStatus.WaitForExe ||
                                            lJobInfo.ScanSQL[lUniqueBindVars[z].GetFirst.SQLID].ScanSQLStatus == TOptQStatus.WaitForExeOptionFalse)
                                           )
                                        {
                                            // Built the same way as in the WaitForExe-only branch:
                                            // a job-less copy of the request group holding one
                                            // JobInfo.
                                            lQueueGroupExeSingle = (QueueGroup)lQueueGroupBindVars.CloneWithoutJobs();
                                            lQueueGroupExeSingle.GroupJobs.AllJobInfos.Add(lUniqueBindVars[z]);


                                            ProcessUIRequest_Dispatcher(
                                                new TCommandWithCallerID(TQueueUIActions.OptSQL_Execute,
                                                    TQueueUserControl.ucJobMid
                                                    ), lQueueGroupExeSingle);

                                            // Removed after dispatch here too, so the returned
                                            // group lists only SQL that was not sent for
                                            // execution.
                                            lJobInfo.DeleteScanSQL(lUniqueBindVars[z].GetFirst.SQLID);
                                        }

                                    }
                                }

                            }
                        }
                        // Jobs left with no scanned SQL are removed. If no job remains, null is
                        // returned instead of an empty group.
                        lQueueGroup.GroupJobs.ClearIfNoScanSQL();
                        if (lQueueGroup.GroupJobs.AllJobInfos.Count == 0)
                        {
                            lQueueGroup = null;
                        }
                        lRetVal = lQueueGroup;
                        break;

                    // Pre-execution variant: works directly on the jobs of the filled group and
                    // dispatches every per-SQL JobInfo whose GetFirst entry has ExecAfterOpt set.
                    // Unlike the cases above, the bare JobInfo, not a QueueGroup, is sent as the
                    // message.
                    case TQueueUIActions.ScanSQL_InputBindVarsPreExe:
                        foreach (string lRetXML in lRetXMLs)
                        {
                            // Only one QueueGroup
                            lQueueGroup.FillDatafromXML(lRetXML);

                        }
                        for (int j = 0; j <= lQueueGroup.GroupJobs.AllJobInfos.Count - 1; j++)
                        {
                            lJobInfo = lQueueGroup.GroupJobs.AllJobInfos[j];
                            List<JobInfo> lUniqueBindVars = lJobInfo.DeplicateJobInfoByScanSQLId();

                            for (int z = 0; z <= lUniqueBindVars.Count - 1; z++)
                            {
                                if (lUniqueBindVars[z].GetFirst.ExecAfterOpt)
                                {

                                    ProcessUIRequest_Dispatcher(
                                        new TCommandWithCallerID(TQueueUIActions.OptSQL_Execute,
                                            TQueueUserControl.ucJobMid
                                            ), lUniqueBindVars[z]);

                                    // Removing the dispatched SQL here leaves only SQL without
                                    // ExecAfterOpt in the returned group.
                                    lJobInfo.DeleteScanSQL(lUniqueBindVars[z].GetFirst.SQLID);
                                }
                            }
                        }
                        // When no job remains, the group is still returned but with GroupJobs set
                        // to null, unlike ScanSQL_InputBindVars, which returns null.
                        lQueueGroup.GroupJobs.ClearIfNoScanSQL();
                        if (lQueueGroup.GroupJobs.AllJobInfos.Count == 0)
                        {
                            lQueueGroup.GroupJobs = null;
                        }
                        lRetVal = lQueueGroup;
                        break;
                }
               
                #endregion Return to UI

                // Commands without a return case give null here.
                return lRetVal;
            }
            #endregion

            // Reached only for commands that are neither lab nor queue actions. The command is
            // logged and null is returned.
            Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(LogCategory.eTestLog, "Unexpected command type received in ProcessUIRequest.");
            return null;
        }
        #endregion ProcessUIRequest
    }
}
