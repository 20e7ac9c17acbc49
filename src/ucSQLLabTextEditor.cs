using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.Framework;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ActiproSoftware.SyntaxEditor;
using DevExpress.Utils;
using System.IO;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabTextEditor : BaseXtraUserControl
    {
        /// <summary>
        /// Raised from icbSQLNavigator_EditValueChanged, only when an item is selected and a
        /// session is set; the argument is a session clone built around a new Scenario holding just
        /// the selected ID, not the live scenario object.
        /// </summary>
        public delegate void ISQLNavigatorCtrlEventHandler(TuningSession aTune);
        public event ISQLNavigatorCtrlEventHandler OnSelectedSecnarioChanged;

        /// <summary>
        /// Raised on every document text change in the main editor, whether the change came from
        /// the program or the user; the item passed is the currently selected Scenario, or null
        /// when nothing is selected.
        /// </summary>
        public delegate void SQLTextChangedEventHandler(object sender, Object aItem);
        public event SQLTextChangedEventHandler OnSQLTextChanged;

        /// <summary>
        /// Raised with the navigator combo box after NavigatorAddItem or NavigatorRemoveItem has
        /// finished changing the item list.
        /// </summary>
        public event delegate_GeneralProcWithObjPara OnScenarioDropDownListItemChanged;
        /// <summary>
        /// Replaced only by SetFCurrentSession; while it holds a non-empty SessionID this control
        /// is subscribed to its ScenarioList.ListChanged event.
        /// </summary>
        private TuningSession FCurrentSession;
        /// <summary>
        /// Cached copy of the navigator's EditValue cast to Scenario; refreshed each time
        /// GetSelectedScenario runs, so it can lag behind the combo box between those calls.
        /// </summary>
        private Scenario FSelectScenario;
        /// <summary>
        /// While true, UpdateActions returns without touching any button; setting it back to false
        /// through LoadingDetail triggers an immediate UpdateActions.
        /// </summary>
        private bool FLoadingDetail;
        /// <summary>
        /// Unlike FLoadingDetail this does not stop UpdateActions; it only forces the editor
        /// read-only while CheckReadOnly is on.
        /// </summary>
        private bool FLoadingLab;
        /// <summary>
        /// When false, UpdateActions leaves EditorReadOnly, the concurrency flag and the Open
        /// button as they are, so a caller can pin the read-only state (see
        /// ReadOnlyWithNoAllowCheck).
        /// </summary>
        private bool FCheckReadOnly = true;
        /// <summary>
        /// Full path of the last file loaded through ShowDialogForOpen; it seeds the file name and
        /// folder of the save dialog and is reset by Clear.
        /// </summary>
        private string FFileFullPath = string.Empty;
        /// <summary>
        /// True when the next text change comes from code (set on scenario switch), false after a
        /// key press, paste, drag-drop or file open; only program-made changes make
        /// sqlEditor_DocumentTextChanged rerun UpdateActions.
        /// </summary>
        private bool FIsSQLChangeByProgram = true;

        private System.ComponentModel.IContainer components;
        public DevExpress.XtraEditors.ImageComboBoxEdit icbSQLNavigator;
        private System.Windows.Forms.ImageList iglSQLTextScenario;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnKeepOriginal;
        private DevExpress.XtraBars.BarButtonItem btnClearOriginal;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private ucSQLLabIndex ucSQLLabIndex1;
        public DevExpress.XtraEditors.PanelControl panSQLNavigator;
        private DevExpress.Utils.ToolTipController toolTipController1;

        /// <summary>
        /// Each value is the position of a button in icbSQLNavigator.Properties.Buttons, which
        /// InitializeComponent adds in this same order; every Buttons[(int)...] lookup in this
        /// class depends on that match.
        /// </summary>
        public enum TButtonIndex
        {
            NavgivateSQL,
            First,
            Previous,
            Next,
            Last,
            SQLInfo,
            Open,
            Restart
        }

        #region Constructor

        /// <summary>
        /// Wires the inner editor's text, key and paste events before any text can be loaded, so
        /// the user/program flag and the edit veto are active from the start; the font subscription
        /// made here is undone in Dispose.
        /// </summary>
        public ucSQLLabTextEditor()
        {
            InitializeComponent();

            // Do not prompt for title for editor
            Editor.PrintSettings.DocumentTitle = string.Empty;
            // Main editor text changes are routed to sqlEditor_DocumentTextChanged, which
            // refreshes actions and re-raises OnSQLTextChanged.
            ucSQLLabIndex1.EditorSQLText.DocumentTextChanged += new DocumentModificationEventHandler(sqlEditor_DocumentTextChanged);
            ucSQLLabIndex1.EditorSQLText.BeforePopupButtonClick += new BeforePopupButtonClickEventHandler(sqlEditor_BeforePopupButtonClick);
            // Fires before a change is applied, which lets syeSQLText_DocumentPreTextChanging
            // cancel user edits that OnCheckAllowChange rejects.
            ucSQLLabIndex1.EditorSQLText.syeSQLText.DocumentPreTextChanging += syeSQLText_DocumentPreTextChanging;
            // Key presses and paste or drag-drop both clear IsSQLChangeByProgram, so the text
            // change that follows counts as user input.
            ucSQLLabIndex1.EditorSQLText.syeSQLText.KeyDown += new KeyEventHandler(syeSQLText_KeyDown);
            ucSQLLabIndex1.EditorSQLText.syeSQLText.PasteDragDrop += new PasteDragDropEventHandler(syeSQLText_PasteDragDrop);
            icbSQLNavigator.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(icbSQLNavigator_CloseUp);

            // Inner control events are re-raised through this control's own events of the same
            // names, so hosts only subscribe here.
            ucSQLLabIndex1.OnConnectClick += new ucSQLLabIndex.voidvoid(ucSQLLabIndex1_OnConnectClick);
            ucSQLLabIndex1.OnIndexCommand += new ucSQLLabIndex.IndexEventMultipleReturn(ucSQLLabIndex1_OnIndexCommand);
            ucSQLLabIndex1.OnGetPlanClick += new ucSQLLabIndex.voidvoid(ucSQLLabIndex1_OnGetPlanClick);
            ucSQLLabIndex1.OnBaselineOptionsChanged += new ucSQLLabIndex.voidvoid(ucSQLLabIndex1_OnBaselineOptionsChanged);
            ucSQLLabIndex1.OnRefreshDescDetail += new ucSQLLabIndex.voidvoid(ucSQLLabIndex1_OnRefreshDescDetail);
            ucSQLLabIndex1.OnCheckAllowChange += ucSQLLabIndex1_OnCheckAllowChange;

            CustomFontUtil.Subscribe(CustomFontUserType.DropDownGrid, this); //trigger the GUI change              
        }

        /// <summary>
        /// The font unsubscription runs whatever the disposing flag is, before the designer
        /// components and the base class are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CustomFontUtil.Unsubscribe((IUseCustomFont)this); //clean-up registrations to avoid memory leaks
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reacts only to DropDownGrid notifications; the same font is set on the combo box, its
        /// appearance and its drop-down list so the edit box and popup match.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (type == CustomFontUserType.DropDownGrid)
            {
                //The current font is applied to the popup part of the combobox
                icbSQLNavigator.Properties.AppearanceDropDown.Font = icbSQLNavigator.Properties.Appearance.Font = icbSQLNavigator.Font = font;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Private shortcuts to the navigator's repository item, its editor buttons and its item
        /// list, used throughout instead of the full icbSQLNavigator.Properties path.
        /// </summary>
        [Browsable(false)]
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox Properties
        {
            get { return icbSQLNavigator.Properties; }
        }

        [Browsable(false)]
        private EditorButtonCollection Buttons
        {
            get { return Properties.Buttons; }
        }

        [Browsable(false)]
        private DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection Items
        {
            get { return Properties.Items; }
        }

        [Browsable(false)]
        public ImageComboBoxEdit SQLNavigator
        {
            get { return icbSQLNavigator; }
        }

        [Browsable(false), DefaultValue(null)]
        public Scenario SelectedScenario
        {
            get { return FSelectScenario; }
        }

        [Browsable(true), DefaultValue(true)]
        public bool ShowGetExplainPlan
        {
            get { return ucSQLLabIndex1.ShowGetExplainPlan; }
            set { ucSQLLabIndex1.ShowGetExplainPlan = value; }
        }

        [Browsable(false), DefaultValue(false)]
        public void SetTablelistIndicator(TTablelistIndicator indicator, bool aMustRefreshDescDetail)
		{
			this.ucSQLLabIndex1.SetTablelistIndicator(indicator, aMustRefreshDescDetail);
		}

        /// <summary>
        /// The setter only checks the upper bound: with three items, 3 is ignored while 2 is
        /// applied; a negative value such as -1 passes the check whenever Items.Count is at least
        /// 0.
        /// </summary>
        [Browsable(false)]
        public int SelectedScenarioIndex
        {
            get
            {
                return icbSQLNavigator.SelectedIndex;
            }
            set
            {
                if (Items.Count > value)
                {
                    icbSQLNavigator.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// Returns -1 when the navigator is empty or has no edit value, otherwise the ScenarioID of
        /// the Scenario held as the edit value.
        /// </summary>
        [Browsable(false)]
        public int SelectedScenarioID
        {
            get
            {
                int ret = -1;
                if (Items.Count > 0 && icbSQLNavigator.EditValue != null)
                {
                    ret = (icbSQLNavigator.EditValue as Scenario).ScenarioID;
                }

                return ret;
            }
        }


        /// <summary>
        /// Reports NotAssigned unless both a session and a cached selected scenario exist; it reads
        /// FSelectScenario, so it reflects the last GetSelectedScenario call.
        /// </summary>
        public TScenarioType SelectedScenarioType
        {
            get
            {
                if (FCurrentSession != null && FSelectScenario != null)
                {
                    return FSelectScenario.GeneratedType;
                }
                else
                {
                    return TScenarioType.NotAssigned;
                }
            }
        }

        [Browsable(true), DefaultValue(true)]
        [Category("Behavior"), Description("SetBaselineOptionsPanelEnable")]
        public bool SetBaselineOptionsPanelEnable
        {
            get { return ucSQLLabIndex1.SetBaselineOptionsPanelEnable; }
            set { ucSQLLabIndex1.SetBaselineOptionsPanelEnable = value; }
        }

        [Browsable(true), DefaultValue(true)]
        [Category("Behavior"), Description("SetBaselineOptionsPanelVisible")]
        public bool SetBaselineOptionsPanelVisible
        {
            get { return ucSQLLabIndex1.SetBaselineOptionsPanelVisible; }
            set { ucSQLLabIndex1.SetBaselineOptionsPanelVisible = value; }
        }

        [Browsable(true)]
        [Category("Appearance"),
        Description("Set SGA Editor Text")]
        public string SGASQLText
        {
            get { return ucSQLLabIndex1.SGASQLText; }
            set { ucSQLLabIndex1.SGASQLText = value; }
        }

        [Browsable(true)]
        [Category("Appearance"),
        Description("Set SGA Editor Text")]
        public string OriginalSQLText
        {
            get { return ucSQLLabIndex1.OriginalSQLText; }
            set { ucSQLLabIndex1.OriginalSQLText = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SQLTextEditorCtrl MainSQLEditor
        {
            get
            {
                return ucSQLLabIndex1.MainSQLEditor;
            }
        }

        public void UpdateIndexScript()
        {
            ucSQLLabIndex1.UpdateIndexScript();
        }

        [Browsable(true)]
        public bool ShowTabHeader
        {
            get { return ucSQLLabIndex1.ShowTabHeader; }
            set { ucSQLLabIndex1.ShowTabHeader = value; }
        }

        [Browsable(true)]
        public bool ShowOnlySQLTextEditor
        {
            get { return ucSQLLabIndex1.ShowOnlySQLTextEditor; }
            set { ucSQLLabIndex1.ShowOnlySQLTextEditor = value; }
        }

        internal void VisibleTab()
        {
            if (null != CurrentSession)
            {
                this.ucSQLLabIndex1.VisibleTab(CurrentSession.Mode);
            }
        }

        [Browsable(false), DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TIndexReference> IndexReferences
        {
            get { return ucSQLLabIndex1.IndexReferences; }
            set { ucSQLLabIndex1.IndexReferences = value; }
        }

        public bool HasOriginalScenarioOnly
        {
            set { ucSQLLabIndex1.HasOriginalScenarioOnly = value; }
        }

        public int ScenarioID
        {
            set { ucSQLLabIndex1.ScenarioID = value; }
        }

        public string SessionID
        {
            set { ucSQLLabIndex1.SessionID = value; }
        }

        [Browsable(true)]
        [Category("Behavior"), Description("SetOpenBtnVisible"), DefaultValue(true)]
        public bool SetBtnOpenAndClassVisible
        {
            // True only when both the SQL information and Open buttons are visible.
            get { return Buttons[(int)TButtonIndex.SQLInfo].Visible && Buttons[(int)TButtonIndex.Open].Visible; }
            set
            {
                // Only the Open button is checked for null before both buttons are changed.
                if (Buttons[(int)TButtonIndex.Open] != null)
                {
                    Buttons[(int)TButtonIndex.SQLInfo].Visible = value;
                    Buttons[(int)TButtonIndex.Open].Visible = value;
                }
            }
        }

        [Browsable(true)]
        [Category("Behavior"), Description("SetSQLNavigatorVisible"), DefaultValue(true)]
        public bool SetSQLNavigatorVisible
        {
            get { return panSQLNavigator.Visible; }
            set
            {
                panSQLNavigator.Visible = value;
                this.Refresh();
            }
        }


        [Browsable(true)]
        [Category("Behavior"), Description("SetBtnNavigationVisible"), DefaultValue(true)]
        public bool SetBtnNavigationVisible
        {
            // Reports visible when any one of the five navigation buttons is visible, even if the
            // rest are hidden.
            get { return Buttons[(int)TButtonIndex.First].Visible || Buttons[(int)TButtonIndex.Previous].Visible || Buttons[(int)TButtonIndex.Last].Visible || Buttons[(int)TButtonIndex.Next].Visible || Buttons[(int)TButtonIndex.NavgivateSQL].Visible; }
            set
            {
                // The chained assignments give all five navigation buttons the same value: Next
                // and Last first, then Previous, First and the drop-down button.
                bool ret = Buttons[(int)TButtonIndex.Next].Visible = Buttons[(int)TButtonIndex.Last].Visible = value;
                ret = Buttons[(int)TButtonIndex.Previous].Visible = ret;
                ret = Buttons[(int)TButtonIndex.First].Visible = ret;
                Buttons[(int)TButtonIndex.NavgivateSQL].Visible = ret;

                // Hiding navigation also makes the combo box read-only and stops double-click from
                // cycling through scenarios, so the selection cannot be changed by other means.
                Properties.ReadOnly = !value;
                Properties.CycleOnDblClick = value;

            }
        }

        /// <summary>
        /// UI Set ReadOnly
        /// </summary>
        [Browsable(true)]
        [Category("Behavior"), Description("Set Editor Document ReadOnly"), DefaultValue(false)]
        public bool EditorReadOnly
        {
            // Forwards to the inner control; UpdateActions overwrites this value whenever
            // CheckReadOnly is true.
            get { return ucSQLLabIndex1.EditorReadOnly; }
            set { ucSQLLabIndex1.EditorReadOnly = value; }
        }

        [Browsable(true)]
        [Category("Behavior"), Description("Allow check the editor document's readonly when the editor document value changed."), DefaultValue(true)]
        public bool CheckReadOnly
        {
            get { return FCheckReadOnly; }
            set { FCheckReadOnly = value; }
        }

        [Browsable(false), DefaultValue(null)]
        public TuningSession CurrentSession
        {
            get { return FCurrentSession; }
            // Invoke runs SetFCurrentSession on the control's UI thread and waits for it to
            // finish, so the session is in place when the setter returns.
            set { Invoke(new delegate_SetCurrentSession(SetFCurrentSession), new object[] { value }); }
        }

        public SyntaxEditor Editor
        {
            get { return ucSQLLabIndex1.EditorSQLText.syeSQLText; }
        }

        public SyntaxEditor EditorIndexScript
        {
            get { return ucSQLLabIndex1.EditorIndexScript.syeSQLText; }
        }

        public string IndexSQLText
        {
            get { return ucSQLLabIndex1.EditorIndexScript.SQLText; }
        }

        public List<String> RefreshDescDetailsFailedList
        {
            get { return ucSQLLabIndex1.RefreshDescDetailsFailedList; }
        }

        /// <summary>
        /// Used as a one-shot marker: code that loads text leaves it true, user input paths set it
        /// false before their change reaches the text-changed handler.
        /// </summary>
        [Browsable(false), DefaultValue(true)]
        public bool IsSQLChangeByProgram
        {
            get { return FIsSQLChangeByProgram; }
            set { FIsSQLChangeByProgram = value; }
        }

        internal bool OpenButtonVisible
        {
            get { return Buttons[(int)TButtonIndex.Open].Visible; }
            set { Buttons[(int)TButtonIndex.Open].Visible = value; }
        }

        [Browsable(true), DefaultValue(false)]
        public bool DisplayOnly
        {
            set { ucSQLLabIndex1.DisplayOnly = value; }
        }
        #endregion
        #region General function

        /// <summary>
        /// Refreshes the selected item's icon when the optimization goal changes, since the
        /// best-alternative icon depends on session state.
        /// </summary>
        private void Instance_OptGoalUpdated(OptimizationGoalType goal)
        {
            RefreshIconForSelectedScenario();
        }

        private void ucSQLLabIndex1_OnGetPlanClick()
        {
            if (OnGetPlanClick != null)
            {
                OnGetPlanClick();
            }
        }

        /// <summary>
        /// Returns the host's index list, or null when nobody subscribes to OnIndexCommand.
        /// </summary>
        private List<TIndexObject> ucSQLLabIndex1_OnIndexCommand(IndexUIEventArgument arg)
        {
            if (OnIndexCommand != null)
            {
                return OnIndexCommand(arg);
            }
            return null;
        }


        /// <summary>
        /// Passes the combo box close-up event straight to NavigatorPopupClosing subscribers.
        /// </summary>
        private void icbSQLNavigator_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (NavigatorPopupClosing != null)
                NavigatorPopupClosing(sender, e);
        }

        void syeSQLText_PasteDragDrop(object sender, PasteDragDropEventArgs e)
        {
            IsSQLChangeByProgram = false;
        }

        /// <summary>
        /// Reads and caches in one step; callers that only want the value still update
        /// FSelectScenario and so SelectedScenarioType.
        /// </summary>
        private Scenario GetSelectedScenario()
        {
            return FSelectScenario = icbSQLNavigator.EditValue as Scenario;
        }

        /// <summary>
        /// Clear
        /// </summary>
        private void Clear()
        {
            // Resets everything tied to the previous session in order: file path, editor contents
            // and inner state, navigator items, then the edit value.
            FFileFullPath = string.Empty;
            ClearDetail();
            Items.Clear();
            ClearEditValue();
        }

        public void ClearDetail()
        {
            // Clears the formatted/unformatted SQL state of the main editor before the inner
            // control clears its own contents.
            FormattedUnformattedSQLUtil.Clear(this.MainSQLEditor);
            ucSQLLabIndex1.Clear();
        }

        /// <summary>
        /// This will set the navigator's combo box edit value to null
        /// </summary>
        internal void ClearEditValue()
        {
            // Setting EditValue to null raises EditValueChanged, which runs the selection handler
            // with no scenario selected.
            icbSQLNavigator.EditValue = null;
        }

        /// <summary>
        /// SetFCurrentSession
        /// </summary>
        /// <param name="value"></param>
        private delegate void delegate_SetCurrentSession(TuningSession value);
        /// <summary>
        /// A null session is swapped for a new empty TuningSession, so FCurrentSession is never
        /// left null once this has run.
        /// </summary>
        private void SetFCurrentSession(TuningSession value)
        {
            if (value == null)
            {
                value = new TuningSession();
            }
            bool lBlnCheckIfSessionCleared = false;

            if (FCurrentSession != null)
            {
                // The handler is detached from the old list first so a session that is set again
                // does not end up subscribed twice.
                FCurrentSession.ScenarioList.ListChanged -= this.ScenarioList_ListChanged;
            }
            // A different SessionID replaces the session and rebuilds its UI data; the same
            // SessionID merges the new value into the held object through UpdateTunSession,
            // keeping the same reference and subscription target.
            if (FCurrentSession == null || FCurrentSession.SessionID != value.SessionID)
            {
                FCurrentSession = value;
                lBlnCheckIfSessionCleared = true;

                // Reuses the session's existing UI data or creates one, and hands the same object
                // to the inner control so both share it.
                ucSQLLabIndex1.SessionData = FCurrentSession.SessionUIData = FCurrentSession.SessionUIData ?? new TSessionUIData();
            }
            else
            {
                FCurrentSession.UpdateTunSession(value);
            }

            // Only a switch to a different session clears the navigator and editor; an update of
            // the same session keeps the current items and selection.
            if (lBlnCheckIfSessionCleared)
            {
                Clear();
            }

            // A session with an empty SessionID gets no list subscription and no action update.
            if (FCurrentSession != null && FCurrentSession.SessionID != string.Empty)
            {
                FCurrentSession.ScenarioList.ListChanged += ScenarioList_ListChanged;

                // Invoke needs a created window handle, so before the handle exists no action
                // update is made here.
                if (this.IsHandleCreated)
                {
                    Invoke(new delegate_GeneralProcSendTune(UpdateActions), new object[] { FCurrentSession });
                }
            }
        }

        /// <summary>
        /// Refreshes one navigator item from ScenarioList[listIndex]. The item is found by
        /// ScenarioID because list order and navigator order can differ; description, value and
        /// icon are written only where they differ, then the earlier selection is restored.
        /// </summary>
        private void ChangeNavigatorItem(int listIndex)
        {
            // Remembers the current selection, or the Original scenario's position when nothing is
            // selected, so the selection can be put back after the item is edited.
            int preIndex = SelectedScenarioIndex != -1 ? SelectedScenarioIndex : this.GetSelecteIndexByScenarioID(0); // 0 is Original

            // Requires both the navigator and the session list to be longer than listIndex; for
            // example with 4 items and 3 scenarios, listIndex 3 does nothing.
            if (Items.Count > listIndex && FCurrentSession.ScenarioList.Count > listIndex)
            {
                Scenario lScenario = FCurrentSession.ScenarioList[listIndex];
                int preNavIndex = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    Scenario item = Items[i].Value as Scenario;
                    if (lScenario.ScenarioID == item.ScenarioID)
                    {
                        preNavIndex = i;
                        break;
                    }
                }

                if (preNavIndex > -1 && Items.Count > preNavIndex)
                {
                    if (Items[preNavIndex].Description != lScenario.ScenarioNameForNavigator(this.CurrentSession.Mode))
                    {
                        Items[preNavIndex].Description = lScenario.ScenarioNameForNavigator(this.CurrentSession.Mode);
                    }
                    if (Items[preNavIndex].Value != lScenario)
                    {
                        Items[preNavIndex].Value = lScenario;
                    }

                    int preImageIndex = ChooseIcon(lScenario);
                    if (Items[preNavIndex].ImageIndex != preImageIndex)
                    {
                        Items[preNavIndex].ImageIndex = preImageIndex;
                    }
                }

                // Reselects the remembered index only when the edit moved the selection, avoiding
                // an extra EditValueChanged otherwise.
                if (SelectedScenarioIndex != preIndex)
                {
                    SelectedScenarioIndex = preIndex;
                }
            }
        }

        /// <summary>
        /// Any key pressed in the editor marks the following text change as user-made.
        /// </summary>
        void syeSQLText_KeyDown(object sender, KeyEventArgs e)
        {
            IsSQLChangeByProgram = false;
        }

        /// <summary>
        /// used to sync code scenario list into UI navigator
        /// </summary>
        private void ScenarioList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Mirrors session list changes into the navigator; list events may arrive off the UI
            // thread, so ChangeNavigatorItem is posted with BeginInvoke (asynchronous) when
            // needed, while Reset uses Invoke and waits.
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    
                    // Only an added scenario with ScenarioID 0 updates its navigator entry here,
                    // and only while something is selected; other additions reach the navigator
                    // through NavigatorAddItem.
                    if (e.NewIndex != -1 && SelectedScenarioIndex >= 0 && FCurrentSession.ScenarioList[e.NewIndex].ScenarioID == 0)
                    {
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new delegate_voidInt(ChangeNavigatorItem), new object[] { e.NewIndex });
                        }
                        else
                        {
                            ChangeNavigatorItem(e.NewIndex);
                        }
                    }

                    break;
                case ListChangedType.ItemChanged:

                    // The first branch covers changes to the selected scenario or to the session's
                    // best alternative, because their captions and icons depend on the listed
                    // properties.
                    if (e.NewIndex != -1 && SelectedScenarioIndex >= 0 && (FCurrentSession.ScenarioList[e.NewIndex].ScenarioID == (Items[SelectedScenarioIndex].Value as Scenario).ScenarioID || FCurrentSession.ScenarioList[e.NewIndex].ScenarioID == FCurrentSession.BestAlternativeID))
                    {
                        
						// Only these property names change what the navigator shows (name, cost,
						// results, tested or status), so other property changes are ignored.
						if (e.PropertyDescriptor.DisplayName == "ScenarioID" ||
                                e.PropertyDescriptor.DisplayName == "ScenarioName" ||
                                e.PropertyDescriptor.DisplayName == "PlanCost" ||
                                e.PropertyDescriptor.DisplayName == "ExecSQLResults" ||
                                e.PropertyDescriptor.DisplayName == "Tested" ||
								e.PropertyDescriptor.DisplayName == "Status" || e.PropertyDescriptor.DisplayName == "StatusRedraw"
                                )
						{
							

							if (this.InvokeRequired)
							{
								this.BeginInvoke(new delegate_voidInt(ChangeNavigatorItem), new object[] { e.NewIndex });
							}
							else
							{
								ChangeNavigatorItem(e.NewIndex);
							}
						}
					}
                    else if (e.NewIndex != -1 && SelectedScenarioIndex >= 0 && e.PropertyDescriptor.DisplayName == "ScenarioName")
                    {
                        // For any other scenario only a name change is mirrored, since that is the
                        // only visible text for an unselected entry.
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new delegate_voidInt(ChangeNavigatorItem), new object[] { e.NewIndex });
                        }
                        else
                        {
                            ChangeNavigatorItem(e.NewIndex);
                        }
                    }
                    break;
                case ListChangedType.Reset:
                    // A reset of the session list empties the navigator; Invoke waits for the
                    // clear before the list event returns.
                    if (this.icbSQLNavigator.InvokeRequired)
                    {
                        this.icbSQLNavigator.Invoke(new MethodInvoker(
                            delegate()
                            {
                                this.Items.Clear();
                            }));
                    }
                    else
                    {
                        this.Items.Clear();
                    }
                    break;
                case ListChangedType.ItemDeleted:
                    break;
                case ListChangedType.ItemMoved:
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                    break;
                case ListChangedType.PropertyDescriptorDeleted:
                    break;
                case ListChangedType.PropertyDescriptorChanged:
                    break;
                default:
                    break;
            }
        }

        private void ShowDialogForSave()
        {
            // With no file opened yet both the suggested name and folder are the empty string;
            // otherwise the stored path is split, e.g. a folder plus query.sql gives name
            // query.sql and that folder.
            string fileName = string.IsNullOrEmpty(FFileFullPath) ? FFileFullPath : Path.GetFileName(FFileFullPath);
            string initPath = string.IsNullOrEmpty(FFileFullPath) ? FFileFullPath : Path.GetDirectoryName(FFileFullPath);

            // The dialog result replaces initPath and is the chosen file path, or empty when the
            // dialog gives none.
            initPath = TCommonPopupActions.ShowSaveFileDialog(rcTuningLab.SQLTextFile, TFileActions.FilterAllTxtSql, fileName, initPath);

            if (!string.IsNullOrEmpty(initPath))
            {
                // Writes the main editor text as UTF-8 with CRLF line ends; FFileFullPath is not
                // changed by saving.
                ucSQLLabIndex1.EditorSQLText.syeSQLText.Document.SaveFile(initPath, Encoding.UTF8, LineTerminator.CrLf);
            }
        }

        // Under Mono, selecting the editor while focus is still entering this control raises Enter again.
        private bool FEnteringEditor;

        /// <summary>
        /// Sends focus on to the SQL editor each time this control is entered; the finally block
        /// clears the guard even if Select or Focus throws.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (FEnteringEditor) return;
            FEnteringEditor = true;
            try { Editor.Select(); Editor.Focus(); }
            finally { FEnteringEditor = false; }
        }

        /// <summary>
        /// Adjusts buttons, captions and panels to the session's lab mode; it does nothing for a
        /// null session and is called at the end of every UpdateActions pass.
        /// </summary>
        public void UpdateUIComponent(TuningSession aSession)
        {
            if (aSession != null)
            {
                // The five navigation buttons are visible only in Analyze and Baseline modes.
                Buttons[(int)TButtonIndex.NavgivateSQL].Visible = Buttons[(int)TButtonIndex.Next].Visible = Buttons[(int)TButtonIndex.Last].Visible = Buttons[(int)TButtonIndex.Previous].Visible = Buttons[(int)TButtonIndex.First].Visible = aSession.Mode == LabMode.Analyze || aSession.Mode == LabMode.Baseline;

                // Performance analysis sessions get the "analyze" wording on the restart button
                // and both restart menu items; every other mode gets the optimization/scenario
                // wording.
                Buttons[(int)TButtonIndex.Restart].Caption = Buttons[(int)TButtonIndex.Restart].ToolTip = aSession.Mode == LabMode.PerformanceAnalysis ? rcLabCommon.ClearAnalyzeResults : rcLabCommon.ClearOptimizationResults;
                btnClearOriginal.Caption = aSession.Mode == LabMode.PerformanceAnalysis ? rcLabCommon.ClearOriginalSQL : rcLabCommon.ClearOriginalScenario;
                btnKeepOriginal.Caption = aSession.Mode == LabMode.PerformanceAnalysis ? rcLabCommon.KeepOriginalSQL : rcLabCommon.KeepOriginalScenario;

				// The SQL information button is always hidden here, whatever its enabled state
				// from UpdateActions.
				Buttons[(int)TButtonIndex.SQLInfo].Visible = false;  
                // The drop-down opens on a single click only in Analyze mode; in every other mode
                // it never opens by clicking.
                Properties.ShowDropDown = (aSession.Mode == LabMode.Analyze) ? ShowDropDown.SingleClick : ShowDropDown.Never;

                if (SelectedScenarioType != TScenarioType.NotAssigned)
                {
                    SetUIMode(aSession.Mode, SelectedScenarioType);
                }
                SetBaselineOptionsPanelVisible = aSession.Mode == LabMode.Baseline;
                // Baseline options can be edited only in Baseline mode, with at most one scenario,
                // and while the editor is writable.
                SetBaselineOptionsPanelEnable = aSession.Mode == LabMode.Baseline && aSession.ScenarioList.Count <= 1 && !ucSQLLabIndex1.EditorReadOnly;

                // The PL/SQL flag is copied only once the session has decided it; NotAssigned
                // leaves the inner control's value alone.
                if (aSession.IsPLSQL != TIsPLSQL.NotAssigned)
                {
                    this.IsPLSQL = aSession.IsPLSQL == TIsPLSQL.IsPLSQL;
                }
            }
        }

        public void SetBackColor(Color aColor)
        {
            icbSQLNavigator.BackColor = aColor;
        }

        /// <summary>
        /// Recomputes navigation, restart and Open button states and the editor's read-only flags.
        /// It runs only when no detail is loading, the given session is the current one by
        /// SessionID and the session has scenarios.
        /// </summary>
        public void UpdateActions(TuningSession aTuningSession)
        {
            if (!FLoadingDetail && aTuningSession != null && FCurrentSession != null && FCurrentSession.SessionID == aTuningSession.SessionID && FCurrentSession.ScenarioList.Count > 0)
            {
                // Enablement follows the selection: with 3 items and index 0, First and Previous
                // are off and Next and Last on; at index 2 the reverse; at -1 all four are off.
                Buttons[(int)TButtonIndex.Previous].Enabled = SelectedScenarioIndex > 0;
                Buttons[(int)TButtonIndex.First].Enabled = SelectedScenarioIndex > 0;
                Buttons[(int)TButtonIndex.Next].Enabled = SelectedScenarioIndex >= 0 && SelectedScenarioIndex < Items.Count - 1;
                Buttons[(int)TButtonIndex.Last].Enabled = SelectedScenarioIndex >= 0 && SelectedScenarioIndex < Items.Count - 1;
                // SQL information is enabled only while the Original scenario is selected.
                Buttons[(int)TButtonIndex.SQLInfo].Enabled = SelectedScenarioIndex >= 0 && SelectedScenarioType == TScenarioType.Original;

                // Restarting is allowed when the editor holds text or the session has more than
                // just one scenario; the same flag drives both restart menu items.
                bool lRestartable = !ucSQLLabIndex1.IsSQLTextBlank || FCurrentSession.ScenarioList.Count > 1;
                Buttons[(int)TButtonIndex.Restart].Enabled = lRestartable;
                btnKeepOriginal.Enabled = lRestartable;
                btnClearOriginal.Enabled = lRestartable;

                if (CheckReadOnly)
                {
                    // The editor is locked when nothing is selected, while detail or lab data is
                    // loading, when the scenario's content is fixed, or when the formatted view is
                    // read-only.
                    bool isReadOnly = SelectedScenarioIndex < 0 || FLoadingDetail || FLoadingLab
                        || CheckWhetherContentFixed() || FormattedUnformattedSQLUtil.IsReadOnly(this.MainSQLEditor);
                    EditorReadOnly = isReadOnly;
                    // Stored separately from EditorReadOnly so the inner control can tell a
                    // concurrency lock from other read-only causes.
                    ucSQLLabIndex1.IsReadOnly_ConconcurrentViolated = CheckIfNotAllwedModified_ConcurrentViolated();
                    Buttons[(int)TButtonIndex.Open].Enabled = !isReadOnly;
                }
                // Set even when CheckReadOnly is off, since it depends only on the selected
                // scenario type.
                ucSQLLabIndex1.IsReadOnly_AlternativeTypeViolated = CheckIfNotAllowModified_AlternativeType();
                UpdateUIComponent(FCurrentSession);
                // With no progress running, the inner control re-evaluates its buttons unless the
                // session has exactly one scenario whose ID differs from the one the inner control
                // shows.
                if (aTuningSession.ProgressType == null)
                {
                    if (aTuningSession.ScenarioList.Count != 1 || ucSQLLabIndex1.ScenarioID == aTuningSession.ScenarioList[0].ScenarioID)
                    {
                        ucSQLLabIndex1.EnDisable();
                    }
                }
            }
        }

        /// <summary>
        /// Generated, baseline and plan-explorer scenarios may not be edited; every other type
        /// returns false.
        /// </summary>
        public bool CheckIfNotAllowModified_AlternativeType()
        {
            bool ret = false;
            switch (SelectedScenarioType)
            {
                case TScenarioType.EngGenerated:
                case TScenarioType.Baseline:
                case TScenarioType.PlanExplorerPlan:
                    ret = true;
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns true when the FConcurrentManipulation subscriber reports that the edit would
        /// have to wait; with no subscriber, or for other scenario types, it returns false.
        /// </summary>
        public bool CheckIfNotAllwedModified_ConcurrentViolated()
        {
            bool ret = false;
            switch (SelectedScenarioType)
            {
                case TScenarioType.UserDefined:
                    if (FConcurrentManipulation != null)
                    {
                        ret = LabCommon.Concurrent(FConcurrentManipulation, LabCommon.ToKey(FCurrentSession, this.SelectedScenarioID), TLabProcessing.EditUserDefinedScenario, null, ConcurrentAction.QueueToEdit) != TConcurrentManipulationResult.Still_Allow_Manipulate;
                    }
                    break;

                case TScenarioType.Original:
                    // The Original scenario is checked only while it is the single navigator item;
                    // once other scenarios exist this returns false for it.
                    if (this.Items.Count == 1 && FConcurrentManipulation != null)
                    {
                        ret = LabCommon.Concurrent(FConcurrentManipulation, LabCommon.ToKey(FCurrentSession, this.SelectedScenarioID), TLabProcessing.EditScenario, null, ConcurrentAction.QueueToEdit) != TConcurrentManipulationResult.Still_Allow_Manipulate;
                    }
                    break;
            }

            return ret;
        }
        /// <summary>
        /// Decides whether the selected scenario's text must stay fixed. Unlike the concurrency
        /// check above it starts from true, so a user-defined scenario without a
        /// FConcurrentManipulation subscriber, or an Original scenario among several items, counts
        /// as fixed.
        /// </summary>
        private bool CheckWhetherContentFixed()
        {
            bool ret = true;
            switch (SelectedScenarioType)
            {

                case TScenarioType.UserDefined:
                    if (FConcurrentManipulation != null)
                    {
                        ret = LabCommon.Concurrent(FConcurrentManipulation, LabCommon.ToKey(FCurrentSession, this.SelectedScenarioID), TLabProcessing.EditUserDefinedScenario, null, ConcurrentAction.QueueToEdit) != TConcurrentManipulationResult.Still_Allow_Manipulate;
                    }
                    break;
                case TScenarioType.EngGenerated:
                // Index scenarios are fixed here as well, though
                // CheckIfNotAllowModified_AlternativeType does not list them.
                case TScenarioType.Index:
                case TScenarioType.Baseline:
                case TScenarioType.PlanExplorerPlan:
                    ret = true;
                    break;
                case TScenarioType.Original:
                    if (this.Items.Count == 1 && FConcurrentManipulation != null)
                    {
                        ret = LabCommon.Concurrent(FConcurrentManipulation, LabCommon.ToKey(FCurrentSession, this.SelectedScenarioID), TLabProcessing.EditScenario, null, ConcurrentAction.QueueToEdit) != TConcurrentManipulationResult.Still_Allow_Manipulate;
                    }
                    break;
                // Unknown or NotAssigned types are left editable.
                default:
                    ret = false;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Locks the editor and turns off the automatic read-only check, so later UpdateActions
        /// passes leave it locked.
        /// </summary>
        public void ReadOnlyWithNoAllowCheck()
        {
            this.CheckReadOnly = false;
            this.EditorReadOnly = true;
        }

        /// <summary>
        /// Re-enables the automatic check and sets the read-only state at once from the scenario
        /// type and concurrency rules, without waiting for the next UpdateActions.
        /// </summary>
        public void CanWriteWithAllowAndCheck()
        {
            this.CheckReadOnly = true;
            this.EditorReadOnly = CheckWhetherContentFixed();
        }

        /// <summary>
        /// Linear search returning the first navigator position whose Scenario has the given ID, or
        /// -1 when none matches.
        /// </summary>
        public int GetSelecteIndexByScenarioID(int aScenarioId)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Scenario item = Items[i].Value as Scenario;
                if (aScenarioId == item.ScenarioID)
                {
                    return i;
                }
            }
            return -1;
        }

        public void SetSelecteIndexByScenarioID(int aScenarioId)
        {
            // A missing ID gives -1, which the SelectedScenarioIndex setter accepts and so clears
            // the selection.
            int locIndex = GetSelecteIndexByScenarioID(aScenarioId);
            if (locIndex != SelectedScenarioIndex)
            {
                SelectedScenarioIndex = locIndex;
            }
        }

        /// <summary>
        /// For Optimize to focus on SQL code user tabbed on
        /// </summary>
        /// <param name="aScenarioId"></param>
        internal void FocusSelectedScenario(int aScenarioId)
        {
            // Unlike SetSelecteIndexByScenarioID this assigns even when the index is unchanged or
            // -1, but only when the navigator has items.
            int locIndex = GetSelecteIndexByScenarioID(aScenarioId);
            if (Items.Count > 0)
            {
                SelectedScenarioIndex = locIndex;
            }
        }

        /// <summary>
        /// Recomputes every item's icon just before the list opens, since the best alternative or
        /// classification may have changed since the items were added.
        /// </summary>
        private void icbSQLNavigator_Popup(object sender, EventArgs e)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Scenario item = Items[i].Value as Scenario;
                Items[i].ImageIndex = this.ChooseIcon(item);
            }
        }

        /// <summary>
        /// Updates only the selected item's icon; it returns early with no session or no selection.
        /// </summary>
        public void RefreshIconForSelectedScenario()
        {
            if (null == FCurrentSession || SelectedScenarioIndex < 0)
            {
                return;
            }
            DevExpress.XtraEditors.Controls.ImageComboBoxItem item = Items[SelectedScenarioIndex];
            Scenario scenario = item.Value as Scenario;
            item.ImageIndex = this.ChooseIcon(scenario);
        }
        #endregion

        /// <summary>
        /// Loads a SQL file into the main editor. Sessions from the OptQ module get an error, and
        /// the OnCheckAllowChange subscriber may veto the change before the file dialog opens.
        /// </summary>
        public void ShowDialogForOpen()
        {
            if (null != FCurrentSession)
            {
                if (FCurrentSession.FromProductModule == TBaseCommon.ProductModule.OptQ)
                {
                    ShowMessage.Error(rcTuningLab.Error_OptQLabSessionFunctionNotAllowed, System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
            }

            // Uses the scenario the inner control currently shows, with no messages, so the host
            // decides what to display.
            if (!CheckAllowChange(ucSQLLabIndex1.ScenarioID, null, null))
            {
                return;
            }

            string path = TCommonPopupActions.ShowOpenFileDialog(rcTuningLab.OpenSQLTextFile, TFileActions.FilterAllTxtSql);

            if (!String.IsNullOrEmpty(path))
            {
                // Remembered so a later save dialog starts with this file's name and folder.
                FFileFullPath = path;
                // Marks the load as user-made, so the text change it causes does not rerun
                // UpdateActions through the text-changed handler.
                IsSQLChangeByProgram = false;

                //Remove trailing control characters from value read from file.
                string text = TCommon.ReadAllText(path);

                // Cuts the text at the first character that is a control character but not
                // whitespace; tab, CR and LF count as whitespace and are kept. For "SELECT
                // 1\n\0\0", the NUL at position 9 leaves "SELECT 1\n". Text without such a
                // character is kept whole.
                char[] trimCharacters = text.ToCharArray();

                for (int i = 0; i < trimCharacters.Length; i++)
                {
                    if (!Char.IsWhiteSpace(trimCharacters[i]))
                    {
                        if (Char.IsControl(trimCharacters[i]))
                        {
                            // Everything from the first such character onward is dropped,
                            // including any later text.
                            Array.Resize<char>(ref trimCharacters, i);
                            text = new string(trimCharacters);
                            break;
                        }
                    }
                }

                ucSQLLabIndex1.SQLText = text;
                ucSQLLabIndex1.EditorSQLText.syeSQLText.Focus();
            }
        }

        /// <summary>
        /// Lets code press the First, Next, Last or Previous button through the combo box, which
        /// routes to the ButtonClick handler below; other buttons are ignored. Returns the
        /// selection index after the move.
        /// </summary>
        public int ButtonClick(DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case (int)TButtonIndex.First:
                case (int)TButtonIndex.Next:
                case (int)TButtonIndex.Last:
                case (int)TButtonIndex.Previous:
                    icbSQLNavigator.PerformClick(e.Button);
                    break;
            }

            return SelectedScenarioIndex;

        }

        /// <summary>
        /// Dispatches navigator button clicks by position, matching TButtonIndex.
        /// </summary>
        private void icbSQLNavigator_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                // Open the file
                case (int)TButtonIndex.Open:
                    ShowDialogForOpen();
                    break;
                // Show DropDown
                case (int)TButtonIndex.NavgivateSQL:
                    icbSQLNavigator.ShowPopup();
                    break;

                // Change to the first item
                case (int)TButtonIndex.First:
                    // On an empty list the setter ignores 0, so nothing changes.
                    SelectedScenarioIndex = 0;
                    break;

                // Change to the previous item
                case (int)TButtonIndex.Previous:
                    // At index 0 Previous does nothing, so there is no wrap-around to the end.
                    if (SelectedScenarioIndex != 0)
                    {
                        SelectedScenarioIndex = SelectedScenarioIndex - 1;
                    }
                    break;

                // Change to the next item
                case (int)TButtonIndex.Next:
                    // At the last index Next does nothing; with 5 items index 4 stays 4.
                    if (SelectedScenarioIndex != Items.Count - 1)
                    {
                        SelectedScenarioIndex = SelectedScenarioIndex + 1;
                    }
                    break;

                // Change to the last item
                case (int)TButtonIndex.Last:
                    // With 5 items this selects index 4; on an empty list it assigns -1, which the
                    // setter accepts.
                    SelectedScenarioIndex = Items.Count - 1;
                    break;

                // SQL Information
                case (int)TButtonIndex.SQLInfo:
                    // Only raised when the host subscribes to FSQLInformationDisp.
                    if (null != FSQLInformationDisp)
                    {
                        FSQLInformationDisp();
                    }

                    break;

                //Restart Lab
                case (int)TButtonIndex.Restart:
                    // The restart button opens the Keep/Clear Original menu at the mouse position
                    // instead of acting directly.
                    popupMenu1.ShowPopup(Control.MousePosition); break;
            }
        }

        /// <summary>
        /// Runs for every selection change, including programmatic ones from EditValue or
        /// SelectedScenarioIndex.
        /// </summary>
        private void icbSQLNavigator_EditValueChanged(object sender, EventArgs e)
        {
            // Text loaded for the newly selected scenario counts as program-made, so the resulting
            // text change refreshes actions.
            IsSQLChangeByProgram = true;
            GetSelectedScenario();
            if (SelectedScenarioIndex != -1)
            {
                if (OnSelectedSecnarioChanged != null)
                {
                    if (FCurrentSession != null)
                    {
                        // Subscribers get a clone of the session holding a new Scenario with only
                        // the selected ID, which they use to load that scenario.
                        this.OnSelectedSecnarioChanged(FCurrentSession.CloneWithoutScenario(new Scenario(SelectedScenarioID)));
                    }
                }
            }
            // Runs whether or not a scenario is selected, so clearing the selection also updates
            // buttons and read-only state.
            UpdateActions(FCurrentSession);
            if (this.OnEditorEditValueChanged != null)
            {
                this.OnEditorEditValueChanged();
            }
            RefreshIconForSelectedScenario();
        }

        /// <summary>
        /// Program-made changes refresh the button state; user typing does not, which keeps
        /// UpdateActions out of every keystroke.
        /// </summary>
        private void sqlEditor_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
        {
            if (IsSQLChangeByProgram)
            {
                UpdateActions(FCurrentSession);
            }

            if (OnSQLTextChanged != null)
            {
                // Calls GetSelectedScenario, which also refreshes the FSelectScenario cache.
                this.OnSQLTextChanged(this, GetSelectedScenario());
            }
        }

        private void sqlEditor_BeforePopupButtonClick(object sender, PopupButtonClickEventArgs e)
        {
            //This event will check whether the edit button and save button was clicked by user

            if (e.EditorAction == TCommonPopupActions.Editor.EditorActions.EditButton)
            {
                // The editor's own open and save actions are cancelled and replaced by this
                // control's dialogs, which apply the OptQ and change checks and use FFileFullPath.
                e.Cancel = true;
                ShowDialogForOpen();
            }
            else if (e.EditorAction == TCommonPopupActions.Editor.EditorActions.SaveDocument)
            {
                e.Cancel = true;
                ShowDialogForSave();
            }
            
        }

        /// <summary>
        /// Rebuilds the whole list in navigator order; the caller's list is sorted in place.
        /// BeginUpdate/EndUpdate group the changes into one refresh, and no selection or change
        /// event is raised here.
        /// </summary>
        internal void NavigatorRefillItem(List<Scenario> aScenarios)
        {
			Items.BeginUpdate();
            Items.Clear();
            // Requires a current session, since each caption depends on CurrentSession.Mode.
            aScenarios.Sort(ScenariosNavigatorCompare.Instance);
            for (int i = 0; i < aScenarios.Count; ++i)
                Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(aScenarios[i].ScenarioNameForNavigator(this.CurrentSession.Mode), aScenarios[i], ChooseIcon(aScenarios[i])));
			Items.EndUpdate();
		}

        /// <summary>
        /// Merges new or changed scenarios into the already sorted navigator in one pass. Example:
        /// items [A, C], adding [B, C] with A&lt;B&lt;C: A&lt;B skips A; C&gt;B inserts B before C;
        /// C==C updates C, giving [A, B, C].
        /// </summary>
        internal void NavigatorAddItem(List<Scenario> aScenariosToAdd)
        {
            if (aScenariosToAdd != null && FCurrentSession != null)
            {
                var items = Items;
                aScenariosToAdd.Sort(ScenariosNavigatorCompare.Instance);
                // Recorded before the merge so the first scenario is selected only when the list
                // started empty.
                bool addFirstOne = items.Count == 0;
                int iOldNav = 0;
                int iAdd = 0;
				items.BeginUpdate();
                // The loop ends when every added scenario is placed; iAdd advances only on an
                // update or insert, while iOldNav advances on every comparison with an existing
                // item.
                while (iAdd < aScenariosToAdd.Count)
                {
                    Scenario addScenario = aScenariosToAdd[iAdd];
                    if (iOldNav < items.Count)
                    {
                        var item = items[iOldNav];
                        int compare = ScenariosNavigatorCompare.Instance.Compare(item.Value as Scenario, addScenario); // < 0 navigator is old, item remains; == 0 navigator is the same, item changed; > 0 navigator is new, insert to list
                        if (compare == 0)
                        {
                            item.Description = addScenario.ScenarioNameForNavigator(this.CurrentSession.Mode);
                            item.Value = addScenario;
                            item.ImageIndex = ChooseIcon(addScenario);
                            ++iAdd;
                        }
                        else if (compare > 0)
                        {
                            items.Insert(iOldNav, new DevExpress.XtraEditors.Controls.ImageComboBoxItem(addScenario.ScenarioNameForNavigator(this.CurrentSession.Mode), addScenario, ChooseIcon(addScenario)));
                            ++iAdd;
                        }
                        // After an insert this still points at the same old item, which has
                        // shifted one place right, so it is compared again with the next scenario.
                        ++iOldNav;
                    }
                    else
                    {
                        // Scenarios that sort after every existing item are appended at the end.
                        items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(addScenario.ScenarioNameForNavigator(this.CurrentSession.Mode), addScenario, ChooseIcon(addScenario)));
                        ++iAdd;
                    }
                }
				items.EndUpdate();
                if (addFirstOne)
                {
                    NavigatorShowFirstScenario();
                }
                if (this.OnScenarioDropDownListItemChanged != null)
                {
                    OnScenarioDropDownListItemChanged(icbSQLNavigator);
                }
            }
        }

        /// <summary>
        /// Removes navigator items whose Scenario is found in the given list; each found match is
        /// removed from the working list, so one list entry removes at most one navigator item.
        /// </summary>
        internal void NavigatorRemoveItem(List<Scenario> aScenariosToRemove)
        {
            if (aScenariosToRemove != null && FCurrentSession != null)
            {
                // Sorting works on a copy, leaving the caller's list unchanged.
                aScenariosToRemove = new List<Scenario>(aScenariosToRemove);
                aScenariosToRemove.Sort(ScenariosNavigatorCompare.Instance);
                aScenariosToRemove.Reverse();
				Items.BeginUpdate();
				// Walks from the end so RemoveAt does not shift the positions still to be visited.
				for (int iOldNav = Items.Count - 1; iOldNav >= 0; --iOldNav)
                {
					int locFind = aScenariosToRemove.IndexOf(Items[iOldNav].Value as Scenario);
                    if (locFind >= 0)
                    {
                        this.Items.RemoveAt(iOldNav);
                        aScenariosToRemove.RemoveAt(locFind);
                    }
                }
				Items.EndUpdate();
				if (this.OnScenarioDropDownListItemChanged != null)
                {
                    OnScenarioDropDownListItemChanged(icbSQLNavigator);
                }
            }
        }

        /// <summary>
        /// Selecting by value raises EditValueChanged, which loads the first scenario through the
        /// usual selection path.
        /// </summary>
        internal void NavigatorShowFirstScenario()
        {
            if (Items.Count > 0)
            {
                icbSQLNavigator.EditValue = Items[0].Value;
            }
        }

        private void btnKeepOriginal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.KeepOriginal();
        }

        /// <summary>
        /// Forwards to the host, which performs the restart that keeps the Original scenario.
        /// </summary>
        internal void KeepOriginal()
        {
            if (this.RestartLabKeepOriginal != null)
            {
                RestartLabKeepOriginal();
            }
        }

        private void btnClearOriginal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ClearOriginal();
        }

        /// <summary>
        /// Forwards to the host, which performs the restart that clears the Original scenario.
        /// </summary>
        internal void ClearOriginal()
        {
            if (this.RestartLabClearOriginal != null)
            {
                this.RestartLabClearOriginal();
            }
        }
        /// <summary>
        /// Shows or hides the restart button; UpdateActions separately decides whether it is
        /// enabled.
        /// </summary>
        internal void Restartable(bool allow)
        {
            Buttons[(int)TButtonIndex.Restart].Visible = allow;
        }


        internal bool IsSystemDetectedPLSQL
        {
            get { return ucSQLLabIndex1.IsSystemDetectedPLSQL; }
            set { ucSQLLabIndex1.IsSystemDetectedPLSQL = value; }
        }

        internal bool IsPLSQL
        {
            get { return ucSQLLabIndex1.IsPLSQL; }
            set { ucSQLLabIndex1.IsPLSQL = value; }
        }

        internal bool LoadingDetail
        {
            get
            {
                return FLoadingDetail;
            }
            // Leaving the loading state reruns UpdateActions at once, because it returned early
            // while loading; Invoke needs a window handle, so without one the update runs
            // directly.
            set
            {
                FLoadingDetail = value;
                if (!FLoadingDetail)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(new MethodInvoker(delegate() { UpdateActions(FCurrentSession); }));
                    }
                    else
                    {
                        UpdateActions(FCurrentSession);
                    }
                }
            }
        }

        internal bool LoadingLab
        {
            get
            {
                return FLoadingLab;
            }
            set
            {
                FLoadingLab = value;
                // Both entering and leaving the loading state rerun UpdateActions so the editor
                // locks and unlocks immediately.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate() { UpdateActions(FCurrentSession); }));
                }
                else
                {
                    UpdateActions(FCurrentSession);
                }
            }
        }

        /// <summary>
        /// Only two icon cases are chosen here: the best-alternative icon for a non-original
        /// scenario matching BestAlternativeID, and a classification icon for the Original when the
        /// session has a classification; everything else returns -1.
        /// </summary>
        private int ChooseIcon(Scenario scenario)
        {
            if (scenario.GeneratedType != TScenarioType.Original && scenario.ScenarioID == FCurrentSession.BestAlternativeID)
                return (int)TScenarioImage.BestImageIndex;

            else if (scenario.GeneratedType == TScenarioType.Original && null != FCurrentSession.OriginalClassification)
            {
                // Maps the Original's classification type to its image; an unmatched
                // classification type also gives -1.
                switch (FCurrentSession.OriginalClassification.ClassificationType)
                {
                    case TClassificationType.Simple:
                        return (int)TScenarioImage.SimpleIndex;

                    case TClassificationType.Complex:
                        return (int)TScenarioImage.ComplexIndex;

                    case TClassificationType.Problem:
                        return (int)TScenarioImage.ProblermIndex;

                    case TClassificationType.Invalid:
                        return (int)TScenarioImage.InvalidIndex;

                    default:
                        return -1;
                }
            }
            return -1;
        }

        /// <summary>
        /// The same item goes on top of the context menus of both the main SQL editor and the
        /// original-SQL editor.
        /// </summary>
        internal void AddRightClickMenuItemOnTop(DevExpress.XtraBars.BarItem aBtn, bool aShowBreakline)
        {
            this.ucSQLLabIndex1.EditorSQLText.AddRightClickMenuItemOnTop(aBtn, aShowBreakline, 0);
            this.ucSQLLabIndex1.EditorSQLText_OriginalSQL.AddRightClickMenuItemOnTop(aBtn, aShowBreakline, 0);
        }

        /// <summary>
        /// Builds the main editor's context menu from where this control sits: details and compare
        /// views get undo/redo, the custom test run, text-and-plan and nested compare hosts do not,
        /// and any other host gets a default MenuPopup. Open is hidden in both configured cases.
        /// </summary>
        public void SetPopupMenuItems()
        {
            MenuPopup locMenu = new MenuPopup();
            // Assumes at least three parent levels (tool window, its container, the page). The
            // custom test run summary hosts its editor so, and builds it before it has a parent.
            Control parentWindow = this.Parent.Parent.Parent;
            // The second case also checks six levels up, for a compare view that sits deeper in
            // the tree.
            if (parentWindow is ucSQLLabSQLDetails || parentWindow is ucSQLLabCompareScenario)
            {
                locMenu.ShowOpenButton = false;
                locMenu.ShowUndoRedoButton = true;
                locMenu.ShowCopyButton = true;
                locMenu.ShowCutButton = true;
                locMenu.ShowPasteButton = true;
                locMenu.ShowDeleteButton = true;
                locMenu.ShowSelectAllButton = true;
                locMenu.ShowSaveButton = true;
                locMenu.ShowPrintButton = true;
            }
            else if (parentWindow is Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun.ucCTRSetupSQL ||
                parentWindow is ucSQLTextAndPlan || parentWindow is Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun.ucCTRResultSummary ||
                (parentWindow.Parent.Parent.Parent is ucSQLLabCompareScenario))
            {
                //To hide undo redo button
                locMenu.ShowOpenButton = false;
                locMenu.ShowUndoRedoButton = false;
                locMenu.ShowCopyButton = true;
                locMenu.ShowCutButton = true;
                locMenu.ShowPasteButton = true;
                locMenu.ShowDeleteButton = true;
                locMenu.ShowSelectAllButton = true;
                locMenu.ShowSaveButton = true;
                locMenu.ShowPrintButton = true;
            }

            // The menu is attached only to the main SQL editor, not to the original-SQL or
            // index-script editors.
            this.ucSQLLabIndex1.EditorSQLText.AttachCommonPopup(locMenu);

            return;
        }
        /// <summary>
        /// Builds a new tooltip when none exists or it is empty; otherwise rewrites the text of its
        /// existing title and content items in place, even when the new text is null.
        /// </summary>
        private SuperToolTip RefreshSuperToolTip(SuperToolTip aSuperToolTip, string aTitle, string aContent)
        {
            ToolTipTitleItem titleItem = null;
            ToolTipItem contentItem = null;
            // Empty title or content adds no item; content is indented 12 pixels under a title and
            // 6 pixels when it stands alone.
            if (aSuperToolTip == null || aSuperToolTip.IsEmpty)
            {
                aSuperToolTip = new SuperToolTip();
                if (!string.IsNullOrEmpty(aTitle))
                {
                    titleItem = new ToolTipTitleItem();
                    titleItem.LeftIndent = 6;
                    titleItem.Text = aTitle;
                    aSuperToolTip.Items.Add(titleItem);
                }
                if (!string.IsNullOrEmpty(aContent))
                {
                    contentItem = new ToolTipItem();
                    if (null != titleItem)
                    {
                        contentItem.LeftIndent = 12;
                    }
                    else
                    {
                        contentItem.LeftIndent = 6;
                    }
                    contentItem.Text = aContent;
                    aSuperToolTip.Items.Add(contentItem);
                }
            }
            else
            {
                // The items are reused as they are, so an item missing from the old tooltip is not
                // added even if new text is given.
                foreach (BaseToolTipItem item in aSuperToolTip.Items)
                {
                    if (item is ToolTipTitleItem)
                    {
                        titleItem = item as ToolTipTitleItem;
                        titleItem.Text = aTitle;
                    }
                    else if (item is ToolTipItem)
                    {
                        contentItem = item as ToolTipItem;
                        contentItem.Text = aContent;
                    }
                }
            }
            return aSuperToolTip;
        }

        /// <summary>
        /// Shows a classification tooltip while the cursor is over the selected item's icon inside
        /// the combo box. The icon's area is found after any visible left-side buttons, and the
        /// tooltip is cleared elsewhere.
        /// </summary>
        public void PerformMouseMoveEvent(object sender, MouseEventArgs e)
        {
            ImageComboBoxEdit locIcb = sender as ImageComboBoxEdit;
            if (locIcb == null || locIcb.EditValue == null)
            {
                return;
            }
            // Uses the cursor's screen position, not e.Location, so both sides of the test are in
            // screen coordinates.
            Point currentMousePosition = Cursor.Position;

            int left = 0;
            int top = locIcb.Top;
            Rectangle rectButtons;
            // Adds up the widths of visible left-aligned buttons; a width of -1 means automatic,
            // so the button image's width is used, e.g. one 20-pixel button and one automatic
            // button with a 16-pixel image give 36.
            for (int i = 0; i < locIcb.Properties.Buttons.Count; i++)
            {
                if (locIcb.Properties.Buttons[i].IsLeft && locIcb.Properties.Buttons[i].Visible)
                {
                    if (locIcb.Properties.Buttons[i].Width != -1)
                    {
                        left = left + locIcb.Properties.Buttons[i].Width;
                    }
                    else
                    {
                        left = left + locIcb.Properties.Buttons[i].Image.Size.Width;
                    }
                }
            }
            // A 25 by 25 area starting 5 pixels past those buttons (41 in the example above), at
            // the combo box's Top, converted from client to screen coordinates.
            rectButtons = locIcb.RectangleToScreen(new Rectangle(left + 5, top, 25, 25));

            if (rectButtons.Contains(currentMousePosition))
            {
                string content = string.Empty;
                if (locIcb.SelectedItem != null)
                {
                    // Only the Original and classification icons have tooltip text; the best,
                    // alternative, user-defined and index icons give empty content.
                    switch ((TScenarioImage)(locIcb.SelectedItem as ImageComboBoxItem).ImageIndex)
                    {
                        case TScenarioImage.NotBestImageIndex:
                        case TScenarioImage.BestImageIndex:
                        case TScenarioImage.AltImageIndex:
                        case TScenarioImage.UsrImageIndex:
                        case TScenarioImage.IdxImageIndex:
                            content = string.Empty;
                            break;
                        case TScenarioImage.OrgImageIndex:
                            content = rcTuningLab.Classification_OriginalSQL;
                            break;
                        case TScenarioImage.SimpleIndex:
                            content = rcTuningLab.Classification_SimpleSQL;
                            break;
                        case TScenarioImage.ComplexIndex:
                            content = rcTuningLab.Classification_ComplexSQL;
                            break;
                        case TScenarioImage.InvalidIndex:
                            content = rcTuningLab.Classification_InvalidSQL;
                            break;
                        case TScenarioImage.ProblermIndex:
                            content = rcTuningLab.Classification_ProblematicSQL;
                            break;
                    }
                }
                // The title is null, so an existing title item is blanked and a new tooltip gets
                // only content.
                locIcb.SuperTip = RefreshSuperToolTip(locIcb.SuperTip, null, content);
            }
            else
            {
                // Outside the icon area the tooltip is removed altogether.
                locIcb.SuperTip = null;
            }

        }

        private void icbSQLNavigator_MouseMove(object sender, MouseEventArgs e)
        {
            PerformMouseMoveEvent(sender, e);
        }


        /// <summary>
        /// Reflects the enabled state UpdateActions last gave the Open button.
        /// </summary>
        internal bool OpenEnabled
        {
            get { return Buttons[(int)TButtonIndex.Open].Enabled; }
        }

        /// <summary>
        /// Besides passing the mode on, the baseline options panel is shown only in Baseline mode.
        /// </summary>
        public void SetUIMode(LabMode aLabMode, TScenarioType aType)
        {
            ucSQLLabIndex1.SetUIMode(aLabMode, aType);
            SetBaselineOptionsPanelVisible = aLabMode == LabMode.Baseline;
        }

        public void SetConnection(String conn)
        {
            ucSQLLabIndex1.SetConnection(conn);
        }

        private void ucSQLLabIndex1_OnConnectClick()
        {
            if (OnConnectClick != null)
            {
                OnConnectClick();
            }
        }

        public event voidvoid OnConnectClick;
        public event voidvoid OnGetPlanClick;
        /// <summary>
        /// The inner control is told to check its connection and then re-evaluate which of its
        /// buttons are enabled.
        /// </summary>
        public void CanConnect()
        {
            ucSQLLabIndex1.CanConnect();
            ucSQLLabIndex1.EnDisable();
        }

        public List<TTableObject> RelatedTables
        {
            set
            {
                ucSQLLabIndex1.RelatedTables = value;
            }
        }

        public void ManageAvailableIndex(IEnumerable<TIndexObject> ios)
        {
            ucSQLLabIndex1.ManageAvailableIndex(ios);
        }

        public void ClearAvailableIndex()
        {
            ucSQLLabIndex1.ClearAvailableIndex();
        }

        public bool IsSQLTextBlank
        {
            get
            {
                return ucSQLLabIndex1.IsSQLTextBlank;
            }
        }

        private void ucSQLLabIndex1_OnRefreshDescDetail()
        {
            if (this.OnRefreshDescDetail != null)
            {
                this.OnRefreshDescDetail();
            }
        }

        public void ShowIndexTab()
        {
            ucSQLLabIndex1.ShowIndexTab();
        }
        private void ucSQLLabIndex1_OnBaselineOptionsChanged()
        {
            if (this.OnBaselineOptionsChanged != null)
            {
                this.OnBaselineOptionsChanged();
            }
        }
        internal void FireRefreshDescDetail()
        {
            ucSQLLabIndex1.FireRefreshDescDetail();
        }

        public IEnumerable<TIndexObject> GetReferencedIndex()
        {
            return ucSQLLabIndex1.GetReferencedIndex();
        }
        
        #region events

        public delegate void voidvoid();
        public delegate void delegate_ReturnVoid_NoArgument();
        public delegate void SQLInformationDispEventHanlder();
        /// <summary>
        /// Raised by the SQL information button; nothing happens when no handler is attached.
        /// </summary>
        public event SQLInformationDispEventHanlder FSQLInformationDisp;

        /// <summary>
        /// The concurrency check used by the read-only rules; without a subscriber, user-defined
        /// scenarios count as fixed in CheckWhetherContentFixed but not as concurrency-locked.
        /// </summary>
        public event TConcurrentManipulation FConcurrentManipulation;
        public event delegate_ReturnVoid_NoArgument RestartLabKeepOriginal;
        public event delegate_ReturnVoid_NoArgument RestartLabClearOriginal;
        public event DevExpress.XtraEditors.Controls.CloseUpEventHandler NavigatorPopupClosing;
        public event ucSQLLabIndex.IndexEventMultipleReturn OnIndexCommand;
        public event voidvoid OnRefreshDescDetail;
        public event voidvoid OnEditorEditValueChanged;
        public event voidvoid OnBaselineOptionsChanged;
        /// <summary>
        /// Lets the host veto a content change for a scenario ID; both the file open path and
        /// direct editing consult it.
        /// </summary>
        public event Quest.Tuning.Oracle.Common.CheckAllowChangeHandler OnCheckAllowChange;
    

    #endregion

        #region public methods

        public DevExpress.XtraBars.PopupMenu GetPopupMenu()
        {
            return this.ucSQLLabIndex1.EditorSQLText.GetPopupMenu();
        }

        /// <summary>
        /// With no subscriber every change is allowed; otherwise the subscriber's answer is
        /// returned unchanged.
        /// </summary>
        private bool CheckAllowChange(int id, string msg, string ctrmsg)
        {
            if (OnCheckAllowChange != null)
            {
                return OnCheckAllowChange(id, msg, ctrmsg);
            }

            return true;
        }

        /// <summary>
        /// The inner control's own change checks go to the same subscriber, so one host handler
        /// governs both controls.
        /// </summary>
        private bool ucSQLLabIndex1_OnCheckAllowChange(int id, string msg, string ctrmsg)
        {
            return CheckAllowChange(id, msg, ctrmsg);
        }

        private void syeSQLText_DocumentPreTextChanging(object sender, DocumentModificationEventArgs e)
        {
            // Only user edits are checked; programmatic replacements such as loading a scenario's
            // text always go through.
            if (e.IsProgrammaticTextReplacement == false)
            {
                e.Cancel = !CheckAllowChange(ucSQLLabIndex1.ScenarioID, null, null);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. The eight navigator buttons are added in TButtonIndex order (drop-down,
        /// first, previous, next, last, SQL info, open, restart), and popupMenu1 holds the Keep
        /// Original and Clear Original items shown by the restart button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabTextEditor));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.icbSQLNavigator = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.iglSQLTextScenario = new System.Windows.Forms.ImageList();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnKeepOriginal = new DevExpress.XtraBars.BarButtonItem();
            this.btnClearOriginal = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            this.ucSQLLabIndex1 = new ucSQLLabIndex();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.panSQLNavigator = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.icbSQLNavigator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSQLNavigator)).BeginInit();
            this.panSQLNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // icbSQLNavigator
            // 
            resources.ApplyResources(this.icbSQLNavigator, "icbSQLNavigator");
            this.icbSQLNavigator.Name = "icbSQLNavigator";
            this.icbSQLNavigator.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.icbSQLNavigator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSQLNavigator.Properties.Buttons"))), resources.GetString("icbSQLNavigator.Properties.Buttons1"), ((int)(resources.GetObject("icbSQLNavigator.Properties.Buttons2"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons3"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons4"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("icbSQLNavigator.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("icbSQLNavigator.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("icbSQLNavigator.Properties.Buttons8"), resources.GetObject("icbSQLNavigator.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("icbSQLNavigator.Properties.Buttons10"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons11")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSQLNavigator.Properties.Buttons12"))), resources.GetString("icbSQLNavigator.Properties.Buttons13"), ((int)(resources.GetObject("icbSQLNavigator.Properties.Buttons14"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons15"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons16"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("icbSQLNavigator.Properties.Buttons18"))), rcQueueImage.qso_SQLNav_First, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("icbSQLNavigator.Properties.Buttons19"), resources.GetObject("icbSQLNavigator.Properties.Buttons20"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("icbSQLNavigator.Properties.Buttons21"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons22")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSQLNavigator.Properties.Buttons23"))), resources.GetString("icbSQLNavigator.Properties.Buttons24"), ((int)(resources.GetObject("icbSQLNavigator.Properties.Buttons25"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons26"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons27"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons28"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("icbSQLNavigator.Properties.Buttons29"))), rcQueueImage.qso_SQLNav_Priev, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("icbSQLNavigator.Properties.Buttons30"), resources.GetObject("icbSQLNavigator.Properties.Buttons31"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("icbSQLNavigator.Properties.Buttons32"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons33")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSQLNavigator.Properties.Buttons34"))), resources.GetString("icbSQLNavigator.Properties.Buttons35"), ((int)(resources.GetObject("icbSQLNavigator.Properties.Buttons36"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons37"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons38"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons39"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("icbSQLNavigator.Properties.Buttons40"))), rcQueueImage.qso_SQLNav_Next, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("icbSQLNavigator.Properties.Buttons41"), resources.GetObject("icbSQLNavigator.Properties.Buttons42"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("icbSQLNavigator.Properties.Buttons43"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons44")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSQLNavigator.Properties.Buttons45"))), resources.GetString("icbSQLNavigator.Properties.Buttons46"), ((int)(resources.GetObject("icbSQLNavigator.Properties.Buttons47"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons48"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons49"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons50"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("icbSQLNavigator.Properties.Buttons51"))), rcQueueImage.qso_SQLNav_Last, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString("icbSQLNavigator.Properties.Buttons52"), resources.GetObject("icbSQLNavigator.Properties.Buttons53"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("icbSQLNavigator.Properties.Buttons54"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons55")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSQLNavigator.Properties.Buttons56"))), resources.GetString("icbSQLNavigator.Properties.Buttons57"), ((int)(resources.GetObject("icbSQLNavigator.Properties.Buttons58"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons59"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons60"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons61"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("icbSQLNavigator.Properties.Buttons62"))), rcQueueImage.qso_SQLInfo, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, resources.GetString("icbSQLNavigator.Properties.Buttons63"), resources.GetObject("icbSQLNavigator.Properties.Buttons64"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("icbSQLNavigator.Properties.Buttons65"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons66")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSQLNavigator.Properties.Buttons67"))), resources.GetString("icbSQLNavigator.Properties.Buttons68"), ((int)(resources.GetObject("icbSQLNavigator.Properties.Buttons69"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons70"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons71"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons72"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("icbSQLNavigator.Properties.Buttons73"))), rcQueueImage.qso_open, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, resources.GetString("icbSQLNavigator.Properties.Buttons74"), resources.GetObject("icbSQLNavigator.Properties.Buttons75"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("icbSQLNavigator.Properties.Buttons76"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons77")))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSQLNavigator.Properties.Buttons78"))), resources.GetString("icbSQLNavigator.Properties.Buttons79"), ((int)(resources.GetObject("icbSQLNavigator.Properties.Buttons80"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons81"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons82"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons83"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("icbSQLNavigator.Properties.Buttons84"))), rcQueueImage.qso_Restart, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, resources.GetString("icbSQLNavigator.Properties.Buttons85"), resources.GetObject("icbSQLNavigator.Properties.Buttons86"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("icbSQLNavigator.Properties.Buttons87"))), ((bool)(resources.GetObject("icbSQLNavigator.Properties.Buttons88"))))});
            this.icbSQLNavigator.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.icbSQLNavigator.Properties.SmallImages = this.iglSQLTextScenario;
            this.icbSQLNavigator.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.icbSQLNavigator_Properties_ButtonClick);
            this.icbSQLNavigator.Popup += new System.EventHandler(this.icbSQLNavigator_Popup);
            this.icbSQLNavigator.EditValueChanged += new System.EventHandler(this.icbSQLNavigator_EditValueChanged);
            this.icbSQLNavigator.MouseMove += new System.Windows.Forms.MouseEventHandler(this.icbSQLNavigator_MouseMove);
            // 
            // iglSQLTextScenario
            // 
            this.iglSQLTextScenario.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglSQLTextScenario.ImageStream")));
            this.iglSQLTextScenario.TransparentColor = System.Drawing.Color.Transparent;
            this.iglSQLTextScenario.Images.SetKeyName(0, "first2.png");
            this.iglSQLTextScenario.Images.SetKeyName(1, "last2.png");
            this.iglSQLTextScenario.Images.SetKeyName(2, "next2.png");
            this.iglSQLTextScenario.Images.SetKeyName(3, "prev2.png");
            this.iglSQLTextScenario.Images.SetKeyName(4, "Original.png");
            this.iglSQLTextScenario.Images.SetKeyName(5, "qso_trophy_16.png");
            this.iglSQLTextScenario.Images.SetKeyName(6, "qso_Alternatives.png");
            this.iglSQLTextScenario.Images.SetKeyName(7, "qso_UserDefine.png");
            this.iglSQLTextScenario.Images.SetKeyName(8, "IndexGenerate.png");
            this.iglSQLTextScenario.Images.SetKeyName(9, "qso_SQLClassificationSimple.png");
            this.iglSQLTextScenario.Images.SetKeyName(10, "qso_SQLClassificationComplex.png");
            this.iglSQLTextScenario.Images.SetKeyName(11, "qso_SQLClassificationInvalid.png");
            this.iglSQLTextScenario.Images.SetKeyName(12, "qso_SQLClassificationProblematic.png");
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.btnKeepOriginal,
                this.btnClearOriginal});
            this.barManager1.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // btnKeepOriginal
            // 
            resources.ApplyResources(this.btnKeepOriginal, "btnKeepOriginal");
            this.btnKeepOriginal.Id = 1;
            this.btnKeepOriginal.Name = "btnKeepOriginal";
            this.btnKeepOriginal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeepOriginal_ItemClick);
            // 
            // btnClearOriginal
            // 
            resources.ApplyResources(this.btnClearOriginal, "btnClearOriginal");
            this.btnClearOriginal.Id = 2;
            this.btnClearOriginal.Name = "btnClearOriginal";
            this.btnClearOriginal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClearOriginal_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.btnKeepOriginal),
                new DevExpress.XtraBars.LinkPersistInfo(this.btnClearOriginal)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.MenuCaption = "Restart Session";
            this.popupMenu1.Name = "popupMenu1";
            // 
            // ucSQLLabIndex1
            // 
            this.ucSQLLabIndex1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucSQLLabIndex1.Appearance.BackColor")));
            this.ucSQLLabIndex1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucSQLLabIndex1, "ucSQLLabIndex1");
            this.ucSQLLabIndex1.CurrentLabMode = Quest.Tuning.Oracle.Common.LabMode.Baseline;
            this.ucSQLLabIndex1.EditorReadOnly = false;
            this.ucSQLLabIndex1.Name = "ucSQLLabIndex1";
            this.ucSQLLabIndex1.OriginalSQLText = "";
            this.ucSQLLabIndex1.ScenarioID = 0;
            this.ucSQLLabIndex1.SessionData = null;
            this.ucSQLLabIndex1.SessionID = null;
            this.ucSQLLabIndex1.SetBaselineOptionsPanelEnable = true;
            this.ucSQLLabIndex1.SGASQLText = "";
            this.ucSQLLabIndex1.ShowOnlySQLTextEditor = false;
            this.ucSQLLabIndex1.ShowTabHeader = true;
            this.ucSQLLabIndex1.SQLText = "";
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 60000;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // panSQLNavigator
            // 
            resources.ApplyResources(this.panSQLNavigator, "panSQLNavigator");
            this.panSQLNavigator.Controls.Add(this.icbSQLNavigator);
            this.panSQLNavigator.Name = "panSQLNavigator";
            // 
            // ucSQLLabTextEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucSQLLabIndex1);
            this.Controls.Add(this.panSQLNavigator);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucSQLLabTextEditor";
            ((System.ComponentModel.ISupportInitialize)(this.icbSQLNavigator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSQLNavigator)).EndInit();
            this.panSQLNavigator.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
