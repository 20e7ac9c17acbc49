/*
 * Writes a group of scan jobs as one JobGroup XML element and reads one back. toXML writes the
 * group's attributes, then lets each CommonScanJob write its own Job child. FillFromXML restores
 * the attributes and appends every Job child it meets. Reading into a group that already holds
 * jobs therefore adds to them rather than replacing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// A group of scan jobs sent to the queue engine to create jobs from: its source, the folder
    /// where the engine keeps the job definition and spool files (and their extensions), and the
    /// jobs. XML: &lt;JobGroup Source= Path= JobDefFileExt= SpoolFileExt=&gt;&lt;Job .../&gt;...&lt;/JobGroup&gt;.
    /// </summary>
    public partial class CommonScanGroup
    {
        public const string C_XML_JobGroup = "JobGroup";

        public CommonScanGroup()
        {
            CommonScanJobs = new List<CommonScanJob>();
            GroupPath = string.Empty;
            JobDefFileExt = string.Empty;
            SpoolFileExt = string.Empty;
        }

        public TGroupSource GroupSource { get; set; }
        public string GroupPath { get; set; }
        public string JobDefFileExt { get; set; }
        public string SpoolFileExt { get; set; }
        public List<CommonScanJob> CommonScanJobs { get; private set; }

        public string toXML()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                w.WriteStartElement(C_XML_JobGroup);
                // The enum's name is written, and FillFromXML parses it back with Enum.TryParse; a
                // value that does not parse leaves GroupSource as it was.
                w.WriteAttributeString("Source", GroupSource.ToString());
                w.WriteAttributeString("Path", GroupPath ?? string.Empty);
                w.WriteAttributeString("JobDefFileExt", JobDefFileExt ?? string.Empty);
                w.WriteAttributeString("SpoolFileExt", SpoolFileExt ?? string.Empty);
                foreach (CommonScanJob job in CommonScanJobs)
                    job.WriteXML(w);
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        /// <summary>Reads a JobGroup element and adds its jobs to this group.</summary>
        public void FillFromXML(string aXML)
        {
            if (string.IsNullOrEmpty(aXML)) return;
            using (StringReader sr = new StringReader(aXML))
            using (XmlReader reader = XmlReader.Create(sr))
            {
                // When gotoNode returns false, nothing is read and the group keeps its current
                // values.
                if (!TXMLOperator.gotoNode(reader, C_XML_JobGroup)) return;
                TGroupSource source;
                if (System.Enum.TryParse(reader.GetAttribute("Source") ?? string.Empty, out source)) GroupSource = source;
                // A missing attribute keeps the current value, so the constructor's empty strings
                // stay in place.
                GroupPath = reader.GetAttribute("Path") ?? GroupPath;
                JobDefFileExt = reader.GetAttribute("JobDefFileExt") ?? JobDefFileExt;
                SpoolFileExt = reader.GetAttribute("SpoolFileExt") ?? SpoolFileExt;
                // A self-closing JobGroup has no children, and reading further would walk past its
                // end.
                if (reader.IsEmptyElement) return;
                int depth = reader.Depth;
                while (reader.Read())
                {
                    // The loop stops at the JobGroup's own end tag, found by its depth, so the end
                    // tags of nested Job children do not end it.
                    if (reader.NodeType == XmlNodeType.EndElement && reader.Depth == depth) break;
                    // Only Job elements become jobs; any other child element is skipped.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Job")
                        CommonScanJobs.Add(CommonScanJob.ReadXML(reader));
                }
            }
        }
    }
}
