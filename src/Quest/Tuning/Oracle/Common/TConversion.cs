using System.IO;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// One change the engine made to a statement before optimizing it (read from a Conversion
    /// element: Title and Desc children, or attributes of those names).
    /// </summary>
    public partial class TConversion
    {
        public TConversion(string aXML)
        {
            Title = string.Empty;
            Desc = string.Empty;
            XML = aXML ?? string.Empty;
            if (string.IsNullOrEmpty(aXML)) return;
            using (StringReader sr = new StringReader(aXML))
            using (XmlReader reader = XmlReader.Create(sr))
            {
                if (!TXMLOperator.gotoNode(reader, "Conversion")) return;
                Title = reader.GetAttribute("Title") ?? Title;
                Desc = reader.GetAttribute("Desc") ?? Desc;
                while (reader.Read())
                {
                    if (reader.NodeType != XmlNodeType.Element) continue;
                    if (reader.Name == "Title") Title = TXMLOperator.readNodeValue(reader);
                    else if (reader.Name == "Desc") Desc = TXMLOperator.readNodeValue(reader);
                }
            }
        }

        public string Title { get; private set; }
        public string Desc { get; private set; }
        /// <summary>The Conversion element as it was read.</summary>
        public string XML { get; private set; }
    }
}
