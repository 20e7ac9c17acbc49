/*
 * Drives the custom-test-run step where the user picks which scenarios of a tuning session to
 * test, showing the scenario grid, the chosen scenario's SQL text and its plans. A row change in
 * the grid goes through Grid_OnSelectedRowChange to LoadScenarioDetail(int), which fetches that
 * scenario through CallMain and hands the result to LoadScenarioDetail(TuningSession) to fill the
 * editor (SetText) and the plan viewer (SetPlan). Other work is sent to the main window through
 * CallMain with session clones, and replies come back through the Return_* methods, which first
 * check the session ID. Each Scenario's CTRSelected flag holds the live selection, and
 * CustomTestRun.SetupSQLSelection holds the saved one: SetSelection copies saved to live, and
 * SaveSettings copies live to saved. Grid layouts are stored under two names picked by the
 * session's Exadata flag.
 */
using ActiproSoftware.ComponentModel;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLAnalysis;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static Quest.Tuning.Oracle.Common.ConciseInvoke;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun {
    public partial class ucCTRSetupSQL : ucCTRBase {
        /// <summary>
        /// Exadata flag seen by the last HandleExaData call. It stays null until the first call,
        /// and null counts as false when deciding whether to load a layout.
        /// </summary>
        private bool? prevIsExaData;

        /// <summary>
        /// Gives outside code the scenario grid that is built in the designer part of this class.
        /// </summary>
        public ucScenarioExplorerGrid ScenarioExplorerGrid { get { return ucScenarioExplorerGrid1; } }

        /// <summary>
        /// The scenario shown now, as the grid reports it. ID 0 is treated as the original
        /// scenario: LoadScenarioDetail falls back to it, and the warning-panel handler uses the
        /// SQL handle for it.
        /// </summary>
        public int ScenarioID { get { return ucScenarioExplorerGrid1.CurrentScenarioID; } }
        /// <summary>
        /// InitializeComponent must run before Init, because Init configures and subscribes to the
        /// child controls created there.
        /// </summary>
        public ucCTRSetupSQL() {
            if (!DesignMode) {
                InitializeComponent();
                Init();
            }
        }

        /// <summary>
        /// Sets up the plan viewer, the read-only SQL editor and the grid, then hooks their events.
        /// The grid's owner is switched from the designer's SQLDetails value to CTRSetupSQL before
        /// InitCTR is called.
        /// </summary>
        private void Init() {
            ucExplainPlan1.Init(Quest.Tuning.Common.Business.TDatabaseType.Oracle, TParaComm.Instance.LanguageName_ForApplication);
            ucExplainPlan1.PanlTabVisable = true;
            ucExplainPlan1.SGAPlanTabVisible = false;
            ucExplainPlan1.ShowNoPlanMessage = true;
            BlockPlanPopup();
            ucExplainPlan1.OnProvideWarningText += ucExplainPlan1_OnProvideWarningText;
            ucExplainPlan1.OnGetPlan += ucExplainPlan1_OnGetPlan;
            ucExplainPlan1.OnGetVirtualPlan += ucExplainPlan1_OnGetVirtualPlan;
            ucExplainPlan1.OnClickWarningPanel += ucExplainPlan1_OnClickWarningPanel;

            ucSQLLabTextEditor1.DisplayOnly = true;
            ucSQLLabTextEditor1.EditorReadOnly = true;
            ucSQLLabTextEditor1.SetSQLNavigatorVisible = false;
            ucSQLLabTextEditor1.SetBaselineOptionsPanelEnable = false;
            ucSQLLabTextEditor1.SetPopupMenuItems();
            ucSQLLabTextEditor1.OnConnectClick += ucSQLLabTextEditor1_OnConnectClick;
            ucSQLLabTextEditor1.OnGetPlanClick += ucSQLLabTextEditor1_OnGetPlanClick;
            ucSQLLabTextEditor1.OnRefreshDescDetail += ucSQLLabTextEditor1_OnRefreshDescDetail;

            ucScenarioExplorerGrid1.GridOwner = ucScenarioExplorerGrid.TGridOwner.CTRSetupSQL;
            ucScenarioExplorerGrid1.InitCTR();
            ucScenarioExplorerGrid1.OnRefillScenarios += ucScenarioExplorerGrid1_OnRefillScenarios;
            ucScenarioExplorerGrid1.OnSelectedRowChange += Grid_OnSelectedRowChange;
            ucScenarioExplorerGrid1.OnNavigatorShowFirstScenario += Grid_OnNavigatorShowFirstScenario;
            ucScenarioExplorerGrid1.OnOptimizationGoalChanged += ucScenarioExplorerGrid1_OnOptimizationGoalChanged;
        }

        /// <summary>
        /// Passes the grid's optimization-goal change straight on to the main window.
        /// </summary>
        private void ucScenarioExplorerGrid1_OnOptimizationGoalChanged(TuningSession aTune) {
            CallMain(TLabUItoUIActions.Lab_OptimizationGoalChanged, aTune);
        }

        /// <summary>
        /// The editor's connect state is enabled only when CheckConnection accepts the session's
        /// connection profile. Otherwise nothing changes.
        /// </summary>
        private void ucSQLLabTextEditor1_OnConnectClick() {
            if (CheckConnection(CurrentSession.ConnectionProfile)) {
                ucSQLLabTextEditor1.CanConnect();
            }
        }

        /// <summary>
        /// The editor's get-plan button uses the same path as the plan viewer's button. The nulls
        /// are fine because that handler never reads sender or args.
        /// </summary>
        private void ucSQLLabTextEditor1_OnGetPlanClick() {
            ucExplainPlan1_OnGetPlan(null, null);
        }

        /// <summary>
        /// Sends the main window a clone of the session built with a Scenario made from the current
        /// ScenarioID, so the description detail is refreshed for the row in view.
        /// </summary>
        private void ucSQLLabTextEditor1_OnRefreshDescDetail() {
            TuningSession aSession = CurrentSession.CloneWithoutScenario(new Scenario(ScenarioID));
            CallMain(TLabUItoUIActions.Lab_RefreshDescDetail_FromComparer, aSession);
        }

        /// <summary>
        /// Asks for the actual plan of the displayed scenario, using the same kind of session clone
        /// as the desc-detail refresh.
        /// </summary>
        private void ucExplainPlan1_OnGetPlan(object sender, EventArgs e) {
            TuningSession aSession = CurrentSession.CloneWithoutScenario(new Scenario(ScenarioID));
            CallMain(TLabUItoUIActions.Lab_GetPlan_FromComparer, aSession);
        }

        /// <summary>
        /// Asks for the virtual plan of the displayed scenario, using the same kind of session
        /// clone.
        /// </summary>
        private void ucExplainPlan1_OnGetVirtualPlan(object sender, EventArgs e) {
            TuningSession aSession = CurrentSession.CloneWithoutScenario(new Scenario(ScenarioID));
            CallMain(TLabUItoUIActions.Lab_GetVirtualPlan_FromComparer, aSession);
        }

        /// <summary>
        /// Only the SGA manage-plan warning does anything. For scenario 0 the session's SQL handle
        /// is sent. For any other scenario the editor's SQL text is sent in unformatted form. None
        /// and every other warning type are ignored.
        /// </summary>
        private void ucExplainPlan1_OnClickWarningPanel(TWarningPanelType warnType) {
            if (warnType == TWarningPanelType.None) {
            } else if (warnType == TWarningPanelType.WarningSGAManagePlan) {
                if (ScenarioID == 0) {
                    string sqlHandle = CurrentSession.SQLHandle;
                    CallMain(TLabUItoUIActions.Lab_SendSQLHandleToManagePlan, sqlHandle);
                } else {
                    string sql = FormattedUnformattedSQLUtil.GetUnformattedSQL(ucSQLLabTextEditor1.MainSQLEditor);
                    CallMain(TLabUItoUIActions.Lab_OpenManagePlan, sql);
                }
            }
        }

        /// <summary>
        /// Turns off the viewer's update popups for the actual and SGA plans. SetPlan calls this
        /// again after each PopulatePlan, so both flags stay false after the viewer is refilled.
        /// </summary>
        private void BlockPlanPopup() {
            ucExplainPlan1.IsShowActExecutionPlanUpdatePopup = false;
            ucExplainPlan1.IsShowSGAPlanUpdatePopup = false;
        }

        /// <summary>
        /// Builds the warning-panel XML for the current session, scenario and plan type.
        /// TPlanFlagHelper fills both out parameters.
        /// </summary>
        private string ucExplainPlan1_OnProvideWarningText(TPlanType planType, out string WarningText, out bool IsWarningText) {
            string result = TPlanFlagHelper.GetPlanWarningPanelXML(CurrentSession, ScenarioID, planType, true, out WarningText, out IsWarningText);
            return result;
        }

        /// <summary>
        /// Subscribed in Init, but takes no action when the grid refills.
        /// </summary>
        private void ucScenarioExplorerGrid1_OnRefillScenarios(List<Scenario> listOfScenario) {

        }

        /// <summary>
        /// Shows scenario 0 only while the custom-test-run tab is visible, so navigating while the
        /// tab is hidden loads nothing.
        /// </summary>
        private void Grid_OnNavigatorShowFirstScenario() {
            if (IsCTRTabShown()) {
                Grid_OnSelectedRowChange(0);
            }
        }

        /// <summary>
        /// A value of -1 means no row is focused, so the editor and the plan are cleared instead of
        /// loaded. Either way the selection controls are re-enabled or disabled afterwards, unless
        /// the session is invalid, which returns before anything changes.
        /// </summary>
        private void Grid_OnSelectedRowChange(int aScenariosID) {
            if (!IsCurrentSessionValid()) {
                return;
            }

            if (aScenariosID == -1) {
                ucSQLLabTextEditor1.ClearDetail();
                ClearPlan();
            } else {
                LoadScenarioDetail(aScenariosID);
            }

            Endisable();
        }

        /// <summary>
        /// A non-zero ID missing from the session falls back to scenario 0, and the grid's
        /// selection moves to match. For example, if scenario 5 was deleted, row 0 gets selected
        /// and its detail loads. The reply from CallMain is cast with "as", so any non-session
        /// result becomes null and the next overload ignores it.
        /// </summary>
        private void LoadScenarioDetail(int scenID) {
            if (CurrentSession.GetScenarioById(scenID) == null && scenID != 0) {
                ScenarioExplorerGrid.SelectRowByID(0);
                scenID = 0;
            }

            TuningSession aSession = CallMain(TLabUItoUIActions.Lab_GetScenario, CurrentSession.CloneWithoutScenario(new Scenario(scenID))) as TuningSession;
            LoadScenarioDetail(aSession);
        }

        /// <summary>
        /// Only the first scenario of the returned session is used. A null session or an empty list
        /// leaves the display untouched. The editor is wiped before new text except in Compare
        /// mode. Layout is suspended around each control while it is being filled.
        /// </summary>
        public void LoadScenarioDetail(TuningSession rtn) {
            if (rtn == null) {
                return;
            }

            if (!TCommon.HasElement(rtn.ScenarioList)) {
                return;
            }

            Scenario scen = rtn.ScenarioList[0];
            TCommon.SuspendLayoutCascade(ucSQLLabTextEditor1);
            if (CurrentSession.Mode != LabMode.Compare) // SPID 2086787
                ucSQLLabTextEditor1.ClearDetail();
            SetText(scen);
            TCommon.ResumeLayoutCascade(ucSQLLabTextEditor1);

            TCommon.SuspendLayoutCascade(ucExplainPlan1);
            SetPlan(rtn, scen);
            TCommon.ResumeLayoutCascade(ucExplainPlan1);
        }

        /// <summary>
        /// Does nothing when the scenario has no SQL text, so the editor keeps whatever it showed
        /// before. ScenarioID and the UI mode are set before the text is assigned. A TIsPLSQL of
        /// None leaves the editor's PL/SQL flag as it was. SGA text is only set for the Original
        /// scenario, with null turned into an empty string.
        /// </summary>
        private void SetText(Scenario scen) {
            if (scen.HasSQLText()) {
                ucSQLLabTextEditor1.ScenarioID = scen.ScenarioID;
                ucSQLLabTextEditor1.SetUIMode(CurrentSession.Mode, scen.GeneratedType);

                FormattedUnformattedSQLUtil.AssignBothSQLText(ucSQLLabTextEditor1, scen);

                if (CurrentSession.IsPLSQL != TIsPLSQL.None) {
                    ucSQLLabTextEditor1.IsPLSQL = CurrentSession.IsPLSQL == TIsPLSQL.IsPLSQL;
                }
                if (scen.GeneratedType == TScenarioType.Original) {
                    ucSQLLabTextEditor1.SGASQLText = scen.SGAText ?? "";
                }

                // is normal case
                ucSQLLabTextEditor1.IndexReferences = scen.IndexReferences;
                // The table-list indicator and the related tables both come from the scenario's
                // desc detail, so they match the text just assigned.
                ucSQLLabTextEditor1.SetTablelistIndicator(scen.TablelistIndicator, false);
                ucSQLLabTextEditor1.RelatedTables = LabCommon.DescDetailToTables(scen.DescDetail);
                ucSQLLabTextEditor1.SetConnection(CurrentSession.ConnectionProfile);
            }
        }

        /// <summary>
        /// First clears the viewer if it holds actual, virtual or SGA plan XML of a kind the new
        /// scenario lacks, so a plan left from the previous scenario is not shown. The
        /// index-reference flag comes from the session's own copy of the scenario, while the plan
        /// data comes from scen. Estimate mode and a baseline in use are passed as flags.
        /// </summary>
        private void SetPlan(TuningSession aTune, Scenario scen) {
            // SPID 2093172, clear, in case during first Fetch, the SQL cannot be executed
            if ((!string.IsNullOrWhiteSpace(ucExplainPlan1.ActualPlanXml) && !scen.HasExplainPlan()) ||
                (!string.IsNullOrWhiteSpace(ucExplainPlan1.VirtualPlanXml) && !scen.HasVirtualPlan()) ||
                (!string.IsNullOrWhiteSpace(ucExplainPlan1.SGAPlanXml) && !scen.HasSGAPlan())) {
                ClearPlan();
            }


            // Looked up by ID in CurrentSession, which may hold a different object than the
            // returned scen.
            Scenario rtScen = CurrentSession.GetScenarioById(scen.ScenarioID);
            LabCommon.PopulatePlan(scen,
                ucExplainPlan1,
                TCommon.HasElement(rtScen.IndexReferences),
                aTune.Mode == LabMode.Estimate,
                false, // if view is used, cannot use same scenario system, it hang on get_ddl, not sure why
                ucSQLLabTextEditor1.IsSQLTextBlank,
                !string.IsNullOrEmpty(aTune.PlanBaselineInUse),
                true);
            // Reapplied after populating, then index names are highlighted against the new plan
            // text.
            BlockPlanPopup();

            HighlightIndexName();
        }

        /// <summary>
        /// Resets every plan text, outdated flag, baseline flag and warning flag for all three plan
        /// kinds, then switches the viewer to the actual-plan tab.
        /// </summary>
        private void ClearPlan() {
            ucExplainPlan1.Clear();
            ucExplainPlan1.ActualPlanXml =
                ucExplainPlan1.ActualDBMSXPlan =
                ucExplainPlan1.VirtualPlanXml =
                ucExplainPlan1.VirtualDBMSXPlan =

                ucExplainPlan1.SGAPlanXml =
                ucExplainPlan1.SGADBMSXPlan = string.Empty;

            ucExplainPlan1.ActualPlanOutdated =
            ucExplainPlan1.SGAPlanOutdated =
            ucExplainPlan1.VirtualPlanOutdated = false;

            ucExplainPlan1.HasBaselinedPlan =
                ucExplainPlan1.SGAHasBaselinedPlan = false;

            ucExplainPlan1.ExplainOtherWarning =
                ucExplainPlan1.SGAOtherWarning =
                ucExplainPlan1.VirtualOtherWarning = false;

            ucExplainPlan1.ShowActualPlan();
        }

        /// <summary>
        /// Ignored unless the scenario is the one on display. Only the actual and virtual outdated
        /// flags are updated before the warning panel is reloaded.
        /// </summary>
        internal void Return_OutdateFlag(Scenario scenario) {
            if (scenario.ScenarioID == ScenarioID) {
                ucExplainPlan1.ActualPlanOutdated = LabCommon.IsOutdated(scenario.ExplainPlanFlag);
                ucExplainPlan1.VirtualPlanOutdated = LabCommon.IsOutdated(scenario.VirtualPlanFlag);

                ucExplainPlan1.ReloadWarningPanelXML();
            }
        }

        /// <summary>
        /// Acts only in Compare mode with a non-empty list, and only on scenario 0. The text is
        /// replaced only when at least one of the formatted or unformatted texts is non-null. SGA
        /// text is assigned as it is, without the empty-string substitution SetText uses.
        /// </summary>
        internal void Return_SessionUpdated(TuningSession aSession) {
            if (aSession != null && aSession.Mode == LabMode.Compare && aSession.ScenarioList.Count > 0) {
                // just use the original scenario
                Scenario rtScen = aSession.GetScenarioById(0);
                if (rtScen != null) {
                    if (FormattedUnformattedSQLUtil.EitherSQLText(rtScen) != null) {
                        FormattedUnformattedSQLUtil.AssignBothSQLText(ucSQLLabTextEditor1.MainSQLEditor, rtScen);
                        ucSQLLabTextEditor1.SGASQLText = rtScen.SGAText;
                    }
                    if (aSession.IsPLSQL != TIsPLSQL.None) {
                        ucSQLLabTextEditor1.IsPLSQL = aSession.IsPLSQL == TIsPLSQL.IsPLSQL;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the queue's saved show-graph setting once the control is loaded.
        /// </summary>
        private void ucCTRSetupSQL_Load(object sender, EventArgs e) {
            ScenarioExplorerGrid.SetGridShowGraphicValue(TParaQueue.Instance.SQLDetailShowGraph.Value);
        }

        /// <summary>
        /// Rebinds the grid when a reload is forced or the grid holds a different session.
        /// Otherwise it only reloads the current scenario's detail. The ListChanged handler is
        /// taken off the old scenario list before switching, so the previous session's list stops
        /// driving selection. Focus is set to -1 before binding and to row 0 after, inside a batch
        /// restart. Available indexes are cleared before being set from the session.
        /// </summary>
        internal override void LoadSession(bool reload) {
            TCommon.SuspendLayoutCascade(this);

            ClearAvailableIndex();
            if (reload || ucScenarioExplorerGrid1.CurrentTuningSession != CurrentSession) {
                ucSQLLabTextEditor1.ClearDetail();
                ClearPlan();

                if (ucScenarioExplorerGrid1.CurrentTuningSession != null) {
                    ucScenarioExplorerGrid1.CurrentTuningSession.ScenarioList.ListChanged -= ScenarioList_ListChanged;
                }
                ucScenarioExplorerGrid1.BeginBatchRestart();
                ucScenarioExplorerGrid1.SetGridViewFocusedRow(-1);
                ucScenarioExplorerGrid1.CurrentTuningSession = CurrentSession;
                ucScenarioExplorerGrid1.SetGridViewFocusedRow(0);
                ucScenarioExplorerGrid1.EndBatchRestart();
                if (ucScenarioExplorerGrid1.CurrentTuningSession != null) {
                    ucScenarioExplorerGrid1.CurrentTuningSession.ScenarioList.ListChanged += ScenarioList_ListChanged;
                }
            } else {
                LoadScenarioDetail(ScenarioID);
            }
            ManageAvailableIndex(CurrentSession.AvailableIndex);
            LoadSQLSelection();
            TCommon.ResumeLayoutCascade(this);
        }

        /// <summary>
        /// ItemAdded restores the saved selection for the new scenario by its ID. Reset reapplies
        /// the whole saved selection. A change to CTRSelected refreshes the main window's enabled
        /// state. Deletes and moves are ignored here; deletion is handled in Return_DeleteScenario.
        /// </summary>
        private void ScenarioList_ListChanged(object sender, ListChangedEventArgs e) {
            switch (e.ListChangedType) {
                case ListChangedType.ItemAdded:
                    SetSelection(((IList<Scenario>)sender)[e.NewIndex].ScenarioID);
                    break;
                case ListChangedType.Reset:
                    SetSelection();
                    break;
                case ListChangedType.ItemChanged: {
                        if (e.PropertyDescriptor.DisplayName == nameof(Scenario.CTRSelected) && !DesignMode) {
                            Call(MainEndisable);
                        }
                        break;
                    }
                case ListChangedType.ItemDeleted:
                    break;
                case ListChangedType.ItemMoved:
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Saves three things: the grid layout under the name chosen by the current session's
        /// Exadata flag, the dock layout and the plan viewer preferences. aScope is not used.
        /// </summary>
        internal override void SaveLayout(TLabSaveLoadLayoutScope aScope) {
            SaveGridLayout(null);
            SaveLoadLayout.SaveDockManager(dockManager1, CTRConstants.QueueTuningCTRSetupSQLDock);
            ucExplainPlan1.SavePlanUserPreference(CTRConstants.QueueTuningCTRSetupSQLPlan);
        }

        /// <summary>
        /// After the saved dock layout is applied, the three tool windows are set back to not
        /// closable and not floatable, so these stay fixed whatever the loaded layout holds.
        /// </summary>
        internal override void LoadLayout(TLabSaveLoadLayoutScope aScope) {
            LoadGridLayout(null);
            SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, CTRConstants.QueueTuningCTRSetupSQLDock);
            ucExplainPlan1.LoadPlanUserPreference(CTRConstants.QueueTuningCTRSetupSQLPlan);

            tlwPlan.CanClose = DefaultableBoolean.False;
            tlwPlan.CanFloat = DefaultableBoolean.False;

            tlwSQLList.CanClose = DefaultableBoolean.False;
            tlwSQLList.CanFloat = DefaultableBoolean.False;

            tlwSQLText.CanClose = DefaultableBoolean.False;
            tlwSQLText.CanFloat = DefaultableBoolean.False;
        }
        /// <summary>
        /// Deletes the dock layout and both grid layouts (Exadata and standard). Plan viewer
        /// preferences are not touched.
        /// </summary>
        internal static void ResetDefaultLayout() {
            SaveLoadLayout.DeleteLayout(CTRConstants.QueueTuningCTRSetupSQLDock);
            SaveLoadLayout.DeleteLayout(CTRConstants.QueueTuningCTRSetupSQLGridExaData);
            SaveLoadLayout.DeleteLayout(CTRConstants.QueueTuningCTRSetupSQLGrid);
        }

        /// <summary>
        /// When no value is given, the Exadata flag comes from the current session. A null session
        /// or a null flag counts as false, both for the layout name and for SetIsExaData.
        /// </summary>
        private void LoadGridLayout(bool? aSpecifiedIsExaData) {
            SaveLoadLayout.LoadGridView(TOracleCommon.rsLayoutsRM, ucScenarioExplorerGrid1.ScenarioExplorerGridView, GetGridLayoutFilename(aSpecifiedIsExaData));
            ucScenarioExplorerGrid1.PostLoadLayout();
            ucScenarioExplorerGrid1.SetIsExaData(aSpecifiedIsExaData.HasValue ? aSpecifiedIsExaData.Value : CurrentSession != null && CurrentSession.IsExaData.GetValueOrDefault(false));
        }

        /// <summary>
        /// To make sure the previous and current Is Expt Data layout is managed correctly when user switch to other sql
        /// </summary>
        private void SaveGridLayout(bool? aSpecifiedIsExaData) {
            // Passing null lets GetGridLayoutFilename choose the name from the current session.
            SaveLoadLayout.SaveGridView(ucScenarioExplorerGrid1.ScenarioExplorerGridView, GetGridLayoutFilename(aSpecifiedIsExaData));
        }

        /// <summary>
        /// An explicit value always wins. Otherwise only a session whose IsExaData is exactly true
        /// gets the Exadata name; null and false both get the standard one.
        /// </summary>
        private string GetGridLayoutFilename(bool? aSpecifiedIsExaData) {
            if (aSpecifiedIsExaData.HasValue) {
                if (aSpecifiedIsExaData.Value) {
                    return CTRConstants.QueueTuningCTRSetupSQLGridExaData;
                }
                return CTRConstants.QueueTuningCTRSetupSQLGrid;
            }

            if (CurrentSession != null && CurrentSession.IsExaData == true) {
                return CTRConstants.QueueTuningCTRSetupSQLGridExaData;
            }

            return CTRConstants.QueueTuningCTRSetupSQLGrid;
        }

        /// <summary>
        /// To make sure the previous and current Is Expt Data layout are managed correctly when user switch to other sql
        /// </summary>
        public void HandleExaData() {
            // When the flag flips, the grid now on screen is saved under the previous mode's name
            // and the new mode's layout is loaded. For example, going from false to true saves
            // under the standard name and loads the Exadata one. Going from null to true saves
            // nothing and just loads the Exadata layout. Going from null to false does neither.
            if (CurrentSession != null) {
                bool isExaData = CurrentSession.IsExaData.GetValueOrDefault(false);
                if (prevIsExaData.HasValue && prevIsExaData.Value != isExaData) {
                    SaveGridLayout(!isExaData);
                }
                if (prevIsExaData.GetValueOrDefault(false) != isExaData) {
                    LoadGridLayout(isExaData);
                }
                prevIsExaData = isExaData;
                Endisable();
            }
        }

        /// <summary>
        /// Ignored unless it belongs to the current session and carries a scenario. The first
        /// scenario is merged into CurrentSession either way. The display is refreshed only for the
        /// scenario in view, and only once it has left the GettingPlan status. A run that ended
        /// without a plan clears the viewer instead. The grid is refreshed only while this page is
        /// the current one.
        /// </summary>
        internal void Return_GetPlan(TuningSession tuneLab) {
            if (tuneLab != null && CurrentSession != null && tuneLab.SessionID == CurrentSession.SessionID && tuneLab.ScenarioList.Count > 0) {
                Scenario rtScen = tuneLab.ScenarioList[0];
                CurrentSession.UpdateScenario(rtScen);

                if (ScenarioID == rtScen.ScenarioID && rtScen.Status != TLabScenarioStatus.GettingPlan) {
                    if (!StatusUtil.IsGetPlanEndWithoutPlan(rtScen.Status)) {
                        SetText(rtScen);
                        SetPlan(CurrentSession, rtScen);
                    } else {
                        ClearPlan();
                    }
                }

                if(CTRMain.CurrPage == this) {
                    RefreshGrid();
                }

            }
        }

        /// <summary>
        /// Checks that the reply belongs to the current session, then updates this control's own
        /// editor.
        /// </summary>
        internal void Return_RefreshDescDetail(TuningSession aRtnSession, string aScenarioID) {
            if (aRtnSession != null && CurrentSession.SessionID == aRtnSession.SessionID) {
                Handle_RefreshDescDetail(ucSQLLabTextEditor1, aRtnSession, aScenarioID);
            }
        }

        /// <summary>
        /// Keeps the editor's list of failed desc-detail refreshes, keyed by the session ID with
        /// the scenario ID appended (for example "ABC" and "2" give "ABC2"). The key is added when
        /// the reply has no scenario or has empty desc detail, and removed when desc detail is
        /// present. Contains checks keep the key from appearing twice.
        /// </summary>
        internal void Return_HandleRefreshDescDetail(ucSQLLabTextEditor aSQLLabTextEditor, TuningSession aRtnSession, string aScenarioID) {
            if (aRtnSession != null && CurrentSession.SessionID == aRtnSession.SessionID) {
                List<string> rtn = aSQLLabTextEditor.RefreshDescDetailsFailedList;
                string failedDescDetailName = CurrentSession.SessionID + aScenarioID;

                // SPID 2263497 - result is not available or no table
                // 1. rtn = 0
                // 2. rtn > 0 and Desc Detail is empty

                if (aRtnSession.ScenarioList.Count > 0) {
                    string descDetails = aRtnSession.ScenarioList[0].DescDetail;
                    if (!string.IsNullOrEmpty(descDetails)) {
                        if (rtn.Contains(failedDescDetailName)) {
                            rtn.Remove(failedDescDetailName);
                        }
                    } else {
                        if (!rtn.Contains(failedDescDetailName)) {
                            rtn.Add(failedDescDetailName);
                        }
                    }
                } else {
                    if (!rtn.Contains(failedDescDetailName)) {
                        rtn.Add(failedDescDetailName);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the failed list first, then sets the table-list indicator from the first
        /// returned scenario, if there is one.
        /// </summary>
        private void Handle_RefreshDescDetail(ucSQLLabTextEditor editor, TuningSession aRtnSession, string aScenarioID) {
            Return_HandleRefreshDescDetail(editor, aRtnSession, aScenarioID);

            if (aRtnSession != null && aRtnSession.ScenarioList.Count > 0) {
                editor.SetTablelistIndicator(aRtnSession.ScenarioList[0].TablelistIndicator, false);
            }
        }

        internal void ManageAvailableIndex(List<TIndexObject> list) {
            ucSQLLabTextEditor1.ManageAvailableIndex(list);
        }

        /// <summary>
        /// Sends the main window a clone of the session for the saved selection, then copies
        /// whatever SetupSQLSelection now holds onto the scenarios' flags.
        /// </summary>
        protected override void LoadSQLSelection() {
            CallMain(TLabUItoUIActions.Lab_CTRSetupSQLLoadSelection, CurrentSession.CloneWithoutScenario());
            SetSelection();
        }

        /// <summary>
        /// Only ever sets CTRSelected to true, never false. The argument is matched against
        /// scenario IDs in the saved list, not against list positions.
        /// </summary>
        private void SetSelection(int scenIdx) {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null) {
                List<int> selectionList = CurrentSession.CustomTestRun.SetupSQLSelection;
                if (selectionList != null && selectionList.Contains(scenIdx)) {
                    Scenario scen = CurrentSession.GetScenarioById(scenIdx);
                    if (scen != null) {
                        scen.CTRSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites every scenario's flag. A null saved list leaves nothing selected. The main
        /// window's enabled state is refreshed afterwards.
        /// </summary>
        private void SetSelection() {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null) {
                List<int> selectionList = CurrentSession.CustomTestRun.SetupSQLSelection;
                foreach (Scenario scen in CurrentSession.ScenarioList) {
                    scen.CTRSelected = selectionList != null && selectionList.Contains(scen.ScenarioID);
                }
                // SPID 1937556 - SPID 1271286, session deleting scenario returned then only disable next button, so added
                MainEndisable();
            }
        }

        /// <summary>
        /// Removes the ID of every scenario in the incoming session from the saved selection, then
        /// reapplies it. Nothing happens when the sessions are not equal or there is no saved list.
        /// </summary>
        internal void Return_DeleteScenario(TuningSession IncomingSession) {
            if (CurrentSession != null && CurrentSession.Equals(IncomingSession) && CurrentSession.CustomTestRun != null) {
                List<int> selectionList = CurrentSession.CustomTestRun.SetupSQLSelection;
                if (selectionList != null) {
                    foreach (Scenario scen in IncomingSession.ScenarioList) {
                        selectionList.Remove(scen.ScenarioID);
                    }
                    SetSelection();
                }
            }
        }

        /// <summary>
        /// Saves only in the New or Edit stage, while this page is current and no processing is
        /// running for the session. IDs are collected in ScenarioList order, and SequenceEqual
        /// depends on order: saved [0,2] with 0 and 2 selected means no change, but saved [2,0]
        /// would count as a change. With no saved list, it counts as a change only if something is
        /// selected.
        /// </summary>
        internal override void SaveSettings() {
            CTRSessionData ctrData = CurrentSession.CustomTestRun;
            if (ctrData != null 
                && CTRStageUtil.Is(ctrData.Stage, CTRMode.New, CTRMode.Edit)
                && MainCurrPage() == this && ConcurrentNoHit(LabCommon.ToKey(CurrentSession), TLabProcessing.CheckProcessingLab)) {
                List<int> arrStdSelected = new List<int>();
                foreach (Scenario scen in CurrentSession.ScenarioList) {
                    if (scen.CTRSelected) {
                        arrStdSelected.Add(scen.ScenarioID);
                    }
                }
                bool isChanged = false;
                if (CurrentSession.CustomTestRun.SetupSQLSelection == null) {
                    isChanged = TCommon.HasElement(arrStdSelected);
                } else {
                    isChanged = !arrStdSelected.SequenceEqual(CurrentSession.CustomTestRun.SetupSQLSelection);
                }

                if (isChanged) {
                    CurrentSession.CustomTestRun.SetupSQLSelection = arrStdSelected;
                    CallMain(TLabUItoUIActions.Lab_CTRSetupSQLSaveSelection, CurrentSession.CloneWithoutScenario());
                }
            }
        }

        /// <summary>
        /// The selection checkboxes are enabled only when neither lab processing nor missing-plan
        /// filling is running for the session, and the custom test run exists and is not read-only.
        /// </summary>
        internal override void Endisable() {
            var arrKey = LabCommon.ToKey(CurrentSession);
            ScenarioExplorerGrid.CTRSelectionEndisable = ConcurrentNoHit(arrKey, TLabProcessing.CheckProcessingLab)
                && ConcurrentNoHit(arrKey, TLabProcessing.CheckFillMissingPlan)
                && CurrentSession != null && CurrentSession.CustomTestRun != null &&
                  CTRStageUtil.GetMode(CurrentSession.CustomTestRun.Stage) != CTRMode.ReadOnly;
            ScenarioExplorerGrid.Endisable();
        }

        /// <summary>
        /// Sets the optimization goal on the grid first, then refreshes the editor's icon and the
        /// grid's best-scenario icons.
        /// </summary>
        public void RefreshBestIcon(TuningSession aTune) {
            ScenarioExplorerGrid.SetSelectedOptimizeGoal(aTune.OptimizationGoal);
            ucSQLLabTextEditor1.RefreshIconForSelectedScenario();
            ScenarioExplorerGrid.RefreshBestIcon();
        }

        /// <summary>
        /// Sends only selected scenarios whose status may still become valid. The request goes out
        /// even when none qualify.
        /// </summary>
        internal void FillPlan() {
            TuningSession aSession = CurrentSession.CloneWithoutScenario();
            foreach (Scenario scen in CurrentSession.ScenarioList) {
                if (scen.CTRSelected && IsNeedFillPlan(scen)) {
                    aSession.ScenarioList.Add(scen);
                }
            }
            CallMain(TLabUItoUIActions.Lab_CTRFillPlanByDetailPage, aSession);
            MainEndisable();
        }

        /// <summary>
        /// Repaints the visible rows, but refreshes the main window's enabled state only when this
        /// page is current.
        /// </summary>
        internal void RefreshGrid() {
            ScenarioExplorerGrid.RefreshVisibleRows();
            if (CTRMain.CurrPage == this) {
                MainEndisable();
            }
        }

        internal void ClearAvailableIndex() {
            ucSQLLabTextEditor1.ClearAvailableIndex();
        }

        /// <summary>
        /// Clears the selection on every scenario that fails IsValid, such as one with no bind
        /// variables, then repaints the grid.
        /// </summary>
        internal void UncheckScenarioWithoutBindVar() {
            foreach (Scenario scen in CurrentSession.ScenarioList) {
                if (scen.CTRSelected && !IsValid(scen)) {
                    scen.CTRSelected = false;
                }
            }
            ScenarioExplorerGrid.Refresh();
        }

        /// <summary>
        /// Returns false when nothing is selected. For example, with three scenarios selected and
        /// one lacking bind variables, the result is false.
        /// </summary>
        internal bool IsAllSelectedValid() {
            IEnumerable<Scenario> listOfScenarioSelected = CurrentSession.ScenarioList.Where(x => x.CTRSelected);
            return listOfScenarioSelected.Count() > 0 && listOfScenarioSelected.All(y => {
                return IsValid(y);
            });
        }

        /// <summary>
        /// Needs at least one selected scenario and no missing-plan filling running. Whether the
        /// selected scenarios are valid is not checked here.
        /// </summary>
        internal bool CanNextStage() {
            List<string> arrKey = LabCommon.ToKey(CurrentSession);
            bool isAnyChecked = CurrentSession.ScenarioList.Where(x => x.CTRSelected).Count() > 0;
            return CurrentSession != null && isAnyChecked && ConcurrentNoHit(arrKey, TLabProcessing.CheckFillMissingPlan);
        }

        /// <summary>
        /// A scenario is valid when its status is valid and it has at least one bind variable.
        /// </summary>
        internal bool IsValid(Scenario scen) {
            return CTRCommon.IsValidStatus(scen) && scen.BindVars.Count > 0;
        }

        /// <summary>
        /// Scnearios that still need to work to be marked as valid
        /// </summary>
        internal bool IsNeedFillPlan(Scenario scen) {
            return CTRCommon.IsMaybeValidStatus(scen);
        }

        /// <summary>
        /// Scnearios that still need to work to be marked as valid
        /// </summary>
        internal bool IsAnyNeedFillPlan() {
            return CurrentSession.ScenarioList.Any(x => x.CTRSelected && IsNeedFillPlan(x));
        }
         
        /// <summary>
        /// Collects the schema-qualified names of the indexes the editor references, clears the old
        /// highlight, and highlights only when there is at least one name.
        /// </summary>
        private void HighlightIndexName() {
            List<string> indexes = new List<string>();
            foreach (TIndexObject refObject in ucSQLLabTextEditor1.GetReferencedIndex()) {
                indexes.Add(refObject.SchemaDotIndexName);
            }
            ucExplainPlan1.ClearTextHighlightStyle();
            if (indexes.Count > 0) {
                ucExplainPlan1.HighlightIndexName(indexes);
            }
        }

        /// <summary>
        /// Does nothing for another session. The virtual-plan tab is shown for Index scenarios, and
        /// for UserDefined ones that have index references. isPrevVisible is then reused to mean
        /// the tab has just become visible. For example, if the tab was hidden and a UserDefined
        /// scenario gains two references, the viewer switches to the virtual plan. With no
        /// references, the virtual plan XML is cleared.
        /// </summary>
        internal void IndexReferenceUpdated(string aSessID, int aScenarioID) {
            if (CurrentSession.SessionID == aSessID) {
                Scenario scen = CurrentSession.GetScenarioById(aScenarioID);
                ucSQLLabTextEditor1.SetUIMode(CurrentSession.Mode, scen.GeneratedType);
                ucSQLLabTextEditor1.SessionID = CurrentSession.SessionID;
                ucSQLLabTextEditor1.ScenarioID = scen.ScenarioID;
                ucSQLLabTextEditor1.IndexReferences = scen.IndexReferences;
                ucSQLLabTextEditor1.SetTablelistIndicator(scen.TablelistIndicator, false);

                // SPID 1935322
                ucExplainPlan1.IsEmptySQLText = String.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(ucSQLLabTextEditor1.MainSQLEditor));

                /* To ensure visible property of ucExplainPlan1.VirtualPlanTab is correct (some code may set it to visible when no index ref) */
                bool isPrevVisible = ucExplainPlan1.VirtualPlanTabVisible;
                ucExplainPlan1.VirtualPlanTabVisible = scen.GeneratedType == TScenarioType.Index ||
                    (scen.GeneratedType == TScenarioType.UserDefined && scen.IndexReferences.Count > 0);
                isPrevVisible = (ucExplainPlan1.VirtualPlanTabVisible && isPrevVisible != ucExplainPlan1.VirtualPlanTabVisible);
                if (scen.IndexReferences.Count == 0) {
                    ucExplainPlan1.VirtualPlanXml = string.Empty;
                }

                ucExplainPlan1.PanlTabVisable = true;
                if (isPrevVisible) {
                    ucExplainPlan1.ShowVirtualPlan();
                }
            }
        }

        /// <summary>
        /// Passes the connection straight through to the SQL editor.
        /// </summary>
        internal void SetConnection(string cp) {
            ucSQLLabTextEditor1.SetConnection(cp);
        }

        /// <summary>
        /// Shows the no-bind-variable dialog modally. Unchecking happens only when the user agrees,
        /// and the dialog is disposed either way.
        /// </summary>
        internal void SuggestUncheckScenario() {
            frmNoBindVars frmNoBindVars = new frmNoBindVars();
            frmNoBindVars.ShowDialog(this);
            if (frmNoBindVars.CanUncheck) {
                UncheckScenarioWithoutBindVar();
            }
            frmNoBindVars.Dispose();
        }

        /// <summary>
        /// Shows the warning only when no scenario has a valid or maybe-valid status. Tag mirrors
        /// the text, and is null when the warning is cleared.
        /// </summary>
        internal override void GetWarning(DevExpressRichTextEdit rch) {
            if (!CurrentSession.ScenarioList.Any(x => CTRCommon.IsValidStatus(x) || CTRCommon.IsMaybeValidStatus(x))) {
                rch.Text = rcCTR.Warning_ThereAreNoValidSQLWithBindVariablesInYourAlternativesToTestRun;
                rch.Tag = rch.Text;
            } else {
                rch.Text = string.Empty;
                rch.Tag = null;
            }
        }
    }
}
