/*
 * Hosts the tuning lab's central area: tab pages for SQL details, scenario comparison, resolution,
 * best practices, deployment and custom test runs, with a schema selector and connect and
 * intelligence-level buttons above them. It keeps a collection of tuning sessions and a current
 * session; setting the current session merges it into that collection, refreshes the intelligence
 * level and re-targets context help for the session's lab mode. Child pages reach the hosting lab
 * control, the controller and the shared UI store through the private ChildrenUI_ handlers, which
 * forward to the base class. Saving clones the current session without scenarios, fills it from
 * the SQL details page, sends it through Action_OnLabMidUI, and merges the returned session back
 * into the collection. LabBaseUI and the forwarding handlers read BaseUserControlObj, which
 * LinkBaseUserControl assigns.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Framework.Analysis;
using Quest.Tuning.Oracle.Framework.TMPackManipulation;
using Quest.Tuning.Oracle.Queue.TMPackManipulation;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.SQLWorkload;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using DevExpress.XtraEditors.DXErrorProvider;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.Common.Business.Concurrent;

namespace Quest.Tuning.Oracle.Queue {
    public partial class ucSQLLabMainMidUI : BaseUserControlMidLvl, ucLabBaseUI.ILabStatusBarShowable {
        #region Private Objects

        /// <summary>
        /// Child page controls; every help-assignment method checks each one for null, so help
        /// wiring works before or after they are created.
        /// </summary>
        private ucSQLLabSQLDetails ucSQLDetails;
        private ucSQLLabCompareScenario ucCompareScenario;
        private ucSQLLabResolution ucResolution;
        private ucSQLabBestPractices ucSQLLabBP;
        private ucSQLLabDeployPage ucSQLLabDeployPage1;
        private ucCTRMain ucCTRMain;
        /// <summary>
        /// Backing field for CurrentLabSession; it holds whatever instance
        /// TuningLabList.UpdateOrAddSession returns, not necessarily the object that was assigned.
        /// </summary>
        private TuningSession FCurrentSession;
        private frmIndexGeneration IGfrm;
        private Dictionary<string, XtraTabPage> DictTabHeader = new Dictionary<string, XtraTabPage>();
        private string FRetrieveFormCaption = rcSQLLabMidUI.RunResult;
        private bool FProgressBarVisible;
        private string FPrievConnectionProfile = "";
        private bool FConnectionChanged;
        /// <summary>
        /// Sessions known to this control, shared by the CurrentLabSession setter,
        /// AddTunSessionIntoList and GetTuneSessionFromList; of these, only GetTuneSessionFromList
        /// takes a lock on it.
        /// </summary>
        private TuningSessions TuningLabList = new TuningSessions();
        private TuningSessions ReOptimizeSession_DueToDataDicChanged = new TuningSessions();

        /// <summary>
        /// Windows line break (carriage return plus line feed).
        /// </summary>
        private const string C_WRAP = "\r\n";
        #endregion

        #region Controls

        private IContainer components;
        private DevExpressTabControl tabController;
        private XtraTabPage tabpageSQLDetails;
        private XtraTabPage tabpageCompareScenario;
        private XtraTabPage tabpageBestPractices;
        private XtraTabPage tabpageResolution;
        private HelpProvider hlpTungLab;
        private ImageCollection imageCollection1;
        private PanelControl pnlTop;
        private PanelControl pnlSQLLabMain;
        private ucSQLLabSessionTabMidUI ucSQLLabSessionTabMidUI1;
        private PanelControl pnlTabHeader;
        private StandaloneBarDockControl dockControl;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private Bar barLeft;
        private BarAndDockingController barAndDockingController1;
        private ucTunOptDefaultMidUI ucTunOptDefaultMidUI1;
        private DevExpressTabControl tabHeaderControl;
        private XtraTabPage tabHeaderSQLDetails;
        private XtraTabPage tabHeaderCompare;
        private XtraTabPage tabHeaderReport;
        private XtraTabPage tabHeaderBestPractices;
        private BarStaticItem edtSessionModeText;
        private XtraTabPage tabpageDeploy;
        private XtraTabPage tabHeaderDeploy;
        private Bar barFoxFixWidth;
        private BarStaticItem barStaticItemForFixWidth;
        private XtraTabPage tabpageCompareScenario_Report;
        private ComboBoxEdit comboBoxEditSchema;
        private DevExpressSimpleButton btnIntellLvIndex;
        private DevExpressSimpleButton btnConnect;
        private DevExpressSimpleButton btnIntellLvRewrite;
        private ToolTipController toolTipController1;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private PanelControl panelControl2;
        private VSFlowLayoutPanel pnlBar;
        private XtraTabPage tabHeaderFixPlan;
        private XtraTabPage tabpageCTR;
        private XtraTabPage tabHeaderCTR;
        #endregion

        #region Object Properties & Events
        /// <summary>
        /// Raised by Handler_OnProgressBar with the busy flag.
        /// </summary>
        public event delegate_GeneralProcWithPara OnProgressBar;
        public event delegate_Progressbar FProgressbarEvent;

        /// <summary>
        /// Casts the base control object, so it is null until LinkBaseUserControl runs and throws
        /// if that object is some other type.
        /// </summary>
        public ucLabBaseUI LabBaseUI {
            get { return (ucLabBaseUI)this.BaseUserControlObj; }
        }

        /// <summary>
        /// Reference comparison means reassigning the same instance does nothing, while a different
        /// instance, even one describing the same session, is merged through UpdateOrAddSession and
        /// then triggers the intelligence and help refresh; help is updated only when the resulting
        /// session is non-null.
        /// </summary>
        public TuningSession CurrentLabSession {
            get { return this.FCurrentSession; }
            set {
                if (!object.ReferenceEquals(this.FCurrentSession, value)) {
                    this.FCurrentSession = TuningLabList.UpdateOrAddSession(value);
                    UpdateIntelligenceLevel(false);
                    if (this.FCurrentSession != null) {
                        UpdateLinkedHelp(this.FCurrentSession.Mode);
                    }
                };
            }
        }
        /// <summary>
        /// Standalone mode points four child pages and this control at help topics; STS mode points
        /// three (the deploy page is left alone) and sends the details page and this control to the
        /// STS workload topic. Any other mode leaves the current assignments untouched.
        /// </summary>
        private void UpdateLinkedHelp(LabMode aMode) {
            if (aMode == LabMode.Standalone) {
                if (this.ucResolution != null) {
                    THelpFile.AssignHelpTopic(this.hlpTungLab, this.ucResolution, HelpTopics.OL_Generating_a_new_index);
                }
                if (this.ucCompareScenario != null) {
                    THelpFile.AssignHelpTopic(this.hlpTungLab, this.ucCompareScenario, HelpTopics.OL_Working_with_the_compare_scenarios_page);
                }
                if (this.ucSQLLabDeployPage1 != null) {
                    THelpFile.AssignHelpTopic(this.hlpTungLab, this.ucSQLLabDeployPage1, HelpTopics.OL_Creating_and_Deploying_a_scenario);
                }
                if (this.ucSQLDetails != null) {
                    THelpFile.AssignHelpTopic(this.hlpTungLab, this.ucSQLDetails, HelpTopics.OL_Working_with_the_detailed_scenario_page);
                }
                THelpFile.AssignHelpTopic(this.hlpTungLab, this, HelpTopics.OL_Working_with_the_detailed_scenario_page);
            } else if (aMode == LabMode.STS) {
                if (this.ucResolution != null) {
                    THelpFile.AssignHelpTopic(this.hlpTungLab, this.ucResolution, HelpTopics.OL_Generating_a_new_index);
                }
                if (this.ucCompareScenario != null) {
                    THelpFile.AssignHelpTopic(this.hlpTungLab, this.ucCompareScenario, HelpTopics.OL_Working_with_the_compare_scenarios_page);
                }
                if (this.ucSQLDetails != null) {
                    THelpFile.AssignHelpTopic(this.hlpTungLab, this.ucSQLDetails, HelpTopics.OL_Tuning_STS_Workload);
                }
                THelpFile.AssignHelpTopic(this.hlpTungLab, this, HelpTopics.OL_Tuning_STS_Workload);
            }
        }
        public ucSQLLabSessionTabMidUI SQLLabSessionTabMideUI {
            get { return this.ucSQLLabSessionTabMidUI1; }
        }

        /// <summary>
        /// Only stores the flag; nothing in this class reads it to show or hide a bar.
        /// </summary>
        public bool ProgressBarVisible {
            get { return this.FProgressBarVisible; }
            set { this.FProgressBarVisible = value; }
        }

        public ucSQLLabMainMidUI() {
            InitializeComponent();

            //make sure this method call is before initHelp()
            UpdateIntelligenceLevel(false);

            // Both checks are used because DesignMode is not yet reliable inside a constructor,
            // while LicenseManager.UsageMode is; help and sizing are wired only at run time.
            if (!this.DesignMode && LicenseManager.UsageMode != LicenseUsageMode.Designtime) {
                initHelp();
                // Keeps the top panel from shrinking below what the session tab strip it contains
                // needs.
                this.pnlTop.MinimumSize = this.ucSQLLabSessionTabMidUI1.MinimumSize;
            }

            // Paired with the Unsubscribe call in Dispose, so font changes for optimization
            // sessions reach UseCustomFont.
            CustomFontUtil.Subscribe(CustomFontUserType.Tun_OptimizationSession, this);
        }

        /// <summary>
        /// Stores the lab control as the base object, registers this control with it under the
        /// main-mid-UI key, then hands the same lab control down to the session tab strip.
        /// </summary>
        internal void LinkBaseUserControl(ucLabBaseUI ucLabBaseUI) {
            this.BaseUserControlObj = ucLabBaseUI;
            base.AddUserControlToBase(TQueueUserControl.ucTuneMainMidUI, this);
            this.ucSQLLabSessionTabMidUI1.LinkBaseUserControl(ucLabBaseUI);
        }
        #endregion
        #region Object overrides

        /// <summary>
        /// Unsubscribes from font notifications whether or not disposing is true, before releasing
        /// designer components.
        /// </summary>
        protected override void Dispose(bool disposing) {
            //undo subscription
            CustomFontUtil.Unsubscribe(this);

            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reacts only to the optimization-session font type. The combo height is scaled by the
        /// font ratio and truncated by the int cast, for example a height of 21 with a scale of 1.5
        /// becomes 31.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font) {
            if (type == CustomFontUserType.Tun_OptimizationSession) {
                this.comboBoxEditSchema.Height = (int) ((float) this.comboBoxEditSchema.Height * CustomFontUtil.Scale(this.comboBoxEditSchema.Font, font));
                this.btnConnect.Appearance.Font =
                comboBoxEditSchema.Properties.Appearance.Font =
                comboBoxEditSchema.Properties.AppearanceDisabled.Font =
                comboBoxEditSchema.Properties.AppearanceDropDown.Font =
                comboBoxEditSchema.Properties.AppearanceFocused.Font =
                comboBoxEditSchema.Properties.AppearanceReadOnly.Font = font;

                // Button widths depend on the new font, so the bar is resized after the fonts are
                // applied.
                BarButtonsResize();

                //workaround for fonts in comboxEditSchema control
                this.Width = Width + 1;
                this.Width = Width - 1;
            }
        }

        /// <summary>
        /// Scales the width of the session-mode status item by the width part of the DPI factor.
        /// </summary>
        protected override void CustomScaleControl(SizeF aFactor, BoundsSpecified aSpecified) {
            this.edtSessionModeText.Width = DPI.Scale(this.edtSessionModeText.Width, aFactor, BoundsScale.Width);
        }
        #endregion

        /// <summary>
        /// Sets the help file first, because topic assignments refer to it; the details page starts
        /// on the index-generation topic, which UpdateLinkedHelp later replaces according to the
        /// session mode.
        /// </summary>
        public void initHelp() {
            this.hlpTungLab.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            if (this.ucSQLDetails != null) {
                THelpFile.AssignHelpTopic(this.hlpTungLab, this.ucSQLDetails, HelpTopics.OL_Generating_a_new_index);
            }
            if (this.ucCompareScenario != null) {
                THelpFile.AssignHelpTopic(this.hlpTungLab, this.ucCompareScenario, HelpTopics.OL_Working_with_the_compare_scenarios_page);
            }
            if (this.ucSQLLabDeployPage1 != null) {
                THelpFile.AssignHelpTopic(this.hlpTungLab, this.ucSQLLabDeployPage1, HelpTopics.OL_Creating_and_Deploying_a_scenario);
            }
            THelpFile.AssignHelpTopic(this.hlpTungLab, this, HelpTopics.OL_Working_with_the_detailed_scenario_page);
        }

        #region SQLLab object to ucTun object

        //[Obselete], For SQLLab to pass delegate to TunSession
        private void Handler_OnProgressBar(bool IsWorking) {
            // Raising the event does nothing when there are no subscribers.
            if (OnProgressBar != null) {
                OnProgressBar(IsWorking);
            }
        }
        //for SQLLab Children to aggregate concurrent search because SQLLab custom delegate
        private ConcurrentSearchingRtn ChildrenUI_ConcurrentManipulation(ref List<TConcurrentSearchingObj> aListOfConcurrentSearchObjs) {
            // The list is passed by reference so the lab control can replace it and the calling
            // child sees the new list.
            return LabBaseUI.ConcurrentManipulationWithCounting(ref aListOfConcurrentSearchObjs);
        }
        //for SQLLab Children to aggregate ExecuteInController because SQLLab custom delegate
        private object ChildrenUI_ExecuteInController(object aObject, Object bObject) {
            return base.ExecuteInController(aObject, bObject);
        }
        //for SQLLab Children to aggregate ExecuteInUI because SQLLab custom delegate
        private object ChildrenUI_ExecuteInUIToUserControl(object aAction, object aData) {
            // The action must be a TCommandWithCallerID; any other type makes the cast throw.
            return base.BaseUserControlObj.ExecuteInUIToUserControl((TCommandWithCallerID)aAction, aData);
        }
        //for SQLLab Children to aggregate ExecuteInController because SQLLab custom delegate
        private object ChildrenUI_ExecuteInController_Dispatcher(Object aObject, Object bObject) {
            return base.ExecuteInController_Dispatcher(aObject, bObject);
        }
        //for SQLLab children UI to get data from/to UI
        private object ChildrenUI_GeneralProcInUI(object aAction, object aData) {
            // Returns null for anything that is not a ChildrenAction and for actions or argument
            // counts not handled below.
            object aDict = null;
            object[] aArgs = aData as object[] ?? new object[] { aData }; // a bare key comes unwrapped

            if (aAction is ChildrenAction) {
                ChildrenAction aChildAction = (ChildrenAction)aAction;
                if (aChildAction == ChildrenAction.UIStore_GetKey) {
                    aDict = base.ComposeUIKey(aArgs);
                }
                else if(aChildAction == ChildrenAction.UIStore_GetValue) {
                    // The argument count picks the UI store overload: one element is a plain key;
                    // two are a key and its control; other lengths return null.
                    if (aArgs.Length == 1) { //ucLabBaseUI.LabSettingCaller
                        aDict = base.UIStore.GetValue(aArgs[0].ToString());
                    }
                    else if (aArgs.Length == 2) { //ucLabBaseUI.SQLDetailCaller
                        aDict = base.UIStore.GetValue(aArgs[0].ToString(), (Control)aArgs[1]);
                    }
                }
                else if (aChildAction == ChildrenAction.UIStore_Merge) {
                    // The type of the second element decides the overload: a Control means key,
                    // control and value string; anything else means key, name and a raw value.
                    // Both branches read three elements.
                    if (aArgs[1] is Control) { //ucLabBaseUI.SQLDetailCaller
                        aDict = base.UIStore.Merge(aArgs[0].ToString(), (Control)aArgs[1], aArgs[2].ToString());
                    }
                    else { //ucLabBaseUI.LabSettingCaller
                        aDict = base.UIStore.Merge(aArgs[0].ToString(), aArgs[1].ToString(), aArgs[2]);
                    }
                }else if(aChildAction == ChildrenAction.UIStore_ExistKey){
                    aDict = base.UIStore.Exist(aArgs[0].ToString());
                }
                else if (aChildAction == ChildrenAction.UIStore_RemoveKey) {
                    // The key is composed the same way as for UIStore_GetKey, so a child removes
                    // an entry by passing the same parts it used to build the key.
                    string key = base.ComposeUIKey(aArgs);
                    aDict = base.UIStore.Remove(key);
                }
            }

            return aDict;
        }
        #endregion

        /// <summary>
        /// Anything that is not a TuningSession, including null, is ignored.
        /// </summary>
        private void AddTunSessionIntoList(object aTune) {
            TuningSession aTun = aTune as TuningSession;
            if (aTun == null) return;

            TuningLabList.UpdateOrAddSession(aTun);
        }
        private TuningSession GetTuneSessionFromList(string aTuneLabID) {
            TuningSession aTun = null;
            lock (TuningLabList) {
                aTun = TuningLabList.GetSession(aTuneLabID);
            }
            return aTun;
        }
        /// <summary>
        /// The session snapshot is taken synchronously, before any BeginInvoke, so edits made on
        /// the details page after this call do not affect the save; only the controller round trip
        /// is deferred to the UI message loop.
        /// </summary>
        private void ModifyScenario(bool DirectSkipOutdatedFlag, bool aBeginInvoke) {
            TuningSession aGroupTun = this.CurrentLabSession.CloneWithoutScenario();
            this.ucSQLDetails.GetSessionInfoToSave(ref aGroupTun);
            if (aBeginInvoke) {
                this.BeginInvoke(new MethodInvoker(() => {
                    this.ModifyScenarioCore(DirectSkipOutdatedFlag, aGroupTun);
                }));
            } else {
                this.ModifyScenarioCore(DirectSkipOutdatedFlag, aGroupTun);
            }
        }
        private void ModifyScenarioCore(bool DirectSkipOutdatedFlag, TuningSession aGroupTun) {
            // A null result means the controller returned no session, and neither the list nor the
            // details page is updated.
            TuningSession aLatestGroup = (TuningSession)this.Action_OnLabMidUI(TAction.ModifyScenario, TScenarioScope.None, aGroupTun);
            if (aLatestGroup != null) {
                this.UpdateTuningLabList(aLatestGroup, false);
                // Only the first scenario of the returned session is reported back to the details
                // page as saved.
                if (aLatestGroup != null && aLatestGroup.ScenarioList.Count > 0) {
                    this.ucSQLDetails.Return_IsSQLModifiedUpdated(aLatestGroup.ScenarioList[0], DirectSkipOutdatedFlag);
                }
            }
        }

        /// <summary>
        /// Unlike ModifyScenario, the given session is sent as it is, without cloning or reading
        /// from the details page.
        /// </summary>
        public void ModifyScenarioComment(TuningSession aGroup) {
            TuningSession aLatestGroup = (TuningSession)this.Action_OnLabMidUI(TAction.ModifyScenarioComment, TScenarioScope.None, aGroup);
            if (aLatestGroup != null) {
                this.UpdateTuningLabList(aLatestGroup, false);
            }
        }
        /// <summary>
        /// Also tells the session tab strip to refresh with the returned session; callers receive
        /// null when the controller returned nothing.
        /// </summary>
        public TuningSession ModifyBaselineIsPLSQL() {
            TuningSession aGroupTun = this.CurrentLabSession.CloneWithoutScenario();
            this.ucSQLDetails.GetSessionInfoToSave(ref aGroupTun);
            TuningSession aLatestGroup = (TuningSession)this.Action_OnLabMidUI(TAction.ModifyIsPLSQL, TScenarioScope.None, aGroupTun);
            if (aLatestGroup != null) {
                this.UpdateTuningLabList(aLatestGroup, false);
                base.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_UpdateSession, TQueueUserControl.ucTuneSessionTabMidUI), aLatestGroup);
            }
            return aLatestGroup;
        }
        /// <summary>
        /// A forced save ignores the modified flag; otherwise a save happens only when the details
        /// page flagged the selected scenario as changed. Either way, engine-generated, index,
        /// baseline and plan-explorer scenarios are never saved here.
        /// </summary>
        public void SaveCurrentLabSession(bool aForceToSaveSession, bool DirectSkipOutdatedFlag, bool aBeginInvoke = false) {
            if (this.CurrentLabSession != null) {
                try {
                    if (aForceToSaveSession) {
                        if (this.ucSQLDetails.SQLTextScenario.SelectedScenarioType != TScenarioType.EngGenerated
                            && this.ucSQLDetails.SQLTextScenario.SelectedScenarioType != TScenarioType.Index
                            && this.ucSQLDetails.SQLTextScenario.SelectedScenarioType != TScenarioType.Baseline
                            && this.ucSQLDetails.SQLTextScenario.SelectedScenarioType != TScenarioType.PlanExplorerPlan
                            ) {
                            this.ModifyScenario(DirectSkipOutdatedFlag, aBeginInvoke);
                        }
                    } else {
                        // TryGetValue leaves this false when no flag exists for the key.
                        Boolean aSQLModified = false;
                        if (this.ucSQLDetails.SQLTextScenario != null) {
                            // The flag key is the session ID text followed directly by the
                            // selected scenario ID text, for example session 12 and scenario 7
                            // give "127".
                            ucSQLDetails.IsScenarioSQLModified.TryGetValue(this.CurrentLabSession.SessionID.ToString() + this.ucSQLDetails.SQLTextScenario.SelectedScenarioID.ToString(), out aSQLModified);
                            if (aSQLModified) {
                                if (
                                    this.ucSQLDetails.SQLTextScenario.SelectedScenarioType != TScenarioType.EngGenerated
                                    && this.ucSQLDetails.SQLTextScenario.SelectedScenarioType != TScenarioType.Index
                                    && this.ucSQLDetails.SQLTextScenario.SelectedScenarioType != TScenarioType.Baseline
                                    && this.ucSQLDetails.SQLTextScenario.SelectedScenarioType != TScenarioType.PlanExplorerPlan
                                    ) {
                                    this.ModifyScenario(DirectSkipOutdatedFlag, aBeginInvoke);
                                }

                            }
                        }
                    }
                } finally{
                    // The flag is cleared whether or not a save ran or threw, so the next unforced
                    // call treats the scenario as unmodified until the details page flags it
                    // again.
                    if (this.ucSQLDetails.SQLTextScenario != null) {
                        ucSQLDetails.IsScenarioSQLModified.Remove(this.CurrentLabSession.SessionID.ToString() + this.ucSQLDetails.SQLTextScenario.SelectedScenarioID.ToString());
                    }
                }
            }
        }
    }
}
