using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraCharts;
using ActiproSoftware.UIStudio.Dock;
using System.Drawing;
using DevExpress.XtraBars;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.SQLWorkload;

namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    public class ucSQLLabDeployPage : Quest.Tuning.Common.AsyncOnSizeChangedBaseXtraUserControl
    {
        TuningSession FCurrentSession = null;

        ucSQLLabMainMidUI FSQLLabMainMidUIRef;

        public ucSQLLabMainMidUI SQLLabMainMidUIRef
        {
            get
            {
                return FSQLLabMainMidUIRef;
            }
            set
            {
                FSQLLabMainMidUIRef = value;
            }
        }
        System.ComponentModel.IContainer components = null;

        public event TGeneralProcInUI FExecuteInUIToUserControl;
        public event TConcurrentManipulation FConcurrentManipulation;

        public ucSQLLabDeployPage()
        {
            InitializeComponent();

            ucPlan.Init(Quest.Tuning.Common.Business.TDatabaseType.Oracle, TParaComm.Instance.LanguageName_ForApplication);  // bug 124870
            ucPlan.PanlTabVisable = false;
            ucPlan.VirtualPlanTabVisible = false;
            ucPlan.ShowPlanStep += ucExplainPlan_ShowPlanStep;
            ucPlan.ShowPlanHelp += ucExplainPlan_ShowPlanHelp;

            MenuPopup TMenuPopup = new Quest.Tuning.Common.MenuPopup();
            TMenuPopup.ShowOpenButton = false;
            TMenuPopup.ShowUndoRedoButton = false;
            TMenuPopup.ShowCopyButton = true;
            TMenuPopup.ShowCutButton = true;
            TMenuPopup.ShowPasteButton = true;
            TMenuPopup.ShowDeleteButton = true;
            TMenuPopup.ShowSelectAllButton = true;
            TMenuPopup.ShowSaveButton = true;
            TMenuPopup.ShowPrintButton = true;
            sqlTextEditorCtrl1.AttachCommonPopup(TMenuPopup);

            Quest.Tuning.Oracle.ConnectionPoolWrapper.TConnectionManager.OnConnected += TConnectionManager_OnConnected;
            // A static event: the handler goes with the page, so a closed window's page is not called.
            this.Disposed += (sender, e) => Quest.Tuning.Oracle.ConnectionPoolWrapper.TConnectionManager.OnConnected -= TConnectionManager_OnConnected;

            ucPlan.SetNoSQLMsgShowReferToSQLDetail(true);
            if (FCurrentSession != null)
            {
                switch (FCurrentSession.Mode)
                {
                    case LabMode.Queue_Tuning_Lab:
                        break;
                    case LabMode.Queue_Monitor_Lab:
                        ucPlan.SetLabModeForPanelMessage(LabModeInPlan.Monitor);
                        break;
                    case LabMode.Queue_Monitor_Recent_Lab:
                        ucPlan.SetLabModeForPanelMessage(LabModeInPlan.MonitorRecent);
                        break;
                    default: break;
                }
            }          
            tlwSQLText.Text = rcSQLLabDeployBaseline.EquivalentSQL;
        }

        // Bug 125700: Named this way so that there are no conflicts with the inherited Misc class LoadLayout().
        internal void LoadLayout()
        {
            SaveLoadLayout.LoadDockManager(Quest.Tuning.Oracle.Common.TOracleCommon.rsLayoutsRM, dockManager1, "QueueTuningSQLDeployDock.xml");
            ucPlan.LoadPlanUserPreference("QueueTuningSQLDeployPlan.xml");
            tlwSQLText.Text = rcSQLLabDeployBaseline.EquivalentSQL;
        }

        internal void SaveLayout()
        {
            SaveLoadLayout.SaveDockManager(dockManager1, "QueueTuningSQLDeployDock.xml");
            ucPlan.SavePlanUserPreference("QueueTuningSQLDeployPlan.xml", null);
        }

        public static void ResetDefaultLayout()
        {
            SaveLoadLayout.DeleteLayout("QueueTuningSQLDeployDock.xml");
            ucExplainPlan.ResetDefaultLayout("QueueTuningSQLDeployPlan.xml");
        }
        
        #region Public Properties
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(null)]
        public TuningSession CurrentSession
        {
            get
            {
                return FCurrentSession;
            }
            set
            {
                if (FCurrentSession != value)
                {
                    ucPlan.HasBaselinedPlan = false;
                    ucPlan.ActualPlanOutdated = false;
                    ucPlan.VirtualPlanOutdated = false;
                    FCurrentSession = value;
                    ucSQLLabDeployUI1.CurrentSession = value;
                    switch (ucSQLLabDeployUI1.CurrentSession.Mode)
                    {
                        case LabMode.Queue_Tuning_Lab:
                            break;
                        case LabMode.Queue_Monitor_Lab:
                            ucPlan.SetLabModeForPanelMessage(LabModeInPlan.Monitor);
                            break;
                        case LabMode.Queue_Monitor_Recent_Lab:
                            ucPlan.SetLabModeForPanelMessage(LabModeInPlan.MonitorRecent);
                            break;
                        default: break;
                    }
                }          
            }
        }
        #endregion

        #region Respond to batch change
        public void BeginBatchAdd()
        {
            ucSQLLabDeployUI1.BeginBatchAdd();
        }
        public void BeginBatchRemove()
        {
            ucSQLLabDeployUI1.BeginBatchRemove();
        }
        public void BeginBatchRestart()
        {
            ucSQLLabDeployUI1.BeginBatchRestart();
        }
        public void EndBatchRestart()
        {
            ucSQLLabDeployUI1.EndBatchRestart();
            ucSQLLabDeployUI1.ToggleUI(false);
        }
        public void EndBatchAdd(IList<Scenario> aScenarios)
        {
            ucSQLLabDeployUI1.EndBatchAdd(aScenarios);
            ucSQLLabDeployUI1.ToggleUI(false);
        }
        public void EndBatchRemove(IList<Scenario> aScenarios)
        {
            ucSQLLabDeployUI1.EndBatchRemove(aScenarios);
            ucSQLLabDeployUI1.ToggleUI(false);
        }
        #endregion Respond to batch change

        #region Respond to Session Update
        public void Return_SessionUpdated(TuningSession aSession)
        {
            if (aSession != null && aSession.Mode == LabMode.Queue_Monitor_Lab && aSession.ScenarioList.Count > 0
                && IsShown())                      // If SQLTuningLab exists
            {
                Scenario scen = aSession.GetScenarioById(0);
                if (scen != null && FormattedUnformattedSQLUtil.EitherSQLText(scen) != null)
                    LoadAll();
            }
        }
        #endregion Respond to Session Update

        #region Concurrent, Action
        private ConcurrentSearchingRtn Concurrent(List<List<string>> keys, object action, object status, ConcurrentAction ConcurrentAction)
        {
            return LabCommon.Concurrent(FConcurrentManipulation, keys, action, status, ConcurrentAction);
        }

        private ConcurrentSearchingRtn Concurrent(List<List<string>> keys, object action, object status, ConcurrentAction ConcurrentAction, ref List<TConcurrentSearchingObj> aSearchingObjList)
        {
            return LabCommon.Concurrent(FConcurrentManipulation, keys, action, status, ConcurrentAction, ref aSearchingObjList);
        }

        private ConcurrentSearchingRtn Concurrent(List<string> aKey, object action, object status, ConcurrentAction ConcurrentAction)
        {
            return LabCommon.Concurrent(FConcurrentManipulation, aKey, action, status, ConcurrentAction);
        }

        private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, List<TConcurrentSearchingObj> aSearchingObjList)
        {
            aSearchingObjList = new List<TConcurrentSearchingObj>();
            ConcurrentSearchingRtn AlertMask = ConcurrentSearchingRtn.NoCheck;
            switch (aActionWantToPerform)
            {
                case TAction.DeployBaseline:
                    AlertMask = Concurrent(Keys, TLabProcessing.DeployBaseline, null, ConcurrentAction.IsAllow, ref aSearchingObjList);
                    break;
                case TAction.BaselineScript:
                    AlertMask = Concurrent(Keys, TLabProcessing.BaselineScript, null, ConcurrentAction.IsAllow, ref aSearchingObjList);
                    break;
            }

            if (AlertMask == ConcurrentSearchingRtn.FoundHostAlert)
                ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);

            if (AlertMask == ConcurrentSearchingRtn.Errored)
                ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);

            return AlertMask;
        }

        private object Action(TAction aAction, object s)
        {
            List<TConcurrentSearchingObj> aSearchingObjList = new List<TConcurrentSearchingObj>();
            object retValue = null;

            ConcurrentSearchingRtn fAlert = ConcurrentSearchingRtn.NoCheck;
            List<List<string>> Keys = null;
            switch (aAction)
            {
                case TAction.DeployBaseline:
                    Keys = new List<List<string>>();
                    Keys.Add(LabCommon.ToKey(FCurrentSession, (Scenario)s));
                    fAlert = IsActionAllowed(aAction, Keys, aSearchingObjList);    // This is one of the key
                    break;
                default:
                    break;

            }
            if (fAlert == ConcurrentSearchingRtn.FoundHostAlert) return null;  // Note: the objection of below switch is to do retrieve, and that's don't need conf. 

   
            TuningSession WorkingSession = null;
            switch (aAction)
            {
                case TAction.BaselineScript:
                case TAction.DeployBaseline:
                    if (!SQLLabMainMidUIRef.GetLabConnectionAndSchema(ref FCurrentSession, true))  // it contains SetConnectionSchema
                        return null;
                    if (FCurrentSession.Mode == LabMode.Queue_Monitor_Lab)
                    {
                        if (!LabCommon.SupportBaseline(FCurrentSession, false))
                            return null;
                    }
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    WorkingSession = FCurrentSession.CloneWithoutScenario((Scenario)s);
                    break;

            }

            switch (aAction)
            {
                case TAction.LoadScenarioDetailFromEngine:
                    Scenario NewScen = new Scenario(((Scenario)s).ScenarioID); 
                    NewScen.LoadWithBaselineSQLText = true;
                    WorkingSession = FCurrentSession.CloneWithoutScenario(NewScen);
                    retValue = FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_GetScenario, TQueueUserControl.ucTuneMainMidUI), WorkingSession);
                    break;

                case TAction.LoadDeployResultFromEngine:
                    WorkingSession = FCurrentSession.CloneWithoutScenario(new Scenario(((Scenario)s).ScenarioID));
                    retValue = FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_GetDeployDetail, TQueueUserControl.ucTuneMainMidUI), WorkingSession);
                    break;

                case TAction.GetSQLHandle:
                    WorkingSession = FCurrentSession.CloneWithoutScenario();
                    retValue = FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_GetSQLHandle, TQueueUserControl.ucTuneMainMidUI), WorkingSession);
                    break;

                case TAction.SetSQLAndPlan:
                    SetSQLAndPlan((Scenario)s, true);
                    break;

                case TAction.IsShown:
                    retValue = FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_IsDeployPageShown, TQueueUserControl.ucTuneMainMidUI), null);
                    break;
                case TAction.DeployBaseline:
                    retValue = FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_DeployBaseline, TQueueUserControl.ucTuneMainMidUI), WorkingSession);
                    break;
                case TAction.BaselineScript:
                    retValue = FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_BaselineScript, TQueueUserControl.ucTuneMainMidUI), WorkingSession);
                    break;
                case TAction.HasPlan:
                    return !string.IsNullOrEmpty(ucPlan.Xml);
                case TAction.SendSQLHandleToManagePlan:
                    // TAction.OpenManagePlan will get skeys from data structure, so it fits.
                    retValue = FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_SendSQLHandleToManagePlan, TQueueUserControl.ucTuneMainMidUI), s);
                    break;
                case TAction.OpenManagePlan:
                    retValue = FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_OpenManagePlan, TQueueUserControl.ucTuneMainMidUI), s);
                    break;
                case TAction.GetOriginalPlan:
                    retValue = FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_GetPlan_FromComparer, TQueueUserControl.ucTuneMainMidUI), FCurrentSession.CloneWithoutScenario(new Scenario(0)));  // This is for the plan baseline, for ori and baselined, we could use either session (ori or scenario specific)
                    break;
            }
            return retValue;
        }

        object ucSQLLabDeployUI1_OnAction(TAction aAction, object s)
        {
            return Action(aAction, s);
        }
        #endregion Concurrent, Action

        #region 
        public int ScenarioID
        {
            get
            {
                return ucSQLLabDeployUI1.ScenarioID;
            }
        }

        public void Return_OutdateFlag(Scenario scen, bool DirectSkipOutdatedFlag)
        {
            if (scen.ScenarioID == ScenarioID && IsShown())
            {
                bool skipFlag = DirectSkipOutdatedFlag || (bool)FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_DuringIgnoreOutdatedFlagProcess, TQueueUserControl.ucTuneMainMidUI), ScenarioID);

                ucPlan.ActualPlanOutdated = (!skipFlag && LabCommon.IsOutdated(scen.ExplainPlanFlag));

                if (!skipFlag)
                {
                    ucPlan.ReloadWarningPanelXML();
                }
            
                ucSQLLabDeployUI1.ToggleUI(false);
            }
        }

        public void Return_GetPlan(TuningSession tuneLab)
        {
            if (tuneLab != null && FCurrentSession!= null
                && tuneLab.SessionID == FCurrentSession.SessionID
                        && tuneLab.ScenarioList.Count > 0 && IsShown())                      // If SQLTuningLab exists
            {
                Scenario ThisScenario = tuneLab.ScenarioList[0];
                FCurrentSession.UpdateScenario(ThisScenario);
                int fScenarioID = ThisScenario.ScenarioID;
                if (ScenarioID == fScenarioID && ThisScenario.Status != TLabScenarioStatus.GettingPlan)
                {
                    if (!StatusUtil.IsGetPlanEndWithoutPlan(ThisScenario.Status))
                    {
                        SetSQLAndPlan(ThisScenario, false);
                    }
                    else
                    {
                        ClearExplainPlan();
                    }
                    ucSQLLabDeployUI1.ToggleUI(false);
                }
            }
        }

        private void SetSQLAndPlan(Scenario scen, bool LoadDetail)
        {
            if (scen.ScenarioID == ScenarioID)
            {
                FormattedUnformattedSQLUtil.AssignBothSQLText(sqlTextEditorCtrl1, scen);

                if (!string.IsNullOrEmpty(scen.ScenarioName))
                    tlwSQLText.Text = rcSQLLabDeployBaseline.EquivalentSQLFor + scen.ScenarioName;
                else
                    tlwSQLText.Text = rcSQLLabDeployBaseline.EquivalentSQL;

                if (!scen.HasExplainPlan() & LoadDetail)
                      ClearExplainPlan();
                bool WillSkipOutdate = (bool)FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_DuringIgnoreOutdatedFlagProcess, TQueueUserControl.ucTuneMainMidUI), scen.ScenarioID);
                LabCommon.PopulatePlan(scen, ucPlan, false, FCurrentSession.Mode == LabMode.Queue_Monitor_Recent_Lab, WillSkipOutdate, string.IsNullOrEmpty(sqlTextEditorCtrl1.SQLText), !String.IsNullOrEmpty(FCurrentSession.PlanBaselineInUse), true);
                ucPlan.ShowActualPlan();   // This is the correct location for this command to trigger the bitmap buttons list to be added to the tab bar at bottom (defect 128220: plans not offering text load status).

                if (scen.Status == TLabScenarioStatus.GettingPlan && scen.LabScenarioUIAction == TLabSessionAndScenarioUIAction.PlanRetrieved)
                {
                    ucPlan.ShowNoPlanMessage = false;
                    ClearExplainPlan();      // This is one of the key call that make the plan to be able to 'Explain the SQL Automatically'.
                    ucPlan.ShowNoPlanMessage = true;
                }

                // ALM 21315. We have a session, no new script. And this time user open the deploy, and then get plan
                // then script editor will not load the plan.
                // include open the session and stay at tuning, click deploy to open the DeployWorkspace, done.
                if (scen.HasExplainPlan() && scen.ScenarioID == 0 && !LoadDetail && !LabCommon.IsOutdated(scen.ExplainPlanFlag))
                {
                    Requery();
                }
            }
        }
        public void ClearExplainPlan()
        {
            ucPlan.ActualPlanXml = string.Empty;
            ucPlan.HasBaselinedPlan = false;
            ucPlan.ActualPlanOutdated = false;
            ucPlan.VirtualPlanOutdated = false;

            if (ucPlan.CurrentPlanType == TPlanType.ActualPlan)
            {
                ucPlan.Clear();
                ucPlan.ShowActualPlan();
            }
        }
        public void ClearActualPlan(TuningSession tuneLab, Scenario scen)
        {
            // Sometimes, when there's not reload detail of the cached scenario, then sometimes there's no explain plan
            // (<-- any way, maybe ucDeploy doesn't care of detail and can always get plan for itself)
            if (tuneLab != null && FCurrentSession != null
                && tuneLab.SessionID == FCurrentSession.SessionID
                    && scen != null && ScenarioID == scen.ScenarioID)
            {
                ClearExplainPlan();
                ucSQLLabDeployUI1.ToggleUI(false);
            }
        }
        #endregion

        #region GetPlan / AnalyzeWorkload
        private void ucPlan_OnExecute(object sender, EventArgs e)
        {
            if (ScenarioID != -1)
            {
                TuningSession tuningSession = FCurrentSession.CloneWithoutScenario(new Scenario(ScenarioID));
                FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_PreExecute_FromComparer, TQueueUserControl.ucTuneMainMidUI), tuningSession);
            }
        }

        private void ucPlan_OnAutoAnalyze(object sender, EventArgs e)
        {
            if (ScenarioID != -1)
            {
                TuningSession tuningSession = FCurrentSession.CloneWithoutScenario(new Scenario(ScenarioID));
                FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_AutoAnalyze_FromComparer, TQueueUserControl.ucTuneMainMidUI), tuningSession);
            }
        }
        private void ucPlan_OnGetPlan(object sender, EventArgs e)
        {
            if (ScenarioID != -1)
            {
               TuningSession tuningSession = FCurrentSession.CloneWithoutScenario(new Scenario(ScenarioID));
               FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_GetPlan_FromComparer, TQueueUserControl.ucTuneMainMidUI), tuningSession);
            }
        }
        #endregion

        #region Respond to PlanUI
        private string ucPlan_OnCustomNoPlanMessage(TPlanType aPlanType)
        {
            return TPlanFlagHelper.GetCustomNoPlanMessage(FCurrentSession, ScenarioID, aPlanType);
        }

        private string ucPlan_OnProvideWarningText(TPlanType planType, out string warningText, out bool iswarningText)
        {
            return TPlanFlagHelper.GetPlanWarningPanelXML(FCurrentSession, ScenarioID, planType, true, out warningText, out iswarningText);
        }
        #endregion
   
        #region Public functions
        public void ChooseScenario(int aScenarioID)
        {
            ucSQLLabDeployUI1.ScenarioID = aScenarioID;
        }

        public void LoadAll()
        {
            Cursor.Current = Cursors.WaitCursor;
            ucPlan.ShowNoPlanMessage = false;
            ClearExplainPlan();
            ucPlan.ShowNoPlanMessage = true;
            ucSQLLabDeployUI1.LoadAll();
            ucSQLLabDeployUI1.ToggleUI(false);
            Cursor.Current = Cursors.Default;
        }

        public void Requery()    // Ability: 1) session changes, 2) user got back to deploy page and data outdates
        {
            if (IsShown())
            {
                Cursor.Current = Cursors.WaitCursor;
                ucSQLLabDeployUI1.Requery();
                ucSQLLabDeployUI1.ToggleUI(false);
                Cursor.Current = Cursors.Default;
            }
        }

        private bool IsShown()  // Tuning lab main page	
        {
            return (bool)Action(TAction.IsShown, null);
        }

        public void Return_Deploy(TuningSession returnObj)
        {
            ucSQLLabDeployUI1.Return_DeployUpdate(returnObj);
        }
        #endregion

        #region Event Handlers
        private void TConnectionManager_OnConnected(ConnectionProfile aProfile)              	// Once an connection associates with tuning lab connected, the whole app checkes it
        {
            // --- Work around to account for bug where the connect/disconnect function in not pointing at the correct TunignLab to lock/unlock widgets on connection (bug 92664)
            TLabConnectionTablesInfos.Instance.CanConnect(aProfile.ProfileString);
            // -------------------------------------------------------------------------  

            if (FCurrentSession == null)
                return;
            if (!IsShown())
                return;

            if (string.Equals(FCurrentSession.ConnectionProfile, aProfile.ProfileString, StringComparison.InvariantCultureIgnoreCase))
                Requery();
        }

        public void Return_SQLHandleUpdate(TuningSession incomingSession, bool aQueryForDeployResult)
        {
            if (IsShown())
            {
                ucSQLLabDeployUI1.Return_SQLHandleUpdate(incomingSession, aQueryForDeployResult);
            }
        }

        private void ucPlan_OnClickWarningPanel(TWarningPanelType WarnType)
        {
            if (WarnType == TWarningPanelType.AcceptedPlanWarningPanel) return;  // Not to do nothing
            if (WarnType == TWarningPanelType.ActualPlanWarningPanel)
            {
                if (ScenarioID == 0)
                {
                    Action(TAction.SendSQLHandleToManagePlan, FCurrentSession.SQLHandle);      // Save SQLHandle to buffer as a selection in Manage Stored Execution plans.
                }
                else
                {
                    Action(TAction.OpenManagePlan, sqlTextEditorCtrl1.SQLText);             // Open execution plans dialog using executing SQL as description filter text. 
                }
            }
        }

        public void ToggleUI()
        {
            ucSQLLabDeployUI1.ToggleUI(false);
        }
        #endregion 

        #region Event Handlers
        // ucExplainPlan.OnShowPlanStep and ucExplainPlan.OnShowPlanHelp can share the same code below bug two parameter is different
        private void ucExplainPlan_ShowPlanStep(Int32 TopicId)
        {
            TOracleCommon.ShowOracleHelpTopic(this, TopicId);
        }

        private void ucExplainPlan_ShowPlanHelp(Int32 TopicId)
        {
            TOracleCommon.ShowOracleHelpTopic(this, TopicId);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabDeployPage));
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.tlwDeployUI = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucSQLLabDeployUI1 = new Quest.Tuning.Oracle.Queue.TuningLab.ucSQLLabDeployUI();
            this.tlwSQLText = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.sqlTextEditorCtrl1 = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.tlwPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.ucPlan = new Quest.Tuning.Common.ucExplainPlan();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.dockContainerContainer1 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwDeployUI.SuspendLayout();
            this.tlwSQLText.SuspendLayout();
            this.tlwPlan.SuspendLayout();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.dockContainerContainer1.SuspendLayout();
            this.toolWindowContainer3.SuspendLayout();
            this.SuspendLayout();

            // dockManager1
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.RoundedFlatTabs;
            this.dockManager1.HostContainerControl = this;
            this.dockManager1.ToolWindowsCanClose = false;
            this.dockManager1.ToolWindowsCanFloat = false;

            // tlwDeployUI
            this.tlwDeployUI.Controls.Add(this.ucSQLLabDeployUI1);
            resources.ApplyResources(this.tlwDeployUI, "tlwDeployUI");
            this.tlwDeployUI.DockedSize = new System.Drawing.Size(537, 420);
            this.tlwDeployUI.DockManager = this.dockManager1;
            this.tlwDeployUI.Key = "tlwDeployUI";
            this.tlwDeployUI.Name = "tlwDeployUI";

            // ucSQLLabDeployUI1
            this.ucSQLLabDeployUI1.Appearance.BackColor = System.Drawing.Color.FromArgb(249, 249, 251);
            this.ucSQLLabDeployUI1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucSQLLabDeployUI1, "ucSQLLabDeployUI1");
            this.ucSQLLabDeployUI1.CurrentSession = null;
            this.ucSQLLabDeployUI1.Name = "ucSQLLabDeployUI1";
            this.ucSQLLabDeployUI1.ScenarioID = -1;
            this.ucSQLLabDeployUI1.OnAction += new Quest.Tuning.Oracle.Queue.TuningLab.ucSQLLabDeployUI.object_TActionObject(this.ucSQLLabDeployUI1_OnAction);

            // tlwSQLText
            this.tlwSQLText.Controls.Add(this.sqlTextEditorCtrl1);
            resources.ApplyResources(this.tlwSQLText, "tlwSQLText");
            this.tlwSQLText.DockedSize = new System.Drawing.Size(537, 300);
            this.tlwSQLText.DockManager = this.dockManager1;
            this.tlwSQLText.Key = "tlwSQLText";
            this.tlwSQLText.Name = "tlwSQLText";

            // sqlTextEditorCtrl1
            resources.ApplyResources(this.sqlTextEditorCtrl1, "sqlTextEditorCtrl1");
            this.sqlTextEditorCtrl1.Modified = false;
            this.sqlTextEditorCtrl1.Name = "sqlTextEditorCtrl1";
            this.sqlTextEditorCtrl1.ReadOnly = true;
            this.sqlTextEditorCtrl1.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlTextEditorCtrl1.ShowOptimizeBatchMenuItem = false;
            this.sqlTextEditorCtrl1.ShowOptimizeGroupMenuItem = false;
            this.sqlTextEditorCtrl1.ShowOptimizeInQueueBtn = false;
            this.sqlTextEditorCtrl1.ShowOptimizeInSQLabBtn = false;
            this.sqlTextEditorCtrl1.ShowSavetoRepositoryBtn = false;
            this.sqlTextEditorCtrl1.ShowToolBar = false;
            this.sqlTextEditorCtrl1.SQLText = "";

            // tlwPlan
            this.tlwPlan.Controls.Add(this.ucPlan);
            resources.ApplyResources(this.tlwPlan, "tlwPlan");
            this.tlwPlan.DockedSize = new System.Drawing.Size(420, 270);
            this.tlwPlan.DockManager = this.dockManager1;
            this.tlwPlan.Key = "tlwPlan";
            this.tlwPlan.Name = "tlwPlan";

            // ucPlan
            this.ucPlan.Appearance.BackColor = System.Drawing.Color.FromArgb(249, 249, 251);
            this.ucPlan.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucPlan, "ucPlan");
            this.ucPlan.ForceShowActualStatComparisonButton = false;
            this.ucPlan.Name = "ucPlan";
            this.ucPlan.ShowAllPlanTablesButton = false;
            this.ucPlan.ShowAllPlanTablesChecked = false;
            this.ucPlan.ShowNoPlanMessage = true;
            this.ucPlan.OnCustomNoPlanMessage += new Quest.Tuning.Common.ucExplainPlan.stringTPlanType(this.ucPlan_OnCustomNoPlanMessage);
            this.ucPlan.OnProvideWarningText += new Quest.Tuning.Common.ucExplainPlan.stringTPlanTypeWarning(this.ucPlan_OnProvideWarningText);
            this.ucPlan.OnClickWarningPanel += new Quest.Tuning.Common.ucExplainPlan.voidTWarningPanelType(this.ucPlan_OnClickWarningPanel);
            this.ucPlan.OnGetPlan += new System.EventHandler(this.ucPlan_OnGetPlan);
            this.ucPlan.OnAutoAnalyze += new System.EventHandler(this.ucPlan_OnAutoAnalyze);
            this.ucPlan.OnExecute += new System.EventHandler(this.ucPlan_OnExecute);

            // toolWindowContainer1
            this.toolWindowContainer1.Controls.Add(this.tlwDeployUI);
            this.toolWindowContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.Name = "toolWindowContainer1";

            // toolWindowContainer2
            this.toolWindowContainer2.Controls.Add(this.tlwSQLText);
            this.toolWindowContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.Name = "toolWindowContainer2";

            // dockContainerContainer1
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer1);
            this.dockContainerContainer1.Controls.Add(this.toolWindowContainer2);
            resources.ApplyResources(this.dockContainerContainer1, "dockContainerContainer1");
            this.dockContainerContainer1.DockManager = this.dockManager1;
            this.dockContainerContainer1.Name = "dockContainerContainer1";
            this.dockContainerContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.dockContainerContainer1.SelectedToolWindow = null;

            // toolWindowContainer3
            this.toolWindowContainer3.Controls.Add(this.tlwPlan);
            resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Name = "toolWindowContainer3";

            // autoHideTabStripPanel1
            this.autoHideTabStripPanel1.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel1, "autoHideTabStripPanel1");
            this.autoHideTabStripPanel1.DockManager = this.dockManager1;
            this.autoHideTabStripPanel1.Name = "autoHideTabStripPanel1";

            // autoHideContainer1
            this.autoHideContainer1.AutoHideTabStripPanel = this.autoHideTabStripPanel1;
            this.autoHideContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer1, "autoHideContainer1");
            this.autoHideContainer1.Name = "autoHideContainer1";

            // autoHideTabStripPanel2
            this.autoHideTabStripPanel2.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel2, "autoHideTabStripPanel2");
            this.autoHideTabStripPanel2.DockManager = this.dockManager1;
            this.autoHideTabStripPanel2.Name = "autoHideTabStripPanel2";

            // autoHideContainer2
            this.autoHideContainer2.AutoHideTabStripPanel = this.autoHideTabStripPanel2;
            this.autoHideContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer2, "autoHideContainer2");
            this.autoHideContainer2.Name = "autoHideContainer2";

            // autoHideTabStripPanel3
            this.autoHideTabStripPanel3.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel3, "autoHideTabStripPanel3");
            this.autoHideTabStripPanel3.DockManager = this.dockManager1;
            this.autoHideTabStripPanel3.Name = "autoHideTabStripPanel3";

            // autoHideContainer3
            this.autoHideContainer3.AutoHideTabStripPanel = this.autoHideTabStripPanel3;
            this.autoHideContainer3.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer3, "autoHideContainer3");
            this.autoHideContainer3.Name = "autoHideContainer3";

            // autoHideTabStripPanel4
            this.autoHideTabStripPanel4.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel4, "autoHideTabStripPanel4");
            this.autoHideTabStripPanel4.DockManager = this.dockManager1;
            this.autoHideTabStripPanel4.Name = "autoHideTabStripPanel4";

            // autoHideContainer4
            this.autoHideContainer4.AutoHideTabStripPanel = this.autoHideTabStripPanel4;
            this.autoHideContainer4.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer4, "autoHideContainer4");
            this.autoHideContainer4.Name = "autoHideContainer4";

            // ucSQLLabDeployPage
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dockContainerContainer1);
            this.Controls.Add(this.autoHideContainer1);
            this.Controls.Add(this.autoHideContainer2);
            this.Controls.Add(this.toolWindowContainer3);
            this.Controls.Add(this.autoHideContainer3);
            this.Controls.Add(this.autoHideContainer4);
            this.Controls.Add(this.autoHideTabStripPanel2);
            this.Controls.Add(this.autoHideTabStripPanel4);
            this.Controls.Add(this.autoHideTabStripPanel3);
            this.Controls.Add(this.autoHideTabStripPanel1);
            this.Name = "ucSQLLabDeployPage";
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwDeployUI.ResumeLayout(false);
            this.tlwDeployUI.PerformLayout();
            this.tlwSQLText.ResumeLayout(false);
            this.tlwPlan.ResumeLayout(false);
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.dockContainerContainer1.ResumeLayout(false);
            this.toolWindowContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion

        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.DockContainerContainer dockContainerContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwDeployUI;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLText;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwPlan;
        private Quest.Tuning.Common.ucExplainPlan ucPlan;
        private ucSQLLabDeployUI ucSQLLabDeployUI1;
        private Quest.Tuning.Common.SQLTextEditorCtrl sqlTextEditorCtrl1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;
    }
}
