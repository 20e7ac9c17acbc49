/*
 * Holds one file path and turns it into a small XML document whose single RebarFileLoc element
 * carries the path as CDATA, written with TXMLOperator.InterWriteSettings.
 */
namespace Quest.Tuning.Oracle.Queue
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Text;

    using Quest.Tuning.Common;

    public class LabRebarData
    {
        private string FSTSFilePath = string.Empty;

        public string STSFilePath
        {
            get
            {
                return FSTSFilePath;
            }
            set
            {
                FSTSFilePath = value;
            }
        }

        public string toXML()
        {
            // A null or empty path returns an empty string, not a document with an empty element.
            if (string.IsNullOrEmpty(FSTSFilePath))
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            using (XmlWriter aWriter = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                aWriter.WriteStartDocument();

                aWriter.WriteStartElement("RebarFileLoc");
                // The path passes through LabXML.ToStringConversion and then
                // TXMLOperator.HtmlEncode before it is wrapped in CDATA.
                aWriter.WriteCData(TXMLOperator.HtmlEncode(LabXML.ToStringConversion(FSTSFilePath)));
                aWriter.WriteEndElement();
            }
            return sb.ToString();
        }


    }
}
