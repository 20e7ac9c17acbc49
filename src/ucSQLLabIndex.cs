/*
 * Hosts a tabbed editing surface for a SQL lab: editable and original SQL editors, a virtual-index
 * editor (ucVirtualIndex1), a read-only index creation script and an SGA SQL text page with a
 * get-plan link. SetUIMode takes the lab mode and scenario type, decides whether panelSQLText sits
 * inside its tab page or directly on the control, and sets which tab pages are visible. VisibleTab
 * and GoRelevantTab then pick the selected page from the user's remembered choice for the current
 * mode. Index actions from ucVirtualIndex1 are routed to this control's OnIndexCommand event,
 * after which the script is rebuilt and EnDisable refreshes hints and enablement.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using System.Linq;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabIndex : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Signature of OnIndexCommand: a subscriber receives the index action argument and returns
        /// the resulting index objects, or null when nothing was produced.
        /// </summary>
        public delegate List<TIndexObject> IndexEventMultipleReturn(IndexUIEventArgument arg);
        /// <summary>
        /// Parameterless notification shared by the connect, get-plan, baseline-option and
        /// refresh-description events.
        /// </summary>
        public delegate void voidvoid();

        /// <summary>
        /// Target row for ChangeFocusRowIndex; None matches neither case there, so the grid focus
        /// is left as it was.
        /// </summary>
        private enum TFocusRowType : int
        {
            None = 0,
            FirstRow = 1,
            LastRow = 2,
        }

        /// <summary>
        /// Cached so the ScenarioID setter forwards to ucVirtualIndex1 only when the value actually
        /// changes.
        /// </summary>
        private int FScenarioID;
        private string FSessionID;
        /// <summary>
        /// Set through SetConnection; IsConnected and CanConnect pass it to
        /// TLabConnectionTablesInfos.
        /// </summary>
        private string FConnectionProfile;
        /// <summary>
        /// Mirrors checkEditPLSQL and decides whether the SGA SQL tab is shown for Baseline
        /// scenarios and for Original scenarios in Comparision mode.
        /// </summary>
        private bool FIsPLSQL;
        private bool FIsSystemDetectedPLSQL = false;

        /// <summary>
        /// Raised while code changes tab visibility or selection, so
        /// tabcontrolRoot_SelectedPageChanged does not record those changes as the user's preferred
        /// page.
        /// </summary>
        private bool DuringSystemChangeTab = false;
        private bool FDisplayOnly;
        /// <summary>
        /// When true, SetUIMode hides the three secondary tabs and puts panelSQLText directly on
        /// the control; VisibleTab, GoRelevantTab and the baseline options panel also honour it.
        /// </summary>
        private bool FShowOnlySQLTextEditor = false;

        public bool IsReadOnly_AlternativeTypeViolated = false;
        public bool IsReadOnly_ConconcurrentViolated = false;

        /// <summary>
        /// Read by SetUIMode, VisibleTab, the hint logic and UpdateSQLTextPanel to decide layout.
        /// </summary>
        private LabMode FLabMode = LabMode.Benchmark;

        /// <summary>
        /// Null until SetUIMode runs; SetUIMode compares it with the new type to decide whether the
        /// scenario-specific layout must be rebuilt.
        /// </summary>
        private TScenarioType? UIMode;

        /// <summary>
        /// Page the user last chose in SQL_Editing_and_Tuning mode; GoRelevantTab defaults it to
        /// the SQL text page and restores it when it has content.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage UserPreferredTab;
        /// <summary>
        /// Separate remembered page for Comparision mode, so each mode restores its own selection.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage UserPreferredTab_Baseline;

        /// <summary>
        /// Last value passed to SetTablelistIndicator; RefreshDescDetail and IsShowRefreshTableLink
        /// branch on it.
        /// </summary>
        private TTablelistIndicator FTablelistIndicator = TTablelistIndicator.NotConnected;

        /// <summary>
        /// While true, PlanExplorer mode keeps the switch link disabled, always labels the text as
        /// original and lets the empty hint appear.
        /// </summary>
        private bool FHasOriginalScenarioOnly = true;
        /// <summary>
        /// Chooses between the get-plan link with its label and the alternative labelControl1 on
        /// the SGA SQL page.
        /// </summary>
        private bool FShowGetExplainPlan = true;
        /// <summary>
        /// Which SQL editor PlanExplorer shows; hyperLinkEdit1_Properties_OpenLink toggles it and
        /// UpdateSQLTextPanel applies it.
        /// </summary>
        private TDisplaySQLType FPlanExplorer_SQLDisplayType;

        /// <summary>
        /// Raised for every index action forwarded by ucVirtualIndex1; create, reference and unlink
        /// invoke it directly, so a subscriber must be attached before those actions arrive.
        /// </summary>
        public event IndexEventMultipleReturn OnIndexCommand;
        public event voidvoid OnConnectClick;
        public event voidvoid OnGetPlanClick;
        public event voidvoid OnBaselineOptionsChanged;
        public event voidvoid OnRefreshDescDetail;
        /// <summary>
        /// Asked via CheckAllowChange whenever ucVirtualIndex1 wants to allow a change; with no
        /// subscriber the change is allowed.
        /// </summary>
        public event CheckAllowChangeHandler OnCheckAllowChange;

        /// <summary>
        /// Holds no local state; both accessors pass straight through to ucVirtualIndex1.
        /// </summary>
        public TSessionUIData SessionData
        {
            get
            {
                return ucVirtualIndex1.SessionData;
            }
            set
            {
                ucVirtualIndex1.SessionData = value;
            }
        }

        /// <summary>
        /// Exposes the editable SQL editor to callers while keeping it out of the designer and its
        /// serialization.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SQLTextEditorCtrl MainSQLEditor
        {
            get {return EditorSQLText;}
        }

        /// <summary>
        /// The setter calls UpdateSQLTextPanel even when the value is unchanged, so reassigning the
        /// same mode reapplies the SQL panel layout; SetUIMode depends on this.
        /// </summary>
        [DefaultValue(LabMode.Benchmark), Browsable(false)]
        public LabMode CurrentLabMode
        {
            get
            {
                return this.FLabMode;
            }
            set
            {
                if (this.FLabMode != value)
                {
                    this.FLabMode = value;
                }
                UpdateSQLTextPanel();
            }
        }

        /// <summary>
        /// Like CurrentLabMode, the setter always reapplies the SGA page layout, whether or not the
        /// value changed.
        /// </summary>
        [DefaultValue(true), Browsable(true)]
        public bool ShowGetExplainPlan
        {
            get { return FShowGetExplainPlan; }
            set 
            {
                if (FShowGetExplainPlan != value)
                {
                    FShowGetExplainPlan = value;
                }
                UpdateSGASQLTextPanel();
            }
        }

        /// <summary>
        /// When true, shows lblSystemIdentifiedPLSQL with a super tooltip built or refreshed by
        /// RefreshSuperToolTip; when false, hides the label and leaves its tooltip in place.
        /// </summary>
        [DefaultValue(false), Browsable(false)]
        public bool IsSystemDetectedPLSQL //Should not need to be set from the UI but instead from program
        {
            get
            {
                return FIsSystemDetectedPLSQL;
            }
            set
            {
                FIsSystemDetectedPLSQL = value;
                if (value)
                {
                    lblSystemIdentifiedPLSQL.SuperTip = RefreshSuperToolTip(lblSystemIdentifiedPLSQL.SuperTip,
                       TuningLab.rcTuningLab.SystemDetectedPLSQL,
                       TuningLab.rcTuningLab.ASQLContainingPLSQLVariablesOrINTOClauseMustBeUsedInsideAPLSQLBlockToProceedWithYourActionSQLOptimizerHasSelectedThisSQLIsContainedInsideAPLSQLBoxForYou);
                    lblSystemIdentifiedPLSQL.ToolTipController = toolTipControllerMainlyForTableColumn;
                    lblSystemIdentifiedPLSQL.Show();
                }
                else
                {
                    lblSystemIdentifiedPLSQL.Hide();
                }
            }
        }

        /// <summary>
        /// The getter treats any value other than False, including Default, as shown; the setter
        /// maps the bool explicitly and repaints the tab control at once.
        /// </summary>
        [Browsable(true)]
        public bool ShowTabHeader
        {
            get 
            {
                return this.tabcontrolRoot.ShowTabHeader != DevExpress.Utils.DefaultBoolean.False;
            }
            set
            {
                if (value)
                {
                    this.tabcontrolRoot.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
                }
                else
                {
                    this.tabcontrolRoot.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                }
                this.tabcontrolRoot.Refresh();
                this.tabcontrolRoot.Update();
            }
        }

        /// <summary>
        /// Only stores the flag; it takes effect on the next SetUIMode, VisibleTab, GoRelevantTab
        /// or SetBaselineOptionsPanelVisible call.
        /// </summary>
        [Browsable(true)]
        public bool ShowOnlySQLTextEditor
        {
            get 
            {
                return FShowOnlySQLTextEditor;
            }
            set
            {
                FShowOnlySQLTextEditor = value;
            }
        }



        /// <summary>
        /// Builds a new tooltip with a title item indented 6 and a content item indented 12 when
        /// the given one is null or empty; otherwise rewrites the text of every title and content
        /// item in place and returns the same instance. Title items are tested first, so they
        /// receive the title text rather than the content.
        /// </summary>
        private DevExpress.Utils.SuperToolTip RefreshSuperToolTip(DevExpress.Utils.SuperToolTip aSuperToolTip, string aTitle, string aContent)
        {
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem = null;
            DevExpress.Utils.ToolTipItem toolTipItem = null;
            if (aSuperToolTip == null || aSuperToolTip.IsEmpty)
            {
                aSuperToolTip = new DevExpress.Utils.SuperToolTip();
                toolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
                toolTipTitleItem.LeftIndent = 6;
                toolTipTitleItem.Text = aTitle;

                toolTipItem = new DevExpress.Utils.ToolTipItem();
                toolTipItem.LeftIndent = 12;
                toolTipItem.Text = aContent;

                aSuperToolTip.Items.Add(toolTipTitleItem);
                aSuperToolTip.Items.Add(toolTipItem);
            }
            else
            {
                foreach (DevExpress.Utils.BaseToolTipItem ttItem in aSuperToolTip.Items)
                {
                    if (ttItem is DevExpress.Utils.ToolTipTitleItem)
                    {
                        toolTipTitleItem = ttItem as DevExpress.Utils.ToolTipTitleItem;
                        toolTipTitleItem.Text = aTitle;
                    }
                    else if (ttItem is DevExpress.Utils.ToolTipItem)
                    {
                        toolTipItem = ttItem as DevExpress.Utils.ToolTipItem;
                        toolTipItem.Text = aContent;
                    }
                }
            }
            return aSuperToolTip;
        }
        /// <summary>
        /// Acts only on a real change. CheckedChanged is detached while the checkbox is set from
        /// code, so checkEditPLSQL_CheckedChanged does not run again and OnBaselineOptionsChanged
        /// is not raised. SetUIMode is then rerun with the Original type to update SGA tab
        /// visibility.
        /// </summary>
        [DefaultValue(false), Browsable(false)]
        public bool IsPLSQL
        {
            get
            {
                return FIsPLSQL;
            }
            set
            {
                if (FIsPLSQL != value)
                {
                    checkEditPLSQL.CheckedChanged -= new EventHandler(checkEditPLSQL_CheckedChanged);
                    checkEditPLSQL.Checked = value;
                    FIsPLSQL = value;
                    SetUIMode(this.CurrentLabMode, TScenarioType.Original);
                    checkEditPLSQL.CheckedChanged += new EventHandler(checkEditPLSQL_CheckedChanged);
                }
            }
        }



        /// <summary>
        /// Also hides the index script hint panel while display-only is on, and forwards the flag
        /// to ucVirtualIndex1.
        /// </summary>
        [DefaultValue(false), Browsable(true)]
        public bool DisplayOnly
        {
            get
            {
                return this.FDisplayOnly;
            }
            set
            {
                this.FDisplayOnly = value;
                this.ucVirtualIndex1.DisplayOnly = value;
                this.pnlIndexScriptTopHint.Visible = !value;
            }
        }
        public List<string> RefreshDescDetailsFailedList
        {
            get
            {
                return this.ucVirtualIndex1.RefreshDescDetailsFailedList;
            }
        }
        /// <summary>
        /// Stores the indicator for later decisions, forwards it with the refresh flag, then
        /// refreshes enablement.
        /// </summary>
        public void SetTablelistIndicator(TTablelistIndicator indicator, bool aMustRefreshDescDetail)
        {
            this.FTablelistIndicator = indicator;
            this.ucVirtualIndex1.SetTablelistIndicator(indicator, aMustRefreshDescDetail);
            this.EnDisable();
        }
        /// <summary>
        /// Write-only pass-through; FireRefreshDescDetail sets it to null before asking
        /// ucVirtualIndex1 to refresh.
        /// </summary>
        public List<TTableObject> RelatedTables
        {
            set
            {
                this.ucVirtualIndex1.RelatedTables = value;
            }
        }
        /// <summary>
        /// The setter first syncs the get-plan link visibility. With null or empty text,
        /// panelControl2 is brought in front of the editor; with text, it is sent behind so the
        /// editor shows.
        /// </summary>
        public string SGASQLText
        {
            get
            {
                return this.EditorSGASQLText.SQLText;
            }
            set
            {
                UpdateSGASQLTextPanel();
                this.EditorSGASQLText.SQLText = value;
                if (string.IsNullOrEmpty(value))
                {
                    panelControl2.BringToFront();
                }
                else
                {
                    panelControl2.SendToBack();
                }
            }
        }
        public string OriginalSQLText
        {
            get
            {
                return this.EditorSQLText_OriginalSQL.SQLText;
            }
            set
            {
                this.EditorSQLText_OriginalSQL.SQLText = value;
            }
        }
        public string SQLText
        {
            get
            {
                return this.EditorSQLText.SQLText;
            }
            set
            {
                this.EditorSQLText.SQLText = value;
            }
        }


        /// <summary>
        /// Reads EditorSQLText_OriginalSQL; null, empty or whitespace-only text such as "  \n"
        /// counts as blank.
        /// </summary>
        public bool IsTransformedSQLTextBlank
        {
            get { return String.IsNullOrEmpty((EditorSQLText_OriginalSQL.SQLText ?? "").Trim()); }
        }
        /// <summary>
        /// Same null-and-whitespace test applied to the editable editor; TabHasContent and
        /// EnDisableEmptyHint use it.
        /// </summary>
        public bool IsSQLTextBlank
        {
            get { return String.IsNullOrEmpty((EditorSQLText.SQLText ?? "").Trim()); }
        }
        public bool IsSGASQLTextBlank
        {
            get { return String.IsNullOrEmpty((EditorSGASQLText.SQLText ?? "").Trim()); }
        }
        public bool IsIndexScriptBlank
        {
            get { return String.IsNullOrEmpty((EditorIndexScript.SQLText ?? "").Trim()); }
        }
        public bool HasIndex
        {
            get
            {
                return this.ucVirtualIndex1.HasIndex;
            }
        }

        /// <summary>
        /// After forwarding the list, the setter rebuilds the index script, rechecks index script
        /// tab visibility for the current mode and refreshes enablement; Clear relies on this when
        /// it assigns null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(null), Browsable(false)]
        public List<TIndexReference> IndexReferences
        {
            get { return this.ucVirtualIndex1.IndexReferences; }
            set 
            {
                this.ucVirtualIndex1.IndexReferences = value;
                this.UpdateIndexScript();
                VisibleTab(this.CurrentLabMode);
                this.EnDisable();
            }
        }

        /// <summary>
        /// Source list GetReferencedIndex matches references against.
        /// </summary>
        private List<TIndexObject> AvailableIndexObjectsList
        {
            get { return this.ucVirtualIndex1.AvailableIndexObjectsList; }
        }

        public string SessionID {
            get {return ucVirtualIndex1.SessionID;}
            set { ucVirtualIndex1.SessionID = value;}
        }

        /// <summary>
        /// Write-only; the new value is applied on the next UpdateSQLTextPanel or
        /// EnDisableEmptyHint call.
        /// </summary>
        public bool HasOriginalScenarioOnly
        {
            set { FHasOriginalScenarioOnly = value; }
        }

        /// <summary>
        /// ucVirtualIndex1 receives the ID only when it differs from the cached one.
        /// </summary>
        public int ScenarioID
        {
            get
            {
                return FScenarioID;
            }
            set
            {
                if (FScenarioID != value)
                {
                    FScenarioID = value;
                    ucVirtualIndex1.ScenarioID = value;
                }
            }
        }

        /// <summary>
        /// Public entry to the private ConnectionProfile setter.
        /// </summary>
        public void SetConnection(string conn)
        {
            this.ConnectionProfile = conn;
        }
        /// <summary>
        /// Acts only on a change. When the profile is non-blank and TConnectionManager.IsConnected
        /// returns 0, CanConnect runs before the profile is forwarded to ucVirtualIndex1.
        /// </summary>
        private string ConnectionProfile
        {
            set
            {
                if (FConnectionProfile != value)
                {
                    FConnectionProfile = value;
					if (!String.IsNullOrWhiteSpace(FConnectionProfile) && TConnectionManager.IsConnected(FConnectionProfile) == 0)
						this.CanConnect();


                    ucVirtualIndex1.SetConnection(value);
                }
            }
        }
        /// <summary>
        /// Runtime wiring is skipped in the designer. The editor's location, focus and text events
        /// keep the empty hint current. SetUIMode starts from the queue's default session mode with
        /// an Original scenario, ShowPlanUsage is switched on after the designer left it off, and
        /// ucVirtualIndex1's events are relayed to this control's handlers.
        /// </summary>
        public ucSQLLabIndex()
        {
            this.InitializeComponent();
            if (!DesignMode)
            {
                SetIndexScriptPopupMenuItems();

                this.EditorSQLText.syeSQLText.LocationChanged += new System.EventHandler(syeSQLText_LocationChanged);
                this.EditorSQLText.syeSQLText.GotFocus += new EventHandler(syeSQLText_GotFocus);
                this.EditorSQLText.syeSQLText.LostFocus += new EventHandler(syeSQLText_LostFocus);
                this.EditorSQLText.syeSQLText.DocumentTextChanged += new DocumentModificationEventHandler(syeSQLText_DocumentTextChanged);

                this.SetUIMode(TParaQueue.Instance.DefaultCreateTuningSessionMode, TScenarioType.Original);

                this.VisibleTab(LabMode.Benchmark);
                this.EnDisable();

                this.EditorSQLText_OriginalSQL.AttachCommonPopup(true);
                this.EditorSGASQLText.AttachCommonPopup(true);
                ucVirtualIndex1.ShowPlanUsage = true;
                ucVirtualIndex1.OnComboBoxEditTableListEditValueChanged += new ucVirtualIndex.voidvoid(this.comboBoxEditTableList_EditValueChanged);
                ucVirtualIndex1.OnIndexCommand += new ucVirtualIndex.IndexEventMultipleReturn(ucVirtualIndex1_OnIndexCommand);
                ucVirtualIndex1.OnUpdateUIAfterIndexAction += new ucVirtualIndex.delegate_IndexAction(ucVirtualIndex1_OnUpdateUIAfterIndexAction);
                ucVirtualIndex1.OnConnectClick += new ucVirtualIndex.voidvoid(ucVirtualIndex1_OnConnectClick);
                ucVirtualIndex1.OnRefreshDescDetail += new ucVirtualIndex.voidvoid(ucVirtualIndex1_OnRefreshDescDetail);
                ucVirtualIndex1.OnCheckAllowChange += new CheckAllowChangeHandler(ucVirtualIndex1_OnCheckAllowChange);
            }
        }

        /// <summary>
        /// Relays the refresh request to this control's subscribers, if any.
        /// </summary>
        private void ucVirtualIndex1_OnRefreshDescDetail()
        {
            if (OnRefreshDescDetail != null)
                OnRefreshDescDetail();
        }
        /// <summary>
        /// Connect requests from the index editor go out through OnConnectClick.
        /// </summary>
        private void ucVirtualIndex1_OnConnectClick()
        {
            this.TryConnect();
        }

        /// <summary>
        /// After base handling, the one message code tested here makes the currently selected page
        /// the preferred page for the current mode. This records the page even when a programmatic
        /// change kept SelectedPageChanged from recording it.
        /// </summary>
        protected override void WndProc(ref Message aMessage)
        {
            base.WndProc(ref aMessage);
            if (aMessage.Msg == 0x0021)
            {
                switch (CurrentLabMode)
                {
                    case LabMode.SQL_Editing_and_Tuning:
                        if (UserPreferredTab != tabcontrolRoot.SelectedTabPage)
                            UserPreferredTab = tabcontrolRoot.SelectedTabPage;
                        break;
                    case LabMode.Comparision:
                        if (UserPreferredTab_Baseline != tabcontrolRoot.SelectedTabPage)
                            UserPreferredTab_Baseline = tabcontrolRoot.SelectedTabPage;
                        break;
                }
            }
        }
        /// <summary>
        /// Gives the index script editor a popup without open and undo/redo, but with copy, cut,
        /// paste, delete, select all, save and print.
        /// </summary>
        private void SetIndexScriptPopupMenuItems()
        {

            MenuPopup popup = new MenuPopup();

            popup.ShowOpenButton = false;
            popup.ShowUndoRedoButton = false;
            popup.ShowCopyButton = true;
            popup.ShowCutButton = true;
            popup.ShowPasteButton = true;
            popup.ShowDeleteButton = true;
            popup.ShowSelectAllButton = true;
            popup.ShowSaveButton = true;
            popup.ShowPrintButton = true;
            EditorIndexScript.AttachCommonPopup(popup);
        }

        /// <summary>
        /// Lazy nested loop yielding each available index whose ID equals a reference's ID, in
        /// reference order. A reference with no match yields nothing, and an index referenced twice
        /// is yielded twice; cost is references times available indexes.
        /// </summary>
        public IEnumerable<TIndexObject> GetReferencedIndex()
        {
            foreach (TIndexReference ir in IndexReferences)
            {
                foreach (TIndexObject io in AvailableIndexObjectsList)
                {
                    if (ir.ID == io.ID)
                    {
                        yield return io;
                    }
                }
            }
        }
        /// <summary>
        /// Regenerates the whole script text from the referenced indexes each time; called after
        /// any change to references, available indexes or the table choice.
        /// </summary>
        public void UpdateIndexScript()
        {
            EditorIndexScript.SQLText = TIndexObject.ConstructIndexCreationScript(GetReferencedIndex(), false, true, null);
        }


        /// <summary>
        /// Rebuild is needed when the scenario type or lab mode differs from the last call; the
        /// first call always rebuilds because UIMode starts null. Assigning CurrentLabMode also
        /// reapplies the SQL panel layout through its setter.
        /// </summary>
        public void SetUIMode(LabMode aLabMode, TScenarioType atype)
        {

            bool DoReconstructScenarioAssociatedTab = false;
            DoReconstructScenarioAssociatedTab = !((UIMode == atype) && (this.CurrentLabMode == aLabMode));
            this.UIMode = atype;
            this.CurrentLabMode = aLabMode;
            if (DoReconstructScenarioAssociatedTab)
            {
                // Only UserDefined and Index scenarios set the index script hint; other types keep
                // the previous hint text.
                if (UIMode == TScenarioType.UserDefined)
                {
                    dvExprssRchTxtEdtIndexScriptHint.RtfFormatWithLink(RTF.WrapInHeader(TuningLab.rcTuningLab.TheIndexDDLIsModifiableThroughThe0Tab), new RichEditLink(TuningLab.rcTuningLab.VirtualIndexes, "Link1"));
                }
                else if (UIMode == TScenarioType.Index)
                {
                    dvExprssRchTxtEdtIndexScriptHint.RtfFormatWithLink(RTF.WrapInHeader(TuningLab.rcTuningLab.TheIndexDDLIsModifiableOnlyForUserAlternativesThroughThe0Tab), new RichEditLink(TuningLab.rcTuningLab.VirtualIndexes, "Link1"));
                }
            }

            // Comparision mode re-homes panelSQLText even when nothing changed, because the panel
            // may have been moved onto the control by an earlier Original scenario.
            if (DoReconstructScenarioAssociatedTab || aLabMode == LabMode.Comparision)
            {
                if (FShowOnlySQLTextEditor == false)
                {
                    // Alternative and Baseline scenarios put panelSQLText back in its tab. For
                    // Original scenarios in editing or PlanExplorer mode it is added to the
                    // control itself, which moves it out of the tab, and brought in front of
                    // tabcontrolRoot. Other lab modes leave its parent unchanged.
                    switch (atype)
                    {
                        case TScenarioType.UserDefined:
                        case TScenarioType.Index:
                        case TScenarioType.Baseline:
                            if (!tabpageSQLText.Controls.Contains(panelSQLText))
                                this.tabpageSQLText.Controls.Add(this.panelSQLText);
                            break;
                        default:
                            switch (aLabMode)
                            {
                                case LabMode.SQL_Editing_and_Tuning:
                                case LabMode.PlanExplorer:
                                    if (!this.Controls.Contains(this.panelSQLText))
                                    {
                                        this.Controls.Add(this.panelSQLText);
                                        this.panelSQLText.BringToFront();
                                    }
                                    break;
                                case LabMode.Comparision:
                                    if (!this.tabpageSQLText.Controls.Contains(this.panelSQLText))
                                    {
                                        this.tabpageSQLText.Controls.Add(this.panelSQLText);
                                    }
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    if (!this.Controls.Contains(this.panelSQLText))
                    {
                        this.Controls.Add(this.panelSQLText);
                        this.panelSQLText.BringToFront();
                    }
                }
            }

            // Visibility changes can move the selection and raise SelectedPageChanged; the flag
            // keeps those moves out of the remembered preference.
            DuringSystemChangeTab = true;
            if (FShowOnlySQLTextEditor == false)
            {
                if (UIMode != null)
                {
                    switch (UIMode)
                    {
                        // Example: Original in Comparision shows the SGA tab only when IsPLSQL;
                        // Original in SQL editing mode hides the SGA tab and leaves the index tabs
                        // as they were.
                        case TScenarioType.Original:
                            switch (aLabMode)
                            {
                                case LabMode.Comparision:
                                    this.tabpageSGASQLText.PageVisible = IsPLSQL;
                                    this.tabpageIndexes.PageVisible = false;
                                    this.tabpageIndexScript.PageVisible = false;
                                    break;
                                case LabMode.PlanExplorer:
                                    this.tabpageSGASQLText.PageVisible = false;
                                    this.tabpageIndexes.PageVisible = false;
                                    this.tabpageIndexScript.PageVisible = false;
                                    break;
                                default:
                                    this.tabpageSGASQLText.PageVisible = false;
                                    break;
                            }
                            break;
                        case TScenarioType.Baseline:
                            this.tabpageSGASQLText.PageVisible = IsPLSQL;
                            this.tabpageIndexes.PageVisible = false;
                            this.tabpageIndexScript.PageVisible = false;
                            break;
                        case TScenarioType.PlanExplorerPlan:
                            this.tabpageSGASQLText.PageVisible = false;
                            this.tabpageIndexes.PageVisible = false;
                            this.tabpageIndexScript.PageVisible = false;
                            break;
                        case TScenarioType.UserDefined:
                        case TScenarioType.Index:
                            this.tabpageIndexes.PageVisible = true;
                            this.tabpageSGASQLText.PageVisible = false;
                            break;
                        // NotAssigned and any unlisted type hide both index tabs but leave the SGA
                        // tab untouched.
                        case TScenarioType.NotAssigned:
                        default:
                            this.tabpageIndexes.PageVisible = false;
                            this.tabpageIndexScript.PageVisible = false;
                            break;
                    }
                }
                else
                {
                    this.tabpageIndexes.PageVisible = false;
                    this.tabpageIndexScript.PageVisible = false;
                }
            }
            else
            {
                this.tabpageSGASQLText.PageVisible = false;
                this.tabpageIndexes.PageVisible = false;
                this.tabpageIndexScript.PageVisible = false;
            }

            DuringSystemChangeTab = false;

            // VisibleTab then refines index script visibility; GoRelevantTab runs only on a real
            // change, so repeating the same mode keeps the current selection.
            this.VisibleTab(aLabMode);
            if (DoReconstructScenarioAssociatedTab)
            {
                this.GoRelevantTab(aLabMode);
            }
        }
        /// <summary>
        /// The SQL tab has content when its text is non-blank or its editor has focus, but never in
        /// an Index scenario; the indexes tab when any reference exists; script and SGA tabs when
        /// their text is non-blank; any other page never.
        /// </summary>
        private bool TabHasContent(XtraTabPage tab)
        {
            if (tab == tabpageSQLText)
            {
                return (!IsSQLTextBlank || this.EditorSQLText.syeSQLText.Focused) && UIMode != TScenarioType.Index;
            }
            else if (tab == tabpageIndexes)
            {
                return IndexReferences.Count > 0;
            }
            else if (tab == tabpageIndexScript)
            {
                return !IsIndexScriptBlank;
            }
            else if (tab == tabpageSGASQLText)
            {
                return !IsSGASQLTextBlank;
            }
            return false;
        }
        /// <summary>
        /// In editing mode nothing happens unless the preferred page is in the control and visible.
        /// It is kept when it has content; otherwise Index scenarios, or UserDefined ones with an
        /// index, fall back to the indexes tab, else the SQL tab. Example: preferred SQL tab in an
        /// Index scenario has no content, so the indexes tab is selected. Comparision restores its
        /// preference without a content check; other modes do nothing.
        /// </summary>
        private void GoRelevantTab(LabMode aLabMode)
        {
            switch (aLabMode)
            {
                case LabMode.SQL_Editing_and_Tuning:
                    UserPreferredTab = UserPreferredTab ?? tabpageSQLText;
                    if ((this.tabcontrolRoot.TabPages.IndexOf(UserPreferredTab) >= 0) && UserPreferredTab.PageVisible)
                    {
                        XtraTabPage selectedTab;
                        if (TabHasContent(UserPreferredTab))
                            selectedTab = UserPreferredTab;
                        else if (UIMode == TScenarioType.Index && !FShowOnlySQLTextEditor)
                            selectedTab = this.tabpageIndexes;
                        else if (UIMode == TScenarioType.UserDefined && this.HasIndex && !FShowOnlySQLTextEditor)
                            selectedTab = this.tabpageIndexes;
                        else
                            selectedTab = tabpageSQLText;

                        if (this.tabcontrolRoot.SelectedTabPage != selectedTab)
                        {
                            DuringSystemChangeTab = true;
                            this.tabcontrolRoot.SelectedTabPage = selectedTab;
                            DuringSystemChangeTab = false;
                        }
                    }
                    break;
                case LabMode.Comparision:
                    UserPreferredTab_Baseline = UserPreferredTab_Baseline ?? tabpageSQLText;
                    if ((this.tabcontrolRoot.TabPages.IndexOf(UserPreferredTab_Baseline) >= 0) && UserPreferredTab_Baseline.PageVisible)
                    {
                        XtraTabPage selectedTab = UserPreferredTab_Baseline;
                        if (this.tabcontrolRoot.SelectedTabPage != selectedTab)
                        {
                            DuringSystemChangeTab = true;
                            this.tabcontrolRoot.SelectedTabPage = selectedTab;
                            DuringSystemChangeTab = false;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Acts only on change, passing the flag to the index editor and refreshing enablement.
        /// </summary>
        public bool EditorReadOnly
        {
            get
            {
                return this.EditorSQLText.ReadOnly;
            }
            set
            {
                if (this.EditorSQLText.ReadOnly != value)
                {
                    this.EditorSQLText.ReadOnly = value;
                    this.ucVirtualIndex1.EditorReadOnly = value;
                    this.EnDisable();
                }
            }
        }
        /// <summary>
        /// Clicking the hint focuses the editor, whose GotFocus handler then hides the hint.
        /// </summary>
        private void lblEmptyHint_MouseDown(object sender, MouseEventArgs e)
        {
            this.EditorSQLText.syeSQLText.Focus();
        }

        /// <summary>
        /// Text, focus and location changes all re-evaluate both hint labels.
        /// </summary>
        private void syeSQLText_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
        {
            EnDisableEmptyHint();
            EnDisableNoTransformedSQLHint();          
        }

        private void syeSQLText_LostFocus(object sender, EventArgs e)
        {
            EnDisableEmptyHint();
            EnDisableNoTransformedSQLHint();
        }
        private void syeSQLText_GotFocus(object sender, EventArgs e)
        {
            EnDisableEmptyHint();
            EnDisableNoTransformedSQLHint();
        }

        private void syeSQLText_LocationChanged(object sender, EventArgs e)
        {
            EnDisableEmptyHint();
            EnDisableNoTransformedSQLHint();
        }
        /// <summary>
        /// The hint shows only for an editable, unfocused, blank editor, and in PlanExplorer only
        /// while just the original scenario exists and current-plan SQL is not selected. It is
        /// placed 4,4 inside the editor, converted through screen coordinates to panel coordinates,
        /// and brought to the front of the panel's editors.
        /// </summary>
        private void EnDisableEmptyHint()
        {
            bool bVisible =
                    !this.EditorSQLText.ReadOnly
                && !this.EditorSQLText.syeSQLText.Focused
                && this.IsSQLTextBlank
                && ((this.CurrentLabMode == LabMode.PlanExplorer && FHasOriginalScenarioOnly && FPlanExplorer_SQLDisplayType != TDisplaySQLType.CurrentPlanSQL) || this.CurrentLabMode != LabMode.PlanExplorer);

            lblEmptyHint.Visible = bVisible;
            if (bVisible)
            {
                lblEmptyHint.Location = this.panelSQLText.PointToClient(this.EditorSQLText.syeSQLText.PointToScreen(new System.Drawing.Point(4, 4)));
                lblEmptyHint.BringToFront();
            }
        }
        /// <summary>
        /// Currently always hides the no-transformed-SQL label.
        /// </summary>
        private void EnDisableNoTransformedSQLHint()
        {
            lblNoTransformedSQL.Visible = false;
        }

        /// <summary>
        /// Connecting is left to the OnConnectClick subscriber; callers check IsConnected again
        /// afterwards.
        /// </summary>
        private void TryConnect()
        {
            if (OnConnectClick != null)
                OnConnectClick();
        }
        /// <summary>
        /// Only editing mode acts. When HasIndex disagrees with the script tab's visibility, or
        /// DisplayOnly is on, the script tab is shown exactly when an index exists and
        /// ShowOnlySQLTextEditor is off, then GoRelevantTab reselects.
        /// </summary>
        internal void VisibleTab(LabMode aLabMode)
        {
            switch (aLabMode)
            {
                case LabMode.SQL_Editing_and_Tuning:
                    if(this.HasIndex != this.tabpageIndexScript.PageVisible || this.DisplayOnly)
                    {
                        DuringSystemChangeTab = true;
                        this.tabpageIndexScript.PageVisible = this.HasIndex && !FShowOnlySQLTextEditor;
                        DuringSystemChangeTab = false;
                        this.GoRelevantTab(aLabMode);
                    }
                    break;
            }
        }

        /// <summary>
        /// Layout is suspended so the several visibility changes cause one relayout.
        /// </summary>
        public void EnDisable()
        {
            this.SuspendLayout();

            this.ucVirtualIndex1.EnDisable();
            this.UpdateSQLTextPanel();
            this.EnDisableNoTransformedSQLHint();
            this.ResumeLayout();
        }

        /// <summary>
        /// Informs the shared connection info first, so RefreshDescDetail and PopulateTableColumns
        /// run against the connected profile.
        /// </summary>
        public void CanConnect()
        {
            TLabConnectionTablesInfos.Instance.CanConnect(FConnectionProfile);
            RefreshDescDetail();
            this.ucVirtualIndex1.PopulateTableColumns();
        }

        /// <summary>
        /// Changing the table in the index editor can change the generated script, so it is
        /// rebuilt.
        /// </summary>
        private void comboBoxEditTableList_EditValueChanged()
        {
            UpdateIndexScript();
            this.EnDisable();
        }

        /// <summary>
        /// White for rows without focus; focused rows get one of two fixed colors depending on
        /// whether the control is active.
        /// </summary>
        private static Color GetBackgroundColor(bool isFocusRow, bool isControlActive)
        {
            return !isFocusRow ? Color.White : (!isControlActive ? Color.FromArgb(255, 122, 150, 223) : Color.FromArgb(255, 49, 106, 197));
        }
        /// <summary>
        /// Indexed columns in rows neither grayed nor selected are red when leading and blue
        /// otherwise; selected or focused rows always get white text. The fill is inset 1 pixel on
        /// each side and the text 4, and Handled suppresses default drawing.
        /// </summary>
        void listBoxTableColumn_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            ColumnIndexRelation relation = e.Item as ColumnIndexRelation;
            Color bkColor = GetBackgroundColor((e.State & DrawItemState.Selected) == DrawItemState.Selected, (e.State & DrawItemState.Focus) == DrawItemState.Focus);
            Color foreColor = Color.Black;
            if ((e.State & DrawItemState.Grayed) != DrawItemState.Grayed &&
                (e.State & DrawItemState.Selected) != DrawItemState.Selected
                && relation.IsIndexed)
            {
                foreColor = (relation.IsLeading) ? Color.Red : Color.Blue;
            }
            foreColor = (e.State & DrawItemState.Selected) == DrawItemState.Selected ||
                (e.State & DrawItemState.Focus) == DrawItemState.Focus ? Color.White : foreColor;

            e.Cache.FillRectangle(e.Cache.GetSolidBrush(bkColor),
                new Rectangle(e.Bounds.X + 1, e.Bounds.Y, e.Bounds.Width - 2, e.Bounds.Height));
            e.Cache.DrawString(relation.ColumnName, e.Appearance.Font, e.Cache.GetSolidBrush(foreColor),
                new Rectangle(e.Bounds.X + 4, e.Bounds.Y, e.Bounds.Width - 8, e.Bounds.Height),
                e.Appearance.GetStringFormat());
            e.Handled = true;
        }

        /// <summary>
        /// Each assignment goes through its setter: empty SGA text brings the get-plan panel
        /// forward and null references rebuild the script and tabs.
        /// </summary>
        public void Clear()
        {
            this.OriginalSQLText = string.Empty;
            this.SQLText = string.Empty;
            this.SGASQLText = string.Empty;
            this.IndexReferences = null;
            this.ucVirtualIndex1.Clear();
            this.UpdateSQLTextPanel();
        }
        /// <summary>
        /// Create and reference can add the first index, so index script tab visibility is
        /// rechecked; every action then rebuilds the script and enablement.
        /// </summary>
        private void ucVirtualIndex1_OnUpdateUIAfterIndexAction(TIdxAction aAction)
        {
            switch (aAction)
            {
                case TIdxAction.create:
                case TIdxAction.reference:
                    this.VisibleTab(this.CurrentLabMode);
                    break;
                case TIdxAction.delete:
                    break;
                case TIdxAction.unlink:
                    break;
                case TIdxAction.replace:
                    break;
                case TIdxAction.add:
                    break;
            }
            UpdateIndexScript();
            this.EnDisable();
        }

        /// <summary>
        /// Maps each action to a helper; an action not listed returns null.
        /// </summary>
        private List<TIndexObject> ucVirtualIndex1_OnIndexCommand(IndexUIEventArgument aIdxUIEventArg)
        {
            List<TIndexObject> response = null;
            switch (aIdxUIEventArg.Action)
            {
                case TIdxAction.create:
                case TIdxAction.reference:
                    {
                        response = this.IndexAdd(aIdxUIEventArg);
                        break;
                    }
                case TIdxAction.delete:
                    {
                        response = this.IndexDelete(aIdxUIEventArg);
                        break;
                    }
                case TIdxAction.replace:
                case TIdxAction.add:
                    {
                        response = this.IndexModify(aIdxUIEventArg);
                        break;
                    }
                case TIdxAction.unlink:
                    {
                        response = this.IndexUnlink(aIdxUIEventArg);
                        break;
                    }
            }
            return response;
        }

        /// <summary>
        /// Create and reference pass through with no connection check.
        /// </summary>
        private List<TIndexObject> IndexAdd(IndexUIEventArgument aIdxUIEventArg)
        {
            return this.OnIndexCommand(aIdxUIEventArg);
        }

        /// <summary>
        /// Empty grids are left alone; otherwise FirstRow focuses handle 0 and LastRow focuses
        /// RowCount - 1, so 5 rows gives 4.
        /// </summary>
        private void ChangeFocusRowIndex(DevExpress.XtraGrid.Views.Grid.GridView aGridView, TFocusRowType aFocusType)
        {
            if (aGridView.RowCount > 0)
            {
                switch (aFocusType)
                {
                    case TFocusRowType.FirstRow:
                        aGridView.FocusedRowHandle = 0;
                        break;
                    case TFocusRowType.LastRow:
                        aGridView.FocusedRowHandle = (aGridView.RowCount - 1);
                        break;
                }
            }
        }

        /// <summary>
        /// The connection state is captured first; if disconnected, TryConnect runs and the state
        /// is checked again. When still disconnected the event is not raised and null is returned.
        /// </summary>
        private List<TIndexObject> IndexModify(IndexUIEventArgument aIdxUIEventArg)
        {
            bool isWasConnected = this.IsConnected();
            if (!isWasConnected)
            {
                this.TryConnect();
            }
            List<TIndexObject> aRefIndexs = null;
            if (isWasConnected || this.IsConnected())
            {
                aRefIndexs = this.OnIndexCommand(aIdxUIEventArg);
            }
            return aRefIndexs;
        }

        /// <summary>
        /// Same connect-then-recheck guard as IndexModify before the event is raised.
        /// </summary>
        private List<TIndexObject> IndexDelete(IndexUIEventArgument aIdxUIEventArg)
        {
            bool isWasConnected = this.IsConnected();
            if (!isWasConnected)
            {
                this.TryConnect();
            }
            if (isWasConnected || this.IsConnected())
            {
                return this.OnIndexCommand(aIdxUIEventArg);
            }
            return null;
        }
        /// <summary>
        /// Unlinking passes through without a connection check.
        /// </summary>
        private List<TIndexObject> IndexUnlink(IndexUIEventArgument aIdxUIEventArg)
        {
            return this.OnIndexCommand(aIdxUIEventArg);
        }

        /// <summary>
        /// Only user-driven changes are stored, per mode; popups and hints are hidden on every
        /// change.
        /// </summary>
        private void tabcontrolRoot_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (!DuringSystemChangeTab)
            {
                switch (this.CurrentLabMode)
                {
                    case LabMode.SQL_Editing_and_Tuning:
                        UserPreferredTab = this.tabcontrolRoot.SelectedTabPage;
                        break;
                    case LabMode.Comparision:
                        UserPreferredTab_Baseline = this.tabcontrolRoot.SelectedTabPage;
                        break;
                }
            }
            ucVirtualIndex1.HidePopupAndHint();
        }

        /// <summary>
        /// This selection is not flagged as a system change, so it also becomes the remembered
        /// page.
        /// </summary>
        private void dvExprssRchTxtEdtIndexScriptHint_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            this.tabcontrolRoot.SelectedTabPage = this.tabpageIndexes;
        }

        /// <summary>
        /// The script is rebuilt because GetReferencedIndex matches references against the updated
        /// available list.
        /// </summary>
        public void ManageAvailableIndex(IEnumerable<TIndexObject> ios)
        {
            this.ucVirtualIndex1.ManageAvailableIndex(ios);
            UpdateIndexScript();
        }
        public void ClearAvailableIndex()
        {
            this.ucVirtualIndex1.ClearAvailableIndex();
        }

        /// <summary>
        /// True only with an index and either no connection or an indicator asking for description
        /// or column refresh.
        /// </summary>
        private bool IsShowRefreshTableLink()
        {
            return (!this.IsConnected() || this.FTablelistIndicator == TTablelistIndicator.DescriptionRefreshNeeded || this.FTablelistIndicator == TTablelistIndicator.ColumnRefreshNeeded) && this.HasIndex;
        }

        private bool IsConnected()
        {
            return TLabConnectionTablesInfos.Instance.IsConnected(FConnectionProfile);
        }

        /// <summary>
        /// Does nothing without a subscriber, when not connected, when connected without database
        /// objects, or when there are no index references.
        /// </summary>
        private void RefreshDescDetail()
        {
            if (this.OnRefreshDescDetail != null)
            {
                switch (FTablelistIndicator)
                {
                    case TTablelistIndicator.NotConnected:
                        break;
                    case TTablelistIndicator.ConnectedWithoutDBObject:
                        break;

                    default:
                        if (IndexReferences.Count > 0)
                        {
                            FireRefreshDescDetail();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Related tables are cleared before ucVirtualIndex1 refreshes so the refresh starts from
        /// an empty list.
        /// </summary>
        public void FireRefreshDescDetail()
        {
            RelatedTables = null;
            this.ucVirtualIndex1.FireRefreshDescDetail();
            EnDisable();
        }

        public void ShowIndexTab()
        {
            this.tabcontrolRoot.SelectedTabPage = this.tabpageIndexes;
        }

        private void hplGetPlan_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads and writes only the Enabled state of checkEditPLSQL.
        /// </summary>
        [DefaultValue(false), Browsable(true), Category("Behavior"), Description("SetBaselineOptionsPanelEnable")]
        public bool SetBaselineOptionsPanelEnable
        {
            get
            {
                return this.checkEditPLSQL.Enabled;
            }
            set
            {
                this.checkEditPLSQL.Enabled = value;
            }
        }

        /// <summary>
        /// Compares against the current visibility, then stores the value combined with
        /// ShowOnlySQLTextEditor, and recomputes hints whose position depends on the panel layout.
        /// </summary>
        [DefaultValue(false), Browsable(true), Category("Behavior"), Description("SetBaselineOptionsPanelVisible")]
        public bool SetBaselineOptionsPanelVisible
        {
            get
            {
                return this.pnlPLSQL.Visible;
            }
            set
            {
                if (this.pnlPLSQL.Visible != value)
                {
                    this.pnlPLSQL.Visible = value && !FShowOnlySQLTextEditor;
                    EnDisableEmptyHint();
                    EnDisableNoTransformedSQLHint();
                }
            }
        }

        /// <summary>
        /// Shows the get-plan label and link when enabled, otherwise labelControl1 in their place.
        /// </summary>
        private void UpdateSGASQLTextPanel()
        {
            this.labelControl7.Visible = this.FShowGetExplainPlan;
            this.lnkGetPlan.Visible = this.FShowGetExplainPlan;
            this.labelControl1.Visible = !this.FShowGetExplainPlan;
        }
        /// <summary>
        /// The type strip shows only in PlanExplorer, and its switch link is enabled only once a
        /// non-original scenario exists. Current-plan SQL shows EditorSQLText with the transformed
        /// label; explain-plan or any other value shows the read-only original editor. Outside
        /// PlanExplorer, or with only the original scenario, EditorSQLText is always shown.
        /// </summary>
        private void UpdateSQLTextPanel()
        {
            this.pnlPlanExplorer_SQLTypeDisplay.Visible = this.CurrentLabMode == LabMode.PlanExplorer;
            this.hypSwitchMode.Enabled = this.CurrentLabMode == LabMode.PlanExplorer && !FHasOriginalScenarioOnly;

            if (this.CurrentLabMode == LabMode.PlanExplorer)
            {
                this.lblTextType.Text = (FPlanExplorer_SQLDisplayType == TDisplaySQLType.CurrentPlanSQL) && !FHasOriginalScenarioOnly ?
                    TuningLab.rcLabCommon.PlanExplorerSQLTex_TransformedSQL : TuningLab.rcLabCommon.PlanExplorerSQLTex_Original;
                this.hypSwitchMode.Text = (FPlanExplorer_SQLDisplayType == TDisplaySQLType.CurrentPlanSQL) && !FHasOriginalScenarioOnly ?
                    TuningLab.rcLabCommon.PlanExplorerSQLText_Mode_ViewOriginal : TuningLab.rcLabCommon.PlanExplorerSQLText_Mode_ViewTransformedSQL;
            }

            if (this.CurrentLabMode == LabMode.PlanExplorer && !FHasOriginalScenarioOnly)
            {
                switch (FPlanExplorer_SQLDisplayType)
                {
                    case TDisplaySQLType.CurrentPlanSQL:
                        this.EditorSQLText_OriginalSQL.Visible = false;
                        this.EditorSQLText.Visible = true;
                        this.EditorSQLText.BringToFront();
                        break;
                    case TDisplaySQLType.ExplainPlanSQL:
                    default:
                        this.EditorSQLText.Visible = false;
                        this.EditorSQLText_OriginalSQL.Visible = true;
                        this.EditorSQLText_OriginalSQL.BringToFront();
                        break;
                }
            }
            else
            {
                this.EditorSQLText_OriginalSQL.Visible = false;
                this.EditorSQLText.Visible = true;
                this.EditorSQLText.BringToFront();
            }
            EnDisableEmptyHint();
            EnDisableNoTransformedSQLHint();
        }

        /// <summary>
        /// Setting IsPLSQL reconfigures the tabs before subscribers are told the baseline options
        /// changed.
        /// </summary>
        private void checkEditPLSQL_CheckedChanged(object sender, EventArgs e)
        {
            this.IsPLSQL = this.checkEditPLSQL.Checked;
            if (this.OnBaselineOptionsChanged != null)
                OnBaselineOptionsChanged();
        }

        /// <summary>
        /// Keeps ucVirtualIndex1 popups from lingering while the mouse moves over the tab strip.
        /// </summary>
        private void tabcontrolRoot_MouseMove(object sender, MouseEventArgs e)
        {
            ucVirtualIndex1.HidePopupAndHint();
        }

        private void ucSQLLabIndex_MouseLeave(object sender, EventArgs e)
        {
            ucVirtualIndex1.HidePopupAndHint();
        }

        private void lnkGetPlan_Properties_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {

        }

        /// <summary>
        /// Raises OnGetPlanClick and marks the event handled, so the link's default open action
        /// does not run.
        /// </summary>
        private void lnkGetPlan_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (OnGetPlanClick != null)
                OnGetPlanClick();
            e.Handled = true;
        }

        private void labelControl7_Click(object sender, EventArgs e)
        {

        }

        private void panelControl2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lnkGetPlan_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Current-plan or NotAssigned switches to explain-plan; any other value switches to
        /// current-plan. Example: NotAssigned, then ExplainPlanSQL, then CurrentPlanSQL, then
        /// ExplainPlanSQL.
        /// </summary>
        private void hyperLinkEdit1_Properties_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            FPlanExplorer_SQLDisplayType = TDisplaySQLType.CurrentPlanSQL == FPlanExplorer_SQLDisplayType || TDisplaySQLType.NotAssigned == FPlanExplorer_SQLDisplayType ?
                TDisplaySQLType.ExplainPlanSQL : TDisplaySQLType.CurrentPlanSQL;
            UpdateSQLTextPanel();
        }

        private void hypSwitchMode_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {

        }

        private void pnlPlanExplorer_SQLTypeDisplay_Click(object sender, EventArgs e)
        {

        }

        private void hypSwitchMode_MouseClick(object sender, MouseEventArgs e)
        {
          

        }

        private bool ucVirtualIndex1_OnCheckAllowChange(int id, string msg, string ctrmsg)
        {
           return CheckAllowChange(id, msg, ctrmsg);
        }

        /// <summary>
        /// With no OnCheckAllowChange subscriber the change is allowed.
        /// </summary>
        private bool CheckAllowChange(int id, string msg, string ctrmsg)
        {
            return (OnCheckAllowChange != null) ? OnCheckAllowChange(id, msg, ctrmsg) : true;
        }
    }
}
