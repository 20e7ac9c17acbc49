using System.Text;
using System.Xml;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// SQL the tuning lab sends to the benchmark program for a scalability test: the connection
    /// and the command (TBMFContext.ToXML) with the statements and bind variables.
    /// </summary>
    public partial class WFSSQLToBMF
    {
        public const string XML_Root = "SQLToBMF";
        public const string XML_ConnectionProfile = "ConnectionProfile";
        public const string XML_Context = "Context";

        public string ConnectionProfile;
        public string ContextXML;

        /// <summary>The workflow message: the connection profile and the command (as text).</summary>
        public string ToXML()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true };
            using (XmlWriter w = XmlWriter.Create(sb, settings))
            {
                w.WriteStartElement(XML_Root);
                w.WriteElementString(XML_ConnectionProfile, ConnectionProfile ?? string.Empty);
                w.WriteStartElement(XML_Context);
                w.WriteCData(ContextXML ?? string.Empty);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString();
        }
    }
}
