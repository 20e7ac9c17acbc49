using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>Raised when the report options of the resolution report change (the report is to be built again).</summary>
    public delegate void delegate_ResolutionReportRegChange(object sender, EventArgs e);

    /// <summary>
    /// The preview of a lab session's resolution report: the report's pages, a bar to choose the
    /// scenarios the report covers (kept per session) and its sections (kept in the preferences),
    /// and a message while the report is being made. Changing a choice raises OnRegChange.
    /// </summary>
    public partial class ucPrintControl : UserControl
    {
        private readonly DevExpress.XtraPrinting.Control.PrintControl FPreview;
        private readonly PrintBarManager FPrintBarManager;
        private readonly Label FWaitMessage;
        private readonly LinkLabel FScenariosLink;
        private readonly ToolStripDropDown FScenariosPopup;
        private readonly CheckedListBox FScenarios;
        private readonly FlowLayoutPanel FOptions;
        private readonly Dictionary<string, List<int>> FSelectedScenarioIDs = new Dictionary<string, List<int>>();
        private XtraReport FReport;
        private bool FFilling;

        public event delegate_ResolutionReportRegChange OnRegChange;

        public ucPrintControl()
        {
            FPreview = new DevExpress.XtraPrinting.Control.PrintControl { Dock = DockStyle.Fill };
            FPrintBarManager = new PrintBarManager();
            FPrintBarManager.PrintControl = FPreview;
            FWaitMessage = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Visible = false, BackColor = SystemColors.AppWorkspace };

            FScenarios = new CheckedListBox { CheckOnClick = true, Width = 260, Height = 180, IntegralHeight = false };
            FScenarios.ItemCheck += (s, e) => { if (!FFilling) BeginInvoke(new MethodInvoker(StoreCheckedScenarios)); };
            ToolStripControlHost host = new ToolStripControlHost(FScenarios) { AutoSize = false, Size = FScenarios.Size };
            FScenariosPopup = new ToolStripDropDown();
            FScenariosPopup.Items.Add(host);
            FScenariosLink = new LinkLabel { AutoSize = true, Text = "All scenarios", Margin = new Padding(4, 6, 12, 4) };
            FScenariosLink.LinkClicked += (s, e) => FScenariosPopup.Show(FScenariosLink, new Point(0, FScenariosLink.Height));

            FOptions = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            FOptions.Controls.Add(FScenariosLink);
            AddOption("Summary", TParaQueue.Instance.ResolutionReportSummary);
            AddOption("Comparison Graph", TParaQueue.Instance.ResolutionReportComparisonGraph);
            AddOption("Statistics Comparison", TParaQueue.Instance.ResolutionReportExStatisticsComparison);
            AddOption("Session Information", TParaQueue.Instance.ResolutionReportSessionInfo);
            AddOption("Scenario List", TParaQueue.Instance.ResolutionReportScenarioList);

            Controls.Add(FPreview);
            Controls.Add(FWaitMessage);
            Controls.Add(FOptions);
            FWaitMessage.BringToFront();
        }

        private void AddOption(string aCaption, Quest.Tuning.Preferences.TParaBase.ChkProp aProperty)
        {
            CheckBox box = new CheckBox { Text = aCaption, AutoSize = true, Checked = aProperty.Value, Margin = new Padding(4, 4, 8, 4) };
            box.CheckedChanged += (s, e) =>
            {
                aProperty.Value = box.Checked;
                TParaQueue.Instance.SaveValuesToReg();
                RaiseRegChange();
            };
            FOptions.Controls.Add(box);
        }

        private void RaiseRegChange()
        {
            delegate_ResolutionReportRegChange handler = OnRegChange;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>The preview's bar manager (its PrintControl shows the pages).</summary>
        public PrintBarManager PrintBarManager
        {
            get { return FPrintBarManager; }
        }

        /// <summary>The session the report is about.</summary>
        public TuningSession CurrentSession { get; set; }

        /// <summary>The report shown; setting one builds its pages and shows them, null shows none.</summary>
        public XtraReport Report
        {
            get { return FReport; }
            set
            {
                FReport = value;
                if (value == null)
                {
                    FPreview.PrintingSystem = null;
                    return;
                }
                value.CreateDocument();
                FPreview.PrintingSystem = value.PrintingSystem;
                FWaitMessage.Visible = false;
            }
        }

        /// <summary>Says the report is being made (while the session is loading, aMessage says so).</summary>
        public void WaitToGenerateReport(string aMessage)
        {
            FWaitMessage.Text = string.IsNullOrEmpty(aMessage) ? "Generating the report..." : aMessage;
            FWaitMessage.Visible = true;
            FWaitMessage.BringToFront();
            FWaitMessage.Refresh();
        }

        public void WaitToGenerateReport()
        {
            WaitToGenerateReport(null);
        }

        #region Scenarios
        /// <summary>
        /// The scenarios of the current session chosen for the report, all of them when the user chose none.
        /// The scenarios the list does not offer (the benchmark, best and worst) are always covered.
        /// </summary>
        public TuningSession GetAllSelectedScenario()
        {
            if (CurrentSession == null)
                return null;
            List<int> selected;
            if (!FSelectedScenarioIDs.TryGetValue(CurrentSession.SessionID ?? string.Empty, out selected))
                return CurrentSession;
            TuningSession session = CurrentSession.CloneWithoutScenario();
            foreach (Scenario scenario in CurrentSession.ScenarioList)
            {
                if (selected.Contains(scenario.ScenarioID) || !IsOffered(scenario.ScenarioID))
                    session.UpdateScenario(scenario);
            }
            return session;
        }

        private bool IsOffered(int aScenarioID)
        {
            foreach (ScenarioChoice choice in FScenarios.Items)
                if (choice.ID == aScenarioID)
                    return true;
            return false;
        }

        /// <summary>Forgets the chosen scenarios of aSessionID that are no longer in aFullScenarioIDList.</summary>
        public void RemoveDeletedItemFromSelectedScenarioIDList(string aSessionID, List<int> aFullScenarioIDList)
        {
            List<int> selected;
            if (aFullScenarioIDList == null || !FSelectedScenarioIDs.TryGetValue(aSessionID ?? string.Empty, out selected))
                return;
            selected.RemoveAll(id => !aFullScenarioIDList.Contains(id));
        }

        /// <summary>Lists aItems (value: scenario id) to choose from, checked as chosen before (all when nothing was chosen).</summary>
        public void UpdateHyperLinkAndCheckBoxInResolutionReportPopUp(List<CheckedListBoxItem> aItems, TuningSession aSession)
        {
            List<int> selected;
            string key = aSession == null ? string.Empty : (aSession.SessionID ?? string.Empty);
            FSelectedScenarioIDs.TryGetValue(key, out selected);
            FFilling = true;
            try
            {
                FScenarios.Items.Clear();
                if (aItems != null)
                {
                    foreach (CheckedListBoxItem item in aItems)
                    {
                        ScenarioChoice choice = new ScenarioChoice(Convert.ToInt32(item.Value), item.Description);
                        bool isChecked = selected == null || selected.Contains(choice.ID);
                        FScenarios.Items.Add(choice, isChecked);
                    }
                }
            }
            finally
            {
                FFilling = false;
            }
            UpdateLinkText();
        }

        private void StoreCheckedScenarios()
        {
            if (CurrentSession == null)
                return;
            List<int> selected = new List<int>();
            foreach (object item in FScenarios.CheckedItems)
                selected.Add(((ScenarioChoice)item).ID);
            // Every scenario checked is the same as no choice: the report covers them all.
            if (selected.Count == FScenarios.Items.Count)
                FSelectedScenarioIDs.Remove(CurrentSession.SessionID ?? string.Empty);
            else
                FSelectedScenarioIDs[CurrentSession.SessionID ?? string.Empty] = selected;
            UpdateLinkText();
            RaiseRegChange();
        }

        private void UpdateLinkText()
        {
            // the report also covers the scenarios the list does not offer
            int always = CurrentSession == null ? 0 : Math.Max(0, CurrentSession.ScenarioList.Count - FScenarios.Items.Count);
            int all = FScenarios.Items.Count + always;
            int chosen = FScenarios.CheckedItems.Count + always;
            FScenariosLink.Text = chosen == all ? string.Format("All scenarios ({0})", all) : string.Format("{0} of {1} scenarios", chosen, all);
        }

        private sealed class ScenarioChoice
        {
            public ScenarioChoice(int aID, string aName)
            {
                ID = aID;
                Name = aName ?? string.Empty;
            }

            public int ID { get; private set; }
            public string Name { get; private set; }

            public override string ToString()
            {
                return Name;
            }
        }
        #endregion
    }
}
