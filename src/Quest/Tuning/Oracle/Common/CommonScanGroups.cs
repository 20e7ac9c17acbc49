/*
 * Loads scanner groups from XML that may hold several JobGroup elements side by side. For each
 * JobGroup the reader finds, the text TXMLOperator.readNodeTreeString reads at that element goes
 * to a new CommonScanGroup to parse. The group is then appended to Groups.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The scanner groups the queue engine lists (JobGroup elements, as CommonScanGroup writes them).</summary>
    public partial class CommonScanGroups
    {
        public CommonScanGroups()
        {
            Groups = new List<CommonScanGroup>();
        }

        public List<CommonScanGroup> Groups { get; private set; }

        /// <summary>Adds every JobGroup element of aXML as a group.</summary>
        public void LoadFromXML(string aXML)
        {
            if (string.IsNullOrEmpty(aXML)) return;
            using (StringReader sr = new StringReader(aXML))
            using (XmlReader reader = XmlReader.Create(sr, new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment }))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == CommonScanGroup.C_XML_JobGroup)
                    {
                        CommonScanGroup group = new CommonScanGroup();
                        group.FillFromXML(TXMLOperator.readNodeTreeString(reader));
                        Groups.Add(group);
                    }
                }
            }
        }
    }
}
