using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The screen side of the plan view: the panel above the plan that says why there is no plan
    /// and offers the action that gets one (get the plan, the virtual plan, run the SQL, analyze),
    /// the warning panel a screen fills through OnProvideWarningText, comparing the plan with
    /// another one, the index names used, the tab events and the user's saved preference (the tab
    /// last chosen).
    /// </summary>
    public partial class ucExplainPlan
    {
        public delegate string stringTPlanType(TPlanType aPlanType);
        public delegate string stringTPlanTypeWarning(TPlanType aPlanType, out string aWarningText, out bool aIsWarningText);
        public delegate void voidTWarningPanelType(TWarningPanelType aWarningPanelType);
        public delegate void delegate_OnGetPlanDifferencePercentage();
        public delegate void voidOnSelectedPageChanged();
        public delegate void voidOnSelectedPageChanging();
        public delegate void ShowPlanStepHandler(int aTopicId);
        public delegate void ShowPlanHelpHandler(int aTopicId);

        /// <summary>A fixed message the "no plan" panel shows instead of the one the lab mode gives.</summary>
        public enum PlanPanelMsgType
        {
            None = 0,
            /// <summary>Adding a translation: the SQL has not been run, so there are no run statistics.</summary>
            AddTranslationNoExecutionStats = 1,
            /// <summary>Adding a translation: the existing translation has no run statistics.</summary>
            AddTranslationExistNoExecutionStats = 2
        }

        /// <summary>The help topic of the plan view itself (F1).</summary>
        public const int PlanHelpTopicId = 0;

        public event EventHandler OnGetPlan;
        public event EventHandler OnGetVirtualPlan;
        public event EventHandler OnExecute;
        public event EventHandler OnAutoAnalyze;
        public event stringTPlanType OnCustomNoPlanMessage;
        public event stringTPlanTypeWarning OnProvideWarningText;
        public event voidTWarningPanelType OnClickWarningPanel;
        public event delegate_OnGetPlanDifferencePercentage OnGetPlanDifferencePercentage;
        public event voidOnSelectedPageChanged OnSelectedPageChanged;
        public event voidOnSelectedPageChanging OnSelectedPageChanging;
        /// <summary>Raised with the plan step (its id) the user double-clicked.</summary>
        public event ShowPlanStepHandler ShowPlanStep;
        /// <summary>Raised when the user asks for help on the plan view (F1).</summary>
        public event ShowPlanHelpHandler ShowPlanHelp;

        private bool FUIReady;
        private Panel FInfoPanel;
        private LinkLabel FInfoLink;
        private Label FWarningLabel;
        private CheckBox FShowAllTablesCheck;
        private readonly AppearanceObject FAppearance = new AppearanceObject();
        private EventHandler FInfoAction;
        private TWarningPanelType FWarningPanelType = TWarningPanelType.None;
        private string FWarningXml = string.Empty;
        private bool FShowNoPlanMessage = true;
        private bool FNoSQLMsgShowReferToSQLDetail;
        private LabModeInPlan FLabMode = LabModeInPlan.None;
        private PlanPanelMsgType FSpecificNoPlanMessage = PlanPanelMsgType.None;
        private ucExplainPlan FComparePlan;
        private string FCompareToPlanXML = string.Empty;
        private readonly List<string> FHighlightIndexNames = new List<string>();
        private int FDifferenceThreshold = -1;
        private int FUpdateCount;
        private bool FChangingByProgram;
        private TPlanType FLastUserChangedPlanType = TPlanType.ActualPlan;
        private TDatabaseType FDatabaseType = TDatabaseType.ORACLE;
        private string FLanguageName = string.Empty;
        private bool FHasBaselinedPlan;
        private bool FSGAHasBaselinedPlan;
        private bool FShowAllTablesButton;

        #region Setting up
        /// <summary>Sets the database and the language the plan steps are explained for.</summary>
        public void Init(TDatabaseType aDatabaseType, string aLanguageName)
        {
            FDatabaseType = aDatabaseType;
            FLanguageName = aLanguageName ?? string.Empty;
            EnsureUI();
            UpdatePanels();
        }

        public TDatabaseType DatabaseType { get { return FDatabaseType; } }

        public string LanguageName { get { return FLanguageName; } }

        /// <summary>The look of the view (its back colour is the panel's).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance
        {
            get { return FAppearance; }
        }

        protected override void OnLoad(EventArgs e)
        {
            EnsureUI();
            base.OnLoad(e);
            UpdatePanels();
        }

        /// <summary>Adds the panels above the plan and hooks the tabs and plan texts, once.</summary>
        private void EnsureUI()
        {
            if (FUIReady)
                return;
            FUIReady = true;

            FInfoPanel = new Panel { Dock = DockStyle.Top, Height = 44, Visible = false };
            FInfoLink = new LinkLabel { Dock = DockStyle.Fill, AutoSize = false, TextAlign = ContentAlignment.TopLeft };
            FInfoLink.LinkClicked += (s, e) => { if (FInfoAction != null) FInfoAction(this, EventArgs.Empty); };
            FWarningLabel = new Label { Dock = DockStyle.Top, Height = 20, AutoSize = false, ForeColor = Color.DarkRed, Cursor = Cursors.Hand, Visible = false };
            FWarningLabel.Click += (s, e) => RaiseClickWarningPanel();
            FShowAllTablesCheck = new CheckBox { Dock = DockStyle.Right, AutoSize = true, Text = "Show all plans", Visible = false };
            FShowAllTablesCheck.CheckedChanged += ShowAllTablesCheck_CheckedChanged;
            FInfoPanel.Controls.Add(FInfoLink);
            FInfoPanel.Controls.Add(FShowAllTablesCheck);
            Controls.Add(FInfoPanel);
            Controls.Add(FWarningLabel);
            FInfoPanel.BringToFront();
            FTabs.BringToFront();

            FTabs.Selecting += (s, e) =>
            {
                voidOnSelectedPageChanging handler = OnSelectedPageChanging;
                if (handler != null)
                    handler();
            };
            FTabs.SelectedIndexChanged += Tabs_SelectedIndexChanged;
            foreach (PlanPage page in FPages.Values)
            {
                PlanPage p = page;
                p.Text.TextChanged += (s, e) => UpdatePanels();
                p.Text.DoubleClick += (s, e) => RaiseShowPlanStep(p);
                p.Text.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.F1)
                    {
                        ShowPlanHelpHandler help = ShowPlanHelp;
                        if (help != null)
                            help(PlanHelpTopicId);
                        e.Handled = true;
                    }
                };
            }
        }

        private bool[] FTabsBeforeShowAll;

        /// <summary>Checked shows every plan tab; unchecked brings back the tabs shown before.</summary>
        private void ShowAllTablesCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (FShowAllTablesCheck.Checked)
            {
                FTabsBeforeShowAll = new[] { PanlTabVisable, SGAPlanTabVisible, VirtualPlanTabVisible };
                PanlTabVisable = SGAPlanTabVisible = VirtualPlanTabVisible = true;
            }
            else if (FTabsBeforeShowAll != null)
            {
                PanlTabVisable = FTabsBeforeShowAll[0];
                SGAPlanTabVisible = FTabsBeforeShowAll[1];
                VirtualPlanTabVisible = FTabsBeforeShowAll[2];
                FTabsBeforeShowAll = null;
            }
        }

        private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FLayingOutTabs)
                return;
            if (!FChangingByProgram)
                FLastUserChangedPlanType = CurrentPlanType;
            if (FComparePlan != null && !FComparePlan.FChangingByProgram)
            {
                FComparePlan.FChangingByProgram = true;
                try { FComparePlan.ShowPlan(CurrentPlanType, false); }
                finally { FComparePlan.FChangingByProgram = false; }
            }
            UpdatePanels();
            voidOnSelectedPageChanged changed = OnSelectedPageChanged;
            if (changed != null)
                changed();
            delegate_OnGetPlanDifferencePercentage difference = OnGetPlanDifferencePercentage;
            if (difference != null)
                difference();
        }

        /// <summary>The id of the plan step on the line the caret is on (its ID attribute), or the line number.</summary>
        private void RaiseShowPlanStep(PlanPage aPage)
        {
            ShowPlanStepHandler handler = ShowPlanStep;
            if (handler == null)
                return;
            int line = aPage.Text.GetLineFromCharIndex(aPage.Text.SelectionStart);
            string[] lines = aPage.Text.Lines;
            int id = line;
            if (line >= 0 && line < lines.Length)
            {
                int pos = lines[line].IndexOf(" ID=", StringComparison.OrdinalIgnoreCase);
                if (pos >= 0)
                {
                    string rest = lines[line].Substring(pos + 4);
                    int end = 0;
                    while (end < rest.Length && char.IsDigit(rest[end])) end++;
                    int parsed;
                    if (end > 0 && int.TryParse(rest.Substring(0, end), out parsed))
                        id = parsed;
                }
            }
            handler(id);
        }
        #endregion

        #region Plans
        /// <summary>The plan XML (of the plan tab).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Xml
        {
            get { return ActualPlanXml; }
            set { ActualPlanXml = value; }
        }

        public void ShowActualPlan() { ShowPlanByProgram(TPlanType.ActualPlan); }
        public void ShowSGAPlan() { ShowPlanByProgram(TPlanType.BaselineCursor); }
        public void ShowVirtualPlan() { ShowPlanByProgram(TPlanType.VirtualPlan); }

        private void ShowPlanByProgram(TPlanType aPlanType)
        {
            EnsureUI();
            FChangingByProgram = true;
            try { ShowPlan(aPlanType, false); }
            finally { FChangingByProgram = false; }
            UpdatePanels();
        }

        /// <summary>The plan tab the user chose last (not one the program brought to the front).</summary>
        [Browsable(false)]
        public TPlanType LastUserChangedPlanType
        {
            get { return FLastUserChangedPlanType; }
        }

        public bool IsShowActExecutionPlanUpdatePopup
        {
            get { return IsShowActualPlanUpdatePopup; }
            set { IsShowActualPlanUpdatePopup = value; }
        }

        public bool HasBaselinedPlan
        {
            get { return FHasBaselinedPlan; }
            set { FHasBaselinedPlan = value; UpdatePanels(); }
        }

        public bool SGAHasBaselinedPlan
        {
            get { return FSGAHasBaselinedPlan; }
            set { FSGAHasBaselinedPlan = value; UpdatePanels(); }
        }

        /// <summary>Whether the plan tab is marked as differing from the other plans (or equal to another scenario's).</summary>
        public bool ExplainOtherWarning
        {
            get { return FPages[TPlanType.ActualPlan].Warning; }
            set { SetSecondaryPlanWarning(TPlanType.ActualPlan, false, value); }
        }

        public bool SGAOtherWarning
        {
            get { return FPages[TPlanType.BaselineCursor].Warning; }
            set { SetSecondaryPlanWarning(TPlanType.BaselineCursor, false, value); }
        }

        public bool VirtualOtherWarning
        {
            get { return FPages[TPlanType.VirtualPlan].Warning; }
            set { SetSecondaryPlanWarning(TPlanType.VirtualPlan, false, value); }
        }

        public void BeginUpdate()
        {
            FUpdateCount++;
            SuspendLayout();
        }

        public void EndUpdate()
        {
            if (FUpdateCount > 0)
                FUpdateCount--;
            ResumeLayout(true);
            if (FUpdateCount == 0)
                UpdatePanels();
        }
        #endregion

        #region No-plan panel
        /// <summary>Whether a tab without a plan says why and offers to get one.</summary>
        [DefaultValue(true)]
        public bool ShowNoPlanMessage
        {
            get { return FShowNoPlanMessage; }
            set { FShowNoPlanMessage = value; UpdatePanels(); }
        }

        [DefaultValue(PlanPanelMsgType.None)]
        public PlanPanelMsgType SpecificNoPlanMessage
        {
            get { return FSpecificNoPlanMessage; }
            set { FSpecificNoPlanMessage = value; UpdatePanels(); }
        }

        /// <summary>With true, a view without SQL refers the user to the SQL details.</summary>
        public void SetNoSQLMsgShowReferToSQLDetail(bool aRefer)
        {
            FNoSQLMsgShowReferToSQLDetail = aRefer;
            UpdatePanels();
        }

        /// <summary>Sets the kind of screen the view is in, which decides the no-plan message and its action.</summary>
        public void SetLabModeForPanelMessage(LabModeInPlan aLabMode)
        {
            FLabMode = aLabMode;
            UpdatePanels();
        }

        public bool ShowAllPlanTablesButton
        {
            get { return FShowAllTablesButton; }
            set { EnsureUI(); FShowAllTablesButton = value; FShowAllTablesCheck.Visible = value; UpdatePanels(); }
        }

        public bool ShowAllPlanTablesChecked
        {
            get { EnsureUI(); return FShowAllTablesCheck.Checked; }
            set { EnsureUI(); FShowAllTablesCheck.Checked = value; }
        }

        private bool HasPlan(TPlanType aPlanType)
        {
            PlanPage p = Page(aPlanType);
            return p != null && (!string.IsNullOrEmpty(p.Xml) || !string.IsNullOrEmpty(p.DBMSXPlan));
        }

        /// <summary>The message and the action of the no-plan panel for the tab shown.</summary>
        private string NoPlanMessage(TPlanType aPlanType, out EventHandler aAction, out string aLink)
        {
            aAction = null;
            aLink = string.Empty;
            if (IsEmptySQLText)
                return FNoSQLMsgShowReferToSQLDetail ? "There is no SQL text. Enter the SQL in the SQL details." : "There is no SQL text.";
            stringTPlanType custom = OnCustomNoPlanMessage;
            string text = custom != null ? custom(aPlanType) : null;
            if (!string.IsNullOrEmpty(text))
                return text;
            switch (FSpecificNoPlanMessage)
            {
                case PlanPanelMsgType.AddTranslationNoExecutionStats:
                    return "The SQL has not been run, so there is no run-time plan.";
                case PlanPanelMsgType.AddTranslationExistNoExecutionStats:
                    return "The existing translation has not been run, so there is no run-time plan.";
            }
            switch (aPlanType)
            {
                case TPlanType.VirtualPlan:
                    aAction = OnGetVirtualPlan;
                    aLink = "Get Virtual Plan";
                    return "There is no plan with the virtual indexes. ";
                case TPlanType.BaselineCursor:
                    if (FLabMode == LabModeInPlan.Monitor || FLabMode == LabModeInPlan.MonitorRecent)
                        return "No plan of the SQL has been found in the cursor cache.";
                    aAction = OnExecute;
                    aLink = "Execute";
                    return "The run-time plan is found once the SQL is run. ";
                default:
                    if (FLabMode == LabModeInPlan.SummaryTuning || FLabMode == LabModeInPlan.Special)
                    {
                        aAction = OnAutoAnalyze;
                        aLink = "Analyze";
                        return "There is no plan yet. ";
                    }
                    if (FLabMode == LabModeInPlan.ExecuteSQLNoPlan)
                    {
                        aAction = OnExecute;
                        aLink = "Execute";
                        return "The plan is found once the SQL is run. ";
                    }
                    aAction = OnGetPlan;
                    aLink = "Get Plan";
                    return "There is no plan yet. ";
            }
        }

        /// <summary>Shows the panels that fit the tab shown: no plan, comparison, index names, baselines.</summary>
        private void UpdatePanels()
        {
            if (!FUIReady || FUpdateCount > 0)
                return;
            TPlanType type = CurrentPlanType;
            string text;
            string link = string.Empty;
            FInfoAction = null;
            if (!HasPlan(type))
            {
                if (FShowNoPlanMessage)
                {
                    EventHandler action;
                    text = NoPlanMessage(type, out action, out link);
                    if (action == null)
                        link = string.Empty;
                    FInfoAction = action;
                }
                else
                    text = string.Empty;
            }
            else
                text = PlanNotes(type);
            // links changed while the text is empty leave Mono's link label without them: a mouse move then throws
            if (FInfoLink.Links.Count > 0)
                FInfoLink.Links.Clear();
            FInfoLink.Text = text + link;
            if (link.Length > 0)
                FInfoLink.Links.Add(text.Length, link.Length);
            FInfoPanel.Visible = FInfoLink.Text.Length > 0 || FShowAllTablesButton;
            FWarningLabel.Visible = FWarningLabel.Text.Length > 0;
        }

        /// <summary>What is worth saying about a plan shown: its baseline, how it differs from the compared plan, the indexes it uses.</summary>
        private string PlanNotes(TPlanType aPlanType)
        {
            StringBuilder notes = new StringBuilder();
            if ((aPlanType == TPlanType.ActualPlan && FHasBaselinedPlan) || (aPlanType == TPlanType.BaselineCursor && FSGAHasBaselinedPlan))
                notes.Append("A baseline holds this plan. ");
            int difference = DifferencePercentage(aPlanType);
            if (difference >= 0 && FDifferenceThreshold >= 0 && difference >= FDifferenceThreshold)
                notes.AppendFormat("The plan differs by {0}% from the plan it is compared with. ", difference);
            else if (difference > 0 && FDifferenceThreshold < 0 && !string.IsNullOrEmpty(FCompareToPlanXML))
                notes.AppendFormat("{0}% of the plan steps differ from the compared plan. ", difference);
            List<string> used = UsedIndexNames(aPlanType);
            if (used.Count > 0)
                notes.Append("Uses the index " + string.Join(", ", used) + ".");
            return notes.ToString().Trim();
        }
        #endregion

        #region Warning panel
        /// <summary>Asks the screen (OnProvideWarningText) for the warning of the tab shown and shows it above the plan.</summary>
        public void ReloadWarningPanelXML()
        {
            EnsureUI();
            string warningText = string.Empty;
            bool isWarning = false;
            FWarningXml = string.Empty;
            stringTPlanTypeWarning handler = OnProvideWarningText;
            if (handler != null)
                FWarningXml = handler(CurrentPlanType, out warningText, out isWarning) ?? string.Empty;
            if (string.IsNullOrEmpty(warningText) && !string.IsNullOrEmpty(FWarningXml))
                warningText = WarningTextOf(FWarningXml);
            FWarningLabel.Text = warningText ?? string.Empty;
            FWarningLabel.ForeColor = isWarning ? Color.DarkRed : Color.DarkGreen;
            FWarningPanelType = FWarningLabel.Text.Length == 0 ? TWarningPanelType.None
                : (isWarning ? TWarningPanelType.ActualPlanWarningPanel : TWarningPanelType.AcceptedPlanWarningPanel);
            UpdatePanels();
        }

        /// <summary>The text of a warning panel XML: the text of its elements, one after the other.</summary>
        private static string WarningTextOf(string aXml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(aXml);
                return doc.DocumentElement == null ? string.Empty : doc.DocumentElement.InnerText.Trim();
            }
            catch (XmlException)
            {
                return aXml;
            }
        }

        private void RaiseClickWarningPanel()
        {
            voidTWarningPanelType handler = OnClickWarningPanel;
            if (handler != null)
                handler(FWarningPanelType);
        }
        #endregion

        #region Comparing and highlighting
        /// <summary>The plan view compared with this one: the two show the same kind of plan together.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ucExplainPlan ComparePlan
        {
            get { return FComparePlan; }
            set { FComparePlan = value == this ? null : value; EnsureUI(); }
        }

        /// <summary>The plan XML this plan is compared with.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CompareToPlanXML
        {
            get { return FCompareToPlanXML; }
            set { FCompareToPlanXML = value ?? string.Empty; UpdatePanels(); }
        }

        /// <summary>Says how much the plan shown differs from the compared plan when it is aThreshold percent or more.</summary>
        public void HighlightPlanDifferencePercentage(int aThreshold)
        {
            FDifferenceThreshold = Math.Max(0, aThreshold);
            EnsureUI();
            UpdatePanels();
        }

        /// <summary>
        /// The share (in percent) of the plan's steps that the compared plan does not have: the
        /// compared plan XML, else the plan of the compared view of the same kind; -1 when there is
        /// nothing to compare.
        /// </summary>
        public int DifferencePercentage(TPlanType aPlanType)
        {
            PlanPage p = Page(aPlanType);
            if (p == null || string.IsNullOrEmpty(p.Xml))
                return -1;
            string other = FCompareToPlanXML;
            if (string.IsNullOrEmpty(other) && FComparePlan != null)
            {
                PlanPage q = FComparePlan.Page(aPlanType);
                other = q == null ? string.Empty : q.Xml;
            }
            if (string.IsNullOrEmpty(other))
                return -1;
            List<string> mine = PlanSteps(p.Xml);
            List<string> theirs = PlanSteps(other);
            if (mine.Count == 0)
                return -1;
            int differing = 0;
            for (int i = 0; i < mine.Count; i++)
            {
                int at = theirs.IndexOf(mine[i]);
                if (at < 0)
                    differing++;
                else
                    theirs.RemoveAt(at);
            }
            return differing * 100 / mine.Count;
        }

        /// <summary>The steps of a plan outline, one per line, without the step ids and costs that differ between runs.</summary>
        private static List<string> PlanSteps(string aXml)
        {
            List<string> steps = new List<string>();
            foreach (string line in PlanXmlToText(aXml).Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Elements that only hold others (no attributes, no text) are no steps.
                if (line.IndexOf('=') < 0 && line.IndexOf(':') < 0)
                    continue;
                StringBuilder step = new StringBuilder();
                foreach (string part in line.Trim().Split(' '))
                {
                    string name = part.Split('=')[0].ToUpperInvariant();
                    if (name == "ID" || name == "PARENT_ID" || name.Contains("COST") || name.Contains("TIME") || name == "CARDINALITY" || name == "BYTES")
                        continue;
                    step.Append(part).Append(' ');
                }
                if (step.Length > 0)
                    steps.Add(step.ToString().Trim());
            }
            return steps;
        }

        /// <summary>Names the indexes of aIndexNames that the plan uses.</summary>
        public void HighlightIndexName(IEnumerable<string> aIndexNames)
        {
            FHighlightIndexNames.Clear();
            if (aIndexNames != null)
            {
                foreach (string name in aIndexNames)
                    if (!string.IsNullOrEmpty(name) && !FHighlightIndexNames.Contains(name))
                        FHighlightIndexNames.Add(name);
            }
            EnsureUI();
            UpdatePanels();
        }

        /// <summary>Stops naming the indexes the plan uses.</summary>
        public void ClearTextHighlightStyle()
        {
            FHighlightIndexNames.Clear();
            UpdatePanels();
        }

        private List<string> UsedIndexNames(TPlanType aPlanType)
        {
            List<string> used = new List<string>();
            PlanPage p = Page(aPlanType);
            if (p == null || FHighlightIndexNames.Count == 0)
                return used;
            string text = p.Text.Text.ToUpperInvariant();
            foreach (string name in FHighlightIndexNames)
            {
                // "SCHEMA.INDEX" is found as it is, or by the index name the plan step shows.
                string upper = name.ToUpperInvariant();
                int dot = upper.LastIndexOf('.');
                if (text.Contains(upper) || (dot >= 0 && dot < upper.Length - 1 && text.Contains(upper.Substring(dot + 1))))
                    used.Add(name);
            }
            return used;
        }

        /// <summary>Makes aOther look like this view: the same tabs shown, the same tab in front, the same panels.</summary>
        public void SynchronizeLook(ucExplainPlan aOther)
        {
            if (aOther == null || aOther == this)
                return;
            aOther.BeginUpdate();
            try
            {
                aOther.PanlTabVisable = PanlTabVisable;
                aOther.SGAPlanTabVisible = SGAPlanTabVisible;
                aOther.VirtualPlanTabVisible = VirtualPlanTabVisible;
                aOther.FShowNoPlanMessage = FShowNoPlanMessage;
                aOther.FLabMode = FLabMode;
                aOther.FDatabaseType = FDatabaseType;
                aOther.FLanguageName = FLanguageName;
                aOther.ShowPlanByProgram(CurrentPlanType);
            }
            finally
            {
                aOther.EndUpdate();
            }
        }
        #endregion

        #region User preference
        /// <summary>Saves the tab the user chose last and the "show all plans" choice under aFileName.</summary>
        public void SavePlanUserPreference(string aFileName)
        {
            SavePlanUserPreference(aFileName, null);
        }

        /// <summary>Saves the preference; aPlanType, when given, is saved as the tab chosen instead of the last one.</summary>
        public void SavePlanUserPreference(string aFileName, TPlanType? aPlanType)
        {
            if (string.IsNullOrEmpty(aFileName))
                return;
            EnsureUI();
            string path = SaveLoadLayout.GetLayoutFilePath(aFileName);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(path, settings))
                {
                    writer.WriteStartElement("PlanUserPreference");
                    writer.WriteAttributeString("PlanType", (aPlanType ?? FLastUserChangedPlanType).ToString());
                    writer.WriteAttributeString("ShowAllPlans", FShowAllTablesCheck.Checked ? "true" : "false");
                    writer.WriteEndElement();
                }
            }
            catch (Exception ex)
            {
                DebugLog.TLogMessage.SendError(Business.DebugLog.LogCategory.General, "Cannot save the plan preference " + path + ": " + ex.Message);
            }
        }

        /// <summary>Brings back the preference saved under aFileName: the tab chosen and the "show all plans" choice.</summary>
        public void LoadPlanUserPreference(string aFileName)
        {
            if (string.IsNullOrEmpty(aFileName))
                return;
            EnsureUI();
            string path = SaveLoadLayout.GetLayoutFilePath(aFileName);
            if (!File.Exists(path))
                return;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                TPlanType planType;
                if (System.Enum.TryParse(doc.DocumentElement.GetAttribute("PlanType"), out planType))
                {
                    FLastUserChangedPlanType = planType;
                    ShowPlanByProgram(planType);
                }
                FShowAllTablesCheck.Checked = doc.DocumentElement.GetAttribute("ShowAllPlans") == "true";
            }
            catch (Exception ex)
            {
                DebugLog.TLogMessage.SendError(Business.DebugLog.LogCategory.General, "Cannot load the plan preference " + path + ": " + ex.Message);
            }
        }

        /// <summary>Deletes the preference saved under aFileName.</summary>
        public static bool ResetDefaultLayout(string aFileName)
        {
            return SaveLoadLayout.DeleteLayout(aFileName);
        }
        #endregion
    }
}
