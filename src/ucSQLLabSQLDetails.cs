/*
 * A WinForms user control that shows the detail panes for one tuning session's scenarios: a SQL
 * text editor, an explain-plan viewer, schema information, lab information HTML, bind variables, a
 * statistics tree and the scenario explorer grid owned by ucScenarioMode. The host drives it by
 * calling ClearUIOnLabChanged, ClearUIOnScenarioChanged or ClearUIOnConnectionChanged as its
 * context moves, and reads edits back through GetSessionInfoToSave. FCurrentSession is the state
 * most members read. Some members check it for null and others dereference it directly. The
 * constructor subscribes to the static connection manager's OnConnected event, so any new
 * connection makes the control recompute its actions on the UI thread. Help topics are assigned
 * once by initHelp and reassigned for the session's lab mode when the lab information window is
 * clicked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using ActiproSoftware.UIStudio;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit.API.Native;
using Quest.Tuning.Common;
using DevExpress.XtraEditors;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Preferences.Properties;
using DevExpress.XtraBars.Docking;
using ActiproSoftware.UIStudio.Dock;
using Quest.Tuning.Oracle.Common.Business;
using Quest.Tuning.Preferences.Exceptions;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using ActiproSoftware.UIStudio.SyntaxEditor;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common.SQLPisaces;
using Quest.Tuning.Oracle.Queue.TuningLab;
using DevExpress.XtraBars;

using Quest.Tuning.Oracle.SQLWorkload;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails : Quest.Tuning.Common.AsyncOnSizeChangedBaseXtraUserControl
    {

        /// <summary>
        /// Events raised toward the hosting UI. Of these, the shown code reads only
        /// FConcurrentManipulation, which is passed to
        /// LabCommon.CanAbortScenarioAccordingToConcurrent when deciding whether a selected
        /// scenario can be aborted.
        /// </summary>
        public event TGeneralProcInUI FExecuteInUIToUserControl;
        public event Quest.Tuning.Common.Business.Concurrent.TConcurrentManipulation FConcurrentManipulation;
        public event TGeneralProcInUI FGeneralProcInUI;
        public event delegate_GeneralProcWithPara OnProgressBar;
        public event EventHandler ShowOptimizeIL;
        public event EventHandler ShowIndexIL;
        private BarButtonItem btnShowCaptionMain;

        /// <summary>
        /// Per-scenario modified flags keyed by string, starting with capacity 0.
        /// IsScenarioSQLModified exposes both get and set, so the host can read this dictionary or
        /// replace it with its own instance.
        /// </summary>
        private Dictionary<string, bool> FIsScenarioSQLModified = new Dictionary<string, bool>(0);
        /// <summary>
        /// Session whose scenarios the panes display; it stays null until assigned.
        /// IsAnySelectedScenarioAbortable and tlwLabInformation_Click test it for null.
        /// ClearUIOnScenarioChanged and GetSessionInfoToSave read its members without a check.
        /// </summary>
        private TuningSession FCurrentSession = null;
        private ucSQLLabMainMidUI FSQLLabMainMidUIRef;

        private List<string> FSessionToShowSystemPLSQLMsg = new List<string>();
        private Boolean FIsScenarioModeXMLUpdate = false;

        private String CurrentScenarioDescDetailXML;
        /// <summary>
        /// Set once in the constructor from TBMFProcessor.BMFInstalled() when not in design mode;
        /// otherwise it keeps its false default.
        /// </summary>
        private Boolean _BMFInstalled = false;
        Dictionary<string, object> ProfileWithPrivilege = new Dictionary<string, object>();

        private Boolean prevIsExaData = false;

        private BarSubItem subItemPlan;
        private BarSubItem subItemRewrite;
        private BarSubItem subItemBaseline;
        private BarSubItem subItemIndex;
        private BarSubItem subItemBatchRun;
        private BarSubItem subItemExecute;
        private BarSubItem subItemClearOptResults;
        private Quest.Tuning.Common.SQLTextEditorCtrl FEditorBaselineSQLText;

        /// <summary>
        /// File names for saved layouts of the bars, grids, dock windows and plan views. Suffixes
        /// mark the variants for baseline, plan explorer, ExaData and SGA views.
        /// </summary>
        private const string QueueTuningSQLDetailMainBar_Baseline = "QueueTuningSQLDetailMainBar_Baseline.xml";
        private const string QueueTuningSQLDetailMainBar = "QueueTuningSQLDetailMainBar.xml";
        private const string QueueTuningSQLDetailSubBar = "QueueTuningSQLDetailSubBar.xml";
        private const string QueueTuningSQLDetailGrid = "QueueTuningSQLDetailGrid.xml";
        private const string QueueTuningSQLDetailGrid_PlanExplorer = "QueueTuningSQLDetailGrid_PlanExplorer.xml";
        private const string QueueTuningSQLDetailGridExaData = "QueueTuningSQLDetailGridExaData.xml";
        private const string QueueTuningSQLDetailGridExaData_PlanExplorer = "QueueTuningSQLDetailGridExaData_PlanExplorer.xml";
        private const string QueueTuningSQLDetailDock = "QueueTuningSQLDetailDock.xml";
        private const string QueueTuningSQLDetailDock_Baseline = "QueueTuningSQLDetailDock_Baseline.xml";
        private const string QueueTuningSQLDetailPlan = "QueueTuningSQLDetailPlan.xml";
        private const string QueueTuningSQLDetailPlan_SGA = "QueueTuningSQLDetailPlan_SGA.xml";
        private const string QueueTuningSQLDetailMainBar_PlanExplorer = "QueueTuningSQLDetailMainBar_PlanExplorer.xml";
        private const string QueueTuningSQLDetailDock_PlanExplorer = "QueueTuningSQLDetailDock_PlanExplorer.xml";

        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLText;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwScenarioExplorer;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarManager barMainTools;
        private DevExpress.XtraBars.Bar barMainButton;
        private BarButtonItem btnOptimize;
        private BarButtonItem btnOptimizeAndIndex;
        private BarButtonItem btnGenerateVirtualIndex;
        private BarButtonItem btnExecute;
        private BarButtonItem btnGetPlan;
        private BarButtonItem btnGetPlanCurrent;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwExecutionPlan;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwLabInformation;
        private DevExpress.Utils.ImageCollection imglstIcon;
        private DevExpress.XtraBars.PopupMenu popGetPlan;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwDescribleDetails;
        private BarButtonItem btnMenuBMFCurrent;
        private BarButtonItem btnGetPlanforScenarioWithouPlan;
        private BarButtonItem btnGetPlanAll;
        private BarButtonItem btnCreateUserDefined;
        private BarButtonItem btnGenerateBaseline;
        private BarButtonItem btnAbortExecute;
        private DevExpress.XtraBars.PopupMenu popExecuteAbort;
        private BarButtonItem btnAbortAll;
        private BarButtonItem btnAbortSelected;
        private ucHtmlLabInfo ucHtmlLabInfo1;
        private BarButtonItem btnDeleteSelected;
        private ucSQLLabTextEditor ucSQLTextScenario;
        private Quest.Tuning.Common.ucExplainPlan ucPlan;
        private ucScenarioExplorerMode ucScenarioMode;
        private System.Windows.Forms.HelpProvider hlpSQLDetail;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer4;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private BarButtonItem btnBatchRunAuto;
        private BarButtonItem btnAutoOptimize;
        private BarButtonItem btnAutoOptimizeBaseline;
        private BarButtonItem btnAbortAuto;
        private ucSchemaInfo ucSchema;
        private BarButtonItem btnIndexImpactAnalysis;
        private DevExpress.XtraBars.PopupMenu popupBatchRun;
        private BarButtonItem btnBatchRunAll;
        private BarButtonItem btnBatchRunSelected;
        private BarButtonItem btnFormatSQL;
        private BarButtonItem btnAlterSession;
        private BarButtonItem btnRunResult;
        private BarButtonItem btnOpen;
        private BarButtonItem btnAccept;
        private BarButtonItem btnKeepOriginalSce;
        private BarButtonItem btnClearOriginalSce;
        private BarButtonItem btnClearOptResults;
        private BarButtonItem btnDeployOutline;
        private BarButtonItem btnSetBestAltForOptQ;
        private ActiproSoftware.UIStudio.Dock.ToolWindow twlScenarioInfo;
        private Quest.Tuning.Oracle.Queue.TuningLab.ucScenarioStatisticsTreeList ucScenarioStatisticsTreeList1;
        private BarButtonItem btnPopGenIndex;
        private BarButtonItem btnPopUserIndex;
        private DevExpress.XtraBars.PopupMenu popupIndex;
        private BarButtonItem btnDeployBaseline;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwBindVars;
        private Quest.Tuning.Common.CommonUserCtrls.ucBindVariablesInfo ucBindVariable1;
        private DevExpress.XtraBars.PopupMenu popupGenPlan;
        private DevExpress.XtraBars.PopupMenu popupRewrite;
        private BarButtonItem btnPopOptimize;
        private BarButtonItem btnPopOptimizeAndBatch;
        private BarButtonItem btnPopGenerateBaseline;
        private BarButtonItem btnPopGenerateBaselineAndBatch;
        private BarButtonItem btnShowFast;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;
        private DevExpress.XtraBars.PopupMenu popupExecute;
        private BarButtonItem btnExecuteCurrent;
        private BarButtonItem btnExecuteSpecialCurrent;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwBaselineSQL;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwRecommend;
        private DevExpress.XtraEditors.PanelControl pnlRecommend;
        private BarButtonItem btnPlanExpAutoAnalyze;
        private BarButtonItem btnPlanExpAbort;
        private BarButtonItem btnApplyOutlineHints;
        private BarButtonItem btnMenuDeployPlan;
        private DevExpress.XtraBars.PopupMenu popAdoptPlan;
        private BarButtonItem btnAddToSQLTranslator;
        private DevExpress.XtraEditors.PanelControl pnlSessionInfo;
        private Quest.Tuning.Common.DevExpressRichTextEdit rchEdtSessionInfo;
        private BarButtonItem btnTempPause;
        private BarButtonItem btnTempResume;
        private BarButtonItem btnBatchRunNonTested;
        private DevExpress.XtraBars.PopupMenu popClear;

        /// <summary>
        /// Browsable(false) hides this property from the designer's property grid. The grid
        /// returned belongs to ucScenarioMode, not to a field of this control.
        /// </summary>
        [Browsable(false)]
        public ucScenarioExplorerGrid ScenarioExplorerGrid
        {
            get { return this.ScenarioGrid; }
        }

        public ucSQLLabTextEditor SQLTextScenario
        {
            get { return this.ucSQLTextScenario; }
        }

        /// <summary>
        /// Forwards both get and set to ucScenarioMode, so assigning a grid here replaces the one
        /// held by the scenario mode control.
        /// </summary>
        private ucScenarioExplorerGrid ScenarioGrid
        {
            get { return ucScenarioMode.ScenarioExplorerGrid; }
            set { ucScenarioMode.ScenarioExplorerGrid = value; }
        }

        public Dictionary<string, bool> IsScenarioSQLModified
        {
            get { return FIsScenarioSQLModified; }
            set { FIsScenarioSQLModified = value; }
        }

        /// <summary>
        /// Pushes the session's optimization goal into the grid before any refresh call runs. The
        /// editor icon, the mode control's goal and the grid's best-scenario icon are then
        /// refreshed in that order. aTune must be non-null because its OptimizationGoal is read
        /// first.
        /// </summary>
        public void RefreshBestIcon(TuningSession aTune)
        {
            ScenarioExplorerGrid.SetSelectedOptimizeGoal(aTune.OptimizationGoal);

            ucSQLTextScenario.RefreshIconForSelectedScenario();

            ucScenarioMode.RefreshOptimizeGoal();
            ScenarioExplorerGrid.RefreshBestIcon();
        }

        /// <summary>
        /// clear all data in the pane
        /// </summary>
        public void ClearUIOnLabChanged()
        {
            // Empties all six plan strings (actual, SGA and virtual, each as XML and DBMS_XPLAN
            // text) and hides the virtual tab before ucPlan.Clear(). Unlike the scenario-level
            // clear, this method does not wrap the work in BeginUpdate/EndUpdate and leaves
            // ShowNoPlanMessage as it is. It also clears the HTML lab information and the editor's
            // value.
            ucPlan.ActualPlanXml = String.Empty;
            ucPlan.ActualDBMSXPlan = String.Empty;
            ucPlan.SGAPlanXml = String.Empty;
            ucPlan.SGADBMSXPlan = String.Empty;
            ucPlan.VirtualPlanXml = String.Empty;
            ucPlan.VirtualDBMSXPlan = String.Empty;
            ucPlan.VirtualPlanTabVisible = false;
            ucPlan.Clear();
            ucHtmlLabInfo1.Clear(HTMLFilePrefix.SingleOptimizer);
            ucSQLTextScenario.ClearEditValue();
            ucSQLTextScenario.ClearDetail();
            // The baseline editor may not exist, so its text is reset only when it is present.
            if (FEditorBaselineSQLText != null)
                FEditorBaselineSQLText.SQLText = string.Empty;
            ucSchema.Clear();

            // Drops the cached description detail XML so the next scenario starts without the
            // previous one's description.
            CurrentScenarioDescDetailXML = String.Empty;
        }

        /// <summary>
        /// clear all data in the editor controls please leave the grid to Toolwindow
        /// </summary>
        public void ClearUIOnScenarioChanged(Boolean aClearPlan)
        {
            // Paired with the EndUpdate call at the end of the method, so the plan control
            // receives every change below as one batch.
            ucPlan.BeginUpdate();

            if (aClearPlan)
            {
                // The no-plan message is switched off while the plan strings are emptied and
                // turned back on after Clear(). The cleared plan therefore ends with the message
                // enabled.
                ucPlan.ShowNoPlanMessage = false;
                ucPlan.ActualPlanXml = String.Empty;
                ucPlan.ActualDBMSXPlan = String.Empty;
                ucPlan.SGAPlanXml = String.Empty;
                ucPlan.SGADBMSXPlan = String.Empty;
                ucPlan.VirtualPlanXml = String.Empty;
                ucPlan.VirtualDBMSXPlan = String.Empty;
                ucPlan.VirtualPlanTabVisible = false;
                ucPlan.Clear();
                ucPlan.ShowNoPlanMessage = true;
            }

            ucSchema.Clear();
            CurrentScenarioDescDetailXML = String.Empty;
            // Assigns a new empty alert list rather than clearing the existing one, so any other
            // holder of the old list keeps its contents.
            ucHtmlLabInfo1.HTMLInformation.Alert = new List<string>(0);


            // In batch SQL tuning lab mode the editor's detail is kept. Any other mode clears it.
            // FCurrentSession.Mode is read here, so a null session throws at this point.
            if (FCurrentSession.Mode != LabMode.eBatchSQLTuningLab) ucSQLTextScenario.ClearDetail();
            if (FEditorBaselineSQLText != null)
                FEditorBaselineSQLText.SQLText = string.Empty;

            ucPlan.EndUpdate();
        }

        /// <summary>
        /// A null session makes this a no-op. The new connection profile is handed to the schema
        /// pane before its data is cleared, so the schema pane is reset against the new connection.
        /// </summary>
        public void ClearUIOnConnectionChanged(TuningSession aGroup)
        {
            if (aGroup != null)
            {
                ucSchema.ConnectionProfile = aGroup.ConnectionProfile;
                ucSchema.ClearAllDataWhenConnectionChanged();
            }
        }

        /// <summary>
        /// Walks only the grid's selected rows and stops at the first scenario that the concurrency
        /// check allows to abort. For example, with three selected rows where the second is
        /// abortable, two checks run and the method returns true. It returns false when there is no
        /// session or no row qualifies.
        /// </summary>
        public Boolean IsAnySelectedScenarioAbortable()
        {
            Boolean retValue = false;
            if (FCurrentSession != null)
            {
                foreach (Scenario sc in this.ScenarioGrid.YieldScenariosByScope(TActionScope.eSelectedRows))
                {
                    if (LabCommon.CanAbortScenarioAccordingToConcurrent(FConcurrentManipulation, FCurrentSession, sc))
                    {
                        retValue = true;
                        break;
                    }
                }
            }
            return retValue;
        }

        public event Quest.Tuning.Oracle.Common.CheckAllowChangesHandler OnCheckAllowChange;
        public event Quest.Tuning.Oracle.Common.CheckAllowChangesHandler OnCheckAllowRestart;
        public event Quest.Tuning.Oracle.Common.CheckAllowChangesHandler OnCheckAllowDelete;
        public event Quest.Tuning.Oracle.Common.CheckAllowChangesHandler OnCheckAllowGetPlan;

        /// <summary>
        /// the constructor of ucSQLTuningModify
        /// </summary>
        public ucSQLLabSQLDetails()
        {
            // Creates the designer-built child controls; every line after this uses them,
            // including tlwBindVars, barMainTools and ucPlan.
            InitializeComponent();

            //fixed the douplicat label
            tlwBindVars.Text = rcLabSQLDetail.BindVariables;
            
            if (!DesignMode)
            {
                this._BMFInstalled = TBMFProcessor.BMFInstalled();
            }
            // TConnectionManager.OnConnected is a static event, so while this handler stays
            // subscribed the event keeps this control instance reachable.
            Quest.Tuning.Oracle.ConnectionPoolWrapper.TConnectionManager.OnConnected += new TConnectionManager.void_ConnectionProfile(frmConnectionManager_OnConnected);
            // ... and takes it off again when it goes, so a closed window's copy is not called.
            this.Disposed += (sender, e) => TConnectionManager.OnConnected -= frmConnectionManager_OnConnected;

            // BarManager.ForceInitialize finishes setting up the bar manager's bars and items
            // during construction, instead of waiting until the control is first shown.
            this.ucPlan.PanlTabVisable = true;
            this.barMainTools.ForceInitialize();

            // Routes the plan viewer's difference-percentage request and page change notifications
            // to handlers in this class.
            this.ucPlan.OnGetPlanDifferencePercentage += new ucExplainPlan.delegate_OnGetPlanDifferencePercentage(ucPlan_OnGetPlanDifferencePercentage);
            this.ucPlan.OnSelectedPageChanged += new ucExplainPlan.voidOnSelectedPageChanged(ucPlan_OnSelectedPageChanged);
            this.ucPlan.OnSelectedPageChanging += new ucExplainPlan.voidOnSelectedPageChanging(ucPlan_OnSelectedPageChanging);
        }

        /// <summary>
        /// The profile argument is not used: any connection triggers UpdateActions for
        /// FCurrentSession, which may still be null. Control.Invoke runs the update on this
        /// control's UI thread and blocks the raising thread until the update finishes.
        /// </summary>
        private void frmConnectionManager_OnConnected(ConnectionProfile aProfile)
        {
            base.Invoke(new MethodInvoker(delegate
                {
                    this.UpdateActions(FCurrentSession);
                }));
        }

        /// <summary>
        /// the reference for ucSQLLabMainMidUI
        /// </summary>
        public ucSQLLabMainMidUI SQLLabMainMidUIRef
        {
            get { return FSQLLabMainMidUIRef; }
            set { FSQLLabMainMidUIRef = value; }
        }


        #region initHelp

        /// <summary>
        /// Assigns the help file and the generic help topic for each pane; ModifyHelpTopic later
        /// overrides these for the session's mode. This generic set maps the description window to
        /// SQLTuningDescription and the statistics tree to AP_DetailPaneScenarioInformation, and
        /// gives tlwBindVars no topic of its own.
        /// </summary>
        public void initHelp()
        {

            hlpSQLDetail.HelpNamespace = TOracleCommon.GetOracleHelpFile();

            THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwScenarioExplorer, HelpTopics.SQLTuningScenarioArea);

            THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucPlan, HelpTopics.AP_DetailPaneComparisonOfPlans);

            THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucSQLTextScenario, HelpTopics.SQLTuningOriginalSQLDetailPane);

            THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwDescribleDetails, HelpTopics.SQLTuningDescription);

            THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwLabInformation, HelpTopics.AP_TuningLabInformation);
            THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucHtmlLabInfo1, HelpTopics.AP_TuningLabInformation);
            THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucScenarioStatisticsTreeList1, HelpTopics.AP_DetailPaneScenarioInformation);

            THelpFile.AssignHelpTopic(this.hlpSQLDetail, this, HelpTopics.SQLTuningOriginalSQLDetailPane);

            THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucBindVariable1, HelpTopics.SQLTuningOriginalSQLDetailPane);
        }
        #endregion

        /// <summary>
        /// Clicking the lab information window re-applies mode-specific help; with no session
        /// loaded, the current help assignments are kept.
        /// </summary>
        private void tlwLabInformation_Click(object sender, EventArgs e)
        {
            if (FCurrentSession != null)
                ModifyHelpTopic(FCurrentSession.Mode);
        }

        /// <summary>
        /// Only the tuning lab and batch SQL tuning lab modes are handled; any other mode leaves
        /// the existing assignments in place. Both cases reset the help file first, because
        /// AssignHelpTopic attaches topics to hlpSQLDetail.
        /// </summary>
        private void ModifyHelpTopic(LabMode aMode)
        {
            switch (aMode)
            {
                // Mostly the same topics as initHelp, but the description window and statistics
                // tree get the tuning-lab topics, and tlwBindVars gets an explicit topic.
                case LabMode.eTuningLab:
                    {
                        hlpSQLDetail.HelpNamespace = TOracleCommon.GetOracleHelpFile();

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwScenarioExplorer, HelpTopics.SQLTuningScenarioArea);

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucPlan, HelpTopics.AP_DetailPaneComparisonOfPlans);

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucSQLTextScenario, HelpTopics.SQLTuningOriginalSQLDetailPane);

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwDescribleDetails, HelpTopics.AP_TuningLabDescription);

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwLabInformation, HelpTopics.AP_TuningLabInformation);
                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucHtmlLabInfo1, HelpTopics.AP_TuningLabInformation);
                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucScenarioStatisticsTreeList1, HelpTopics.AP_TuningLabScenarioInformation);

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwBindVars, HelpTopics.SQLTuningOriginalSQLDetailPane);
                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, this, HelpTopics.SQLTuningOriginalSQLDetailPane);

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucBindVariable1, HelpTopics.SQLTuningOriginalSQLDetailPane);

                        break;
                    }
                // Uses the _Batch topic variants wherever one exists. This case also maps
                // tlwBaselineSQL, which the tuning lab case leaves unassigned.
                case LabMode.eBatchSQLTuningLab:
                    {
                        hlpSQLDetail.HelpNamespace = TOracleCommon.GetOracleHelpFile();

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwScenarioExplorer, HelpTopics.SQLTuningScenarioArea);

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucPlan, HelpTopics.AP_DetailPaneComparisonOfPlans);
                        
                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucSQLTextScenario, HelpTopics.SQLTuningOriginalSQLDetailPane_Batch);

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwDescribleDetails, HelpTopics.SQLTuningDescription_Batch);

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwLabInformation, HelpTopics.AP_TuningLabInformation_Batch);
                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucHtmlLabInfo1, HelpTopics.AP_TuningLabInformation_Batch);
						
                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucScenarioStatisticsTreeList1, HelpTopics.AP_TuningLabScenarioInformation_Batch);

                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwBindVars, HelpTopics.SQLTuningOriginalSQLDetailPane_Batch);
                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, tlwBaselineSQL, HelpTopics.SQLTuningOriginalSQLDetailPane_Batch);
                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, this, HelpTopics.SQLTuningOriginalSQLDetailPane_Batch);
                        THelpFile.AssignHelpTopic(this.hlpSQLDetail, ucBindVariable1, HelpTopics.SQLTuningOriginalSQLDetailPane_Batch);
                        break;
                    }
            }
        }

        #region tools

        /// <summary>
        /// Always writes the editor's PL/SQL flag into aLabGroup. The scenario text is copied only
        /// when the current session has at least one scenario and the editor has a selected
        /// scenario. The scenario is looked up in FCurrentSession by the editor's selected ID, but
        /// the update is applied to aLabGroup, which can be a different session object.
        /// </summary>
        public void GetSessionInfoToSave(ref TuningSession aLabGroup)
        {
            aLabGroup.IsPLSQL = ucSQLTextScenario.IsPLSQL ? TIsPLSQL.eTrue : TIsPLSQL.eFalse;

            if (FCurrentSession.ScenarioList.Count > 0 && ucSQLTextScenario.SelectedScenario != null)
            {
                Scenario scenarioToSave = FCurrentSession.GetScenarioById(ucSQLTextScenario.SelectedScenarioID);
                if (scenarioToSave != null)
                {
                    // The unformatted SQL taken from the main editor is set on the Clone result,
                    // and only that object is passed to UpdateScenarioWithDetail.
                    Scenario updatedScenario = scenarioToSave.Clone();
                    updatedScenario.UnformattedSQLText = FormattedUnformattedSQLUtil.GetUnformattedSQL(ucSQLTextScenario.MainSQLEditor);
                    aLabGroup.UpdateScenarioWithDetail(updatedScenario);
                }
            }
        }

        /// <summary>
        /// Asks the host through CallMain for a refreshed copy of the session rather than using
        /// aSession directly. It returns true when that copy holds at least one engine-generated,
        /// baseline or index scenario. For example, 0 engine-generated, 2 baseline and 0 index
        /// scenarios give true, and a null result gives false.
        /// </summary>
        private Boolean HasSystemGenAltInSession(TuningSession aSession)
        {
            Boolean retValue = false;
            // A direct cast: if CallMain returns a non-null object that is not a TuningSession, an
            // InvalidCastException is thrown instead of the method returning false.
            TuningSession updatedSession = (TuningSession)CallMain(TLabUItoUIActions.Lab_GetSession, aSession);
            if (updatedSession != null
                && ((updatedSession.GetScenarioByType(TScenarioType.EngGenerated).Count > 0)
                || (updatedSession.GetScenarioByType(TScenarioType.Baseline).Count > 0)
                || (updatedSession.GetScenarioByType(TScenarioType.Index).Count > 0)))
            {
                retValue = true;
            }
            return retValue;
        }

        #endregion
    }

}
