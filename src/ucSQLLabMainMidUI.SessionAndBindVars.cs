/*
 * Manages a tuning lab session's connection, closing, deletion check, tablespace step and bind
 * variables, and keeps the child pages in step with it. Each session the controller returns is
 * merged into TuningLabList and then passed to the details page and to the compare-scenario,
 * deploy, resolution and custom test run pages. Those optional pages are null-checked because they
 * may not have been created. Controller work goes through
 * BaseUserControlObj.ExecuteInController.Invoke with a TLabUIActions value and a session, and tree
 * and tab refreshes go through ExecuteInUIToUserControl. Closing and the delete check first save
 * the current SQL editor state, then decide what to do from LabSessionStatus.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.SGA.Route;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.Oracle.SQLab.Report.SGA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Numerics;
using DevExpress.XtraRichEdit.Utils;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.Queue
{
	#region class ucSQLLabMainMidUI

	public partial class ucSQLLabMainMidUI : BaseUserControlMidLvl, ucLabBaseUI.ILabStatusBarShowable
	{
		/// <summary>
		/// Merges the returned session into TuningLabList and passes the stored instance on to the
		/// compare page. The incoming ActualSession argument is replaced, so callers must use the
		/// return value.
		/// </summary>
		private TuningSession Return_CompareIsSessionModified(object ReturnObj, TuningSession ActualSession)
		{
			ActualSession = TuningLabList.UpdateOrAddSession((TuningSession)ReturnObj);

			if (ucCompareScenario != null)
			{
				ucCompareScenario.Return_IsSessionModified(ActualSession);
			}

			return ActualSession;
		}

		#region Action from Lab (e.g. Refresh Available Index, Update within session, etc.)

		/// <summary>
		/// Sends the session's available indexes to the compare and custom test run pages. When
		/// loadOutdate is set, it also reloads plan outdated flags for the scenario currently open
		/// in the details page.
		/// </summary>
		private void PostUpdateIndex(TuningSession aSession, bool loadOutdate)
		{
			if (ucCompareScenario != null)
			{
				ucCompareScenario.ManageAvailableIndex(aSession.AvailableIndex);

				// Only the first scenario in the list is reported, and the count check keeps an
				// empty list from being indexed.
				if (aSession.ScenarioList.Count > 0)
				{
					ucCompareScenario.IndexReferenceUpdated(aSession.SessionID, aSession.ScenarioList[0].ScenarioID);
				}
			}

			if (ucCTRMain != null)
			{
				ucCTRMain.SetupSQLPage.ManageAvailableIndex(aSession.AvailableIndex);
				if (aSession.ScenarioList.Count > 0)
				{
					ucCTRMain.SetupSQLPage.IndexReferenceUpdated(aSession.SessionID, aSession.ScenarioList[0].ScenarioID);
				}
			}

			if (loadOutdate)
			{
				LoadPlanOutdatedFlagAfterUserIndexChange(aSession, ucSQLDetails.ScenarioID);
			}
		}

		/// <summary>
		/// The details page is always cleared; the optional pages are cleared only if they exist.
		/// </summary>
		private void ClearAvailableIndex()
		{
			ucSQLDetails.ClearAvailableIndex();

			if (ucCompareScenario != null)
			{
				ucCompareScenario.ClearAvailableIndex();
			}

			if (ucCTRMain != null)
			{
				ucCTRMain.SetupSQLPage.ClearAvailableIndex();
			}
		}

		/// <summary>
		/// Only the details page receives bolRefreshBest; the other pages get just the session.
		/// </summary>
		private void Return_SessionUpdated(TuningSession aSession, bool bolRefreshBest = true)
		{
			ucSQLDetails.Return_SessionUpdated(aSession, bolRefreshBest);

			if (ucCompareScenario != null)
			{
				ucCompareScenario.Return_SessionUpdated(aSession);
			}
			if (ucSQLLabDeployPage1 != null)
			{
				ucSQLLabDeployPage1.Return_SessionUpdated(aSession);
			}
			if (ucResolution != null)
			{
				ucResolution.Return_SessionUpdated(aSession);
			}
			if (ucCTRMain != null)
			{
				ucCTRMain.Return_SessionUpdated(aSession);
			}
		}
		#endregion

		/// <summary>
		/// A null session is ignored. The lock makes this update wait for any other code that locks
		/// the same list. ChildSetSession switches the pages to this session only when asked.
		/// </summary>
		private void UpdateTuningLabList(TuningSession aTuningSession, bool aSetAsCurrentSession)
		{
			if (aTuningSession == null) { return; }

			lock (TuningLabList)
			{
				TuningLabList.UpdateOrAddSession(aTuningSession);
			}

			if (aSetAsCurrentSession)
			{
				ChildSetSession(aTuningSession);
			}
		}

		/// <summary>
		/// Returns false when there is no controller delegate, when the dialog is cancelled, or
		/// when no session comes back. A null aGroup, or a profile that is already set while
		/// prompting is limited to empty profiles, returns true with no dialog.
		/// </summary>
		internal bool GetLabConnectionAndSchema(ref TuningSession aGroup, bool aPromptFormOnlyIfEmptyProfileString)
		{
			bool aRet = false;

			if (base.BaseUserControlObj.ExecuteInController == null)
				return aRet;

			try
			{
				this.Cursor = Cursors.WaitCursor;

				if (aGroup != null)
				{
					// The dialog opens when the profile is empty, or always when
					// aPromptFormOnlyIfEmptyProfileString is false. Example: profile "ORA1" with
					// the flag true skips the dialog; the same profile with the flag false shows
					// it.
					if (aGroup.ConnectionProfile == string.Empty || (aPromptFormOnlyIfEmptyProfileString == false))
					{
						// The last argument is true only for SGAParsingSchema mode.
						using (var fmConnection = new frmLabSelectConnectionSchema(aGroup.ConnectionProfile, aGroup.ParsingSchema, aGroup.Mode == LabMode.SGAParsingSchema))
						{
							if (fmConnection.ShowDialog(this) == DialogResult.OK)
							{
								var OrigLab = aGroup;
								// The old profile and schema are captured here because aGroup is
								// overwritten just below, and later comparisons need the values
								// from before the dialog.
								var uiConnectionProfile = aGroup.ConnectionProfile;
								var uiParsingSchema = aGroup.ParsingSchema;

								aGroup.ConnectionProfile = fmConnection.ConnectionProfile;
								aGroup.ParsingSchema = fmConnection.ParsingUser;

								TuningSession aSession = null;

								// The controller is asked to apply the connection only if the
								// profile or the parsing user changed. Otherwise the unchanged lab
								// counts as the result, so the post-processing below still runs.
								if ((fmConnection.ConnectionProfile != uiConnectionProfile) || (fmConnection.ParsingUser != uiParsingSchema))
								{
									aSession = (TuningSession)base.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabSetConnection, OrigLab);

									// The controller's SQL translation is merged into aGroup and
									// shown. Then every stored scenario is marked as affected by
									// the connection change.
									aGroup.UpdateTunSessionWithSQLTranslation(aSession);
									RefreshSQLTranslation(aGroup);

									UpdateConnectionOutdateFlagInUI(aGroup);
								}
								else
								{
									aSession = OrigLab;
								}

								if (aSession != null)
								{
									PostSetConnection(aGroup, OrigLab.ConnectionProfile, OrigLab.ParsingSchema, aSession);

									aRet = true;

									RefreshConnectionStatus(aSession);

									// The details page is cleared only for a new profile, not when
									// only the schema changed.
									if (uiConnectionProfile != fmConnection.ConnectionProfile)
									{
										ucSQLDetails.ClearUIOnConnectionChanged(aGroup);
									}

									if (ucResolution != null)
									{
										if ((fmConnection.ConnectionProfile != uiConnectionProfile) || (fmConnection.ParsingUser != uiParsingSchema))
										{
											ucResolution.AskForReloadReport(aSession);
										}
									}
								}
							}
						}
					}
					else
						aRet = true;
				}
				else
					aRet = true;
			}
			finally
			{
				// Restores the cursor even if the dialog or the controller call throws.
				this.Cursor = Cursors.Default;
			}
			return aRet;
		}

		/// <summary>
		/// Stores the returned session without making it current and copies it into aGroup. Then it
		/// pushes the profile to the pages, requeries the deploy page, and refreshes the queue tree
		/// and the session tab.
		/// </summary>
		private void PostSetConnection(TuningSession aGroup, string cp, string schema, TuningSession RtnGroup)
		{
			UpdateTuningLabList(RtnGroup, false);

			aGroup.UpdateTunSession(RtnGroup);
			// Set after UpdateTunSession, so aGroup ends up with the schema passed in.
			aGroup.ParsingSchema = schema;

			ucSQLDetails.SetConnection(cp);

			if (ucCompareScenario != null)
			{
				ucCompareScenario.SetConnection(cp);
			}
			if (ucSQLLabDeployPage1 != null)
			{
				ucSQLLabDeployPage1.Requery();
			}

			if (ucCTRMain != null)
			{
				ucCTRMain.SetupSQLPage.SetConnection(cp);
			}

			base.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_RefreshTree, TQueueUserControl.ucQueueTreeMid), aGroup);
			UpdateSessionToTab(aGroup);
		}

		/// <summary>
		/// Does nothing if the session is not in TuningLabList. Otherwise it adds ConnModified to
		/// the explain, virtual and SGA plan flags of each stored scenario.
		/// </summary>
		private void UpdateConnectionOutdateFlagInUI(TuningSession aGroup)
		{
			var Origsession = TuningLabList.GetSession(aGroup.SessionID);

			if (Origsession != null)
			{
				LoadOutdatedFlag(aGroup, false);

				foreach (var scen in Origsession.ScenarioList)
				{
					scen.ExplainPlanFlag = TPlanFlagHelper.Set(scen.ExplainPlanFlag, TPlanFlag.ConnModified);
					scen.VirtualPlanFlag = TPlanFlagHelper.Set(scen.VirtualPlanFlag, TPlanFlag.ConnModified);
					scen.SGAPlanFlag = TPlanFlagHelper.Set(scen.SGAPlanFlag, TPlanFlag.ConnModified);
					// The custom test run pages are refreshed scenario by scenario, but only while
					// their tab is selected.
					if (tabController.SelectedTabPage == tabpageCTR && ucCTRMain != null)
					{
						ucCTRMain.SetupSQLPage.Return_OutdateFlag(scen);
						ucCTRMain.SetupSQLPage.RefreshGrid();
						ucCTRMain.ResultPage.Return_OutdateFlag(scen);
					}
				}
			}
		}

		/// <summary>
		/// Asks the session tab control to redraw the tab for this session.
		/// </summary>
		public void UpdateSessionToTab(TuningSession aGroup)
		{
			base.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_RefreshTab, TQueueUserControl.ucTuneSessionTabMidUI), aGroup);
		}

		/// <summary>
		/// Brings the module and this session into view so the user can see which lab the prompt is
		/// about. On Yes with an edited name, it sends LabModifyLab with a session that carries
		/// only the ID, the new name and IsPLSQL. The caller acts on the returned result.
		/// </summary>
		private DialogResult RenameSavePrompt(string aMessage, TuningSession _Tun)
		{
			using (TuningLab.frmCloseSessionRenamePrompt frm = new TuningLab.frmCloseSessionRenamePrompt(rcTuningLab.Question_CloseTuningSession_Caption, aMessage, _Tun.Name))
			{
				EnsureModuleShown();
				EnsureSessionShown(_Tun);

				DialogResult dr = frm.ShowDialog(this);

				if (dr == DialogResult.Yes)
				{
					if (_Tun.Name != frm.SessionName)
					{
						var session = new TuningSession();
						session.SessionID = _Tun.SessionID;
						session.Name = frm.SessionName;
						session.IsPLSQL = _Tun.IsPLSQL;
						base.BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyLab, session);
					}
				}

				return dr;
			}

		}

		/// <summary>
		/// Returns false when the session is not in TuningLabList, when scenario 0 cannot be
		/// fetched, or when the user cancels. Otherwise it returns true. Editor changes are saved
		/// first so the status checks below see them.
		/// </summary>
		internal bool CloseLab(TuningSession aLab)
		{
			SaveCurrentLabSession(FormattedUnformattedSQLUtil.IsModified(ucSQLDetails.SQLTextScenario.MainSQLEditor), false, false);

			var DR = DialogResult.Yes;
			var bClosed = true;

			var tunSession = TuningLabList.GetSession(aLab.SessionID);
			if (tunSession == null)
			{
				return false;
			}

			if (IsCurrentSessionID(aLab))
			{
				if (IsCurrentlySelectedUC(ucCTRMain))
				{
					if (ucCTRMain != null)
					{
						ucCTRMain.SaveSettings();
					}
				}
			}

			// Workload sessions are closed without any prompt.
			if (tunSession.FromProductModule == TBaseCommon.ProductModule.SQLTuningWorkLoad)
			{
				SaveIfYesCloseIfNo(tunSession, DialogResult.No);
				bClosed = true;
				return bClosed;
			}

			if (tunSession.LabSessionStatus == TLabSessionStatus.New)
			{
				bool bolConditionMet = false;

				// With at most one scenario, the original scenario (ID 0, as the details-page
				// check below shows) is fetched in full to see whether it holds SQL. Example: a
				// new lab whose only SQL is blank is closed silently. A new lab with two scenarios
				// always gets the rename or save prompt.
				if (tunSession.ScenarioList.Count <= 1 && aLab.ScenarioList.Count <= 1)
				{
					var aScenario = (TuningSession)Action_OnLabMidUI(TAction.GetScenario, TScenarioScope.All, aLab.CloneWithoutScenario(new Scenario(0)));
					if (aScenario == null)
					{
						return false;
					}
					tunSession.UpdateTunSessionWithScenarioDetail(aScenario);
					bolConditionMet = tunSession.OriginalScenario != null && !string.IsNullOrWhiteSpace(FormattedUnformattedSQLUtil.EitherSQLText(tunSession.OriginalScenario));
				}
				else
				{
					bolConditionMet = true;
				}

				if (bolConditionMet)
				{
					DR = RenameSavePrompt(ResourceStringConvert(rcTuningLab.Question_SaveNewLab_Content), tunSession);
					bClosed = SaveIfYesCloseIfNo(tunSession, DR);
				}
				else
				{
					SaveIfYesCloseIfNo(tunSession, DialogResult.No);
					bClosed = true;
				}
			}
			else if (tunSession.LabSessionStatus == TLabSessionStatus.Modified)
			{
				EnsureModuleShown();
				EnsureSessionShown(tunSession);

				DR = ShowMessage.Question(ResourceStringConvert(rcTuningLab.Question_SaveModifyLab_Content), rcTuningLab.Question_CloseTuningSession_Caption, "", MessageBoxButtons.YesNoCancel);
				bClosed = SaveIfYesCloseIfNo(tunSession, DR);
			}
			else if (tunSession.LabSessionStatus == TLabSessionStatus.Saved)
			{
				bClosed = true;
			}
			return bClosed;
		}

		/// <summary>
		/// Returns false when the session is not stored or scenario 0 cannot be fetched. A New
		/// session needs confirmation only if it has a scenario and its original SQL is not blank;
		/// any other status always needs it.
		/// </summary>
		private bool NeedConfirmDelete(TuningSession aLab)
		{
			SaveCurrentLabSession(FormattedUnformattedSQLUtil.IsModified(ucSQLDetails.SQLTextScenario.MainSQLEditor), false, false);

			TuningSession aScenario = (TuningSession)Action_OnLabMidUI(TAction.GetScenario, TScenarioScope.All, aLab.CloneWithoutScenario(new Scenario(0)));

			var OrigSession = TuningLabList.GetSession(aLab.SessionID);

			if (OrigSession == null || aScenario == null)
			{
				return false;
			}
			else
			{
				OrigSession.UpdateTunSessionWithScenarioDetail(aScenario);
				var bConditionMet = true;

				if (OrigSession.LabSessionStatus == TLabSessionStatus.New)
				{
					bConditionMet = OrigSession.ScenarioList.Count > 0 && OrigSession.OriginalScenario != null && !string.IsNullOrWhiteSpace(FormattedUnformattedSQLUtil.EitherSQLText(OrigSession.OriginalScenario));
					return bConditionMet;
				}
				else
				{
					return bConditionMet;
				}
			}
		}

		/// <summary>
		/// Yes stores the scenario mode layout and then saves; No closes; Cancel returns false. Any
		/// other DialogResult returns true and takes no action.
		/// </summary>
		private bool SaveIfYesCloseIfNo(TuningSession ts, DialogResult DR)
		{
			bool bSaved = true;
			if (DR == DialogResult.Yes)
			{
				ts.UserData.ScenarioModeLayout = ucSQLDetails.GetScenarioModeLayout(ts);
				Action_OnLabMidUI(TAction.SaveLabSession, TScenarioScope.None, ts);
				bSaved = true;
			}
			else if (DR == DialogResult.No)
			{
				Action_OnLabMidUI(TAction.CloseLabSession, TScenarioScope.None, ts);
				bSaved = true;
			}
			else if (DR == DialogResult.Cancel)
			{
				bSaved = false;
			}
			return bSaved;
		}

		/// <summary>
		/// Runs the given action after the index generation dialog when the session has indexes, or
		/// at once when it has none. If the dialog is not confirmed or the controller returns null,
		/// it removes the queued concurrent entries for that action, resets waiting scenarios,
		/// refreshes the actions and returns without running the action.
		/// </summary>
		private void ModifyTablespace(TAction aAction, TuningSession aTunSession)
		{
			if (aTunSession.HasIndex())
			{
				DialogResult r;
				object result;

				using (IGfrm = new frmIndexGeneration(aTunSession))
				{
					IGfrm.LoadLayout();

					// Feature enter and exit events bracket only the time the dialog is open.
					Guid guidOC1 = UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeSQL", "IndexCreationScript");
					r = IGfrm.ShowDialog(this);
					UserStatisticsCollector.Instance.SendFeatureExitEvent(guidOC1, "OptimizeSQL", "IndexCreationScript");
				}

				result = null;
				if (r == DialogResult.OK)
				{
					TuningSession aUIIndex = IGfrm.LoadLabIndexInfoWithValues();
					aTunSession.UpdateTunSession(aUIIndex);

					result = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyTablespace, aTunSession);

					IGfrm = null;
				}

				if (result == null || r != DialogResult.OK)
				{
					switch (aAction)
					{
						// For GetBindVarList, ChainCommandType chooses which queued entries to
						// delete. BatchRun clears the scenario-level ordering key and both
						// session-level ordering keys.
						case TAction.GetBindVarList:
							ucSQLDetails.UpdateScenarioExplorerState(aTunSession, TLabControllerActions.LabGetBindVarList_Abort);
							switch (aTunSession.ChainCommandType)
							{
								case TLabChainCommandType.Execute:
								case TLabChainCommandType.ExecuteSpecial:
									Concurrent(LabCommon.ToKey(aTunSession, aTunSession.ScenarioList), TLabProcessing.Execute, null, ConcurrentAction.Delete);
									break;
								case TLabChainCommandType.CTRTestRunCurrent:
								case TLabChainCommandType.CTRTestRunCurrentSpecial:
									Concurrent(LabCommon.ToKey(aTunSession, aTunSession.ScenarioList), TLabProcessing.CTRTestRun, null, ConcurrentAction.Delete);
									break;
								case TLabChainCommandType.BatchRun:
									Concurrent(LabCommon.ToKey(aTunSession, aTunSession.ScenarioList), TLabProcessing.BatchRunOrdering, null, ConcurrentAction.Delete);
									Concurrent(LabCommon.ToKey(aTunSession), TLabProcessing.SessionBatchRunOrdering, null, ConcurrentAction.Delete);
									Concurrent(LabCommon.ToKey(aTunSession), TLabProcessing.CTRSessionBatchRunOrdering, null, ConcurrentAction.Delete);
									break;
							}
							break;
						case TAction.GetPlan:
							Concurrent(LabCommon.ToKey(aTunSession, aTunSession.ScenarioList), TLabProcessing.GetPlan, null, ConcurrentAction.Delete);
							break;
						case TAction.RefreshAllPlan:
							Concurrent(LabCommon.ToKey(aTunSession, aTunSession.ScenarioList), TLabProcessing.RefreshAllPlan, null, ConcurrentAction.Delete);
							break;
						case TAction.FillMissingPlan:
							Concurrent(LabCommon.ToKey(aTunSession, aTunSession.ScenarioList), TLabProcessing.FillMissingPlan, null, ConcurrentAction.Delete);
							break;
						case TAction.BatchRunAuto:
							// For BatchRunAuto, entries are removed only when the chain type is
							// CTRTestRun.
							if (aTunSession.ChainCommandType == TLabChainCommandType.CTRTestRun)
							{
								Concurrent(LabCommon.ToKey(aTunSession, aTunSession.ScenarioList), TLabProcessing.BatchRunOrdering, null, ConcurrentAction.Delete);
								Concurrent(LabCommon.ToKey(aTunSession), TLabProcessing.CTRSessionBatchRunOrdering, null, ConcurrentAction.Delete);
							}
							break;
						case TAction.CTRTestRunCurrent:
						case TAction.CTRTestRunCurrentSpecial:
							Concurrent(LabCommon.ToKey(aTunSession, aTunSession.ScenarioList), TLabProcessing.CTRTestRun, null, ConcurrentAction.Delete);
							Concurrent(LabCommon.ToKey(aTunSession), TLabProcessing.CTRTestRun, null, ConcurrentAction.Delete);
							break;
					}
					// Only scenarios still in WaitingForGetPlan are copied into a session without
					// scenarios. If there are none, no status change is sent to the controller.
					var tunNew = aTunSession.CloneWithoutScenario();
					foreach (var s in aTunSession.ScenarioList)
					{
						if (s.Status == TLabScenarioStatus.WaitingForGetPlan)
						{
							tunNew.AddScenario(s.Clone());
						}
					}
					if (tunNew.ScenarioList.Count > 0)
					{
						// With custom test run arguments, the bind set status is reset; otherwise
						// the scenario statuses are. Either way, the controller's reply is applied
						// to TuningLabList.
						if (tunNew.HasCTRTestRunArguments())
						{
							tunNew.CustomTestRun.CommandArguments.BindSetStatus = TLabScenarioStatus.None;
							TuningLabList.SetStatus((TuningSession)BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCTRChangeBindSetStatus, tunNew));
						}
						else
						{
							tunNew.SetStatus(TLabScenarioStatus.None);
							TuningLabList.SetStatus((TuningSession)BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabChangeScenarioStatus, tunNew));
						}
					}

					UpdateActions(aTunSession);
					return;
				}
			}

			Action_OnLabMidUI(aAction, TScenarioScope.None, aTunSession);
		}

		/// <summary>
		/// Prefers the live editor text when the original is open in the details page, then the
		/// compare page's copy. Otherwise it fetches scenario 0 from the server, and returns "" if
		/// that fetch returns null.
		/// </summary>
		private string GetOriginalSQLTextForBindVarFormDisplay(TuningSession aSession)
		{
			if (tabController.SelectedTabPage == tabpageSQLDetails && ucSQLDetails.ScenarioID == 0) //Original selected in details page
			{
				return FormattedUnformattedSQLUtil.GetFormattedSQL(ucSQLDetails.SQLTextScenario.MainSQLEditor);
			}

			string result;
			if (tabController.SelectedTabPage == tabpageCompareScenario && ucCompareScenario != null &&
				ucCompareScenario.TryGetOriginalSQLText(out result)) //Original selected in compare scenario page
			{
				return result;
			}

            //otherwise, get original SQL from server
            var aScenario = Action_OnLabMidUI(TAction.GetScenario, TScenarioScope.All, aSession.CloneWithoutScenario(new Scenario(0))) as TuningSession;

			if (aScenario != null)
			{
				return aScenario.OriginalScenario.FormattedSQLText;
			}
			return "";
		}

		/// <summary>
		/// Copies values only within the same session and only into the scenario that matches the
		/// first scenario of aNewBindVar, position by position. Example: three variables on each
		/// side copies indexes 0 to 2; three against two copies nothing.
		/// </summary>
		private void CopyBindvarValue(TuningSession aCurrent, TuningSession aNewBindVar)
		{
			if (aCurrent.SessionID == aNewBindVar.SessionID)
			{
				foreach (var s in aCurrent.ScenarioList)
				{
					if (s.ScenarioID == aNewBindVar.ScenarioList[0].ScenarioID && s.BindVars.Count == aNewBindVar.ScenarioList[0].BindVars.Count)
					{
						for (int i = 0; i < s.BindVars.Count; i++)
						{
							s.BindVars[i].Value = aNewBindVar.ScenarioList[0].BindVars[i].Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns false only when the user cancels the bind variable dialog. SQL without bind
		/// variables goes straight to Return_BindVarUpdated and returns true.
		/// </summary>
		private bool ModifyBindVar(TuningSession aTunSession)
		{
			if (IsContainsBindVar(aTunSession))
			{
				// Makes sure the bind data type list is loaded before the form needs
				// TOracleCommon.BindVarDataTypes.
				EnsureHasBindVarDataType();

				using (var fm = new frmBindVariablesForJob(aTunSession, GetOriginalSQLTextForBindVarFormDisplay(aTunSession), TOracleCommon.BindVarDataTypes))
				{
					LabBaseUI.AutoCaptureBindVarMidUI.LinkUpAutoCaptureBindVar(CurrentLabSession, fm);

					Guid guidOC1 = UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeSQL", "SettingBindVariables");
					if (fm.ShowDialog(this) == DialogResult.OK)
					{
						UserStatisticsCollector.Instance.SendFeatureExitEvent(guidOC1, "OptimizeSQL", "SettingBindVariables");
						TuningSession labbindvar = fm.GetLabBindVar();
						BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyBindVarList, labbindvar);
						CopyBindvarValue(CurrentLabSession, labbindvar);
					}
					else
					{
						UserStatisticsCollector.Instance.SendFeatureExitEvent(guidOC1, "OptimizeSQL", "SettingBindVariables");
						return false;
					}
				}
			}
			ucSQLDetails.Return_BindVarUpdated(aTunSession, true);
			return true;
		}
		/// <summary>
		/// Builds two display strings, the run SQL and a bind variable comment block, and shows
		/// them in the run result form. If the dialog is cancelled, it only refreshes the actions
		/// and skips Return_BindVarUpdated.
		/// </summary>
		private void ModifyBindVarAndRunResult(TuningSession aTunSession)
		{
			const string adjust = "\r\n";
			List<string> sqls = new List<string>();
			if (IsContainsBindVar(aTunSession))
			{
				EnsureHasBindVarDataType();
				string originalSQLText = GetOriginalSQLTextForBindVarFormDisplay(aTunSession);
				using (var fm = new frmBindVariablesForJob(aTunSession, originalSQLText, TOracleCommon.BindVarDataTypes))
				{
					LabBaseUI.AutoCaptureBindVarMidUI.LinkUpAutoCaptureBindVar(CurrentLabSession, fm);

					Guid guidOC1 = UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeSQL", "SettingBindVariables");
					if (fm.ShowDialog(this) == DialogResult.OK)
					{
						TuningSession labbindvar = fm.GetLabBindVar();
						BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyBindVarList, labbindvar);
						// The controller's reply is not read; the scenario selected in the details
						// page is looked up in the form's output.
						var s = labbindvar.GetScenarioById(ucSQLDetails.SQLTextScenario.SelectedScenarioID);
						if (s != null)
						{
							var bvar = new StringBuilder(adjust + rcTuningLab.Const_Bindvars + adjust);
							var strSql = s.SQLRunText;
							// An empty run text shows no result form, but the exit event is still
							// sent.
							if (strSql != "")
							{
								foreach (TBindVar b in s.BindVars)
								{
									bvar.Append(string.Format(FBindvarsComment, TDBAccessHelper.DBObjConvert(b.ClientID), b.DataType,
										(b.Value.Trim() == string.Empty ? rcSQLLabMidUI.Null : b.Value)));
								}
								sqls.Add(strSql);
								sqls.Add(bvar.ToString());
								// The baseline warning applies to any scenario other than the
								// original when in SGAParsingSchema mode.
								ShowRunResultForm(FRetrieveFormCaption, sqls, aTunSession, s.BindVars, s.StatementType, (s.IndexReferences.Count > 0), s.ScenarioID != 0 && aTunSession.Mode == LabMode.SGAParsingSchema, originalSQLText);
							}
						}
						UserStatisticsCollector.Instance.SendFeatureExitEvent(guidOC1, "OptimizeSQL", "SettingBindVariables");
					}
					else
					{
						UpdateActions(aTunSession);
						return;
					}
				}
			}
			else
			{
				// Without bind variables, the SQL runs with a null bind list and no original text.
				var scenario = aTunSession.GetScenarioById(ucSQLDetails.SQLTextScenario.SelectedScenarioID);
				sqls.Add(scenario.SQLRunText);
				ShowRunResultForm(FRetrieveFormCaption, sqls, aTunSession, null, scenario.StatementType, (scenario.IndexReferences.Count > 0), scenario.ScenarioID != 0 && aTunSession.Mode == LabMode.SGAParsingSchema, null);
			}
			ucSQLDetails.Return_BindVarUpdated(aTunSession, false);
		}

		/// <summary>
		/// Shows the run result dialog. The title shows when either warning applies, and the index
		/// warning takes precedence over the baseline one.
		/// </summary>
		private void ShowRunResultForm(string frmCaption, List<string> sqls, TuningSession aTunSession, List<TBindVar> BindVars, TSQLStatementType aStatementType, bool aWarnIndexIgnored, bool aWarnBaselineIgnored, string aOriginalSQLText)
		{
			using (var fmRetrieveResult = new frmRetrieveResult(frmCaption, sqls, aTunSession.DBAccessHelper, BindVars, aTunSession, aOriginalSQLText))
			{
				if (ShowMessage.OwnerForm != null)
				{
					fmRetrieveResult.Owner = ShowMessage.OwnerForm;
				}

				fmRetrieveResult.CurrentUIMode = frmRetrieveResult.TUIMode.Lab;
				fmRetrieveResult.ShowTitle = (aWarnIndexIgnored || aWarnBaselineIgnored);
				fmRetrieveResult.TitleMessage = aWarnIndexIgnored ? rcTuningLab.RunResult_IndexIgnored : (aWarnBaselineIgnored ? rcTuningLab.RunResult_BaselineIgnored : string.Empty);
				fmRetrieveResult.StatementType = aStatementType;
				// Lets the result form prompt for bind values again through frm_BindVarCallback.
				fmRetrieveResult.OnPromptBindVar += new frmRetrieveResult.DelegatePromptBindVar(frm_BindVarCallback);
				fmRetrieveResult.ShowDialog(this);
			}
		}

		/// <summary>
		/// Returns DialogResult.None without a prompt when the session or lists are missing or
		/// there are no bind variables. On OK, sends the new values to the controller and rebuilds
		/// the display text.
		/// </summary>
		private DialogResult frm_BindVarCallback(ref List<string> sqls, ref List<TBindVar> Bindvars, object aSessionObject, string originalSQLText)
		{
			DialogResult aRet = DialogResult.None;
			var tunSessionForJob = aSessionObject as TuningSession;

			if (sqls != null && tunSessionForJob != null && Bindvars != null && Bindvars.Count > 0)
			{
				EnsureHasBindVarDataType();

				using (var fm = new frmBindVariablesForJob(tunSessionForJob, originalSQLText, TOracleCommon.BindVarDataTypes))
				{
					LabBaseUI.AutoCaptureBindVarMidUI.LinkUpAutoCaptureBindVar(CurrentLabSession, fm);

					Guid guidOC1 = UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeSQL", "SettingBindVariables");
					aRet = fm.ShowDialog(this);
					UserStatisticsCollector.Instance.SendFeatureExitEvent(guidOC1, "OptimizeSQL", "SettingBindVariables");
					if (aRet == DialogResult.OK)
					{
						tunSessionForJob = fm.GetLabBindVar();
						BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyBindVarList, tunSessionForJob);
						var s = tunSessionForJob.GetScenarioById(ucSQLDetails.SQLTextScenario.SelectedScenarioID);
						if (s != null && !string.IsNullOrEmpty(s.SQLRunText) && tunSessionForJob.ScenarioList.Count > 0)
						{
							GenerateRunResultDisplayText(s.SQLRunText, tunSessionForJob.ScenarioList[0].BindVars, ref sqls);
							// The caller's list is refilled in place so the result form keeps its
							// own reference. This is skipped when both refer to the same list,
							// since clearing it would also empty the source.
							if (tunSessionForJob.ScenarioList[0].BindVars != Bindvars)
							{
								Bindvars.Clear();
								Bindvars.AddRange(tunSessionForJob.ScenarioList[0].BindVars);
							}
						}
					}
				}
			}
			return aRet;
		}

		/// <summary>
		/// Replaces the list's contents with exactly two entries, the SQL and the bind variable
		/// block, in the same format ModifyBindVarAndRunResult builds. A null list is left
		/// untouched.
		/// </summary>
		private static void GenerateRunResultDisplayText(string strSQL, List<TBindVar> BindVars, ref List<string> listString)
		{
			const string adjust = "\r\n";

			if (listString != null)
			{
				var bvar = new StringBuilder(adjust + rcTuningLab.Const_Bindvars + adjust);

				foreach (TBindVar b in BindVars)
				{
					bvar.Append(string.Format(FBindvarsComment, TDBAccessHelper.DBObjConvert(b.ClientID), b.DataType,
						(b.Value.Trim() == string.Empty ? rcSQLLabMidUI.Null : b.Value)));
				}
				listString.Clear();
				listString.Add(strSQL);
				listString.Add(bvar.ToString());
			}
		}
	}

	#endregion
}
