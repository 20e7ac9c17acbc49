/*
 * Sends lab commands for tuning sessions out to a dispatcher and turns the messages that come back
 * into UI actions. Each XxxDispatch method wraps its command and session in one-element arrays and
 * passes them to ExecuteInDispatcher. The matching XxxDispatchReturn later receives a message type
 * and maps it to a command-specific TLabControllerActions value, which it sends through PassToUI.
 * Valid, Invalid and Complete messages hand back the session that was sent. An Error message with
 * no exception instead carries a result session, which is shown as content and, when it has a
 * status, pushed to both the queue tree and the session tab. The list-of-labs handler differs: it
 * reads its message type and its sessions from an XML string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;			


namespace Quest.Tuning.Oracle.Queue
{
	public partial class TQueueController : TWinBaseController
	{
		#region Lab Command
		/// <summary>
		/// Maps each message from a load-lab run to UI actions. The wait, invalid, error, content
		/// and complete actions go to caller, while the focus and status actions go to fixed
		/// controls. In the Error case a non-null _Err marks a failed run. A null _Err means
		/// ResultSession carries the result, so ResultSession must not be null on that path.
		/// </summary>
		private void LabLoadLabDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Valid:
					// Valid, Invalid and Complete all pass the sent session as the payload, not
					// ResultSession.
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabLoadLab_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabLoadLab_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					if (_Err != null)
					{
						// The session tab is told to focus the lab session before caller receives
						// the error action, so the error shows against the focused session.
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabLoadLab_Error, caller, aGroupSent);
					}
					else
					{
						// Count is checked first so an empty scenario list skips the plan update
						// instead of indexing past the end. Only the first scenario's explain plan
						// decides the check, and the plan update is sent before the content.
						if (ResultSession.ScenarioList.Count > 0 && ResultSession.ScenarioList[0].HasExplainPlan())
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdatePlan, caller, ResultSession);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabLoadLab_Content, caller, ResultSession);
						// A status of None is not reported. Any other status goes to the queue
						// tree and then to the session tab, after the content.
						if (ResultSession.LabSessionStatus != TLabSessionStatus.None)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
						}
					}
					break;
				// A cancelled load sends nothing to the UI, so whatever the wait action showed
				// stays as it is.
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabLoadLab_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Unlike most dispatchers here, this one passes the session's own ConnectionProfile. It
		/// also adds the trailing true and 1 arguments, which only the batch-run, execute-SQL and
		/// the two CTR current-run dispatchers share.
		/// </summary>
		private void LabRequestTablespaceDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { aGroup.ConnectionProfile }, new object[] { aCommand }, new object[] { aGroup }, false, true, 1);
		}
		/// <summary>
		/// Uses the session's ConnectionProfile like the tablespace request, but passes no trailing
		/// arguments.
		/// </summary>
		private void LabIndexAdviceDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new String[] { aGroup.ConnectionProfile }, new object[] { aCommand }, new object[] { aGroup }, false);
		}
		/// <summary>
		/// Follows the load-lab pattern, including the first-scenario plan update. Its content step
		/// depends on whether any returned scenario is marked Visible.
		/// </summary>
		private void LabIndexAdviceDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Valid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabIndexAdvice_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabIndexAdvice_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					if (_Err != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabIndexAdvice_Error, caller, aGroupSent);
					}
					else
					{
						if (ResultSession.ScenarioList.Count > 0 && ResultSession.ScenarioList[0].HasExplainPlan())
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdatePlan, caller, ResultSession);
						// When no scenario is marked Visible, the result is sent as index-advice
						// content. When any scenario is marked Visible, it is sent as
						// delete-scenario content instead.
						if (!ResultSession.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.Visible))
						{
							// Do not have a valid session id - return scenarios only
							if (string.IsNullOrEmpty(ResultSession.SessionID))
							{
								// we have the originalSessionID in aGroupSent - assign it to ResultSession.SessionID
								ResultSession.SessionID = aGroupSent.SessionID;
								// A result with an empty SessionID first takes the sent session's
								// id, so the UI receives the id it asked with. Both branches then
								// send the same content action, so the only difference between
								// them is that assignment.
								PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabIndexAdvice_Content, caller, ResultSession);
							}
							else // have valid session id
							{
								PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabIndexAdvice_Content, caller, ResultSession);
							}
						}
						else
						{
							// Reuses the delete-scenario content action with the index-advice
							// result session, and skips the index-advice content action.
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Content, caller, ResultSession);
						}
						// The status update runs whichever content action was chosen above.
						if (ResultSession.LabSessionStatus != TLabSessionStatus.None)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
						}
					}
					break;
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabIndexAdvice_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Passes an empty profile name rather than the session's ConnectionProfile, with false and
		/// no trailing arguments. The optimize, analyze, batch-SQL, CTR test-run and CTR
		/// load-result dispatchers make the same call.
		/// </summary>
		private void LabAutoBaselineDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false);
		}
		/// <summary>
		/// Same shape as the index-advice handler, minus the plan update and the SessionID repair.
		/// </summary>
		private void LabAutoBaselineDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Valid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoBaseline_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoBaseline_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					if (_Err != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoBaseline_Error, caller, aGroupSent);
					}
					else
					{
						// Any Visible scenario routes the result to the delete-scenario content
						// action. Otherwise it goes to the auto-baseline content action.
						if (ResultSession.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.Visible))
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Content, caller, ResultSession);
						else
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoBaseline_Content, caller, ResultSession);
						if (ResultSession.LabSessionStatus != TLabSessionStatus.None)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
						}
					}
					break;
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoBaseline_Complete, caller, aGroupSent);
					break;
			}
		}

		private void LabAutoOptimizeDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false);
		}
		/// <summary>
		/// Matches the auto-baseline handler step for step, using the auto-optimize actions.
		/// </summary>
		private void LabAutoOptimizeDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Valid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoOptimize_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoOptimize_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					if (_Err != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoOptimize_Error, caller, aGroupSent);
					}
					else
					{
						// Any Visible scenario routes the result to the delete-scenario content
						// action. Otherwise it goes to the auto-optimize content action.
						if (ResultSession.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.Visible))
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Content, caller, ResultSession);
						else
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoOptimize_Content, caller, ResultSession);
						if (ResultSession.LabSessionStatus != TLabSessionStatus.None)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
						}
					}
					break;
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoOptimize_Complete, caller, aGroupSent);
					break;
			}
		}
		
		private void LabAutoAnalyzeDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false);
		}
		/// <summary>
		/// Matches the auto-baseline handler step for step, using the auto-analyze actions.
		/// </summary>
		private void LabAutoAnalyzeDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Valid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoAnalyze_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoAnalyze_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					if (_Err != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoAnalyze_Error, caller, aGroupSent);
					}
					else
					{
						// Any Visible scenario routes the result to the delete-scenario content
						// action. Otherwise it goes to the auto-analyze content action.
						if (ResultSession.HasAnyScenarioWith(TLabSessionAndScenarioUIAction.Visible))
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Content, caller, ResultSession);
						else
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoAnalyze_Content, caller, ResultSession);
						if (ResultSession.LabSessionStatus != TLabSessionStatus.None)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
						}
					}
					break;
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabAutoAnalyze_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Passes true as the fourth argument, which only this dispatcher and the list-of-labs
		/// dispatcher do.
		/// </summary>
		private void LabDeleteScenarioDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}
		/// <summary>
		/// Always sends the delete-scenario content action, with no Visible check and no plan
		/// update.
		/// </summary>
		private void LabDeleteScenarioDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Valid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					if (_Err != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Error, caller, aGroupSent);
					}
					else
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Content, caller, ResultSession);
						if (ResultSession.LabSessionStatus != TLabSessionStatus.None)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
						}
					}
					break;
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabDeleteScenario_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Uses the empty profile name together with the trailing true and 1 arguments.
		/// </summary>
		private void LabBatchRunAutoDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false, true, 1);
		}
		/// <summary>
		/// Handles batch runs directly and also handles resumed sessions, which the resume handler
		/// forwards here.
		/// </summary>
		private void LabBatchRunAutoDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Valid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBatchRunAuto_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBatchRunAuto_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					if (_Err != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBatchRunAuto_Error, caller, aGroupSent);
					}
					else
					{
						// Sends the result session as batch-run content, with no Visible check and
						// no plan update.
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBatchRunAuto_Content, caller, ResultSession);
						if (ResultSession.LabSessionStatus != TLabSessionStatus.None)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
						}
					}
					break;
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBatchRunAuto_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// The group is typed Object here rather than TuningSession, and it is passed through
		/// unchanged.
		/// </summary>
		private void LabGetListOfLabDispatch(Object aCommand, Object aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}
		/// <summary>
		/// Receives the raw XML reply instead of a decoded message type, session and exception.
		/// </summary>
		private void LabGetListOfLabDispatchReturn(TLabUIActions LabCommand, Object caller, Object aGroupSent, string aXMLreturn)
		{
			// The message type is read from the XML, so a reply that decodes to none of the five
			// cases reaches no branch and sends nothing.
			TMessageType MessageType = TXMLOperator.getMessageType(aXMLreturn);
			switch (MessageType)
			{
				case TMessageType.Valid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetListOfLab_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetListOfLab_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					// A non-null result from isErrorMessage marks a failed request. Otherwise the
					// XML is treated as the list of sessions.
					if (isErrorMessage(aXMLreturn) != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetListOfLab_Error, caller, aGroupSent);
					}
					else
					{
						// Each parsed session gets its own content action, in list order, so an
						// empty list sends no content at all.
						TuningSessions returnSessions = new TuningSessions(aXMLreturn);
						foreach (TuningSession item in returnSessions.Sessions)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetListOfLab_Content, caller, item);
							// Session status goes only to the queue tree, not to the session tab
							// as in the other handlers.
							if (item.LabSessionStatus != TLabSessionStatus.None)
								PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, item);
						}
					}
					break;
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabGetListOfLab_Complete, caller, aGroupSent);
					break;
			}
		}

		private void LabBatchExecuteSQLDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false);
		}
		/// <summary>
		/// Mirrors the execute-SQL handler, using the batch-execute actions.
		/// </summary>
		private void LabBatchExecuteSQLDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Valid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBatchExecuteSQL_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBatchExecuteSQL_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					if (_Err != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBatchExecuteSQL_Error, caller, aGroupSent);
					}
					else
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBatchExecuteSQL_Content, caller, ResultSession);
						if (ResultSession.LabSessionStatus != TLabSessionStatus.None)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
						}
					}
					break;
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabBatchExecuteSQL_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// The resume's answer names what the pause left: it is read as a batch run's order, so
		/// those scenarios then run one by one as the batch run's do.
		/// </summary>
		private void LabResumeSessionDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				// Every type except Cancelled goes to the batch-run handler, so a resumed session
				// shows up through the LabBatchRunAuto actions.
				case TMessageType.Valid:
				case TMessageType.Invalid:
				case TMessageType.Error:
				case TMessageType.Complete:
					LabBatchRunAutoDispatchReturn(LabCommand, caller, _Type, aGroupSent, ResultSession, _Err);
					break;
				case TMessageType.Cancelled:
					break;
			}
		}
		
		/// <summary>
		/// Handles every message type without touching the UI.
		/// </summary>
		private void LabPauseSessionDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			// Has no default case either, so a message type outside these five also does nothing.
			switch (_Type)
			{
				case TMessageType.Valid:
					break;
				case TMessageType.Invalid:
					break;
				case TMessageType.Error:
					break;
				case TMessageType.Complete:
				case TMessageType.Cancelled:
					break;
			}
		}

		/// <summary>
		/// Uses the empty profile name together with the trailing true and 1 arguments.
		/// </summary>
		private void LabExecuteSQLDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false, true, 1);
		}
		/// <summary>
		/// Sends the result session as execute-SQL content, with no Visible check and no plan
		/// update.
		/// </summary>
		private void LabExecuteSQLDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Valid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabExecuteSQL_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabExecuteSQL_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					if (_Err != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabExecuteSQL_Error, caller, aGroupSent);
					}
					else
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabExecuteSQL_Content, caller, ResultSession);
						if (ResultSession.LabSessionStatus != TLabSessionStatus.None)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
						}
					}
					break;
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabExecuteSQL_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Sends the same execute-SQL actions as the plain handler for wait, invalid, error and
		/// content. Only the complete step differs.
		/// </summary>
		private void LabExecuteSpecialSQLDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Valid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabExecuteSQL_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabExecuteSQL_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					if (_Err != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabExecuteSQL_Error, caller, aGroupSent);
					}
					else
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabExecuteSQL_Content, caller, ResultSession);
						if (ResultSession.LabSessionStatus != TLabSessionStatus.None)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
						}
					}
					break;
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					// Only the Complete case uses an action of its own, so the UI can tell a
					// finished special run from a plain one.
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabExecuteSpecialSQL_Complete, caller, aGroupSent);
					break;
			}
		}


		/// <summary>
		/// Passes the empty profile name with false and no trailing arguments, unlike the two
		/// current-run variants below.
		/// </summary>
		private void LabCTRTestRunDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false);
		}
		/// <summary>
		/// Makes the same call as the special variant below: the empty profile name plus the
		/// trailing true and 1 arguments.
		/// </summary>
		private void LabCTRTestRunCurrentDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false, true, 1);
		}
		/// <summary>
		/// Makes a call identical to the current-run dispatcher above, so only the command object
		/// tells the two apart.
		/// </summary>
		private void LabCTRTestRunCurrentSpecialDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false, true, 1);
		}
		/// <summary>
		/// Sends the result session as CTR test-run content, with no Visible check and no plan
		/// update.
		/// </summary>
		private void LabCTRTestRunDispatchReturn(TLabUIActions LabCommand, Object caller, TMessageType _Type, TuningSession aGroupSent, TuningSession ResultSession, Exception _Err)
		{
			switch (_Type)
			{
				case TMessageType.Valid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabCTRTestRun_Wait, caller, aGroupSent);
					break;
				case TMessageType.Invalid:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabCTRTestRun_Invalid, caller, aGroupSent);
					break;
				case TMessageType.Error:
					if (_Err != null)
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabFocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI, aGroupSent);
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabCTRTestRun_Error, caller, aGroupSent);
					}
					else
					{
						PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabCTRTestRun_Content, caller, ResultSession);
						if (ResultSession.LabSessionStatus != TLabSessionStatus.None)
						{
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, ResultSession);
							PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, ResultSession);
						}
					}
					break;
				case TMessageType.Cancelled:
					break;
				case TMessageType.Complete:
					PassToUI(LabCommand, aGroupSent, TLabControllerActions.LabCTRTestRun_Complete, caller, aGroupSent);
					break;
			}
		}

		/// <summary>
		/// Makes the same call as the plain CTR test-run dispatcher: the empty profile name, false,
		/// and no trailing arguments.
		/// </summary>
		private void LabCTRLoadResultDispatch(Object aCommand, TuningSession aGroup)
		{
			this.ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false);
		}
		#endregion
	}
}
