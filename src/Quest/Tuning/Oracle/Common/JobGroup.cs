using System.IO;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// A group of the SQL inspector (a set of collected statements) that jobs can be added from.
    /// XML: &lt;InspectorGroup ID= Name=&gt;&lt;Desc&gt;...&lt;/Desc&gt;&lt;/InspectorGroup&gt;.
    /// </summary>
    public partial class JobGroup
    {
        public const string C_XML_InspectorGroup = "InspectorGroup";

        public JobGroup()
        {
            ID = string.Empty;
            Name = string.Empty;
            Description = string.Empty;
        }

        public string ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public string ToXML()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                w.WriteStartElement(C_XML_InspectorGroup);
                w.WriteAttributeString("ID", ID ?? string.Empty);
                w.WriteAttributeString("Name", Name ?? string.Empty);
                TXMLOperator.WriteNode(w, "Desc", Description, true);
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        /// <summary>Reads the InspectorGroup element the reader is on; the reader is left on its end tag.</summary>
        internal static JobGroup ReadXML(XmlReader aReader)
        {
            JobGroup group = new JobGroup();
            group.ID = aReader.GetAttribute("ID") ?? string.Empty;
            group.Name = aReader.GetAttribute("Name") ?? string.Empty;
            if (aReader.IsEmptyElement) return group;
            int depth = aReader.Depth;
            while (aReader.Read())
            {
                if (aReader.NodeType == XmlNodeType.EndElement && aReader.Depth == depth) break;
                if (aReader.NodeType == XmlNodeType.Element && aReader.Name == "Desc")
                    group.Description = TXMLOperator.readNodeValue(aReader);
            }
            return group;
        }
    }
}
