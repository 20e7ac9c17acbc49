using System.Xml;
using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The lab's "write only when there is a value" rules (LabXML) as methods of the XmlWriter,
    /// the form some writers call them in.
    /// </summary>
    public static partial class TXMLWriterIfExist
    {
        /// <summary>Writes the value in an element as HTML-encoded CDATA, unless it is absent (LabXML.Exist).</summary>
        public static void WriteAsCDataWithHTMLEncodeInElementIfExist(this XmlWriter writer, string tag, object aObject)
        {
            LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(writer, tag, aObject);
        }

        /// <summary>Writes the value as an attribute, unless it is absent (LabXML.Exist).</summary>
        public static void WriteAttributeStringIfExist(this XmlWriter writer, string tag, object aObject)
        {
            LabXML.WriteAttributeStringIfExist(writer, tag, aObject);
        }
    }
}
