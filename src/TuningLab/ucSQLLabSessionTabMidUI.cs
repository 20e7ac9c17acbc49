/*
 * Hosts the strip of session tabs for the SQL tuning lab, and each tab's TuningSession sits in the
 * page Tag, which is the record of what is open. Header events (create, rename, save, delete,
 * remove, open, switch) and commands arriving through ExecuteInUIFromUserControl are funnelled
 * into Action_OnTab. Action_OnTab first asks IsActionAllowed whether a concurrency lock blocks the
 * step, then forwards the work to the controller or to the main UI control. Loading saved sessions
 * is asynchronous: a read lock is taken on a fixed key, Wait, Content and Complete replies rebuild
 * FullTuningSessionList, and Complete opens the picker and releases the lock. LinkBaseUserControl
 * must run first, since most handlers return early while no base control is linked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.TabComponent;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Oracle.TuningSQLWorkload;
using System.Collections;

namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    public partial class ucSQLLabSessionTabMidUI : BaseUserControlMidLvl
    {
        /// <summary>
        /// Static, so every instance shares them: IsLabListLoaded becomes true once a list load
        /// completes and stays true, while IsLabLoading is set when a list request is sent and
        /// cleared when the Complete reply is handled.
        /// </summary>
        public static bool IsLabListLoaded = false;
        public static bool IsLabLoading = false;
        /// <summary>
        /// Saved sessions reported during the latest list load. It is replaced with an empty list
        /// on the Wait reply and filled one session at a time by Content replies, so it only
        /// reflects the most recent load.
        /// </summary>
        TuningSessions FullTuningSessionList = new TuningSessions();
        /// <summary>
        /// Per-mode counters that number default session names. Being static they are shared by
        /// every instance for the life of the process, so the second Plan Control session created
        /// anywhere gets 2. They are only changed inside the lockGetLabList lock.
        /// </summary>
        static private int FRWSesssionCount;
        static private int FPCSesssionCount;
        static private int FPESesssionCount;
        /// <summary>
        /// One fixed key standing for the open-session list. It is read-locked while a list load
        /// runs and released in Return_Lab_GetLabList_Complete.
        /// </summary>
        const string FOpenSessionHardKey = "OpenSession_HardKey";
        /// <summary>
        /// Created lazily by IsLockGetLabListCreated; guards the name counters, lab creation and
        /// the completion of a list load.
        /// </summary>
        static object lockGetLabList;

        /// <summary>
        /// True only while this control selects a page itself (FocusTuningSession, reselecting a
        /// recycled session), so a LeaveLab refusal during that selection does not pop up the
        /// concurrency error.
        /// </summary>
        bool SystemChangeTab = false;

        /// <summary>
        /// Indexes into iglTree: 49, 50 and 51 are the last three images the designer registers
        /// (folder edit, save, new), and 11 is the job error image used for recovered sessions.
        /// Reordering the image list changes these tab icons.
        /// </summary>
        private const int C_Lab_Modify = 49;
        private const int C_Lab_Save = 50;
        private const int C_Lab_New = 51;
        private const int C_Lab_Recovered = 11;

        private delegate void QueueGroupsDelegate(object aObject);
        private delegate void QueueGroupsDelegate_TwoParams(object aObject, object bObject);
        private delegate XtraTabPage QueueeAddPageDelegate(string aTabText, object bObject);
        private delegate void SetCursor(object aCursor);
        private delegate void delegate_Void_aString(string s);

        /// <summary>
        /// Step names passed to Action_OnTab and IsActionAllowed; IsActionAllowed picks the
        /// lab-processing kind and lock type to test from the name.
        /// </summary>
        private enum TAction
        {
            LeaveLab = 0,
            SaveLab = 1,
            DeleteLabWithPrompt = 2,
            DeleteLabWithoutPrompt = 3,
            ChangeLabName = 4,
            CloseLabSession = 5,
            CheckCTREditing = 6,
            SetConnectionAndSchema = 7,
            LoadLabList = 8,
            LabImportLabFromOptQ = 9,
            Lab_CloseSession_SendBackToQueue = 10,
            LabRebarDataIntegration = 11,
            CheckCTREditingWhenSaveSaveSession = 12,
            CheckCTREditingWhenDeleteSession = 13
        }

        private enum TActionScope
        {
            AllHighlighted = 0,
            All = 1,
            AllSelected = 2
        }

        public ucSessionTabHeaderControl SessionTabControl
        {
            get { return ucSessionTabControl1; }
        }

        /// <summary>
        /// Typed view of the linked base control. The cast throws if a base of another type is
        /// linked, and IsActionAllowed relies on it for ConcurrentManipulationWithCounting.
        /// </summary>
        public ucLabBaseUI LabBaseUI
        {
            get { return (ucLabBaseUI)BaseUserControlObj; }
        }
        //==============> Constructor <==============\\
        public ucSQLLabSessionTabMidUI()
        {
            InitializeComponent();
            // Popup setup reads resource strings and the shared default mode, so it only runs
            // outside the designer.
            if (!DesignMode)
            {
                UpdateUIVisibility();
            }
            
            // The header consults this handler before a page switch, and it answers from
            // IsActionAllowed(LeaveLab) on the page being left.
            SessionTabControl.OnCustomVerifyTabChange += new ucSessionTabHeaderControl.delegate_Bool_aTabPageChangingEventArgs(SessionTabControl_CustomVerifyTabChange);
        }

        /// <summary>
        /// Links this control to the lab base and passes itself to AddUserControlToBase under the
        /// ucTuneSessionTabMidUI identifier. Until this runs BaseUserControlObj is unset, and most
        /// handlers below return without acting.
        /// </summary>
        internal void LinkBaseUserControl(ucLabBaseUI aLabBaseUI)
        {
            BaseUserControlObj = aLabBaseUI;
            AddUserControlToBase(TQueueUserControl.ucTuneSessionTabMidUI, this);
        }

        /// <summary>
        /// Entry point for commands sent to this control. Controller actions arrive as
        /// TLabControllerActions with a CommandReturn: its ControllerAction picks the branch and
        /// its MessageReturn becomes the payload. UI-to-UI commands arrive as TLabUItoUIActions
        /// with the payload passed directly. Returns the created, saved or queried object, or null
        /// when the branch produces nothing.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            TLogMessage.SendLog(LogCategory.TuningLab, String.Format("ExecuteInUI - ucSQLLabSessionTabMidUI : Action[{0}]", aAction));

            object rtnVal = null;

            if (aAction is TLabControllerActions)
            {
                // bObject must be a CommandReturn here. After unwrapping, aSession is null
                // whenever the payload is not a TuningSession.
                CommandReturn rs = bObject as CommandReturn;
                TLabControllerActions ControllerAction = rs.ControllerAction;
                bObject = rs.MessageReturn;
                TuningSession aSession = bObject as TuningSession;
                switch (ControllerAction)
                {
                    // These progress notifications need no change to the tab strip.
                    case TLabControllerActions.LabUpdateScenarioStatus:
                        break;
                    case TLabControllerActions.LabUpdatePlan:
                        break;
                    case TLabControllerActions.Abort_Completed:
                        break;
                    case TLabControllerActions.Pause_Completed:
                        break;
                    case TLabControllerActions.LabClearScenarioWithXML:
                        break;
                    case TLabControllerActions.LabSetBestAltForOptQ_Content:
                        break;
                    case TLabControllerActions.LabFocusLabSession:
                        if (aSession != null)
                        {
                            FocusTuningSession(aSession.SessionID);
                        }

                        break;
                    // The list-load replies arrive as Wait, then one Content per session, then
                    // Complete. Starting a fresh list on Wait keeps one load from mixing with
                    // sessions from an earlier one.
                    case TLabControllerActions.LabGetListOfLab_Wait:                        
                        FullTuningSessionList = new TuningSessions();
                        break;
                    case TLabControllerActions.LabGetListOfLab_Content:
                        Return_Lab_GetLabList_Update(aSession);
                        break;
                    case TLabControllerActions.LabGetListOfLab_Complete:
                        Return_Lab_GetLabList_Complete(bObject);
                        break;
                    case TLabControllerActions.LabGetListOfLab_Invalid:
                        TLogMessage.SendError(LogCategory.TuningLab, "Tuning Sessions cannot be retrieved");
                        break;
                    case TLabControllerActions.LabGetListOfLab_Error:
                        ShowLabListError();
                        break;
                    // Status replies refresh the tab icon and the tab's own session copy, then go
                    // on to the main UI.
                    case TLabControllerActions.LabUpdateSessionStatus:
                        if (bObject != null)
                        {
                            Return_UpdateTuningLabStatus(aSession);
                        }
                        break;

                    // All five workflow variants create or recycle a session with the caller's
                    // SQL, connection, schema and binds; they differ only in the follow-up action
                    // queued. Nothing happens if the payload is missing, the tab control has no
                    // window handle yet, or no controller is linked.
                    case TLabControllerActions.LabWorkflowCreateNewLab:
                    case TLabControllerActions.LabWorkflowCreateNewLabAndThenGetPlan:
                    case TLabControllerActions.LabWorkflowCreateNewLabAndThenIndex:
                    case TLabControllerActions.LabWorkflowCreateNewLabAndThenRewrite:
                    case TLabControllerActions.LabWorkflowCreateNewLabAndThenAutoOptimize:
                        if (bObject == null || !ucSessionTabControl1.IsHandleCreated || BaseUserControlObj.ExecuteInController == null)
                            break;
                        TLabSQLInfoForWorkFlow SQLInfo = bObject as TLabSQLInfoForWorkFlow;
                        if (SQLInfo == null)
                            break;

                        bool InRecycleMode;
                        TuningSession newSession;
                        // Reuses the last tab's session when allowed, otherwise creates a lab;
                        // InRecycleMode tells UpdateUIAfterNewOrRecycleSession which path was
                        // taken.
                        SetToNewOrRecycledSession(SQLInfo.SQLText, SQLInfo.ConnectionProfile, SQLInfo.Schema, SQLInfo.BindVarsXML, SQLInfo.Mode, out InRecycleMode, out newSession);
                        if (newSession != null)
                        {
                            newSession.Mode = SQLInfo.Mode;
                            newSession.OraProfile = SQLInfo.OraProfile;
                            newSession.FromProductModule = SQLInfo.FromProductModule;
                            newSession.ModuleID = SQLInfo.ModuleID;
                            newSession.WithReturnHandle = SQLInfo.WithReturnHandle.ToString();

                            // Plain CreateNewLab matches no case and leaves NextActions as the
                            // session already had it. Each other variant gets a new queue holding
                            // exactly one action.
                            switch (ControllerAction)
                            {
                                case TLabControllerActions.LabWorkflowCreateNewLabAndThenGetPlan:
                                    newSession.NextActions = new Queue<TLabNextAction>();
                                    newSession.NextActions.Enqueue(TLabNextAction.GetPlan);
                                    break;
                                case TLabControllerActions.LabWorkflowCreateNewLabAndThenIndex:
                                    newSession.NextActions = new Queue<TLabNextAction>();
                                    newSession.NextActions.Enqueue(TLabNextAction.GenerateIndex);
                                    break;
                                case TLabControllerActions.LabWorkflowCreateNewLabAndThenRewrite:
                                    newSession.NextActions = new Queue<TLabNextAction>();
                                    newSession.NextActions.Enqueue(TLabNextAction.Rewrite);
                                    break;
                                case TLabControllerActions.LabWorkflowCreateNewLabAndThenAutoOptimize:
                                    newSession.NextActions = new Queue<TLabNextAction>();
                                    newSession.NextActions.Enqueue(TLabNextAction.AutoOptimize);
                                    break;
                            }

                            // The main UI receives the workflow data first, then the tab is added
                            // or reselected, and the detail page is focused last, after the tab
                            // exists.
                            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_WorkflowSetWorkflowData, TQueueUserControl.ucTuneMainMidUI), newSession);
                            UpdateUIAfterNewOrRecycleSession(InRecycleMode, newSession);
                            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_WorkflowFocusDetailPage, TQueueUserControl.ucTuneMainMidUI), newSession);
                        }
                        rtnVal = newSession;
                        break;

                    // Inverse of CloseAllLabSession: true means at least one session could not be
                    // closed, so the caller should keep running.
                    case TLabControllerActions.LabIsUserDontWantToQuitYet:
                        rtnVal = !CloseAllLabSession();
                        return rtnVal;

                    // Opens an Optimize Queue alternative as a SQL Rewrite lab with empty SQL
                    // text. The OptQ parameters travel on the session, and the import itself is
                    // left to the main UI through LabImportLabFromOptQ.
                    case TLabControllerActions.LabOpenNewLab_FromOptQ:
                        if (bObject == null || !ucSessionTabControl1.IsHandleCreated || BaseUserControlObj.ExecuteInController == null)
                            break;
                        {
                            WFSImportOptQAltToLab OptQParas = (WFSImportOptQAltToLab)bObject;
                            TuningSession Lab;
                            SetToNewOrRecycledSession("", OptQParas.ConnectionProfile, OptQParas.SetSchema, null, LabMode.SQLRewrite, out InRecycleMode, out Lab);

                            if (Lab == null)
                                break;

                            // Marking the session as coming from Optimize Queue makes rename, save
                            // and delete refuse it here. It also makes removing its tab hand it
                            // back to the queue.
                            Lab.OptQInfoToLab = OptQParas;
                            Lab.IsOptQInfoImported = false;
                            Lab.FromProductModule = TBaseCommon.ProductModule.OptimizeQueue;
                            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_WorkflowSetWorkflowData, TQueueUserControl.ucTuneMainMidUI), Lab);
                            UpdateUIAfterNewOrRecycleSession(InRecycleMode, Lab);
                            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_WorkflowFocusDetailPage, TQueueUserControl.ucTuneMainMidUI), Lab);
                            Action_OnTab(TAction.LabImportLabFromOptQ, TActionScope.AllHighlighted, Lab);
                            rtnVal = Lab;
                        }
                        break;
                }
            }
            else if (aAction is TLabUItoUIActions)
            {
                TLabUItoUIActions LabAction = (TLabUItoUIActions)aAction;
                TuningSession labTun;
                switch (LabAction)
                {
                    // IDs of tabs whose session is New or Modified.
                    case TLabUItoUIActions.Lab_GetModifiedSessionID:
                        rtnVal = GetModifiedSessionID();
                        break;
                    case TLabUItoUIActions.Lab_SaveLabSession:
                        if (bObject == null || !(bObject is TuningSession))
                            break;
                        rtnVal = Action_OnTab(TAction.SaveLab, TActionScope.AllHighlighted, bObject as TuningSession);
                        break;

                    // Creates a lab in the current default mode without adding a tab for it.
                    case TLabUItoUIActions.Lab_CreateNewSession:
                        rtnVal = CreateNewTuningSession(TParaQueue.Instance.DefaultCreateTuningSessionMode);
                        break;

                    // Returns at once when the payload is not a session; otherwise selects its tab
                    // as a system-driven change.
                    case TLabUItoUIActions.Lab_TabLabSessionChanged:
                        labTun = bObject as TuningSession;
                        if (labTun == null)
                            return null;
                        FocusTuningSession(labTun.SessionID);

                        break;
                    case TLabUItoUIActions.Lab_RefreshTab:
                        if (bObject == null || !(bObject is TuningSession))
                            break;
                        UpdateTabInfo(bObject as TuningSession);
                        break;

                    case TLabUItoUIActions.Lab_ClearData:
                        if (bObject == null || !(bObject is TuningSession))
                            break;
                        SessionClearData(bObject as TuningSession);
                        break;

                    // The payload is cast directly, so anything other than a TuningSession or null
                    // throws.
                    case TLabUItoUIActions.Lab_UpdateSession:
                        UpdateTuningSession((TuningSession)bObject);
                        break;

                    // Uses the mode given as payload when there is one, otherwise the configured
                    // default, and adds a tab for the new lab.
                    case TLabUItoUIActions.Lab_NewTabNewSession:
                        CreateNewSessionWithTabAdd(bObject is LabMode ? (LabMode)bObject : TParaQueue.Instance.DefaultCreateTuningSessionMode);
                        break;

                    case TLabUItoUIActions.Lab_LoadLabList:
                        Action_OnTab(TAction.LoadLabList, TActionScope.AllHighlighted, null);
                        break;

                    case TLabUItoUIActions.Lab_FocusLabSession:
                        labTun = bObject as TuningSession;

                        if (labTun != null)
                        {
                            FocusTuningSession(labTun.SessionID);
                        }
                        break;
                    default:
                        break;
                }
            }

            return rtnVal;

        }


        /// <summary>
        /// Finds the tab holding the same session as the incoming copy and clears details on the
        /// tab's own session object, not on the incoming one.
        /// </summary>
        private void SessionClearData(TuningSession aTuningSession)
        {
            
            XtraTabPage tbp = ucSessionTabControl1.GetTabPage(aTuningSession);

            if (tbp != null)
            {
                TuningSession ts = tbp.Tag as TuningSession;
                if (ts != null)
                {
                    HandleClearData(aTuningSession, ts);
                }
            }
        }

        /// <summary>
        /// Walks the incoming scenarios, and for each one that carries ClearData flags and has a
        /// counterpart in the actual session, drops the flagged details. The flags clear fields of
        /// the whole session, so one flagged scenario is enough. Example: OptimizationDetail |
        /// IndexRecomDetail on any matched scenario nulls both fields.
        /// </summary>
        private void HandleClearData(TuningSession incomingSession, TuningSession actualSession)
        {
            if (incomingSession != null && actualSession != null)
            {
                foreach (Scenario incoming in incomingSession.ScenarioList)
                {
                    Scenario actual = actualSession.GetScenario(incoming);

                    if (incoming.ClearData != ClearData.None && actual != null)
                    {
                        if (incoming.ClearData.HasFlag(ClearData.OptimizationDetail))
                        {
                            actualSession.OptimizationDetail = null;
                        }
                        if (incoming.ClearData.HasFlag(ClearData.IndexRecomDetail))
                        {
                            actualSession.IndexRecomDetail = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses between reusing the last tab's session and creating a lab. Reuse needs at least
        /// one tab, the last tab's session in the requested mode, and the main UI agreeing through
        /// Lab_CanRecycleLab. A reused session loses all scenarios and gets one fresh Scenario(0),
        /// so SetTextConnSchema has a ScenarioList[0] to write. session comes back null when a new
        /// lab cannot be created.
        /// </summary>
        private void SetToNewOrRecycledSession(string text, string connection, string schema, string aDefaultBindsXML, LabMode aCreateLabSessionMode, out bool CanRecycleLab, out TuningSession session)
        {
            CanRecycleLab = false;
            TuningSession last = null;
            if (ucSessionTabControl1.PageCount > 0)
            {
                last = ucSessionTabControl1.GetTabPage(ucSessionTabControl1.PageCount - 1).Tag as TuningSession;
                if (last != null)
                {
                    if (aCreateLabSessionMode == last.Mode)
                    {
                        // The main UI's reply is unboxed directly, so it must return a bool for
                        // this command.
                        CanRecycleLab = (bool)BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_CanRecycleLab, TQueueUserControl.ucTuneMainMidUI), last.SessionID);
                    }
                }
            }
            session = null;
            if (CanRecycleLab)
            {
                session = last;
                session.ScenarioList.Clear();
                session.ScenarioList.Add(new Scenario(0));
                SetTextConnSchema(text, connection, schema, aDefaultBindsXML, session);
            }
            else
            {
                session = CreateNewTuningSession("", text, connection, schema, aDefaultBindsXML, aCreateLabSessionMode);
            }            
        }


        /// <summary>
        /// Brings the tab strip in line with SetToNewOrRecycledSession's choice. A recycled session
        /// already has a tab: its data is refreshed, and then either the main UI reloads it (when
        /// it is already selected) or its tab is selected. A new session gets a tab added on the
        /// tab control's thread.
        /// </summary>
        private void UpdateUIAfterNewOrRecycleSession(bool IsRecycleLab, TuningSession aSession)
        {
            if (IsRecycleLab)
            {
                XtraTabPage tbp = ucSessionTabControl1.GetTabPage(aSession);
                TuningSession ts = tbp.Tag as TuningSession;
                ts.UpdateTunSession(aSession);
                TuningSession curr = ucSessionTabControl1.SelectedPage.Tag as TuningSession;
                if (curr != null && curr.SessionID == aSession.SessionID)
                {

                    BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_WorkflowReloadLab, TQueueUserControl.ucTuneMainMidUI), aSession);
                }
                else
                {
                    // Flagging the switch as system-driven keeps a refused LeaveLab from showing
                    // the concurrency error.
                    SystemChangeTab = true;
                    ucSessionTabControl1.SelectedPage = tbp;
                    SystemChangeTab = false;
                }

            }
            else
            {
                // Invoke runs the object overload of CreateNewSessionWithTabAdd on the tab
                // control's UI thread and waits for it, so the tab exists before the caller
                // focuses the detail page.
                ucSessionTabControl1.Invoke(new delegate_GeneralProcWithObjPara(CreateNewSessionWithTabAdd), aSession);
            }
        }


        /// <summary>
        /// Only acts when the selected page holds a session; the main UI then applies the new
        /// connection and schema to it.
        /// </summary>
        private void ucSessionTabControl1_OnChangedConnection(object sender, EventArgs e)
        {
            if (ucSessionTabControl1.SelectedPage != null && ucSessionTabControl1.SelectedPage.Tag != null && ucSessionTabControl1.SelectedPage.Tag is TuningSession)
                Action_OnTab(TAction.SetConnectionAndSchema, TActionScope.AllHighlighted, ucSessionTabControl1.SelectedPage.Tag as TuningSession);
        }
        /// <summary>
        /// Shared tail of every create event: set the new tab's icon, then let the main UI react.
        /// </summary>
        private void OnAfterCreateSession(ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            UpdateLabIcon(e.TagObject);
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_AfterCreateSession, TQueueUserControl.ucTuneMainMidUI), null);

        }
        private void ucSessionTabControl1_OnAfterCreateTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            OnAfterCreateSession(e);
        }
        /// <summary>
        /// Shared by all create-tab events. The session is created with empty connection, so no
        /// connection check runs. A null result (no controller linked, or no session ID returned)
        /// cancels the tab. Otherwise the header gets the caption and the session to store as the
        /// tab's tag.
        /// </summary>
        void OnCreateSession(ucSessionTabHeaderControl.CommonActionEventArgs e, LabMode aCreateLabMode)
        {
            if (BaseUserControlObj == null)
                return;
            TuningSession newTun = CreateNewTuningSession(aCreateLabMode);
            if (newTun == null)
            {
                e.Cancel = true;
                return;
            }
            e.TabName = GetSessionNameWithConnectionString(newTun);

            e.TagObject = newTun;

        }

        private void ucSessionTabControl1_OnCreateTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            OnCreateSession(e, TParaQueue.Instance.DefaultCreateTuningSessionMode);
        }

        private void ucSessionTabControl1_OnCreateBaselineTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            OnCreateSession(e, LabMode.Baseline);
        }

        private void ucSessionTabControl1_OnAfterCreateBaselineTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            OnAfterCreateSession(e);
        }

        private void ucSessionTabControl1_OnCreateRewriteTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            OnCreateSession(e, LabMode.SQLRewrite);
        }

        private void ucSessionTabControl1_OnAfterCreateRewriteTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            OnAfterCreateSession(e);
        }

        /// <summary>
        /// Flips the shared default between SQL Rewrite and Baseline (Plan Control); any other
        /// default is left alone. The setting is shared by every instance, and the popup captions
        /// are rebuilt to mark the new default.
        /// </summary>
        private void ucSessionTabControl1_OnSetCreateTabDefaultMode(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            switch (TParaQueue.Instance.DefaultCreateTuningSessionMode)
            {
                case LabMode.SQLRewrite:
                    TParaQueue.Instance.DefaultCreateTuningSessionMode = LabMode.Baseline;
                    break;

                case LabMode.Baseline:
                    TParaQueue.Instance.DefaultCreateTuningSessionMode = LabMode.SQLRewrite;
                    break;

                default:
                    break;
            }
            UpdateUIVisibility();
        }
        /// <summary>
        /// Builds the tab caption: the session name, plus the short connection name in the
        /// FormatStr_ConnectionProfileQ format when a connection profile is set. Returns an empty
        /// string for a null session.
        /// </summary>
        private string GetSessionNameWithConnectionString(TuningSession aTun)
        {
            string rtn = string.Empty;
            if (aTun != null)
            {
                rtn = aTun.Name;
                if (!string.IsNullOrEmpty(aTun.ConnectionProfile))
                {
                    string sconn = GetShortConnectionProfileString(aTun.ConnectionProfile);
                    rtn = rtn + string.Format(rcTuningLab.FormatStr_ConnectionProfileQ, sconn);
                }
            }
            return rtn;
        }

        /// <summary>
        /// Inverse of GetSessionNameWithConnectionString: removes the formatted connection suffix
        /// so only the plain name is stored. Replace removes every occurrence, and the text comes
        /// back unchanged when the session has no connection profile.
        /// </summary>
        private string GetSessionNameWithoutConnectionString(TuningSession aTun, string aSessionNameWithConnString)
        {
            string rtn = aSessionNameWithConnString;
            if (aTun != null && !string.IsNullOrEmpty(aTun.ConnectionProfile) && !string.IsNullOrEmpty(aSessionNameWithConnString))
            {
                string sconn = string.Format(rcTuningLab.FormatStr_ConnectionProfileQ, GetShortConnectionProfileString(aTun.ConnectionProfile));
                rtn = aSessionNameWithConnString.Replace(sconn, "");
            }
            return rtn;
        }


        /// <summary>
        /// Removes every "ConnectionProfile_" and keeps the text before the first '(', e.g.
        /// "ConnectionProfile_DEV(x)" becomes "DEV". A null argument is not guarded here; both
        /// callers check for null or empty first.
        /// </summary>
        private string GetShortConnectionProfileString(string aConnectionProfileString)
        {
            string sConn = string.Empty;
            if (aConnectionProfileString != string.Empty)
            {
                sConn = aConnectionProfileString.Replace("ConnectionProfile_", "").Split('(')[0];
            }

            return sConn;
        }

        /// <summary>
        /// Opening saved sessions is asynchronous: this only requests the list, and the header's
        /// own handling is cancelled because tabs are added later when the list completes.
        /// </summary>
        private void ucSessionTabControl1_OnOpenSession(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            if (BaseUserControlObj == null)
                return;

            Action_OnTab(TAction.LoadLabList, TActionScope.AllHighlighted, null);

            e.Cancel = true;
        }

        /// <summary>
        /// Closing a tab goes through the CTR-edit check, the close lock and the main UI's close;
        /// any refusal cancels the removal.
        /// </summary>
        private void ucSessionTabControl1_OnRemoveTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            if (BaseUserControlObj == null)
                return;
            TuningSession aTun = e.TagObject as TuningSession;
            if (aTun == null)
                return;

            if (!(bool)Action_OnTab(TAction.CloseLabSession, TActionScope.AllHighlighted, aTun))
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Sessions imported from Optimize Queue cannot be renamed; the user is told and the rename
        /// is refused.
        /// </summary>
        private bool ucSessionTabControl1_OnAllowRenameTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            TuningSession aTun = e.TagObject as TuningSession;
            if (aTun == null)
                return false;
            if (aTun.FromProductModule == TBaseCommon.ProductModule.OptimizeQueue)
            {
                ShowMessage.Error(rcTuningLab.Error_OptQLabSessionFunctionNotAllowed, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The edited caption may still carry the connection suffix, so it is stripped before it
        /// becomes the name. Once the rename is accepted, the caption is rebuilt from the updated
        /// session and the tab's session is refreshed. A refused rename cancels the edit.
        /// </summary>
        private void ucSessionTabControl1_OnRenameTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {

            if (BaseUserControlObj == null)
                return;

            TuningSession aTun = e.TagObject as TuningSession;
            if (aTun == null)
                return;
            aTun.Name = GetSessionNameWithoutConnectionString(aTun, e.TabName);
            TuningSession newTun = (TuningSession)Action_OnTab(TAction.ChangeLabName, TActionScope.AllHighlighted, aTun);
            if (newTun == null)
            {
                e.Cancel = true;
                return;
            }
            e.TabName = GetSessionNameWithConnectionString(newTun);
            ((TuningSession)e.TagObject).UpdateTunSession(newTun);
        }

        /// <summary>
        /// Saving requires, in this order: not an Optimize Queue session, no CTR edit in progress,
        /// no lock blocking SaveLab, and the header's FireSaveNameTab agreeing. The &amp;&amp;
        /// chain stops at the first failure, so later checks and their messages are skipped.
        /// </summary>
        private void ucSessionTabControl1_OnSaveSession(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            if (BaseUserControlObj == null)
                return;
            TuningSession aTun = e.TagObject as TuningSession;
            if (aTun == null)
                return;
            if (aTun.FromProductModule == TBaseCommon.ProductModule.OptimizeQueue)
            {
                ShowMessage.Error(rcTuningLab.Error_OptQLabSessionFunctionNotAllowed, MessageBoxButtons.OK);
                return;
            }
            List<TConcurrentSearchingObj> aSearchingObjList = null;


            ConcurrentSearchingRtn checkConcurrentActionRtn = IsActionAllowed(TAction.CheckCTREditingWhenSaveSaveSession, new List<List<string>> { LabCommon.ToKey(aTun) }, out aSearchingObjList);
            if (checkConcurrentActionRtn == ConcurrentSearchingRtn.AbortByNull
                && IsActionAllowed(TAction.SaveLab, new List<List<string>> { LabCommon.ToKey(aTun) }, out aSearchingObjList) == ConcurrentSearchingRtn.AbortByNull
                && ucSessionTabControl1.FireSaveNameTab())
            {
                Action_OnTab(TAction.SaveLab, TActionScope.AllHighlighted, aTun);
            }
        }

        /// <summary>
        /// Leaving a session tab is allowed only when nothing blocks LeaveLab on it; leaving a page
        /// without a session is always allowed.
        /// </summary>
        bool SessionTabControl_CustomVerifyTabChange(TabPageChangingEventArgs e)
        {
            TuningSession prevTun = e.PrevPage.Tag as TuningSession;
            if (prevTun != null)
            {
                List<TConcurrentSearchingObj> aSearchingObjList = null;

                ConcurrentSearchingRtn closeTabRtn = IsActionAllowed(TAction.LeaveLab, new List<List<string>> { LabCommon.ToKey(prevTun) }, out aSearchingObjList);
                return (closeTabRtn == ConcurrentSearchingRtn.AbortByNull);
            }
            return true;
        }
        /// <summary>
        /// Switching to a session tab clears its CustomTestRun, brings the main UI to front, tells
        /// it the focused session changed, and moves focus to this control. A switch to a page
        /// without a session only brings the main UI to front with no session.
        /// </summary>
        private void ucSessionTabControl1_OnTabSelectedPageChanged(object sender, ucSessionTabHeaderControl.TabPageChangedEventArgs e)
        {
            if (BaseUserControlObj == null)
                return;
            TuningSession preTun = e.PreSelectedTab.TagObject as TuningSession;
            TuningSession curTun = e.SelectedTab.TagObject as TuningSession;
            if (curTun != null)
            {
                curTun.CustomTestRun = null;
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_BringUIToFront, TQueueUserControl.ucTuneMainMidUI), curTun);
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_FocusedSessionChanged, TQueueUserControl.ucTuneMainMidUI), curTun);
                Focus();
            }
            else
            {
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_BringUIToFront, TQueueUserControl.ucTuneMainMidUI), null);
            }
        }


        /// <summary>
        /// Keys in the shape IsActionAllowed expects: one single-element list holding the SessionID
        /// for each tab whose tag is a session, in tab order.
        /// </summary>
        List<List<string>> GetAllSessionID()
        {
            List<List<string>> rtnList = new List<List<string>>();
            for (int i = 0; i < ucSessionTabControl1.PageCount; i++)
            {
                if (ucSessionTabControl1.GetTabPage(i).Tag != null && ucSessionTabControl1.GetTabPage(i).Tag is TuningSession)
                {
                    rtnList.Add(new List<string> { ((TuningSession)ucSessionTabControl1.GetTabPage(i).Tag).SessionID });
                }
            }
            return rtnList;
        }

        List<TuningSession> GetAllOpenedSessions()
        {
            List<TuningSession> rtnList = new List<TuningSession>();
            for (int i = 0; i < ucSessionTabControl1.PageCount; i++)
            {
                object tagObj = ucSessionTabControl1.GetTabPage(i).Tag;
                if (tagObj != null && tagObj is TuningSession)
                {
                    rtnList.Add((TuningSession)tagObj);
                }
            }
            return rtnList;
        }

        /// <summary>
        /// Sessions whose status is New or Modified, in tab order.
        /// </summary>
        List<TuningSession> GetModifiedSessions()
        {
            List<TuningSession> rtnList = new List<TuningSession>();
            for (int i = 0; i < ucSessionTabControl1.PageCount; i++)
            {
                object tagObj = ucSessionTabControl1.GetTabPage(i).Tag;
                if (tagObj != null && tagObj is TuningSession)
                {
                    if (((TuningSession)tagObj).LabSessionStatus == TLabSessionStatus.Modified ||
                        ((TuningSession)tagObj).LabSessionStatus == TLabSessionStatus.New)
                    {
                        rtnList.Add((TuningSession)tagObj);
                    }

                }
            }
            return rtnList;
        }

        /// <summary>
        /// Closes every open session, for application exit, and returns true only if all closed.
        /// With no tabs it returns true at once. Otherwise CTR editing must be off and the close
        /// locks free for all sessions together. Each session is then closed in the main UI and its
        /// tab removed, stopping at the first refusal, which leaves that tab and later ones open
        /// and returns false.
        /// </summary>
        bool CloseAllLabSession()
        {
            bool rtn = false;

            List<TConcurrentSearchingObj> aSearchingObjList = new List<TConcurrentSearchingObj>();
            ConcurrentSearchingRtn checkConcurrentActionRtn = ConcurrentSearchingRtn.AbortByNull;
            List<List<string>> keys = GetAllSessionID();
            if (keys.Count > 0)
            {
                //Make sure not in CTR Edit Mode 
                checkConcurrentActionRtn = IsActionAllowed(TAction.CheckCTREditing, keys, out aSearchingObjList);
                if (checkConcurrentActionRtn == ConcurrentSearchingRtn.AbortByNull)
                    checkConcurrentActionRtn = IsActionAllowed(TAction.CloseLabSession, keys, out aSearchingObjList);
            }
            else
            {
                rtn = true;
            }
            if (checkConcurrentActionRtn == ConcurrentSearchingRtn.AbortByNull)
            {
                List<TuningSession> aTunList = GetAllOpenedSessions();
                for (int i = 0; i < aTunList.Count; i++)
                {
                    rtn = (bool)BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_CloseSession, TQueueUserControl.ucTuneMainMidUI), aTunList[i]);

                    if (!rtn)
                        break;

                    XtraTabPage tabPage = ucSessionTabControl1.GetTabPage(aTunList[i]);
                    tabPage.Tag = null;

                    ucSessionTabControl1.RemovePage(tabPage);
                }
            }
            else
            {
                rtn = false;
            }
            return rtn;
        }


        /// <summary>
        /// Delegate target for UpdateUIAfterNewOrRecycleSession: adds a tab captioned with the
        /// plain session name and sets its icon. Anything other than a session is ignored.
        /// </summary>
        private void CreateNewSessionWithTabAdd(Object aTun)
        {
            if (aTun != null && aTun is TuningSession)
            {
                TuningSession root = (TuningSession)aTun;
                ucSessionTabControl1.AddPage(root.Name, root);
                UpdateLabIcon(root);
            }

        }

        /// <summary>
        /// Creates a lab in the given mode and adds its tab. UpdateLabIcon tolerates the null left
        /// when creation fails.
        /// </summary>
        public void CreateNewSessionWithTabAdd(LabMode aCreateSessionMode)
        {
            if (BaseUserControlObj == null)
                return;
            TuningSession root = CreateNewTuningSession(aCreateSessionMode);
            if (root != null)
            {
                ucSessionTabControl1.AddPage(root.Name, root);
            }
            UpdateLabIcon(root);
        }
        /// <summary>
        /// Target of the SetCursor delegate, so cursor changes requested from a worker thread run
        /// on the UI thread.
        /// </summary>
        private void ThreadSafeSetCursor(object aCursor)
        {
            this.Cursor = (Cursor)aCursor;
        }

        /// <summary>
        /// CompareExchange installs the new object only if the field is still null, so threads
        /// racing on first use all lock the same object.
        /// </summary>
        private void IsLockGetLabListCreated()
        {
            if (lockGetLabList == null)
            {
                System.Threading.Interlocked.CompareExchange(ref lockGetLabList, new object(), null);
            }
        }

        /// <summary>
        /// Creates a lab through the controller, then fills in its SQL, connection, schema and
        /// binds. For Baseline with a connection, the profile must pass the validity check and the
        /// database version must be at least 11, or null is returned. Null also comes back when no
        /// controller is linked or the created session has no ID. The wait cursor shows meanwhile
        /// and is always restored in finally.
        /// </summary>
        private TuningSession CreateNewTuningSession(string aTunName, string aSQLText, string aConnProfile, string aSchema, string aDefaultBindsXML, LabMode aCreateSessionMode)
        {
            TuningSession rtn = null;
            if (BaseUserControlObj.ExecuteInController == null)
                return rtn;

            if (aCreateSessionMode == LabMode.Baseline && aConnProfile != string.Empty)
            {
                if (CheckConnection(aConnProfile))
                {
                    using (TDBAccessHelper TAH = new TDBAccessHelper(aConnProfile))
                    {
                        TAH.ExecuteUsingSchema = aSchema;
                        // Example: a database reporting version 10 is refused with a message here;
                        // 11 and later pass.
                        if (((ConnectionPrivilege)TAH.GetDatabasePrivilege(aConnProfile)).PrivAllModules.Version < 11)
                        {
                            ShowMessage.Error(rcTuningLab.ThePlanControlSessionCanOnlyBeUsedInOracle11GOrLaterConnectingToAnyEarlierVersionsWouldNotBeAllowed,
                                rcTuningLab.ConnectionNotAllowed,
                                MessageBoxButtons.OK);
                            return rtn;
                        }
                    }
                }
                else
                {
                    return rtn; //User cancel because cannot connect                 
                }
            }
            try
            {
                // This can run off the UI thread, so cursor changes are marshalled with Invoke.
                if (InvokeRequired)
                {
                    Invoke(new SetCursor(ThreadSafeSetCursor), Cursors.WaitCursor);
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                }
                TuningSession newSession = null;
                IsLockGetLabListCreated();
                // Counters and the controller call run under the shared lock, so two creations
                // never read the same counter value.
                lock (lockGetLabList)
                {
                    TuningSession aTun = new TuningSession();
                    // Baseline, PlanExplorer and SQLRewrite each increment their own counter and
                    // format the name with it; for example, the third SQLRewrite session gets the
                    // SQLRewrite format with "3".
                    switch (aCreateSessionMode)
                    {
                        case LabMode.Baseline:
                            FPCSesssionCount++;
                            aTun.Name = String.Format(rcTuningLab.PlanControl, FPCSesssionCount.ToString());
                            break;

                        case LabMode.PlanExplorer:
                            FPESesssionCount++;
                            aTun.Name = String.Format(rcTuningLab.PlanExplorer, FPESesssionCount.ToString());
                            break;

                        // SQLRewrite and Rewrite are one mode, with one counter. A mode without a
                        // case gets no default name.
                        case LabMode.SQLRewrite:
                            FRWSesssionCount++;
                            aTun.Name = String.Format(rcTuningLab.SQLRewrite, FRWSesssionCount.ToString());
                            break;
                    }

                    aTun.Mode = aCreateSessionMode;
                    // The controller creates the lab from this template and returns the stored
                    // session. SQL and connection are only applied when it has a scenario, since
                    // SetTextConnSchema writes ScenarioList[0].
                    newSession = (TuningSession)BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabCreateNewLab, aTun);
                    if (newSession != null && newSession.ScenarioList.Count > 0)
                    {
                        SetTextConnSchema(aSQLText, aConnProfile, aSchema, aDefaultBindsXML, newSession);
                    }

                }

                // A session without an ID counts as a failed creation, so rtn stays null.
                if (newSession != null && !string.IsNullOrEmpty(newSession.SessionID))
                {
                    rtn = newSession;
                }
            }
            finally
            {
                if (InvokeRequired)
                {
                    Invoke(new SetCursor(ThreadSafeSetCursor), Cursors.Default);
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Any non-zero error from the profile validity check counts as a failed connection.
        /// </summary>
        private bool CheckConnection(string aConnectionProfile)
        {
            int lastError;

            lastError = TConnectionManager.IsConnectionProfileValid(new string[] { aConnectionProfile }, TBaseCommon.ProductModule.Base);
            if (lastError != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies up to three changes, each sent to the controller and copied back into the
        /// session: SQL text into the first scenario, then connection and schema together when
        /// either is given, then default bind variables. Empty values skip their step. The session
        /// must have a scenario when SQL text is given.
        /// </summary>
        private void SetTextConnSchema(string aSQLText, string aConnProfile, string aSchema, string aDefaultBindsXML, TuningSession aSession)
        {
            if (!string.IsNullOrEmpty(aSQLText))
            {
                aSession.ScenarioList[0].UnformattedSQLText = aSQLText;
                aSession.UpdateTunSession((TuningSession)BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabModifyScenario, aSession));
            }
            if (!string.IsNullOrEmpty(aConnProfile) || !string.IsNullOrEmpty(aSchema))
            {
                aSession.ConnectionProfile = aConnProfile;
                aSession.ParsingSchema = aSchema;
                aSession.UpdateTunSession((TuningSession)BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabSetConnection, aSession));
            }
            if (!string.IsNullOrEmpty(aDefaultBindsXML))
            {
                aSession.DefaultBindVarsXML = aDefaultBindsXML;
                aSession.UpdateTunSession((TuningSession)BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabSetDefaultBindVar, aSession));
            }
        }

        /// <summary>
        /// Blank lab in the given mode; empty strings skip the Baseline connection check and every
        /// step of SetTextConnSchema.
        /// </summary>
        private TuningSession CreateNewTuningSession(LabMode aCreateSessionMode)
        {
            return CreateNewTuningSession("", "", "", "", "", aCreateSessionMode);
        }

        /// <summary>
        /// Asks the concurrency manager whether an action may run on the given keys; AbortByNull
        /// means nothing blocks it. An empty key list returns AbortByNoSupportUnique without a
        /// lookup. A same-key conflict (AbortByHaveSameTOK) also shows a message chosen by action.
        /// aSearchingObjList is filled for the per-key cases and stays empty for those routed
        /// through LabCommon.Concurrent.
        /// </summary>
        private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, out List<TConcurrentSearchingObj> aSearchingObjList)
        {
            ConcurrentSearchingRtn rtnSearchRes = ConcurrentSearchingRtn.AbortByNull;
            List<string> failTTOHandle = new List<string>();
            aSearchingObjList = new List<TConcurrentSearchingObj>();
            if (Keys.Count <= 0)
            {
                rtnSearchRes = ConcurrentSearchingRtn.AbortByNoSupportUnique;
                return rtnSearchRes;
            }

            switch (aActionWantToPerform)
            {
                // Leaving a tab, deleting and renaming each test every key for a write lock, under
                // LeaveLab, CloseLab and EditLab respectively.
                case TAction.LeaveLab:
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        TConcurrentSearchingObj aSearchingObj = new TConcurrentSearchingObj
                        (
                            new TConcurrentObj(Keys[i], TLabProcessing.LeaveLab, null),
                            ConcurrentAction.SameTTOKeyWithWriteLock
                        );
                        aSearchingObjList.Add(aSearchingObj);
                    }
                    rtnSearchRes = LabBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;
                case TAction.DeleteLabWithPrompt:
                case TAction.DeleteLabWithoutPrompt:
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        TConcurrentSearchingObj aSearchingObj = new TConcurrentSearchingObj
                        (
                            new TConcurrentObj(Keys[i], TLabProcessing.CloseLab, null),
                            ConcurrentAction.SameTTOKeyWithWriteLock

                        );
                        aSearchingObjList.Add(aSearchingObj);
                    }
                    rtnSearchRes = LabBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;
                case TAction.ChangeLabName:
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        TConcurrentSearchingObj aSearchingObj = new TConcurrentSearchingObj
                        (
                            new TConcurrentObj(Keys[i], TLabProcessing.EditLab, null),
                            ConcurrentAction.SameTTOKeyWithWriteLock

                        );
                        aSearchingObjList.Add(aSearchingObj);
                    }
                    rtnSearchRes = LabBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;

                // Saving is tested under the same CloseLab processing kind as closing.
                case TAction.SaveLab:
                case TAction.CloseLabSession:
                    rtnSearchRes = LabCommon.Concurrent(
                        new TConcurrentManipulation(LabBaseUI.ConcurrentManipulationWithCounting), Keys, TLabProcessing.CloseLab, null,
                        ConcurrentAction.SameTTOKeyWithWriteLock);

                    break;
                // Loading the list only tests for a read lock on its key.
                case TAction.LoadLabList:
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        TConcurrentSearchingObj aSearchingObj = new TConcurrentSearchingObj
                        (
                            new TConcurrentObj(Keys[i], TLabProcessing.LoadLab, null),
                            ConcurrentAction.SameTTOKeyWithReadLock
                        );
                        aSearchingObjList.Add(aSearchingObj);
                    }
                    rtnSearchRes = LabBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
                    break;
                // All three CTR checks test for CheckCTREditing. When one is found, the main UI is
                // asked to show the CTR page in edit mode, and it receives every open session ID,
                // not only the checked keys.
                case TAction.CheckCTREditing:
                case TAction.CheckCTREditingWhenSaveSaveSession:
                case TAction.CheckCTREditingWhenDeleteSession:
                    rtnSearchRes = LabCommon.Concurrent(
                        new TConcurrentManipulation(LabBaseUI.ConcurrentManipulationWithCounting), Keys, TLabProcessing.CheckCTREditing, null,
                        ConcurrentAction.SameTTOKeyWithWriteLock);
                    if (rtnSearchRes == ConcurrentSearchingRtn.AbortByHaveSameTOK)
                    {
                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_WorkflowFocusCTRPageWithEditMode, TQueueUserControl.ucTuneMainMidUI), GetAllSessionID());
                    }
                    break;
            }
            //Show Message Here
            if (rtnSearchRes == ConcurrentSearchingRtn.AbortByHaveSameTOK)
            {
                // Messages appear only for a same-key conflict; other refusal codes return without
                // one.
                switch (aActionWantToPerform)
                {
                    case TAction.CheckCTREditingWhenDeleteSession:
                        ShowMessage.Error(rcTuningLab.CheckConcurrentError_DeleteSessionInEditMode_Content,
                            rcQueueUI.Error_ConcurrentAction_Header,
                            MessageBoxButtons.OK);
                        break;

                    case TAction.CheckCTREditingWhenSaveSaveSession:
                        ShowMessage.Error(rcTuningLab.CheckConcurrentError_SaveSessionInEditMode_Content,
                            rcQueueUI.Error_ConcurrentAction_Header,
                            MessageBoxButtons.OK);
                        break;

                    // CloseAllLabSession checks every tab at once, so more than one key gets the
                    // close-application text; a single key gets the close-lab text.
                    case TAction.CheckCTREditing:
                        if (Keys.Count > 1)
                        {
                            ShowMessage.Error(rcTuningLab.CheckConcurrentError_CloseApplicationInEditMode_Content,
                                rcQueueUI.Error_ConcurrentAction_Header,
                                MessageBoxButtons.OK);
                        }
                        else
                        {
                            ShowMessage.Error(rcTuningLab.CheckConcurrentError_CloseLabInEditMode_Content,
                                rcQueueUI.Error_ConcurrentAction_Header,
                                MessageBoxButtons.OK);
                        }
                        break;

                    // A refusal during a system-driven tab switch stays silent.
                    case TAction.LeaveLab:
                        if (!SystemChangeTab)
                        {
                            ShowMessage.Error(rcQueueUI.Error_ConcurrentAction_Content,
                           rcQueueUI.Error_ConcurrentAction_Header,
                               MessageBoxButtons.OK);
                        }
                        break;

                    default:
                        ShowMessage.Error(rcQueueUI.Error_ConcurrentAction_Content,
                          rcQueueUI.Error_ConcurrentAction_Header,
                              MessageBoxButtons.OK);
                        break;
                }
            }

            return rtnSearchRes;
        }

        /// <summary>
        /// Handles only LabRebarDataIntegration. The rebar data goes to the controller when one is
        /// linked and an STS file path is set; otherwise the result is null.
        /// </summary>
        private object Action_OnTab(TAction aTreeAction, LabRebarData aRebarObj)
        {
            object rtn = null;
            if (aTreeAction == TAction.LabRebarDataIntegration)
                if (BaseUserControlObj.ExecuteInController != null && aRebarObj != null && !String.IsNullOrEmpty(aRebarObj.STSFilePath))
                    rtn = BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabRebarDataIntegration, aRebarObj);
            return rtn;
        }

        /// <summary>
        /// Runs a tab action after its concurrency checks and returns its result. That is the main
        /// UI's close result (false when blocked) for CloseLabSession, the save result, the deleted
        /// or renamed session, or null.
        /// </summary>
        private object Action_OnTab(TAction aTreeAction, TActionScope aScope, TuningSession aTuningSession)
        {
            object rtn = null;


            //NOTE:
            //    To reduce copying code, if having concrete features So please check the "IsActionAllowed" function to determine using what kind of feature, 
            //    EX for example:
            //      create a new lab requires modifying share memory so please using "SameTTOKeyWithWriteLock ".

            switch (aTreeAction)
            {
                // Only sessions with an Optimize Queue section ID are handed back to the queue.
                case TAction.Lab_CloseSession_SendBackToQueue:
                    if (BaseUserControlObj.ExecuteInController != null && aTuningSession != null && !String.IsNullOrEmpty(aTuningSession.OptQInfoToLab.SectionID))
                        BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.Lab_CloseSession_SendBackToQueue, aTuningSession.OptQInfoToLab);
                    break;


                // CTR edit mode blocks closing before the close lock is checked, and either
                // refusal returns false. The main UI's close reply is returned as it is.
                case TAction.CloseLabSession:
                    List<TConcurrentSearchingObj> aSearchingObjList = new List<TConcurrentSearchingObj>();
                    ConcurrentSearchingRtn checkConcurrentActionRtn = IsActionAllowed(TAction.CheckCTREditing, new List<List<string>> { LabCommon.ToKey(aTuningSession) }, out aSearchingObjList);
                    if (checkConcurrentActionRtn == ConcurrentSearchingRtn.AbortByNull)
                    {
                        ConcurrentSearchingRtn closeTabRtn = IsActionAllowed(TAction.CloseLabSession, new List<List<string>> { LabCommon.ToKey(aTuningSession) }, out aSearchingObjList);
                        if (closeTabRtn == ConcurrentSearchingRtn.AbortByNull)
                        {
                            rtn = BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_CloseSession, TQueueUserControl.ucTuneMainMidUI), aTuningSession);
                            return rtn;
                        }
                    }
                    return false;

                // Takes a read lock on the fixed open-session key and starts the asynchronous list
                // request; Return_Lab_GetLabList_Complete releases that lock.
                case TAction.LoadLabList:
                    List<TConcurrentSearchingObj> aSearchingObjList1 = new List<TConcurrentSearchingObj>();
                    List<string> keyHoldAllTabPageTOK = new List<string>();
                    keyHoldAllTabPageTOK.Add(FOpenSessionHardKey);
                    ConcurrentSearchingRtn openLabListRtn = IsActionAllowed(TAction.LoadLabList, new List<List<string>> { keyHoldAllTabPageTOK }, out aSearchingObjList1);
                    if (openLabListRtn == ConcurrentSearchingRtn.AbortByNull)
                    {
                        IsLabLoading = true;
                        ExecuteInController_Dispatcher(TLabUIActions.LabGetListOfLab, new TuningSessions());
                    }
                    break;

                case TAction.SaveLab:
                    rtn = BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_SaveLabSession, TQueueUserControl.ucTuneMainMidUI), aTuningSession);
                    break;
                // The CTR check runs first, then the delete lock. needToDelete short-circuits: no
                // prompt means delete, otherwise the main UI may say no confirmation is needed,
                // and only then is the user asked Yes/No. When the controller returns the deleted
                // session, the main UI drops it. The result is that session or null.
                case TAction.DeleteLabWithPrompt:
                case TAction.DeleteLabWithoutPrompt:
                    if (BaseUserControlObj.ExecuteInController != null && aTuningSession != null)
                    {
                        List<TConcurrentSearchingObj> aSearchingObjListTemp = new List<TConcurrentSearchingObj>();
                        List<string> targetKeyTemp = new List<string>();
                        ConcurrentSearchingRtn searchResTemp = ConcurrentSearchingRtn.AbortByNull;
                        List<List<string>> keyAllKeysTemp = new List<List<string>>();

                        targetKeyTemp.Add(aTuningSession.SessionID);
                        keyAllKeysTemp.Add(targetKeyTemp);

                        ConcurrentSearchingRtn checkCTRCres = IsActionAllowed(TAction.CheckCTREditingWhenDeleteSession, keyAllKeysTemp, out aSearchingObjListTemp);
                        if (checkCTRCres == ConcurrentSearchingRtn.AbortByNull)
                        {
                            searchResTemp = IsActionAllowed(aTreeAction, keyAllKeysTemp, out aSearchingObjListTemp);
                            if (searchResTemp == ConcurrentSearchingRtn.AbortByNull)
                            {
                                bool needToDelete = (aTreeAction == TAction.DeleteLabWithoutPrompt)
                               || !(bool)BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_NeedConfirmDelete, TQueueUserControl.ucTuneMainMidUI), aTuningSession)
                               || DialogResult.Yes == ShowMessage.Confirmation(rcTuningLab.Quest_ConfirmDeleteSession_Content,
                                       rcTuningLab.Quest_ConfirmDeleteSession_Header,
                                          MessageBoxButtons.YesNo);

                                if (needToDelete)
                                {
                                    TuningSession dltSes = (TuningSession)BaseUserControlObj.ExecuteInController.Invoke(TLabUIActions.LabDeleteLab, aTuningSession);
                                    if (dltSes != null)
                                    {
                                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_DeleteLabSession, TQueueUserControl.ucTuneMainMidUI), dltSes);
                                    }
                                    rtn = dltSes;
                                }
                            }
                        }
                    }
                    break;
                // After the rename lock check, the main UI changes the name and returns the
                // updated session, which is then sent on as a session update. Null means the
                // rename failed.
                case TAction.ChangeLabName:

                    if (BaseUserControlObj.ExecuteInController != null && aTuningSession != null)
                    {
                        List<TConcurrentSearchingObj> aSearchingObjListTemp = new List<TConcurrentSearchingObj>();
                        List<string> targetKeyTemp = new List<string>();
                        ConcurrentSearchingRtn searchResTemp = ConcurrentSearchingRtn.AbortByNull;
                        List<List<string>> keyAllKeysTemp = new List<List<string>>();

                        targetKeyTemp.Add(aTuningSession.SessionID);
                        keyAllKeysTemp.Add(targetKeyTemp);

                        searchResTemp = IsActionAllowed(TAction.ChangeLabName, keyAllKeysTemp, out aSearchingObjListTemp);
                        if (searchResTemp == ConcurrentSearchingRtn.AbortByNull)
                        {
                            TuningSession updSes = (TuningSession)BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_ModifySessionName, TQueueUserControl.ucTuneMainMidUI), aTuningSession);
                            if (updSes != null)
                            {
                                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_UpdateSession, TQueueUserControl.ucTuneMainMidUI), updSes);
                            }
                            rtn = updSes;
                        }
                    }
                    break;

                case TAction.SetConnectionAndSchema:
                    BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_SetConnectionAndSchema, TQueueUserControl.ucTuneMainMidUI), aTuningSession);
                    break;

                case TAction.LabImportLabFromOptQ:
                    BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_LabImportLabFromOptQ, TQueueUserControl.ucTuneMainMidUI), aTuningSession);
                    break;
            }

            return rtn;
        }

        /// <summary>
        /// Adds or replaces one session in FullTuningSessionList as the list-load Content replies
        /// arrive.
        /// </summary>
        private object Return_Lab_GetLabList_Update(Object aObject)
        {
            TLogMessage.SendLog(LogCategory.TuningLab, "Do Return_Lab_GetLabList_Update");
            if (aObject != null)
            {
                TuningSession aTuningSession = null;
                aTuningSession = (TuningSession)aObject;
                if (aTuningSession != null)
                {
                    FullTuningSessionList.UpdateOrAddSession(aTuningSession);
                }
            }
            return null;
        }

        /// <summary>
        /// Side effect: a session in Rewrite mode takes the Mode of the session held by its tab,
        /// changing the object passed in. The icon itself depends only on the status, through
        /// GetLabStatusImageIdx and GetLabImage.
        /// </summary>
        private void UpdateLabIcon(object aObject)
        {
            TuningSession aSession = aObject as TuningSession;
            if (aSession != null)
            {

                if (aSession.Mode == LabMode.Rewrite)
                {
                    XtraTabPage tbp = ucSessionTabControl1.GetTabPage(aSession);
                    if (tbp != null)
                    {
                        TuningSession ts = tbp.Tag as TuningSession;
                        if (ts != null)
                        {
                            aSession.Mode = ts.Mode;
                        }
                    }
                }

                ucSessionTabControl1.SetTabIcon(GetLabImage(GetLabStatusImageIdx(aSession)), aSession);
            }
        }

        /// <summary>
        /// Copies the incoming session into the one held by its tab; sessions without a tab are
        /// ignored.
        /// </summary>
        private void UpdateLabTabData(Object aLab)
        {
            if (aLab != null && aLab is TuningSession)
            {
                if (ucSessionTabControl1.GetTabPage(aLab) != null)
                {
                    if (ucSessionTabControl1.GetTabPage(aLab).Tag != null)
                    {
                        ((TuningSession)ucSessionTabControl1.GetTabPage(aLab).Tag).UpdateTunSession((TuningSession)aLab);
                    }
                }
            }
        }

        /// <summary>
        /// Status reply handling: icon first, then tab data, then the main UI is told.
        /// </summary>
        private object Return_UpdateTuningLabStatus(Object aObject)
        {
            TuningSession aSession = aObject as TuningSession;
            if (aSession != null)
            {
                UpdateLabIcon(aSession);
                UpdateLabTabData(aSession);
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_UpdateSession, TQueueUserControl.ucTuneMainMidUI), aSession);
            }
            return null;
        }


        /// <summary>
        /// Sessions from the last list load that are not already open. With no tabs it returns
        /// FullTuningSessionList itself, not a copy. Otherwise it returns scenario-less clones
        /// minus every ID found on a tab; for example, list A, B, C with B open gives clones of A
        /// and C.
        /// </summary>
        private TuningSessions GetNonOpenedTuningSession()
        {
            List<List<string>> sessionIDs = GetAllSessionID();
            if (sessionIDs.Count == 0)
                return FullTuningSessionList;

            TuningSessions rtn = new TuningSessions();
            for (int i = 0; i < FullTuningSessionList.Count; i++)
            {
                rtn.UpdateOrAddSession(FullTuningSessionList.Sessions[i].CloneWithoutScenario());
            }
            for (int i = 0; i < FullTuningSessionList.Count; i++)
            {
                for (int j = 0; j < sessionIDs.Count; j++)
                {
                    if (sessionIDs[j].Count > 0)
                    {
                        if (FullTuningSessionList.Sessions[i].SessionID == sessionIDs[j][0].ToString())
                        {
                            rtn.RemoveSession(FullTuningSessionList.Sessions[i].SessionID);
                        }
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Picker kept between opens and refilled with the current list each time instead of being
        /// rebuilt.
        /// </summary>
        frmLoadLabSession LoadLabForm;
        /// <summary>
        /// Shows the picker modally over this control and records feature enter and exit statistics
        /// around it. On OK it adds a tab with its icon for each chosen session.
        /// </summary>
        private void SelectSessionsToOpen()
        {
            TuningSessions nonOpenSessions = GetNonOpenedTuningSession();


            if (LoadLabForm == null)
            {
                LoadLabForm = new frmLoadLabSession(this, nonOpenSessions);
            }
            else
            {
                LoadLabForm.LoadLabSessionList(nonOpenSessions);
            }

            Guid featureGuid1 = UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeSQL", "OpenSession");
            LoadLabForm.ShowDialog(this);
            UserStatisticsCollector.Instance.SendFeatureExitEvent(featureGuid1, "OptimizeSQL", "OpenSession");

            if (LoadLabForm.DialogResult == DialogResult.OK)
            {
                TuningSessions TunToOpen = LoadLabForm.SelectedLabSessions;

                for (int i = 0; i < TunToOpen.Count; i++)
                {
                    if (ucSessionTabControl1.InvokeRequired)
                    {
                        ucSessionTabControl1.AddPage(GetSessionNameWithConnectionString(TunToOpen.Sessions[i]), TunToOpen.Sessions[i]);
                        UpdateLabIcon(TunToOpen.Sessions[i]);
                    }
                    else
                    {
                        ucSessionTabControl1.AddPage(TunToOpen.Sessions[i].Name, TunToOpen.Sessions[i]);
                        UpdateLabIcon(TunToOpen.Sessions[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Completes the list load under the shared lock: clears the loading flag, opens the
        /// picker, and releases the read lock on the open-session key with RemoveOldLock. Off the
        /// UI thread the picker is queued with BeginInvoke, so the lock can be released before it
        /// shows. On the UI thread the modal picker runs first and the lock is held until it
        /// closes.
        /// </summary>
        private void Return_Lab_GetLabList_Complete(object aObject)
        {
            IsLockGetLabListCreated();
            lock (lockGetLabList)
            {
                IsLabLoading = false;
                IsLabListLoaded = true;
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(SelectSessionsToOpen));
                }
                else
                {
                    SelectSessionsToOpen();
                }

                if (BaseUserControlObj != null)
                {
                    List<TConcurrentSearchingObj> aSearchingObjList = new List<TConcurrentSearchingObj>();
                    TConcurrentSearchingObj aSearchingObject = new TConcurrentSearchingObj(
                        new TConcurrentObj(new List<string> { FOpenSessionHardKey }, TLabProcessing.LoadLab, null),
                        ConcurrentAction.RemoveOldLock);

                    aSearchingObjList.Add(aSearchingObject);
                    ConcurrentSearchingRtn releaseLockRes = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                }



            }
        }




        private void ShowLabListError()
        {
        }


        /// <summary>
        /// Selects each tab whose session has this ID as a system-driven change, so no LeaveLab
        /// message appears; no match leaves the selection alone.
        /// </summary>
        private void FocusTuningSession(string aSessionID)
        {
            for (int i = 0; i < ucSessionTabControl1.PageCount; i++)
            {
                Object aObject = ucSessionTabControl1.GetTabPage(i).Tag;
                if (aObject != null && aObject is TuningSession)
                {
                    if (((TuningSession)aObject).SessionID == aSessionID)
                    {
                        SystemChangeTab = true;
                        ucSessionTabControl1.SelectedPage = ucSessionTabControl1.GetTabPage(aObject);
                        SystemChangeTab = false;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the first tab holding a session with the same ID, then stops; unknown IDs are
        /// ignored.
        /// </summary>
        private void UpdateTuningSession(TuningSession aSession)
        {
            if (aSession != null && aSession != null)
            {
                String SessionId = aSession.SessionID;
                for (int i = 0; i < ucSessionTabControl1.PageCount; i++)
                {
                    Object aObject = ucSessionTabControl1.GetTabPage(i).Tag;
                    if (aObject != null && aObject is TuningSession)
                    {
                        if (((TuningSession)aObject).SessionID == SessionId)
                        {
                            ((TuningSession)ucSessionTabControl1.GetTabPage(i).Tag).UpdateTunSession(aSession);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Icon categories; GetLabImage maps only New, Modified, Saved and Recovered to an image.
        /// </summary>
        private enum NodeIconForJobStatus
        {
            Review = 0,
            Working,
            Complete,
            Paused,
            Abort,
            New,
            Saved,
            Modified,
            Recovered
        }

        /// <summary>
        /// FileCorrupted shows the Modified icon; Default and any other status show Saved.
        /// </summary>
        private static NodeIconForJobStatus GetLabStatusImageIdx(TuningSession st)
        {
            switch (st.LabSessionStatus)
            {
                case TLabSessionStatus.Modified:
                case TLabSessionStatus.FileCorrupted:
                    return NodeIconForJobStatus.Modified;

                case TLabSessionStatus.New:
                    return NodeIconForJobStatus.New;

                case TLabSessionStatus.Saved:
                    return NodeIconForJobStatus.Saved;

                case TLabSessionStatus.Default:
                default:
                    return NodeIconForJobStatus.Saved;
            }
        }

        /// <summary>
        /// Icon for a session in the picker: Saved stays Saved, and any other status shows as
        /// Recovered.
        /// </summary>
        private static NodeIconForJobStatus GetLabStatusImageIdxForOpen(TuningSession st)
        {
            if (st.LabSessionStatus == TLabSessionStatus.Saved)
            {
                return NodeIconForJobStatus.Saved;
            }
            else
            {
                return NodeIconForJobStatus.Recovered;
            }

        }

        /// <summary>
        /// Same filter as GetModifiedSessions but returns IDs; answers Lab_GetModifiedSessionID.
        /// </summary>
        private List<string> GetModifiedSessionID()
        {
            List<string> rtnList = new List<string>();
            for (int i = 0; i < ucSessionTabControl1.PageCount; i++)
            {
                object tagObj = ucSessionTabControl1.GetTabPage(i).Tag;
                if (tagObj != null && tagObj is TuningSession)
                {
                    if (((TuningSession)tagObj).LabSessionStatus == TLabSessionStatus.Modified ||
                        ((TuningSession)tagObj).LabSessionStatus == TLabSessionStatus.New)
                    {
                        rtnList.Add(((TuningSession)tagObj).SessionID);
                    }

                }
            }
            return rtnList;
        }

        /// <summary>
        /// Picker icon for a session. After the same Rewrite mode adjustment as UpdateLabIcon, the
        /// status maps to Saved or Recovered, and the image is taken from iglTree. Null is returned
        /// only when no index is found.
        /// </summary>
        public object GetSessionImage(TuningSession aSession)
        {

            if (aSession.Mode == LabMode.Rewrite)
            {
                XtraTabPage tbp = ucSessionTabControl1.GetTabPage(aSession);
                if (tbp != null)
                {
                    TuningSession ts = tbp.Tag as TuningSession;
                    if (ts != null)
                    {
                        aSession.Mode = ts.Mode;
                    }
                }
            }

            object rtn = null;
            int iImageIdnex = -1;

            iImageIdnex = GetLabImage(GetLabStatusImageIdxForOpen(aSession));

            if (iImageIdnex >= 0)
            {
                rtn = iglTree.Images[iImageIdnex];
            }
            return rtn;

        }

        /// <summary>
        /// Example: Modified gives 49; Review, Working, Complete, Paused and Abort match no case
        /// and give -1.
        /// </summary>
        private static int GetLabImage(NodeIconForJobStatus aNodeIconStatus)
        {
            int rtn = -1;
            switch (aNodeIconStatus)
            {
                case NodeIconForJobStatus.New:
                    rtn = C_Lab_New;
                    break;
                case NodeIconForJobStatus.Modified:
                    rtn = C_Lab_Modify;
                    break;
                case NodeIconForJobStatus.Saved:
                    rtn = C_Lab_Save;
                    break;
                case NodeIconForJobStatus.Recovered:
                    rtn = C_Lab_Recovered;
                    break;



            }
            return rtn;
        }

        /// <summary>
        /// Refreshes the tab's session, then copies ParsingSchema explicitly so the schema follows
        /// the incoming session.
        /// </summary>
        private void UpdateTabInfo(TuningSession aTun)
        {
            XtraTabPage tbp = ucSessionTabControl1.GetTabPage(aTun);
            if (tbp != null)
            {

                TuningSession ts = tbp.Tag as TuningSession;
                if (ts != null)
                {
                    ts.UpdateTunSession(aTun);
                    ts.ParsingSchema = aTun.ParsingSchema;
                }
            }
        }

        private void ucSQLLabSessionTabMidUI_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After a session tab is removed, the session is handed to the send-back-to-queue step.
        /// When the last tab closes, the main UI is told the focus moved to a blank session and is
        /// brought to front with no session.
        /// </summary>
        private void ucSessionTabControl1_OnAfterRemoveTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            if (e.TagObject != null && e.TagObject is TuningSession)
            {
                TuningSession aTun = (TuningSession)e.TagObject;

                Action_OnTab(TAction.Lab_CloseSession_SendBackToQueue, TActionScope.All, aTun);
            }

            if (ucSessionTabControl1.PageCount == 0)
            {
                if (BaseUserControlObj != null)
                {
                    TuningSession defaultTun = new TuningSession();
                    BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_FocusedSessionChanged, TQueueUserControl.ucTuneMainMidUI), defaultTun);
                    BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_BringUIToFront, TQueueUserControl.ucTuneMainMidUI), null);
                }
            }
        }

        /// <summary>
        /// Passes STS rebar data to the controller and returns its result, or null.
        /// </summary>
        public object LoadSessionFromSTS(LabRebarData aRebarData)
        {
            if (aRebarData != null && aRebarData != null)
            {
                object rtn = Action_OnTab(TAction.LabRebarDataIntegration, aRebarData);
                return rtn;
            }
            return null;
        }

        /// <summary>
        /// Public delete entry. Optimize Queue sessions are refused with a message. Otherwise the
        /// delete runs with or without the confirmation prompt, and the deleted session or null is
        /// returned.
        /// </summary>
        public TuningSession DeleteSession(TuningSession aTun, bool prompt)
        {
            if (aTun != null && aTun != null)
            {
                if (aTun.FromProductModule == TBaseCommon.ProductModule.OptimizeQueue)
                {
                    ShowMessage.Error(rcTuningLab.Error_OptQLabSessionFunctionNotAllowed, MessageBoxButtons.OK);
                    return null;
                }
                object rtn = Action_OnTab(prompt ? TAction.DeleteLabWithPrompt : TAction.DeleteLabWithoutPrompt, TActionScope.AllHighlighted, aTun);
                return rtn as TuningSession;
            }
            return null;
        }

        /// <summary>
        /// A null result (refused, declined, or not deleted by the controller) cancels the tab
        /// deletion.
        /// </summary>
        private void ucSessionTabControl1_OnDeleteTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            if (DeleteSession((TuningSession)e.TagObject, true) == null)
                e.Cancel = true;
        }

        private void ucSessionTabControl1_OnAfterDeleteTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {

        }
        private void ucSessionTabControl1_OnSetTabName(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            if (e.TagObject != null && e.TagObject is TuningSession)
            {
                TuningSession aTun = (TuningSession)e.TagObject;
                string hashMark = string.Empty;
                e.TabName = aTun.Name + hashMark;
            }
        }

        /// <summary>
        /// Caption source for the header: the plain session name without the connection suffix, or
        /// null for a tag that is not a session.
        /// </summary>
        private string ucSessionTabControl1_OnGetTabName(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            if (e.TagObject != null && e.TagObject is TuningSession)
            {
                return ((TuningSession)e.TagObject).Name;
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the popup captions whenever the popup is about to open, so the current default
        /// mode is marked.
        /// </summary>
        private void ucSessionTabControl1_OnBeforeCreateSessionPopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            InitCreateSessionPopup();
        }

        /// <summary>
        /// Lets the main UI handle the session being left before the switch happens.
        /// </summary>
        private void ucSessionTabControl1_OnTabSelectedPageChanging(object sender, ucSessionTabHeaderControl.TabPageChangedEventArgs e)
        {
            if (BaseUserControlObj == null)
                return;
            TuningSession preTun = e.PreSelectedTab.TagObject as TuningSession;
            if (preTun != null)
            {
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_BeforebeSessionChanged, TQueueUserControl.ucTuneMainMidUI), preTun);
            }
        }

        /// <summary>
        /// Sets up the create popup: the single create button is hidden, Plan Explorer is offered
        /// only in the dev version, and the switch item names the other mode. The default mode's
        /// button caption gets the Default flag, which is removed before it is appended, so
        /// repeated calls leave one copy. The tooltip shows that caption, and other default modes
        /// leave captions unchanged.
        /// </summary>
        private void InitCreateSessionPopup()
        {
            string flag = rcTuningLab.Default;
            string setDefaultText = rcTuningLab.SwitchDefaultSessionTypeTo;

            ucSessionTabControl1.btnCreate.Visible = false;
            ucSessionTabControl1.btnCreatePopup.Visible = true;
            ucSessionTabControl1.btnCreatePopup.ToolTipTitle = rcTuningLab.CreateSession;
                        
            ucSessionTabControl1.btnCreatePlanExplorer.Visible = LabCommon.IsDevVersion;   
            switch (TParaQueue.Instance.DefaultCreateTuningSessionMode)
            {
                case Oracle.Common.LabMode.SQLRewrite:
                    ucSessionTabControl1.btnSetCreateSessionDefaultMode.Caption = setDefaultText + rcLabCommon.SessionMode_PlanControl;
                    ucSessionTabControl1.btnCreateSessionRewrite.Caption = ucSessionTabControl1.btnCreateSessionRewrite.Caption.Replace(flag, "") + flag;
                    ucSessionTabControl1.btnCreateSessionBaseline.Caption = ucSessionTabControl1.btnCreateSessionBaseline.Caption.Replace(flag, "");
                    ucSessionTabControl1.btnCreatePopup.ToolTip = ucSessionTabControl1.btnCreateSessionRewrite.Caption;
                    break;

                case Oracle.Common.LabMode.Baseline:
                    ucSessionTabControl1.btnSetCreateSessionDefaultMode.Caption = setDefaultText + rcLabCommon.SessionMode_SQLRewrite;
                    ucSessionTabControl1.btnCreateSessionBaseline.Caption = ucSessionTabControl1.btnCreateSessionBaseline.Caption.Replace(flag, "") + flag;
                    ucSessionTabControl1.btnCreateSessionRewrite.Caption = ucSessionTabControl1.btnCreateSessionRewrite.Caption.Replace(flag, "");
                    ucSessionTabControl1.btnCreatePopup.ToolTip = ucSessionTabControl1.btnCreateSessionBaseline.Caption;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Popup setup always runs; the description-page values are set up in the main UI only once
        /// a base control is linked.
        /// </summary>
        private void UpdateUIVisibility()
        {
            InitCreateSessionPopup();

            if (BaseUserControlObj == null)
                return;

            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_InitDescPageValues, TQueueUserControl.ucTuneMainMidUI), null);
        }



        /// <summary>
        /// Plan Explorer tabs follow the same create path, with their own name counter.
        /// </summary>
        private void ucSessionTabControl1_OnCreatePlanExplorerTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            this.OnCreateSession(e, LabMode.PlanExplorer);
        }

        private void ucSessionTabControl1_OnAfterCreatePlanExplorerTab(object sender, ucSessionTabHeaderControl.CommonActionEventArgs e)
        {
            this.OnAfterCreateSession(e);
        }
    }
}
