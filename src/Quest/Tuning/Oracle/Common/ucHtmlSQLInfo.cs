using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The SQL information view (the queue's SQL classification and conversion popup): one tab per
    /// page TSQL.SQLInfoToXMLs builds for a statement. Each page's XML is shown as its text, one line
    /// per element that carries text.
    /// </summary>
    public partial class ucHtmlSQLInfo : UserControl
    {
        private readonly TabControl FTabs;
        private readonly Dictionary<string, TabPage> FPages = new Dictionary<string, TabPage>();

        public ucHtmlSQLInfo()
        {
            FTabs = new TabControl();
            FTabs.Dock = DockStyle.Fill;
            Controls.Add(FTabs);
        }

        /// <summary>
        /// Shows the pages of aPageFilenamePrefix: pages of the prefix the new set lacks are taken
        /// away, the others are shown with their new text (a page is titled by the rcHTML text of its
        /// id without the prefix).
        /// </summary>
        public void UpdateAndGenerateHtml(string aPageFilenamePrefix, List<THtmlPage> aPages)
        {
            string prefix = aPageFilenamePrefix ?? string.Empty;
            HashSet<string> shown = new HashSet<string>();
            if (aPages != null)
            {
                foreach (THtmlPage page in aPages)
                {
                    if (page == null || page.PageId == null) continue;
                    string caption = page.PageId.StartsWith(prefix, StringComparison.Ordinal) ? page.PageId.Substring(prefix.Length) : page.PageId;
                    ShowPage(page.PageId, rcHTML.ResourceManager.GetString(caption) ?? caption, PageText(page.XmlDoc));
                    shown.Add(page.PageId);
                }
            }
            foreach (string id in new List<string>(FPages.Keys))
            {
                if (id.StartsWith(prefix, StringComparison.Ordinal) && !shown.Contains(id))
                    RemovePage(id);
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

        /// <summary>
        /// The text of a page's XML, as its stylesheet would lay it out plainly: each value (an
        /// element's attribute, as "name: value" with the name in words) and each text on a line of
        /// its own (a CDATA text HTML-decoded, as the page shows it); the stylesheet's own labels
        /// (the XSL_ elements) are left out. Text that is not XML is shown as it is.
        /// </summary>
        internal static string PageText(string aXml)
        {
            if (string.IsNullOrEmpty(aXml)) return string.Empty;
            StringBuilder sb = new StringBuilder();
            try
            {
                using (XmlReader r = XmlReader.Create(new StringReader(aXml), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    bool more = r.Read();
                    while (more)
                    {
                        if (r.NodeType == XmlNodeType.Element && r.Name.StartsWith("XSL_", StringComparison.Ordinal))
                        {
                            // Skip leaves the reader on the node after the labels, taken next
                            r.Skip();
                            more = !r.EOF;
                            continue;
                        }
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            while (r.MoveToNextAttribute())
                                sb.AppendLine(System.Text.RegularExpressions.Regex.Replace(r.Name, "(?<=[a-z])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ") + ": " + r.Value);
                        }
                        else if (r.NodeType == XmlNodeType.Text || r.NodeType == XmlNodeType.CDATA)
                        {
                            string t = r.Value.Trim();
                            if (t.Length > 0) sb.AppendLine(r.NodeType == XmlNodeType.CDATA ? TXMLOperator.HtmlDecode(t) : t);
                        }
                        more = r.Read();
                    }
                }
            }
            catch (XmlException)
            {
                return aXml;
            }
            return sb.ToString();
        }
    }
}
