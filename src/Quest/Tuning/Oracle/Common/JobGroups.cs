/*
 * Loads the SQL inspector's groups from XML text of InspectorGroup elements into a list, and each
 * JobGroup reads its own element.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The SQL inspector's groups, as the queue engine lists them.</summary>
    public partial class JobGroups
    {
        public JobGroups()
        {
            Groups = new List<JobGroup>();
        }

        public List<JobGroup> Groups { get; private set; }

        /// <summary>Adds every InspectorGroup element of aXML.</summary>
        public void LoadFromXML(string aXML)
        {
            // Null or empty text leaves the list as it is; loading only appends, so a second load
            // adds the groups again.
            if (string.IsNullOrEmpty(aXML)) return;
            using (StringReader sr = new StringReader(aXML))
            using (XmlReader reader = XmlReader.Create(sr, new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment }))
            {
                while (reader.Read())
                {
                    // ReadXML leaves the reader on the group's end tag, so the next Read moves on
                    // to the following sibling.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == JobGroup.C_XML_InspectorGroup)
                        Groups.Add(JobGroup.ReadXML(reader));
                }
            }
        }
    }
}
