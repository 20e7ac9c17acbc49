/*
 * Holds one scanned SQL statement from a tuning queue: its timings, plan costs, improvement
 * figures, bind variables, related objects and the optimized alternatives found for it. It moves
 * that state to and from XML. FillfromXML walks a document node by node, dispatches on element
 * names into the private fields, and hands OptSQL elements to loadOptSQL, which merges
 * alternatives by SQL ID into the shared dictionary. toXML writes back only a subset: ID, status,
 * comment, schemas, criterion, bind variables and each alternative's own XML. Numeric and time
 * fields start at -1, and the constructors create the alternatives dictionary before any parsing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using System.IO;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// A mutable state holder with plain get/set properties over most fields. Bind-variable status,
    /// progress and the run-time-info flag have only getters, so in this class only FillfromXML
    /// assigns them.
    /// </summary>
    public class ScanedSQL
    {
        #region private definitions

        /// <summary>
        /// Element names for the bind-variable block. toXML writes the container plus one child per
        /// variable. FillfromXML matches only the child name and steps through the container like
        /// any unknown node, so renaming either constant changes the format in both directions.
        /// </summary>
        const string C_ScanBindVars_Node = "Binds";
        const string C_ScanBindVar_Node = "Bind";

        /// <summary>
        /// -1 marks an unassigned ID. toXML omits the ID element for it, and SQLName then formats
        /// its fallback with 0.
        /// </summary>
        private int FSQLID = -1;

        private string FSQLName;
        /// <summary>
        /// Created lazily on the first NextAction element, so it stays null when a document has
        /// none.
        /// </summary>
        private List<TNextUserAction> FNextActionList;
        private TSQLClassification FClassification = TSQLClassification.Default;
        private TUserAction FUserAction = TUserAction.Default;
        private TUserActionHint FActionComment = TUserActionHint.Default;

        /// <summary>
        /// The improvement percentages and plan-cost improvements use -1 for no value. FillfromXML
        /// also writes -1 back when an element's text is an empty string, overwriting any earlier
        /// value.
        /// </summary>
        private float FImprovementElap = -1f;
        private float FImprovementResp = -1f;
        private float FImprovementPlan = -1f;
        /// <summary>
        /// Kept as raw element text, unlike the float improvement fields beside it, so no parsing
        /// can fail on it.
        /// </summary>
        private string FImprovementUD;
        private float FPlanCostImpElap = -1f;
        private float FPlanCostImpResp = -1f;
        private float FPlanCostImpUD = -1f;

        private string FIntelligeceLevel;
        private string FParsingSchema;
        private string FOptParsingSchema;
        private string FExeParsingSchema;
        private string FComment;

        /// <summary>
        /// Changed from XML only by one of four exact strings in FillfromXML; exposed without a
        /// setter.
        /// </summary>
        private TBindVarStatus FBindVarStatus = TBindVarStatus.Default;
        private TOptQStatus FScanSQLStatus = TOptQStatus.Default;

        private int FRowCount = -1;

        private TOptOptions FOptOptions;

        /// <summary>
        /// Read from integer element text and written as an integer attribute, so the numeric
        /// values of the enum members form part of the XML format.
        /// </summary>
        private TBestAltCriteria FBestOptCriterion = TBestAltCriteria.Default;
        private string FBestOptAltElap;
        private string FBestOptAltResp;
        private string FBestOptAltPlan;
        private string FUserDefinedAlt;

        /// <summary>
        /// A span of -1 millisecond stands for no timing. XML replaces it only when the matching
        /// attribute is present, so a missing attribute leaves the negative span in place.
        /// </summary>
        private TimeSpan FOriginalSQLElapsedTime = new TimeSpan(0, 0, 0, 0, -1);
        private TimeSpan FOriginalSQLResponsedTime = new TimeSpan(0, 0, 0, 0, -1);

        private TimeSpan FUDElapsedTime = new TimeSpan(0, 0, 0, 0, -1);
        private TimeSpan FUDResponsedTime = new TimeSpan(0, 0, 0, 0, -1);

        private TimeSpan FBestAltElapElapsedTime = new TimeSpan(0, 0, 0, 0, -1);
        private TimeSpan FBestAltElapResponsedTime = new TimeSpan(0, 0, 0, 0, -1);

        private TimeSpan FBestAltRespElapsedTime = new TimeSpan(0, 0, 0, 0, -1);
        private TimeSpan FBestAltRespResponsedTime = new TimeSpan(0, 0, 0, 0, -1);

        private TimeSpan FBestAltPlanElapsedTime = new TimeSpan(0, 0, 0, 0, -1);
        private TimeSpan FBestAltPlanResponsedTime = new TimeSpan(0, 0, 0, 0, -1);

        /// <summary>
        /// Plan costs use -1 until a PlanCost attribute on the root or on a best-alternative
        /// element supplies a value.
        /// </summary>
        private double FOriginalPlanCost = -1d;

        private double FBestAltUDPlanCost = -1d;
        private double FBestAltElapPlanCost = -1d;
        private double FBestAltRespPlanCost = -1d;
        private double FBestAltPlanPlanCost = -1d;

        /// <summary>
        /// Stays -1 until an OptStatus element carries a Percent attribute; it has no public
        /// setter.
        /// </summary>
        private int FProgress = -1;

        /// <summary>
        /// Optimized alternatives keyed by their SQLID. The constructor creates the dictionary and
        /// loadOptSQL fills or merges into it, so it must not be null when an OptSQL element is
        /// parsed.
        /// </summary>
        private Dictionary<int, OptSQL> FOptSQL;
        /// <summary>
        /// These start as empty lists rather than null, so the Add calls in FillfromXML and the
        /// Count check in toXML work without a null test.
        /// </summary>
        private List<TBindVar> FBindVars = new List<TBindVar>(0);
        private List<TSQLRelatedDBObject> FSQLRelatedDBObj = new List<TSQLRelatedDBObject>(0);
        private TPARepositoryInfo FPARepInfo;

        private TSQLStatementType FSQLStatementType = TSQLStatementType.Other;

        /// <summary>
        /// The statement's position in its source text. Each value is -1 until a Position element
        /// supplies that one attribute; the four are set independently, so a partial element leaves
        /// the rest at -1.
        /// </summary>
        private int FLine = -1;
        private int FCol = -1;
        private int FOffSet = -1;
        private int FLength = -1;

        /// <summary>
        /// True only when an EmptyJob element holds exactly the text 1.
        /// </summary>
        private bool FEmptyOptAlt = false;

        private bool FIsNoRunTimeInfo;

        private string FSQLText = null;
        private string FConvertedSQL;
        /// <summary>
        /// Both plan fields hold XML subtree strings as read, not parsed objects.
        /// </summary>
        private string FPlanXML = null;
        private string FDBMSXPlanXML = null;
        private string FHighlights;
        private string FStatMsg;

        private string FErrorMsg;

        private string FClassificationRule;

        /// <summary>
        /// Null until a ConversionList or Conversion element is seen.
        /// </summary>
        private List<TConversion> FConversionList;

        private bool FExecAfterOpt;

        private bool FNewladded;

        #endregion

        #region class method/functions

        /// <summary>
        /// Reads the whole XML string in one forward pass and copies recognized elements into the
        /// fields; unknown elements are stepped over. Fields whose elements are absent keep their
        /// current values. Bind variables, next actions and related objects are appended to, so
        /// calling this twice on one instance adds entries rather than replacing them. Only a
        /// ConversionList element clears its list first.
        /// </summary>
        public void FillfromXML(string aXML)
        {
            // Scratch values for a single Bind element. The Bind branch resets them each time, so
            // no value leaks from one variable to the next.
            string id = "";
            string clientid = "";
            string name = "";
            bool isNull = false;
            string dataType = "";
            string value = "";

            // Cleared only after loadOptSQL, which moves the reader itself. Otherwise the loop
            // steps one node ahead after each dispatch.
            bool doRead = true;
            int iValue;

            string sValue;

            var sr = new StringReader(aXML);
            using (XmlReader reader = XmlReader.Create(sr))
            {
                while (!reader.EOF)
                {
                    doRead = true;
                    // MoveToContent skips whitespace, comments, processing instructions and the
                    // declaration, so the name tests below see elements, text or end tags only.
                    reader.MoveToContent();

                    // Only start tags are dispatched. End tags and text nodes fall through to the
                    // Read at the bottom of the loop.
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // The root element carries the original statement's ID, timings and plan
                        // cost as attributes, and each is applied only when present.
                        if (reader.Name == "ScanSQL")
                        {
                            sValue = reader.GetAttribute("ID");
                            if (sValue != null)
                            {
                                // Int32.Parse throws FormatException on text that is not an
                                // integer, which ends the whole load with an exception.
                                FSQLID = Int32.Parse(sValue);
                            }
                            sValue = reader.GetAttribute("ElaspedTime");
                            if (sValue != null)
                            {
                                // Times are stored as fractions of a day: a parsed value of 0.5
                                // becomes a 12-hour TimeSpan, and 1.5 becomes 36 hours.
                                FOriginalSQLElapsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(sValue));
                            }

                            sValue = reader.GetAttribute("ResponsedTime");
                            if (sValue != null)
                            {
                                FOriginalSQLResponsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(sValue));
                            }

                            sValue = reader.GetAttribute("PlanCost");
                            if (sValue != null)
                            {
                                FOriginalPlanCost = TCommon.TryParseDoubleWithConversion(sValue);
                            }
                        }
                        else if (reader.Name == "Name")
                        {
                            FSQLName = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "Class")
                        {
                            // The class text is converted through OptQStatusConversion; null text
                            // keeps the current classification.
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue != null)
                            {
                                FClassification = OptQStatusConversion.StringToSQLClassification(sValue);
                            }
                        }
                        else if (reader.Name == "ScannedSQLStatus")
                        {
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue != null)
                            {
                                FScanSQLStatus = OptQStatusConversion.StringToOptQStatus(sValue);
                            }
                        }
                        else if (reader.Name == "UserAction")
                        {
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue != null)
                            {
                                FUserAction = OptQStatusConversion.StringToUserAction(sValue);
                            }
                        }
                        else if (reader.Name == "ActionComment")
                        {
                            // The text is converted even when null. When the hint maps to Error,
                            // the same raw text is also stored as the error message, which the
                            // ErrorMsg property then returns.
                            sValue = TXMLOperator.readNodeValue(reader);
                            FActionComment = OptQStatusConversion.StringToUserActionHint(sValue);
                            if (FActionComment == TUserActionHint.Error)
                            {
                                FErrorMsg = sValue;
                            }
                        }
                        else if (reader.Name == "NextAction")
                        {
                            // Each NextAction element appends one entry in document order. Nothing
                            // clears earlier entries, so repeated loads accumulate.
                            if (FNextActionList == null)
                            {
                                FNextActionList = new List<TNextUserAction>(0);
                            }

                            FNextActionList.Add(OptQStatusConversion.StingToNextUserAction(TXMLOperator.readNodeValue(reader)));
                        }
                        else if (reader.Name == "ImprovementElap")
                        {
                            // An empty element gives -1, the same as no value at all. Any other
                            // text goes through the float parser.
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue == String.Empty)
                            {
                                FImprovementElap = -1;
                            }
                            else
                            {
                                FImprovementElap = TCommon.TryParseFloatWithConversion(sValue);
                            }
                        }
                        else if (reader.Name == "ImprovementResp")
                        {
                            // Same rule as ImprovementElap: empty text resets to -1.
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue == String.Empty)
                            {
                                FImprovementResp = -1;
                            }
                            else
                            {
                                FImprovementResp = TCommon.TryParseFloatWithConversion(sValue);
                            }
                        }
                        else if (reader.Name == "ImprovementPlan")
                        {
                            // Same empty-means -1 rule for the plan improvement figure.
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue == String.Empty)
                            {
                                FImprovementPlan = -1;
                            }
                            else
                            {
                                FImprovementPlan = TCommon.TryParseFloatWithConversion(sValue);
                            }
                        }
                        else if (reader.Name == "ImprovementUD")
                        {
                            // Kept as text, so an empty element stores an empty string rather than
                            // -1.
                            FImprovementUD = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "ImpPlanCostElsp")
                        {
                            // The three plan-cost improvement elements follow the same rule. Empty
                            // text resets the field to -1 even if an earlier element or load had
                            // set it.
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue == String.Empty)
                            {
                                FPlanCostImpElap = -1;
                            }
                            else
                            {
                                FPlanCostImpElap = TCommon.TryParseFloatWithConversion(sValue);
                            }
                        }
                        else if (reader.Name == "ImpPlanCostResp")
                        {
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue == String.Empty)
                            {
                                FPlanCostImpResp = -1;
                            }
                            else
                            {
                                FPlanCostImpResp = TCommon.TryParseFloatWithConversion(sValue);
                            }
                        }
                        else if (reader.Name == "ImpPlanCostUD")
                        {
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue == String.Empty)
                            {
                                FPlanCostImpUD = -1;
                            }
                            else
                            {
                                FPlanCostImpUD = TCommon.TryParseFloatWithConversion(sValue);
                            }
                        }
                        else if (reader.Name == "IntelligeceLevel")
                        {
                            // The level, the schema names and the comment are copied as raw text
                            // with no conversion.
                            FIntelligeceLevel = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "ParsingSchema")
                        {
                            FParsingSchema = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "OptParsingSchema")
                        {
                            FOptParsingSchema = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "ExeParsingSchema")
                        {
                            FExeParsingSchema = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "Comment")
                        {
                            FComment = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "StatementType")
                        {
                            // Converted by TOracleCommonString; null text leaves the statement
                            // type at Other or its last value.
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue != null)
                            {
                                FSQLStatementType = TOracleCommonString.StringToSQLStatementType(sValue);
                            }
                        }
                        else if (reader.Name == "UDBestOptSQLID")
                        {
                            // Each best-alternative element carries that alternative's timings and
                            // plan cost as attributes, with its element text stored in the
                            // matching string field. The attributes are read first, while the
                            // reader still sits on the start tag, and only then is readNodeValue
                            // called.
                            sValue = reader.GetAttribute("ElaspedTime");
                            if (sValue != null)
                            {
                                FUDElapsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(sValue));
                            }

                            sValue = reader.GetAttribute("ResponsedTime");
                            if (sValue != null)
                            {
                                FUDResponsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(sValue));
                            }

                            sValue = reader.GetAttribute("PlanCost");
                            if (sValue != null)
                            {
                                FBestAltUDPlanCost = TCommon.TryParseDoubleWithConversion(sValue);
                            }

                            FUserDefinedAlt = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "BestOptSQLIDElap")
                        {
                            // Same layout for the alternative chosen by elapsed time.
                            sValue = reader.GetAttribute("ElaspedTime");
                            if (sValue != null)
                            {
                                FBestAltElapElapsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(sValue));
                            }

                            sValue = reader.GetAttribute("ResponsedTime");
                            if (sValue != null)
                            {
                                FBestAltElapResponsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(sValue));
                            }

                            sValue = reader.GetAttribute("PlanCost");
                            if (sValue != null)
                            {
                                FBestAltElapPlanCost = TCommon.TryParseDoubleWithConversion(sValue);
                            }

                            FBestOptAltElap = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "BestOptSQLIDResp")
                        {
                            // Same layout for the alternative chosen by response time.
                            sValue = reader.GetAttribute("ElaspedTime");
                            if (sValue != null)
                            {
                                FBestAltRespElapsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(sValue));
                            }

                            sValue = reader.GetAttribute("ResponsedTime");
                            if (sValue != null)
                            {
                                FBestAltRespResponsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(sValue));
                            }

                            sValue = reader.GetAttribute("PlanCost");
                            if (sValue != null)
                            {
                                FBestAltRespPlanCost = TCommon.TryParseDoubleWithConversion(sValue);
                            }

                            FBestOptAltResp = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "BestOptSQLIDPlan")
                        {
                            // Same layout for the alternative chosen by plan cost.
                            sValue = reader.GetAttribute("ElaspedTime");
                            if (sValue != null)
                            {
                                FBestAltPlanElapsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(sValue));
                            }

                            sValue = reader.GetAttribute("ResponsedTime");
                            if (sValue != null)
                            {
                                FBestAltPlanResponsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(sValue));
                            }

                            sValue = reader.GetAttribute("PlanCost");
                            if (sValue != null)
                            {
                                FBestAltPlanPlanCost = TCommon.TryParseDoubleWithConversion(sValue);
                            }

                            FBestOptAltPlan = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "BestOptCriterion")
                        {
                            // Text that is not an integer keeps the current criterion, as does a
                            // literal -1 or a null value.
                            iValue = -1;
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue != null)
                            {
                                if (!Int32.TryParse(sValue, out iValue))
                                {
                                    iValue = -1;
                                }
                            }

                            if (iValue != -1)
                            {
                                // Any integer other than -1 is cast straight to the enum, so text
                                // 2 selects the member with value 2, and a number with no named
                                // member is stored as is.
                                FBestOptCriterion = (TBestAltCriteria)iValue;
                            }
                        }
                        else if (reader.Name == "BindVarStatus")
                        {
                            // Only four exact, case-sensitive strings are recognized, and any
                            // other text leaves the status unchanged. The stored names differ from
                            // the enum member names; for example NoBindVar maps to
                            // NoBindVariables.
                            sValue = TXMLOperator.readNodeValue(reader);
                            if (sValue != null)
                            {
                                if (sValue == "None")
                                {
                                    FBindVarStatus = TBindVarStatus.None;
                                }
                                else if (sValue == "NoBindVar")
                                {
                                    FBindVarStatus = TBindVarStatus.NoBindVariables;
                                }
                                else if (sValue == "ValuesRequest")
                                {
                                    FBindVarStatus = TBindVarStatus.ValuesRequested;
                                }
                                else if (sValue == "ValuesFillAlready")
                                {
                                    FBindVarStatus = TBindVarStatus.ValuesFilled;
                                }
                            }
                        }
                        else if (reader.Name == "RowCount")
                        {
                            // Unlike the improvement fields there is no empty-text fallback here.
                            // Int32.Parse throws on empty or non-numeric text and on null.
                            FRowCount = Int32.Parse(TXMLOperator.readNodeValue(reader));
                        }
                        else if (reader.Name == "Position")
                        {
                            // Each position attribute is applied only when present; any that is
                            // present must be an integer or Int32.Parse throws.
                            sValue = reader.GetAttribute("OffSet");
                            if (sValue != null)
                            {
                                FOffSet = Int32.Parse(sValue);
                            }

                            sValue = reader.GetAttribute("Line");
                            if (sValue != null)
                            {
                                FLine = Int32.Parse(sValue);
                            }

                            sValue = reader.GetAttribute("Col");
                            if (sValue != null)
                            {
                                FCol = Int32.Parse(sValue);
                            }
                            // The attribute is named SQLLength in XML but feeds the Length
                            // property.
                            sValue = reader.GetAttribute("SQLLength");
                            if (sValue != null)
                            {
                                FLength = Int32.Parse(sValue);
                            }
                        }
                        else if (reader.Name == "SQLText")
                        {
                            FSQLText = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "ExplainPlan")
                        {
                            // The ExplainPlan subtree is kept as a string for later use.
                            FPlanXML = TXMLOperator.readNodeTreeString(reader);
                        }
                        else if (reader.Name == "DBMSXPlan")
                        {
                            // The reader is first sent to a Plan node through gotoNode, and the
                            // subtree read from there is kept as the DBMS plan XML.
                            TXMLOperator.gotoNode(reader, "Plan");
                            FDBMSXPlanXML = TXMLOperator.readNodeTreeString(reader);
                        }
                        else if (reader.Name == "HighlightList")
                        {
                            FHighlights = TXMLOperator.readNodeTreeString(reader);
                        }
                        else if (reader.Name == "Rule" || reader.Name == "SQLClassification")
                        {
                            // Both element names feed the same field, so if a document has both,
                            // the one that appears later wins.
                            FClassificationRule = TXMLOperator.readNodeTreeString(reader);
                        }
                        else if (reader.Name == "ConversionList")
                        {
                            // A ConversionList element starts a fresh list, dropping conversions
                            // from an earlier load. Conversion elements after it are then added
                            // one by one.
                            if (FConversionList == null)
                            {
                                FConversionList = new List<TConversion>(0);
                            }
                            else if (FConversionList.Count > 0)
                            {
                                FConversionList.Clear();
                            }
                        }
                        else if (reader.Name == "Conversion")
                        {
                            // The list is created here too, so Conversion elements are accepted
                            // even without a ConversionList wrapper.
                            if (FConversionList == null)
                            {
                                FConversionList = new List<TConversion>(0);
                            }

                            FConversionList.Add(new TConversion(TXMLOperator.readNodeTreeString(reader)));
                        }
                        else if (reader.Name == "ConvertedSQL")
                        {
                            FConvertedSQL = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "OptStatus")
                        {
                            sValue = reader.GetAttribute("Percent");
                            if (sValue != null)
                            {
                                // Percent must be an integer text; Int32.Parse throws otherwise.
                                FProgress = Int32.Parse(sValue);
                            }
                            sValue = reader.GetAttribute("Subtype");
                            if (sValue != null)
                            {
                                FStatMsg = sValue.ToString();
                            }
                        }
                        else if (reader.Name == C_ScanBindVar_Node)
                        {
                            // The bind attribute locals are reset for each Bind element, so a
                            // missing attribute gets an empty string, or false for null.
                            // Boolean.Parse throws on anything but true or false, ignoring case.
                            id = "";
                            clientid = "";
                            name = "";
                            isNull = false;
                            dataType = "";
                            value = "";
                            sValue = reader.GetAttribute("id");
                            if (sValue != null)
                            {
                                id = sValue.ToString();
                            }
                            sValue = reader.GetAttribute("clientid");
                            if (sValue != null)
                            {
                                clientid = sValue.ToString();
                            }
                            sValue = reader.GetAttribute("name");
                            if (sValue != null)
                            {
                                name = sValue.ToString();
                            }
                            sValue = reader.GetAttribute("null");
                            if (sValue != null)
                            {
                                isNull = Boolean.Parse(sValue);
                            }
                            sValue = reader.GetAttribute("datatype");
                            if (sValue != null)
                            {
                                dataType = sValue.ToString();
                            }
                            sValue = reader.GetAttribute("value");
                            if (sValue != null)
                            {
                                value = sValue.ToString();
                            }
                            // Each Bind element adds one TBindVar. The list is not cleared first,
                            // so reloading the same XML into one instance duplicates every
                            // variable.
                            FBindVars.Add(new TBindVar(id, clientid, name, isNull, dataType, value));

                        }
                        else if (reader.Name == "SQLRelatedDBObj")
                        {
                            string sOwner = null;
                            string sName = null;
                            // Expects Owner to be the next content node and Name the one after it;
                            // whitespace and comments in between are skipped. If either does not
                            // match, that part stays null and the object is still added.
                            reader.Read();
                            reader.MoveToContent();
                            if (reader.Name == "Owner")
                            {
                                sOwner = TXMLOperator.readNodeValue(reader);
                            }
                            reader.Read();
                            reader.MoveToContent();
                            if (reader.Name == "Name")
                            {
                                sName = TXMLOperator.readNodeValue(reader);
                            }

                            // The third constructor argument is always null from this parser.
                            FSQLRelatedDBObj.Add(new TSQLRelatedDBObject(sOwner, sName, null));
                        }
                        else if (reader.Name == "EmptyJob")
                        {
                            // Only the exact text 1 sets the flag; anything else, including true,
                            // clears it.
                            FEmptyOptAlt = TXMLOperator.readNodeValue(reader) == "1";
                        }
                        else if (reader.Name == "NoRunTimeInfo")
                        {
                            sValue = TXMLOperator.readNodeValue(reader);
                            // Case-sensitive: True or TRUE gives false here, unlike Boolean.Parse
                            // used for the bind null attribute.
                            FIsNoRunTimeInfo = sValue == "true";
                        }
                        else if (reader.Name == "ExecuteAfterOptimizing")
                        {
                            // Same exact, lower-case true test as NoRunTimeInfo.
                            FExecAfterOpt = TXMLOperator.readNodeValue(reader) == "true";
                        }
                        else if (reader.Name == "OptSQL")
                        {
                            // loadOptSQL keeps reading until the end of input, so doRead is
                            // cleared to avoid a further Read. Elements after the first OptSQL are
                            // not dispatched by this method.
                            loadOptSQL(reader);
                            doRead = false;
                        }
                        else if (reader.Name == "PARep")
                        {
                            // The PARep subtree string is passed whole to TPARepositoryInfo.
                            FPARepInfo = new TPARepositoryInfo(TXMLOperator.readNodeTreeString(reader));
                        }
                    }

                    if (doRead)
                    {
                        reader.Read();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a standalone document with a ScanSQL root and returns it as a string. Only part
        /// of the state is written, and most elements appear only when their field differs from its
        /// initial value.
        /// </summary>
        public string toXML()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter objWriter = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                objWriter.WriteStartDocument();
                objWriter.WriteStartElement("ScanSQL");
                // An ID of -1 produces no ID element at all.
                if (FSQLID != -1)
                {
                    objWriter.WriteStartElement("ID");
                    objWriter.WriteCData(TXMLOperator.HtmlEncode(FSQLID.ToString()));
                    objWriter.WriteEndElement();
                }
                // A status still at Default is left out.
                if (FScanSQLStatus != TOptQStatus.Default)
                {
                    objWriter.WriteStartElement("ScannedSQLStatus");
                    String sClass = OptQStatusConversion.OptQStatusToString(FScanSQLStatus);
                    objWriter.WriteCData(TXMLOperator.HtmlEncode(sClass));
                    objWriter.WriteEndElement();
                }
                // A null comment is skipped, but an empty string still produces an empty element.
                if (FComment != null)
                {
                    objWriter.WriteStartElement("Desc"); //for backward compatibility, must be Desc, not Comment
                    objWriter.WriteCData(TXMLOperator.HtmlEncode(FComment));
                    objWriter.WriteEndElement();
                }
                if (FParsingSchema != null)
                {
                    objWriter.WriteStartElement("ParsingSchema");
                    objWriter.WriteCData(TXMLOperator.HtmlEncode(FParsingSchema));
                    objWriter.WriteEndElement();
                }
                if (FOptParsingSchema != null)
                {
                    objWriter.WriteStartElement("OptParsingSchema");
                    objWriter.WriteCData(TXMLOperator.HtmlEncode(FOptParsingSchema));
                    objWriter.WriteEndElement();
                }
                if (FExeParsingSchema != null)
                {
                    objWriter.WriteStartElement("ExeParsingSchema");
                    objWriter.WriteCData(TXMLOperator.HtmlEncode(FExeParsingSchema));
                    objWriter.WriteEndElement();
                }

                // Always written, with the criterion as its integer enum value: a criterion whose
                // value is 1 gives Criterion="1".
                objWriter.WriteStartElement("BestOptOption");
                objWriter.WriteAttributeString("Criterion", ((int)FBestOptCriterion).ToString());
                objWriter.WriteEndElement();

                // The Binds container is written only when at least one variable exists.
                if (FBindVars.Count > 0)
                {
                    objWriter.WriteStartElement(C_ScanBindVars_Node);

                    for (int i = 0; i <= FBindVars.Count - 1; i++)
                    {
                        objWriter.WriteStartElement(C_ScanBindVar_Node);

                        objWriter.WriteAttributeString("id", FBindVars[i].ID);
                        objWriter.WriteAttributeString("clientid", FBindVars[i].ClientID);
                        objWriter.WriteAttributeString("name", FBindVars[i].Name);
                        // bool.ToString gives True or False, which Boolean.Parse in FillfromXML
                        // reads back regardless of case.
                        objWriter.WriteAttributeString("null", FBindVars[i].IsNull.ToString());
                        objWriter.WriteAttributeString("datatype", FBindVars[i].DataType);
                        objWriter.WriteAttributeString("value", FBindVars[i].Value);

                        objWriter.WriteEndElement();
                    }
                    objWriter.WriteEndElement();
                    }

                // Each alternative's XML is inserted raw with no escaping, so its toXML output
                // must be a well-formed fragment. Alternatives appear in dictionary enumeration
                // order.
                if (FOptSQL != null && FOptSQL.Count > 0)
                {
                    foreach (OptSQL aOptSQL in FOptSQL.Values)
                    {
                        objWriter.WriteRaw(aOptSQL.toXML());
                    }
                }

                // WriteEndDocument closes any elements still open, including ScanSQL.
                objWriter.WriteEndDocument();
                // Close flushes the writer into the StringBuilder; reading sb before that can miss
                // buffered output.
                objWriter.Close();

                return sb.ToString();
            }
        }

        /// <summary>
        /// Scans forward from the current node to the end of input. It turns each OptSQL element
        /// into an OptSQL object and merges it into FOptSQL by SQLID, stepping over all other nodes
        /// without reading them into fields. FOptSQL must be non-null; the constructors ensure this
        /// unless the OptSQL property is later set to null.
        /// </summary>
        private void loadOptSQL(XmlReader aReader)
        {
            // Keeps going until the reader reaches the end of input; the second clause applies
            // only at that point.
            while (!aReader.EOF || (aReader.NodeType == XmlNodeType.EndElement && aReader.Name == "OptSQL"))
            {
                if (aReader.NodeType == XmlNodeType.Element && aReader.Name == "OptSQL")
                {
                    // The whole element subtree is handed to the OptSQL constructor as a string.
                    OptSQL aOptSQL = new OptSQL(TXMLOperator.readNodeTreeString(aReader));
                    // A repeated SQLID merges into the existing entry instead of replacing it. The
                    // first non-null part in the order SQLText, SQLInfo, PlanXML decides what is
                    // copied. For example, a second record for ID 3 with no text or info but a
                    // plan updates entry 3's plan fields and keeps its text.
                    if (FOptSQL.ContainsKey(aOptSQL.SQLID))
                    {
                        if (aOptSQL.SQLText != null)
                        {
                            FOptSQL[aOptSQL.SQLID].SQLText = aOptSQL.SQLText;
                            // Highlights are copied together with the text, even when the new
                            // record's highlights are null.
                            FOptSQL[aOptSQL.SQLID].Highlights = aOptSQL.Highlights;
                        }
                        else if (aOptSQL.SQLInfo != null)
                        {
                            FOptSQL[aOptSQL.SQLID].SQLInfo = aOptSQL.SQLInfo;
                        }
                        else if (aOptSQL.PlanXML != null)
                        {
                            FOptSQL[aOptSQL.SQLID].PlanXML = aOptSQL.PlanXML;
                            // The DBMS plan travels with the plan, so it is overwritten even when
                            // the new record's DBMS plan is null.
                            FOptSQL[aOptSQL.SQLID].DBMSXPlanXML = aOptSQL.DBMSXPlanXML;
                        }
                        else
                        {
                            // With none of the three parts present, the new object replaces the
                            // stored one outright.
                            FOptSQL[aOptSQL.SQLID] = aOptSQL;
                        }
                    }
                    else
                    {
                        FOptSQL.Add(aOptSQL.SQLID, aOptSQL);
                    }
                    // Advances past the node left after reading the subtree, so the next loop pass
                    // inspects a new node.
                    aReader.Read();
                }
                else
                {
                    aReader.Read();
                }
            }
        }
        #endregion class method/functions

        #region properties
        public int SQLID
        {
            get { return FSQLID; }
            set { FSQLID = value; }
        }

        /// <summary>
        /// An unset or empty name falls back to the rcQueueCommon.SQL_Name format filled with SQLID
        /// + 1. So ID 0 is shown with 1 and ID 4 with 5, while the stored field stays empty.
        /// </summary>
        public string SQLName
        {
            get 
            {
                if (FSQLName == null || FSQLName == String.Empty)
                {
                    return String.Format(rcQueueCommon.SQL_Name, (FSQLID + 1).ToString());
                }
                return FSQLName;
            }
            set { FSQLName = value; }
        }

        /// <summary>
        /// Assigning Default is ignored, so once set, the classification cannot be reset to Default
        /// through this property.
        /// </summary>
        public TSQLClassification Classification
        {
            get { return FClassification; }
            set {
                if (value != TSQLClassification.Default) 
                {
                    FClassification = value; 
                }
            }
        }

        public TUserAction UserAction
        {
            get { return FUserAction; }
            set { FUserAction = value; }
        }

        public TUserActionHint ActionComment
        {
            get { return FActionComment; }
            set { FActionComment = value; }
        }

        /// <summary>
        /// May be null when no NextAction element was loaded and nothing was assigned.
        /// </summary>
        public List<TNextUserAction> NextActionList
        {
            get { return FNextActionList; }
            set { FNextActionList = value; }
        }

        /// <summary>
        /// -1 means no value, both initially and after an empty element in XML.
        /// </summary>
        public float ImprovementElap
        {
            get { return FImprovementElap; }
            set { FImprovementElap = value; }
        }
        public float ImprovementResp
        {
            get { return FImprovementResp; }
            set { FImprovementResp = value; }
        }
        public float ImprovementPlan
        {
            get { return FImprovementPlan; }
            set { FImprovementPlan = value; }
        }
        public string ImprovementUD
        {
            get { return FImprovementUD; }
            set { FImprovementUD = value; }
        }

        public float PlanCostImpElap
        {
            get { return FPlanCostImpElap; }
            set { FPlanCostImpElap = value; }
        }
        public float PlanCostImpResp
        {
            get { return FPlanCostImpResp; }
            set { FPlanCostImpResp = value; }
        }
        public float PlanCostImpUD
        {
            get { return FPlanCostImpUD; }
            set { FPlanCostImpUD = value; }
        }

        public String IntelligeceLevel
        {
            get { return FIntelligeceLevel; }
            set { FIntelligeceLevel = value; }
        }

        public String ParsingSchema
        {
            get { return FParsingSchema; }
            set { FParsingSchema = value; }
        }

        public String OptParsingSchema
        {
            get { return FOptParsingSchema; }
            set { FOptParsingSchema = value; }
        }

        public String ExeParsingSchema
        {
            get { return FExeParsingSchema; }
            set { FExeParsingSchema = value; }
        }

        public String Comment
        {
            get { return FComment; }
            set { FComment = value; }
        }

        /// <summary>
        /// Read-only; within this class only FillfromXML's BindVarStatus branch changes it.
        /// </summary>
        public TBindVarStatus BindVarStatus
        {
            get
            {
                return FBindVarStatus;
            }
        }

        public TOptQStatus ScanSQLStatus
        {
            get { return FScanSQLStatus; }
            set { FScanSQLStatus = value; }
        }

        public TOptOptions OptOptions
        {
            get {
                return FOptOptions;
            }
        }

        public string BestOptAltElap
        {
            get { return FBestOptAltElap; }
            set { FBestOptAltElap = value; }
        }

        public string BestOptAltResp
        {
            get { return FBestOptAltResp; }
            set { FBestOptAltResp = value; }
        }

        public string BestOptAltPlan
        {
            get { return FBestOptAltPlan; }
            set { FBestOptAltPlan = value; }
        }

        /// <summary>
        /// Its integer value is what toXML writes as the Criterion attribute.
        /// </summary>
        public TBestAltCriteria BestOptCriterion
        {
            get { return FBestOptCriterion; }
            set { FBestOptCriterion = value; }
        }

        public string UserDefinedAlt
        {
            get { return FUserDefinedAlt; }
            set { FUserDefinedAlt = value; }
        }

        public double OriginalPlanCost
        {
            get { return FOriginalPlanCost; }
            set { FOriginalPlanCost = value; }
        }

        /// <summary>
        /// -1 until a PlanCost attribute on UDBestOptSQLID is read or a value is assigned.
        /// </summary>
        public double BestAltUDPlanCost
        {
            get {
                return  FBestAltUDPlanCost; 
            }
            set {
                FBestAltUDPlanCost = value; 
            }
        }

        public double BestAltElapPlanCost
        {
            get
            {
                return FBestAltElapPlanCost;
            }
            set
            {
                FBestAltElapPlanCost = value;
            }
        }

        public double BestAltRespPlanCost
        {
            get
            {
                return FBestAltRespPlanCost;
            }
            set
            {
                FBestAltRespPlanCost = value;
            }
        }

        public double BestAltPlanPlanCost
        {
            get
            {
                return FBestAltPlanPlanCost;
            }
            set
            {
                FBestAltPlanPlanCost = value;
            }
        }

        public TSQLStatementType SQLStatementType
        {
            get { return FSQLStatementType; }
            set { FSQLStatementType = value; }
        }

        /// <summary>
        /// Line, Col, OffSet and Length are -1 when the Position element or its attribute was
        /// absent.
        /// </summary>
        public int Line
        {
            get { return FLine; }
            set { FLine = value; }
        }

        public int Col
        {
            get { return FCol; }
            set { FCol = value; }
        }

        public int OffSet
        {
            get { return FOffSet; }
            set { FOffSet = value; }
        }

        public int Length
        {
            get { return FLength; }
            set { FLength = value; }
        }

        public string SQLText
        {
            get { return FSQLText; }
            set { FSQLText = value; }
        }

        public string PlanXML
        {
            get { return FPlanXML; }
            set { FPlanXML = value; }
        }

        public string DBMSXPlanXML
        {
            get { return FDBMSXPlanXML; }
            set { FDBMSXPlanXML = value; }
        }

        public string Highlights
        {
            get { return FHighlights; }
            set { FHighlights = value; }
        }

        public string StatMsg
        {
            get { return FStatMsg; }
            set { FStatMsg = value; }
        }

        /// <summary>
        /// Read-only; it holds the Percent attribute of OptStatus, or -1 if none was read.
        /// </summary>
        public int Progress
        {
            get { return FProgress; }
        }

        /// <summary>
        /// Setting this to null makes a later FillfromXML throw when it meets an OptSQL element,
        /// because loadOptSQL uses the dictionary directly.
        /// </summary>
        public Dictionary<int, OptSQL> OptSQL
        {
            get { return FOptSQL; }
            set { FOptSQL = value; }
        }

        /// <summary>
        /// Assigning null here makes both Bind parsing and toXML throw, since both use the list
        /// without a null test.
        /// </summary>
        public List<TBindVar> BindVars
        {
            get { return FBindVars; }
            set { FBindVars = value; }
        }

        public bool EmptyOptAlt
        {
            get { return FEmptyOptAlt; }
            set { FEmptyOptAlt = value; }
        }

        /// <summary>
        /// Read-only; set from the NoRunTimeInfo element only.
        /// </summary>
        public bool IsNoRunTimeInfo
        {
            get { return FIsNoRunTimeInfo; }
        }

        /// <summary>
        /// TimeSpan values read from XML are day fractions converted to spans; -1 millisecond means
        /// none.
        /// </summary>
        public TimeSpan UDElapsedTime
        {
            get { return FUDElapsedTime; }
            set { FUDElapsedTime = value; }
        }

        public TimeSpan UDResponsedTime
        {
            get { return FUDResponsedTime; }
            set { FUDResponsedTime = value; }
        }

        public TimeSpan OriginalSQLElapsedTime
        {
            get { return FOriginalSQLElapsedTime; }
            set { FOriginalSQLElapsedTime = value; }
        }

        public TimeSpan OriginalSQLResponsedTime
        {
            get { return FOriginalSQLResponsedTime; }
            set { FOriginalSQLResponsedTime = value; }
        }

        public TimeSpan BestAltElapElapsedTime
        {
            get { return FBestAltElapElapsedTime; }
            set { FBestAltElapElapsedTime = value; }
        }

        public TimeSpan BestAltElapResponsedTime
        {
            get { return FBestAltElapResponsedTime; }
            set { FBestAltElapResponsedTime = value; }
        }

        public TimeSpan BestAltRespElapsedTime
        {
            get { return FBestAltRespElapsedTime; }
            set { FBestAltRespElapsedTime = value; }
        }

        public TimeSpan BestAltRespResponsedTime
        {
            get { return FBestAltRespResponsedTime; }
            set { FBestAltRespResponsedTime = value; }
        }

        public TimeSpan BestAltPlanElapsedTime
        {
            get { return FBestAltPlanElapsedTime; }
            set { FBestAltPlanElapsedTime = value; }
        }

        public TimeSpan BestAltPlanResponsedTime
        {
            get { return FBestAltPlanResponsedTime; }
            set { FBestAltPlanResponsedTime = value; }
        }

        /// <summary>
        /// Also filled by FillfromXML when an ActionComment maps to Error.
        /// </summary>
        public string ErrorMsg
        {
            get { return FErrorMsg; }
            set { FErrorMsg = value; }
        }

        /// <summary>
        /// -1 until a RowCount element is parsed or a value is assigned.
        /// </summary>
        public int RowCount
        {
            get { return FRowCount; }
            set { FRowCount = value; }
        }

        public string ClassificationRule
        {
            get { return FClassificationRule; }
            set { FClassificationRule = value; }
        }

        /// <summary>
        /// Null until a ConversionList or Conversion element is read or a list is assigned.
        /// </summary>
        public List<TConversion> ConversionList
        {
            get { return FConversionList; }
            set { FConversionList = value; }
        }

        public string ConvertedSQL
        {
            get { return FConvertedSQL; }
            set { FConvertedSQL = value; }
        }

        public bool ExecAfterOpt
        {
            get { return FExecAfterOpt; }
            set { FExecAfterOpt = value; }
        }

        /// <summary>
        /// Getter only, but it returns the live list, so callers can add or remove related objects.
        /// </summary>
        public List<TSQLRelatedDBObject> SQLRelatedDBObj
        {
            get { return FSQLRelatedDBObj; }
        }

        /// <summary>
        /// Null until a PARep element is read or a value is assigned.
        /// </summary>
        public TPARepositoryInfo PARepositoryInfo
        {
            get { return FPARepInfo; }
            set { FPARepInfo = value; }
        }

        public bool Newladded
        {
            get
            {
                return FNewladded;
            }

            set
            {
                FNewladded = value;
            }
        }

        #endregion properties
        /// <summary>
        /// Creates the alternatives dictionary that loadOptSQL and the getters depend on.
        /// </summary>
        public ScanedSQL()
        {
            FOptSQL = new Dictionary<int, OptSQL>();
            FPARepInfo = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the dictionary exists before
        /// FillfromXML can reach an OptSQL element.
        /// </summary>
        public ScanedSQL(string aXML)
            : this()
        {
            FillfromXML(aXML);
        }

        /// <summary>
        /// Returns a new list each call; adding or removing items in it does not change the
        /// dictionary, but its items are the same OptSQL objects held there.
        /// </summary>
        public List<OptSQL> getOptSLQList()
        {
            return new List<OptSQL>(FOptSQL.Values);
        }

        /// <summary>
        /// Returns whichever entry the dictionary enumerates first, or null when it is empty.
        /// Dictionary does not promise an order, so this need not be the lowest SQLID or the first
        /// one loaded.
        /// </summary>
        public OptSQL getFirstOptSQL()
        {
            foreach (OptSQL aOptSQL in FOptSQL.Values)
            {
                return aOptSQL;
            }
            return null;
        }
    }


}
