/*
 * Routes background dispatcher results and requests from other product modules to the queue and
 * lab UI controls. The dispatch-return methods take a message type (Wait, Invalid, Result or Done)
 * and forward a matching TLabControllerActions value through PassToUI. On a Result they either
 * report an error after focusing the session tab, or push content and then, once the session is no
 * longer Processing, a status update to both the queue tree and the session tab.
 * ProcessControllerRequest casts the command, builds a JobInfo, QueueGroup or
 * TLabSQLInfoForWorkFlow from the message and hands it to a UI control, and many cases first ask
 * the ClientMain controller to activate the last tab or discard new tabs. ProcessUpdateActiveTab
 * finds the dispatcher context for an XML key so that session can be refocused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Preferences;

using Quest.Tuning.SQLWorkload.Business;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class TQueueController : TWinBaseController
    {
        //dispatcher can't take more than one result type, 
        //therefore use a special function to different the output of SPA

        private void LabFillMissingPlanDispatchReturn(TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
        {
            // Message types other than these four fall out of the switch with no UI call. Wait,
            // Invalid and Done send aGroupSent as the payload and ignore ResultSession; only
            // Result reads ResultSession or _Err.
            switch (_Type)
            {
                case TMessageType.Wait:
                    // Reports progress to the caller's control with the group that was sent, since
                    // no result exists yet.
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFillMissingPlan_Wait, caller, aGroupSent);
                    break;
                case TMessageType.Invalid:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFillMissingPlan_Invalid, caller, aGroupSent);
                    break;
                case TMessageType.Result:
                    // A non-null _Err takes the error path even if ResultSession holds data;
                    // ResultSession is not read on this path.
                    if (_Err != null)
                    {
                        // The focus action goes to the session tab control, not to caller, and is
                        // sent before the error action, so the UI gets them in that order.
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFillMissingPlan_Error, caller, aGroupSent);
                    }
                    else
                    {
                        // Content and scenario status both carry ResultSession, not the sent
                        // group, so the UI receives the returned plan data.
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFillMissingPlan_Content, caller, ResultSession);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateScenarioStatus, caller, ResultSession);
                        // Status is pushed only when the returned session has left Processing, so
                        // interim results skip the tree and tab status refresh while any other
                        // status triggers it.
                        if (ResultSession.LabSessionStatus != TLabSessionStatus.Processing)
                        {
                            // The same status action is sent to two controls, the queue tree and
                            // the session tab, so both show the new status.
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
                        }
                    }
                    break;
                // Done signals completion to the caller's control with the sent group as payload.
                case TMessageType.Done:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFillMissingPlan_Complete, caller, aGroupSent);
                    break;
            }
        }

        //dispatcher can't take more than one result type, 
        //therefore use a special function to different the output of SPA

        private void LabCTRFillPlanDispatchReturn(TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
        {
            // Same flow as LabFillMissingPlanDispatchReturn, using the LabCTRFillPlan_* actions
            // for Wait, Invalid, Error, Content and Complete.
            switch (_Type)
            {
                case TMessageType.Wait:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabCTRFillPlan_Wait, caller, aGroupSent);
                    break;
                case TMessageType.Invalid:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabCTRFillPlan_Invalid, caller, aGroupSent);
                    break;
                case TMessageType.Result:
                    // Error path: focus the session tab first, then send the CTR fill-plan error
                    // to the caller with the sent group.
                    if (_Err != null)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabCTRFillPlan_Error, caller, aGroupSent);
                    }
                    else
                    {
                        // Success path: content and scenario status carry ResultSession.
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabCTRFillPlan_Content, caller, ResultSession);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateScenarioStatus, caller, ResultSession);
                        // Interim results that are still Processing skip the tree and tab status
                        // refresh.
                        if (ResultSession.LabSessionStatus != TLabSessionStatus.Processing)
                        {
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
                        }
                    }
                    break;
                case TMessageType.Done:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabCTRFillPlan_Complete, caller, aGroupSent);
                    break;
            }
        }
        //////////////////////////////////////////
        private void LabBestPracticesDispatch(Object aCommand, TuningSession aGroup)
        {
            // Queues one command with one group; the group-name array holds a single empty string,
            // while LabGenerateBestPracticesDispatch puts the group's connection profile in that
            // slot.
            this.ExecuteInDispatcher(new string[] { "" }, new Object[] { aCommand }, new Object[] { aGroup }, false);
        }

        //dispatcher/spa can't take more than one result type, 
        //therefore use a special function to different the output of SPA
        private void LabBestPracticesDispatchReturn(TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err, String aXMLreturn)
        {
            // Same four-way switch as the other dispatch returns, but a successful Result also
            // takes aXMLreturn and turns it into a scenario on the returned session.
            switch (_Type)
            {
                case TMessageType.Wait:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBestPractices_Wait, caller, aGroupSent);
                    break;
                case TMessageType.Invalid:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBestPractices_Invalid, caller, aGroupSent);
                    break;
                case TMessageType.Result:
                    // The error path does not read aXMLreturn or ResultSession.
                    if (_Err != null)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBestPractices_Error, caller, aGroupSent);
                    }
                    else
                    {
                        //Core message
                        if (ResultSession.SessionID != String.Empty)
                        {
                            // The scenario is built with 0, filled from the returned XML and
                            // appended to ResultSession.ScenarioList before the content action, so
                            // the UI receives the session already holding it.
                            Scenario newScenario = new Scenario(0);
                            newScenario.FillBestPracticesFromXML(aXMLreturn);
                            ResultSession.ScenarioList.Add(newScenario);

                            // Content is sent with ResultSession, whose scenario list now includes
                            // the new entry.
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBestPractices_Content, caller, ResultSession);
                        }

                        // Status refresh for the tree and tab runs only once the session has left
                        // Processing, whichever branch above ran.
                        if (ResultSession.LabSessionStatus != TLabSessionStatus.Processing)
                        {
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
                        }
                    }
                    break;
                case TMessageType.Done:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBestPractices_Complete, caller, aGroupSent);
                    break;
            }
        }
        //////////////////////////////////////////
        private void LabGenarlBestPracticesDispatchReturn(TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
        {
            // Handles general best-practice results, where a Result can carry a core message, a
            // client message or both, so the content action may be sent twice for one result.
            switch (_Type)
            {
                case TMessageType.Wait:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGenarlBestPractices_Wait, caller, aGroupSent);
                    break;
                case TMessageType.Invalid:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGenarlBestPractices_Invalid, caller, aGroupSent);
                    break;
                case TMessageType.Result:
                    // On error, focus the session tab and then report the error to the caller; no
                    // message text is used.
                    if (_Err != null)
                    {
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
                        PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGenarlBestPractices_Error, caller, aGroupSent);
                    }
                    else
                    {
                        //Core message
                        if (ResultSession.SessionID != String.Empty)
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGenarlBestPractices_Content, caller, aGroupSent);

                        //Client message
                        if (!String.IsNullOrEmpty(ResultSession.Message))
                        {
                            // SessionID is copied from the sent group so the UI can match this
                            // message to the session it belongs to.
                            ResultSession.SessionID = aGroupSent.SessionID;

                            // Message is treated as a resource key in rcBestPractice; when a
                            // string is found it replaces the key, otherwise the raw Message is
                            // kept. For example, a key with a resource entry is shown as its
                            // localized text.
                            var res = rcBestPractice.ResourceManager.GetString(ResultSession.Message);
                            if (res != null)
                                ResultSession.Message = res;

                            // This content action carries ResultSession, now holding the sent
                            // group's SessionID and the resolved message.
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGenarlBestPractices_Content, caller, ResultSession);
                        }

                        // After either message, the tree and tab are refreshed only once the
                        // session has left Processing.
                        if (ResultSession.LabSessionStatus != TLabSessionStatus.Processing)
                        {
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
                            PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
                        }
                    }
                    break;
                case TMessageType.Done:
                    PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGenarlBestPractices_Complete, caller, aGroupSent);
                    break;
            }
        }
        //////////////////////////////////////////
        private void LabGenerateBestPracticesDispatch(Object aCommand, TuningSession aGroup)
        {
            // Unlike LabBestPracticesDispatch, the dispatcher gets the group's connection profile
            // as its one group name.
            String[] dbGroups = new String[] { aGroup.ConnectionProfile };
            this.ExecuteInDispatcher(dbGroups, new Object[] { aCommand }, new Object[] { aGroup }, false);
        }
        //////////////////////////////////////////
        public override void ProcessUpdateActiveTab(string aXML)
        {
            // Holds the Context of the first dispatcher found for the XML key; it stays null if no
            // search yields one.
            Object aReturn = null;

            // Only the Runner location searches dispatchers; every other location falls through to
            // the ActivateLastTab request after the switch.
            switch (FControllerMessageLocation)
            {
                case TMessageLocation.Runner:
                    // New tabs are discarded before the search so that the session focused below
                    // becomes the active view.
                    base.ExecuteInControllerImmediately(TMessageLocation.ClientMain,
                        WorkflowControllerCommandType.ProductSwitch_WFCtoClient_DiscardAllNewTabs, null);

                    // Lookups run in order: returned dispatchers, then the abort queue, then the
                    // pause queue, and the first non-null Context wins.
                    aReturn = base.SearchReturnedDispatcherByXML(aXML).Context;
                    if (aReturn == null)
                        aReturn = ((TDispatcher)base.SearchAbortDispatcherQueueByXML(aXML)).Context;
                    if (aReturn == null)
                        aReturn = ((TDispatcher)base.SearchPauseDispatcherQueueByXML(aXML)).Context;

                    if (aReturn != null)
                    {
                        // A Context that is not a TuningSession is ignored, so nothing is focused.
                        TuningSession lTuningSession = aReturn as TuningSession;
                        if (lTuningSession != null)
                            PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, lTuningSession);
                    }
                    // Returning here skips the ActivateLastTab request, which non-Runner locations
                    // send instead.
                    return;
            }

            // Non-Runner locations ask the main client controller to reactivate the last tab.
            base.ExecuteInControllerImmediately(TMessageLocation.ClientMain,
                WorkflowControllerCommandType.ProductSwitch_WFCtoClient_ActivateLastTab, null);
        }

        /// <summary>
        /// Dispatches one workflow command. Cases that build a UI request either return the UI's
        /// result or null; any case that breaks ends at the final return of null.
        /// </summary>
        public override Object ProcessControllerRequest(object aCommand, Object aMessage)
        {
            // aCommand must be a WorkflowControllerCommandType; the cast throws on any other type.
            WorkflowControllerCommandType lCommand = (WorkflowControllerCommandType)aCommand;
            // Defaults to the queue control; several cases switch it to the queue tree or session
            // tab before calling the UI.
            Object userQueueMid = TQueueUserControl.ucQueueMid;
            // A fresh group for each call, filled by the cases that open the queue or add jobs.
            QueueGroup lGroup = new QueueGroup();

            QAITRequest lQAITRequest;
            TLabSQLInfoForWorkFlow lTLabSQLInfoForWorkFlow = null;

            switch (lCommand)
            {
                case WorkflowControllerCommandType.CanQuit:
                    // Only the Runner asks the session tab whether the user wants to stay; the
                    // UI's answer is returned as a bool. Other locations break and return null.
                    if (FControllerMessageLocation == TMessageLocation.Runner)
                        return (bool)PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabIsUserDontWantToQuitYet, TQueueUserControl.ucTuneSessionTabMidUI, null);
                    else
                    {
                        break;
                    }

                case WorkflowControllerCommandType.RefreshSqlLab:

                    // Closes the SQL lab page on the job control, passing the message through
                    // unchanged.
                    ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.CloseSQLabPage, TQueueUserControl.ucJobMid), aMessage);
                    break;
                case WorkflowControllerCommandType.ProductSwitch_Terminate:
                    // Shutdown order: close the lab module on the main tune control, then the
                    // queue on the default queue control, then the job control.
                    PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabModuleClose, TQueueUserControl.ucTuneMainMidUI, null);
                    base.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.OptQueue_Close, userQueueMid), null);
                    ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.OptQueue_Close, TQueueUserControl.ucJobMid), null);
                    break;

                case WorkflowControllerCommandType.ProductSwitch_RequestToQuit:
                    // Returns the quit answer to the caller: AllowedToTerminate is true only when
                    // the base controller reports no job in processing, and Message is left empty.
                    WFSProgramTerminate lWFSProgramTerminate = new WFSProgramTerminate();
                    lWFSProgramTerminate.MessageFrom = MessageLocation;
                    lWFSProgramTerminate.Message = "";
                    lWFSProgramTerminate.AllowedToTerminate = ! IsAnyJobInProcessing_BaseController;
                    return lWFSProgramTerminate;
                
                case WorkflowControllerCommandType.ProductSwitch_RefreshAutoSqlTuneConfig:
                    // Passes the command to the engine with the message cast to string; this case
                    // returns null.
                    ExecuteInEngine(lCommand, aMessage, (String)aMessage);
                    break;

                case WorkflowControllerCommandType.Workflow_TuningSql:
                case WorkflowControllerCommandType.Workflow_TuningSql_FromSQLEditor:
                case WorkflowControllerCommandType.Workflow_TuningSql_FromSQLWorkload:
                case WorkflowControllerCommandType.Workflow_TuningSql_FromMonitor:
                case WorkflowControllerCommandType.Workflow_TuningSql_FromScanner:
                case WorkflowControllerCommandType.Workflow_TuningSql_FromSPA:
                    // The tuning-SQL sources share one path: reactivate the last tab, wrap the SQL
                    // in one JobInfo and open the add-job wizard on the queue tree.
                    base.ExecuteInControllerImmediately(TMessageLocation.ClientMain,
                            WorkflowControllerCommandType.ProductSwitch_WFCtoClient_ActivateLastTab, null);

                    // Copies the sending module, connection, schema, object name, path and SQL
                    // text from the message into the new job.
                    WFSSQLinQueue lModuleData = (WFSSQLinQueue)aMessage;
                    userQueueMid = TQueueUserControl.ucQueueTreeMid;
                    JobInfo jobInfo = new JobInfo();
                    jobInfo.SubmittedBy = lModuleData.FromModule;
                    jobInfo.ConnectionProfile = lModuleData.ConnectionProfile;
                    jobInfo.ParsingSchema = lModuleData.SetSchema;
                    jobInfo.ScanObjectName = lModuleData.NameOfFileOrObject;
                    jobInfo.ScanSchemaPath = lModuleData.PathOrOwner;
                    jobInfo.ScanBuffer = lModuleData.SQLText;

                    lGroup.GroupJobs.AllJobInfos.Add(jobInfo);
                    // The single job goes in the new group; the case returns null whatever the
                    // wizard does.
                    ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.WorkFlow_AddWithAddJobWizard, userQueueMid), lGroup);
                    return null;

                case WorkflowControllerCommandType.ProductSwitch_CommandLineStmt_Tuning:
                    base.ExecuteInControllerImmediately(TMessageLocation.ClientMain,
                            WorkflowControllerCommandType.ProductSwitch_WFCtoClient_ActivateLastTab, null);

                    userQueueMid = TQueueUserControl.ucQueueTreeMid;
                    // The message must be a List<JobInfo>; the group takes that same list object,
                    // not a copy, so changes the wizard makes reach the caller's list.
                    List<JobInfo> jobInfos = (List<JobInfo>)aMessage;

                    //to allow tuning from Command line SQL tuner
                    lGroup.GroupJobs.AllJobInfos = jobInfos;
                    ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.WorkFlow_AddWithAddJobWizard, userQueueMid), lGroup);
                    return null;

                case WorkflowControllerCommandType.Workflow_LAB_from_AutoSqlTune:
                case WorkflowControllerCommandType.Workflow_LAB_from_SelfTune:
                case WorkflowControllerCommandType.Workflow_LAB_from_CommandLine:

                    // The three lab-creation sources discard new tabs, then copy the QAIT request
                    // into a TLabSQLInfoForWorkFlow.
                    base.ExecuteInControllerImmediately(TMessageLocation.ClientMain, WorkflowControllerCommandType.ProductSwitch_WFCtoClient_DiscardAllNewTabs, null);
                    
                    lQAITRequest = (QAITRequest)aMessage;

                    lTLabSQLInfoForWorkFlow = new TLabSQLInfoForWorkFlow();
                    lTLabSQLInfoForWorkFlow.FromProductModule = lQAITRequest.CallFrom;
                    lTLabSQLInfoForWorkFlow.WithReturnHandle = lQAITRequest.WithReturnHandle;
                    // The SQL text is RequestData.ToString(), and the connection profile is the
                    // profile string of the request's OraProfile.
                    lTLabSQLInfoForWorkFlow.SQLText = lQAITRequest.RequestData.ToString();

                    lTLabSQLInfoForWorkFlow.OraProfile = lQAITRequest.OraProfile;
                    lTLabSQLInfoForWorkFlow.ConnectionProfile = lQAITRequest.OraProfile.ProfileString;
                    lTLabSQLInfoForWorkFlow.Schema = lQAITRequest.SetSchema;
                    lTLabSQLInfoForWorkFlow.ModuleID = lQAITRequest.LabModuleID;
                    lTLabSQLInfoForWorkFlow.BindVarsXML = lQAITRequest.BindVarsXML;
                    // The command picks mode and action: CommandLine gives TestMode and a plain
                    // new lab, SelfTune gives TuningMode and a plain new lab, AutoSqlTune gives
                    // TuningMode and a new lab followed by indexing.
                    switch (lCommand)
                    {
                        case WorkflowControllerCommandType.Workflow_LAB_from_CommandLine:
                            lTLabSQLInfoForWorkFlow.Mode = LabMode.TestMode;
                            // Each branch returns the session tab's result for the create request
                            // to the caller.
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLab, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        case WorkflowControllerCommandType.Workflow_LAB_from_SelfTune:
                            lTLabSQLInfoForWorkFlow.Mode = LabMode.TuningMode;
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLab, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        case WorkflowControllerCommandType.Workflow_LAB_from_AutoSqlTune:
                            lTLabSQLInfoForWorkFlow.Mode = LabMode.TuningMode;
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLabAndThenIndex, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        default:
                            break;
                    }

                    break;

                // Self-driven index requests always use TuningMode, and the request's Action picks
                // what follows lab creation.
                case WorkflowControllerCommandType.Workflow_LAB_from_SelfDoIndex:

                    base.ExecuteInControllerImmediately(TMessageLocation.ClientMain,
                            WorkflowControllerCommandType.ProductSwitch_WFCtoClient_DiscardAllNewTabs, null);

                    lQAITRequest = (QAITRequest)aMessage;

                    lTLabSQLInfoForWorkFlow = new TLabSQLInfoForWorkFlow();
                    lTLabSQLInfoForWorkFlow.FromProductModule = lQAITRequest.CallFrom;
                    lTLabSQLInfoForWorkFlow.WithReturnHandle = lQAITRequest.WithReturnHandle;
                    lTLabSQLInfoForWorkFlow.SQLText = lQAITRequest.RequestData.ToString();

                    lTLabSQLInfoForWorkFlow.OraProfile = lQAITRequest.OraProfile;
                    lTLabSQLInfoForWorkFlow.ConnectionProfile = lQAITRequest.OraProfile.ProfileString;
                    lTLabSQLInfoForWorkFlow.Schema = lQAITRequest.SetSchema;
                    lTLabSQLInfoForWorkFlow.ModuleID = lQAITRequest.LabModuleID;
                    lTLabSQLInfoForWorkFlow.BindVarsXML = lQAITRequest.BindVarsXML;
                    lTLabSQLInfoForWorkFlow.Mode = LabMode.TuningMode;
                    // LAB_Index creates a lab only; LAB_Index_Plus adds indexing, LAB_Transform a
                    // rewrite, LAB_AutoTuning auto-optimize and GetPlan a plan fetch. Any other
                    // Action breaks and returns null without a UI call.
                    switch (lQAITRequest.Action)
                    {
                        case QAITAction.LAB_Index:
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLab, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        case QAITAction.LAB_Index_Plus:
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLabAndThenIndex, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        case QAITAction.LAB_Transform:
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLabAndThenRewrite, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        case QAITAction.LAB_AutoTuning:
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLabAndThenAutoOptimize, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        case QAITAction.GetPlan:
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLabAndThenGetPlan, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        default:
                            break;
                    }

                    break;

                // Auto pre-rewrite requests build the same info but always use TestMode.
                case WorkflowControllerCommandType.Workflow_LAB_from_AutoPreRewrite:

                    base.ExecuteInControllerImmediately(TMessageLocation.ClientMain,
                            WorkflowControllerCommandType.ProductSwitch_WFCtoClient_DiscardAllNewTabs, null);

                    lQAITRequest = (QAITRequest)aMessage;

                    lTLabSQLInfoForWorkFlow = new TLabSQLInfoForWorkFlow();
                    lTLabSQLInfoForWorkFlow.FromProductModule = lQAITRequest.CallFrom;
                    lTLabSQLInfoForWorkFlow.WithReturnHandle = lQAITRequest.WithReturnHandle;
                    lTLabSQLInfoForWorkFlow.SQLText = lQAITRequest.RequestData.ToString();

                    lTLabSQLInfoForWorkFlow.OraProfile = lQAITRequest.OraProfile;
                    lTLabSQLInfoForWorkFlow.ConnectionProfile = lQAITRequest.OraProfile.ProfileString;
                    lTLabSQLInfoForWorkFlow.Schema = lQAITRequest.SetSchema;
                    lTLabSQLInfoForWorkFlow.ModuleID = lQAITRequest.LabModuleID;
                    lTLabSQLInfoForWorkFlow.BindVarsXML = lQAITRequest.BindVarsXML;
                    lTLabSQLInfoForWorkFlow.Mode = LabMode.TestMode;
                    // Unlike SelfDoIndex, LAB_PreRewrite maps to the rewrite action and there are
                    // no LAB_Index_Plus or LAB_Transform entries, so those actions return null
                    // here.
                    switch (lQAITRequest.Action)
                    {
                        case QAITAction.LAB_Index:
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLab, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        case QAITAction.LAB_PreRewrite:
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLabAndThenRewrite, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        case QAITAction.LAB_AutoTuning:
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLabAndThenAutoOptimize, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        case QAITAction.GetPlan:
                            return PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLabAndThenGetPlan, TQueueUserControl.ucTuneSessionTabMidUI, lTLabSQLInfoForWorkFlow);
                        default:
                            break;
                    }

                    break;

                // QAIT command-line requests reactivate the last tab and are handled only when the
                // data type is SQLText and the text is non-empty; anything else returns null.
                case WorkflowControllerCommandType.Workflow_LAB_QAIT_from_CommandLine:
                    base.ExecuteInControllerImmediately(TMessageLocation.ClientMain,
                            WorkflowControllerCommandType.ProductSwitch_WFCtoClient_ActivateLastTab, null);
                    
                    lQAITRequest = (QAITRequest)aMessage;

                    if (lQAITRequest.ReqDataType == QAITRequestDataType.SQLText)
                    {
                        String SQLText = lQAITRequest.RequestData.ToString();
                        if (SQLText != "")
                        {
                            userQueueMid = TQueueUserControl.ucQueueTreeMid;
                            var jobInfo2 = new JobInfo();

                            // The job gets a fixed name and carries the QAIT module ID, the
                            // return-handle flag and the bind variables from the request.
                            jobInfo2.JobName = "UserText";
                            jobInfo2.SubmittedBy = lQAITRequest.CallFrom;
                            jobInfo2.QAITKey = lQAITRequest.LabModuleID;
                            jobInfo2.ReturnSQLSupported = lQAITRequest.WithReturnHandle;
                            jobInfo2.BindVarsXML = lQAITRequest.BindVarsXML;

                            // With no connection profile string, the raw SQL becomes the scan
                            // buffer and the add-job wizard opens with the job in a group; the
                            // UI's result is returned.
                            if (lQAITRequest.OraProfile.ProfileString == "")
                            {
                                jobInfo2.ScanBuffer = SQLText;
                                lGroup.GroupJobs.AllJobInfos.Add(jobInfo2);
                                return ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.QAIT_OptQueue_OpenWithAddJobWizard, userQueueMid), lGroup);
                            }
                            else
                            {
                                // With a profile, the scan buffer is built by
                                // ListOfJobInfo.BuildCommandAddJobFromScanBuffer from the SQL and
                                // schema, and the same profile and schema are set for both parsing
                                // and execution.
                                jobInfo2.ScanBuffer = ListOfJobInfo.BuildCommandAddJobFromScanBuffer(SQLText, lQAITRequest.SetSchema);
                                jobInfo2.ConnectionProfile = lQAITRequest.OraProfile.ProfileString;
                                jobInfo2.ParsingSchema = lQAITRequest.SetSchema;

                                jobInfo2.ExeConnectionProfile = lQAITRequest.OraProfile.ProfileString;
                                jobInfo2.DefaultExeParsingSchema = lQAITRequest.SetSchema;

                                // This path opens the queue directly with the single JobInfo
                                // rather than a group, and returns the UI's result.
                                return ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.QAIT_OptQueue_Open, userQueueMid), jobInfo2);
                            }
                        }
                    }

                    break;
                case WorkflowControllerCommandType.Workflow_TuningSql_RefreshWorkflow:
                    WFSSRefreshQueue ldata = (WFSSRefreshQueue)aMessage;
                    // Refresh runs only with a non-empty TaskId and both SQL IDs set; -1 in either
                    // ID skips it and returns null. OptSQLId is checked but not copied into the
                    // job.
                    if (ldata.TaskId != "" && ldata.ScanSQLId != -1 && ldata.OptSQLId != -1)
                    {
                        JobInfo lJobInfo = new JobInfo();
                        ScanedSQL scanSQL = new ScanedSQL();
                        scanSQL.SQLID = ldata.ScanSQLId;

                        // The job holds one ScanedSQL keyed by its own SQLID; JobID is the task ID
                        // and the group ID is the section ID.
                        lJobInfo.ScanSQL.Add(scanSQL.SQLID, scanSQL);
                        lJobInfo.JobID = ldata.TaskId;
                        lGroup.GroupID = ldata.SectionId;

                        lGroup.GroupJobs.AllJobInfos.Add(lJobInfo);
                        // Sent to the default queue control, since this case does not change
                        // userQueueMid.
                        return ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.OptQ_RefreshOptQueue, userQueueMid), lGroup);
                    }
                    break;
                case WorkflowControllerCommandType.Workflow_TuningSql_UpdateQueueBestOptCriterion:
                    WFSSRefreshQueue wfData = (WFSSRefreshQueue)aMessage;
                    // Same guard and job shape as the refresh case, with the best-alternative
                    // criterion added.
                    if (wfData.TaskId != "" && wfData.ScanSQLId != -1 && wfData.OptSQLId != -1)
                    {
                        JobInfo lJobInfo = new JobInfo();
                        ScanedSQL scanSQL = new ScanedSQL();
                        scanSQL.SQLID = wfData.ScanSQLId;
                        // The integer criterion from the message is converted with
                        // BestAltCriteriaConv before it is stored on the scanned SQL.
                        scanSQL.BestOptCriterion = BestAltCriteriaConv.IntToBestAltCriteria(wfData.BestAltCriteria);

                        lJobInfo.ScanSQL.Add(scanSQL.SQLID, scanSQL);
                        lJobInfo.JobID = wfData.TaskId;
                        lGroup.GroupID = wfData.SectionId;

                        lGroup.GroupJobs.AllJobInfos.Add(lJobInfo);
                        // The UI updates the best-optimization criterion for that job and section
                        // and its result is returned.
                        return ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.OptQ_UpdateOptQBestOptCriterion, userQueueMid), lGroup);
                    }
                    break;

                case WorkflowControllerCommandType.ProductSwitch_Lab_OpenSQLOnlyLabSession:
                case WorkflowControllerCommandType.Workflow_LAB_from_Monitor:
                case WorkflowControllerCommandType.Workflow_LAB_from_SQLWorkload:
                case WorkflowControllerCommandType.Workflow_LAB_from_SQLEditor:
                case WorkflowControllerCommandType.Workflow_LAB_from_TuneWithLab:

                    // These lab sources discard new tabs, copy SQL, connection, schema and mode
                    // from the WFSSQLToLab message, and target the session tab.
                    base.ExecuteInControllerImmediately(TMessageLocation.ClientMain, WorkflowControllerCommandType.ProductSwitch_WFCtoClient_DiscardAllNewTabs, null);
                    
                    WFSSQLToLab lLabSQLInfo = (WFSSQLToLab)aMessage;

                    lTLabSQLInfoForWorkFlow = new TLabSQLInfoForWorkFlow();
                    lTLabSQLInfoForWorkFlow.SQLText = lLabSQLInfo.SQLText;
                    lTLabSQLInfoForWorkFlow.ConnectionProfile = lLabSQLInfo.ConnectionProfile;
                    lTLabSQLInfoForWorkFlow.Schema= lLabSQLInfo.SetSchema;
                    lTLabSQLInfoForWorkFlow.Mode = lLabSQLInfo.Mode;

                    userQueueMid = TQueueUserControl.ucTuneSessionTabMidUI;
                    // The source module is set from the command; Workflow_LAB_from_TuneWithLab has
                    // no entry and keeps the FromProductModule value the new info object was
                    // created with.
                    switch (lCommand)
                    {
                        case WorkflowControllerCommandType.ProductSwitch_Lab_OpenSQLOnlyLabSession:
                            lTLabSQLInfoForWorkFlow.FromProductModule = TBaseCommon.ProductModule.SPA;
                            break;
                        case WorkflowControllerCommandType.Workflow_LAB_from_SQLEditor:
                            lTLabSQLInfoForWorkFlow.FromProductModule = TBaseCommon.ProductModule.EasyTuner;
                            break;
                        case WorkflowControllerCommandType.Workflow_LAB_from_SQLWorkload:
                            lTLabSQLInfoForWorkFlow.FromProductModule = TBaseCommon.ProductModule.WorkloadTuner;
                            break;
                        case WorkflowControllerCommandType.Workflow_LAB_from_Monitor:
                            lTLabSQLInfoForWorkFlow.FromProductModule = TBaseCommon.ProductModule.SqlTopMonitor;
                            break;
                        default:
                            break;
                    }

                    // Every source here creates a lab and then gets its plan; the UI's result is
                    // returned to the caller.
                    Object aReturn = PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabWorkflowCreateNewLabAndThenGetPlan, userQueueMid, lTLabSQLInfoForWorkFlow );
                    return aReturn;

                case WorkflowControllerCommandType.SendOptQJobToLab:
                case WorkflowControllerCommandType.Workflow_RefreshQueue:
                    base.ExecuteInControllerImmediately(TMessageLocation.ClientMain, WorkflowControllerCommandType.ProductSwitch_WFCtoClient_DiscardAllNewTabs, null);
                    // Opens a new lab from an optimization-queue entry, passing the message
                    // unchanged; this case returns null.
                    PassToUI(TLabUIActions.Default,null, TLabControllerActions.LabOpenNewLab_FromOptQ, TQueueUserControl.ucTuneSessionTabMidUI, aMessage);
                    break;

                case WorkflowControllerCommandType.ProductSwitch_EasyTuner:
                    // Sends the default-session action to the main tune control with no payload.
                    PassToUI(TLabUIActions.Default, null, TLabControllerActions.LabCreateDefaultSessionIfDefaultToCreate, TQueueUserControl.ucTuneMainMidUI, null);
                    break;

                // These open commands need no work in this controller and return null.
                case WorkflowControllerCommandType.ProductSwitch_Lab_Open:
                case WorkflowControllerCommandType.ProductSwitch_Queue_Open:
                case WorkflowControllerCommandType.ProductSwitch_ProactivePlans_Open:
                    break;

                // These workflow commands are accepted without action and return null, the same as
                // the default case.
                case WorkflowControllerCommandType.Workflow_LAB_from_DBDoctorWFCtoClient_Open:
                case WorkflowControllerCommandType.Workflow_DBDoctorWFCtoClient_Open:
                case WorkflowControllerCommandType.Workflow_Options_Open:
                case WorkflowControllerCommandType.Workflow_Options_Update:
                case WorkflowControllerCommandType.Workflow_BestPractices_Process:
                case WorkflowControllerCommandType.Workflow_BestPractices_Report:
                case WorkflowControllerCommandType.Workflow_GetPlan:
                case WorkflowControllerCommandType.Workflow_GetPlan_RefreshSqlPlanWorkflowWithPlanAndCursor:
                case WorkflowControllerCommandType.Workflow_GetPlanNoTune:

                case WorkflowControllerCommandType.Workflow_QueueTuningSqlWFCtoClient_ActivateLastTab:
                case WorkflowControllerCommandType.Workflow_QueueTuningSqlWFCtoSQLab_RefreshSqlLabWithSql:
                case WorkflowControllerCommandType.Workflow_QueueTuningSqlWFCtoOptK_RefreshOptKWithTaskId:
                case WorkflowControllerCommandType.Workflow_Activate_Models:
                case WorkflowControllerCommandType.Workflow_OptQueue_UpdateSafetySetting:
                    break;

                default:
                    break;
            }

            // Reached by every case that breaks instead of returning.
            return null;
        }

        /// <summary>
        /// Broadcast requests are not handled here; every call returns null.
        /// </summary>
        public override object ProcessBroadcastRequest(object aCommand, object aMessage)
        {
            return null;
        }
    }
}
