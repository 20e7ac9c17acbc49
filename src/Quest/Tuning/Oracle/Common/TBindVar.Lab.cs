using System.Collections.Generic;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The Binds node of the lab and queue XML:
    /// &lt;Binds&gt;&lt;Bind id=".." clientid=".." name=".." null="true|false" refcount=".."&gt;
    /// &lt;Datatype&gt;..&lt;/Datatype&gt;&lt;Value&gt;..&lt;/Value&gt;&lt;/Bind&gt;...&lt;/Binds&gt;
    /// </summary>
    public partial class TBindVar
    {
        /// <summary>Which attributes a Binds node carries.</summary>
        public enum XMLStyle
        {
            /// <summary>A scenario's binds as the lab engine keeps them: every attribute.</summary>
            LabManager,
            /// <summary>The binds of a group of scenarios sharing their values: id, name, value and the NULL mark.</summary>
            Group,
            /// <summary>Binds with their NULL indicator, as an auto-capture reply carries them.</summary>
            IncludeIndicator,
        }

        public TBindVar Clone()
        {
            TBindVar b = (TBindVar)MemberwiseClone();
            return b;
        }

        /// <summary>
        /// Reads the Binds element the reader is on, or the next one; the reader is left on its
        /// end. No Binds element gives an empty list.
        /// </summary>
        public static List<TBindVar> ReadBindsNode(XmlReader aReader, XMLStyle aStyle)
        {
            List<TBindVar> result = new List<TBindVar>();
            aReader.MoveToContent();
            if (!(aReader.NodeType == XmlNodeType.Element && aReader.Name == "Binds"))
            {
                if (!TXMLOperator.gotoNode(aReader, "Binds")) return result;
            }
            if (aReader.IsEmptyElement) return result;
            int depth = aReader.Depth;
            TBindVar current = null;
            while (aReader.Read() && aReader.Depth > depth)
            {
                if (aReader.NodeType != XmlNodeType.Element) continue;
                if (aReader.Name == "Bind" && aReader.Depth == depth + 1)
                {
                    current = new TBindVar();
                    result.Add(current);
                    string v;
                    if ((v = aReader.GetAttribute("id")) != null) current.ID = v;
                    if ((v = aReader.GetAttribute("clientid")) != null) current.ClientID = v;
                    if ((v = aReader.GetAttribute("name")) != null) current.Name = v;
                    if ((v = aReader.GetAttribute("null")) != null)
                    {
                        bool isNull;
                        TOracleCommon.VagueParseBool(v, out isNull, false);
                        current.IsNull = isNull;
                    }
                    int rc;
                    if ((v = aReader.GetAttribute("refcount")) != null && int.TryParse(v, out rc)) current.RefCount = rc;
                    if (string.IsNullOrEmpty(current.ClientID)) current.ClientID = current.Name;
                    if (string.IsNullOrEmpty(current.Name)) current.Name = current.ClientID;
                }
                else if (current != null && aReader.Name == "Datatype")
                {
                    current.DataType = TXMLOperator.readNodeValue(aReader) ?? string.Empty;
                }
                else if (current != null && aReader.Name == "Value")
                {
                    current.Value = TXMLOperator.readNodeValue(aReader) ?? string.Empty;
                }
                else if (current != null && aReader.Name == "Name")
                {
                    current.Name = TXMLOperator.readNodeValue(aReader) ?? string.Empty;
                }
            }
            return result;
        }

        /// <summary>Writes the binds as a Binds element (written even when there are none).</summary>
        public static void WriteBindsNode(XmlWriter aWriter, IEnumerable<TBindVar> aBinds, XMLStyle aStyle)
        {
            aWriter.WriteStartElement("Binds");
            if (aBinds != null)
            {
                foreach (TBindVar b in aBinds)
                {
                    aWriter.WriteStartElement("Bind");
                    aWriter.WriteAttributeString("id", b.ID ?? string.Empty);
                    if (aStyle != XMLStyle.Group) aWriter.WriteAttributeString("clientid", b.ClientID ?? string.Empty);
                    aWriter.WriteAttributeString("name", b.Name ?? string.Empty);
                    aWriter.WriteAttributeString("null", b.IsNull ? "true" : "false");
                    if (aStyle == XMLStyle.LabManager) aWriter.WriteAttributeString("refcount", b.RefCount.ToString());
                    if (aStyle != XMLStyle.Group)
                    {
                        aWriter.WriteStartElement("Datatype");
                        aWriter.WriteCData(TXMLOperator.HtmlEncode(b.DataType ?? string.Empty));
                        aWriter.WriteEndElement();
                    }
                    aWriter.WriteStartElement("Value");
                    aWriter.WriteCData(TXMLOperator.HtmlEncode(b.IsNull ? string.Empty : (b.Value ?? string.Empty)));
                    aWriter.WriteEndElement();
                    aWriter.WriteEndElement();
                }
            }
            aWriter.WriteEndElement();
        }
    }
}
