/*
 * Holds the workflow status of a scenario explorer control (SQL source, optimize, baseline, index,
 * batch run and execute states, plus a rewrite-and-index flag) and declares the events raised by
 * its mode links. Each status has two backing stores: private fields in normal use, and nodes of
 * the state layout XML document while IsUpdatingStateLayout is true. In that mode reads parse the
 * node text, and writes go through UpdateStateLayoutXMLByNode without touching fields or calling
 * UpdateScenarioExplorer. Setters sit between Suspend and Resume, compare against the old value
 * from whichever store is active, and do nothing when it is unchanged. A completion that arrives
 * after an abort, error or aborting state is dropped, and the optimize and baseline setters also
 * record a matching last state that the automatic and manual variants share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraBars;
using DevExpress.Utils;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.SQLWorkload.Entity;
using Quest.Tuning.SQLWorkload.DAL;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Handler for the mode link actions, raised with the link clicked and its event arguments.
    /// </summary>
    public delegate void delegate_ButtonAction(object sender, System.EventArgs e);
    /// <summary>
    /// Raised with the ID of the session whose status changed.
    /// </summary>
    public delegate void delegate_StatusChangeAction(string aSessionID);
    /// <summary>
    /// Like delegate_ButtonAction, but the second argument is the Scenario the action applies to
    /// instead of EventArgs; OnModeAbortCurrentExecute is declared with it.
    /// </summary>
    public delegate void delegate_ButtonAction_WithScenario(object sender, Scenario e);

    public partial class ucScenarioExplorerMode : BaseXtraUserControl
    {
        #region CSL
        #region const
        const int C_DisplayRowHeight = 50;
        const int C_MinWidth = 160;
        const int C_ControlSpace = 3;
        /// <summary>
        /// Sentinel written to the ExecuteCurrentScenarioID node wherever the field path sets
        /// CurrentlyExecutingSQL to null, so the XML store records no current scenario in its own
        /// way; through ToString it is stored as the text -99.
        /// </summary>
        const int C_NoCurrenScenarioValue = -99;
        /// <summary>
        /// Node names in the state layout XML, each read and written under the document element by
        /// the matching property; the reading and writing code must use the same string for a node
        /// to be found.
        /// </summary>
        const string C_XML_ScenarioMode = "ScenarioMode";
        const string C_XML_OriginalSQLState = "OriginalSQLState";
        const string C_XML_AutoOptimizeState = "AutoOptimizeState";
        const string C_XML_OptimizeState = "OptimizeState";
        const string C_XML_LastOptimizeState = "LastOptimizeState";
        const string C_XML_AutoBaselineState = "AutoBaselineState";
        const string C_XML_GenBaselineState = "GenBaselineState";
        const string C_XML_LastGenBaselineState = "LastGenBaselineState";
        const string C_XML_IndexState = "IndexState";
        const string C_XML_BatchRunState = "BatchRunState";
        const string C_XML_ExecuteState = "ExecuteState";
        const string C_XML_ProgressBarPercentage = "ProgressBarPercentage";
        /// <summary>
        /// Composite format with two placeholders that joins two names into a slash-separated path,
        /// e.g. string.Format with "State" and "IndexState" gives "/State/IndexState".
        /// </summary>
        const string C_XML_FormatStr_GetNode = "/{0}/{1}";
        const string C_XML_ExecuteCurrentScenarioID = "ExecuteCurrentScenarioID";
        const string C_XML_ExecuteCurrentScenarioName = "ExecuteCurrentScenarioName";
        const string C_XML_ExecuteCurrentScenarioRunCount = "ExecuteCurrentScenarioRunCount";
        const string C_XML_ExecuteCurrentScenarioTotalRun = "ExecuteCurrentScenarioTotalRun";
        /// <summary>
        /// Unlike its neighbours, this stored node name keeps the C_XML_ prefix inside the literal,
        /// so the XML must contain exactly that text and not ExecuteCurrentScenarioStartTime.
        /// </summary>
        const string C_XML_ExecuteCurrentScenarioStartTime = "C_XML_ExecuteCurrentScenarioStartTime";
        const string C_XML_ExecuteCurrentScenarioStatus = "C_XML_ExecuteCurrentScenarioStatus";
        const string C_XML_ExecuteReferenceCount = "ExecuteReferenceCount";
        const string C_XML_IsRunningRewriteAndIndex = "IsRunningRewriteAndIndex";
        #endregion const 
        #endregion CSL

        #region FCSL
        #region Properties
        /// <summary>
        /// Flag for a combined rewrite-and-index run. In layout mode it is read from and written to
        /// its XML node; otherwise FIsRunningRewriteAndIndex is used, and a change refreshes the
        /// explorer.
        /// </summary>
        public bool IsRunningRewriteAndIndex
        {
            get
            {
                if (IsUpdatingStateLayout)
                {
                    Boolean tmpvalue = false;
                    // TryParse sets its out argument to false when the node text is missing or is
                    // not True or False in any letter case, so an absent node reads as false
                    // instead of throwing.
                    Boolean.TryParse(
                        GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_IsRunningRewriteAndIndex),
                        out tmpvalue);
                    return tmpvalue;
                }

                return FIsRunningRewriteAndIndex;
            }
            set
            {
                try
                {
                    // Suspend here is matched by Resume in the finally block, so the pair stays
                    // balanced even when the XML path throws.
                    this.Suspend();
                    Boolean tmpOldValue = FIsRunningRewriteAndIndex;
                    // In layout mode the field value first placed in tmpOldValue is overwritten by
                    // the parse, and unparsable text counts as false. Example: empty node and
                    // value true gives false != true, so the node receives True.
                    if (IsUpdatingStateLayout)
                        Boolean.TryParse(
                            GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_IsRunningRewriteAndIndex),
                            out tmpOldValue);
                    // Assigning an equal value does nothing, so no UpdateScenarioExplorer call or
                    // XML write happens.
                    if (tmpOldValue != value)
                    {
                        if (!IsUpdatingStateLayout)
                        {
                            FIsRunningRewriteAndIndex = value;
                            this.UpdateScenarioExplorer();
                        }
                        else
                            this.UpdateStateLayoutXMLByNode(C_XML_IsRunningRewriteAndIndex, value.ToString());
                    }
                }
                finally
                {
                    this.Resume();
                }
            }
        }
        /// <summary>
        /// Used only outside layout mode; while the XML node holds the flag, this field keeps its
        /// previous value.
        /// </summary>
        private bool FIsRunningRewriteAndIndex = false;

        /// <summary>
        /// No backing field: reads and writes go straight to the checkbox's Checked state.
        /// </summary>
        public bool AutoRowHeight
        {
            get { return this.chkAutoGridRowHeight.Checked; }
            set { this.chkAutoGridRowHeight.Checked = value; }
        }
        #endregion Properties
        #endregion FCSL

        #region Local fields
        private bool FIsLoaded = false;

        /// <summary>
        /// control page mode
        /// </summary>
        private ScenarioExplorerMode FPageMode = ScenarioExplorerMode.GetSQL;
        private System.Windows.Forms.ScrollableControl FScrollCtl = null;
        private System.Drawing.Size FOldPanelSize;
        private System.Drawing.Size FFlowControlMaxSize;
        private ucScenarioExplorerMode.ButtonDirection FOldButtonDirection;
        private int FOldMaxHorizontalOfFlowPanelLeftSecond;
        private System.Drawing.Font FOldShowOriFont;
        private DevExpress.XtraBars.BarButtonItem DetailShowFastButton;
        private bool FInRefreshButtonVisibleFun;
        private bool FIsOptimizerPageRefreshing;
        private bool FIsBaselinePageRefreshing;
        private bool FIsControlRefreshing;
        /// <summary>
        /// Backing store for the statuses while IsUpdatingStateLayout is true; the getters and
        /// setters dereference its DocumentElement, so it must be non-null and hold a root element
        /// in that mode or a NullReferenceException follows.
        /// </summary>
        private SecurityXmlDocument FStateLayoutXML;
        private Scenario FCurrectlyExecutingSQL;
        /// <summary>
        /// Reset to 0 on every change of AutoOptimizeState or AutoBaselineState on the field path;
        /// on the XML path the ExecuteReferenceCount node is set to 0 instead.
        /// </summary>
        private int FExecutingReferenceCount;
        private LabMode FSessionMode;
        private string prevExecutingCount_RTFTemplate;
        private int prevExecutingCount_RunNumber;
        private int prevExecutingCount_Total;
        #endregion Local fields

        #region Designer fields
        private System.ComponentModel.IContainer components;
        #endregion Designer fields

        public bool IsLoaded
        {
            get { return FIsLoaded; }
        }

        #region Properties

        /// <summary>
        /// Browsable(true) shows this in the designer's property grid, and DefaultValue matches
        /// FPageMode's initial GetSQL, so the designer serializes it only when it differs. The
        /// getter returns the field, and the setter passes all work to UpdatePageMode with false as
        /// its second argument.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(ScenarioExplorerMode), "GetSQL")]
        public ScenarioExplorerMode CurrentPageMode
        {
            get { return FPageMode; }
            set
            {
                this.Suspend();
                UpdatePageMode(value, false);
                this.Resume();
            }
        }
        /// <summary>
        /// The getter returns FOriginalSQLState even in layout mode; only the setter consults the
        /// XML node, and only for the old value.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(SEOriginalSQLState.Blank)]
        public SEOriginalSQLState OriginalSQLState
        {
            get { return FOriginalSQLState; }
            set
            {
                this.Suspend();
                SEOriginalSQLState tmpOldValue = FOriginalSQLState;
                // Enum.Parse throws when the node text is null, empty or not a member name, so in
                // layout mode the node must already hold a valid SEOriginalSQLState.
                if (IsUpdatingStateLayout)
                    tmpOldValue =
                        (SEOriginalSQLState)Enum.Parse(typeof(SEOriginalSQLState),
                         GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_OriginalSQLState));

                // Once the old value is HasWork, no change is accepted. Example: old HasWork, new
                // Blank means nothing is written and no refresh happens; from Blank, any different
                // value is taken.
                if (tmpOldValue != value && tmpOldValue != SEOriginalSQLState.HasWork)
                {
                    if (!IsUpdatingStateLayout)
                    {
                        FOriginalSQLState = value;
                        this.UpdateScenarioExplorer();
                    }
                    else
                        this.UpdateStateLayoutXMLByNode(C_XML_OriginalSQLState, value.ToString());
                }
                this.Resume();
            }
        }
        /// <summary>
        /// Its initial Blank matches the DefaultValue attribute on OriginalSQLState.
        /// </summary>
        private SEOriginalSQLState FOriginalSQLState = SEOriginalSQLState.Blank;

        /// <summary>
        /// Status of the automatic optimize run; a change also records LastOptimizeState and clears
        /// the current executing scenario and its reference count.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(SEAutoOptimizeState.NotStarted)]
        public SEAutoOptimizeState AutoOptimizeState
        {
            get
            {
                // In layout mode every read parses the node, so it returns the last value written
                // there and not FAutoOptimizeState.
                if (IsUpdatingStateLayout)
                    return (SEAutoOptimizeState)Enum.Parse(typeof(SEAutoOptimizeState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_AutoOptimizeState));

                return FAutoOptimizeState;
            }
            set
            {
                try
                {
                    this.Suspend();
                    // The field is read first and replaced by the node value in layout mode, so
                    // the comparison uses the same store that the branch below writes.
                    SEAutoOptimizeState tmpOldValue = FAutoOptimizeState;
                    if (IsUpdatingStateLayout)
                        tmpOldValue = (SEAutoOptimizeState)Enum.Parse(typeof(SEAutoOptimizeState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_AutoOptimizeState));

                    if (tmpOldValue != value)
                    {
                        // A completion after JustAborted, JustError or Aborting is dropped, so the
                        // abort or failure outcome is kept; the return still runs the finally
                        // block, so Resume is called. Example: old Aborting, new JustComplete
                        // means no change and LastOptimizeState is untouched.
                        if (value == SEAutoOptimizeState.JustComplete
                        && (tmpOldValue == SEAutoOptimizeState.JustAborted || tmpOldValue == SEAutoOptimizeState.JustError || tmpOldValue == SEAutoOptimizeState.Aborting))
                            return;

                        // Maps the new state to its last-state counterpart; values not in the
                        // switch, such as NotStarted, give NA. Example: Started to NotStarted
                        // records LastOptimizeState NA.
                        SELastOptimizeState tmpLastState = SELastOptimizeState.NA;
                        switch (value)
                        {
                            case SEAutoOptimizeState.JustComplete:
                                tmpLastState = SELastOptimizeState.JustComplete;
                                break;
                            case SEAutoOptimizeState.JustAborted:
                                tmpLastState = SELastOptimizeState.JustAborted;
                                break;
                            case SEAutoOptimizeState.JustError:
                                tmpLastState = SELastOptimizeState.JustError;
                                break;
                            case SEAutoOptimizeState.Started:
                                tmpLastState = SELastOptimizeState.Started;
                                break;
                            case SEAutoOptimizeState.Aborting:
                                tmpLastState = SELastOptimizeState.Aborting;
                                break;
                        }

                        if (!IsUpdatingStateLayout)
                        {
                            FAutoOptimizeState = value;
                            // FLastOptimizeState is also written by the OptimizeState setter, so
                            // whichever of the two changes last decides LastOptimizeState.
                            FLastOptimizeState = tmpLastState;
                            // The executing scenario and its reference count are cleared before
                            // UpdateScenarioExplorer runs, for every automatic-optimize change.
                            this.CurrentlyExecutingSQL = null;
                            this.FExecutingReferenceCount = 0;
                            this.UpdateScenarioExplorer();
                        }
                        else
                        {
                            // Layout mode mirrors the field path node by node. Example: node
                            // Started, new JustAborted writes JustAborted, JustAborted, -99 and 0
                            // to the four nodes, while the fields and the display stay as they
                            // were.
                            this.UpdateStateLayoutXMLByNode(C_XML_AutoOptimizeState, value.ToString());
                            this.UpdateStateLayoutXMLByNode(C_XML_LastOptimizeState, tmpLastState.ToString());
                            this.UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioID, C_NoCurrenScenarioValue.ToString());
                            this.UpdateStateLayoutXMLByNode(C_XML_ExecuteReferenceCount, "0");
                        }
                    }
                }
                finally
                {
                    this.Resume();
                }
            }
        }

        /// <summary>
        /// Same rules as AutoOptimizeState, but it records into the baseline last state that
        /// GenBaselineState also writes.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(SEAutoBaselineState.NotStarted)]
        public SEAutoBaselineState AutoBaselineState
        {
            get
            {
                if (IsUpdatingStateLayout)
                    return (SEAutoBaselineState)Enum.Parse(typeof(SEAutoBaselineState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_AutoBaselineState));

                return FAutoBaselineState;
            }
            set
            {
                try
                {
                    this.Suspend();
                    SEAutoBaselineState tmpOldValue = FAutoBaselineState;
                    if (IsUpdatingStateLayout)
                        tmpOldValue = (SEAutoBaselineState)Enum.Parse(typeof(SEAutoBaselineState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_AutoBaselineState));

                    if (tmpOldValue != value)
                    {
                        // Same late-completion guard: JustComplete after JustAborted, JustError or
                        // Aborting leaves every store unchanged.
                        if (value == SEAutoBaselineState.JustComplete
                        && (tmpOldValue == SEAutoBaselineState.JustAborted || tmpOldValue == SEAutoBaselineState.JustError || tmpOldValue == SEAutoBaselineState.Aborting))
                            return;

                        // NotStarted and any other unlisted value map to NA.
                        SELastGenBaselineState tmpLastState = SELastGenBaselineState.NA;
                        switch (value)
                        {
                            case SEAutoBaselineState.JustComplete:
                                tmpLastState = SELastGenBaselineState.JustComplete;
                                break;
                            case SEAutoBaselineState.JustAborted:
                                tmpLastState = SELastGenBaselineState.JustAborted;
                                break;
                            case SEAutoBaselineState.JustError:
                                tmpLastState = SELastGenBaselineState.JustError;
                                break;
                            case SEAutoBaselineState.Started:
                                tmpLastState = SELastGenBaselineState.Started;
                                break;
                            case SEAutoBaselineState.Aborting:
                                tmpLastState = SELastGenBaselineState.Aborting;
                                break;
                        }

                        if (!IsUpdatingStateLayout)
                        {
                            FAutoBaselineState = value;
                            // Shared with GenBaselineState's setter; the most recent change of
                            // either decides LastGenBaselineState.
                            FLastGenBaselineState = tmpLastState;
                            this.CurrentlyExecutingSQL = null;
                            this.FExecutingReferenceCount = 0;
                            this.UpdateScenarioExplorer();
                        }
                        else
                        {
                            // Writes the state, the last state, the -99 scenario ID and a zero
                            // reference count, matching the four assignments of the field path.
                            this.UpdateStateLayoutXMLByNode(C_XML_AutoBaselineState, value.ToString());
                            this.UpdateStateLayoutXMLByNode(C_XML_LastGenBaselineState, tmpLastState.ToString());
                            this.UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioID, C_NoCurrenScenarioValue.ToString());
                            this.UpdateStateLayoutXMLByNode(C_XML_ExecuteReferenceCount, "0");
                        }
                    }
                }
                finally
                {
                    this.Resume();
                }
            }
        }

        /// <summary>
        /// Manual optimize status. It uses the same guard and last-state mapping as
        /// AutoOptimizeState, but leaves CurrentlyExecutingSQL and the reference count alone.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(SEOptimizeState.NotStarted)]
        public SEOptimizeState OptimizeState
        {
            get
            {
                if (IsUpdatingStateLayout)
                    return (SEOptimizeState)Enum.Parse(typeof(SEOptimizeState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_OptimizeState));

                return FOptimizeState;
            }
            set
            {
                try
                {
                    this.Suspend();
                    SEOptimizeState tmpOldValue = FOptimizeState;
                    if (IsUpdatingStateLayout)
                        tmpOldValue = (SEOptimizeState)Enum.Parse(typeof(SEOptimizeState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_OptimizeState));

                    if (tmpOldValue != value)
                    {
                        // JustComplete after JustAborted, JustError or Aborting is ignored, so a
                        // late completion cannot hide an abort or error.
                        if (value == SEOptimizeState.JustComplete
                        && (tmpOldValue == SEOptimizeState.JustAborted || tmpOldValue == SEOptimizeState.JustError || tmpOldValue == SEOptimizeState.Aborting))
                            return;

                        SELastOptimizeState tmpLastState = SELastOptimizeState.NA;
                        switch (value)
                        {
                            case SEOptimizeState.JustComplete:
                                tmpLastState = SELastOptimizeState.JustComplete;
                                break;
                            case SEOptimizeState.JustAborted:
                                tmpLastState = SELastOptimizeState.JustAborted;
                                break;
                            case SEOptimizeState.JustError:
                                tmpLastState = SELastOptimizeState.JustError;
                                break;
                            case SEOptimizeState.Started:
                                tmpLastState = SELastOptimizeState.Started;
                                break;
                            case SEOptimizeState.Aborting:
                                tmpLastState = SELastOptimizeState.Aborting;
                                break;
                        }

                        if (!IsUpdatingStateLayout)
                        {
                            FOptimizeState = value;
                            // Overwrites any last state that AutoOptimizeState recorded in the
                            // same field.
                            FLastOptimizeState = tmpLastState;
                            this.UpdateScenarioExplorer();
                        }
                        else
                        {
                            // Only the state and last-state nodes are written; the scenario ID and
                            // reference count nodes keep their values.
                            this.UpdateStateLayoutXMLByNode(C_XML_OptimizeState, value.ToString());
                            this.UpdateStateLayoutXMLByNode(C_XML_LastOptimizeState, tmpLastState.ToString());
                        }
                    }
                }
                finally
                {
                    this.Resume();
                }
            }
        }
        /// <summary>
        /// Read-only; it changes only as a side effect of AutoOptimizeState or OptimizeState,
        /// through the field or through the LastOptimizeState node.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(SELastOptimizeState.NA)]
        public SELastOptimizeState LastOptimizeState
        {
            get
            {
                if (IsUpdatingStateLayout)
                    return (SELastOptimizeState)Enum.Parse(typeof(SELastOptimizeState),
                        GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_LastOptimizeState));

                return FLastOptimizeState;
            }
        }

        /// <summary>
        /// Manual baseline status. It follows OptimizeState's pattern but writes the baseline last
        /// state and does not clear the executing scenario.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(SEGenBaselineState.NotStarted)]
        public SEGenBaselineState GenBaselineState
        {
            get
            {
                if (IsUpdatingStateLayout)
                    return (SEGenBaselineState)Enum.Parse(typeof(SEGenBaselineState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_GenBaselineState));

                return FGenBaselineState;
            }
            set
            {
                try
                {
                    this.Suspend();
                    SEGenBaselineState tmpOldValue = FGenBaselineState;
                    if (IsUpdatingStateLayout)
                        tmpOldValue = (SEGenBaselineState)Enum.Parse(typeof(SEGenBaselineState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_GenBaselineState));

                    if (tmpOldValue != value)
                    {
                        // Same late-completion guard as the other status setters.
                        if (value == SEGenBaselineState.JustComplete
                            && (tmpOldValue == SEGenBaselineState.JustAborted || tmpOldValue == SEGenBaselineState.JustError || tmpOldValue == SEGenBaselineState.Aborting))
                            return;

                        SELastGenBaselineState tmpLastState = SELastGenBaselineState.NA;
                        switch (value)
                        {
                            case SEGenBaselineState.JustComplete:
                                tmpLastState = SELastGenBaselineState.JustComplete;
                                break;
                            case SEGenBaselineState.JustAborted:
                                tmpLastState = SELastGenBaselineState.JustAborted;
                                break;
                            case SEGenBaselineState.JustError:
                                tmpLastState = SELastGenBaselineState.JustError;
                                break;
                            case SEGenBaselineState.Started:
                                tmpLastState = SELastGenBaselineState.Started;
                                break;
                            case SEGenBaselineState.Aborting:
                                tmpLastState = SELastGenBaselineState.Aborting;
                                break;
                        }

                        if (!IsUpdatingStateLayout)
                        {
                            FGenBaselineState = value;
                            // Shares FLastGenBaselineState with AutoBaselineState, so the later
                            // change of the two wins.
                            FLastGenBaselineState = tmpLastState;
                            this.UpdateScenarioExplorer();
                        }
                        else
                        {
                            this.UpdateStateLayoutXMLByNode(C_XML_GenBaselineState, value.ToString());
                            this.UpdateStateLayoutXMLByNode(C_XML_LastGenBaselineState, tmpLastState.ToString());
                        }
                    }
                }
                finally
                {
                    this.Resume();
                }
            }
        }
        /// <summary>
        /// Read-only; it is set only through GenBaselineState or AutoBaselineState changes, in the
        /// field or in its XML node.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(SELastGenBaselineState.NA)]
        public SELastGenBaselineState LastGenBaselineState
        {
            get
            {
                if (IsUpdatingStateLayout)
                    return (SELastGenBaselineState)Enum.Parse(typeof(SELastGenBaselineState),
                        GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_LastGenBaselineState));

                return FLastGenBaselineState;
            }
        }

        /// <summary>
        /// Index status: it has the late-completion guard and the refresh, but no last-state record
        /// and no clearing of the executing scenario.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(SEIndexState.NotStarted)]
        public SEIndexState IndexState
        {
            get
            {

                if (IsUpdatingStateLayout)
                    return (SEIndexState)Enum.Parse(typeof(SEIndexState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_IndexState));

                return FIndexState;
            }
            set
            {
                try
                {
                    this.Suspend();

                    SEIndexState tmpOldValue = FIndexState;
                    if (IsUpdatingStateLayout)
                        tmpOldValue = (SEIndexState)Enum.Parse(typeof(SEIndexState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_IndexState));

                    if (tmpOldValue != value)
                    {
                        // Example: old JustError, new JustComplete returns early, and the finally
                        // block still calls Resume.
                        if (value == SEIndexState.JustComplete
                        && (tmpOldValue == SEIndexState.JustAborted || tmpOldValue == SEIndexState.JustError || tmpOldValue == SEIndexState.Aborting))
                            return;
                        if (!IsUpdatingStateLayout)
                        {
                            FIndexState = value;
                            this.UpdateScenarioExplorer();
                        }
                        else
                            this.UpdateStateLayoutXMLByNode(C_XML_IndexState, value.ToString());
                    }
                }
                finally
                {
                    this.Resume();
                }
            }
        }

        /// <summary>
        /// Batch run status: a change clears CurrentlyExecutingSQL but, unlike the automatic
        /// setters, leaves FExecutingReferenceCount as it is.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(SEBatchRunState.NotStarted)]
        public SEBatchRunState BatchRunState
        {
            get
            {

                if (IsUpdatingStateLayout)
                    return (SEBatchRunState)Enum.Parse(typeof(SEBatchRunState),
                        GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_BatchRunState));

                return FBatchRunState;
            }
            set
            {
                try
                {
                    this.Suspend();
                    SEBatchRunState tmpOldValue = FBatchRunState;
                    if (IsUpdatingStateLayout)
                        tmpOldValue = (SEBatchRunState)Enum.Parse(typeof(SEBatchRunState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_BatchRunState));

                    if (tmpOldValue != value)
                    {
                        // The late-completion guard applies here too, so JustComplete cannot
                        // replace JustAborted, JustError or Aborting.
                        if (value == SEBatchRunState.JustComplete
                        && (tmpOldValue == SEBatchRunState.JustAborted || tmpOldValue == SEBatchRunState.JustError || tmpOldValue == SEBatchRunState.Aborting))
                            return;
                        if (!IsUpdatingStateLayout)
                        {
                            FBatchRunState = value;
                            this.CurrentlyExecutingSQL = null;
                            this.UpdateScenarioExplorer();
                        }
                        else
                        {
                            // In layout mode the scenario ID node is reset to -99 before the state
                            // node is written; the reference count node is not touched.
                            this.UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioID, C_NoCurrenScenarioValue.ToString());
                            this.UpdateStateLayoutXMLByNode(C_XML_BatchRunState, value.ToString());
                        }
                    }
                }
                finally
                {
                    this.Resume();
                }
            }
        }

        /// <summary>
        /// Execute status, handled the same way as BatchRunState: guard, clear the executing
        /// scenario, refresh or write the nodes.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(SEExecuteState.NotStarted)]
        public SEExecuteState ExecuteState
        {
            get
            {
                if (IsUpdatingStateLayout)
                    return (SEExecuteState)Enum.Parse(typeof(SEExecuteState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteState));

                return FExecuteState;
            }
            set
            {
                try
                {
                    this.Suspend();

                    SEExecuteState tmpOldValue = FExecuteState;
                    if (IsUpdatingStateLayout)
                        tmpOldValue = (SEExecuteState)Enum.Parse(typeof(SEExecuteState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteState));

                    if (tmpOldValue != value)
                    {
                        // JustComplete after JustAborted, JustError or Aborting is dropped without
                        // writing either store.
                        if (value == SEExecuteState.JustComplete
                        && (tmpOldValue == SEExecuteState.JustAborted || tmpOldValue == SEExecuteState.JustError || tmpOldValue == SEExecuteState.Aborting))
                            return;
                        if (!IsUpdatingStateLayout)
                        {
                            FExecuteState = value;
                            this.CurrentlyExecutingSQL = null;
                            this.UpdateScenarioExplorer();
                        }
                        else
                        {
                            // The scenario ID node takes the -99 sentinel, matching the field
                            // path's null CurrentlyExecutingSQL.
                            this.UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioID, C_NoCurrenScenarioValue.ToString());
                            this.UpdateStateLayoutXMLByNode(C_XML_ExecuteState, value.ToString());
                        }
                    }
                }
                finally
                {
                    this.Resume();
                }
            }
        }
        #endregion Properties

        #region Events
        #region Mode button click events
        /// <summary>
        /// One event per mode action; each uses delegate_ButtonAction, so handlers receive a sender
        /// and plain EventArgs.
        /// </summary>
        public event delegate_ButtonAction OnModePasteSQL;
        public event delegate_ButtonAction OnModeGetSQLFromFile;
        public event delegate_ButtonAction OnModeAutoOptimize;
        public event delegate_ButtonAction OnModeAutoAnalyze;
        public event delegate_ButtonAction OnModeAutoBaseline;
        public event delegate_ButtonAction OnModeGenBaseline;
        public event delegate_ButtonAction OnModeOptimize;
        public event delegate_ButtonAction OnModeIndex;
        public event delegate_ButtonAction OnModeBatchRun;
        public event delegate_ButtonAction OnModeUserDefined;
        public event delegate_ButtonAction OnModeChangeDepthOptimze;
        public event delegate_ButtonAction OnModeChangeDepthIndex;
        public event delegate_ButtonAction OnModeRewriteAndIndexe;
        #endregion Mode button click events

        /// <summary>
        /// OnModeAbort carries plain EventArgs, while OnModeAbortCurrentExecute hands its handlers
        /// the Scenario to stop.
        /// </summary>
        public event delegate_ButtonAction OnModeAbort;
        public event delegate_ButtonAction_WithScenario OnModeAbortCurrentExecute;

        /// <summary>
        /// Handlers receive only the session ID string, not the new status, and must read the
        /// status themselves.
        /// </summary>
        public event delegate_StatusChangeAction OnStatusChanges;
        #endregion Events
    }
}
