/*
 * Builds a best-practice advice item from XML. TBestPractice.FillDatafromXML walks the document
 * once. It reads id, rank and type attributes from the Advice element. It builds title and
 * description either from literal text or by formatting a resource string with child parameter
 * values. It passes the ExecuteScripts and UndoScripts subtrees to TBestPracticeScript, which
 * applies the same literal-or-resource rule to each Execute and Comment element. Resource text
 * comes from rcBestPractice and display labels from rcLabCommon.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Holds the statements built from Execute elements plus one comment text. Because this is a
    /// struct holding a List, copies share the same Executes list.
    /// </summary>
    public struct TBestPracticeScript
    {
        public List<string> Executes;
        public string Comment;

        /// <summary>
        /// aExecutes may be null, as TBestPractice passes. FillDatafromXML creates the list when
        /// the first Execute element is met.
        /// </summary>
        public TBestPracticeScript(List<string> aExecutes, string aComment)
        {
            Executes = aExecutes;
            Comment = aComment;
        }

        /// <summary>
        /// Both fields are assigned before FillDatafromXML runs, as a struct constructor requires
        /// before calling an instance method.
        /// </summary>
        public TBestPracticeScript(string aXML)
        {
            Executes = new List<string>();
            Comment = string.Empty;
            FillDatafromXML(aXML);
        }

        /// <summary>
        /// Appends to Executes and does not clear it, so a second call adds more statements.
        /// Comment is replaced by the last Comment element read.
        /// </summary>
        public void FillDatafromXML(string aXML)
        {
            string strParaNames = "";
            string strParaVals = "";
            List<string> resValues = new List<string>(0);
            List<string> paraValues = new List<string>(0);

            using ( StringReader   stringReader = new StringReader(s: aXML))
            using ( XmlReader      xmlPortion = XmlReader.Create((TextReader) stringReader))
            {
                xmlPortion.MoveToContent();

                do
                {
                    if (xmlPortion.NodeType == XmlNodeType.Element)
                    {
                        if (xmlPortion.Name == C_BestPractice.Execute)
                        {

                            // Without an ExecuteCode attribute, the element's text is taken as the
                            // statement. With one, the attribute names a resource format string
                            // whose arguments come from ExecutePara children.
                            strParaVals = xmlPortion.GetAttribute(name: C_BestPractice.ExecuteCode);
                            if (Executes == null) Executes = new List<string>();
                            if(string.IsNullOrEmpty(value: strParaVals))
                                Executes.Add(item:  TXMLOperator.readNodeValue(xmlPortion: xmlPortion)); 
                            else
                            {
                                resValues.Clear();
                                // ReadSubtree confines this inner loop to the Execute element's
                                // descendants, leaving the outer reader to continue from there.
                                XmlReader xmlType = xmlPortion.ReadSubtree();
                                xmlType.MoveToContent();
                                do
                                {
                                    if (xmlType.Name.Equals(value: C_BestPractice.ExecutePara))
                                    {
                                        if (xmlType.HasAttributes)
                                        {
                                            paraValues.Clear();
                                            // Example: if ExecuteParaCode1 names a resource "x",
                                            // ExecuteParaCode2 names "y", and the ExecutePara text
                                            // is "{0}.{1}", the argument added is "x.y".
                                            paraValues.Add(item: rcBestPractice.ResourceManager.GetString(name: xmlType.GetAttribute(name: C_BestPractice.ExecuteParaCode1)));
                                            paraValues.Add(item:  rcBestPractice.ResourceManager.GetString(name: xmlType.GetAttribute(name: C_BestPractice.ExecuteParaCode2)));
                                            string temp =   TXMLOperator.readNodeValue(xmlPortion: xmlType);
                                            
                                            strParaNames = string.Format(format: temp,  args: paraValues.ToArray());
                                            resValues.Add(item: strParaNames);

                                        }
                                        else
                                        {
                                            resValues.Add(item:  TXMLOperator.readNodeValue(xmlPortion: xmlType));
                                        }

                                    }
                                } while (xmlType.Read());


                                if (Executes == null) Executes = new List<string>();
                                // Arguments fill placeholders in order, so three ExecutePara
                                // children feed {0}, {1} and {2}. A format using an index beyond
                                // the collected count throws FormatException.
                                Executes.Add(item: string.Format(format: rcBestPractice.ResourceManager.GetString(name: strParaVals), args: resValues.ToArray()));
                            }
                        }
                        else if (xmlPortion.Name == C_BestPractice.Comment)
                        {
                            // Comment follows the Execute rule: literal text when CommentCode is
                            // absent, otherwise a resource format filled from CommentPara children
                            // without nested resource lookups.
                            strParaVals = xmlPortion.GetAttribute(name: C_BestPractice.CommentCode);
                            if (string.IsNullOrEmpty(value: strParaVals))
                                Comment = TXMLOperator.readNodeValue(xmlPortion: xmlPortion);
                            else
                            {
                                resValues.Clear();
                                XmlReader xmlType = xmlPortion.ReadSubtree();
                                xmlType.MoveToContent();
                                do
                                {
                                    if (xmlType.Name.Equals(value: C_BestPractice.CommentPara))
                                    {
                                        resValues.Add(item: TXMLOperator.readNodeValue(xmlPortion: xmlType));
                                    }
                                } while (xmlType.Read());

                                Comment = string.Format(format: rcBestPractice.ResourceManager.GetString(name: strParaVals), args: resValues.ToArray());
                            }
                        }
                    }
                } while (xmlPortion.Read());
            }
        }
    }

    /// <summary>
    /// One advice item with its title, description, classification and execute/undo scripts, filled
    /// once from XML by the constructor or FillDatafromXML.
    /// </summary>
    public class TBestPractice
    {
        private string FTitle;
        private string FDesc;
        private int FID;
        private int FHelpID;
        private int FRank;
        private TBestPracticeType FType;
        private TBestPracticeSubType FSubType;
        private string FCategory;
        private List<string> FExplanations;
        private string FChildren;
        private string FDbObjects;
        private string FExclusions;
        /// <summary>
        /// These struct properties return copies, but a copy's Executes list is the same list
        /// object as the stored one.
        /// </summary>
        private TBestPracticeScript FExecuteScripts;
        private TBestPracticeScript FUndoScripts;

        public string Title
        {
            get { return FTitle; }
        }

        public string Desc
        {
            get { return FDesc; }
        }

        public int ID
        {
            get { return FID; }
        }

        public int HelpID
        {
            get { return FHelpID; }
        }

        public int Rank
        {
            get { return FRank; }
        }

        public TBestPracticeType Type
        {
            get { return FType; }
        }

        public TBestPracticeSubType SubType
        {
            get { return FSubType; }
        }

        public TBestPracticeScript ExecuteScripts
        {
            get
            {
                return FExecuteScripts;
            }

            set
            {
                this.FExecuteScripts = value;
            }
        }

        public TBestPracticeScript UndoScripts
        {
            get
            {
                return FUndoScripts;
            }

            set
            {
                this.FUndoScripts = value;
            }
        }

        /// <summary>
        /// Type and subtype start as NotAssigned and the scripts start with a null list. The
        /// numeric fields stay 0 and FCategory stays null until an Advice element is read.
        /// </summary>
        public TBestPractice()
        {
            FTitle = string.Empty;
            FDesc = string.Empty;
            FType = TBestPracticeType.NotAssigned;
            FSubType = TBestPracticeSubType.NotAssigned;
            FExplanations = new List<string>();
            FExecuteScripts = new TBestPracticeScript(null, string.Empty);
            FUndoScripts = new TBestPracticeScript(null, string.Empty);
        }

        /// <summary>
        /// Chains to the default constructor so that elements absent from the XML leave their
        /// defaults in place.
        /// </summary>
        public TBestPractice(string aXML):this()
        {
            FillDatafromXML(aXML);
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "Text" or a missing attribute (null) yields
        /// NotAssigned.
        /// </summary>
        private TBestPracticeType TranslateToType(string aType)
        {
            TBestPracticeType resType = TBestPracticeType.NotAssigned;
            switch (aType)
            {
                case "text":
                    resType = TBestPracticeType.Text;
                    break;
                case "DDL":
                    resType = TBestPracticeType.DDL;
                    break;
                case "Group":
                    resType = TBestPracticeType.Group;
                    break;
                case "SqlRewrite":
                    resType = TBestPracticeType.SQLRewrite;
                    break;
                default:
                    break;
            }
            return resType;
        }

        /// <summary>
        /// Returns the localised label for a type, or an empty string for NotAssigned or any
        /// unlisted value.
        /// </summary>
        public string TranslateToType_DisplayText(TBestPracticeType aType)
        {
            string resType = string.Empty;
            switch (aType)
            {
                case TBestPracticeType.Text:
                    resType = rcLabCommon.BestPracticeType_Text;
                    break;
                case TBestPracticeType.DDL:
                    resType = rcLabCommon.BestPracticeType_DDL;
                    break;
                case TBestPracticeType.Group:
                    resType = rcLabCommon.BestPracticeType_Group;
                    break;
                case TBestPracticeType.SQLRewrite:
                    resType = rcLabCommon.BestPracticeType_SQLRewrite;
                    break;
                default:
                    break;
            }
            return resType;
        }

        /// <summary>
        /// Only these three exact strings map to a subtype; anything else, including null, gives
        /// NotAssigned.
        /// </summary>
        private TBestPracticeSubType TranslateToSubType(string aType)
        {
            TBestPracticeSubType resType = TBestPracticeSubType.NotAssigned;
            switch (aType)
            {
                case "CREATE INDEX":
                    resType = TBestPracticeSubType.CreateIndex;
                    break;
                case "ALTER TABLE":
                    resType = TBestPracticeSubType.AlterTable;
                    break;
                case "ALTER SESSION":
                    resType = TBestPracticeSubType.AlterSession;
                    break;
                default:
                    break;
            }
            return resType;
        }

        /// <summary>
        /// Fields are overwritten as their elements are met. Elements absent from aXML keep their
        /// earlier values, so a later call updates rather than resets.
        /// </summary>
        public void FillDatafromXML(string aXML)
        {
            string strParaVals = "";
            List<string> paraValues = new List<string>(0);

            using ( StringReader   stringReader = new StringReader(s: aXML))
            using ( XmlReader      xmlPortion = XmlReader.Create((TextReader) stringReader))
            {
                xmlPortion.MoveToContent();

                do
                {
                    if (xmlPortion.NodeType == XmlNodeType.Element)
                    {
                        if (xmlPortion.Name == C_BestPractice.ExecuteScripts)
                        {
                            // The element's markup is handed to TBestPracticeScript, which parses
                            // it with its own reader.
                            FExecuteScripts = new TBestPracticeScript(aXML: TXMLOperator.readNodeTreeString(xmlPortion));
                        }
                        else if (xmlPortion.Name == C_BestPractice.UndoScripts)
                        {
                            FUndoScripts = new TBestPracticeScript(aXML: TXMLOperator.readNodeTreeString(xmlPortion));
                        }
                        else if ((xmlPortion.Name == C_BestPractice.Explanations)
                                 || (xmlPortion.Name == C_BestPractice.Children)
                                 || (xmlPortion.Name == C_BestPractice.DbObjects)
                                 || (xmlPortion.Name == C_BestPractice.Exclusions))
                        {
                        }
                        else if (xmlPortion.Name == C_BestPractice.Advice)
                        {
                            // A missing type or subtype attribute gives null, which translates to
                            // NotAssigned.
                            strParaVals = xmlPortion.GetAttribute(name: C_BestPractice.Advice_type);
                            FType = TranslateToType(aType: strParaVals);

                            strParaVals = xmlPortion.GetAttribute(name: C_BestPractice.Advice_subtype);
                            FSubType = TranslateToSubType(aType: strParaVals);

                            // int.Parse throws if id, help_id or rank is missing or not an
                            // integer. Parsing then stops with the type, subtype and any earlier
                            // elements already stored.
                            FID = int.Parse(s: xmlPortion.GetAttribute(name: C_BestPractice.Advice_id));
                            FHelpID = int.Parse(s: xmlPortion.GetAttribute(name: C_BestPractice.Advice_help_id));
                            FRank = int.Parse(s: xmlPortion.GetAttribute(name: C_BestPractice.Advice_rank));

                            FCategory = xmlPortion.GetAttribute(name: C_BestPractice.Advice_category);
                        }
                        else if (xmlPortion.Name == C_BestPractice.Title_h)
                        {
                            //Title_h
                            strParaVals = xmlPortion.GetAttribute(name: C_BestPractice.TitleCode);
                            // Title example: TitleCode names a resource "{0} on {1}" and two
                            // TitlePara children read "a" and "b", giving the title "a on b". With
                            // no TitleCode, the element's own text is the title.
                            if (string.IsNullOrEmpty(value: strParaVals))
                                FTitle = TXMLOperator.readNodeValue(xmlPortion: xmlPortion);
                            else
                            {
                                paraValues.Clear();
                                XmlReader xmlType = xmlPortion.ReadSubtree();
                                xmlType.MoveToContent();
                                do
                                {
                                    if (xmlType.Name.Equals(value: C_BestPractice.TitlePara))
                                    {
                                        paraValues.Add(item: TXMLOperator.readNodeValue(xmlPortion: xmlType));
                                    }
                                } while (xmlType.Read());

                                FTitle = string.Format(format: rcBestPractice.ResourceManager.GetString(name: strParaVals), args: paraValues.ToArray());
                            }
                        }
                        else if (xmlPortion.Name == C_BestPractice.Description_h)
                        {
                            //Description_h
                            strParaVals = xmlPortion.GetAttribute(name: C_BestPractice.DescriptionCode);
                            // Description uses the same rule as the title, with DescriptionCode as
                            // the resource key and DescriptionPara children as arguments in order.
                            if (string.IsNullOrEmpty(value: strParaVals))
                                FDesc = TXMLOperator.readNodeValue(xmlPortion: xmlPortion);
                            else
                            {
                                paraValues.Clear();
                                XmlReader xmlType = xmlPortion.ReadSubtree();
                                xmlType.MoveToContent();
                                do
                                {
                                    if (xmlType.Name.Equals(value: C_BestPractice.DescriptionPara))
                                    {
                                        paraValues.Add(item: TXMLOperator.readNodeValue(xmlPortion: xmlType));
                                    }
                                } while (xmlType.Read());

                                FDesc = string.Format(format: rcBestPractice.ResourceManager.GetString(name: strParaVals), args: paraValues.ToArray());
                            }
                        }
                    }
                } while (xmlPortion.Read());
            }
        }
    }
}
