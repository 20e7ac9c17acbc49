/*
 * Backs the Scenario Explorer page's top bar: the scenario now executing, the icon and
 * description, the progress bar and the button layout, plus the flow-style and scroll-size refresh
 * for the optimizer and baseline pages. CurrentlyExecutingSQL keeps its value in one of two
 * places. When IsUpdatingStateLayout is true it reads and writes nodes of FStateLayoutXML;
 * otherwise it uses the FCurrectlyExecutingSQL field. The progress properties choose between the
 * plain bar and the marquee bar through CurrentProBarType. Most setters wrap their work in
 * Suspend/Resume, and the page refreshes share FOldPanelSize and their re-entry flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common;
using System.Drawing;
using DevExpress.XtraEditors;
using ActiproSoftware.UI.WinForms.Controls.TabbedMdi;
using Quest.Tuning.Oracle.Preferences;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Preferences;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Common.Business;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Common.Tasks;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.MessageBox;
using Devart.Data.Oracle;
using Quest.Tuning.Oracle.Queue.TuningLab;


namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerMode : BaseXtraUserControl
    {
        #region Page Scenario Explorer
        /// <summary>
        /// Chooses which of the two bar controls the progress properties act on. Both marquee
        /// values map to the marquee control, and ProgressBar maps to the plain bar.
        /// </summary>
        private ProgrssBarType FCurrentProBarType = ProgrssBarType.MarqueeProgressBar;

        /// <summary>
        /// While IsUpdatingStateLayout is true, a read builds a new Scenario from the state-layout
        /// XML nodes each time, so callers get a fresh object and not the stored field.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Scenario CurrentlyExecutingSQL
        {
            get
            {
                if (IsUpdatingStateLayout)
                {
                    Scenario vResult = null;
                    Int32 vTemp;
                    // A missing or non-numeric ID node, or the C_NoCurrenScenarioValue sentinel,
                    // gives null. Only the ID node is parsed with TryParse.
                    if(Int32.TryParse(GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteCurrentScenarioID),out vTemp) && 
                        vTemp != C_NoCurrenScenarioValue)
                    {
                        vResult = new Scenario(vTemp);
                        vResult.ScenarioName = GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteCurrentScenarioName);
                        vResult.Status = LabXML.ToTLabScenarioStatus(GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteCurrentScenarioStatus));
                        // int.Parse throws if the run-count or total-run node does not hold an
                        // integer, so those nodes must be written whenever a valid ID is.
                        vResult.RunNumber = int.Parse(GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteCurrentScenarioRunCount));
                        vResult.TotalToRun = int.Parse(GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteCurrentScenarioTotalRun));
                    }
                    return vResult;
                }
                else
                {
                    return FCurrectlyExecutingSQL;
                }
            }
            set
            {
                try
                {
                    // Resume sits in the finally block, so layout is resumed even when one of the
                    // int.Parse calls below throws.
                    Suspend();
                    if (!IsUpdatingStateLayout)
                    {
                        // Setting null only clears the field. The reference count, start time and
                        // buttons are left as they were.
                        if (value == null)
                        {
                            FCurrectlyExecutingSQL = value;
                        }
                        else if (FCurrectlyExecutingSQL == null || FCurrectlyExecutingSQL.ScenarioID != value.ScenarioID)
                        {
                            // The rest runs only when the ScenarioID changes. Assigning a scenario
                            // with the same ID as the stored one is ignored, so its newer status
                            // or run number is not stored, and FExecutingReferenceCount counts
                            // switches between scenarios.
                            FCurrectlyExecutingSQL = value;
                            FExecutingReferenceCount++;
                            FExecutingStart = DateTime.Now;
                            EnableCurrentExecuteAbortButton();
                            UpdateGridLeftButtonScreen();
                            EnDisableExecutingBar();
                        }
                    }
                    else
                    {
                        if (value == null)
                        {
                            // Only the ID node is reset to the sentinel. The name, status and
                            // count nodes keep their old text, but the getter ignores them once
                            // the ID is the sentinel.
                            UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioID, C_NoCurrenScenarioValue.ToString());
                        }
                        else if (value.ScenarioID != int.Parse(GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteCurrentScenarioID)))
                        {
                            // The stored ID is parsed with int.Parse before this comparison, so
                            // the ID node must already hold an integer such as the sentinel. A new
                            // ID rewrites every scenario node.
                            UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioID, value.ScenarioID.ToString());
                            UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioName, value.ScenarioName);
                            UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioStatus, LabXML.TLabScenarioStatusToText(value.Status));
                            UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioRunCount, value.RunNumber.ToString());
                            UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioTotalRun, value.TotalToRun.ToString());
                            // The reference count lives in XML in this mode, e.g. a node holding
                            // "2" is rewritten as "3". The node must already exist with an integer
                            // value.
                            Int32 vTemp = int.Parse(GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteReferenceCount)) + 1;
                            UpdateStateLayoutXMLByNode(C_XML_ExecuteReferenceCount, vTemp.ToString());
                            // The start time is stored as a tick count string. The field mode
                            // keeps a DateTime in FExecutingStart instead.
                            UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioStartTime, DateTime.Now.Ticks.ToString());
                        } 
                    }
                }
                finally
                {
                    Resume();
                }
            }
        }

        /// <summary>
        /// Can be null when the grid has no tuning session; ScenarioCount then reports 0.
        /// </summary>
        protected TuningSession CurrentTuning { get { return ScenarioExplorerGrid.CurrentTuningSession; } }
        protected Boolean IsControlRefreshing { get { return FIsControlRefreshing; } }
        protected Int32 ScenarioCount
        {
            get
            {
                Int32 vNum = 0;
                if (CurrentTuning != null)
                {
                    vNum = CurrentTuning.ScenarioList.Count;
                }
                return vNum;
            }
        }

        [Browsable(true)]
        [Category("Page ScenarioExplorer")]
        [DefaultValue(null)]
        public Image ScenarioExplorerIcon
        {
            get { return picTopBarIcon.Image; }
            set
            {
                Suspend();
                // The icon box is shown only when an image is set, so assigning null hides it.
                LabCommon.SetImageIfDifferent(picTopBarIcon, value);
                LabCommon.SetVisibleIfDifferent(picTopBarIcon, value != null);
                Resume();
            }
        }

        [Browsable(false)]
        public Control ScenarioGridParent { get { return pageScenarioExplorer; } }

        [Browsable(false)]
        public ucScenarioExplorerGrid ScenarioExplorerGrid
        {
            get { return ucScenarioGrid; }
            set { ucScenarioGrid = value; }
        }

        [Browsable(true)]
        [Category("Page ScenarioExplorer")]
        [DefaultValue("Picture Description")]
        public string ScenarioExplorerDesc
        {
            get { return lblPicDesc.Text; }
            set
            {
                Suspend();
                // The label is reloaded only when its text differs. Its visibility then follows
                // the resulting text and is hidden for null or empty.
                if (!lblPicDesc.IsSameText(value))
                {
                    lblPicDesc.LoadText(value);
                }
                LabCommon.SetVisibleIfDifferent(lblPicDesc, !string.IsNullOrEmpty(lblPicDesc.Text));
                Resume();
            }
        }

        [Browsable(false)]
        public string ScenarioExplorerDescToolTip
        {
            set 
            {
                // Write-only. The tooltip is replaced only when it differs from the one already on
                // the label.
                if (this.toolTipControllerMain.GetToolTip(this.lblPicDesc) != value)
                {
                    this.toolTipControllerMain.SetToolTip(this.lblPicDesc, value);
                }
            }            
        }

        [Browsable(false)]
        public string ProgressBarSubDescToolTip
        {
            set
            {
                // Same compare-then-set pattern as the description tooltip, applied to the
                // sub-description label.
                if (toolTipControllerMain.GetToolTip(lblBarSubDesc) != value)
                {
                    toolTipControllerMain.SetToolTip(lblBarSubDesc, value);
                }
            }
        }

        [Browsable(true)]
        [Category("Page ScenarioExplorer")]
        [DefaultValue(typeof(ProgrssBarType), "MarqueeProgressBar")]
        public ProgrssBarType CurrentProBarType
        {
            get { return FCurrentProBarType; }
            set
            {
                // On a type change the old bar's visibility is read before the swap, because
                // ProgressBarVisible reads whichever bar is current. It is then applied to the new
                // bar. For example, a visible marquee switched to ProgressBar hides the marquee
                // and shows the plain bar.
                if (FCurrentProBarType != value)
                {
                    Suspend();
                    var vVisible = ProgressBarVisible;
                    ProgressBarVisible = false;

                    FCurrentProBarType = value;

                    // Turning off the default look and feel lets the SkinName below take effect on
                    // this bar instead of the application-wide skin. Only the bar that is current
                    // after the swap is restyled.
                    CurrentProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
                    switch (FCurrentProBarType)
                    {
                        // The plain bar and the ordinary marquee share one skin; the red marquee
                        // gets its own.
                        case ProgrssBarType.MarqueeProgressBar:
                        case ProgrssBarType.ProgressBar:
                            CurrentProgressBar.Properties.LookAndFeel.SkinName = "Black";
                            break;
                        case ProgrssBarType.MarqueeProgressBar_Red:
                            CurrentProgressBar.Properties.LookAndFeel.SkinName = "Lilian";
                            break;
                    }

                    ProgressBarVisible = vVisible;
                    Resume();
                }
            }
        }

        [Browsable(false)]
        [DefaultValue("")]
        public string ProgressBarDesc
        {
            get
            {
                string vStr = String.Empty;
                // For the plain bar the description lives in lblBarDesc; both marquee types keep
                // it in the marquee control's own Text.
                switch (CurrentProBarType)
                {
                    case ProgrssBarType.ProgressBar:
                        vStr = lblBarDesc.Text;
                        break;
                    case ProgrssBarType.MarqueeProgressBar:
                    case ProgrssBarType.MarqueeProgressBar_Red:
                        vStr = MarqueeProgressBar.Text;
                        break;
                }
                return vStr;
            }
            set
            {
                Suspend();
                switch (CurrentProBarType)
                {
                    case ProgrssBarType.ProgressBar:
                        if (!lblBarDesc.IsSameText(value))
                        {
                            lblBarDesc.LoadText(value);
                        }
                        break;
                    case ProgrssBarType.MarqueeProgressBar:
                    case ProgrssBarType.MarqueeProgressBar_Red:
                        MarqueeProgressBar.Text = value;
                        break;
                }
                // lblBarDesc is shown only for the plain bar with non-empty text. In either
                // marquee mode it is hidden, since the text is drawn on the bar itself.
                if (!string.IsNullOrEmpty(value) && CurrentProBarType == ProgrssBarType.ProgressBar)
                {
                    LabCommon.SetVisibleIfDifferent(lblBarDesc, true);
                }
                else
                {
                    LabCommon.SetVisibleIfDifferent(lblBarDesc, false);
                }
                Resume();
            }
        }

        [Browsable(false)]
        [DefaultValue("")]
        public string ProgressBarSubDesc
        {
            get { return lblBarSubDesc.Text; }
            set
            {
                Suspend();
                if (!lblBarSubDesc.IsSameText(value))
                {
                    lblBarSubDesc.LoadText(value);
                }
                LabCommon.SetVisibleIfDifferent(lblBarSubDesc, !string.IsNullOrEmpty(lblBarSubDesc.Text));
                Resume();
            }
        }

        [Browsable(true)]
        [Category("Page ScenarioExplorer")]
        [DefaultValue(false)]
        public bool ProgressBarVisible
        {
            get { return CurrentProgressBar.Visible; }
            set
            {
                Suspend();
                // The bar's line (the bar, its abort and texts) shows only while the bar does.
                if (value) LabCommon.SetVisibleIfDifferent(flpProgressBar, true);
                // When hiding, the bar goes first and then its panel. When showing, the panel is
                // made visible before the bar.
                LabCommon.SetVisibleIfDifferent(CurrentProgressBar, value);
                LabCommon.SetVisibleIfDifferent(flpProgressBar, value);
                // Hiding always resets the plain bar to its minimum, even in a marquee mode, so it
                // starts from the bottom when shown again.
                if (!value) { ProgressBar.EditValue = ProgressBar.Properties.Minimum; }
                Resume();
            }
        }

        [Browsable(false)]
        [DefaultValue(0)]
        public int ProgressBarPercent
        {
            // Marquee modes have no position and report 0. For the plain bar, EditValue is
            // converted through its string form, so it must hold an integer.
            get 
            {
                Int32 vInt = 0;
                switch (CurrentProBarType)
                {
                    case ProgrssBarType.ProgressBar:
                        vInt = int.Parse(ProgressBar.EditValue + "");
                        break;
                }
                return vInt;
            }
            set
            {
                Suspend();
                switch (CurrentProBarType)
                {
                    case ProgrssBarType.ProgressBar:
                        ProgressBar.EditValue = value;
                        break;
                    // In marquee modes the number is ignored. Any assignment only restarts the
                    // animation by clearing Stopped.
                    case ProgrssBarType.MarqueeProgressBar:
                    case ProgrssBarType.MarqueeProgressBar_Red:
                        MarqueeProgressBar.Properties.Stopped = false;
                        break;
                }
                Resume();
            }
        }

        [Browsable(false)]
        public MarqueeProgressBarControl MarqueeProgressBar { get { return proMProgress; } }

        [Browsable(false)]
        public ProgressBarControl ProgressBar { get { return proProgress; } }

        [Browsable(false)]
        ProgressBarBaseControl CurrentProgressBar
        {
            get
            {
                // Stays null only if CurrentProBarType holds a value other than the three handled
                // here.
                ProgressBarBaseControl vTemp = null;
                switch (CurrentProBarType)
                {
                    case ProgrssBarType.ProgressBar:
                        vTemp = ProgressBar;
                        break;
                    case ProgrssBarType.MarqueeProgressBar:
                    case ProgrssBarType.MarqueeProgressBar_Red:
                        vTemp = MarqueeProgressBar;
                        break;
                }
                return vTemp;
            }
        }

        #endregion




        #region CheckButtonDirection
        /// <summary>
        /// Switches the top bar between one row and a stacked layout depending on the room left for
        /// the right-hand buttons. The left width counts the left flow, the separator and the fold
        /// button with their horizontal margins. The comparisons are strict, so a leftover exactly
        /// equal to the widest right-hand child keeps the current direction. Directions other than
        /// LeftToRight and TopDown are left unchanged.
        /// </summary>
        private void CheckButtonDirection()
        {
            Int32 vTemp = 0;
            if (FButtonDirection == ButtonDirection.LeftToRight)
            {
                // In one-row mode the left flow's current width is used. For example, with
                // tlpTopBar 800 wide, 600 taken and a widest right child of 250, the leftover 200
                // is less than 250, so the layout becomes TopDown.
                vTemp = flpTopLeft.Width + flpTopLeft.Margin.Horizontal + slVertical.Width + slVertical.Margin.Horizontal + btnRightFold.Width + btnRightFold.Margin.Horizontal;
                if (tlpTopBar.Width - vTemp < flpTopRight.MaxWidthInChild)
                {
                    FButtonDirection = ButtonDirection.TopDown;
                }
            }
            else if (FButtonDirection == ButtonDirection.TopDown)
            {
                // In stacked mode FFlowControlMaxSize.Width stands in for the left flow's width
                // when testing whether the row layout fits again.
                vTemp = FFlowControlMaxSize.Width + flpTopLeft.Margin.Horizontal + slVertical.Width + slVertical.Margin.Horizontal + btnRightFold.Width + btnRightFold.Margin.Horizontal;
                if (tlpTopBar.Width - vTemp > flpTopRight.MaxWidthInChild)
                {
                    FButtonDirection = ButtonDirection.LeftToRight;
                }
            }
        }

        private ButtonDirection CurrentButtonDirection
        {
            get { return FButtonDirection; }
            set
            {
                // The assigned direction is re-checked at once, so setting LeftToRight can end up
                // as TopDown if the bar is too narrow.
                FButtonDirection = value;
                CheckButtonDirection();
            }
        }

        /// <summary>
        /// True for every direction except Left, including None and TopDown.
        /// </summary>
        private Boolean ShowRightSideButton
        {
            get
            {
                bool vResult = false;
                if (CurrentButtonDirection != ButtonDirection.Left)
                {
                    vResult = true;
                }
                return vResult;
            }
        }

        /// <summary>
        /// True for every direction except TopDown.
        /// </summary>
        private Boolean ButtonOneLine
        {
            get
            {
                bool vResult = false;
                if (CurrentButtonDirection != ButtonDirection.TopDown)
                {
                    vResult = true;
                }
                return vResult;
            }
        }

        ButtonDirection FButtonDirection = ButtonDirection.LeftToRight;
        #endregion

        SEAutoOptimizeState FAutoOptimizeState = SEAutoOptimizeState.NotStarted;
        SEOptimizeState FOptimizeState = SEOptimizeState.NotStarted;
        SELastOptimizeState FLastOptimizeState = SELastOptimizeState.NA;

        SEAutoBaselineState FAutoBaselineState = SEAutoBaselineState.NotStarted;

        SEGenBaselineState FGenBaselineState = SEGenBaselineState.NotStarted;
        SELastGenBaselineState FLastGenBaselineState = SELastGenBaselineState.NA;

        SEIndexState FIndexState = SEIndexState.NotStarted;

        SEBatchRunState FBatchRunState = SEBatchRunState.NotStarted;

        SEExecuteState FExecuteState = SEExecuteState.NotStarted;


        #region Button images and status lists
        /// <summary>
        /// These images are taken from the resource class once per control instance, when its
        /// fields are initialised.
        /// </summary>
        Image Image_qso_Abort_AutoOptimize2 = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_Abort_AutoOptimize2;
        Image Image_qso_Abort_Optimize = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_Abort_Optimize;
        Image Image_qso_Abort_GenerateIndex = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_Abort_GenerateIndex;
        Image Image_qso_Abort_BatchRun = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_Abort_BatchRun;

        Image Image_qso_AbortCurrent = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_AbortCurrent;
        Image Image_qso_Abort_OptimizeAndIndex = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_Abort_OptimizeAndIndex;

        Image Image_qso_Execute = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_Execute;

        Image Image_qso_loading = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_loading;
        Image Image_qso_warning_16 = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_warning_16;
        Image Image_qso_completed = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_completed;
        Image Image_qso_working = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_working;
        Image Image_qso_Stop = Quest.Tuning.Oracle.Queue.rcQueueImage.qso_Stop;

        /// <summary>
        /// The nine actions whose buttons sit on the right-hand side of the top bar.
        /// </summary>
        private ScenarioExplorerAction[] AllRightButtons = new ScenarioExplorerAction[]{ScenarioExplorerAction.Optimize, ScenarioExplorerAction.AutoOptimize
                                                                     ,ScenarioExplorerAction.Index, ScenarioExplorerAction.UserDefined, ScenarioExplorerAction.DepthOptimze
                                                                     ,ScenarioExplorerAction.DepthIndex, ScenarioExplorerAction.BatchRun
                                                                     ,ScenarioExplorerAction.AutoBaseline, ScenarioExplorerAction.GenBaseline};

        /// <summary>
        /// Terminal execution statuses (aborted, stopped, error, ended, criteria break). The next
        /// two lists hold the starting and running statuses. ExecProgress, ExecStartRunSQL and
        /// their AutoOpt forms appear in both of those lists.
        /// </summary>
        private TLabScenarioStatus[] DisableExecutingBarStatus = new TLabScenarioStatus[] {
            TLabScenarioStatus.AutoOptExecAborted, TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted,
            TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark, TLabScenarioStatus.AutoOptExeError,
            TLabScenarioStatus.AutoOptExecEnd, TLabScenarioStatus.ExecAborted, TLabScenarioStatus.ExecutingAbortedBeforeStarted,
            TLabScenarioStatus.ExecutionAbortedExceedBenchmark, TLabScenarioStatus.ExecutionTerminationCriteriaBreak,
            TLabScenarioStatus.ExeError, TLabScenarioStatus.ExecEnd, TLabScenarioStatus.ExecTestRunCriteriaNotFit,
            TLabScenarioStatus.AutoOptExecStopped, TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted,
            TLabScenarioStatus.ExecStopped, TLabScenarioStatus.ExecutingStoppedBeforeStarted};

        private TLabScenarioStatus[] EnableExecutingBarStatus = new TLabScenarioStatus[] {
            TLabScenarioStatus.AutoOptExecStartRunSQL, TLabScenarioStatus.ExecStartRunSQL,
            TLabScenarioStatus.AutoOptExecWaitingToStart, TLabScenarioStatus.ExecWaitingToStart, 
            TLabScenarioStatus.AutoOptExecProgress, TLabScenarioStatus.ExecProgress};

        /// <summary>
        /// Running statuses, including the pre- and post-processing steps around each SQL run.
        /// </summary>
        private TLabScenarioStatus[] ExecutingExecutingBarStatus = new TLabScenarioStatus[] {
            TLabScenarioStatus.AutoOptExecPostProcess_GetStat,TLabScenarioStatus.AutoOptExecPostProcess_Rollback,
            TLabScenarioStatus.AutoOptExecPreProcess_CheckStat,TLabScenarioStatus.AutoOptExecPreProcess_FlushBuffer,
            TLabScenarioStatus.AutoOptExecProgress,TLabScenarioStatus.AutoOptExecStartRunSQL,
            TLabScenarioStatus.ExecPostProcess_GetStat, TLabScenarioStatus.ExecPostProcess_Rollback,
            TLabScenarioStatus.ExecPreProcess_CheckStat, TLabScenarioStatus.ExecPreProcess_FlushBuffer,
            TLabScenarioStatus.ExecProgress, TLabScenarioStatus.ExecStartRunSQL };

        #endregion

        String FSessionID = "";
        /// <summary>
        /// Stays DateTime.MinValue until a new scenario is assigned to CurrentlyExecutingSQL
        /// outside state-layout mode.
        /// </summary>
        DateTime FExecutingStart = DateTime.MinValue;

        #region Constructor and Dispose
        /// <summary>
        /// A scenario rename in the grid refreshes the left buttons. The control and lblPicDesc are
        /// both registered for grid font changes.
        /// </summary>
        public ucScenarioExplorerMode()
        {
            InitializeComponent();
            ScenarioExplorerGrid.OnModifyScenarioName += new ucScenarioExplorerGrid.delegate_ReturnVoid_aTuningSession(ScenarioExplorerGrid_OnModifyScenarioName);
            CustomFontUtil.Subscribe(CustomFontUserType.Grid, this);
            CustomFontUtil.Subscribe(CustomFontUserType.Grid, lblPicDesc);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes this control whether or not disposing is true, and before the
            // components are disposed.
            CustomFontUtil.Unsubscribe(this);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only grid font changes matter here. The font goes to the two hyperlinks and the
        /// description label. Button positions are then forced to recalculate because those
        /// controls change size.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, System.Drawing.Font font)
        {
            if (type == CustomFontUserType.Grid)
            {
                hplExecuting.UseCustomFont(type, font);
                hplCurrentFastest.UseCustomFont(type, font);

                lblPicDesc.UseCustomFont(type, font);
                ForceRefreshButtonLocation();
            }

        }

        #endregion

        void ScenarioExplorerGrid_OnModifyScenarioName(TuningSession aTune)
        {
            UpdateGridLeftButtonScreen();
        }

        /// <summary>
        /// Refreshes the left-side buttons inside one Suspend/Resume pair when the optimization
        /// goal changes.
        /// </summary>
        private void Instance_OptGoalUpdated(OptimizationGoalType goal)
        {
            Suspend();
            UpdateGridLeftButtonScreen();
            Resume();
        }

        /// <summary>
        /// Does nothing when the grid has no tuning session. In TestRun mode the title uses the
        /// analyze text and the top bar is hidden; other modes use the optimize text and show the
        /// bar.
        /// </summary>
        public void InitUI()
        {
            if (CurrentTuning != null)
            {
                if (CurrentTuning.Mode == LabMode.TestRun)
                {
                    lblGetSQLTitle.Text = rcTuningLab.ScenarioExplorerMode_GetSQLToAnalyze;
                }
                else
                {
                    lblGetSQLTitle.Text = rcTuningLab.ScenarioExplorerMode_GetSQLToOptimize;
                }

                tlpTopBar.Visible = 
                    (CurrentTuning.Mode == LabMode.TestRun) ?
                    false : true;
            }
        }

        /// <summary>
        /// Uses the panel's own IsEachFlowToLine as the break flag, so the result depends on that
        /// panel's current sizes.
        /// </summary>
        private void ResetFlowStyle(VSFlowLayoutPanel aFlow)
        {
            Suspend();
            ResetFlowStyle(aFlow, aFlow.IsEachFlowToLine);
            Resume();
        }

        /// <summary>
        /// With true, each child gets a flow break and the panel wraps, so every child sits on its
        /// own line. With false, the breaks are cleared and wrapping is off, so all children run in
        /// one row.
        /// </summary>
        private void ResetFlowStyle(FlowLayoutPanel aFlow, Boolean aFlowBreak)
        {
            Suspend();
            foreach (Control vChild in aFlow.Controls)
            {
                aFlow.SetFlowBreak(vChild, aFlowBreak);
            }
            aFlow.WrapContents = aFlowBreak;
            Resume();
        }

        /// <summary>
        /// The flag blocks re-entry and is also the condition RefreshOptimizerPageFlowStyle checks.
        /// Any call to that method made during the height nudge below therefore does its work and
        /// compares against the FOldPanelSize from the previous refresh.
        /// </summary>
        void RefreshOptimizerPageScrollBar()
        {
            if (!FIsOptimizerPageRefreshing)
            {
                Suspend();
                FIsOptimizerPageRefreshing = true;
                // Shrinking and restoring the height by one pixel makes the layout control lay out
                // its items again without a net size change.
                lcOptimizer.Height = lcOptimizer.Height - 1;
                lcOptimizer.Height = lcOptimizer.Height + 1;

                // The top item is pinned to the top flow's true height, with min equal to max. The
                // bottom item's minimum is the widest child by the bottom flow's true height minus
                // 3.
                lcItemTop.ControlMinSize = lcItemTop.ControlMaxSize = new Size(0, flpOptPageTop.TrueHeight);
                lcItemBottom.ControlMinSize = new Size(flpOptPageBottom.MaxWidthInChild, flpOptPageBottom.TrueHeight - 3);
                // Becomes the baseline for the next size comparison. The baseline refresh writes
                // the same field, so the two pages share one remembered size.
                FOldPanelSize = this.pnlOptimizer.Size;
                FIsOptimizerPageRefreshing = false;
                Resume();
            }
        }

        void RefreshBaselinePageScrollBar()
        {
            if (!FIsBaselinePageRefreshing)
            {
                Suspend();
                FIsBaselinePageRefreshing = true;
                lcBaseline.Height = lcBaseline.Height - 1;
                lcBaseline.Height = lcBaseline.Height + 1;

                // Same pinning as the optimizer page, applied to the baseline page's top and
                // bottom flows.
                layoutControlItem1.ControlMinSize = layoutControlItem1.ControlMaxSize = new Size(0, flpBaselinePageTop.TrueHeight);
                layoutControlItem2.ControlMinSize = new Size(flpBaselinePageBottom.MaxWidthInChild, flpBaselinePageBottom.TrueHeight - 3);
                FOldPanelSize = this.pnlBaseline.Size;
                FIsBaselinePageRefreshing = false;
                Resume();
            }
        }

        /// <summary>
        /// Decides whether to toggle between one item per line and one row for the optimizer page.
        /// It does nothing unless RefreshOptimizerPageScrollBar is running. A height change is
        /// checked first, and width is looked at only when the height is unchanged.
        /// </summary>
        public void RefreshOptimizerPageFlowStyle()
        {
            if (FIsOptimizerPageRefreshing)
            {
                Suspend();
                VSFlowLayoutPanel flpBottom = flpOptPageBottom, flpTop = flpOptPageTop;
                bool flpBreak = false;

                Size vMaxSizeOfChildren = flpBottom.ChildrenMaxSize;

                if (!flpTop.WrapContents)
                {
                    // When the top flow is a single row, its last child's height and vertical
                    // margin are added, since that row takes height from the same space.
                    vMaxSizeOfChildren.Height += flpTop.Controls[flpTop.Controls.Count - 1].Height + flpTop.Controls[flpTop.Controls.Count - 1].Margin.Vertical;
                }

                // True when the bottom flow's children can each take their own line within the
                // combined size computed above.
                var vBreak = flpBottom.CanEachFlowToLine(vMaxSizeOfChildren);
                if (this.pnlOptimizer.Height != FOldPanelSize.Height)
                {
                    // Growing taller with room to stack switches both flows to one item per line.
                    // Shrinking without room switches them back to a single row.
                    if (this.pnlOptimizer.Height > FOldPanelSize.Height && vBreak != false)
                    {
                        flpBreak = true;
                    }
                    else if (this.pnlOptimizer.Height < FOldPanelSize.Height && vBreak == false)
                    {
                        flpBreak = true;
                    }
                }
                else if (this.pnlOptimizer.Width != FOldPanelSize.Width)
                {
                    // Getting wider without room to stack sets one row. Getting narrower with room
                    // stacks, e.g. width 500 to 400 with vBreak true gives one item per line.
                    if (this.pnlOptimizer.Width > FOldPanelSize.Width && vBreak == false)
                    {
                        flpBreak = true;
                    }
                    else if (this.pnlOptimizer.Width < FOldPanelSize.Width)
                    {
                        if (vBreak == true) { flpBreak = true; }
                    }
                }

                if (flpBreak)
                {
                    // Both flows get the same flag so the top and bottom layouts stay in step.
                    ResetFlowStyle(flpBottom, vBreak);
                    ResetFlowStyle(flpTop, vBreak);
                }
                Resume();
            }
        }

        /// <summary>
        /// A horizontal scrollbar is counted as 16 pixels tall when the grid view shows one, and as
        /// 0 otherwise.
        /// </summary>
        private Int32 GridScrollBarHeight
        {
            get
            {
                int vTemp = 0;
                if ((ucScenarioGrid.ScenarioExplorerGridView.GridControl as DevExpressGridControl).HorzScrollVisible(ucScenarioGrid.ScenarioExplorerGridView))
                {
                    vTemp = 16;
                }
                return vTemp;
            }
        }

        private void RefreshButtonVisible()
        {
            Suspend();
            // When right-side buttons show, these breaks stack the left-hand groups vertically.
            // Otherwise they stay on one row.
            flpTopLeft.SetFlowBreak(flpLeftSecond, ShowRightSideButton);
            flpLeftFirst.SetFlowBreak(flpPicture, ShowRightSideButton);
            flpLeftFirst.SetFlowBreak(flpProgressBar, ShowRightSideButton);
            flpLeftSecond.SetFlowBreak(flpCurrentFastest, ShowRightSideButton);
            flpLeftSecond.SetFlowBreak(flpExecuting, ShowRightSideButton);

            // Exactly one fold button is visible: the right one when the right-side buttons show,
            // the left one otherwise.
            btnRightFold.Visible = ShowRightSideButton;
            btnLeftFold.Visible = !ShowRightSideButton;
            LabCommon.SetVisibleIfDifferent(tlpTopRight, ShowRightSideButton);
            Resume();
        }

        /// <summary>
        /// Returns the widest visible child including its horizontal margins. Hidden children are
        /// skipped, and the result is 0 when none are visible.
        /// </summary>
        private static int GetMaxHorizontalOfChild(Control control)
        {
            int vMax = 0;
            foreach (Control child in control.Controls)
            {
                if (child.Visible && child.Width + child.Margin.Horizontal > vMax)
                {
                    vMax = child.Width + child.Margin.Horizontal;
                }
            }
            return vMax;
        }

        private void ForceRefreshButtonLocation()
        {
            // Setting the remembered direction to None makes it differ from every real direction
            // before RefreshButtonLacation runs.
            FOldButtonDirection = ButtonDirection.None;
            RefreshButtonLacation();
        }
    }
}
