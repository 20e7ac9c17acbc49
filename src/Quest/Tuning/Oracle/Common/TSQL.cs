using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// A statement shown in an SQL information view: its classification (the engine's
    /// SQLClassification XML), the conversions made to it, its text and where it came from; and
    /// the building of the view's SQL information page from them.
    /// </summary>
    public partial class TSQL
    {
        public int SQLID { get; set; }
        /// <summary>The classification XML the engine sent (its Rule or SQLClassification element).</summary>
        public string ClassificationXML { get; private set; }
        public List<TConversion> Conversions { get; set; }
        public TSQLText OriginalSQL { get; set; }
        public TPARepositoryInfo PARepInfo { get; set; }

        public void FillDataFromXML(string aXML)
        {
            ClassificationXML = aXML;
        }

        /// <summary>The SQL information page of this statement, under aPrefix.</summary>
        public List<THtmlPage> SQLInfoToXMLs(string aPrefix)
        {
            return BuildPages(aPrefix, SQLID, null, ClassificationXML, Conversions, OriginalSQL, PARepInfo, EmbedLocalizableText);
        }

        /// <summary>
        /// The SQL information page of a statement given by its parts (any of them may be null);
        /// aEmbedText writes the page's labels.
        /// </summary>
        public static List<THtmlPage> SQLInfoToXMLs(string aPrefix, int aSQLID, TClassification aClassification,
            List<TConversion> aConversions, TSQLText aOriginalSQL, TPARepositoryInfo aPARepInfo, Action<XmlWriter> aEmbedText)
        {
            return BuildPages(aPrefix, aSQLID, aClassification, null, aConversions, aOriginalSQL, aPARepInfo, aEmbedText ?? EmbedLocalizableText);
        }

        private static List<THtmlPage> BuildPages(string aPrefix, int aSQLID, TClassification aClassification, string aClassificationXML,
            List<TConversion> aConversions, TSQLText aOriginalSQL, TPARepositoryInfo aPARepInfo, Action<XmlWriter> aEmbedText)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter xw = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                xw.WriteStartElement("SQLInformation");
                xw.WriteAttributeString("SQLID", aSQLID.ToString());
                if (aClassification != null)
                {
                    xw.WriteStartElement("Classification");
                    xw.WriteAttributeString("Type", aClassification.ClassificationType.ToString());
                    foreach (string reason in aClassification.Reasons)
                        TXMLOperator.WriteNode(xw, "Reason", reason, true);
                    xw.WriteEndElement();
                }
                if (!string.IsNullOrEmpty(aClassificationXML))
                {
                    xw.WriteStartElement("Classification");
                    xw.WriteRaw(aClassificationXML);
                    xw.WriteEndElement();
                }
                if (aConversions != null && aConversions.Count > 0)
                {
                    xw.WriteStartElement("ConversionList");
                    foreach (TConversion c in aConversions)
                    {
                        xw.WriteStartElement("Conversion");
                        TXMLOperator.WriteNode(xw, "Title", c.Title, true);
                        TXMLOperator.WriteNode(xw, "Desc", c.Desc, true);
                        xw.WriteEndElement();
                    }
                    xw.WriteEndElement();
                }
                if (aOriginalSQL != null && aOriginalSQL.SQLText != null)
                    TXMLOperator.WriteNode(xw, "SQLText", aOriginalSQL.SQLText, true);
                if (aPARepInfo != null && !string.IsNullOrEmpty(aPARepInfo.XML))
                    xw.WriteRaw(aPARepInfo.XML);
                aEmbedText(xw);
                xw.WriteEndElement();
            }
            THtmlPage page = new THtmlPage(aPrefix + ucHtmlSQLInfo.HtmlPageID.SQLInformation.ToString());
            page.XmlDoc = sb.ToString();
            return new List<THtmlPage> { page };
        }

        /// <summary>The labels of the SQL information page, for its stylesheet.</summary>
        public static void EmbedLocalizableText(XmlWriter xw)
        {
            xw.WriteStartElement("XSL_SQLText");
            TXMLOperator.WriteNode(xw, "XSL_SQLInformation", rcHTML.SQLInformation, true);
            TXMLOperator.WriteNode(xw, "XSL_Classification", rcHTML.Classification, true);
            TXMLOperator.WriteNode(xw, "XSL_Description", rcHTML.Description, true);
            TXMLOperator.WriteNode(xw, "XSL_Content", rcHTML.Content, true);
            TXMLOperator.WriteNode(xw, "XSL_Notes", rcHTML.Notes, true);
            xw.WriteEndElement();
        }
    }
}
