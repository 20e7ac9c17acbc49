/*
 * Routes lab commands of the tuning queue controller to a background dispatcher and turns the
 * dispatcher's progress messages back into UI notifications. Each ...Dispatch method packs a
 * command and its TuningSession into parallel arrays for ExecuteInDispatcher. Each matching
 * ...DispatchReturn gets back the command, a message type, the session as sent, the result session
 * and any exception. The return handlers share one cycle: Enter sends a wait action, Invalid an
 * invalid action, Content an error or a content action plus a session-status broadcast, and Leave
 * a complete action, all through PassToUI. Two mapping methods turn a UI command, with or without
 * a message type, into the controller action to send.
 */
using System;
using System.Data.OleDb;
using System.Collections;
using System.Windows.Forms;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Common;
using Devart.Data.Oracle;
using Quest.Tuning.SQLWorkload;
namespace Quest.Tuning.Oracle.Queue
{
	public partial class TQueueController : TWinBaseController
	{
		/// <summary>
		/// Turns dispatcher messages for loading a CTR result into UI actions. Message types other
		/// than Enter, Invalid, Content and Leave fall through the switch and send nothing. Wait,
		/// invalid and complete messages carry the session as sent, since no result exists at those
		/// stages.
		/// </summary>
		private void LabCTRLoadResultDispatchReturn( TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err )
		{
			switch (_Type)
			{
				case TMessageType.Enter :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCTRLoadResult_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCTRLoadResult_Invalid, caller, aGroupSent);
					break;
				// Content is the only stage that can carry a result or an exception, so it is the
				// only branch that checks _Err.
				case TMessageType.Content :
					if (_Err != null)
					{
						// On failure the lab session tab is focused first, then the caller gets
						// the error with the request as sent rather than the result. The early
						// return skips the status broadcast below, so a failed load never updates
						// session status.
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCTRLoadResult_Error, caller, aGroupSent);
						return;
					}
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCTRLoadResult_Content, caller, ResultSession );
					// Status is broadcast only when the result has one. Both the queue tree and
					// the tune-session tab get the same LabUpdateSessionStatus, so the two views
					// stay in step.
					if (ResultSession.LabSessionStatus != LabSessionStatusType.NoStatus)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
					}
					break;
				case TMessageType.Leave :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCTRLoadResult_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Hands a restart command to the dispatcher with an empty connection-profile entry, unlike
		/// the dispatches that pass aGroup.ConnectionProfile; the matching
		/// LabRestartLabDispatchReturn reports progress.
		/// </summary>
		private void LabRestartLabDispatch( object aCommand, object aGroup )
		{
			ExecuteInDispatcher(new string[] {""}, new object[] {aCommand}, new object[] {aGroup}, false);
		}

		/// <summary>
		/// Covers both restart variants. Wait, invalid and content actions are shared. Only the
		/// error and complete actions depend on the variant.
		/// </summary>
		private void LabRestartLabDispatchReturn( TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err )
		{
			switch (_Type)
			{
				case TMessageType.Enter :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabRestartLab_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabRestartLab_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Content :
					if (_Err != null)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						// Only LabRestartLabClearOriginal picks the ClearOriginal error; any other
						// command value, LabRestartLabKeepOriginal included, gets the KeepOriginal
						// error.
						PassToUI( LabCommand, aGroupSent, LabCommand == TLabUIActions.LabRestartLabClearOriginal ? TLabControllerActions.LabRestartLabClearOriginal_Error : TLabControllerActions.LabRestartLabKeepOriginal_Error, caller, aGroupSent);
						return;
					}
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabRestartLab_Content, caller, ResultSession);
					if (ResultSession.LabSessionStatus != LabSessionStatusType.NoStatus)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
					}
					break;
				case TMessageType.Leave :
					// Uses the same two-way choice as the error path, so a restart always finishes
					// with the complete action of the variant it reported errors under.
					PassToUI( LabCommand, aGroupSent, LabCommand == TLabUIActions.LabRestartLabClearOriginal ? TLabControllerActions.LabRestartLabClearOriginal_Complete : TLabControllerActions.LabRestartLabKeepOriginal_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Unlike the capture dispatches below, this passes the session's connection profile plus
		/// two extra arguments (true and a count of 1), the same shape used by the plan-refresh
		/// dispatches further down.
		/// </summary>
		private void LabGetBindVarListDispatch( object aCommand, TuningSession aGroup )
		{
			ExecuteInDispatcher(new string[] {aGroup.ConnectionProfile}, new object[] {aCommand}, new object[] {aGroup}, false, true, 1);
		}

		/// <summary>
		/// Capture dispatches send an empty connection-profile entry and take the four-argument
		/// ExecuteInDispatcher form.
		/// </summary>
		private void LabCaptureBindVarsDispatch( object aCommand, TuningSession aGroup )
		{
			ExecuteInDispatcher(new string[] {""}, new object[] {aCommand}, new object[] {aGroup}, false);
		}

		private void LabCaptureBindVarsAllDispatch( object aCommand, TuningSession aGroup )
		{
			ExecuteInDispatcher(new string[] {""}, new object[] {aCommand}, new object[] {aGroup}, false);
		}

		/// <summary>
		/// Maps a command and message type to the controller action sent for that stage; used by
		/// LabGetBindVarListDispatchReturn. Only the two bind-variable list commands and
		/// LabRequestTablespace are mapped; every other command, and any unlisted message type,
		/// gives TLabControllerActions.None.
		/// </summary>
		private TLabControllerActions MapCommandToTLabControllerActions( TLabUIActions aCommand, TMessageType _Type )
		{
			switch (aCommand)
			{
				// Both bind-variable list commands share one set of actions, so the UI cannot tell
				// them apart by action alone; it has only the LabCommand passed along with it.
				case TLabUIActions.LabGetBindVarList :
				case TLabUIActions.LabGetBindVarListWithExeSQL :
					switch (_Type)
					{
						case TMessageType.Abort :
							return TLabControllerActions.LabGetBindVarList_Abort;
						case TMessageType.Leave :
							return TLabControllerActions.LabGetBindVarList_Complete;
						case TMessageType.Content :
							return TLabControllerActions.LabGetBindVarList_Content;
						case TMessageType.Invalid :
							return TLabControllerActions.LabGetBindVarList_Invalid;
						case TMessageType.Enter :
							return TLabControllerActions.LabGetBindVarList_Wait;
						default :
							return TLabControllerActions.None;
					}
				// For LabRequestTablespace the complete action comes from a Post message, not
				// Leave. A Leave message for this command maps to None.
				case TLabUIActions.LabRequestTablespace :
					switch (_Type)
					{
						case TMessageType.Abort :
							return TLabControllerActions.LabRequestTablespace_Abort;
						case TMessageType.Post :
							return TLabControllerActions.LabRequestTablespace_Complete;
						case TMessageType.Content :
							return TLabControllerActions.LabRequestTablespace_Content;
						case TMessageType.Invalid :
							return TLabControllerActions.LabRequestTablespace_Invalid;
						case TMessageType.Enter :
							return TLabControllerActions.LabRequestTablespace_Wait;
						default :
							return TLabControllerActions.None;
					}
				default :
					return TLabControllerActions.None;
			}
		}

		/// <summary>
		/// Maps a command to its error action, used on the Content path when the dispatcher reports
		/// an exception. Both bind-variable list commands share LabGetBindVarList_Error. Any
		/// command not listed, such as LabOptimize, returns None.
		/// </summary>
		private TLabControllerActions MapCommandToTLabControllerActionsError( TLabUIActions aCommand )
		{
			switch (aCommand)
			{
				case TLabUIActions.LabGetBindVarList :
				case TLabUIActions.LabGetBindVarListWithExeSQL :
					return TLabControllerActions.LabGetBindVarList_Error;
				case TLabUIActions.LabCaptureBindVars :
					return TLabControllerActions.LabCaptureBindVars_Error;
				case TLabUIActions.LabCaptureBindVarsAll :
					return TLabControllerActions.LabCaptureBindVarsAll_Error;
				case TLabUIActions.LabRequestTablespace :
					return TLabControllerActions.LabRequestTablespace_Error;
				case TLabUIActions.LabModifyBindVarList :
					return TLabControllerActions.LabModifyBindVarList_Error;
				case TLabUIActions.LabCreateNewLab :
					return TLabControllerActions.LabCreateNewLab_Error;
				case TLabUIActions.LabSetConnection :
					return TLabControllerActions.LabSetConnection_Error;
				case TLabUIActions.LabSaveLab :
					return TLabControllerActions.LabSaveLab_Error;
				case TLabUIActions.LabDeleteLab :
					return TLabControllerActions.LabDeleteLab_Error;
				case TLabUIActions.LabCloseLab :
					return TLabControllerActions.LabCloseLab_Error;
				case TLabUIActions.LabModifyLab :
					return TLabControllerActions.LabModifyLab_Error;
				case TLabUIActions.LabCreateUserDefinedAlternative :
					return TLabControllerActions.LabCreateUserDefinedAlternative_Error;
				case TLabUIActions.LabModifyIndex :
					return TLabControllerActions.LabModifyIndex_Error;
				case TLabUIActions.LabAddIndex :
					return TLabControllerActions.LabAddIndex_Error;
				case TLabUIActions.LabDeleteIndex :
					return TLabControllerActions.LabDeleteIndex_Error;
				case TLabUIActions.LabUnlinkIndex :
					return TLabControllerActions.LabUnlinkIndex_Error;
				case TLabUIActions.LabRestartLabKeepOriginal :
					return TLabControllerActions.LabRestartLabKeepOriginal_Error;
				case TLabUIActions.LabRestartLabClearOriginal :
					return TLabControllerActions.LabRestartLabClearOriginal_Error;
				case TLabUIActions.LabPerformValidation :
					return TLabControllerActions.LabPerformValidation_Error;
				case TLabUIActions.LabGetSessionParameter :
					return TLabControllerActions.LabGetSessionParameter_Error;
				case TLabUIActions.LabSetSessionParameter :
					return TLabControllerActions.LabSetSessionParameter_Error;
				case TLabUIActions.LabInitDeployOutline :
					return TLabControllerActions.LabInitDeployOutline_Error;
				case TLabUIActions.LabCheckValidScenario :
					return TLabControllerActions.LabCheckValidScenario_Error;
                // The command and action names differ here (GetIDOfScenarios vs GetScenarioID);
                // the pairing is fixed by this case, not by matching names.
                case TLabUIActions.LabGetIDOfScenariosWithoutActualPlan:
				    return TLabControllerActions.LabGetScenarioIDWithoutActualPlan_Error;
				case TLabUIActions.LabRebarDataIntegration :
					return TLabControllerActions.LabRebarDataIntegration_Error;
				case TLabUIActions.LabRequestPlanBaselineSQLHandle :
					return TLabControllerActions.LabRequestPlanBaselineSQLHandle_Error;
				case TLabUIActions.LabSaveBestPracticesSQLText :
					return TLabControllerActions.LabSaveBestPracticesSQLText_Error;
				default :
					return TLabControllerActions.None;
			}
		}

		/// <summary>
		/// Unlike the other handlers, this one picks its actions through the mapping methods, so
		/// changing the tables above changes what is sent here. An Abort message is not a case in
		/// this switch, so its mapped abort action is not sent from this handler.
		/// </summary>
		private void LabGetBindVarListDispatchReturn( TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err )
		{
			switch (_Type)
			{
				case TMessageType.Enter :
					PassToUI( LabCommand, aGroupSent, MapCommandToTLabControllerActions(LabCommand, _Type), caller, aGroupSent);
					break;
				case TMessageType.Invalid :
					// OmitScenarioInXML is cleared on the sent session for every stage except
					// Enter, so the flag stays set while the request is running and is reset once
					// it reports back.
					aGroupSent.OmitScenarioInXML = false;
					PassToUI( LabCommand, aGroupSent, MapCommandToTLabControllerActions(LabCommand, _Type), caller, aGroupSent);
					break;
				case TMessageType.Content :
					// The flag is reset before the error check, so it is cleared even when the
					// request fails and returns early.
					aGroupSent.OmitScenarioInXML = false;
					if (_Err != null)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						// The error action comes from MapCommandToTLabControllerActionsError; for
						// a command missing from that table, None is sent after the focus message.
						PassToUI( LabCommand, aGroupSent, MapCommandToTLabControllerActionsError(LabCommand), caller, aGroupSent);
						return;
					}
					// The result session is a separate object from the one sent, so its flag is
					// cleared too before it is handed to the UI.
					ResultSession.OmitScenarioInXML = false;
					// Both branches send the same mapped Content action. The only difference is
					// that a first scenario with an explain plan also gets LabUpdatePlan, sent
					// before the content so the plan view updates first. The Count check guards
					// the index, so an empty scenario list skips the plan check.
					if (ResultSession.ScenarioList.Count > 0)
					{
						if (ResultSession.ScenarioList[0].HasExplainPlan())
						{
							PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdatePlan, caller, ResultSession);
						}
						PassToUI( LabCommand, aGroupSent, MapCommandToTLabControllerActions(LabCommand, _Type), caller, ResultSession);
					}
					else
					{
						PassToUI( LabCommand, aGroupSent, MapCommandToTLabControllerActions(LabCommand, _Type), caller, ResultSession);
					}
					if (ResultSession.LabSessionStatus != LabSessionStatusType.NoStatus)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
					}
					break;
				case TMessageType.Leave :
					aGroupSent.OmitScenarioInXML = false;
					PassToUI( LabCommand, aGroupSent, MapCommandToTLabControllerActions(LabCommand, _Type), caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Turns capture messages for one bind-variable capture into fixed LabCaptureBindVars
		/// actions. The structure matches the CTR-load handler: focus plus error on failure,
		/// content plus optional status broadcast on success.
		/// </summary>
		private void LabCaptureBindVarsDispatchReturn( TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err )
		{
			switch (_Type)
			{
				case TMessageType.Enter :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCaptureBindVars_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCaptureBindVars_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Content :
					if (_Err != null)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCaptureBindVars_Error, caller, aGroupSent);
						return;
					}
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCaptureBindVars_Content, caller, ResultSession);
					if (ResultSession.LabSessionStatus != LabSessionStatusType.NoStatus)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
					}
					break;
				case TMessageType.Leave :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCaptureBindVars_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Same flow as LabCaptureBindVarsDispatchReturn, with the CaptureBindVarsAll family of
		/// actions. The two are kept as separate handlers, so the UI gets distinct actions for the
		/// single and all-variable capture.
		/// </summary>
		private void LabCaptureBindVarsAllDispatchReturn( TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err )
		{
			switch (_Type)
			{
				case TMessageType.Enter :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCaptureBindVarsAll_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCaptureBindVarsAll_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Content :
					if (_Err != null)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCaptureBindVarsAll_Error, caller, aGroupSent);
						return;
					}
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCaptureBindVarsAll_Content, caller, ResultSession);
					if (ResultSession.LabSessionStatus != LabSessionStatusType.NoStatus)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
					}
					break;
				case TMessageType.Leave :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabCaptureBindVarsAll_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Optimize requests carry the session's connection profile and use the four-argument
		/// dispatcher call.
		/// </summary>
		private void LabOptimizeDispatch( object aCommand, TuningSession aGroup )
		{
			ExecuteInDispatcher(new string[] {aGroup.ConnectionProfile}, new object[] {aCommand}, new object[] {aGroup}, false);
		}

		/// <summary>
		/// Along with its error, status and plan handling, the Content branch can send a delete
		/// action instead of an optimize action.
		/// </summary>
		private void LabOptimizeDispatchReturn( TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err )
		{
			switch (_Type)
			{
				case TMessageType.Enter :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabOptimize_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabOptimize_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Content :
					if (_Err != null)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabOptimize_Error, caller, aGroupSent);
						return;
					}
					// The && short-circuit means ScenarioList[0] is read only when the list is not
					// empty. LabUpdatePlan goes out before the content action.
					if ((ResultSession.ScenarioList.Count > 0) && (ResultSession.ScenarioList[0].HasExplainPlan()))
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdatePlan, caller, ResultSession);
					}
					// If any scenario in the result is marked for the Delete UI action, the UI
					// gets LabDeleteScenario_Content in place of LabOptimize_Content. Exactly one
					// of the two is sent.
					if (!ResultSession.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.Delete))
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabOptimize_Content, caller, ResultSession);
					}
					else
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Content, caller, ResultSession);
					}
					if (ResultSession.LabSessionStatus != LabSessionStatusType.NoStatus)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
					}
					break;
				case TMessageType.Leave :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabOptimize_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Baseline generation is dispatched with the session's connection profile, the same way as
		/// optimize.
		/// </summary>
		private void LabGenBaselineDispatch( object aCommand, TuningSession aGroup )
		{
			ExecuteInDispatcher(new string[] {aGroup.ConnectionProfile}, new object[] {aCommand}, new object[] {aGroup}, false);
		}

		/// <summary>
		/// Matches LabOptimizeDispatchReturn step for step with GenBaseline actions. It also swaps
		/// in LabDeleteScenario_Content when any result scenario is marked for deletion.
		/// </summary>
		private void LabGenBaselineDispatchReturn( TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err )
		{
			switch (_Type)
			{
				case TMessageType.Enter :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabGenBaseline_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabGenBaseline_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Content :
					if (_Err != null)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabGenBaseline_Error, caller, aGroupSent);
						return;
					}
					if ((ResultSession.ScenarioList.Count > 0) && (ResultSession.ScenarioList[0].HasExplainPlan()))
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdatePlan, caller, ResultSession);
					}
					if (!ResultSession.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.Delete))
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabGenBaseline_Content, caller, ResultSession);
					}
					else
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Content, caller, ResultSession);
					}
					if (ResultSession.LabSessionStatus != LabSessionStatusType.NoStatus)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
					}
					break;
				case TMessageType.Leave :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabGenBaseline_Complete, caller, aGroupSent);
					break;
			}
		}
		/// <summary>
		/// Scenario-list requests are dispatched with an empty connection-profile entry.
		/// </summary>
		private void LabGetListOfScenariosDispatch( object aCommand, TuningSession aGroup )
		{
			ExecuteInDispatcher(new string[] {""}, new object[] {aCommand}, new object[] {aGroup}, false);
		}
		private void LabGetListOfScenariosDispatchReturn( TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err )
		{
			switch (_Type)
			{
				case TMessageType.Enter :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabGetListOfScenarios_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabGetListOfScenarios_Invalid, caller, aGroupSent);
					break;
				// On failure this handler sends only the error action. It does not focus the lab
				// session tab first as the other handlers here do.
				case TMessageType.Content :
					if (_Err != null)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabGetListOfScenarios_Error, caller, aGroupSent);
						return;
					}
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabGetListOfScenarios_Content, caller, ResultSession);
					if (ResultSession.LabSessionStatus != LabSessionStatusType.NoStatus)
					{
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
						PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
					}
					break;
				case TMessageType.Leave :
					PassToUI( LabCommand, aGroupSent, TLabControllerActions.LabGetListOfScenarios_Complete, caller, aGroupSent);
					break;
			}
		}
		/// <summary>
		/// Dispatches a virtual-plan request for the whole session as one entry. Its progress is
		/// reported through LabGetScenarioPlanDispatchReturn, which tells the two plan commands
		/// apart by LabCommand.
		/// </summary>
		private void LabGetScenarioVirtualPlanDispatch( object aCommand, TuningSession aGroup )
		{
			ExecuteInDispatcher(new string[] {aGroup.ConnectionProfile}, new object[] {aCommand}, new object[] {aGroup}, false);
		}
		/// <summary>
		/// Splits the session into one dispatcher entry per scenario, each with its own copy of the
		/// connection profile, the same command, and a session built by CloneWithoutScenario for
		/// that scenario. The count passed last equals the number of entries; for example, three
		/// scenarios give three-element arrays and a count of 3. An empty scenario list gives
		/// zero-length arrays and a count of 0.
		/// </summary>
		private void LabGetScenarioPlanDispatch( object aCommand, TuningSession aGroup )
		{
			var aGroupId = new string[aGroup.ScenarioList.Count][];
			var aCommandId = new object[aGroup.ScenarioList.Count];
			var aGroupParam = new object[aGroup.ScenarioList.Count];
			for (int i = 0; i < aGroup.ScenarioList.Count; ++i)
			{
				aGroupId[i] = new string[] { aGroup.ConnectionProfile };
				aCommandId[i] = aCommand;
				aGroupParam[i] = aGroup.CloneWithoutScenario(aGroup.ScenarioList[i]);
			}
			ExecuteInDispatcher(aGroupId, aCommandId, aGroupParam, false, true, aGroup.ScenarioList.Count);
		}

		/// <summary>
		/// Refresh-all, fill-missing and CTR-fill plan requests all go out as a single entry with
		/// the connection profile and a count of 1. The session is not split per scenario.
		/// </summary>
		private void LabRefreshAllPlanDispatch(object aCommand, TuningSession aGroup)
		{
			ExecuteInDispatcher(new string[] { aGroup.ConnectionProfile }, new object[] { aCommand }, new object[] { aGroup }, false, true, 1);
		}

		private void LabFillMissingPlanDispatch(object aCommand, TuningSession aGroup)
		{
			ExecuteInDispatcher(new string[] { aGroup.ConnectionProfile }, new object[] { aCommand }, new object[] { aGroup }, false, true, 1);
		}

		private void LabCTRFillPlanDispatch(object aCommand, TuningSession aGroup)
		{
			ExecuteInDispatcher(new string[] { aGroup.ConnectionProfile }, new object[] { aCommand }, new object[] { aGroup }, false, true, 1);
		}

    /// <summary>
    /// Serves both LabGetScenarioPlan and LabGetScenarioVirtualPlan. Wait, invalid and complete
    /// always use the LabGetScenarioPlan actions, even for a virtual-plan command. Only the error
    /// and content actions differ by command.
    /// </summary>
    private void LabGetScenarioPlanDispatchReturn(TLabUIActions LabCommand,
      object caller,
      TMessageType _Type,
      TuningSession aGroupSent,
      TuningSession ResultSession,
      Exception _Err)
    {
      switch (_Type)
			{
			case TMessageType.Enter:
				PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetScenarioPlan_Wait, caller, aGroupSent);
				break;
			case TMessageType.Invalid:
				PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetScenarioPlan_Invalid, caller, aGroupSent);
				break;
			case TMessageType.Content:
				if (_Err != null)
				{
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
					// If LabCommand is neither plan command, only the focus message is sent before
					// returning, with no error action.
					if (LabCommand == TLabUIActions.LabGetScenarioPlan)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetScenarioPlan_Error, caller, aGroupSent);
					}
					else
					if (LabCommand == TLabUIActions.LabGetScenarioVirtualPlan)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetScenarioVirtualPlan_Error, caller, aGroupSent);
					}
					return;
				}
				else
				if (LabCommand == TLabUIActions.LabGetScenarioPlan)
				{
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetScenarioPlan_Content, caller, ResultSession);
				}
				else
				if (LabCommand == TLabUIActions.LabGetScenarioVirtualPlan)
				{
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetScenarioVirtualPlan_Content, caller, ResultSession);
        }
        if (ResultSession.LabSessionStatus != LabSessionStatusType.NoStatus)
        {
          PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
          PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
        }
        break;
			case TMessageType.Leave:
				PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetScenarioPlan_Complete, caller, aGroupSent);
				break;
			}
		}

		/// <summary>
		/// On success this sends the content action and then LabUpdateScenarioStatus to the caller
		/// with the same result, before any session-status broadcast. The order lets per-scenario
		/// status follow the refreshed plans.
		/// </summary>
		private void LabRefreshAllPlanDispatchReturn(TLabUIActions LabCommand, object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Enter:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabRefreshAllPlan_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabRefreshAllPlan_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Content:
					if (_Err != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabRefreshAllPlan_Error, caller, aGroupSent);
						return;
					}
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabRefreshAllPlan_Content, caller, ResultSession);
					// This is the only handler here that sends a scenario-status update; the other
					// plan handlers update session status only.
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateScenarioStatus, caller, ResultSession);
					if (ResultSession.LabSessionStatus != LabSessionStatusType.NoStatus)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
					}
					break;
				case TMessageType.Leave:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabRefreshAllPlan_Complete, caller, aGroupSent);
					break;
			}
		}
  }
}
