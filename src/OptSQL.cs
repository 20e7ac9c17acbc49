/*
 * Holds one SQL statement's analysis results as strings, filled by streaming through an XML
 * document. FillfromXML steps the reader node by node. For each recognised element name it stores
 * what a TXMLOperator reader returns: the node value for SQLText and SQLInformation, or the
 * subtree text for ExplainPlan, HighlightList and DBMSXPlan. For Alert it stores a formatted
 * message; other elements are stepped over. toXML goes the other way but emits only the ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using Quest.Tuning.Common;


namespace Quest.Tuning.Oracle.Queue
{
    public class OptSQL
    {

        /// <summary>
        /// -1 marks an unset ID, for which toXML writes no ID element.
        /// </summary>
        private int FSQLID = -1;
        private string FSQLText;
        private string FPlanXML;
        private string FDBMSXPlanXML;
        private string FHighlights;
        private string FAlert;
        private string FSQLInfo;
        /// <summary>
        /// Neither FillfromXML nor toXML touches this; it is set and read only through StatMsg.
        /// </summary>
        private string FStatMsg;


        #region methods

        /// <summary>
        /// Only fields whose elements appear in aXML are overwritten; the rest keep their previous
        /// values, so refilling an existing instance can mix old and new data. Malformed XML raises
        /// XmlException after the finally block has closed both readers.
        /// </summary>
        public void FillfromXML(string aXML)
        {

            XmlReader lInputTextReader = null;
            System.IO.StringReader lstringReader = null;
            string lstrSQLID;
            bool bIsContinue = true;

            try
            {
                lstringReader = new System.IO.StringReader(aXML);
                lInputTextReader = XmlReader.Create(lstringReader);

                while (!lInputTextReader.EOF)
                {
                    bIsContinue = true;
                    // MoveToContent skips whitespace, comments, processing instructions and the
                    // declaration, so the name checks land on a content node.
                    lInputTextReader.MoveToContent();

                    if (lInputTextReader.NodeType == XmlNodeType.Element)
                    {
                        if (lInputTextReader.Name == "OptSQL")
                        {
                            // Without the ID attribute SQLID keeps its current value; a
                            // non-integer string makes int.Parse throw FormatException.
                            lstrSQLID = lInputTextReader.GetAttribute("ID");
                            if (lstrSQLID != null)
                                SQLID = int.Parse(lstrSQLID);
                        }
                        else if (lInputTextReader.Name == "SQLText")
                        {
                            FSQLText = TXMLOperator.readNodeValue(lInputTextReader);
                        }
                        else if (lInputTextReader.Name == "SQLInformation")
                        {
                            FSQLInfo = TXMLOperator.readNodeValue(lInputTextReader);
                        }
                        else if (lInputTextReader.Name == "Alert")
                        {
                            // Parameters are collected in document order, so the first AltPara
                            // fills {0} in the alert template, the second {1}, and so on.
                            List<string> lalpara = new List<string>(0);
                            String lAlertCode = lInputTextReader.GetAttribute("altcode");

                            // ReadSubtree confines the inner loop to this Alert element, so
                            // AltPara elements outside it are not collected.
                            XmlReader lsubInputTextReader = lInputTextReader.ReadSubtree();
                            lsubInputTextReader.MoveToContent();
                            do
                            {
                                if (lsubInputTextReader.Name.Equals("AltPara"))
                                {
                                    lalpara.Add(TXMLOperator.readNodeValue(lsubInputTextReader));
                                }

                            } while (lsubInputTextReader.Read());

                            // Example: a template with {0} and {1} and AltPara values t1 and 5
                            // yields that text with t1 and 5 substituted; more placeholders than
                            // parameters makes String.Format throw FormatException.
                            FAlert = String.Format(rcOptAltMsg.ResourceManager.GetString(lAlertCode), lalpara.ToArray());
                        }
                        else if (lInputTextReader.Name == "ExplainPlan")
                        {
                            FPlanXML = TXMLOperator.readNodeTreeString(lInputTextReader);
                        }
                        else if (lInputTextReader.Name == "DBMSXPlan")
                        {
                            // gotoNode is called with "Plan" first, so the subtree text is read
                            // from where that call leaves the reader.
                            TXMLOperator.gotoNode(lInputTextReader, "Plan");
                            FDBMSXPlanXML = TXMLOperator.readNodeTreeString(lInputTextReader);
                        }
                        else if (lInputTextReader.Name == "HighlightList")
                        {
                            FHighlights = TXMLOperator.readNodeTreeString(lInputTextReader);
                        }
                    }
                    if (bIsContinue)
                        lInputTextReader.Read();
                }
            }
            finally
            {
                // Closing the XmlReader leaves the StringReader open (CloseInput defaults to
                // false), so both are closed; the null checks cover a failure in Create.
                if (lInputTextReader != null)
                    lInputTextReader.Close();
                if (lstringReader != null)
                    lstringReader.Close();
            }
        }

        /// <summary>
        /// Produces an OptSQL element holding an ID child whose value sits in a CDATA section; with
        /// SQLID at -1 the element is empty.
        /// </summary>
        public string toXML()
        {
            StringBuilder result = new StringBuilder();

            using (XmlWriter writer = XmlWriter.Create(result, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("OptSQL");

                if (FSQLID != -1)
                {
                    writer.WriteStartElement("ID");
                    writer.WriteCData(TXMLOperator.HtmlEncode(FSQLID.ToString()));
                    writer.WriteEndElement();

                }

                // WriteEndDocument closes the still-open OptSQL element, so no explicit
                // WriteEndElement is needed for it.
                writer.WriteEndDocument();
                writer.Close();
                // The StringBuilder is read after Close so every buffered character has been
                // flushed into it.
                return result.ToString();
            }
        }

        /// <summary>
        /// Fills rcQueueCommon.Alt_Name with id; OptSQLName passes the current SQLID, so an unset
        /// one inserts "-1".
        /// </summary>
        public static string GetOptSQLName(String id)
        {
            return string.Format(rcQueueCommon.Alt_Name, id);
        }

        #endregion

        #region Internal property

        public int SQLID
        {
            get
            {
                return FSQLID;
            }
            set
            {
                FSQLID = value;
            }
        }

        public string SQLText
        {
            get
            {
                return FSQLText;
            }
            set
            {
                FSQLText = value;
            }
        }

        public string PlanXML
        {
            get
            {
                return FPlanXML;
            }
            set
            {
                FPlanXML = value;
            }
        }

        public string DBMSXPlanXML
        {
            get
            {
                return FDBMSXPlanXML;
            }
            set
            {
                FDBMSXPlanXML = value;
            }
        }


        public string Highlights
        {
            get
            {
                return FHighlights;
            }
            set
            {
                FHighlights = value;
            }
        }

        public string Alert
        {
            get
            {
                return FAlert;
            }
            set
            {
                FAlert = value;
            }
        }


        public string SQLInfo
        {
            get
            {
                return FSQLInfo;
            }
            set
            {
                FSQLInfo = value;
            }
        }

        public string StatMsg
        {
            get
            {
                return FStatMsg;
            }
            set
            {
                FStatMsg = value;
            }
        }

        public string OptSQLName
        {
            get
            {
                return GetOptSQLName(FSQLID.ToString());
            }
        }

        #endregion

        public OptSQL()
        {
        }

        /// <summary>
        /// Parses at once, so any exception from FillfromXML propagates out of the constructor and
        /// no instance is produced.
        /// </summary>
        public OptSQL(string aXML)
            : this()
        {
            FillfromXML(aXML);
        }

    }
}
