using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Turns an execution plan (the plan XML the engine sends, and its DBMS_XPLAN output) into
    /// what a printed report shows: the plan as an indented text tree, as images of that tree cut
    /// to the page width, the DBMS_XPLAN text, and the plan's notes.
    /// </summary>
    public static partial class PlanImageArrayHelper
    {
        /// <summary>The tallest image one plan piece is drawn into; longer plans are cut into several.</summary>
        private const int C_MaxImageHeight = 1000;
        private const int C_ImageMargin = 4;

        /// <summary>True when the plan XML holds no plan: no text, not XML, or no element or text under its root.</summary>
        public static bool IsEmptyPlanXml(string aPlanXML)
        {
            XmlElement root = LoadRoot(aPlanXML);
            if (root == null) return string.IsNullOrWhiteSpace(aPlanXML);
            foreach (XmlNode child in root.ChildNodes)
                if (child.NodeType == XmlNodeType.Element) return false;
            return string.IsNullOrWhiteSpace(root.InnerText) && root.Attributes.Count == 0;
        }

        /// <summary>
        /// The plan as a text tree: one line per plan step, each level indented by aIndent spaces
        /// deeper than its parent. Notes are left out (GetPlanNotes gives them). Text that is not
        /// XML is returned as it is.
        /// </summary>
        public static string GetTextPlan(string aPlanXML, Font aFont, int aIndent, string aLanguageName)
        {
            return string.Join(System.Environment.NewLine, GetPlanLines(aPlanXML, Math.Max(0, aIndent)).ToArray());
        }

        /// <summary>
        /// The DBMS_XPLAN output as text. DBMSXPlan gives all of it; DBMSXPlanBand1..5 give its first
        /// 1..5 sections (sections are the blocks between blank lines: the plan table, then the
        /// predicate information, notes ...).
        /// </summary>
        public static string GetDBMSXPlanText(TPlanImageMode aMode, string aDBMSXPlan, Font aFont, string aLanguageName)
        {
            if (string.IsNullOrEmpty(aDBMSXPlan)) return string.Empty;
            string text = aDBMSXPlan;
            XmlElement root = LoadRoot(aDBMSXPlan);
            if (root != null)
            {
                // One line per leaf element (the rows of the output), else the text as a whole.
                List<string> lines = new List<string>();
                CollectLeafText(root, lines);
                text = lines.Count > 0 ? string.Join("\n", lines.ToArray()) : root.InnerText;
            }
            text = text.Replace("\r\n", "\n").Replace('\r', '\n');

            int bands;
            switch (aMode)
            {
                case TPlanImageMode.DBMSXPlanBand1: bands = 1; break;
                case TPlanImageMode.DBMSXPlanBand2: bands = 2; break;
                case TPlanImageMode.DBMSXPlanBand3: bands = 3; break;
                case TPlanImageMode.DBMSXPlanBand4: bands = 4; break;
                case TPlanImageMode.DBMSXPlanBand5: bands = 5; break;
                default: bands = int.MaxValue; break;
            }
            if (bands != int.MaxValue)
            {
                string[] all = text.Split('\n');
                List<string> kept = new List<string>();
                int section = 0;
                bool inBlank = true;
                foreach (string line in all)
                {
                    bool blank = line.Trim().Length == 0;
                    if (!blank && inBlank) section++;
                    inBlank = blank;
                    if (section > bands) break;
                    kept.Add(line);
                }
                text = string.Join("\n", kept.ToArray()).TrimEnd('\n');
            }
            return text.Replace("\n", System.Environment.NewLine);
        }

        /// <summary>
        /// The plan drawn as images aWidth wide, one after the other, each at most
        /// C_MaxImageHeight tall. aIsImage draws the tree with connecting lines between a step
        /// and its children; otherwise the steps are drawn as indented text. No plan gives no images.
        /// </summary>
        public static Image[] GetPlanImageArray(int aWidth, string aPlanXML, bool aIsImage, string aLanguageName)
        {
            List<Image> images = new List<Image>();
            if (IsEmptyPlanXml(aPlanXML)) return images.ToArray();
            int width = Math.Max(50, aWidth);
            List<KeyValuePair<int, string>> steps = GetPlanSteps(aPlanXML);
            if (steps.Count == 0) return images.ToArray();

            Font font = TCommon.DefaultFont ?? Control.DefaultFont;
            const int indentWidth = 16;
            int lineHeight = TextRenderer.MeasureText("Ag", font).Height + 2;
            int linesPerImage = Math.Max(1, (C_MaxImageHeight - 2 * C_ImageMargin) / lineHeight);

            for (int first = 0; first < steps.Count; first += linesPerImage)
            {
                int count = Math.Min(linesPerImage, steps.Count - first);
                Bitmap bmp = new Bitmap(width, count * lineHeight + 2 * C_ImageMargin);
                using (Graphics g = Graphics.FromImage(bmp))
                using (Pen pen = new Pen(Color.Gray))
                {
                    g.Clear(Color.White);
                    for (int i = 0; i < count; i++)
                    {
                        KeyValuePair<int, string> step = steps[first + i];
                        int x = C_ImageMargin + step.Key * indentWidth;
                        int y = C_ImageMargin + i * lineHeight;
                        if (aIsImage && step.Key > 0)
                        {
                            // An elbow from the parent's column to this step.
                            int px = x - indentWidth + indentWidth / 2;
                            g.DrawLine(pen, px, y - lineHeight / 2, px, y + lineHeight / 2);
                            g.DrawLine(pen, px, y + lineHeight / 2, x, y + lineHeight / 2);
                        }
                        Rectangle r = new Rectangle(x, y, Math.Max(1, width - x - C_ImageMargin), lineHeight);
                        TextRenderer.DrawText(g, step.Value, font, r, Color.Black, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    }
                }
                images.Add(bmp);
            }
            return images.ToArray();
        }

        /// <summary>The plan's notes (the text of its Note/Notes elements), one per line; empty when it has none.</summary>
        public static string GetPlanNotes(string aPlanXML, string aLanguageName)
        {
            XmlElement root = LoadRoot(aPlanXML);
            if (root == null) return string.Empty;
            List<string> notes = new List<string>();
            foreach (XmlNode node in root.SelectNodes("//*"))
            {
                if (!IsNoteElement(node)) continue;
                bool hasChildNotes = false;
                foreach (XmlNode c in node.ChildNodes)
                    if (IsNoteElement(c)) hasChildNotes = true;
                if (hasChildNotes) continue;
                string text = node.InnerText.Trim();
                if (text.Length > 0) notes.Add(text);
            }
            return string.Join(System.Environment.NewLine, notes.ToArray());
        }

        #region Private
        private static XmlElement LoadRoot(string aXml)
        {
            if (string.IsNullOrWhiteSpace(aXml)) return null;
            string trimmed = aXml.TrimStart();
            if (!trimmed.StartsWith("<")) return null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(aXml);
                return doc.DocumentElement;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        private static bool IsNoteElement(XmlNode aNode)
        {
            return aNode != null && aNode.NodeType == XmlNodeType.Element
                && (string.Equals(aNode.Name, "Note", StringComparison.OrdinalIgnoreCase) || string.Equals(aNode.Name, "Notes", StringComparison.OrdinalIgnoreCase));
        }

        private static void CollectLeafText(XmlNode aNode, List<string> aLines)
        {
            bool hasChildElements = false;
            foreach (XmlNode c in aNode.ChildNodes)
                if (c.NodeType == XmlNodeType.Element) { hasChildElements = true; CollectLeafText(c, aLines); }
            if (!hasChildElements && aNode.NodeType == XmlNodeType.Element && aNode != aNode.OwnerDocument.DocumentElement)
                aLines.Add(aNode.InnerText);
        }

        private static List<string> GetPlanLines(string aPlanXML, int aIndent)
        {
            List<string> lines = new List<string>();
            if (string.IsNullOrEmpty(aPlanXML)) return lines;
            if (LoadRoot(aPlanXML) == null)
            {
                lines.Add(aPlanXML);
                return lines;
            }
            foreach (KeyValuePair<int, string> step in GetPlanSteps(aPlanXML))
                lines.Add(new string(' ', step.Key * aIndent) + step.Value);
            return lines;
        }

        /// <summary>The plan's steps in order with their depth: every element under the root but notes, as its name, attributes and own text.</summary>
        private static List<KeyValuePair<int, string>> GetPlanSteps(string aPlanXML)
        {
            List<KeyValuePair<int, string>> steps = new List<KeyValuePair<int, string>>();
            XmlElement root = LoadRoot(aPlanXML);
            if (root == null) return steps;
            foreach (XmlNode child in root.ChildNodes)
                AddStep(child, 0, steps);
            return steps;
        }

        private static void AddStep(XmlNode aNode, int aDepth, List<KeyValuePair<int, string>> aSteps)
        {
            if (aNode.NodeType != XmlNodeType.Element || IsNoteElement(aNode)) return;
            StringBuilder sb = new StringBuilder(aNode.Name);
            foreach (XmlAttribute a in aNode.Attributes)
                sb.Append(' ').Append(a.Name).Append('=').Append(a.Value);
            bool hasChildElements = false;
            foreach (XmlNode c in aNode.ChildNodes)
                if (c.NodeType == XmlNodeType.Element) hasChildElements = true;
            if (!hasChildElements && aNode.InnerText.Trim().Length > 0)
                sb.Append(": ").Append(aNode.InnerText.Trim());
            aSteps.Add(new KeyValuePair<int, string>(aDepth, sb.ToString()));
            foreach (XmlNode c in aNode.ChildNodes)
                AddStep(c, aDepth + 1, aSteps);
        }
        #endregion
    }
}
