using System.Xml;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// "Write only when there is a value" as methods of the XmlWriter, for text values: an empty
    /// or missing text writes nothing (the same rule LabXML applies to text).
    /// </summary>
    public static partial class TXMLWriterIfExist
    {
        /// <summary>Writes aValue in an element aTag as HTML-encoded CDATA, unless it is empty.</summary>
        public static void WriteAsCDataWithHTMLEncodeInElementIfExist(this XmlWriter writer, string tag, string aValue)
        {
            if (string.IsNullOrEmpty(aValue)) return;
            writer.WriteStartElement(tag);
            writer.WriteCData(TXMLOperator.HtmlEncode(aValue));
            writer.WriteEndElement();
        }

        /// <summary>Writes aValue as attribute aTag, unless it is empty.</summary>
        public static void WriteAttributeStringIfExist(this XmlWriter writer, string tag, string aValue)
        {
            if (string.IsNullOrEmpty(aValue)) return;
            writer.WriteAttributeString(tag, aValue);
        }
    }
}
