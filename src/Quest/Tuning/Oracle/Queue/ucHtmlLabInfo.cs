using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The tuning lab's information view: one tab per page (alerts, optimization, index and
    /// baseline details) that HTMLInformation builds from the session's data. Each page's XML is
    /// shown as text, as the SQL information view shows it.
    /// </summary>
    public partial class ucHtmlLabInfo : UserControl
    {
        private readonly HTMLInfo FHTMLInformation;
        private readonly TabControl FTabs;
        private readonly Dictionary<string, TabPage> FPages = new Dictionary<string, TabPage>();
        private LabMode FSessionMode = LabMode.unknown;

        public ucHtmlLabInfo()
        {
            FTabs = new TabControl();
            FTabs.Dock = DockStyle.Fill;
            Controls.Add(FTabs);
            FHTMLInformation = new HTMLInfo();
            FHTMLInformation.OnUpdateHtml += HTMLInformation_OnUpdateHtml;
        }

        /// <summary>The data the pages are built from; setting its details publishes the changed pages here.</summary>
        public HTMLInfo HTMLInformation
        {
            get { return FHTMLInformation; }
        }

        /// <summary>The page with the id, null when it is not shown.</summary>
        public TabPage GetPage(string aPageId)
        {
            TabPage page;
            return FPages.TryGetValue(aPageId, out page) ? page : null;
        }

        /// <summary>
        /// The session's mode decides which detail pages apply: baselines in plan control, the
        /// optimization and index details otherwise. Pages that do not apply are taken away.
        /// </summary>
        public void SetSessionMode(string aPageFilenamePrefix, LabMode aMode)
        {
            FSessionMode = aMode;
            foreach (ucHtmlLabInfo.HtmlPageID id in Enum.GetValues(typeof(ucHtmlLabInfo.HtmlPageID)))
            {
                if (!PageApplies(id))
                    RemovePage(aPageFilenamePrefix + id.ToString());
            }
        }

        /// <summary>Drops all the data and all pages of the prefix.</summary>
        public void Clear(string aPageFilenamePrefix)
        {
            FHTMLInformation.ClearData();
            foreach (string id in new List<string>(FPages.Keys))
            {
                if (id.StartsWith(aPageFilenamePrefix, StringComparison.Ordinal))
                    RemovePage(id);
            }
        }

        /// <summary>Drops the session's details (optimization, index, baseline) and their pages; alerts and classification stay.</summary>
        public void ClearSessionDetail(string aPageFilenamePrefix)
        {
            FHTMLInformation.ClearSessionData();
            RemovePage(aPageFilenamePrefix + HtmlPageID.OptimizationDetails.ToString());
            RemovePage(aPageFilenamePrefix + HtmlPageID.IndexDetails.ToString());
            RemovePage(aPageFilenamePrefix + HtmlPageID.BaselineDetails.ToString());
        }

        private bool PageApplies(HtmlPageID aID)
        {
            switch (aID)
            {
                case HtmlPageID.BaselineDetails:
                    return FSessionMode != LabMode.eng_generation;
                case HtmlPageID.OptimizationDetails:
                case HtmlPageID.IndexDetails:
                    return FSessionMode != LabMode.baseline_generation && FSessionMode != LabMode.plan_explorer;
                default:
                    return true;
            }
        }

        private void HTMLInformation_OnUpdateHtml(string aPageFilenamePrefix, List<THtmlPage> aNewPages)
        {
            if (aNewPages == null) return;
            if (InvokeRequired)
            {
                BeginInvoke(new HTMLInfo.delegate_UpdateHtml(HTMLInformation_OnUpdateHtml), aPageFilenamePrefix, aNewPages);
                return;
            }
            foreach (THtmlPage page in aNewPages)
            {
                if (page == null) continue;
                HtmlPageID id;
                string name = page.PageId.StartsWith(aPageFilenamePrefix ?? string.Empty, StringComparison.Ordinal)
                    ? page.PageId.Substring((aPageFilenamePrefix ?? string.Empty).Length) : page.PageId;
                if (Enum.TryParse(name, out id) && !PageApplies(id))
                    continue;
                ShowPage(page.PageId, rcHTML.ResourceManager.GetString(name) ?? name, ucHtmlSQLInfo.PageText(page.XmlDoc));
            }
        }

        private void ShowPage(string aPageId, string aCaption, string aText)
        {
            TabPage tab;
            if (!FPages.TryGetValue(aPageId, out tab))
            {
                tab = new TabPage(aCaption);
                TextBox box = new TextBox();
                box.Multiline = true;
                box.ReadOnly = true;
                box.ScrollBars = ScrollBars.Both;
                box.WordWrap = true;
                box.Dock = DockStyle.Fill;
                tab.Controls.Add(box);
                FPages.Add(aPageId, tab);
                FTabs.TabPages.Add(tab);
            }
            ((TextBox)tab.Controls[0]).Text = aText;
        }

        private void RemovePage(string aPageId)
        {
            TabPage tab;
            if (!FPages.TryGetValue(aPageId, out tab)) return;
            FPages.Remove(aPageId);
            FTabs.TabPages.Remove(tab);
            tab.Dispose();
        }
    }
}
