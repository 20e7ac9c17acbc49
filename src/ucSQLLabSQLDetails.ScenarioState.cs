/*
 * Maps lab controller outcomes onto the per-operation states of the scenario-mode control, and
 * saves and restores per-session UI state through FGeneralProcInUI store actions. Each state
 * change sits between BeginScenarioModeXMLUpdate and EndScenarioModeXMLUpdate for the session.
 * Store entries are addressed by a key built from session ID, control name and UIMember. Loading a
 * session clears the plan, SQL text, HTML and schema views, then wires the session into the child
 * controls and requests its scenario list. The Is… queries ask the concurrency layer about the
 * current session or scenario and treat any nonzero result as true.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraLayout.Customization.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.Statement.SQLOperate;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucSQLLabSQLDetails : Quest.Tuning.Common.AsyncOnSizeChangedBaseXtraUserControl
	{
		/// <summary>
		/// Turns one controller action into a state change on ucScenarioMode. Actions with no case
		/// still pass through the begin/end XML update pair but change no state.
		/// </summary>
		public void UpdateScenarioExplorerState(TuningSession aTune, TLabControllerActions aAction)
		{
			// The switch has no early return, so every path reaches the matching
			// EndScenarioModeXMLUpdate call below.
			BeginScenarioModeXMLUpdate(aTune);
			switch (aAction)
			{
			case TLabControllerActions.LabOptimize_Complete:
				ucScenarioMode.OptimizeState = SEOptimizeState.JustComplete;
				break;
			case TLabControllerActions.LabOptimize_Error:
				ucScenarioMode.OptimizeState = SEOptimizeState.JustError;
				break;
			case TLabControllerActions.LabGenBaseline_Complete:
				ucScenarioMode.GenBaselineState = SEGenBaselineState.JustComplete;
				break;
			// Invalid and Error baseline outcomes are shown the same way, as JustError.
			case TLabControllerActions.LabGenBaseline_Invalid:
			case TLabControllerActions.LabGenBaseline_Error:
				ucScenarioMode.GenBaselineState = SEGenBaselineState.JustError;
				break;
			case TLabControllerActions.LabIndexAdvice_Complete:
				ucScenarioMode.IndexState = SEIndexState.JustComplete;
				break;
			case TLabControllerActions.LabIndexAdvice_Error:
				ucScenarioMode.IndexState = SEIndexState.JustError;
				break;
			// Both the automatic and the explicit batch-execute failure land on the one
			// BatchRunState.
			case TLabControllerActions.LabBatchRunAuto_Error:
			case TLabControllerActions.LabBatchExecuteSQL_Error:
				ucScenarioMode.BatchRunState = SEBatchRunState.JustError;
				break;
			case TLabControllerActions.LabExecuteSQL_Error:
				ucScenarioMode.ExecuteState = SEExecuteState.JustError;
				break;
			case TLabControllerActions.LabAutoOptimize_Complete:
				ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.JustComplete;
				break;
			case TLabControllerActions.LabAutoOptimize_Error:
				ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.JustError;
				break;
			case TLabControllerActions.LabAutoBaseline_Complete:
				ucScenarioMode.AutoBaselineState = SEAutoBaselineState.JustComplete;
				break;
			case TLabControllerActions.LabAutoBaseline_Error:
				ucScenarioMode.AutoBaselineState = SEAutoBaselineState.JustError;
				break;
			case TLabControllerActions.LabBatchExecuteSQL_Complete:
				ucScenarioMode.BatchRunState = SEBatchRunState.JustComplete;
				break;
			case TLabControllerActions.LabExecuteSQL_Complete:
			case TLabControllerActions.LabExecuteSpecialSQL_Complete:
				ucScenarioMode.ExecuteState = SEExecuteState.JustComplete;
				break;
			// A bind-variable lookup failure belongs to no single operation, so the session's
			// ChainCommandType picks the state that shows the error. AutoAnalyze and AutoOptimize
			// both report through AutoOptimizeState. A chain type with no case changes nothing.
			case TLabControllerActions.LabGetBindVarList_Error:
				switch (aTune.ChainCommandType)
				{
				case TLabChainCommandType.AutoAnalyze:
					ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.JustError;
					break;
				case TLabChainCommandType.AutoOptimize:
					ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.JustError;
					break;
				case TLabChainCommandType.AutoBaseline:
					ucScenarioMode.AutoBaselineState = SEAutoBaselineState.JustError;
					break;
				case TLabChainCommandType.BatchRun:
					ucScenarioMode.BatchRunState = SEBatchRunState.JustError;
					break;
				case TLabChainCommandType.Execute:
				case TLabChainCommandType.ExecuteSpecial:
					ucScenarioMode.ExecuteState = SEExecuteState.JustError;
					break;
				case TLabChainCommandType.RewriteAndBatchRun:
					ucScenarioMode.OptimizeState = SEOptimizeState.JustError;
					break;
				case TLabChainCommandType.GenBaselineAndBatchRun:
					ucScenarioMode.GenBaselineState = SEGenBaselineState.JustError;
					break;
				}
				break;
			// Abort counterpart of the case above. GenBaselineAndBatchRun has no case here, so an
			// abort in that chain leaves GenBaselineState as it was.
			case TLabControllerActions.LabGetBindVarList_Abort:
				switch (aTune.ChainCommandType)
				{
				case TLabChainCommandType.AutoAnalyze:
					ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.JustAborted;
					break;
				case TLabChainCommandType.AutoOptimize:
					ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.JustAborted;
					break;
				case TLabChainCommandType.AutoBaseline:
					ucScenarioMode.AutoBaselineState = SEAutoBaselineState.JustAborted;
					break;
				case TLabChainCommandType.BatchRun:
					ucScenarioMode.BatchRunState = SEBatchRunState.JustAborted;
					break;
				case TLabChainCommandType.Execute:
				case TLabChainCommandType.ExecuteSpecial:
					ucScenarioMode.ExecuteState = SEExecuteState.JustAborted;
					break;
				case TLabChainCommandType.RewriteAndBatchRun:
					ucScenarioMode.OptimizeState = SEOptimizeState.JustAborted;
					break;
				}
				break;
			// A rejected tablespace request only counts as a failure when the chain is BatchRun;
			// other chains ignore it.
			case TLabControllerActions.LabRequestTablespace_Invalid:
				if (aTune.ChainCommandType == TLabChainCommandType.BatchRun)
				{
					ucScenarioMode.BatchRunState = SEBatchRunState.JustError;
				}
				break;
			// Any completed plan refresh resets each state that is JustError back to NotStarted
			// and leaves every other value alone. Example: OptimizeState JustError and IndexState
			// JustComplete become NotStarted and JustComplete.
			case TLabControllerActions.LabGetScenarioPlan_Complete:
			case TLabControllerActions.LabRefreshAllPlan_Complete:
			case TLabControllerActions.LabFillMissingPlan_Complete:
			case TLabControllerActions.LabCTRFillPlan_Complete:
				if (ucScenarioMode.AutoOptimizeState == SEAutoOptimizeState.JustError)
				{
					ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.NotStarted;
				}
				if (ucScenarioMode.OptimizeState == SEOptimizeState.JustError)
				{
					ucScenarioMode.OptimizeState = SEOptimizeState.NotStarted;
				}
				if (ucScenarioMode.IndexState == SEIndexState.JustError)
				{
					ucScenarioMode.IndexState = SEIndexState.NotStarted;
				}
				if (ucScenarioMode.BatchRunState == SEBatchRunState.JustError)
				{
					ucScenarioMode.BatchRunState = SEBatchRunState.NotStarted;
				}
				if (ucScenarioMode.ExecuteState == SEExecuteState.JustError)
				{
					ucScenarioMode.ExecuteState = SEExecuteState.NotStarted;
				}
				if (ucScenarioMode.AutoBaselineState == SEAutoBaselineState.JustError)
				{
					ucScenarioMode.AutoBaselineState = SEAutoBaselineState.NotStarted;
				}
				if (ucScenarioMode.GenBaselineState == SEGenBaselineState.JustError)
				{
					ucScenarioMode.GenBaselineState = SEGenBaselineState.NotStarted;
				}
				break;
			// The optimize stage completing leaves IsRunningRewriteAndIndex set, because the index
			// stage still follows. Only the index-stage cases below clear it.
			case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Complete:
				ucScenarioMode.OptimizeState = SEOptimizeState.JustComplete;
				break;
			case TLabControllerActions.LabOptimizeAndIndexIndexStage_Complete:
				ucScenarioMode.IndexState = SEIndexState.JustComplete;
				ucScenarioMode.IsRunningRewriteAndIndex = false;
				break;
			case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Error:
				ucScenarioMode.OptimizeState = SEOptimizeState.JustError;
				break;
			case TLabControllerActions.LabOptimizeAndIndexIndexStage_Error:
			case TLabControllerActions.LabOptimizeAndIndexIndexStage_Invalid:
				ucScenarioMode.IndexState = SEIndexState.JustError;
				ucScenarioMode.IsRunningRewriteAndIndex = false;
				break;
			// Entering the index stage of a combined run. The assignments after ClearState are
			// applied after it, so they are the values the control holds for this case.
			case TLabControllerActions.LabOptimizeAndIndexIndexStage_Wait:
				ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
				ucScenarioMode.ClearState();
				ucScenarioMode.IsRunningRewriteAndIndex = true;
				ucScenarioMode.OptimizeState = SEOptimizeState.CompleteBefore;
				ucScenarioMode.IndexState = SEIndexState.Started;
				break;
			case TLabControllerActions.LabImportLabFromOptQ_Wait:
				ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
				ucScenarioMode.ClearState();
				break;
			}
			EndScenarioModeXMLUpdate(aTune);
		}

		/// <summary>
		/// Settles whichever operation is marked Aborting. The first if/else chain handles at most
		/// one of auto-optimize or optimize, and auto-optimize wins. The second chain handles at
		/// most one of the rest, in the order shown.
		/// </summary>
		public void UpdateScenarioExplorerAbortedState(TuningSession aTune)
		{
			BeginScenarioModeXMLUpdate(aTune);
			if (ucScenarioMode.AutoOptimizeState == SEAutoOptimizeState.Aborting)
			{
				ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.JustAborted;
			}
			else if (ucScenarioMode.OptimizeState == SEOptimizeState.Aborting)
			{
				// Aborting the optimize stage ends a combined rewrite-and-index run, so the flag
				// is dropped along with the state.
				ucScenarioMode.IsRunningRewriteAndIndex = false;
				ucScenarioMode.OptimizeState = SEOptimizeState.JustAborted;
			}
			if (ucScenarioMode.AutoBaselineState == SEAutoBaselineState.Aborting)
			{
				ucScenarioMode.AutoBaselineState = SEAutoBaselineState.JustAborted;
			}
			else if (ucScenarioMode.GenBaselineState == SEGenBaselineState.Aborting)
			{
				ucScenarioMode.GenBaselineState = SEGenBaselineState.JustAborted;
			}
			else if (ucScenarioMode.IndexState == SEIndexState.Aborting)
			{
				ucScenarioMode.IsRunningRewriteAndIndex = false;
				ucScenarioMode.IndexState = SEIndexState.JustAborted;
			}
			else if (ucScenarioMode.BatchRunState == SEBatchRunState.Aborting)
			{
				ucScenarioMode.BatchRunState = SEBatchRunState.JustAborted;
			}
			else if (ucScenarioMode.ExecuteState == SEExecuteState.Aborting)
			{
				ucScenarioMode.ExecuteState = SEExecuteState.JustAborted;
			}
			else if (ucScenarioMode.BatchRunState == SEBatchRunState.Started && ConcurrentNoHit(LabCommon.ToKey(aTune), TLabProcessing.BatchRunOrdering) == 0)
			{
				ucScenarioMode.BatchRunState = SEBatchRunState.JustComplete;
			}
			EndScenarioModeXMLUpdate(aTune);
		}

		/// <summary>
		/// For the current session the layout is read live from the control; for any other session
		/// it is read from the UI store.
		/// </summary>
		public string GetScenarioModeLayout(TuningSession aTune)
		{
			// The key is built on every call, though it is only used on the store branch.
			string text = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[3]
			{
				aTune.SessionID,
				((Control)ucScenarioMode).Name,
				UIMember.StateLayout
			}).ToString();
			string text2 = string.Empty;
			// string.Concat over a single object gives an empty string when the stored value is
			// null, so this method returns text rather than null for a missing entry.
			text2 = ((!(aTune.SessionID == FCurrentSession.SessionID)) ? string.Concat(FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, new object[1]
			{
				text
			})) : ucScenarioMode.StateLayout);
			return text2;
		}

		/// <summary>
		/// Applies the layout saved in the session's UserData only when the UI store has no entry
		/// for this key and the saved layout is non-empty. A stored layout takes precedence. A null
		/// session does nothing.
		/// </summary>
		public void SetScenarioModeLayout(TuningSession aTune)
		{
			if (aTune != null)
			{
				string key = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[3]
				{
					aTune.SessionID,
					((Control)ucScenarioMode).Name,
					UIMember.StateLayout
				}).ToString();
				// The ExistKey result is parsed with bool.Parse, so its text form must be "True"
				// or "False", or a FormatException is thrown.
				if (!bool.Parse(string.Concat(FGeneralProcInUI.Invoke(ChildrenAction.UIStore_ExistKey, new object[1]
				{
					key
				}))) && !string.IsNullOrEmpty(aTune.UserData.ScenarioModeLayout))
				{
					ucScenarioMode.StateLayout = aTune.UserData.ScenarioModeLayout;
				}
				// Row-height auto-adjust comes from a connection parameter and is reapplied on
				// every non-null call, whether or not the layout was replaced.
				ucScenarioMode.AutoRowHeight = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.TUNING_LAB_SCENARIOS_AUTO_ADJUST_ROW_HEIGHT);
			}
		}

		internal void BringUIToFront()
		{
			BringToFront();
		}

		internal void ClearSessionHTML()
		{
			ucHtmlLabInfo1.ClearSessionDetail(HTMLFilePrefix.SingleOptimizer);
		}

		/// <summary>
		/// Resets the details view: plan data and warning flags, SQL text, the baseline editor,
		/// HTML info, the schema view and the cached describe XML.
		/// </summary>
		internal void Clear()
		{
			// ShowActualPlan runs while ShowNoPlanMessage is false; the message is turned back on
			// only after the plan view has been reset.
			ucPlan.ShowNoPlanMessage = false;
			ucPlan.Clear();
			ucPlan.ActualPlanXml = string.Empty;
			ucPlan.ActualDBMSXPlan = string.Empty;
			ucPlan.SGAPlanXml = string.Empty;
			ucPlan.SGADBMSXPlan = string.Empty;
			ucPlan.ExplainOtherWarning = false;
			ucPlan.SGAOtherWarning = false;
			ucPlan.VirtualOtherWarning = false;
			ucPlan.HasBaselinedPlan = false;
			ucPlan.SGAHasBaselinedPlan = false;
			ucPlan.ActualPlanOutdated = false;
			ucPlan.SGAPlanOutdated = false;
			ucPlan.VirtualPlanOutdated = false;
			ucPlan.ShowActualPlan();
			ucPlan.ShowNoPlanMessage = true;
			ucSQLTextScenario.ClearDetail();
			// The baseline SQL editor may not exist, hence the null check.
			if (FEditorBaselineSQLText != null)
			{
				FEditorBaselineSQLText.SQLText = string.Empty;
			}
			ucHtmlLabInfo1.Clear(HTMLFilePrefix.SingleOptimizer);
			ucSchema.Clear();
			CurrentScenarioDescDetailXML = string.Empty;
		}

		/// <summary>
		/// Drops the stored XML and DBMS_XPLAN text for one plan type. The plan view is redrawn
		/// only when that type is the one on display. Plan types without a case are ignored.
		/// </summary>
		internal void ClearPlan(TPlanType type)
		{
			switch (type)
			{
			case TPlanType.Explain:
				ucPlan.ActualPlanXml = string.Empty;
				ucPlan.ActualDBMSXPlan = string.Empty;
				if (ucPlan.CurrentPlanType == type)
				{
					ucPlan.Clear();
					ucPlan.ShowActualPlan();
				}
				// Describe data in the schema view is tied to the explain plan, so it is cleared
				// too. A placeholder is then shown, worded for the current session's mode, which
				// requires FCurrentSession to be set.
				ucSchema.DescDetailXML = string.Empty;
				ucSchema.PendingDescDetailXML = string.Empty;
				CurrentScenarioDescDetailXML = string.Empty;
				ucSchema.ShowDescribeInfo(false, rcTuningLab.Schema_NoSchemaInfoTitle, LabCommon.GetSchemaNoSchemaInfoDesc(FCurrentSession.Mode));
				break;
			case TPlanType.Virtual:
				ucPlan.VirtualPlanXml = string.Empty;
				ucPlan.VirtualDBMSXPlan = string.Empty;
				if (ucPlan.CurrentPlanType == type)
				{
					ucPlan.Clear();
					ucPlan.ShowVirtualPlan();
				}
				break;
			case TPlanType.SGA:
				ucPlan.SGAPlanXml = string.Empty;
				ucPlan.SGADBMSXPlan = string.Empty;
				if (ucPlan.CurrentPlanType == type)
				{
					ucPlan.Clear();
					ucPlan.ShowSGAPlan();
				}
				break;
			}
		}

		/// <summary>
		/// Lighter than Clear: warning, baseline and outdated flags, HTML info and the baseline
		/// editor are left as they are.
		/// </summary>
		internal void ClearScenarioDetail()
		{
			ucPlan.Clear();
			ucPlan.ActualPlanXml = "";
			ucPlan.ActualDBMSXPlan = "";
			ucPlan.SGAPlanXml = "";
			ucPlan.SGADBMSXPlan = "";
			ucPlan.ShowActualPlan();
			ucSchema.DescDetailXML = string.Empty;
			CurrentScenarioDescDetailXML = string.Empty;
			// In OptimizationAdvisor mode the scenario SQL details are kept, but the edit value is
			// cleared in every mode.
			if (FCurrentSession.Mode != LabMode.OptimizationAdvisor)
			{
				SQLTextScenario.ClearDetail();
			}
			SQLTextScenario.ClearEditValue();
			// Passing null detaches the statistics tree from any scenario.
			ucScenarioStatisticsTreeList1.ChangeScenario(null);
		}

		/// <summary>
		/// Updates for sessions other than the one on display are ignored, as are calls made while
		/// either session is null.
		/// </summary>
		internal void UpdateUIComponentsIfRelevant(TuningSession IncomingSession)
		{
			if (IncomingSession != null && FCurrentSession != null && IncomingSession.SessionID == FCurrentSession.SessionID)
			{
				UpdateActions(IncomingSession);
			}
		}

		/// <summary>
		/// Writes eight per-session UI entries, each as a GetKey call followed by a Merge under
		/// that key. RemoveUI deletes the same eight combinations, so the two lists must change
		/// together.
		/// </summary>
		internal void SaveUI(TuningSession aSession)
		{
			string sPath = string.Empty;
			if (aSession == null)
			{
				return;
			}
			sPath = aSession.SessionID;
			string text = string.Empty;
			text = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[3]
			{
				sPath,
				((Control)ucSQLTextScenario).Name,
				UIMember.SelectedIndex
			}).ToString();
			MergeReturn mergeReturn = (MergeReturn)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, new object[3]
			{
				text,
				ucSQLTextScenario.SQLNavigator,
				UIMember.SelectedIndex.ToString()
			});
			text = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[3]
			{
				sPath,
				((Control)ucScenarioMode).Name,
				UIMember.StateLayout
			}).ToString();
			mergeReturn = (MergeReturn)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, new object[3]
			{
				text,
				ucScenarioMode,
				UIMember.StateLayout.ToString()
			});
			text = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[3]
			{
				sPath,
				((Control)ucSchema).Name,
				UIMember.SelectNodeID
			}).ToString();
			mergeReturn = (MergeReturn)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, new object[3]
			{
				text,
				ucSchema,
				UIMember.SelectNodeID.ToString()
			});
			text = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[3]
			{
				sPath,
				((Control)ucSchema).Name,
				UIMember.IsValidConnecton
			}).ToString();
			mergeReturn = (MergeReturn)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, new object[3]
			{
				text,
				ucSchema,
				UIMember.IsValidConnecton.ToString()
			});
			text = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[3]
			{
				sPath,
				((Control)ucSchema).Name,
				UIMember.SavedList
			}).ToString();
			// Unlike the other merges, this passes the member name second and a ToArray copy of
			// the schema's saved list third, rather than the control itself.
			mergeReturn = (MergeReturn)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, new object[3]
			{
				text,
				UIMember.SavedList.ToString(),
				ucSchema.SavedList.ToArray()
			});
			text = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[3]
			{
				sPath,
				((Control)ucSchema).Name,
				UIMember.StatisticStruct
			}).ToString();
			mergeReturn = (MergeReturn)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, new object[3]
			{
				text,
				ucSchema,
				UIMember.StatisticStruct.ToString()
			});
			text = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[3]
			{
				sPath,
				((Control)ucSchema).Name,
				UIMember.labStatisticText
			}).ToString();
			mergeReturn = (MergeReturn)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, new object[3]
			{
				text,
				ucSchema,
				UIMember.labStatisticText.ToString()
			});
			text = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[3]
			{
				sPath,
				((Control)ucSchema).Name,
				UIMember.RtfStatisticText
			}).ToString();
			mergeReturn = (MergeReturn)FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, new object[3]
			{
				text,
				ucSchema,
				UIMember.RtfStatisticText.ToString()
			});
		}

		/// <summary>
		/// Removes by session ID, control name and member directly, without building the key first
		/// as SaveUI does.
		/// </summary>
		public void RemoveUI(string sessionID)
		{
			FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, new object[3]
			{
				sessionID,
				((Control)ucSQLTextScenario).Name,
				UIMember.SelectedIndex
			});
			FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, new object[3]
			{
				sessionID,
				((Control)ucScenarioMode).Name,
				UIMember.StateLayout
			});
			FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, new object[3]
			{
				sessionID,
				((Control)ucSchema).Name,
				UIMember.SelectNodeID
			});
			FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, new object[3]
			{
				sessionID,
				((Control)ucSchema).Name,
				UIMember.IsValidConnecton
			});
			FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, new object[3]
			{
				sessionID,
				((Control)ucSchema).Name,
				UIMember.SavedList
			});
			FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, new object[3]
			{
				sessionID,
				((Control)ucSchema).Name,
				UIMember.StatisticStruct
			});
			FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, new object[3]
			{
				sessionID,
				((Control)ucSchema).Name,
				UIMember.labStatisticText
			});
			FGeneralProcInUI.Invoke(ChildrenAction.UIStore_RemoveKey, new object[3]
			{
				sessionID,
				((Control)ucSchema).Name,
				UIMember.RtfStatisticText
			});
		}

		/// <summary>
		/// Order matters here. The old view is cleared before FCurrentSession is replaced. The
		/// child controls receive the new session before the scenario list is requested and LoadUI
		/// runs. The plan control is held in BeginUpdate/EndUpdate throughout. A null session does
		/// nothing.
		/// </summary>
		internal void ForceLoadSession(TuningSession aNewSession)
		{
			if (aNewSession != null)
			{
				ucPlan.BeginUpdate();
				Clear();
				ClearAvailableIndex();
				FCurrentSession = aNewSession;
				ucSchema.ConnectionProfile = aNewSession.ConnectionProfile;
				// The connection flag is only ever lowered here, never set true.
				if (!IsConnected(aNewSession.ConnectionProfile))
				{
					ucSchema.IsValidConnecton = false;
				}
				ucSchema.UpdateUIComponent(aNewSession);
				ucSQLTextScenario.CurrentSession = aNewSession;
				ucSQLTextScenario.SetConnection(aNewSession.ConnectionProfile);
				ucSQLTextScenario.UpdateUIComponent(aNewSession);
				ScenarioExplorerGrid.CurrentTuningSession = aNewSession;
				ucScenarioMode.HideExecutingbar();
				// With an empty session ID the SQLTextScenario wrapper is also given the session
				// directly.
				if (aNewSession.SessionID == string.Empty)
				{
					SQLTextScenario.CurrentSession = aNewSession;
				}
				// The scenario list is fetched unless the session came from the
				// OptimizationAdvisor module without imported info. For example, an advisor
				// session with IsOptQInfoImported false skips the fetch.
				if (FCurrentSession.FromProductModule != TBaseCommon.ProductModule.OptimizationAdvisor || (FCurrentSession.FromProductModule == TBaseCommon.ProductModule.OptimizationAdvisor && FCurrentSession.IsOptQInfoImported))
				{
					Action_OnGrid(ucSQLLabSQLDetails.TAction.GetScenarioList, TActionScope.All, null);
				}
				ModifyHelpTopic(FCurrentSession.Mode);
				LoadUI();
				ucPlan.EndUpdate();
			}
		}

		internal void OptimizationGoalChanged(TuningSession aTune)
		{
			ucSQLTextScenario.RefreshIconForSelectedScenario();
		}

		/// <summary>
		/// The scenario-level checks use Concurrent with a session-plus-scenario key. The
		/// session-level checks below use ConcurrentNoHit with a session key. In both, any nonzero
		/// result counts as true.
		/// </summary>
		internal bool IsScenarioBatchExecuting(Scenario s)
		{
			return Concurrent(LabCommon.ToKey(FCurrentSession, s), TLabProcessing.CheckBatchRunExecuting) != 0;
		}

		internal bool IsScenarioBatchOrdering(Scenario s)
		{
			return Concurrent(LabCommon.ToKey(FCurrentSession, s), TLabProcessing.CheckBatchRunOrdering) != 0;
		}

		internal bool IsSessionBatchExecuting()
		{
			return ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckBatchRunExecuting) != 0;
		}

		internal bool IsRewriting()
		{
			return ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRewriting) != 0;
		}

		internal bool IsBaselining()
		{
			return ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckBaselining) != 0;
		}

		internal bool IsIndexing()
		{
			return ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckIndexing) != 0;
		}

		internal bool IsRewritingAndIndexing()
		{
			return ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRewritingAndIndexing) != 0;
		}

		internal bool IsSessionBatchOrdering()
		{
			return ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckSessionBatchOrdering) != 0;
		}

		/// <summary>
		/// True only when the session has a scenario with ID 0, auto-optimize is running, and the
		/// concurrency check does not show an abort already under way. The two methods below follow
		/// the same rule.
		/// </summary>
		internal bool IsAutoOptimizingAbortable()
		{
			if (FCurrentSession.GetScenarioById(0) != null && IsAutoOptimizing())
			{
				return !LabCommon.AlreadyAbortingAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, ConcurrentAction.CheckAllOperationsAllowed);
			}
			return false;
		}

		internal bool IsAutoBaseliningAbortable()
		{
			if (FCurrentSession.GetScenarioById(0) != null && IsAutoBaselining())
			{
				return !LabCommon.AlreadyAbortingAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, ConcurrentAction.CheckAllOperationsAllowed);
			}
			return false;
		}

		internal bool IsAutoAnalyzingAbortable()
		{
			if (FCurrentSession.GetScenarioById(0) != null && IsAutoAnalyzing())
			{
				return !LabCommon.AlreadyAbortingAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, ConcurrentAction.CheckAllOperationsAllowed);
			}
			return false;
		}

		internal bool IsAutoOptimizing()
		{
			return ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckSessionAutoOpting) != 0;
		}

		internal bool IsAutoBaselining()
		{
			return ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckSessionAutoBaselining) != 0;
		}

		internal bool IsAutoAnalyzing()
		{
			return ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckSessionAutoAnalyzing) != 0;
		}

		internal bool IsGenAltAndBatchRunning(TuningSession session)
		{
			return ConcurrentNoHit(LabCommon.ToKey(session), TLabProcessing.CheckSessionGenAltAndBatchRun) != 0;
		}

		/// <summary>
		/// Returns false while no session is loaded, even when id is empty.
		/// </summary>
		internal bool IsCurrentSession(string id)
		{
			if (FCurrentSession != null)
			{
				return id == FCurrentSession.SessionID;
			}
			return false;
		}
	}
}
