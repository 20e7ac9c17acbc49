using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Reading and writing of the XML the program exchanges with its engines. Values are written
    /// HTML-encoded (HtmlEncode, often inside CDATA) and readNodeValue decodes them again.
    /// </summary>
    public static partial class TXMLOperator
    {
        /// <summary>
        /// Settings for XmlWriters that build messages and fragments: no XML declaration (a
        /// fragment is pasted into another message with WriteRaw), no indentation, and more than
        /// one root allowed.
        /// </summary>
        public static XmlWriterSettings InterWriteSettings
        {
            get
            {
                return new XmlWriterSettings
                {
                    OmitXmlDeclaration = true,
                    Indent = false,
                    ConformanceLevel = ConformanceLevel.Auto
                };
            }
        }

        public static string HtmlEncode(string text)
        {
            return text == null ? string.Empty : WebUtility.HtmlEncode(text);
        }

        public static string HtmlDecode(string text)
        {
            return text == null ? string.Empty : WebUtility.HtmlDecode(text);
        }

        /// <summary>
        /// Moves the reader forward to the next element named aNodeName (or stays on the current
        /// node when it is that element). False when the document ends first.
        /// </summary>
        public static bool gotoNode(this XmlReader aReader, string aNodeName)
        {
            if (aReader.ReadState == ReadState.Initial)
                aReader.Read();
            while (!aReader.EOF)
            {
                if (aReader.NodeType == XmlNodeType.Element && aReader.Name == aNodeName)
                    return true;
                if (!aReader.Read())
                    break;
            }
            return false;
        }

        /// <summary>
        /// The text of the element the reader is on (its text and CDATA children, HTML-decoded).
        /// The reader is left on the element's end tag (or on the element when it is empty), so a
        /// Read() loop around it goes on with the next sibling.
        /// </summary>
        public static string readNodeValue(this XmlReader xmlPortion)
        {
            if (xmlPortion.NodeType == XmlNodeType.Attribute)
                return HtmlDecode(xmlPortion.Value);
            if (xmlPortion.NodeType != XmlNodeType.Element)
                return HtmlDecode(xmlPortion.Value);
            if (xmlPortion.IsEmptyElement)
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            int depth = xmlPortion.Depth;
            while (xmlPortion.Read())
            {
                if (xmlPortion.NodeType == XmlNodeType.EndElement && xmlPortion.Depth == depth)
                    break;
                switch (xmlPortion.NodeType)
                {
                    case XmlNodeType.Text:
                    case XmlNodeType.CDATA:
                    case XmlNodeType.SignificantWhitespace:
                    case XmlNodeType.Whitespace:
                        sb.Append(xmlPortion.Value);
                        break;
                }
            }
            return HtmlDecode(sb.ToString());
        }

        /// <summary>
        /// The whole element the reader is on, with its children, as XML text. Like readNodeValue
        /// it leaves the reader on the element's end tag (or on the element when it is empty), so
        /// the loops around it step on with one Read.
        /// </summary>
        public static string readNodeTreeString(XmlReader aReader)
        {
            aReader.MoveToContent();
            if (aReader.NodeType != XmlNodeType.Element)
                return string.Empty;
            using (XmlReader sub = aReader.ReadSubtree())
            {
                sub.Read();
                return sub.ReadOuterXml();
            }
        }

        private static CultureInfo FDateTimeCulture;

        /// <summary>Dates are stored day first ("d/MM/yyyy h:mm:ss") whatever the culture.</summary>
        internal static CultureInfo DateTimeCulture
        {
            get
            {
                if (FDateTimeCulture == null)
                {
                    CultureInfo ci = new CultureInfo(1033);
                    ci.DateTimeFormat.FullDateTimePattern = "d/MM/yyyy h:mm:ss";
                    ci.DateTimeFormat.ShortDatePattern = "d/MM/yyyy";
                    FDateTimeCulture = ci;
                }
                return FDateTimeCulture;
            }
        }

        /// <summary>The element's text as a date; DateTime.MinValue when empty or unreadable.</summary>
        public static DateTime readNodeValueToDateTime(XmlReader aReader)
        {
            DateTime aDateTime;
            string str = readNodeValue(aReader);
            if (str == string.Empty) return new DateTime();
            if (!DateTime.TryParse(str, DateTimeCulture.DateTimeFormat, DateTimeStyles.None, out aDateTime))
            {
                TLogMessage.SendLog(LogCategory.ErrorLog, string.Format("readNodeValueToDateTime error reading: {0}.", str));
                return new DateTime();
            }
            return aDateTime;
        }

        /// <summary>An attribute of the current element as a date; DateTime.MinValue when missing or unreadable.</summary>
        public static DateTime readAttributeToDateTime(this XmlReader aReader, string AttributeName)
        {
            DateTime aDateTime = new DateTime();
            string str = aReader.GetAttribute(AttributeName);
            if (str != null && !DateTime.TryParse(str, DateTimeCulture.DateTimeFormat, DateTimeStyles.None, out aDateTime))
            {
                TLogMessage.SendLog(LogCategory.ErrorLog, string.Format("readAttributeToDateTime error reading: {0}.", str));
                return new DateTime();
            }
            return aDateTime;
        }

        /// <summary>
        /// The kind of an engine reply: the MessageType attribute of its root element, by member
        /// name of TMessageType. Empty text, text that is not XML, or a root without the
        /// attribute gives Invalid.
        /// </summary>
        public static TMessageType getMessageType(string aXML)
        {
            if (string.IsNullOrEmpty(aXML))
                return TMessageType.Invalid;
            try
            {
                using (StringReader sr = new StringReader(aXML))
                using (XmlReader reader = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    if (reader.MoveToContent() != XmlNodeType.Element)
                        return TMessageType.Invalid;
                    string type = reader.GetAttribute("MessageType");
                    TMessageType result;
                    if (type != null && Enum.TryParse(type, false, out result) && Enum.IsDefined(typeof(TMessageType), result))
                        return result;
                    return TMessageType.Invalid;
                }
            }
            catch (XmlException)
            {
                return TMessageType.Invalid;
            }
        }

        /// <summary>Writes &lt;aName&gt;aValue&lt;/aName&gt;, the value HTML-encoded in a CDATA section when aCData.</summary>
        public static void WriteNode(XmlWriter aWriter, string aName, string aValue, bool aCData)
        {
            aWriter.WriteStartElement(aName);
            if (aCData)
                aWriter.WriteCData(HtmlEncode(aValue));
            else
                aWriter.WriteString(aValue ?? string.Empty);
            aWriter.WriteEndElement();
        }
    }
}
