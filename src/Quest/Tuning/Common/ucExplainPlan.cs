using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Shows the execution plans of a scenario, one tab per kind: the plan (ActualPlan, filled
    /// with the explain or run plan), the cursor-cache plan (BaselineCursor, from the SGA) and the
    /// plan with the virtual indexes (VirtualPlan). A tab shows the DBMS_XPLAN text when there is
    /// one, else the plan XML as an indented tree of operations. A plan marked outdated or carrying
    /// a warning says so above the plan.
    /// </summary>
    public partial class ucExplainPlan : DevExpress.XtraEditors.XtraUserControl
    {
        private sealed class PlanPage
        {
            public TPlanType PlanType;
            public TabPage Page;
            public TextBox Text;
            public string Xml = string.Empty;
            public string DBMSXPlan = string.Empty;
            public bool Outdated;
            public bool Warning;
            public bool IsOriginal;
            public string Caption;
        }

        private readonly TabControl FTabs = new TabControl();
        private readonly Label FMessage = new Label();
        private readonly Dictionary<TPlanType, PlanPage> FPages = new Dictionary<TPlanType, PlanPage>();
        private bool FVirtualPlanTabVisible = true;
        private bool FSGAPlanTabVisible = true;
        private bool FPanlTabVisable = true;

        public ucExplainPlan()
        {
            FMessage.Dock = DockStyle.Top;
            FMessage.AutoSize = false;
            FMessage.Height = 20;
            FMessage.ForeColor = Color.DarkOrange;
            FMessage.Visible = false;
            FTabs.Dock = DockStyle.Fill;
            AddPage(TPlanType.ActualPlan, "Plan");
            AddPage(TPlanType.BaselineCursor, "Cursor Cache Plan");
            AddPage(TPlanType.VirtualPlan, "Virtual Index Plan");
            FTabs.SelectedIndexChanged += (s, e) => UpdateMessage();
            Controls.Add(FTabs);
            Controls.Add(FMessage);
            UpdateTabpage();
        }

        private void AddPage(TPlanType aType, string aCaption)
        {
            PlanPage p = new PlanPage { PlanType = aType, Caption = aCaption };
            p.Page = new TabPage(aCaption) { Tag = p };
            p.Text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f) };
            p.Page.Controls.Add(p.Text);
            FPages[aType] = p;
        }

        private PlanPage Page(TPlanType aType)
        {
            PlanPage p;
            switch (aType)
            {
                case TPlanType.SGA: aType = TPlanType.BaselineCursor; break;
                case TPlanType.EXPLAIN: aType = TPlanType.ActualPlan; break;
            }
            return FPages.TryGetValue(aType, out p) ? p : null;
        }

        #region Plans
        public string ActualPlanXml { get { return FPages[TPlanType.ActualPlan].Xml; } set { SetXml(TPlanType.ActualPlan, value); } }
        public string ActualDBMSXPlan { get { return FPages[TPlanType.ActualPlan].DBMSXPlan; } set { SetDBMSXPlan(TPlanType.ActualPlan, value); } }
        public string SGAPlanXml { get { return FPages[TPlanType.BaselineCursor].Xml; } set { SetXml(TPlanType.BaselineCursor, value); } }
        public string SGADBMSXPlan { get { return FPages[TPlanType.BaselineCursor].DBMSXPlan; } set { SetDBMSXPlan(TPlanType.BaselineCursor, value); } }
        public string VirtualPlanXml { get { return FPages[TPlanType.VirtualPlan].Xml; } set { SetXml(TPlanType.VirtualPlan, value); } }
        public string VirtualDBMSXPlan { get { return FPages[TPlanType.VirtualPlan].DBMSXPlan; } set { SetDBMSXPlan(TPlanType.VirtualPlan, value); } }

        private void SetXml(TPlanType aType, string aXml)
        {
            PlanPage p = FPages[aType];
            p.Xml = aXml ?? string.Empty;
            Render(p);
        }

        private void SetDBMSXPlan(TPlanType aType, string aText)
        {
            PlanPage p = FPages[aType];
            p.DBMSXPlan = aText ?? string.Empty;
            Render(p);
        }

        public bool ActualPlanOutdated { get { return FPages[TPlanType.ActualPlan].Outdated; } set { FPages[TPlanType.ActualPlan].Outdated = value; UpdateMessage(); } }
        public bool SGAPlanOutdated { get { return FPages[TPlanType.BaselineCursor].Outdated; } set { FPages[TPlanType.BaselineCursor].Outdated = value; UpdateMessage(); } }
        public bool VirtualPlanOutdated { get { return FPages[TPlanType.VirtualPlan].Outdated; } set { FPages[TPlanType.VirtualPlan].Outdated = value; UpdateMessage(); } }

        /// <summary>True when the SQL text is empty, so "no plan" reads as "no SQL".</summary>
        public bool IsEmptySQLText { get; set; }

        /// <summary>The plan type of the tab shown.</summary>
        public TPlanType CurrentPlanType
        {
            get
            {
                PlanPage p = FTabs.SelectedTab == null ? null : FTabs.SelectedTab.Tag as PlanPage;
                return p == null ? TPlanType.ActualPlan : p.PlanType;
            }
        }
        #endregion

        #region Tabs
        public bool VirtualPlanTabVisible { get { return FVirtualPlanTabVisible; } set { FVirtualPlanTabVisible = value; UpdateTabpage(); } }
        public bool SGAPlanTabVisible { get { return FSGAPlanTabVisible; } set { FSGAPlanTabVisible = value; UpdateTabpage(); } }
        /// <summary>Whether the tab strip is shown at all; hidden, only the plan tab shows.</summary>
        public bool PanlTabVisable { get { return FPanlTabVisable; } set { FPanlTabVisable = value; UpdateTabpage(); } }

        private bool FLayingOutTabs;

        /// <summary>Lays the tabs out again: the plan tab always, the others when visible.</summary>
        public void UpdateTabpage()
        {
            TabPage selected = FTabs.SelectedTab;
            // Laying the tabs out again is no change of page: a host that shows a plan on the
            // page-changed event would lay them out again, without end.
            FLayingOutTabs = true;
            FTabs.SuspendLayout();
            FTabs.TabPages.Clear();
            FTabs.TabPages.Add(FPages[TPlanType.ActualPlan].Page);
            if (FPanlTabVisable && FSGAPlanTabVisible) FTabs.TabPages.Add(FPages[TPlanType.BaselineCursor].Page);
            if (FPanlTabVisable && FVirtualPlanTabVisible) FTabs.TabPages.Add(FPages[TPlanType.VirtualPlan].Page);
            if (selected != null && FTabs.TabPages.Contains(selected)) FTabs.SelectedTab = selected;
            FTabs.ResumeLayout();
            FLayingOutTabs = false;
            foreach (PlanPage p in FPages.Values) Render(p);
            UpdateMessage();
        }

        /// <summary>Brings the tab of the plan type to the front.</summary>
        public void ShowPlan(TPlanType aPlanType, bool aFocus)
        {
            PlanPage p = Page(aPlanType);
            if (p == null) return;
            if (!FTabs.TabPages.Contains(p.Page)) UpdateTabpage();
            if (FTabs.TabPages.Contains(p.Page)) FTabs.SelectedTab = p.Page;
            Render(p);
            if (aFocus && p.Page.CanFocus) p.Text.Focus();
            UpdateMessage();
        }

        /// <summary>Empties the plan of the tab shown.</summary>
        public void Clear()
        {
            PlanPage p = Page(CurrentPlanType);
            if (p == null) return;
            p.Xml = string.Empty;
            p.DBMSXPlan = string.Empty;
            p.Outdated = false;
            p.Warning = false;
            Render(p);
            UpdateMessage();
        }

        public void RefreshPlanPanel()
        {
            foreach (PlanPage p in FPages.Values)
            {
                p.Page.Text = p.PlanType == TPlanType.ActualPlan && !string.IsNullOrEmpty(UpdateActualPlanCaption) && p.Outdated
                    ? p.Caption + " - " + UpdateActualPlanCaption : p.Caption;
                Render(p);
            }
            UpdateMessage();
        }
        #endregion

        #region Warnings
        /// <summary>Marks the plan of a type as one to read with care (another scenario has the same plan, or it differs between the plan kinds); the original keeps no mark.</summary>
        public void SetSecondaryPlanWarning(TPlanType aPlanType, bool aIsOriginal, bool aWarning)
        {
            PlanPage p = Page(aPlanType);
            if (p == null) return;
            p.IsOriginal = aIsOriginal;
            p.Warning = aWarning && !aIsOriginal;
            UpdateMessage();
        }

        public bool ForceShowActualStatComparisonButton { get; set; }
        /// <summary>The text of the action that updates an outdated plan.</summary>
        public string UpdateActualPlanCaption { get; set; }
        public bool IsShowActualPlanUpdatePopup { get; set; }
        public bool IsShowSGAPlanUpdatePopup { get; set; }
        public bool IsShowVirtualPlanUpdatePopup { get; set; }

        private void UpdateMessage()
        {
            PlanPage p = Page(CurrentPlanType);
            string msg = string.Empty;
            if (p != null && p.Outdated) msg = "The plan is outdated." + (string.IsNullOrEmpty(UpdateActualPlanCaption) ? string.Empty : " " + UpdateActualPlanCaption);
            else if (p != null && p.Warning) msg = "Another plan of this SQL differs from this one, or another scenario has the same plan.";
            FMessage.Text = msg;
            FMessage.Visible = msg.Length > 0;
        }
        #endregion

        private void Render(PlanPage p)
        {
            if (!string.IsNullOrEmpty(p.DBMSXPlan))
                p.Text.Text = p.DBMSXPlan.Replace("\r\n", "\n").Replace("\n", System.Environment.NewLine);
            else if (!string.IsNullOrEmpty(p.Xml))
                p.Text.Text = PlanXmlToText(p.Xml);
            else
                p.Text.Text = IsEmptySQLText ? "No SQL text." : "No plan.";
        }

        /// <summary>The plan XML as an indented outline: one line per element, with its attributes and text.</summary>
        public static string PlanXmlToText(string aXml)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(aXml);
                AppendNode(sb, doc.DocumentElement, 0);
            }
            catch (XmlException)
            {
                return aXml;
            }
            return sb.ToString();
        }

        private static void AppendNode(System.Text.StringBuilder sb, XmlNode aNode, int aDepth)
        {
            if (aNode == null || aNode.NodeType != XmlNodeType.Element) return;
            sb.Append(' ', aDepth * 2).Append(aNode.Name);
            foreach (XmlAttribute a in aNode.Attributes) sb.Append(' ').Append(a.Name).Append('=').Append(a.Value);
            bool hasChildElements = false;
            foreach (XmlNode c in aNode.ChildNodes) if (c.NodeType == XmlNodeType.Element) hasChildElements = true;
            if (!hasChildElements && !string.IsNullOrEmpty(aNode.InnerText)) sb.Append(": ").Append(aNode.InnerText.Trim());
            sb.AppendLine();
            foreach (XmlNode c in aNode.ChildNodes) AppendNode(sb, c, aDepth + 1);
        }
    }
}
