/*
 * Routes every message that reaches this lab control through one method, split by the type of the
 * action. UI-to-UI actions (TLabUItoUIActions) are mostly translated into an internal TAction with
 * a scenario scope and passed to Action_OnLabMidUI, sent to the details grid, or handled inline
 * against the shared session store TuningLabList. Controller replies (TLabControllerActions)
 * arrive wrapped in a CommandReturn; each reply updates the stored session, settles its entries in
 * the concurrency tracker through Concurrent, and refreshes the child controls, sometimes
 * collecting usage statistics. After the switch, LoadOutdatedFlag and HandleExaData run for each
 * reply not cut short by the module-close check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;
#region debug
using Quest.Tuning.Common.DebugLog;
#endregion
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Preferences;
using DevExpress.XtraTab;
using Quest.Tuning.Oracle.WebUILib;
using Quest.Tuning.WebUILib;
using DevExpress.XtraEditors;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.Task;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Oracle.CustomFileUtil;
using Quest.Tuning.Oracle.AIM;
using Quest.Tuning.Oracle.Task.UsageStatistics;
using Quest.Tuning.Oracle.Task.UsageStatistics.ValidationEvent;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabMainMidUI : BaseUserControlMidLvl, ucLabBaseUI.ILabStatusBarShowable
    {
        #region process from user control

        /// <summary>
        /// Returns null unless the chosen case sets rtn. Lab_CloseSession returns the CloseLab
        /// result, Lab_CanRecycleLab and Lab_CanRenameScenario return a bool, and Lab_GetSession
        /// returns the stored session. Most other query cases return whatever Action_OnLabMidUI
        /// yields. An aAction of any type other than the two enums is only logged, and the method
        /// returns null. The expected type of bObject depends on the action, and the controller
        /// branch replaces it with the reply's MessageReturn before any case reads it.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            // Stays null for cases that only update the UI. The controller branch never assigns
            // it, so every controller reply returns null, including the early return for module
            // close.
            object rtn = null;

            // One try block covers both branches. An exception in any case stops the rest of that
            // case and is reported instead of reaching the sender. For controller replies it also
            // skips the LoadOutdatedFlag and HandleExaData calls after the switch.
            try
            {
                #region debug
                // Logged before any type check, so even an action that neither branch handles
                // leaves a trace with its name.
                TLogMessage.SendLog(LogCategory.TuneSessionMsg, string.Format("ExecuteInUI - SQLLabMainMidUI : Action[{0}]", aAction));
                #endregion

                // UI-to-UI commands ask this control either to act on a lab or to answer a query
                // through rtn.
                if (aAction is TLabUItoUIActions)
                {
                    // Null whenever the payload is not a TuningSession, and several cases expect
                    // other payloads. Lab_CanRecycleLab sends a session ID string,
                    // Lab_WorkflowFocusCTRPageWithEditMode a list of ID lists, and
                    // Lab_DuringIgnoreOutdatedFlagProcess an int.
                    TuningSession _updatedSession = bObject as TuningSession;
                    // session is the instance held in TuningLabList, while _updatedSession is the
                    // payload, which need not be the same object. Cases that assign to session's
                    // members change the stored state that every later lookup sees.
                    TuningSession session = TuningLabList.GetSession(_updatedSession);

                    TLabUItoUIActions _action = (TLabUItoUIActions)aAction;
                    // Runs before the switch for every UI-to-UI action, because many cases call
                    // ucSQLDetails without testing it for null.
                    EnsureDetailUIExist();

                    switch (_action)
                    {
                        // The five comparer cases hand the raw payload straight to the details
                        // grid as an ActiveRow action and return nothing. Each maps to the grid
                        // TAction of the matching name.
                        case TLabUItoUIActions.Lab_PreExecute_FromComparer:
                            ucSQLDetails.Action_OnGrid(ucSQLLabSQLDetails.TAction.Execute_FromComparer, TActionScope.ActiveRow, bObject); 
                            break;
                        case TLabUItoUIActions.Lab_AutoAnalyze_FromComparer:
                            ucSQLDetails.Action_OnGrid(ucSQLLabSQLDetails.TAction.ExplorePlan, TActionScope.ActiveRow, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetPlan_FromComparer:
                            ucSQLDetails.Action_OnGrid(ucSQLLabSQLDetails.TAction.GetPlan_FromComparer, TActionScope.ActiveRow, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetVirtualPlan_FromComparer:
                            ucSQLDetails.Action_OnGrid(ucSQLLabSQLDetails.TAction.GetVirtualPlan_FromComparer, TActionScope.ActiveRow, bObject);
                            break;
                        case TLabUItoUIActions.Lab_RefreshDescDetail_FromComparer:
                            ucSQLDetails.Action_OnGrid(ucSQLLabSQLDetails.TAction.RefreshDescDetail_FromComparer, TActionScope.ActiveRow, bObject);
                            break;
                        case TLabUItoUIActions.Lab_SetConnectionAndSchema:
                            // The session goes in by reference, but this case only keeps the
                            // method's result in rtn and never reads the local again.
                            rtn = GetLabConnectionAndSchema(ref _updatedSession);
                            break;
                        case TLabUItoUIActions.Lab_CloseSession:
                            // Only a true result tears the lab down, in this order: its details
                            // UI, then its entry in TuningLabList, then its tab header. A false
                            // result leaves all three in place and is still returned to the
                            // caller. The cast requires CloseLab to hand back a boxed bool;
                            // anything else throws and lands in the catch block.
                            rtn = CloseLab(_updatedSession);
                            if ((bool)rtn)
                            {
                                ucSQLDetails.RemoveUI(_updatedSession.SessionID);
                                TuningLabList.RemoveSession(_updatedSession.SessionID);
                                DictTabHeader.Remove(_updatedSession.SessionID);//TT44129
                            }
                            break;
                        case TLabUItoUIActions.Lab_UpdateSession:
                            // A null payload leaves the store unchanged. Otherwise the payload
                            // session replaces or joins the stored one, and nothing is returned.
                            if (bObject == null)
                                break;
                            TuningLabList.UpdateOrAddSession(_updatedSession);
                            break;
                        
                        // Deletion and the confirmation query below both ignore a null payload.
                        // Only Lab_NeedConfirmDelete returns a value, the answer of
                        // NeedConfirmDelete for that session.
                        case TLabUItoUIActions.Lab_DeleteLabSession:
                            if (bObject == null)
                                break;
                                _updatedSession = bObject as TuningSession;
                                DeleteLabSession(_updatedSession);
                            break;
                        case TLabUItoUIActions.Lab_NeedConfirmDelete:
                            if (bObject == null)
                                break;
                                _updatedSession = bObject as TuningSession;
                                rtn = NeedConfirmDelete(_updatedSession);
                            break;
                        case TLabUItoUIActions.Lab_SaveLabSession:
                            if (bObject == null)
                                break;
                                _updatedSession = bObject as TuningSession;
                                // CTR settings are saved only when the lab being saved is the
                                // focused one and the CTR page is the selected control, so unsaved
                                // edits on that page go with this save. The extra null test covers
                                // a CTR page that was never created.
                                if (IsCurrentSessionID(_updatedSession) && IsCurrentlySelectedUC(ucCTRMain))
                                {
                                    if (ucCTRMain != null)
                                        ucCTRMain.SaveSettings();
                                }

                                // The grid's current scenario-mode layout is written into the
                                // UserData of the instance held in TuningLabList before
                                // SaveLabSession runs, so the layout is already in place when the
                                // save is processed.
                                session.UserData.ScenarioModeLayout = ucSQLDetails.GetScenarioModeLayout(_updatedSession);

                                Action_OnLabMidUI(TAction.SaveLabSession, TScenarioScope.None, _updatedSession);
                            break;
                        case TLabUItoUIActions.Lab_PerformValidation:
                            if (bObject == null)
                                break;
                            _updatedSession = bObject as TuningSession;
                            // Validation runs with scope None, and its result is returned to the
                            // caller through rtn.
                            rtn = Action_OnLabMidUI(TAction.PerformValidation, TScenarioScope.None, _updatedSession);
                            break;
                        // Changes made in the lab tree are stored first. UpdateActions is then
                        // called for the same session, so the enabled actions follow the change.
                        case TLabUItoUIActions.Lab_TreeToLabModify://update the current session info from Lab tree.
                            if (bObject == null)
                                break;
                            _updatedSession = bObject as TuningSession;
                            TuningLabList.UpdateOrAddSession(_updatedSession);
                            UpdateActions(_updatedSession);
                            break;
                        // The payload picks the page. No session (null, or a payload that is not a
                        // session) shows the description page, and any session shows the main UI.
                        // The status bar is updated after BringToFront, once this control is on
                        // top.
                        case TLabUItoUIActions.Lab_BringUIToFront:
                            _updatedSession = bObject as TuningSession;
                            this.BringToFront();
                            this.UpdateStatusBarAfterUISwitched();
                            if (_updatedSession == null)
                            {
                                ShowDesc();
                            }
                            else
                            {
                                ShowMainUI();
                            }
                            break;
                        // From here on, most cases are one-to-one translations into an internal
                        // TAction. They differ only in the scope passed to Action_OnLabMidUI, and
                        // each result goes back unchanged through rtn.
                        case TLabUItoUIActions.Lab_GetScenarioList:
                            rtn = Action_OnLabMidUI(TAction.GetScenarioList, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_ResumeSession:
                            // Resume and pause both act with scope All on the session named by the
                            // payload and return the result of Action_OnLabMidUI.
                            rtn = Action_OnLabMidUI(TAction.ResumeSession, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_PauseSession:
                            rtn = Action_OnLabMidUI(TAction.PauseSession, TScenarioScope.All , bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetScenario:
                            rtn = Action_OnLabMidUI(TAction.GetScenario, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetSQLRelatedDBObj:
                            rtn = Action_OnLabMidUI(TAction.GetSQLRelatedDBObj, TScenarioScope.All, bObject);
                            break;
                        // Only switches to the compare list view; nothing is returned.
                        case TLabUItoUIActions.Lab_ShowCompareList:
                            ShowCompareListUI();
                            break; 
                        case TLabUItoUIActions.Lab_GetPlan:
                            // Sessions for which HasIndex() is true get the index-aware plan
                            // action, and all others get the plain one. This case needs a session
                            // payload, because HasIndex is called on it directly.
                            if (_updatedSession.HasIndex())
                                rtn = Action_OnLabMidUI(TAction.GetPlanForIndex, TScenarioScope.None, bObject);
                            else
                                rtn = Action_OnLabMidUI(TAction.GetPlan, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetVirtualPlan:
                            // Only the first scenario's ID is tested for an index. When the list
                            // is empty, or that scenario has no index, nothing is requested and
                            // rtn stays null; this case has no non-index virtual plan branch.
                            if ((_updatedSession.ScenarioList.IsNotNullOrEmpty()) && (_updatedSession.HasIndex(_updatedSession.ScenarioList[0].ScenarioID)))
                                rtn = Action_OnLabMidUI(TAction.GetVirtualPlanForIndex, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_RefreshAllPlan:
                            rtn = Action_OnLabMidUI(TAction.RefreshAllPlan, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_FillMissingPlan:
                            rtn = Action_OnLabMidUI(TAction.FillMissingPlan, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_Optimize:
                            rtn = Action_OnLabMidUI(TAction.Optimize, TScenarioScope.None, bObject);
                            break;
                        // Scenario deletion is only requested here. The controller's
                        // DeleteScenario replies further down release the entries and update the
                        // store.
                        case TLabUItoUIActions.Lab_DeleteScenario:
                            rtn = Action_OnLabMidUI(TAction.DeleteScenario, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_BeforebeSessionChanged:
                            // Acts only when the session about to lose focus is the current one.
                            // The lab is saved first (SaveCurrentLabSession with false), then the
                            // grid's UI state for CurrentLabSession, both before the focus
                            // actually changes.
                            if (!IsCurrentSessionID(_updatedSession))
                                break;
                            SaveCurrentLabSession(false);
                            ucSQLDetails.SaveUI(CurrentLabSession);
                            break;
                        case TLabUItoUIActions.Lab_AfterCreateSession://TT37868
                            // After a new session is created, the SQL details tab page is
                            // selected; the payload is not read.
                            tabHeaderControl.SelectedTabPage = this.tabHeaderSQLDetails;
                            break;
                        case TLabUItoUIActions.Lab_FocusedSessionChanged:
                            // When a current session exists, the change runs inside a lock on that
                            // object, serialising it with any other code that locks the same
                            // session. The lock is on the object CurrentLabSession refers to at
                            // entry, so it stays held on that object even if ChangeFocusSession
                            // replaces the property. With no current session there is nothing to
                            // lock, and the change runs unguarded.
                            if (CurrentLabSession != null)
                            {
                                lock (CurrentLabSession)
                                {
                                    ChangeFocusSession(_updatedSession);
                                }
                            }
                            else
                            {
                                ChangeFocusSession(_updatedSession);
                            }
                            break;
                        case TLabUItoUIActions.Lab_InitDescPageValues:
                            // Only initialises the description page values; the payload is not
                            // read.
                            ucTunOptDefaultMidUI1.InitDescPageValue();
                            break;
                        case TLabUItoUIActions.Lab_AddLoadedLab:
                            // A null payload is ignored; otherwise the loaded lab's session is
                            // added to the session list.
                            if (bObject == null)
                                break;
                                AddTunSessionIntoList(_updatedSession);
                            break;
                        case TLabUItoUIActions.Lab_AbortRequest:
                            rtn = Action_OnLabMidUI(TAction.AbortRequest, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GenerateVirtualIndex:
                            rtn = Action_OnLabMidUI(TAction.GenerateVirtualIndex, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CreateUserDefined:
                            rtn = Action_OnLabMidUI(TAction.CreateUserDefined, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetScenarioIDsWithoutPlan:
                            rtn = Action_OnLabMidUI(TAction.GetScenarioIDsWithoutPlan, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_ModifyIndex:
                            rtn = Action_OnLabMidUI(TAction.ModifyIndex, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_ModifyIndexStatus:
                            rtn = Action_OnLabMidUI(TAction.ModifyIndexStatus, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_NewIndex:
                            rtn = Action_OnLabMidUI(TAction.NewIndex, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_AddIndex:
                            rtn = Action_OnLabMidUI(TAction.AddIndex, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_DeleteIndex:
                            rtn = Action_OnLabMidUI(TAction.DeleteIndex, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_UnlinkIndex:
                            rtn = Action_OnLabMidUI(TAction.UnlinkIndex, TScenarioScope.All, bObject);
                            break;
                        // Both restart variants use scope All. The controller's restart
                        // completions further down decide how much of the UI is cleared.
                        case TLabUItoUIActions.Lab_RestartLabKeepOriginal:
                            rtn = Action_OnLabMidUI(TAction.RestartLabKeepOriginal, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_RestartLabClearOriginal:
                            rtn = Action_OnLabMidUI(TAction.RestartLabClearOriginal, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_PreCommand:
                            rtn = Action_OnLabMidUI(TAction.PreCommand, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_OptimizationGoalChanged:
                            // The goal change is persisted through ModifyLab first. Only a goal
                            // other than None is then pushed to the goal display by SetGoal and to
                            // the tab through the stored session. With goal None the lab is still
                            // modified, but the goal display and tab are left as they were. A
                            // session payload is needed, since OptimizationGoal is read from it.
                            rtn = Action_OnLabMidUI(TAction.ModifyLab, TScenarioScope.All, bObject);
                            if (_updatedSession.OptimizationGoal != TOptimizationGoal.None)
                            {
                                SetGoal(_updatedSession);
                                UpdateSessionToTab(session); //TT36130
                            }
                            break;
                        case TLabUItoUIActions.Lab_GenerateBestPractices:
                            rtn = Action_OnLabMidUI(TAction.GenerateBestPractices, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_SaveBestPracticesSQLText:
                            rtn = Action_OnLabMidUI(TAction.SaveBestPracticesSQLText, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetBestPractices:
                            rtn = Action_OnLabMidUI(TAction.GetBestPractices, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetSessionParameter:
                            rtn = Action_OnLabMidUI(TAction.GetSessionParameter, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_SetSessionParameter:
                            rtn = Action_OnLabMidUI(TAction.SetSessionParameter, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetOutlineCategory:
                            rtn = Action_OnLabMidUI(TAction.GetOutlineCategory, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_RefreshDescDetail:  
                            // Runs over the highlighted scenarios. The returned session, when
                            // there is one, feeds every display updated in the rest of this case.
                            rtn = Action_OnLabMidUI(TAction.RefreshDescDetail, TScenarioScope.AllHighlighted, bObject);
                            TuningSession tempSession = null;
                            // The details grid gets the returned session when there is one.
                            // Otherwise it gets a copy of the payload session without its
                            // scenarios, or null when the payload is not a session.
                            if (rtn != null)
                            {
                                tempSession = rtn as TuningSession;
                            }
                            else
                            {
                                tempSession = bObject as TuningSession;
                                if (tempSession != null)
                                {
                                    tempSession = tempSession.CloneWithoutScenario();
                                }
                            }
                            ucSQLDetails.Return_RefreshDescDetail(tempSession);
                            
                            // tempSession is chosen again for the compare and CTR pages. This time
                            // the fallback is the payload session with its scenarios, because the
                            // scenario ID below is read from that list.
                            if (rtn != null)
                            {
                                tempSession = rtn as TuningSession;
                            }
                            else
                            {
                                tempSession = bObject as TuningSession;
                            }
                            // scenarioID is the first scenario's ID as text, or empty when there
                            // is no session or no scenario. Example: a returned session listing
                            // scenarios 3 and 5 gives "3", and a returned session with an empty
                            // list gives an empty string.
                            string scenarioID = string.Empty;
                            if (tempSession != null && tempSession.ScenarioList.Count > 0)
                            {
                                int selectedScenarioID=tempSession.ScenarioList[0].ScenarioID;
                                scenarioID = selectedScenarioID.ToString();
                                
                            }
                            // Each page is notified only if it has been created, and both get the
                            // same session and scenario ID.
                            if (ucCompareScenario != null)
                            {
                                ucCompareScenario.Return_RefreshDescDetail(tempSession, scenarioID);
                            }
                            if (ucCTRMain != null)
                            {
                                ucCTRMain.Return_RefreshDescDetail(tempSession, scenarioID);
                            }
                            break;
                        case TLabUItoUIActions.Lab_GetScenarioListSQLAndPlan:
                            rtn = Action_OnLabMidUI(TAction.GetScenarioListSQLAndPlan, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_InitDeployOutline:
                            rtn = Action_OnLabMidUI(TAction.InitDeployOutline, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_DeployOutline:
                            rtn = Action_OnLabMidUI(TAction.DeployOutline, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_SetBestAltForOptQ:
                            rtn = Action_OnLabMidUI(TAction.SetBestAltForOptQ, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_FormatSQL:
                            rtn = Action_OnLabMidUI(TAction.FormatSQL, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_SaveRewriteSettings:
                            // Bypasses Action_OnLabMidUI and sends the rewrite settings straight
                            // to the controller with a copy of the session that carries no
                            // scenarios. rtn stays null, and a session payload is required.
                            BaseUserControlObj.ExecuteInController(TLabUIActions.LabSaveRewriteSettings, _updatedSession.CloneWithoutScenario());
                            break;
                        case TLabUItoUIActions.Lab_SaveIndexToAIM:
                            rtn = Action_OnLabMidUI(TAction.SaveIndexToAIM, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_OptimizeAndIndex:
                            rtn = Action_OnLabMidUI(TAction.OptimizeAndIndexOptimizeStage, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_LabImportLabFromOptQ:
                            rtn = Action_OnLabMidUI(TAction.LabImportLabFromOptQ, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_WorkflowSetWorkflowData:
                            // Both the payload session and the stored one must exist. The eight
                            // workflow fields below are then copied onto the stored instance, and
                            // every other field of it is left untouched.
                            if (_updatedSession == null || session == null)
                                break;
                            session.OraProfile = _updatedSession.OraProfile;
                            session.ConnectionProfile = _updatedSession.ConnectionProfile;
                            session.FromProductModule = _updatedSession.FromProductModule;
                            session.ModuleID = _updatedSession.ModuleID;
                            session.WithReturnHandle = _updatedSession.WithReturnHandle;
                            session.OptQInfoToLab = _updatedSession.OptQInfoToLab;
                            session.IsOptQInfoImported = _updatedSession.IsOptQInfoImported;
                            session.NextActions = _updatedSession.NextActions;
                            break;
                        case TLabUItoUIActions.Lab_WorkflowFocusCTRPageWithEditMode:
                            // The payload must be a list of session ID lists, and the cast throws
                            // for anything else. Each ID whose stored session has a custom test
                            // run in the Edit stage triggers a focus request and selects the CTR
                            // tab. When several IDs qualify they are focused in turn, and the last
                            // one stays in front.
                            foreach (List<string> sessionIDs in (List<List<string>>)bObject)
                            {
                                foreach (string sessionID in sessionIDs)
                                {
                                    if ((TuningLabList.GetSession(sessionID) != null)
                                        && (TuningLabList.GetSession(sessionID).CustomTestRun != null)
                                        && (CTRStageUtil.Is(TuningLabList.GetSession(sessionID).CustomTestRun.Stage, CTRMode.Edit)))
                                    {
                                        // The focus request only needs the session ID, so a fresh
                                        // session carrying just that ID is sent to the session tab
                                        // control.
                                        TuningSession openCTRSession = new TuningSession();
                                        openCTRSession.SessionID = sessionID;
                                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_FocusLabSession, TQueueUserControl.ucTuneSessionTabMidUI), openCTRSession);
                                        tabHeaderControl.SelectedTabPage = this.tabHeaderCTR;
                                    }
                                }
                            }

                            break;
                        case TLabUItoUIActions.Lab_WorkflowFocusDetailPage:
                            // Index 0 selects the first tab page.
                            tabHeaderControl.SelectedTabPageIndex = 0;
                            break;
                        case TLabUItoUIActions.Lab_WorkflowReloadLab:
                            //Files on Workflow dropped. then a new one was created. Need to clear info for previous one and load info for Workflow
                            ForceLoadSession(new TuningSession());
                            ForceLoadSession(_updatedSession);
                            this.RefreshConnectionStatus(_updatedSession);
                            break;
                        case TLabUItoUIActions.Lab_CanRecycleLab:
                            // A lab can be recycled only when every check below passes. Any failed
                            // check, or a payload that is not a string, keeps the default false.
                            rtn = false;
                            string sessionID_CanRecycleLab = bObject as string;
                            if (sessionID_CanRecycleLab != null)
                            {
                                TuningSession session_CanRecycleLab = TuningLabList.GetSession(sessionID_CanRecycleLab);
                                // The stored session must exist, still be New, and have a
                                // connection profile and parsing schema that are empty after
                                // trimming.
                                if (session_CanRecycleLab != null
                                    && session_CanRecycleLab.LabSessionStatus == TLabSessionStatus.New
                                    && string.IsNullOrEmpty(session_CanRecycleLab.ConnectionProfile.Trim())
                                    && string.IsNullOrEmpty(session_CanRecycleLab.ParsingSchema.Trim()))
                                {
                                    // A request session carrying only the ID and a placeholder
                                    // scenario 0 asks the controller to load scenario 0's detail.
                                    // The controller's reply, not the stored session, is what gets
                                    // examined next.
                                    TuningSession tsSession_CanRecycleLab = new TuningSession();
                                    tsSession_CanRecycleLab.SessionID = session_CanRecycleLab.SessionID;
                                    tsSession_CanRecycleLab.ScenarioList.Add(new Scenario(0));
                                    TuningSession ProducedSession_CanRecycleLab = BaseUserControlObj.ExecuteInController(TLabUIActions.LabLoadScenarioDetail, tsSession_CanRecycleLab) as TuningSession;
                                    if (ProducedSession_CanRecycleLab != null && ProducedSession_CanRecycleLab.ScenarioList.Count > 0)
                                    {
                                        Scenario scenario_CanRecycleLab = ProducedSession_CanRecycleLab.GetScenarioById(0);
                                        // Scenario 0 must be present in the reply, have no SQL
                                        // text in either its formatted or unformatted form
                                        // (whitespace counts as none), and carry a user comment
                                        // that is empty after trimming. Example: a New lab with no
                                        // connection, no schema and an untouched scenario 0
                                        // returns true, while typing any SQL into scenario 0 makes
                                        // it false.
                                        if (scenario_CanRecycleLab != null
                                            && string.IsNullOrWhiteSpace(FormattedUnformattedSQLUtil.EitherSQLText(scenario_CanRecycleLab))//TT9.3.3-44570, Bug 45071, save update and reuse
                                            && string.IsNullOrEmpty(scenario_CanRecycleLab.UserComment.Trim()))
                                        {
                                            rtn = true;
                                        }
                                    }
                                }
                            }
                            break;
                        case TLabUItoUIActions.Lab_DuringIgnoreOutdatedFlagProcess:
                            // The payload is unboxed as an int. Any other type throws, and the
                            // catch block reports it.
                            rtn = DuringIgnoreOutdatedFlagProcess((int)bObject);
                            break;
                        case TLabUItoUIActions.Lab_ModifySessionName:
                            rtn = Action_OnLabMidUI(TAction.ModifySessionName, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_SendToDeployTab:
                            rtn = Action_OnLabMidUI(TAction.SendToDeployTab, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_SendToOutlineDataTab:
                            rtn = Action_OnLabMidUI(TAction.SendToOutlineDataTab, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetSQLHandle:
                            rtn = Action_OnLabMidUI(TAction.GetSQLHandle, TScenarioScope.All, bObject);
                            break;
                        
                        case TLabUItoUIActions.Lab_IsDeployPageShown:
                            rtn = Action_OnLabMidUI(TAction.IsDeployPageShown, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_IsComparePageShown:
                            rtn = Action_OnLabMidUI(TAction.IsComparePageShown, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_IsBPPageShown:
                            rtn = Action_OnLabMidUI(TAction.IsBPPageShown, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_IsCTRPageShown:
                            rtn = Action_OnLabMidUI(TAction.IsCTRPageShown, TScenarioScope.All, bObject);
                            break;
                        // The CTR setup, result, stage and bind-set cases that follow all forward
                        // to Action_OnLabMidUI with scope All and return its result.
                        case TLabUItoUIActions.Lab_CTRSetupSQLSaveSelection:
                            rtn = Action_OnLabMidUI(TAction.CTRSetupSQLSaveSelection, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRSetupSQLLoadSelection:
                            rtn = Action_OnLabMidUI(TAction.CTRSetupSQLLoadSelection, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRSetupBindSaveBindSets:
                            rtn = Action_OnLabMidUI(TAction.CTRSetupBindSaveBindSets, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRSetupBindLoadBindSets:
                            rtn = Action_OnLabMidUI(TAction.CTRSetupBindLoadBindSets, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRSetupWizardSaveSettings:
                            rtn = Action_OnLabMidUI(TAction.CTRSetupWizardSaveSettings, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRSetupWizardLoadSettings:
                            rtn = Action_OnLabMidUI(TAction.CTRSetupWizardLoadSettings, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRTestRun:
                            // The three CTR test-run starts go through the details grid's active
                            // row, like the comparer cases above, and return nothing.
                            ucSQLDetails.Action_OnGrid(ucSQLLabSQLDetails.TAction.CTRTestRun, TActionScope.ActiveRow, bObject); 
                            break;
                        case TLabUItoUIActions.Lab_CTRTestRunCurrent:
                            ucSQLDetails.Action_OnGrid(ucSQLLabSQLDetails.TAction.CTRTestRunCurrent, TActionScope.ActiveRow, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRTestRunCurrentSpecial:
                            ucSQLDetails.Action_OnGrid(ucSQLLabSQLDetails.TAction.CTRTestRunCurrentSpecial, TActionScope.ActiveRow, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRResultLoadResult:
                            rtn = Action_OnLabMidUI(TAction.CTRResultLoadResult, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRResultLoadResultDetail:
                            rtn = Action_OnLabMidUI(TAction.CTRResultLoadResultDetail, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRResultSaveGoal:
                            rtn = Action_OnLabMidUI(TAction.CTRResultSaveGoal, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRAbortOneOfTheExecution:
                            rtn = Action_OnLabMidUI(TAction.CTRAbortOneOfTheExecution, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRSaveStage:
                            rtn = Action_OnLabMidUI(TAction.CTRSaveStage, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRLoadStage:
                            rtn = Action_OnLabMidUI(TAction.CTRLoadStage, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRMultiBindVarSetsSnapshot:
                            rtn = Action_OnLabMidUI(TAction.CTRMultiBindVarSetsSnapshot, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRMultiBindVarSetsRollback:
                            rtn = Action_OnLabMidUI(TAction.CTRMultiBindVarSetsRollback, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRMultiBindVarSetsCommit:
                            rtn = Action_OnLabMidUI(TAction.CTRMultiBindVarSetsCommit, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRSetupWizardCheckChange:
                            rtn = Action_OnLabMidUI(TAction.CTRSetupWizardCheckChange, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRIsEmptyScenarios:
                            rtn = Action_OnLabMidUI(TAction.CTRIsEmptyScenarios, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRIsEmptyBindSets:
                            rtn = Action_OnLabMidUI(TAction.CTRIsEmptyBindSets, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRConfirmedClearSQLSelection:
                            rtn = Action_OnLabMidUI(TAction.CTRConfirmedClearSQLSelection, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRSaveUserData:
                            rtn = Action_OnLabMidUI(TAction.CTRSaveUserData, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRLoadUserData:
                            rtn = Action_OnLabMidUI(TAction.CTRLoadUserData, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetBindVarDataTypes:
                            rtn = Action_OnLabMidUI(TAction.GetBindVarDataTypes, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CaptureBindVars:
                            rtn = Action_OnLabMidUI(TAction.CaptureBindVars, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CaptureBindVarsAll:
                            rtn = Action_OnLabMidUI(TAction.CaptureBindVarsAll, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetSession:
                            // Returns the stored instance for the payload's session ID. A null
                            // payload or one that is not a session returns null.
                            if (bObject == null)
                                break;
                            if (!(bObject is TuningSession))
                                break;
                            rtn = TuningLabList.GetSession(((TuningSession)bObject).SessionID);
                            break;
                        case TLabUItoUIActions.Lab_GetDeployDetail:
                            rtn = Action_OnLabMidUI(TAction.GetDeployDetail, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_SendSQLHandleToManagePlan:
                            rtn = Action_OnLabMidUI(TAction.SendSQLHandleToManagePlan, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_OpenManagePlan:
                            rtn = Action_OnLabMidUI(TAction.OpenManagePlan, TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_DeployBaseline:
                            rtn = Action_OnLabMidUI(TAction.DeployBaseline, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_BaselineScript:
                            rtn = Action_OnLabMidUI(TAction.BaselineScript, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GenBaseline:
                            rtn = Action_OnLabMidUI(TAction.GenBaseline, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetTestRunCurrentCriteria:
                            // The current-criteria cases use scope AllSelected, while the general
                            // test run criteria cases below use All.
                            rtn = Action_OnLabMidUI(TAction.GetTestRunCurrentCriteria, TScenarioScope.AllSelected, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetMultiBindSetTestRunCurrentCriteria:
                            rtn = Action_OnLabMidUI(TAction.GetMultiBindSetTestRunCurrentCriteria, TScenarioScope.AllSelected, bObject);
                            break;
                        case TLabUItoUIActions.Lab_ModifyMultiBindSetTestRunCurrentCriteria:
                            rtn = Action_OnLabMidUI(TAction.ModifyMultiBindSetTestRunCurrentCriteria, TScenarioScope.AllSelected, bObject);
                            break;
                        case TLabUItoUIActions.Lab_ModifyTestRunCurrentCriteria:
                            rtn = Action_OnLabMidUI(TAction.ModifyTestRunCurrentCriteria, TScenarioScope.AllSelected, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetTestRunCriteria:
                            rtn = Action_OnLabMidUI(TAction.GetTestRunCriteria, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_ModifyTestRunCriteria:
                            rtn = Action_OnLabMidUI(TAction.ModifyTestRunCriteria, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetMultiBindSetTestRunCriteria:
                            rtn = Action_OnLabMidUI(TAction.GetMultiBindSetTestRunCriteria, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetLastMultiBindSetTestRunCriteria:
                            rtn = Action_OnLabMidUI(TAction.GetLastMultiBindSetTestRunCriteria, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_ModifyMultiBindSetTestRunCriteria:
                            rtn = Action_OnLabMidUI(TAction.ModifyMultiBindSetTestRunCriteria, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CanRenameScenario:  
                            // True when the concurrency search for a CanRenameScenario entry on
                            // this session, run with ShouldNotExist, reports None. Any other
                            // search result gives false.
                            rtn = Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.CanRenameScenario, null, ConcurrentAction.ShouldNotExist)
                                == ConcurrentSearchingRtn.None; 
                            break;
                        case TLabUItoUIActions.Lab_RenameScenario:
                            // Renaming itself uses scope None, unlike the rename check above,
                            // which only consults the concurrency entries.
                            rtn = Action_OnLabMidUI(TAction.RenameScenario , TScenarioScope.None, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetTranslateProfile:
                            rtn = Action_OnLabMidUI(TAction.GetTranslateProfile, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CreateTranslateProfile:
                            rtn = Action_OnLabMidUI(TAction.CreateTranslateProfile, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_DeployTranslation:
                            rtn = Action_OnLabMidUI(TAction.DeployTranslation, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_MatchExistingTranslation:
                            rtn = Action_OnLabMidUI(TAction.MatchExistingTranslation, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_GetExplanPlanFromTxt:
                            rtn = Action_OnLabMidUI(TAction.GetExplanPlanFromTxt, TScenarioScope.All, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRFillPlanByDetailPage:
                            // Filling plans for CTR has two entry points. This one goes through
                            // the details grid's active row and returns nothing, while
                            // Lab_CTRFillPlan below goes through Action_OnLabMidUI and returns its
                            // result.
                            ucSQLDetails.Action_OnGrid(ucSQLLabSQLDetails.TAction.CTRFillPlan, TActionScope.ActiveRow, bObject);
                            break;
                        case TLabUItoUIActions.Lab_CTRFillPlan:
                            rtn = Action_OnLabMidUI(TAction.CTRFillPlan, TScenarioScope.None, bObject);
                            break;
                    }
                }
                else if (aAction is TLabControllerActions)
                {
                    #region process return from controller
                    // Controller replies come wrapped in a CommandReturn. ControllerAction selects
                    // the case, while the outer aAction only chose this branch. MessageReturn
                    // replaces bObject for the rest of the method, and MessageSent is the command
                    // as it was sent, kept in _bObjectCmd so the CTR cases can edit its IDList.
                    CommandReturn _cmdRtn = bObject as CommandReturn;
                    TLabControllerActions _action = _cmdRtn.ControllerAction;
                    bObject = _cmdRtn.MessageReturn;

                    TuningSession _updatedSession = bObject as TuningSession;
                    var _bObjectCmd = _cmdRtn.MessageSent as TuningSession;
                    // _updatedSession is the controller's result and _currentSession is the
                    // instance held in TuningLabList. Many cases read from the first and write
                    // into the second, for example execution timestamps and goals.
                    TuningSession _currentSession = TuningLabList.GetSession(_updatedSession);

                    // A module-close reply does not create the details UI just to close it. If
                    // that UI never existed, the method returns null at once and skips the switch
                    // and the trailing calls. Every other reply makes sure the details UI exists
                    // first.
                    if (_action == TLabControllerActions.LabModuleClose)
                    {
                        if (ucSQLDetails == null)
                            return null;
                    }
                    else
                    {
                        EnsureDetailUIExist();
                    }

                    // Only ScreenSessionToGoOn fills these, in the BatchRunAuto_Content and
                    // RequestTablespace_Complete cases. Scenarios in _stopBatchSession go on,
                    // those in _errorChainingSession are released or marked as errors, and those
                    // in _withoutAutoChainingSession get an aborted-before-started status.
                    TuningSession _withoutAutoChainingSession = null;
                    TuningSession _stopBatchSession = null;
                    TuningSession _errorChainingSession = null;
                    // Called for every reply that gets past the module-close check, before the
                    // switch, with both the stored and the returned session.
                    HandleBaselineExtraReturn(_action, _currentSession, _updatedSession);
                    switch (_action)
                    {
                        case TLabControllerActions.LabClearScenarioWithXML:
                            HandleClearData(_updatedSession, _currentSession, _bObjectCmd);                           
                            break;
                        case TLabControllerActions.LabUpdateScenarioStatus:
                            // Statuses are always stored. The best-alternative icon is refreshed
                            // only when the reply is for the session currently shown
                            // (FCurrentSession), and it is drawn from the stored instance.
                            TuningLabList.SetStatus(_updatedSession);
                            if (FCurrentSession != null 
                                && _updatedSession != null
                                && FCurrentSession.SessionID == _updatedSession.SessionID)
                            {
                                ucSQLDetails.RefreshBestIcon(_currentSession);
                            }
                            break;
                        case TLabControllerActions.LabGetScenarioPlan_Complete:
                            // Completion releases the GetPlan entries of every returned scenario.
                            // UpdateActions comes afterwards so the enabled actions reflect the
                            // released work, and the resolution report is asked to reload only if
                            // that page exists.
                            Concurrent(LabCommon.ToKey(_updatedSession,_updatedSession.ScenarioList), TLabProcessing.GetPlan, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            if (ucResolution != null)
                                ucResolution.AskForReloadReport(_updatedSession);
                            ucSQLDetails.UpdateScenarioExplorerState(_updatedSession, _action);
                            break;
                        case TLabControllerActions.LabGetScenarioPlan_Content:
                            // For streamed plan content, the focused session's available-index
                            // list is refreshed first. Then the store, the grid, this control's
                            // plan display and the bind variables are updated, in that order. A
                            // null session is ignored.
                            if (_updatedSession != null)
                            {
                                //TT46430, Modify available index list right after GetPlan since there are some checking using that list
                                if (IsCurrentSessionID(_updatedSession))
                                {
                                    ManageAvailableIndex(_updatedSession);
                                }
                                TuningLabList.UpdateOrAddSession(_updatedSession);
                                ucSQLDetails.Return_GetPlan(_updatedSession);
                                Return_GetPlan(_updatedSession);
                                ucSQLDetails.Return_BindVarUpdated(_updatedSession, false);
                            }
                            break;
                        // Virtual plans follow the same order as real plans but skip this
                        // control's own Return_GetPlan. Instead the compare page receives the plan
                        // as TPlanType.Virtual and the CTR setup page receives it too, each only
                        // if it has been created.
                        case TLabControllerActions.LabGetScenarioVirtualPlan_Content:
                            if (_updatedSession != null)
                            {
                                //TT46430, Modify available index list right after GetPlan since there are some checking using that list
                                if (IsCurrentSessionID(_updatedSession))
                                {
                                    ManageAvailableIndex(_updatedSession);
                                }
                                TuningLabList.UpdateOrAddSession(_updatedSession);
                                ucSQLDetails.Return_GetVirtualPlan(_updatedSession);
                                ucSQLDetails.Return_BindVarUpdated(_updatedSession, false);
                                if(ucCompareScenario != null)
                                {
                                    ucCompareScenario.Return_GetPlan(_updatedSession, TPlanType.Virtual);
                                }
                                if (ucCTRMain != null)
                                {
                                    ucCTRMain.SetupSQLPage.Return_GetPlan(_updatedSession);
                                }
                            }
                            break;
                        case TLabControllerActions.LabGetScenarioPlan_Invalid:
                        case TLabControllerActions.LabGetScenarioPlan_Error:
                        case TLabControllerActions.LabGetScenarioVirtualPlan_Error:
                            //TT45687, During multi-getplan, we don't know which scenario has got the plan
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.GetPlan, null, ConcurrentAction.Update);
                            // Plan clean-up is limited to the focused session with at least one
                            // returned scenario. Every other session only gets UpdateActions.
                            if (IsCurrentSessionID(_updatedSession))
                            {
                                if (_updatedSession.ScenarioList.Count > 0)
                                {
                                    switch (_action)
                                    {
                                        case TLabControllerActions.LabGetScenarioPlan_Error:
                                            ClearPlan(_updatedSession, TPlanType.Display);
                                            break;
                                        case TLabControllerActions.LabGetScenarioVirtualPlan_Error:
                                            ClearPlan(_updatedSession, TPlanType.Virtual);
                                            break;
                                        case TLabControllerActions.LabGetScenarioPlan_Invalid://178.Scenario without stats should have status none
                                            // An invalid plan resets the scenarios to status None
                                            // and persists that through the controller. The
                                            // statuses stored are the ones the controller hands
                                            // back, not the ones set on the line above.
                                            _updatedSession.SetStatus(TLabScenarioStatus.None);//TT45513, Might be changed by optimizer.
                                            TuningLabList.SetStatus((TuningSession)BaseUserControlObj.ExecuteInController(TLabUIActions.LabChangeScenarioStatus, _updatedSession));
                                            break;
                                    }
                                }
                            }
                            // Runs for every session, focused or not, after the entries are
                            // released.
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabRefreshAllPlan_Complete:
                            // Completion releases both the session-level Detecting entry and each
                            // scenario's RefreshAllPlan entry, before the actions and the scenario
                            // explorer are refreshed.
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Detecting, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession ,_updatedSession.ScenarioList), TLabProcessing.RefreshAllPlan, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            ucSQLDetails.UpdateScenarioExplorerState(_updatedSession, _action);
                            break;
                        case TLabControllerActions.LabRefreshAllPlan_Content:
                            // When a plan arrives during a multi-scenario refresh, the focused
                            // scenario's detail is loaded first. The store, the grid, this
                            // control's plan display and the bind variables follow.
                            LoadDetailForFocusedScenarioWhenItsGetPlanFinishDuringMultiScenGetPlan(_updatedSession);
                            TuningLabList.UpdateOrAddSession(_updatedSession);
                            ucSQLDetails.Return_RefreshAllPlan(_updatedSession);
                            Return_GetPlan(_updatedSession);
                            ucSQLDetails.Return_BindVarUpdated(_updatedSession, false);
                            break;
                        case TLabControllerActions.LabRefreshAllPlan_Error:
                            // Unlike Complete and Invalid, the error reply releases only the
                            // scenario-level RefreshAllPlan entries and leaves the session-level
                            // Detecting entry alone.
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.RefreshAllPlan, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabRefreshAllPlan_Invalid:
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Detecting, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.RefreshAllPlan, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabFillMissingPlan_Complete:
                            // FillMissingPlan replies mirror the RefreshAllPlan ones. Complete and
                            // Invalid release Detecting plus the scenario entries, and Error
                            // releases only the scenario entries.
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Detecting, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.FillMissingPlan, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            ucSQLDetails.UpdateScenarioExplorerState(_updatedSession, _action);
                            break;
                        case TLabControllerActions.LabFillMissingPlan_Content:
                            //TT45088
                            LoadDetailForFocusedScenarioWhenItsGetPlanFinishDuringMultiScenGetPlan(_updatedSession);
                            TuningLabList.UpdateOrAddSession(_updatedSession);
                            ucSQLDetails.Return_FillMissingPlan(_updatedSession);
                            // Here the bind variables are refreshed before this control's plan
                            // display, the reverse of the RefreshAllPlan content case.
                            ucSQLDetails.Return_BindVarUpdated(_updatedSession, false);
                            Return_GetPlan(_updatedSession);
                            break;
                        case TLabControllerActions.LabFillMissingPlan_Error:
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.FillMissingPlan, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabFillMissingPlan_Invalid:
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Detecting, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.FillMissingPlan, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabCTRFillPlan_Complete:
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Detecting, null, ConcurrentAction.Update);
                            // CTR plan filling reuses the FillMissingPlan entries. On completion
                            // it also hands both the stored and the returned session to the CTR
                            // page, if that page exists.
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.FillMissingPlan, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            ucSQLDetails.UpdateScenarioExplorerState(_updatedSession, _action);
                            if (ucCTRMain != null)
                                ucCTRMain.Return_FillPlanComplete(_currentSession, _updatedSession);
                            break;
                        case TLabControllerActions.LabCTRFillPlan_Content:
                            TuningLabList.UpdateOrAddSession(_updatedSession);
                            ucSQLDetails.Return_FillMissingPlan(_updatedSession);
                            ucSQLDetails.Return_BindVarUpdated(_updatedSession, false);
                            Return_GetPlan(_updatedSession);
                            // In the CTR variant, the focused scenario's detail is loaded last,
                            // after the store and all displays are updated.
                            LoadDetailForFocusedScenarioWhenItsGetPlanFinishDuringMultiScenGetPlan(_updatedSession);
                            break;
                        case TLabControllerActions.LabCTRFillPlan_Error:
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.FillMissingPlan, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabCTRFillPlan_Invalid:
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Detecting, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.FillMissingPlan, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabOptimize_Complete:
                            // Optimization is tracked on scenario 0's key, so completion releases
                            // that entry. The alternatives are then finalised, and
                            // GenAltAndBatchRun continues with the engine-generated scenarios.
                            Concurrent(LabCommon.ToKey(_updatedSession,0), TLabProcessing.Optimize, null, ConcurrentAction.Update);
                            Return_GenAlternativeComplete(_updatedSession, _action,true);
                            GenAltAndBatchRun(_updatedSession, _currentSession, TScenarioType.EngGenerated);
                            
                            //record Session rewrite_Optimize setting. reset to null
                            SQLRewriteCustomUsageStatistics.CurrentSession = CurrentLabSession;
                            // The statistics session is set before the collector calls. It is
                            // CurrentLabSession, the focused lab, whether or not that is the lab
                            // whose optimization just finished.
                            Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level();
                            Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Type();
                            Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Total_Quota();
                            Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Number_of_Hints_Selected();
                            Collect_UsageStatistics_Custom_SQLRewrite_Number_of_SQL_Alternatives_Generated();
                            //User changes DataDict, then regenerate
                            if (ReOptimizeSession_DueToDataDicChanged.Count > 0)
                            {
                                // Each session that the content replies queued because its data
                                // dictionary changed is re-optimized through the details grid. The
                                // queue is then emptied, so a later completion does not start the
                                // same sessions again.
                                foreach (TuningSession session in ReOptimizeSession_DueToDataDicChanged.Sessions)
                                {
                                    ucSQLDetails.Action_OnGrid(ucSQLLabSQLDetails.TAction.Optimize_FromDataDictChanged, TActionScope.ActiveRow, session); 
                                }
                                ReOptimizeSession_DueToDataDicChanged.Sessions.Clear();
                            }
                            break;
                        case TLabControllerActions.LabOptimize_Content:
                            // Each streamed batch of alternatives goes to
                            // Return_GenAlternativeUpdate as it arrives.
                            Return_GenAlternativeUpdate(_updatedSession);

                            // A session is queued for re-optimization only when its validation
                            // info says alternatives were cleared because the data dictionary
                            // changed, and is not queued yet (a stored copy has its session ID).
                            if (_updatedSession != null
                                && _updatedSession.ValidateInfo != null
                                && _updatedSession.ValidateInfo.ClearAlt_DatadictChanged
                                && !ReOptimizeSession_DueToDataDicChanged.Sessions.Contains(_updatedSession))//should be clone without scen
                            {
                                ReOptimizeSession_DueToDataDicChanged.Sessions.Add(_updatedSession.CloneWithoutScenario());
                            }
                            break;
                        case TLabControllerActions.LabOptimize_Invalid:
                        case TLabControllerActions.LabOptimize_Error:
                            // Invalid and error replies share one handler, which receives the
                            // action to tell them apart.
                            OptimizeErrorInvalid(_updatedSession, _action);
                            break;
                        case TLabControllerActions.LabOptimize_Wait:
                            // A wait reply here only refreshes the available actions.
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabGenBaseline_Complete:
                            // Baseline generation mirrors optimization. Scenario 0's GenBaseline
                            // entry is released, GenAltAndBatchRun continues with Baseline
                            // scenarios, and the plan-control statistics are collected for the
                            // focused lab.
                            Concurrent(LabCommon.ToKey(_updatedSession, 0), TLabProcessing.GenBaseline, null, ConcurrentAction.Update);
                            Return_GenAlternativeComplete(_updatedSession, _action, true);
                            GenAltAndBatchRun(_updatedSession, _currentSession, TScenarioType.Baseline);

                            //record Session RewriteOptions setting. reset to null
                            PlanControlCustomUsageStatistics.CurrentSession = CurrentLabSession;
                            Collect_UsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type();
                            Collect_UsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota();
                            Collect_UsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated();
                            break;
                        case TLabControllerActions.LabGenBaseline_Content:
                            Return_GenAlternativeUpdate(_updatedSession);
                            break;
                        case TLabControllerActions.LabGenBaseline_Invalid:
                        case TLabControllerActions.LabGenBaseline_Error:
                            GenBaselineErrorInvalid(_updatedSession, _action);
                            break;
                        case TLabControllerActions.LabGenBaseline_Wait:
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabDeleteScenario_Content:
                            // A reply listing scenarios means deletions took place. Their
                            // DeleteScenario entries are released first, then the scenarios leave
                            // the stored session and its header info is refreshed.
                            if (_updatedSession.ScenarioList.Count > 0)
                            {
                                //remove uc and element in list(_updatedSession) concurrently
                                Concurrent(LabCommon.ToKey(_updatedSession ,_updatedSession.ScenarioList), TLabProcessing.DeleteScenario, null, ConcurrentAction.Update);

                                //Bug 47252 - [Linux] Custom Tags are not loaded when generating alternatives for the Lab Under Review
                                if (IsCurrentSessionID(_updatedSession))
                                {
                                    // For the focused lab the removal is bracketed by
                                    // BeginBatchRemove and EndBatchRemove, so the UI handles the
                                    // deleted scenarios as one batch. The CTR page is told after
                                    // the batch ends.
                                    BeginBatchRemove();
                                }

                                TuningLabList.DeleteScenarioInSession(_updatedSession);
                                TuningLabList.UpdateSessionHeaderInfo(_updatedSession);

                                if (IsCurrentSessionID(_updatedSession))
                                {
                                    EndBatchRemove(_updatedSession);
                                    if (ucCTRMain != null)
                                    {
                                        ucCTRMain.Return_DeleteScenario(_updatedSession);
                                    }
                                }

                                // The actions and the resolution list are refreshed from the
                                // stored instance rather than from the reply.
                                UpdateActions(_currentSession);

                                if (ucResolution != null)
                                    ucResolution.UpdateScenarioList(_currentSession, true);
                            }
                            else
                            {
                                // A reply without scenarios is handled as a session update: the
                                // focused lab's available indexes are refreshed, then the store is
                                // updated.
                                if (IsCurrentSessionID(_updatedSession))
                                {
                                    ManageAvailableIndex(_updatedSession);
                                }
                                TuningLabList.UpdateOrAddSession(_updatedSession);
                            }

                            // The best icon is refreshed only when the reply still has an
                            // engine-chosen best, while the SQL translation is refreshed for every
                            // reply.
                            if (_updatedSession.HasEngineBest())
                            {
                                RefreshBestIcon(_currentSession);
                            }

                            RefreshSQLTranslation(_currentSession);//TT44907
                            break;
                        case TLabControllerActions.LabDeleteScenario_Invalid:
                        case TLabControllerActions.LabDeleteScenario_Error:
                            // Failures release the DeleteScenario entries only when the reply
                            // names scenarios; otherwise nothing happens.
                            if (_updatedSession.ScenarioList.Count > 0)
                            {
                                //remove uc and element in list(_updatedSession) concurrently
                                Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.DeleteScenario, null, ConcurrentAction.Update);
                            }
                            break;
                        case TLabControllerActions.LabUpdatePlan:
                            // Plan updates store the session and refresh both the grid's and this
                            // control's plan display, without touching the bind variables.
                            TuningLabList.UpdateOrAddSession(_updatedSession);
                            ucSQLDetails.Return_GetPlan(_updatedSession);
                            Return_GetPlan(_updatedSession);
                            break;
                        case TLabControllerActions.LabGetBindVarList_Invalid:
                        case TLabControllerActions.LabGetBindVarList_Error:
                            // The handler depends on the chained command that asked for bind
                            // variables. Result and scalability runs only release Detecting, and
                            // single executes and CTR current runs go to ExecuteErrorInvalid.
                            // Batch runs split invalid replies from errors, while the auto flows
                            // and the generate-and-run chains use their own handlers. Any other
                            // chain type does nothing here.
                            switch (_updatedSession.ChainCommandType)
                            {
                                case TLabChainCommandType.RunResult:
                                case TLabChainCommandType.TestForScalability:
                                    Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Detecting, null, ConcurrentAction.Update);
                                    break;
                                case TLabChainCommandType.Execute:
                                case TLabChainCommandType.ExecuteSpecial:
                                case TLabChainCommandType.CTRTestRunCurrent:
                                case TLabChainCommandType.CTRTestRunCurrentSpecial:
                                    ExecuteErrorInvalid(_updatedSession, _action);
                                    break;
                                case TLabChainCommandType.BatchRun:
                                    switch (_action)
                                    {
                                        case TLabControllerActions.LabGetBindVarList_Invalid:
                                            PreBatchInvalid(_updatedSession, _action);
                                            break;
                                        case TLabControllerActions.LabGetBindVarList_Error:
                                            BatchError(_updatedSession, _action);
                                            break;
                                    }
                                    break;
                                case TLabChainCommandType.AutoOptimize:
                                    AutoOptErrorInvalid(_updatedSession, _action);
                                    break;
                                case TLabChainCommandType.AutoAnalyze:
                                    AutoAnalyzeErrorInvalid(_updatedSession, _action);
                                    break;
                                case TLabChainCommandType.AutoBaseline:
                                    AutoBaselineErrorInvalid(_updatedSession, _action);
                                    break;
                                case TLabChainCommandType.RewriteAndBatchRun:
                                    // Rewrite-and-run releases Detecting itself before delegating
                                    // to the optimize failure handler.
                                    Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Detecting, null, ConcurrentAction.Update);
                                    OptimizeErrorInvalid(_updatedSession, _action);
                                    break;
                                case TLabChainCommandType.GenBaselineAndBatchRun:
                                    GenBaselineErrorInvalid(_updatedSession, _action);
                                    break;
                            }
                            break;
                        case TLabControllerActions.LabGetBindVarList_Complete:
                            // Successful bind-variable fetches are handled in a helper that
                            // receives the action.
                            HandleLabGetBindVarList_Complete(_updatedSession, _action);
                            break;
                        case TLabControllerActions.LabGetBindVarList_Content:
                        case TLabControllerActions.LabSetBestAltForOptQ_Content:
                            // Content from a bind-variable fetch and from a best-alternative
                            // selection is shown the same way, with the extra true argument.
                            Return_GenAlternativeUpdate(_updatedSession, true);
                            break;
                        case TLabControllerActions.LabExecuteSpecialSQL_Complete:
                            // When releasing this run's Execute entries finds anything (a result
                            // other than None), the matching CTRTestRun entries are released too.
                            // Aborting is released either way, before the actions and results are
                            // refreshed.
                            if (Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.Execute, null, ConcurrentAction.Update) != ConcurrentSearchingRtn.None)
                            {
                                Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.CTRTestRun, null, ConcurrentAction.Update);
                            }
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            Return_ExecuteSQLCompleteUpdate(_updatedSession, _action,true);
                            if (ucResolution != null)
                                ucResolution.AskForReloadReport(_updatedSession);
                            // The special-run options are recorded per lab mode, using the focused
                            // lab. Modes other than SQLRewrite and PlanControl record nothing.
                            LabMode labMode = _updatedSession.Mode;
                            switch (labMode)
                            {
                                case LabMode.SQLRewrite:
                                    //TT7914 record test run Option for "Special execute"
                                    SQLRewriteCustomUsageStatistics.CurrentSession = CurrentLabSession;
                                    Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunOn();
                                    Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Special_RowsRetrieved();
                                    Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Special_RunTimeRetrievalMethod();
                                    break;
                                case LabMode.PlanControl:
                                    //TT7914 record test run Option for "Special execute"
                                    PlanControlCustomUsageStatistics.CurrentSession = CurrentLabSession;
                                    Collect_UsageStatistics_Custom_PlanControl_TestRun_Special_RunOn();
                                    Collect_UsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved();
                                    Collect_UsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod();
                                    break;
                            }
                            break;
                        case TLabControllerActions.LabExecuteSQL_Complete:
                            // A normal execution completes the same way as the special one, but
                            // collects no statistics.
                            if (Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.Execute, null, ConcurrentAction.Update) != ConcurrentSearchingRtn.None)
                            {
                                Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.CTRTestRun, null, ConcurrentAction.Update);
                            }
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            Return_ExecuteSQLCompleteUpdate(_updatedSession, _action,true);
                            if (ucResolution != null)
                                ucResolution.AskForReloadReport(_updatedSession);
                            break;
                        case TLabControllerActions.LabExecuteSQL_Content:
                            // Only a goal other than None is pushed to the goal display.
                            if (_updatedSession.OptimizationGoal != TOptimizationGoal.None)
                            {
                                SetGoal(_updatedSession);
                            }
                            if (_updatedSession != null && _updatedSession.ScenarioList.Count > 0)
                            {
                                // Only the first returned scenario is examined. Its start or end
                                // time is stamped on both the reply and the stored scenario, and
                                // only on the transition into ExecStartRunSQL or ExecEndRunSQL.
                                // Example: stored status is anything else and the reply says
                                // ExecStartRunSQL, so both get DateTime.Now; the next reply with
                                // the same status finds the stored scenario already there and
                                // leaves the first time alone.
                                Scenario originalScenario = _updatedSession.ScenarioList[0];
                                Scenario currentScenario = _currentSession.GetScenarioById(originalScenario.ScenarioID);
                                if (currentScenario != null)
                                {
                                    if (currentScenario.Status != TLabScenarioStatus.ExecStartRunSQL && originalScenario.Status == TLabScenarioStatus.ExecStartRunSQL)
                                        currentScenario.StartExecution = originalScenario.StartExecution = DateTime.Now;
                                    else if (currentScenario.Status != TLabScenarioStatus.ExecEndRunSQL && originalScenario.Status == TLabScenarioStatus.ExecEndRunSQL)
                                        currentScenario.EndExecution = originalScenario.EndExecution = DateTime.Now;
                                }

                                //TT37363 TT38674
                                if (IsCurrentSessionID(_updatedSession))
                                {
                                    //40193 If got plan end without plan, clear all display plan in UI. SGA plan block in lab or outline runtime plan block in compare.
                                    if (StatusUtil.IsGetPlanEndWithoutPlan(originalScenario.Status))
                                    {
                                        ClearPlan(_updatedSession, TPlanType.Display);
                                        ClearPlan(_updatedSession, TPlanType.RunTime);
                                    }

                                    //39967 If got plan end with the following SGA plan flag, clear SGA plan block in compare page
                                    if (TPlanFlagHelper.IncludeAny(originalScenario.SGAPlanFlag, TPlanFlag.GetPlanFail, TPlanFlag.NoSGAPlanBefore10
                                        ,TPlanFlag.GetPlanFail_LimitRow,TPlanFlag.GetPlanFail_NoPriv))
                                    {
                                        ClearPlan(_updatedSession, TPlanType.RunTime);
                                    }
                                }
                            }
                            // The reply is passed on whether or not it listed any scenarios.
                            Return_ExecuteSQLUpdate(_updatedSession);
                            break;
                        case TLabControllerActions.LabExecuteSQL_Invalid:
                        case TLabControllerActions.LabExecuteSQL_Error:
                            // A failed execution releases every entry it could hold: Detecting for
                            // the session, then Aborting, Execute and CTRTestRun for each returned
                            // scenario, all before the completion update runs.
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Detecting, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.Execute, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.CTRTestRun, null, ConcurrentAction.Update);
                            Return_ExecuteSQLCompleteUpdate(_updatedSession, _action,true);
                            break;
                        case TLabControllerActions.LabRequestTablespace_Invalid:
                        case TLabControllerActions.LabRequestTablespace_Error:
                            // A tablespace failure is routed by the chain that requested it.
                            // Single runs and plan chains release Detecting and Aborting plus the
                            // entry of their own kind. CTRTestRunCurrent and its special form have
                            // no case in the inner switch, so they release only those two.
                            switch (_updatedSession.ChainCommandType)
                            {
                                case TLabChainCommandType.Execute:
                                case TLabChainCommandType.GetPlan:
                                case TLabChainCommandType.RefreshAllPlan:
                                case TLabChainCommandType.FillMissingPlan:
                                case TLabChainCommandType.ExecuteSpecial:
                                case TLabChainCommandType.CTRTestRunCurrent:
                                case TLabChainCommandType.CTRTestRunCurrentSpecial:
                                    Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Detecting, null, ConcurrentAction.Update);
                                    Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentAction.Update);
                                    switch (_updatedSession.ChainCommandType)
                                    {
                                        case TLabChainCommandType.GetPlan:
                                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.GetPlan, null, ConcurrentAction.Update);
                                            break;
                                        case TLabChainCommandType.Execute:
                                        case TLabChainCommandType.ExecuteSpecial:
                                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.Execute, null, ConcurrentAction.Update);
                                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.CTRTestRun, null, ConcurrentAction.Update);
                                            break;
                                        case TLabChainCommandType.RefreshAllPlan:
                                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.RefreshAllPlan, null, ConcurrentAction.Update);
                                            break;
                                        case TLabChainCommandType.FillMissingPlan:
                                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.FillMissingPlan, null, ConcurrentAction.Update);
                                            break;
                                    }

                                    Return_ExecuteSQLCompleteUpdate(_updatedSession, _action,true);
                                    break;
                                case TLabChainCommandType.BatchRun:
                                // Batch and CTR test runs send invalid replies to PreBatchInvalid
                                // and errors to BatchError.
                                case TLabChainCommandType.CTRTestRun:
                                    switch (_action)
                                    {
                                        case TLabControllerActions.LabRequestTablespace_Invalid:
                                            PreBatchInvalid(_updatedSession, _action);
                                            break;
                                        case TLabControllerActions.LabRequestTablespace_Error:
                                            BatchError(_updatedSession, _action);
                                            break;
                                    }
                                    break;
                            }
                            break;
                        case TLabControllerActions.LabBatchRunAuto_Complete:
                            
                            //record the running ScenarioOption
                            if (_currentSession.TestRunCriteriaXML != null)
                            {
                                // When the stored session has test run criteria, each returned
                                // scenario that also exists in the store is given them, so each
                                // one records the options it ran with.
                                foreach (Scenario s in _updatedSession.ScenarioList)
                                {
                                    Scenario scenarioOfCurrent = _currentSession.GetScenarioById(s.ScenarioID);
                                    if (scenarioOfCurrent != null)
                                    {
                                        scenarioOfCurrent.TestRunCriteriaXML=_currentSession.TestRunCriteriaXML;
                                    }
                                }
                            }

                            #region TFS36505:  [SR 5.2.1]:"Sort by plan quality" doesn't work for refresh plan
                            // Ordering entries are released at three levels: each returned
                            // scenario under the stored session's key, then the session's batch
                            // ordering and its CTR ordering.
                            Concurrent(LabCommon.ToKey(_currentSession, _updatedSession.ScenarioList), TLabProcessing.BatchRunOrdering, null, ConcurrentAction.Update);
                            #endregion
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.SessionBatchRunOrdering, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.CTRSessionBatchRunOrdering, null, ConcurrentAction.Update);//TT41068
                            UpdateActions(_updatedSession);                                                    
                            //Bug48313, if got plan went wrong at multi-getplan, the plan block of display, compare runtime value should be "---"
                            ucSQLDetails.ScenarioModeRefreshUI();
                            if (ucResolution != null)
                                ucResolution.AskForReloadReport(_updatedSession);
                            //TT8580
                            if (Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.BatchRunOrdering,null, ConcurrentAction.ShouldNotExist)
                                == ConcurrentSearchingRtn.None)
                            {
                                // The scenario explorer moves to the batch-execution-complete
                                // state only once no BatchRunOrdering entry remains for the
                                // session.
                                ucSQLDetails.UpdateScenarioExplorerState(_updatedSession, TLabControllerActions.LabBatchExecuteSQL_Complete);
                            }

                            //TT46584, remove parameter id of CTR command parameter if not all scenario come to pre-jobs
                            if (_bObjectCmd.HasCTRTestRunArguments())
                            {
                                // For a CTR run, scenario IDs in the sent command's IDList that
                                // have no CheckCTRTestRun entry are dropped. They are collected
                                // first and removed afterwards, so the Keys being enumerated are
                                // not changed mid-loop. Example: keys {0, 4, 7} with an entry only
                                // for 4 leave IDList holding just 4.
                                List<int> parameterIDsShouldBeRemove = new List<int>();
                                foreach (int scenarioID in _bObjectCmd.CustomTestRun.CommandArguments.IDList.Keys)
                                {
                                    if (Concurrent(LabCommon.ToKey(_updatedSession, scenarioID), TLabProcessing.CheckCTRTestRun, null, ConcurrentAction.ShouldNotExist)
                                       == ConcurrentSearchingRtn.None)
                                    {
                                        parameterIDsShouldBeRemove.Add(scenarioID);
                                    }
                                }
                                while (parameterIDsShouldBeRemove.Count > 0)
                                {
                                    _bObjectCmd.CustomTestRun.CommandArguments.IDList.Remove(parameterIDsShouldBeRemove[0]);
                                    parameterIDsShouldBeRemove.RemoveAt(0);
                                }
                            }

                            break;
                        case TLabControllerActions.LabBatchRunAuto_Content:
                            // Nothing in this case runs for a reply in which any scenario carries
                            // clear data.
                            if (!_updatedSession.HasAnyScenarioWithClearData())//TFS38487
                            {
                                // The IsExaData flag is copied to the stored session only when the
                                // reply carries a value.
                                if (_updatedSession.IsExaData.HasValue)//48850
                                {
                                    _currentSession.IsExaData = _updatedSession.IsExaData;
                                }

                                //update the status of the scenarios, for which the test run criteria not fit.
                                bool IsBatchRun_CTRTestRun = _bObjectCmd.HasCTRTestRunArguments();

                                // A sent command with CTR arguments marks this batch as a CTR test
                                // run, which changes the action dispatched per scenario and the
                                // entries and statuses used below. Screening runs only when the
                                // reply lists scenarios and none of them is in a not-fit or
                                // plan-related status; otherwise the reply is simply stored.
                                if ((_updatedSession.ScenarioList.Count > 0)
                                    && (!_updatedSession.HasAnyScenarioWith(
                                                TLabScenarioStatus.ExecTestRunCriteriaNotFit,
                                                TLabScenarioStatus.GettingPlan,
                                                TLabScenarioStatus.GetPlanDone,
                                                TLabScenarioStatus.GetPlanError,
                                                TLabScenarioStatus.GetPlanStopped)))
                                {
                                    // Screening starts from a clone of the stored session that
                                    // holds only the specified scenarios. The second argument is
                                    // false here, while the tablespace completion below passes
                                    // true.
                                    ScreenSessionToGoOn(TuningLabList.GetCloneSessionWithSpecifiedScenarioOnly(_currentSession), false, IsBatchRun_CTRTestRun
                                        , out _stopBatchSession, out _errorChainingSession, out _withoutAutoChainingSession);

                                    _stopBatchSession = TuningLabList.GetCloneSessionWithSpecifiedScenarioOnly(_stopBatchSession);
                                    _stopBatchSession.ClearScenarioType = _updatedSession.ClearScenarioType;//TT9.3.3 - 43286-12, 77247 Must keep only type, other data diff should use current

                                    if ((_stopBatchSession != null) && (_stopBatchSession.ScenarioList.Count > 0))
                                    {
                                        // sharedList holds the reply's scenarios that screening
                                        // let through. Example: reply scenarios {2, 5} with only 2
                                        // allowed to go on give one dispatch, for scenario 2, and
                                        // only scenario 2's entries are changed.
                                        List<Scenario> sharedList = new List<Scenario>();
                                        foreach (Scenario sc in _updatedSession.ScenarioList)
                                        {
                                            if (_stopBatchSession.ScenarioList.Contains(sc))
                                            {
                                                sharedList.Add(sc);//record the scenarioID to run
                                            }

                                        }

                                        #region if selected scenario does not get job, we don't need to call ordering function and set status into Executing.
                                        if (sharedList.Count>0)
                                        {
                                            for (int i = 0; i < sharedList.Count; i++)
                                            {
                                                // Each scenario runs in its own request: a copy of
                                                // the reply's session that carries only a clone of
                                                // that scenario.
                                                TuningSession sessionToRun = _updatedSession.CloneWithoutScenario(_updatedSession.GetScenarioById(sharedList[i].ScenarioID).Clone());

                                                TLabUIActions LabActionsToStrikEachScenario = TLabUIActions.Default;

                                                if (IsBatchRun_CTRTestRun)
                                                {
                                                    // Every CTR request carries the stored
                                                    // CustomTestRun. FirstScenID is set to the first
                                                    // shared scenario and, when that scenario has bind
                                                    // sets, FirstBindSetID to its first one, so every
                                                    // request names the same starting point.
                                                    LabActionsToStrikEachScenario = TLabUIActions.LabCTRTestRun;
                                                    sessionToRun.CustomTestRun = _currentSession.CustomTestRun;
                                                    sessionToRun.CustomTestRun.CommandArguments.FirstScenID = sharedList[0].ScenarioID;

                                                    //Bug 48034 - [CTR] Baseline for the selected scenario should be executed first when multiple scenarios are executed together
                                                    List<int> bindSetIDList = sessionToRun.CustomTestRun.CommandArguments.IDList[sharedList[0].ScenarioID];
                                                    if (bindSetIDList.Count > 0)
                                                    {
                                                        sessionToRun.CustomTestRun.CommandArguments.FirstBindSetID = bindSetIDList.First();
                                                    }
                                                }
                                                else
                                                {
                                                    LabActionsToStrikEachScenario = TLabUIActions.LabBatchExecuteSQL;
                                                }

                                                // Requests go out through
                                                // ExecuteInController_Dispatcher one scenario at a
                                                // time, before any concurrency entry below is
                                                // changed.
                                                ExecuteInController_Dispatcher(LabActionsToStrikEachScenario, sessionToRun);
                                            }
                                           
                                            // The dispatched scenarios leave BatchRunOrdering and
                                            // gain an executing entry, CTRTestRun or
                                            // BatchRunExecuting, added if missing. The session
                                            // then gains the matching session-level executing
                                            // entry.
                                            Concurrent(LabCommon.ToKey(_stopBatchSession, sharedList) , TLabProcessing.BatchRunOrdering, null, ConcurrentAction.Update);

                                            TLabProcessing lapAfterPre = IsBatchRun_CTRTestRun ? TLabProcessing.CTRTestRun : TLabProcessing.BatchRunExecuting;
                                            Concurrent(LabCommon.ToKey(_stopBatchSession, sharedList), lapAfterPre, null, ConcurrentAction.UpdateOrAdd);

                                            lapAfterPre = IsBatchRun_CTRTestRun ? TLabProcessing.CTRSessionCTRTestRun : TLabProcessing.SessionBatchRunExecuting;
                                            Concurrent(LabCommon.ToKey(_stopBatchSession), lapAfterPre, null, ConcurrentAction.UpdateOrAdd);
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        // fix to bug 37588
                                        Concurrent(LabCommon.ToKey(_currentSession, _currentSession.ScenarioList), TLabProcessing.BatchRunOrdering, null, ConcurrentAction.Update);
                                        // When no scenario may go on, ordering is released for all
                                        // stored scenarios and at both session levels, and the
                                        // explorer shows the run as aborted.
                                        Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.SessionBatchRunOrdering, null, ConcurrentAction.Update);
                                        Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.CTRSessionBatchRunOrdering, null, ConcurrentAction.Update);//TT41068
                                        
                                        ucSQLDetails.UpdateScenarioExplorerAbortedState(_updatedSession); // TT37640.1.1.1.1.1.1 
                                    }

                                    #region _withoutAutoChainingSession

                                    // Scenarios without auto chaining lose their pre-command
                                    // entries and get the aborted-before-started status, or its
                                    // paused form as StatusUtil.AbortOrPause decides.
                                    if (_withoutAutoChainingSession.ScenarioList.Count > 0)
                                    {
                                        //Bug 50439 - [MSSQL] Max Interval of 1 Hour Shouldn't Apply to the Scenario whose Status Is Off
                                        RemoveConcurrentForStoppingAtPreCommand(LabCommon.ToKey(_withoutAutoChainingSession, _withoutAutoChainingSession.ScenarioList));

                                        TLabScenarioStatus _statusToSet = StatusUtil.AbortOrPause(TLabScenarioStatus.ExecutingAbortedBeforeStarted, true);

                                        // CTR runs record that status on the bind sets and store
                                        // the controller's reply. Other runs set it on the
                                        // scenarios and store the statuses the controller returns.
                                        if (IsBatchRun_CTRTestRun)
                                        {
                                            _withoutAutoChainingSession.CustomTestRun.CommandArguments.BindSetStatus = _statusToSet;
                                            
                                            //TT46703 - Don't update UI twice. The DB update is necessary since following code is an async call and row status change has effect to run
                                            TuningLabList.UpdateOrAddSession(
                                                (TuningSession)
                                                    BaseUserControlObj.ExecuteInController(TLabUIActions.LabCTRChangeBindSetStatus,
                                                                                           _withoutAutoChainingSession));
                                        }
                                        else
                                        {
                                            _withoutAutoChainingSession.SetStatus(_statusToSet);
                                            TuningLabList.SetStatus(
                                                (TuningSession)
                                                    BaseUserControlObj.ExecuteInController(TLabUIActions.LabChangeScenarioStatus, _withoutAutoChainingSession));
                                        }
                                    }
                                    #endregion

                                    #region _errorChainingSession
                                    // Only CTR runs mark the error-chained bind sets as ExeError;
                                    // for plain batch runs this case leaves error-chained
                                    // scenarios unchanged.
                                    if (IsBatchRun_CTRTestRun && _errorChainingSession.ScenarioList.Count > 0)
                                    {
                                        _errorChainingSession.CustomTestRun.CommandArguments.BindSetStatus = TLabScenarioStatus.ExeError;
                                        TuningLabList.UpdateOrAddSession(
                                            (TuningSession)
                                                BaseUserControlObj.ExecuteInController(TLabUIActions.LabCTRChangeBindSetStatus, _errorChainingSession));
                                    }
                                    #endregion
                                }
                                else
                                {
                                    TuningLabList.UpdateOrAddSession(_updatedSession);
                                }

                                // The CTR page gets the reply and the sent command whether or not
                                // screening ran.
                                if (IsBatchRun_CTRTestRun)
                                {
                                    ucCTRMain.Return_TestRun(_updatedSession, _bObjectCmd);
                                }
                                UpdateActions(_updatedSession);                               
                            }
                            break;
                        case TLabControllerActions.LabBatchRunAuto_Error:
                        case TLabControllerActions.LabBatchExecuteSQL_Error:
                            // Batch errors from the auto run and from single batch executions
                            // share BatchError.
                            BatchError(_updatedSession, _action);
                            break;
                        case TLabControllerActions.LabBatchRunAuto_Wait:
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.Abort_Completed:
                            #region Get StopAdviceSession info
                            
                            // Three key sets are built: the session, the session with scenario 0,
                            // and the session with each returned scenario.
                            var concurrentKeyForSession = LabCommon.ToKey(_updatedSession);
                            var concurrentKeyForSession_Scenid0 = LabCommon.ToKey(_updatedSession, 0);
                            var concurrentKeysForScenarios = LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList);
                            // The grid is asked which activity can be aborted, in a fixed order,
                            // and only the first match is handled: auto-optimize, auto-baseline,
                            // auto-analyze, session batch execution, and otherwise a generic
                            // release. Each auto flow applies ForceCount0 to its session-level
                            // execute entry, then releases scenario 0's entry, the session entry
                            // and every scenario's Aborting entry.
                            if (ucSQLDetails.IsAutoOptimizingAbortable())
                            {
                                Concurrent(concurrentKeyForSession, TLabProcessing.AutoOptimizeExecute, null, ConcurrentAction.ForceCount0);
                                Concurrent(concurrentKeyForSession_Scenid0, TLabProcessing.AutoOptimize, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeyForSession, TLabProcessing.SessionAutoOptimize, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.Aborting, null, ConcurrentAction.Update);
                            }
                            else if (ucSQLDetails.IsAutoBaseliningAbortable())
                            {
                                Concurrent(concurrentKeyForSession, TLabProcessing.AutoBaselineExecute, null, ConcurrentAction.ForceCount0);
                                Concurrent(concurrentKeyForSession_Scenid0, TLabProcessing.AutoBaseline, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeyForSession, TLabProcessing.SessionAutoBaseline, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.Aborting, null, ConcurrentAction.Update);
                            }
                            else if (ucSQLDetails.IsAutoAnalyzingAbortable())
                            {
                                Concurrent(concurrentKeyForSession, TLabProcessing.AutoAnalyzeExecute, null, ConcurrentAction.ForceCount0);
                                Concurrent(concurrentKeyForSession_Scenid0, TLabProcessing.AutoAnalyze, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeyForSession, TLabProcessing.SessionAutoAnalyze, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.Aborting, null, ConcurrentAction.Update);
                            }
                            else if (ucSQLDetails.IsSessionBatchExecuting())
                            {
                                TLabProcessing batchExeActionCodeTmp = TLabProcessing.BatchRunExecuting;//TT41130

                                // A CTR run tracks its scenarios by the IDList keys of its
                                // command, so those keys replace the returned scenario list, and
                                // the entry kind becomes CTRTestRun instead of BatchRunExecuting.
                                if (_updatedSession.HasCTRTestRunArguments())
                                {
                                    //TT46584
                                    batchExeActionCodeTmp = TLabProcessing.CTRTestRun;
                                    concurrentKeysForScenarios = LabCommon.ToKey(_updatedSession, _updatedSession.CustomTestRun.CommandArguments.IDList.Keys);
                                }
                                // Scenario entries are released first, so the session-level checks
                                // below only see what is still running.
                                Concurrent(concurrentKeysForScenarios, batchExeActionCodeTmp, null, ConcurrentAction.Update);//TT41238 - can't abort scenario-by-scenario executing
                                
                                //41079 concurrent of CTR session is concurrent which is above scenario level concurrent.only remove session level concurrent
                                if (Concurrent(concurrentKeyForSession, TLabProcessing.CheckBatchRunExecuting, null, ConcurrentAction.ShouldNotExist)
                                    == ConcurrentSearchingRtn.None)
                                {
                                    // Each session-level entry and its waiting statuses are
                                    // cleared only when no scenario check of that kind remains.
                                    Concurrent(concurrentKeyForSession, TLabProcessing.SessionBatchRunExecuting, null, ConcurrentAction.Update);
                                    ClearWaitExecuteStatus(_currentSession);
                                }

                                if (Concurrent(concurrentKeyForSession, TLabProcessing.CheckCTRTestRun, null, ConcurrentAction.ShouldNotExist)
                                    == ConcurrentSearchingRtn.None)
                                {
                                    Concurrent(concurrentKeyForSession, TLabProcessing.SessionCTRTestRun, null, ConcurrentAction.Update);
                                    ClearWaitExecuteStatus(_currentSession);
                                }

                                Concurrent(concurrentKeysForScenarios, TLabProcessing.Aborting, null, ConcurrentAction.Update);

                                // The CTR page is told about the run before IDList is emptied.
                                if (_updatedSession.HasCTRTestRunArguments())
                                {
                                    ucCTRMain.Return_TestRun(_updatedSession, _bObjectCmd);
                                    _bObjectCmd.CustomTestRun.CommandArguments.IDList.Clear();
                                }
                            }
                            else
                            {
                                // With no abortable activity reported, every kind of per-scenario
                                // work is released for the returned scenarios, together with the
                                // session's generate-and-run entry.
                                Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.SessionGenAltAndBatchRun, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.Optimize, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.GenBaseline, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.Execute, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.CTRTestRun, null, ConcurrentAction.Update);
                                
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.IndexGenerate, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.OptimizeAndIndex, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.Aborting, null, ConcurrentAction.Update);
                            }
                            
                            #endregion
                            //after things are removed from the queue, update actions
                            UpdateActions(_updatedSession);  //TT-35064
                            // The explorer shows the aborted state and the report reloads after
                            // every abort, whichever branch ran.
                            ucSQLDetails.UpdateScenarioExplorerAbortedState(_updatedSession);
                            if (ucResolution != null)
                                ucResolution.AskForReloadReport(_updatedSession);
                            break;
                        // Pause is skipped entirely while the session is still ordering its batch.
                        case TLabControllerActions.Pause_Completed:
                            // fix bug 20718: should not mark scenario abort when all the scenarios has been batchrun'ed
                            if (!ucSQLDetails.IsSessionBatchOrdering())
                            {

                                // These locals are declared in the Abort_Completed section. All
                                // sections of a C# switch share one scope, so this section can
                                // reuse them once it assigns them. Unlike abort, the keys come
                                // from the stored session and cover all of its scenarios.
                                concurrentKeyForSession = LabCommon.ToKey(_currentSession);
                                concurrentKeysForScenarios = LabCommon.ToKey(_currentSession, _currentSession.ScenarioList);
                                concurrentKeyForSession_Scenid0 = LabCommon.ToKey(_currentSession, 0);
                                // Unlike abort, the checks are independent ifs, so several flows
                                // can be released in one pause, and the generic release below
                                // always runs as well.
                                if (ucSQLDetails.IsAutoOptimizingAbortable())
                                {
                                    Concurrent(concurrentKeyForSession, TLabProcessing.AutoOptimizeExecute, null, ConcurrentAction.ForceCount0);
                                    Concurrent(concurrentKeyForSession_Scenid0, TLabProcessing.AutoOptimize, null, ConcurrentAction.Update);
                                    Concurrent(concurrentKeyForSession, TLabProcessing.SessionAutoOptimize, null, ConcurrentAction.Update);
                                    Concurrent(concurrentKeysForScenarios, TLabProcessing.Aborting, null, ConcurrentAction.Update);
                                }
                                if (ucSQLDetails.IsAutoBaseliningAbortable())
                                {
                                    Concurrent(concurrentKeyForSession, TLabProcessing.AutoBaselineExecute, null, ConcurrentAction.ForceCount0);
                                    Concurrent(concurrentKeyForSession_Scenid0, TLabProcessing.AutoBaseline, null, ConcurrentAction.Update);
                                    Concurrent(concurrentKeyForSession, TLabProcessing.SessionAutoBaseline, null, ConcurrentAction.Update);
                                    Concurrent(concurrentKeysForScenarios, TLabProcessing.Aborting, null, ConcurrentAction.Update);
                                }
                                if (ucSQLDetails.IsAutoAnalyzingAbortable())
                                {
                                    Concurrent(concurrentKeyForSession, TLabProcessing.AutoAnalyzeExecute, null, ConcurrentAction.ForceCount0);
                                    Concurrent(concurrentKeyForSession_Scenid0, TLabProcessing.AutoAnalyze, null, ConcurrentAction.Update);
                                    Concurrent(concurrentKeyForSession, TLabProcessing.SessionAutoAnalyze, null, ConcurrentAction.Update);
                                    Concurrent(concurrentKeysForScenarios, TLabProcessing.Aborting, null, ConcurrentAction.Update);
                                }
                                if (ucSQLDetails.IsSessionBatchExecuting())
                                {
                                    TLabProcessing batchExeActionCodeTmp = TLabProcessing.BatchRunExecuting;//TT41130

                                    if (_updatedSession.HasCTRTestRunArguments())
                                    {
                                        //TT46584
                                        batchExeActionCodeTmp = TLabProcessing.CTRTestRun;
                                        // For a CTR run this replaces the key set, so the generic
                                        // releases below also target the command's IDList
                                        // scenarios instead of all stored scenarios.
                                        concurrentKeysForScenarios = LabCommon.ToKey(_updatedSession, _updatedSession.CustomTestRun.CommandArguments.IDList.Keys);
                                    }
                                    Concurrent(concurrentKeysForScenarios, batchExeActionCodeTmp, null, ConcurrentAction.Update);//TT41238 - can't abort scenario-by-scenario executing

                                    //41079 concurrent of CTR session is concurrent which is above scenario level concurrent.only remove session level concurrent
                                    if (Concurrent(concurrentKeyForSession, TLabProcessing.CheckBatchRunExecuting, null, ConcurrentAction.ShouldNotExist)
                                        == ConcurrentSearchingRtn.None)
                                    {
                                        Concurrent(concurrentKeyForSession, TLabProcessing.SessionBatchRunExecuting, null, ConcurrentAction.Update);
                                        ClearWaitExecuteStatus(_currentSession);
                                    }

                                    if (Concurrent(concurrentKeyForSession, TLabProcessing.CheckCTRTestRun, null, ConcurrentAction.ShouldNotExist)
                                        == ConcurrentSearchingRtn.None)
                                    {
                                        Concurrent(concurrentKeyForSession, TLabProcessing.SessionCTRTestRun, null, ConcurrentAction.Update);
                                        ClearWaitExecuteStatus(_currentSession);
                                    }

                                    Concurrent(concurrentKeysForScenarios, TLabProcessing.Aborting, null, ConcurrentAction.Update);

                                    if (_updatedSession.HasCTRTestRunArguments())
                                    {
                                        ucCTRMain.Return_TestRun(_updatedSession, _bObjectCmd);
                                        _bObjectCmd.CustomTestRun.CommandArguments.IDList.Clear();
                                    }
                                }

                                Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.SessionGenAltAndBatchRun, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.Optimize, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.GenBaseline, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.Execute, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.CTRTestRun, null, ConcurrentAction.Update);

                                Concurrent(concurrentKeysForScenarios, TLabProcessing.IndexGenerate, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.OptimizeAndIndex, null, ConcurrentAction.Update);
                                Concurrent(concurrentKeysForScenarios, TLabProcessing.Aborting, null, ConcurrentAction.Update);
                                // Pause also releases the session-level Aborting entry, which
                                // abort does not.
                                Concurrent(concurrentKeyForSession, TLabProcessing.Aborting, null, ConcurrentAction.Update);

                                UpdateActions(_updatedSession);
                                ucSQLDetails.UpdateScenarioExplorerAbortedState(_updatedSession);
                                if (ucResolution != null)
                                    ucResolution.AskForReloadReport(_updatedSession);
                            }
                            break;
                        case TLabControllerActions.LabRequestTablespace_Content:
                            // Tablespace content is stored and the actions are refreshed.
                            TuningLabList.UpdateOrAddSession(_updatedSession);
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabRequestTablespace_Complete:
                            // Screening here starts from the reply, not the stored session, with
                            // the second argument true and CTR off.
                            ScreenSessionToGoOn(TuningLabList.GetCloneSessionWithSpecifiedScenarioOnly(_updatedSession), true, false
                                , out _stopBatchSession, out _errorChainingSession, out _withoutAutoChainingSession);
                            

                            _stopBatchSession = TuningLabList.GetCloneSessionWithSpecifiedScenarioOnly(_stopBatchSession);
                            _stopBatchSession.ClearScenarioType = _updatedSession.ClearScenarioType;//TT9.3.3 - 43286-12, 77247 Must keep only type, other data diff should use current
                            // Besides ClearScenarioType, the go-on session also takes the reply's
                            // Tags.
                            _stopBatchSession.Tags = _updatedSession.Tags;

                            // The chain continues only when scenarios may go on and tablespaces
                            // came back. The chain type is copied so the next step carries it, and
                            // ModifyTablespace gets the step that matches the chain: executes and
                            // batch runs continue with the bind-variable fetch, CTR test runs with
                            // BatchRunAuto, and plan chains with their own plan action.
                            if ((_stopBatchSession != null) && (_stopBatchSession.ScenarioList.Count > 0) && (_stopBatchSession.Tablespaces.Count > 0))
                            {
                                _stopBatchSession.ChainCommandType = _updatedSession.ChainCommandType;//when complete GetBind, be recorded
                                switch (_updatedSession.ChainCommandType)
                                {
                                    case TLabChainCommandType.BatchRun:
                                    case TLabChainCommandType.Execute:
                                    case TLabChainCommandType.ExecuteSpecial:
                                        ModifyTablespace(TAction.GetBindVarList, _stopBatchSession);
                                        break;
                                    case TLabChainCommandType.RefreshAllPlan:
                                        ModifyTablespace(TAction.RefreshAllPlan, _stopBatchSession);
                                        break;
                                    case TLabChainCommandType.FillMissingPlan:
                                        ModifyTablespace(TAction.FillMissingPlan, _stopBatchSession);
                                        break;
                                    case TLabChainCommandType.GetPlan:
                                        ModifyTablespace(TAction.GetPlan, _stopBatchSession);
                                        break;
                                    case TLabChainCommandType.CTRTestRun:
                                        ModifyTablespace(TAction.BatchRunAuto, _stopBatchSession);
                                        break;
                                    case TLabChainCommandType.CTRTestRunCurrent:
                                        ModifyTablespace(TAction.CTRTestRunCurrent, _stopBatchSession);
                                        break;
                                    case TLabChainCommandType.CTRTestRunCurrentSpecial:
                                        ModifyTablespace(TAction.CTRTestRunCurrentSpecial, _stopBatchSession);
                                        break;
                                }
                            }
                            else
                            {
                                // Otherwise the batch and CTR ordering entries are released at
                                // session level, keyed on the without-auto-chaining session.
                                Concurrent(LabCommon.ToKey(_withoutAutoChainingSession), TLabProcessing.SessionBatchRunOrdering, null, ConcurrentAction.Update);
                                Concurrent(LabCommon.ToKey(_withoutAutoChainingSession), TLabProcessing.CTRSessionBatchRunOrdering, null, ConcurrentAction.Update);
                            }

                            //TT46584
                            if (_errorChainingSession.ScenarioList.Count > 0)
                            {
                                // Error-chained scenarios only lose their pre-command entries
                                // here; no status is set for them.
                                RemoveConcurrentForStoppingAtPreCommand(LabCommon.ToKey(_errorChainingSession, _errorChainingSession.ScenarioList));
                            }

                            if (_withoutAutoChainingSession.ScenarioList.Count > 0)
                            {
                                //Bug 50439 - [MSSQL] Max Interval of 1 Hour Shouldn't Apply to the Scenario whose Status Is Off
                                RemoveConcurrentForStoppingAtPreCommand(LabCommon.ToKey(_withoutAutoChainingSession, _withoutAutoChainingSession.ScenarioList));

                                TLabScenarioStatus _statusToSet = StatusUtil.AbortOrPause(TLabScenarioStatus.ExecutingAbortedBeforeStarted, true);

                                // Here the CTR test uses the without-auto-chaining session's own
                                // arguments, since this path has no batch flag.
                                if (_withoutAutoChainingSession.HasCTRTestRunArguments())
                                {
                                    _withoutAutoChainingSession.CustomTestRun.CommandArguments.BindSetStatus = _statusToSet;
                                    TuningLabList.UpdateOrAddSession(
                                        (TuningSession)
                                            BaseUserControlObj.ExecuteInController(TLabUIActions.LabCTRChangeBindSetStatus, _withoutAutoChainingSession));
                                }
                                else
                                {
                                    _withoutAutoChainingSession.SetStatus(_statusToSet);
                                    TuningLabList.SetStatus(
                                        (TuningSession)
                                            BaseUserControlObj.ExecuteInController(TLabUIActions.LabChangeScenarioStatus, _withoutAutoChainingSession));
                                }
                            }
                            // Detecting is released last, for every tablespace completion.
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Detecting, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabRequestTablespace_Wait:
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabAutoOptimize_Complete:
                            // Completion applies ForceCount0 to the session's AutoOptimizeExecute
                            // entry rather than a plain update. It then releases scenario 0's
                            // AutoOptimize entry and the session entry before finalising the
                            // alternatives.
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.AutoOptimizeExecute, null, ConcurrentAction.ForceCount0);
                            Concurrent(LabCommon.ToKey(_updatedSession, 0), TLabProcessing.AutoOptimize, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.SessionAutoOptimize, null, ConcurrentAction.Update);
                            Return_GenAlternativeComplete(_updatedSession, _action,true);
                            // Statistics are collected only when the finished session is the
                            // focused one.
                            if (IsCurrentSessionID(_updatedSession))
                            {
                                //record Session rewrite_Optimize setting. reset to null
                                SQLRewriteCustomUsageStatistics.CurrentSession = CurrentLabSession;
                                Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Type();
                                Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level();
                                Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Total_Quota();
                                Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Number_of_Hints_Selected();
                                Collect_UsageStatistics_Custom_SQLRewrite_Percentage_of_Best_Alternative_Improvement();
                                Collect_UsageStatistics_Custom_SQLRewrite_Number_of_SQL_Alternatives_Generated();
                                Collect_UsageStatistics_Custom_SQLRewrite_SQL_Classification();
                                Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Mode();
                                Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Usage_WhereAndHowSQLUsed();
                                Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Symptoms();
                                Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Frequency_And_SlowFirstExecution();
                                Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunOn();
                                Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RowsRetrieved();
                                Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunTimeRetrievalMethod();
                                Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_ExecutionOrder();
                                Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_TerminationCriteria();
                                Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_BestAlternativeCriteria();
                            }
                            break;
                        case TLabControllerActions.LabAutoOptimize_Content:
                            // A goal other than None is copied onto the stored session and shown.
                            if (_updatedSession.OptimizationGoal != TOptimizationGoal.None)
                            {
                                _currentSession.OptimizationGoal = _updatedSession.OptimizationGoal;
                                SetGoal(_updatedSession);
                            }
                            foreach (Scenario s in _updatedSession.ScenarioList)
                            {
                                // Scenarios asked to run their SQL or run the best alternative
                                // gain an AutoOptimizeExecute entry, which is added if missing.
                                if ((s.LabScenarioUIAction == TLabSessionAndScenarioUIAction.RunSQL) || (s.LabScenarioUIAction == TLabSessionAndScenarioUIAction.RunBest))
                                {
                                    Concurrent(LabCommon.ToKey(_updatedSession ,s), TLabProcessing.AutoOptimizeExecute, null, ConcurrentAction.UpdateOrAdd);
                                }
                                // The stored session is looked up again by ID and must exist.
                                // Start and end times are stamped on the transition into the
                                // auto-run start or end status, as in the manual execution case.
                                Scenario sce = TuningLabList.GetSession(_updatedSession.SessionID).GetScenarioById(s.ScenarioID);
                                if (sce != null)
                                {
                                    if (sce.Status != TLabScenarioStatus.AutoOptExecStartRunSQL && s.Status == TLabScenarioStatus.AutoOptExecStartRunSQL)
                                        sce.StartExecution = s.StartExecution = DateTime.Now;
                                    else if (sce.Status != TLabScenarioStatus.AutoOptExecEndRunSQL && s.Status == TLabScenarioStatus.AutoOptExecEndRunSQL)
                                        sce.EndExecution = s.EndExecution = DateTime.Now;
                                }

                                // A scenario that already has an execution result releases its
                                // AutoOptimizeExecute entry and, if that found one, its Aborting
                                // entry too. A scenario that both requests a run and carries a
                                // result goes through UpdateOrAdd and then Update in the same
                                // iteration.
                                if (s.HasExeResult && (Concurrent(LabCommon.ToKey(_updatedSession, s), TLabProcessing.AutoOptimizeExecute, null, ConcurrentAction.Update) != ConcurrentSearchingRtn.None))
                                {
                                    Concurrent(LabCommon.ToKey(_updatedSession, s), TLabProcessing.Aborting, null, ConcurrentAction.Update);
                                }
                            }
                            Return_GenAlternativeUpdate(_updatedSession, true);
                            break;
                        case TLabControllerActions.LabAutoOptimize_Invalid:
                        case TLabControllerActions.LabAutoOptimize_Error:
                            AutoOptErrorInvalid(_updatedSession, _action);
                            break;
                        case TLabControllerActions.LabAutoOptimize_Wait:
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabAutoAnalyze_Complete:
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.AutoAnalyzeExecute, null, ConcurrentAction.ForceCount0);
                            Concurrent(LabCommon.ToKey(_updatedSession, 0), TLabProcessing.AutoAnalyze, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.SessionAutoAnalyze, null, ConcurrentAction.Update);
                            Return_GenAlternativeComplete(_updatedSession, _action,true);
                            break;
                        case TLabControllerActions.LabAutoAnalyze_Content:
                            if (_updatedSession.OptimizationGoal != TOptimizationGoal.None)
                            {
                                _currentSession.OptimizationGoal = _updatedSession.OptimizationGoal;
                                SetGoal(_updatedSession);
                            }
                            foreach (Scenario s in _updatedSession.ScenarioList)
                            {
                                // Auto-analyze adds execute entries only for RunSQL, not RunBest.
                                // Otherwise it follows auto-optimize, including the shared
                                // AutoOptExec statuses used for the timestamps.
                                if (s.LabScenarioUIAction == TLabSessionAndScenarioUIAction.RunSQL)
                                {
                                    Concurrent(LabCommon.ToKey(_updatedSession, s), TLabProcessing.AutoAnalyzeExecute, null, ConcurrentAction.UpdateOrAdd);
                                }
                                Scenario sce = TuningLabList.GetSession(_updatedSession.SessionID).GetScenarioById(s.ScenarioID);
                                if (sce != null)
                                {
                                    if (sce.Status != TLabScenarioStatus.AutoOptExecStartRunSQL && s.Status == TLabScenarioStatus.AutoOptExecStartRunSQL)
                                        sce.StartExecution = s.StartExecution = DateTime.Now;
                                    else if (sce.Status != TLabScenarioStatus.AutoOptExecEndRunSQL && s.Status == TLabScenarioStatus.AutoOptExecEndRunSQL)
                                        sce.EndExecution = s.EndExecution = DateTime.Now;
                                }
                                //43390 - the sce scenario in queue is added when create a new lab.
                                if (s.HasExeResult && (Concurrent(LabCommon.ToKey(_updatedSession, s), TLabProcessing.AutoAnalyzeExecute, null, ConcurrentAction.Update) != ConcurrentSearchingRtn.None))
                                    Concurrent(LabCommon.ToKey(_updatedSession, s), TLabProcessing.Aborting, null, ConcurrentAction.Update);
                            }
                            Return_GenAlternativeUpdate(_updatedSession, true);
                            break;
                        case TLabControllerActions.LabAutoAnalyze_Invalid:
                        case TLabControllerActions.LabAutoAnalyze_Error:
                            AutoAnalyzeErrorInvalid(_updatedSession, _action);
                            break;
                        case TLabControllerActions.LabAutoAnalyze_Wait:
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabAutoBaseline_Complete:
                            // Baseline completion mirrors auto-optimize, but the plan-control
                            // statistics are collected before the alternatives are finalised, not
                            // after.
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.AutoBaselineExecute, null, ConcurrentAction.ForceCount0);
                            Concurrent(LabCommon.ToKey(_updatedSession, 0), TLabProcessing.AutoBaseline, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.SessionAutoBaseline, null, ConcurrentAction.Update);
                            
                            if (IsCurrentSessionID(_updatedSession))
                            {
                                //record the rewrite_PlanControll
                                PlanControlCustomUsageStatistics.CurrentSession = CurrentLabSession;
                                Collect_UsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type();
                                Collect_UsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota();
                                Collect_UsageStatistics_Custom_PlanControl_SQL_Classification();
                                Collect_UsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement();
                                Collect_UsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated();
                                Collect_UsageStatistics_Custom_PlanControl_TestRun_Mode();
                                Collect_UsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed();
                                Collect_UsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms();
                                Collect_UsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution();
                                Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn();
                                Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved();
                                Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod();
                                Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder();
                                Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria();
                                Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria();
                            }
                            Return_GenAlternativeComplete(_updatedSession, _action,true);
                            break;
                        case TLabControllerActions.LabAutoBaseline_Content:
                            // Unlike the other auto flows, the goal is shown but not copied onto
                            // the stored session.
                            if (_updatedSession.OptimizationGoal != TOptimizationGoal.None)
                            {
                                SetGoal(_updatedSession);
                            }
                            foreach (Scenario s in _updatedSession.ScenarioList)
                            {
                                if (s.LabScenarioUIAction == TLabSessionAndScenarioUIAction.RunSQL)
                                {
                                    Concurrent(LabCommon.ToKey(_updatedSession, s), TLabProcessing.AutoBaselineExecute, null, ConcurrentAction.UpdateOrAdd);
                                }
                                Scenario sce = TuningLabList.GetSession(_updatedSession.SessionID).GetScenarioById(s.ScenarioID);
                                if (sce != null)
                                {
                                    if (sce.Status != TLabScenarioStatus.AutoOptExecStartRunSQL && s.Status == TLabScenarioStatus.AutoOptExecStartRunSQL)
                                    {
                                        sce.StartExecution = s.StartExecution = DateTime.Now;
                                        // When the original scenario 0 starts its first run, its
                                        // AutoBaselineExecute entry gets an additional UpdateOrAdd
                                        // in this iteration, after the RunSQL check above.
                                        if (s.RunNumber == 1 && s.ScenarioID == 0 && s.GeneratedType == TScenarioType.Original)//orig can be done execution first
                                        {
                                            Concurrent(LabCommon.ToKey(_updatedSession, s), TLabProcessing.AutoBaselineExecute, null, ConcurrentAction.UpdateOrAdd);
                                        }
                                    }
                                    else if (sce.Status != TLabScenarioStatus.AutoOptExecEndRunSQL && s.Status == TLabScenarioStatus.AutoOptExecEndRunSQL)
                                        sce.EndExecution = s.EndExecution = DateTime.Now;
                                }
                                if (s.HasExeResult && (Concurrent(LabCommon.ToKey(_updatedSession, s), TLabProcessing.AutoBaselineExecute, null, ConcurrentAction.Update) != ConcurrentSearchingRtn.None))
                                {
                                    Concurrent(LabCommon.ToKey(_updatedSession, s), TLabProcessing.Aborting, null, ConcurrentAction.Update);
                                }
                            }
                            Return_GenAlternativeUpdate(_updatedSession, true);
                            break;
                        case TLabControllerActions.LabAutoBaseline_Invalid:
                        case TLabControllerActions.LabAutoBaseline_Error:
                            AutoBaselineErrorInvalid(_updatedSession, _action);
                            break;
                        case TLabControllerActions.LabAutoBaseline_Wait:
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabBatchExecuteSQL_Complete:
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.BatchRunExecuting, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentAction.Update);
                            //Update all scenario batch run concurrency first. then get if the session search exists
                            if (Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.CheckBatchRunExecuting, null, ConcurrentAction.ShouldNotExist)
                                == ConcurrentSearchingRtn.None)
                            {
                                // Once the last scenario finishes, the session-level entry and the
                                // waiting statuses are cleared. For the focused lab, all test run
                                // options are then recorded for its mode.
                                Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.SessionBatchRunExecuting, null, ConcurrentAction.Update);
                                ClearWaitExecuteStatus(_currentSession);
                                //TT37868 fix suggestions:4 statistic collection
                                if (IsCurrentSessionID(_updatedSession))
                                {
                                    switch(CurrentLabSession.Mode)
                                    {
                                        case LabMode.SQLRewrite:
                                            SQLRewriteCustomUsageStatistics.CurrentSession = CurrentLabSession;
                                            Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Mode();
                                            Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Usage_WhereAndHowSQLUsed();
                                            Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Symptoms();
                                            Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Usage_Frequency_And_SlowFirstExecution();
                                            Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunOn();
                                            Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RowsRetrieved();
                                            Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_RunTimeRetrievalMethod();
                                            Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_ExecutionOrder();
                                            Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_TerminationCriteria();
                                            Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_BestAlternativeCriteria();
                                            Collect_UsageStatistics_Custom_SQLRewrite_TestRun_Custom_AdditonialSQLtoExecute();
                                            Collect_UsageStatistics_Custom_SQLRewrite_Percentage_of_Best_Alternative_Improvement();
                                            Collect_UsageStatistics_Custom_SQLRewrite_SQL_Classification();
                                            break;
                                        case LabMode.PlanControl:                                          
                                            PlanControlCustomUsageStatistics.CurrentSession = CurrentLabSession;
                                            Collect_UsageStatistics_Custom_PlanControl_TestRun_Mode();
                                            Collect_UsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed();
                                            Collect_UsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms();
                                            Collect_UsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution();
                                            Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn();
                                            Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved();
                                            Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod();
                                            Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder();
                                            Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria();
                                            Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria();
                                            Collect_UsageStatistics_Custom_PlanControl_TestRun_Custom_AdditonialSQLtoExecute();
                                            Collect_UsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement();
                                            Collect_UsageStatistics_Custom_PlanControl_SQL_Classification();
                                            break;
                                    }
                                }
                            }
                            // The explorer and the actions move on only once ordering is over for
                            // the session.
                            if (Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.BatchRunOrdering, null, ConcurrentAction.ShouldNotExist)
                                == ConcurrentSearchingRtn.None)
                            {
                                ucSQLDetails.UpdateScenarioExplorerState(_updatedSession, _action);
                                UpdateActions(_updatedSession);
                            }
                            // Unlike the other completion paths, false is passed as the third
                            // argument here.
                            Return_ExecuteSQLCompleteUpdate(_updatedSession, _action, false);//TT7909, TT7914
                            // update report if available.
                            if (ucResolution != null)
                                ucResolution.AskForReloadReport(_updatedSession);
                            break;
                        case TLabControllerActions.LabBatchExecuteSQL_Content:
                            // A null reply is ignored. Otherwise the goal, timestamps and plan
                            // clearing follow the single-execution content case.
                            if (bObject != null)
                            {
                                if (_updatedSession.OptimizationGoal != TOptimizationGoal.None)
                                {
                                    SetGoal(_updatedSession);
                                }
                                if (_updatedSession != null && _updatedSession.ScenarioList.Count > 0)
                                {
                                    Scenario originalScenario = _updatedSession.ScenarioList[0];
                                    Scenario currentScenario = _currentSession.GetScenarioById(originalScenario.ScenarioID);
                                    if (currentScenario != null)
                                    {
                                        if (currentScenario.Status != TLabScenarioStatus.ExecStartRunSQL && originalScenario.Status == TLabScenarioStatus.ExecStartRunSQL)
                                            currentScenario.StartExecution = originalScenario.StartExecution = DateTime.Now;
                                        else if (currentScenario.Status != TLabScenarioStatus.ExecEndRunSQL && originalScenario.Status == TLabScenarioStatus.ExecEndRunSQL)
                                            currentScenario.EndExecution = originalScenario.EndExecution = DateTime.Now;
                                    }

                                    //TT37363 TT38674
                                    if (IsCurrentSessionID(_updatedSession))
                                    {
                                        //40193 If got plan end without plan, clear all display plan in UI. SGA plan block in lab or outline runtime plan block in compare.
                                        if (StatusUtil.IsGetPlanEndWithoutPlan(originalScenario.Status))
                                        {
                                            ClearPlan(_updatedSession, TPlanType.Display);
                                            ClearPlan(_updatedSession, TPlanType.RunTime);
                                        }

                                        //39967 If got plan end with the following SGA plan flag, clear SGA plan block in compare page
                                        if (TPlanFlagHelper.IncludeAny(originalScenario.SGAPlanFlag, TPlanFlag.GetPlanFail, TPlanFlag.NoSGAPlanBefore10
                                            , TPlanFlag.GetPlanFail_LimitRow, TPlanFlag.GetPlanFail_NoPriv))
                                        {
                                            ClearPlan(_updatedSession, TPlanType.RunTime);
                                        }
                                    }

                                    // If the original, scenario 0, was aborted or paused and
                                    // TestRunSettingsUtil.IsOriginalRelated says the stored
                                    // scenario's criteria are related to it, the whole session is
                                    // paused. A copy without scenarios, carrying the Abort UI
                                    // action, is sent as PauseSession over all scenarios.
                                    if (originalScenario.ScenarioID == 0
                                        && StatusUtil.IsAbortOrPause(originalScenario.Status)
                                        && TestRunSettingsUtil.IsOriginalRelated(false, currentScenario.TestRunCriteriaXML))
                                    {
                                        TuningSession abortedCurrentSession = _updatedSession.CloneWithoutScenario();
                                        abortedCurrentSession.LabSessionUIAction = TLabSessionAndScenarioUIAction.Abort;
                                        Action_OnLabMidUI(TAction.PauseSession, TScenarioScope.All, abortedCurrentSession);
                                    }
                                }
                                Return_ExecuteSQLUpdate(_updatedSession);
                            }
                            break;
                        case TLabControllerActions.LabBatchExecuteSQL_Wait:
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabIndexAdvice_Complete:
                            // Index generation is tracked on scenario 0's key. Completion releases
                            // it, finalises the alternatives and clears the stored session's
                            // Message before the index-generation options are recorded.
                            Concurrent(LabCommon.ToKey(_updatedSession, 0), TLabProcessing.IndexGenerate, null, ConcurrentAction.Update);
                            Return_GenAlternativeComplete(_updatedSession, _action,true);
                            //TT37868 fix suggestions:2
                            if (_currentSession != null)
                            {
                                _currentSession.Message = null;
                            }
                            //record GenerateIndex setting
                            Collect_UsageStatistics_Custom_SQLRewrite_Custom_Index_Generation_Quota();
                            Collect_UsageStatistics_Custom_SQLRewrite_Custom_Index_Set_Generation_Quota();
                            Collect_UsageStatistics_Custom_SQLRewrite_Index_Generation_Intelligence_Type();
                            Collect_UsageStatistics_Custom_SQLRewrite_Index_Type();
                            break;
                        case TLabControllerActions.LabIndexAdvice_Content:
                            // Index alternatives are shown as they arrive, and the focused lab's
                            // available-index list is refreshed along with them.
                            Return_GenAlternativeUpdate(_updatedSession);
                            if (IsCurrentSessionID(_updatedSession))
                            {
                                ManageAvailableIndex(_updatedSession); //TT42697: Generate virtual index does not update the available indexes list
                            }
                            break;
                        case TLabControllerActions.LabIndexAdvice_Invalid:
                        case TLabControllerActions.LabIndexAdvice_Error:
                            // Failure releases scenario 0's entry, applies ForceCount0 to the
                            // session's DeleteScenario entry, and finalises the alternatives with
                            // false.
                            Concurrent(LabCommon.ToKey(_updatedSession,0), TLabProcessing.IndexGenerate, null, ConcurrentAction.Update);
                            //Remove Gen Index Alt here, and use FailOrCancel in UICollection update.
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.DeleteScenario, null, ConcurrentAction.ForceCount0);
                            Return_GenAlternativeComplete(_updatedSession, _action,false);
                            break;
                        case TLabControllerActions.LabIndexAdvice_Wait:
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabLoadLab_Complete:
                            //concurrent lab from Open
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.LoadLab, null, ConcurrentAction.Update);

                            // The UI is refreshed only for the focused lab: LoadingLab is cleared
                            // before the grid refresh, and the goal display uses FCurrentSession.
                            // Next-action handling, the tab and the grid's EnterTab run for every
                            // loaded lab.
                            if (IsCurrentSessionID(_updatedSession))
                            {
                                ucSQLDetails.SQLTextScenario.LoadingLab = false;
                                ucSQLDetails.ScenarioModeRefreshUI();
                                UpdateActions(_updatedSession);
                                SetGoal(FCurrentSession);
                                if (ucCTRMain != null)
                                {
                                    ucCTRMain.Return_LabLoadLabComplete(_updatedSession);
                                }
                                if (ucResolution != null)
                                {
                                    ucResolution.Return_LabLoadLabComplete(bObject);
                                }
                            }
                            HandleNextAction(_updatedSession);
                            UpdateSessionToTab(_currentSession);
                            ucSQLDetails.EnterTab(_updatedSession);
                            break;
                        // The braces give this section its own scope. The flow matches a lab load,
                        // but without goal or resolution updates. Both the reply and the stored
                        // session are then flagged as imported before the queue tree is asked to
                        // refresh its tab.
                        case TLabControllerActions.LabImportLabFromOptQ_Complete:
                        {
                            //concurrent lab from Open
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.LoadLab, null, ConcurrentAction.Update);

                            if (IsCurrentSessionID(_updatedSession))
                            {
                                ucSQLDetails.SQLTextScenario.LoadingLab = false;
                                ucSQLDetails.ScenarioModeRefreshUI();
                                UpdateActions(_updatedSession);
                                if (ucCTRMain != null)
                                {
                                    ucCTRMain.Return_LabLoadLabComplete(_updatedSession);
                                }
                            }
                            _updatedSession.IsOptQInfoImported = _currentSession.IsOptQInfoImported = true;
                            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_RefreshTab, TQueueUserControl.ucQueueTreeMid), _updatedSession);
                            break;
                        }
                        case TLabControllerActions.LabLoadLab_Content:
                        case TLabControllerActions.LabImportLabFromOptQ_Content:
                            // Loaded content is applied only to the focused lab; content for other
                            // labs is ignored here.
                            if (_updatedSession != null && IsCurrentSessionID(_updatedSession))
                            {
                                if ((_updatedSession.Mode != LabMode.Default)
                                    //TT36130 - open lab, current lab mode is edit,focus _updatedSession.Mode is default, 
                                    //and set Mode as default when load SelectedScenariosDetailsDataTable
                                    )
                                {
                                    ucSQLDetails.SetMode(_updatedSession);
                                }

                                // Scenarios are added between BeginBatchAdd and EndBatchAdd, after
                                // the store is updated. An import adds only the stored
                                // counterparts of the reply's scenarios, while a load adds the
                                // reply's own list.
                                BeginBatchAdd();                                
                                TuningLabList.UpdateOrAddSession(_updatedSession);                          
                                if (_action == TLabControllerActions.LabImportLabFromOptQ_Content)
                                {
                                    EndBatchAdd(_currentSession.GetScenarios(_updatedSession.ScenarioList));//TT42086, only add the ones which are added during LabImport
                                }
                                else
                                {
                                    EndBatchAdd(_updatedSession.ScenarioList);
                                }                                

                                // An imported lab's connection status is refreshed only when it
                                // names a connection or a schema.
                                if (_action == TLabControllerActions.LabImportLabFromOptQ_Content)
                                {
                                    //TT46249 when user packs the lab file, he could select connection and database, but packing can't unselect it. when unpack activate two buttons cross
                                    if (!string.IsNullOrWhiteSpace(_updatedSession.ConnectionProfile)
                                        || !string.IsNullOrWhiteSpace(_updatedSession.ParsingSchema))
                                    {
                                        RefreshConnectionStatus(_updatedSession);
                                    }
                                }
                                           

                                //49201 - For no approved scenario case, to show one scenario that's enough
                                if (_action == TLabControllerActions.LabImportLabFromOptQ_Content
                                    && _updatedSession.ScenarioList.Count > 0
                                    && _updatedSession.ScenarioList[0].ScenarioID == 0
                                    && _updatedSession.ScenarioList[0].HasSQLText()
                                    )//no right to execute B, then just show O.
                                {
                                    //bring in the same scenario
                                    ucSQLDetails.LoadScenarioDetail(_updatedSession, true);                                    
                                }

                                // An import whose first scenario is the original with SQL text has
                                // loaded that scenario's detail just before this. Then come, in
                                // order: the session update with the engine-best flag, the saved
                                // scenario-mode layout if any, the child controls, the available
                                // indexes, the best-practices SQL, the deploy tab, the resolution
                                // list, the SQL translation, and the intelligence level when
                                // rewrite settings exist.
                                Return_SessionUpdated(_currentSession, _updatedSession.HasEngineBest());
                                if (!string.IsNullOrWhiteSpace(_updatedSession.UserData.ScenarioModeLayout))
                                {
                                    ucSQLDetails.SetScenarioModeLayout(_currentSession);
                                }

                                ChildSetSession(_currentSession);
                                ManageAvailableIndex(_updatedSession); //TT43047                              
                                if (ucSQLLabBP != null)
                                {
                                    ucSQLLabBP.UpdateSQLText(_currentSession);
                                }
                                ToggleDeployTab();
                                if (ucResolution != null)
                                    ucResolution.UpdateScenarioList(_currentSession, false);
                                RefreshSQLTranslation(_currentSession);//TT44907

                                if (!string.IsNullOrWhiteSpace(_updatedSession.RewriteSettings))
                                {
                                    UpdateIntelligenceLevel(false);
                                }
                            }
                            break;
                        case TLabControllerActions.LabLoadLab_Wait:
                        case TLabControllerActions.LabImportLabFromOptQ_Wait:

                            // The loading flag is set for every lab being loaded, and the stored
                            // scenario list is emptied so the reload starts from nothing.
                            ucSQLDetails.SQLTextScenario.LoadingLab = true;

                            //TFS36135 - WF - Can't load lab with Merge again even if first time load failed
                            if (_currentSession != null)
                            {
                                _currentSession.ScenarioList.Clear();
                            }

                            // The focused lab's UI is cleared and reset from the now-empty stored
                            // session; an import also sets the grid's mode.
                            if (IsCurrentSessionID(_updatedSession))
                            {
                                ucSQLDetails.SQLTextScenario.LoadingDetail = true;
                                ucSQLDetails.ClearUIOnLabChanged();
                                ClearAvailableIndex();
                                ucSQLDetails.SetScenarioModeLayout(_currentSession);
                                ChildSetSession(_currentSession);
                                if (ucSQLLabBP != null)
                                {
                                    ucSQLLabBP.UpdateSQLText(_currentSession);
                                }
                                ucSQLDetails.UpdateScenarioExplorerState(_updatedSession, _action);
                                if (_action == TLabControllerActions.LabImportLabFromOptQ_Wait)
                                    ucSQLDetails.SetMode(_currentSession);
                            }
                            break;
                        case TLabControllerActions.LabBestPractices_Wait:
                            // Best-practice waits and completions reach the page for any lab,
                            // while content reaches it only for the focused one. Failures release
                            // the session's entry.
                            if (ucSQLLabBP != null)
                                ucSQLLabBP.Return_GetBestPracticesWaitToUpdate(_updatedSession);
                            break;
                        case TLabControllerActions.LabBestPractices_Content:
                            if (IsCurrentSessionID(_updatedSession))
                            {
                                if (ucSQLLabBP != null)
                                    ucSQLLabBP.Return_GetBestPracticesUpdate(_updatedSession);
                            }
                            break;
                        case TLabControllerActions.LabBestPractices_Complete:
                            if (ucSQLLabBP != null)
                                ucSQLLabBP.Return_GetBestPracticesCompleteUpdate(_updatedSession);
                            break;
                        case TLabControllerActions.LabBestPractices_Invalid:
                        case TLabControllerActions.LabBestPractices_Error:
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.GetBestPractices, null, ConcurrentAction.Update);
                            break;
                        case TLabControllerActions.LabGenarlBestPractices_Wait:
                            if (ucSQLLabBP != null)
                                ucSQLLabBP.Return_GenerateBestPracticesWaitToUpdate(_updatedSession);
                            break;
                        case TLabControllerActions.LabGenarlBestPractices_Content:
                            if (IsCurrentSessionID(_updatedSession))
                            {
                                if (ucSQLLabBP != null)
                                    ucSQLLabBP.Return_GenerateBestPracticesUpdate(_updatedSession);
                            }
                            break;
                        case TLabControllerActions.LabGenarlBestPractices_Complete:
                            if (ucSQLLabBP != null)
                                ucSQLLabBP.Return_GenerateBestPracticesCompleteUpdate(_updatedSession);
                            break;
                        case TLabControllerActions.LabGenarlBestPractices_Invalid:
                        case TLabControllerActions.LabGenarlBestPractices_Error:
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.GenerateBestPractices, null, ConcurrentAction.Update);
                            break;
                        case TLabControllerActions.LabFormat_Complete:
                            // Formatting releases each scenario's FormatSQL entry on completion
                            // and on failure alike, while content refreshes the stored session and
                            // the plan displays.
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.FormatSQL, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabFormat_Content:
                            TuningLabList.UpdateOrAddSession(_updatedSession);
                            ucSQLDetails.Return_GetPlan(_updatedSession);
                            Return_GetPlan(_updatedSession);
                            break;
                        case TLabControllerActions.LabFormat_Invalid:
                        case TLabControllerActions.LabFormat_Error:
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.FormatSQL, null, ConcurrentAction.Update);
                            UpdateActions(_updatedSession);
                            break;
                        // The wait sets the report status text, and the completion below always
                        // clears it, whatever the reply holds.
                        case TLabControllerActions.LabGetListOfScenarios_Wait:
                            // status update moved from content to wait action
                            SetStatusText(this, LabCommon.ToKey(_updatedSession), rcTuningLab.ResolutionReport_GeneratingReport);
                            break;
                        case TLabControllerActions.LabGetListOfScenarios_Complete:
                            // Only a reply with a non-empty session ID reaches the resolution page
                            // and the grid.
                            if ((_updatedSession != null) && (_updatedSession.SessionID != String.Empty))
                            {
                                if (ucResolution != null)
                                    ucResolution.Return_GetScenarioListSQLAndPlan_Complete(bObject);
                                //After switching on compare mode, switch to details page can't refresh but only 1 time
                                if (ucSQLDetails != null)
                                {
                                    ucSQLDetails.EnterTab(_updatedSession);//TT46752
                                }
                            }
                            SetStatusText(this, LabCommon.ToKey(_updatedSession), "");
                            break;
                        case TLabControllerActions.LabGetListOfScenarios_Content:
                            if (ucResolution != null)
                                ucResolution.Return_GetScenarioListSQLAndPlan_Update(bObject);
                            break;
                        case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Complete:
                            // The index stage starts only when the lab is not already aborting on
                            // scenario 0 and the CheckRewritingAndIndexing search returns
                            // something other than None. Otherwise the combined entry is released
                            // and ForceCount0 is applied to the session's DeleteScenario entry.
                            // Statistics and finalisation run in both cases.
                            if (!LabCommon.AlreadyAbortingAccordingToConcurrent(
                                    new TConcurrentManipulation(LabBaseUI.ConcurrentManipulationWithCounting), _updatedSession, 0, ConcurrentAction.ShouldExist)
                                && Concurrent(LabCommon.ToKey(_updatedSession, 0), TLabProcessing.CheckRewritingAndIndexing, null, ConcurrentAction.ShouldNotExist) != ConcurrentSearchingRtn.None)
                            {
                                //Optimize done, start index
                                Action_OnLabMidUI(TAction.OptimizeAndIndexIndexStage, TScenarioScope.None, bObject);
                            }
                            else
                            {
                                //Both done, wait, then finalize return
                                Concurrent(LabCommon.ToKey(_updatedSession, 0), TLabProcessing.OptimizeAndIndex, null, ConcurrentAction.Update);
                                Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.DeleteScenario, null, ConcurrentAction.ForceCount0);
                            }

                            SQLRewriteCustomUsageStatistics.CurrentSession = CurrentLabSession;
                            Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level();
                            Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Type();
                            Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Total_Quota();
                            Collect_UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Number_of_Hints_Selected();
                            //index
                            Collect_UsageStatistics_Custom_SQLRewrite_Custom_Index_Generation_Quota();
                            Collect_UsageStatistics_Custom_SQLRewrite_Custom_Index_Set_Generation_Quota();
                            Collect_UsageStatistics_Custom_SQLRewrite_Index_Generation_Intelligence_Type();
                            Collect_UsageStatistics_Custom_SQLRewrite_Index_Type();
                            Collect_UsageStatistics_Custom_SQLRewrite_Number_of_SQL_Alternatives_Generated();
                            Collect_UsageStatistics_Custom_SQLRewrite_Number_of_Index_Alternatives_Generated();

                            Return_GenAlternativeComplete(_updatedSession, _action,true);
                            break;
                        case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Content:
                            Return_GenAlternativeUpdate(_updatedSession);
                            break;
                        case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Invalid:
                        case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Error:
                            Concurrent(LabCommon.ToKey(_updatedSession,0), TLabProcessing.OptimizeAndIndex, null, ConcurrentAction.Update);
                            //Remove Gen Index Alt here, and use FailOrCancel in UICollection update.
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.DeleteScenario, null, ConcurrentAction.ForceCount0);
                            Return_GenAlternativeComplete(_updatedSession, _action,false);
                            break;
                        case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Wait:
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabOptimizeAndIndexIndexStage_Complete:
                            // Index-stage completion releases the combined entry on scenario 0,
                            // finalises the alternatives and clears the stored session's Message.
                            Concurrent(LabCommon.ToKey(_updatedSession,0), TLabProcessing.OptimizeAndIndex, null, ConcurrentAction.Update);
                            Return_GenAlternativeComplete(_updatedSession, _action,true);
                            if (_currentSession != null)
                            {
                                _currentSession.Message = null;
                            }
                            break;
                        case TLabControllerActions.LabOptimizeAndIndexIndexStage_Content:
                            Return_GenAlternativeUpdate(_updatedSession);
                            if (IsCurrentSessionID(_updatedSession))
                            {
                                ManageAvailableIndex(_updatedSession); //TT42697: Generate virtual index does not update the available indexes list
                            }
                            break;
                        case TLabControllerActions.LabOptimizeAndIndexIndexStage_Invalid:
                        case TLabControllerActions.LabOptimizeAndIndexIndexStage_Error:
                            Concurrent(LabCommon.ToKey(_updatedSession, 0), TLabProcessing.OptimizeAndIndex, null, ConcurrentAction.Update);
                            Return_GenAlternativeComplete(_updatedSession, _action,false);
                            break;
                        case TLabControllerActions.LabOptimizeAndIndexIndexStage_Wait:
                            // Unlike the other waits, this one also updates the scenario explorer.
                            ucSQLDetails.UpdateScenarioExplorerState(_updatedSession, _action);
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabCreateDefaultSessionIfDefaultToCreate:
                            CreateDefaultSessionIfDefaultToCreate();
                            break;
                        case TLabControllerActions.LabModuleClose:
                            // Each child control that exists cleans up before the module closes.
                            if (ucSQLDetails != null)
                            {
                                ucSQLDetails.CleanUpBeforeModuleClose();
                            }
                            if (ucResolution != null)
                            {
                                ucResolution.CleanUpBeforeModuleClose();
                            }
                            if (ucSQLLabBP != null)
                            {
                                ucSQLLabBP.CleanUpBeforeModuleClose();
                            }
                            break;
                        case TLabControllerActions.LabCTRTestRun_Complete:
                            // The CTRTestRun result decides the bookkeeping. If an entry was
                            // found, the stored session's CurrentExecuting is cleared, the first
                            // returned scenario's ID leaves the sent command's IDList, and the CTR
                            // page is re-enabled when selected and focused.
                            ConcurrentSearchingRtn _ctrTestRunconSearchRtn = Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.CTRTestRun, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.Execute, null, ConcurrentAction.Update);
                            Concurrent(LabCommon.ToKey(_updatedSession, _updatedSession.ScenarioList), TLabProcessing.Aborting, null, ConcurrentAction.Update);
                            

                            if (_ctrTestRunconSearchRtn != ConcurrentSearchingRtn.None)
                            {
                                _currentSession.CustomTestRun.CurrentExecuting = null;

                                _bObjectCmd.CustomTestRun.CommandArguments.IDList.Remove(_updatedSession.ScenarioList[0].ScenarioID);

                                if (IsCurrentlySelectedUC(ucCTRMain) && IsCurrentSessionID(_updatedSession))
                                {
                                    ucCTRMain.Endisable();
                                }
                            }

                            // ForceRemove is applied to the session-level Aborting entry on every
                            // CTR completion.
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.Aborting, null, ConcurrentAction.ForceRemove);

                            // When no CheckCTRTestRun entry remains, the run is finished: session
                            // entries are released, waits cleared, the CTR page told of the last
                            // result and of completion, and IDList emptied. Example: with IDList
                            // {1, 3}, scenario 1 finishing leaves {3}; only scenario 3 finishing,
                            // with no entries left, runs this block.
                            if (Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.CheckCTRTestRun, null, ConcurrentAction.ShouldNotExist)
                                == ConcurrentSearchingRtn.None)
                            {
                                Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.SessionCTRTestRun, null, ConcurrentAction.Update);
                                Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.CTRTestRun, null, ConcurrentAction.Update);
                                ClearWaitExecuteStatus(_currentSession);
                                ucCTRMain.Return_TestRun(_updatedSession, _bObjectCmd);
                                ucCTRMain.Return_TestRunComplete(_updatedSession, _bObjectCmd);
                                _bObjectCmd.CustomTestRun.CommandArguments.IDList.Clear();

                                if (IsCurrentlySelectedUC(ucCTRMain) && IsCurrentSessionID(_updatedSession))
                                {
                                    ucCTRMain.Endisable();
                                }
                            } 
                            // The actions are refreshed after each CTR completion.
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabCTRTestRun_Content:
                            // Test-run content and loaded-result content are both stored and
                            // passed to the CTR page with the sent command.
                            TuningLabList.UpdateOrAddSession(_updatedSession);
                            ucCTRMain.Return_TestRun(_updatedSession, _bObjectCmd);
                            break;
                        case TLabControllerActions.LabCTRLoadResult_Content:
                            TuningLabList.UpdateOrAddSession(_updatedSession);
                            ucCTRMain.Return_TestRun(_updatedSession, _bObjectCmd);
                            break;
                        case TLabControllerActions.LabCTRLoadResult_Complete:
                            ucCTRMain.Return_TestRunComplete(_updatedSession, _bObjectCmd);
                            break;
                        case TLabControllerActions.LabRestartLab_Wait:
                        case TLabControllerActions.LabRestartLab_Invalid:
                        case TLabControllerActions.LabRestartLab_Content:
                        case TLabControllerActions.LabRestartLabKeepOriginal_Error:
                        case TLabControllerActions.LabRestartLabClearOriginal_Error:
                            // Restart waits, content, invalid replies and errors only refresh the
                            // actions.
                            UpdateActions(_updatedSession);
                            break;
                        case TLabControllerActions.LabRestartLabKeepOriginal_Complete:
                        case TLabControllerActions.LabRestartLabClearOriginal_Complete:
                            // The stored session is restarted and its translation refreshed
                            // between BeginBatchRestart and EndBatchRestart. It is then persisted
                            // through LabModifyLab before the RestartLab entry is released.
                            BeginBatchRestart();

                            _currentSession.Restart(_action);

                            //TT46553 When restart lab, the remaining del of SQL of orig translation will remove original sql text.
                            //Store data directly. No need to use background since remaining works are simple and not time cost query
                            RefreshSQLTranslation(_currentSession);

                            EndBatchRestart();

                            BaseUserControlObj.ExecuteInController(TLabUIActions.LabModifyLab, _currentSession);
                            Concurrent(LabCommon.ToKey(_updatedSession), TLabProcessing.RestartLab, null, ConcurrentAction.Update);

                            //TT46576, Update UI if current session, remove focused!
                            if (IsCurrentSessionID(_currentSession))
                            {
                                // Keeping the original clears only the session HTML. Clearing it
                                // empties the grid, compare and best-practice pages and rebuilds
                                // them from the restarted session.
                                if (_action == TLabControllerActions.LabRestartLabKeepOriginal_Complete)
                                {
                                    ucSQLDetails.ClearSessionHTML();
                                }
                                else
                                {
                                    ucSQLDetails.Clear();
                                    if (ucCompareScenario != null)
                                        ucCompareScenario.Clear();
                                    if (ucSQLLabBP != null)
                                        ucSQLLabBP.Clear();
                                    ucSQLDetails.SetMode(_currentSession);
                                    Return_SessionUpdated(_currentSession, true);
                                    ucSQLDetails.SetScenarioModeLayout(_currentSession);
                                    ChildSetSession(_currentSession);
                                    ucSQLDetails.Return_BindVarUpdated(_currentSession, false);
                                    if (ucSQLLabBP != null)
                                    {
                                        ucSQLLabBP.UpdateSQLText(_currentSession);
                                    }
                                }
                                // Both variants then restart the grid, clear the available
                                // indexes, and refresh the SQL, the deploy tab, the resolution
                                // list and the actions.
                                ucSQLDetails.RestartLab(_action == TLabControllerActions.LabRestartLabKeepOriginal_Complete);
                                ClearAvailableIndex();

                                ucSQLDetails.RefreshSQL(_currentSession);
                                ToggleDeployTab();
                                if (ucResolution != null)
                                    ucResolution.UpdateScenarioList(_currentSession, true);
                                UpdateActions(_currentSession);
                            }
                            break;
                        case TLabControllerActions.LabGetScenarioPlan_Wait:
                            // A plan wait needs no work here, but the calls after the switch still
                            // run.
                            break;
                    }
                    // Runs after every reply that reached the switch, including actions that have
                    // no case, using the reply's action and session.
                    LoadOutdatedFlag(_action, _updatedSession);
                    HandleExaData();
                    #endregion
                }
            }
            catch (Exception e)
            {
                #region debug
                // Logs the message, source, stack trace, inner exception and target site, then
                // shows the message in an error box with an OK button.
                TLogMessage.SendLog(LogCategory.TuneSessionMsg, "ExecuteInUIFromUserControl - SQLLabMainMidUI - Exception caught and displayed as error:");
                TLogMessage.SendLog(LogCategory.TuneSessionMsg, e.Message);
                TLogMessage.SendLog(LogCategory.TuneSessionMsg, e.Source);
                TLogMessage.SendLog(LogCategory.TuneSessionMsg, e.StackTrace);
                if (e.InnerException != null)
                    TLogMessage.SendLog(LogCategory.TuneSessionMsg, e.InnerException.ToString());

                if (e.TargetSite != null)
                    TLogMessage.SendLog(LogCategory.TuneSessionMsg, e.TargetSite.ToString());
                #endregion
                ShowMessage.Error(e.Message, MessageBoxButtons.OK);
            }

            // rtn is returned as it stood when any exception occurred. Example: if SetGoal throws
            // in Lab_OptimizationGoalChanged, rtn already holds ModifyLab's result, and that
            // result is returned.
            return rtn;
        }
        #endregion
    }

}
