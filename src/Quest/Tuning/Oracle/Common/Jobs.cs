using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The statements of an SQL inspector group that can be added as queue jobs (Job elements, as CommonScanJob writes them).</summary>
    public partial class Jobs
    {
        public Jobs()
        {
            Items = new List<CommonScanJob>();
        }

        public List<CommonScanJob> Items { get; private set; }

        /// <summary>Adds every Job element of aXML.</summary>
        public void LoadInspJobsFromXML(string aXML)
        {
            if (string.IsNullOrEmpty(aXML)) return;
            using (StringReader sr = new StringReader(aXML))
            using (XmlReader reader = XmlReader.Create(sr, new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment }))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Job")
                        Items.Add(CommonScanJob.ReadXML(reader));
                }
            }
        }
    }
}
