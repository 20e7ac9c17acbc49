/*
 * Holds five groups of settings for a SQL tuning test run. Each group saves itself to its own XML
 * element and loads itself back from that element. In each class, fields sit behind plain get/set
 * properties. ToXML writes one element whose attributes carry the values. FillDataFromXML finds
 * the element of the same name, walks its attributes and passes each one to a private method that
 * matches the attribute name and parses the value. Integer settings use -1 for "not given": such
 * values are left out when writing, and an absent attribute leaves the property unchanged when
 * reading.
 */
using System;
using System.Xml;
using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Oracle.Lab
{

    /// <summary>
    /// Execution settings: target platform, row and buffer limits, whether all rows are fetched, a
    /// comment flag and a trace marker. They are written and read as the ExecutionMethod element,
    /// with one attribute per setting.
    /// </summary>
    public class TExecutionMethods
    {
        private RunOnPlatform FRunOn = RunOnPlatform.Unknown;

        /// <summary>
        /// -1 means no buffer size is set. ToXML writes BufferSize only when the value is 0 or
        /// more.
        /// </summary>
        private int FBufferSize = -1;

        /// <summary>
        /// Starts as true. The type is nullable, but ToXML writes "True" only for true, so a null
        /// here is saved as "False".
        /// </summary>
        private bool? FIsRetrieveAllRows = true;

        /// <summary>
        /// Saved under the attribute name MultiBinSetsIncludeComment, not under the property name.
        /// Null is saved as "False", as with IsRetrieveAllRows.
        /// </summary>
        private bool? FIsCommentInSQL = true;

        /// <summary>
        /// Starts as an empty string. ToXML always writes this attribute, even when it is empty.
        /// </summary>
        private string FSQLTraceMarker = "";

        /// <summary>
        /// -1 means no row limit is set. Any value of 0 or more is written as RowLimit.
        /// </summary>
        private int FRowLimit = -1;

        public RunOnPlatform RunOn
        {
            get
            {
                return this.FRunOn;
            }
            set
            {
                this.FRunOn = value;
            }
        }

        public int BufferSize
        {
            get
            {
                return this.FBufferSize;
            }
            set
            {
                this.FBufferSize = value;
            }
        }

        public bool? IsRetrieveAllRows
        {
            get
            {
                return this.FIsRetrieveAllRows;
            }
            set
            {
                this.FIsRetrieveAllRows = value;
            }
        }

        public bool? IsCommentInSQL
        {
            get
            {
                return this.FIsCommentInSQL;
            }
            set
            {
                this.FIsCommentInSQL = value;
            }
        }

        public string SQLTraceMarker
        {
            get
            {
                return this.FSQLTraceMarker;
            }
            set
            {
                this.FSQLTraceMarker = value;
            }
        }

        public int RowLimit
        {
            get
            {
                return this.FRowLimit;
            }
            set
            {
                this.FRowLimit = value;
            }
        }

        /// <summary>
        /// Writes one ExecutionMethod element at the writer's current position. The caller owns the
        /// writer and any enclosing elements. RunMode comes first, then RowLimit and BufferSize
        /// only when they are set, then the two flags and the trace marker, which are always
        /// written.
        /// </summary>
        internal void ToXML(global::System.Xml.XmlWriter _Writer)
        {
            _Writer.WriteStartElement("ExecutionMethod");
            // Enum ToString gives the member name, for example the name of RunOnPlatform.Unknown.
            // FillOptionsInXML passes that text to TestRunSettingsUtil.VagueParseRunOnPlatform
            // when loading.
            _Writer.WriteAttributeString("RunMode", this.RunOn.ToString());
            // Leaving out -1 keeps the "not set" marker out of the XML. For example, RowLimit 500
            // writes RowLimit="500", while RowLimit -1 writes nothing, and a later load then keeps
            // whatever RowLimit the receiving object already holds.
            if (this.RowLimit > -1)
            {
                _Writer.WriteAttributeString("RowLimit", this.RowLimit.ToString());
            }
            if (this.BufferSize > -1)
            {
                _Writer.WriteAttributeString("BufferSize", this.BufferSize.ToString());
            }
            // The comparison with true folds null and false into "False". After a save and load,
            // these flags therefore come back as true or false and never as null.
            _Writer.WriteAttributeString("RetrieveAllRows", (this.IsRetrieveAllRows == true) ? "True" : "False");
            _Writer.WriteAttributeString("MultiBinSetsIncludeComment", (this.IsCommentInSQL == true) ? "True" : "False");
            // Reads the backing field directly. The property returns the same field, so the value
            // is the same.
            _Writer.WriteAttributeString("SQLTraceMarker", this.FSQLTraceMarker);
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// First calls TXMLOperator.gotoNode to position the reader. It then steps forward with
        /// MoveToContent and Read until it stands on an element named ExecutionMethod, hands each
        /// of that element's attributes to FillOptionsInXML and stops. If gotoNode returns false,
        /// or the input ends before a match, no property changes.
        /// </summary>
        internal void FillDataFromXML(global::System.Xml.XmlReader _Reader)
        {
            if (global::Quest.Tuning.Common.TXMLOperator.gotoNode(_Reader, "ExecutionMethod"))
            {
                do
                {
                    // MoveToContent skips whitespace, comments and processing instructions, so the
                    // node-type check below sees the next content node.
                    _Reader.MoveToContent();
                    if ((_Reader.NodeType == global::System.Xml.XmlNodeType.Element))
                    {
                        if ((_Reader.Name.Equals("ExecutionMethod") == true))
                        {
                            // Each successful MoveToNextAttribute puts Name and Value on one
                            // attribute. When it returns false, the reader stays on the last
                            // attribute of the element.
                            while ((_Reader.MoveToNextAttribute() == true))
                            {
                                this.FillOptionsInXML(_Reader);
                            }
                            // Returning after the first match means only one ExecutionMethod
                            // element is read per call.
                            return;
                        }
                    }
                } 
                while ((_Reader.Read() == true));
            }
        }

        /// <summary>
        /// Compares the current attribute name, case-sensitively, with each name ToXML writes and
        /// stores the parsed value in the matching property. An attribute with any other name is
        /// ignored.
        /// </summary>
        private void FillOptionsInXML(global::System.Xml.XmlReader _Reader)
        {
            if ((_Reader.Name == "RunMode"))
            {
                this.RunOn = TestRunSettingsUtil.VagueParseRunOnPlatform(_Reader.Value);
            }
            else
            {
                if ((_Reader.Name == "RowLimit"))
                {
                    int rowLimit = -1;
                    // int.TryParse sets its out value to 0 when the text is not a whole number. A
                    // RowLimit attribute such as "abc" is therefore stored as 0, not -1, and the
                    // next ToXML writes RowLimit="0".
                    int.TryParse(_Reader.Value, out rowLimit);
                    this.RowLimit = rowLimit;
                }
                else
                {
                    if ((_Reader.Name == "BufferSize"))
                    {
                        int bufferSize = -1;
                        // Same parsing as RowLimit: text that is not a number is stored as
                        // BufferSize 0.
                        int.TryParse(_Reader.Value, out bufferSize);
                        this.BufferSize = bufferSize;
                    }
                    else
                    {
                        if ((_Reader.Name == "RetrieveAllRows"))
                        {
                            bool isFetchraws = false;
                            // The result is assigned to the nullable property as a definite true
                            // or false. A loaded value is therefore never null.
                            global::Quest.Tuning.Oracle.Common.TOracleCommon.VagueParseBool(_Reader.Value, out isFetchraws, true);
                            this.IsRetrieveAllRows = isFetchraws;
                        }
                        else
                        {
                            if ((_Reader.Name == "MultiBinSetsIncludeComment"))
                            {
                                bool isComment = true;
                                global::Quest.Tuning.Oracle.Common.TOracleCommon.VagueParseBool(_Reader.Value, out isComment, true);
                                this.IsCommentInSQL = isComment;
                            }
                            else if ((_Reader.Name == "SQLTraceMarker"))
                            {
                                // The marker text is stored as it appears in the attribute, with
                                // no parsing or trimming.
                                this.SQLTraceMarker = _Reader.Value;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Settings for the order in which statements run and when a run stops, including cancel
    /// thresholds and flags about the original statement. They are written and read as the
    /// OrderTermination element.
    /// </summary>
    public class TOrderAndTermination
    {
        /// <summary>
        /// Default order, used until an Order attribute is loaded or the property is set.
        /// </summary>
        private ExecutionOrders FExecutionOrder = ExecutionOrders.IntelligenceOrder;

        private TerminationCriterias FTerminationCriteria = TerminationCriterias.ByFastestSQLRunTime;

        /// <summary>
        /// -1 means no cancel delay is set, so ToXML leaves the CancelDelay attribute out.
        /// </summary>
        private int FCancelDelay = -1;

        /// <summary>
        /// -1 means no cancel percentage is set. Any value of 0 or more is written as
        /// CancelPercent.
        /// </summary>
        private int FCancelPercent = -1;

        /// <summary>
        /// -1 means no user-defined cancel time is set. Any value of 0 or more is written as
        /// CancelUserDefinedTime.
        /// </summary>
        private int FCancelUserDefinedTime = -1;

        public ExecutionOrders ExecutionOrder
        {
            get
            {
                return this.FExecutionOrder;
            }
            set
            {
                this.FExecutionOrder = value;
            }
        }

        public TerminationCriterias TerminationCriteria
        {
            get
            {
                return this.FTerminationCriteria;
            }
            set
            {
                this.FTerminationCriteria = value;
            }
        }

        public int CancelDelay
        {
            get
            {
                return this.FCancelDelay;
            }
            set
            {
                this.FCancelDelay = value;
            }
        }

        public int CancelPercent
        {
            get
            {
                return this.FCancelPercent;
            }
            set
            {
                this.FCancelPercent = value;
            }
        }

        public bool? AlwaysCompleteFirstSQL { get; set; }

        /// <summary>
        /// Nullable auto-properties start as null. ToXML writes null as "False", in the same way as
        /// a false value.
        /// </summary>
        public bool? CancelPercentUseExistingOriginal { get; set; }

        public bool? AddOriginalIfNotSelected { get; set; }

        public int CancelUserDefinedTime
        {
            get
            {
                return this.FCancelUserDefinedTime;
            }
            set
            {
                this.FCancelUserDefinedTime = value;
            }
        }

        public bool? CancelUserDefinedTimeIncludeOriginal { get; set; }

        /// <summary>
        /// Writes the OrderTermination element. Order and Termination are always written as enum
        /// member names. The three cancel numbers are written only when 0 or more. The three flag
        /// attributes are always written as "True" or "False".
        /// </summary>
        internal void ToXML(global::System.Xml.XmlWriter _Writer)
        {
            _Writer.WriteStartElement("OrderTermination");
            _Writer.WriteAttributeString("Order", this.ExecutionOrder.ToString());
            _Writer.WriteAttributeString("Termination", this.TerminationCriteria.ToString());
            // For example, CancelDelay 30 writes CancelDelay="30", while -1 leaves the attribute
            // out, so loading keeps the existing value.
            if (this.CancelDelay > -1)
            {
                _Writer.WriteAttributeString("CancelDelay", this.CancelDelay.ToString());
            }
            if (CancelPercent > -1)
            {
                _Writer.WriteAttributeString("CancelPercent", this.CancelPercent.ToString());
            }
            // Only a value of exactly true gives "True". Both null and false give "False".
            _Writer.WriteAttributeString("CancelPercentUseExistingOriginal", (this.CancelPercentUseExistingOriginal == true) ? "True" : "False");
            if (CancelUserDefinedTime > -1)
            {
                _Writer.WriteAttributeString("CancelUserDefinedTime", this.CancelUserDefinedTime.ToString());
            }
            _Writer.WriteAttributeString("CancelUserDefinedTimeIncludeOriginal", (this.CancelUserDefinedTimeIncludeOriginal == true) ? "True" : "False");
            _Writer.WriteAttributeString("AddOriginalIfNotSelected", (this.AddOriginalIfNotSelected == true) ? "True" : "False");
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Uses the same scan as the other FillDataFromXML methods. It looks for the
        /// OrderTermination element, passes each attribute to FillPropInXML and returns after the
        /// first match.
        /// </summary>
        internal void FillDataFromXML(global::System.Xml.XmlReader _Reader)
        {
            if (global::Quest.Tuning.Common.TXMLOperator.gotoNode(_Reader, "OrderTermination"))
            {
                do
                {
                    _Reader.MoveToContent();
                    if ((_Reader.NodeType == global::System.Xml.XmlNodeType.Element))
                    {
                        if ((_Reader.Name.Equals("OrderTermination") == true))
                        {
                            while ((_Reader.MoveToNextAttribute() == true))
                            {
                                this.FillPropInXML(_Reader);
                            }
                            return;
                        }
                    }
                } 
                while ((_Reader.Read() == true));
            }
        }

        /// <summary>
        /// Dispatches on the attribute name with exact, case-sensitive comparisons against the
        /// names ToXML writes. Unrecognised attributes are skipped. Attributes can come in any
        /// order, because each one updates only its own property.
        /// </summary>
        private void FillPropInXML(XmlReader _Reader)
        {
            if ((_Reader.Name == "Order"))
            {
                ExecutionOrders outOrder;
                // This Enum.TryParse overload matches member names case-sensitively and also
                // accepts numeric text. When parsing fails, the out value is the enum's zero
                // value, and that value still replaces the current order.
                Enum.TryParse(_Reader.Value, out outOrder);
                this.ExecutionOrder = outOrder;
            }
            else
            {
                if ((_Reader.Name == "Termination"))
                {
                    TerminationCriterias outTermination;
                    // Same parsing as Order, with the generic argument written out. Text that does
                    // not parse leaves the zero value of TerminationCriterias in the property.
                    global::System.Enum.TryParse<TerminationCriterias>(_Reader.Value, out outTermination);
                    this.TerminationCriteria = outTermination;
                }
                else
                {
                    if ((_Reader.Name == "CancelPercent"))
                    {
                        int cancelPercent = -1;
                        // Text that is not a number stores 0 here, because int.TryParse writes 0
                        // when parsing fails.
                        int.TryParse(_Reader.Value, out cancelPercent);
                        this.CancelPercent = cancelPercent;
                    }
                    else
                    {
                        if ((_Reader.Name == "CancelPercentUseExistingOriginal"))
                        {
                            bool isUseOrg = false;
                            // Whatever VagueParseBool writes to its out argument replaces the
                            // nullable property, so the property holds true or false after
                            // loading.
                            global::Quest.Tuning.Oracle.Common.TOracleCommon.VagueParseBool(_Reader.Value, out isUseOrg, true);
                            this.CancelPercentUseExistingOriginal = isUseOrg;
                        }
                        else
                        {
                            if ((_Reader.Name == "AddOriginalIfNotSelected"))
                            {
                                bool isAddOrg = false;
                                global::Quest.Tuning.Oracle.Common.TOracleCommon.VagueParseBool(_Reader.Value, out isAddOrg, true);
                                this.AddOriginalIfNotSelected = isAddOrg;
                            }
                            else
                            {
                                if ((_Reader.Name == "CancelUserDefinedTime"))
                                {
                                    int cud = -1;
                                    int.TryParse(_Reader.Value, out cud);
                                    // Stored exactly as parsed. A later ToXML writes it back only
                                    // when it is 0 or more.
                                    this.CancelUserDefinedTime = cud;
                                }
                                else
                                {
                                    if ((_Reader.Name == "CancelDelay"))
                                    {
                                        int delay = -1;
                                        int.TryParse(_Reader.Value, out delay);
                                        // Handled in the same way as the other integer attributes.
                                        // An attribute value of -1 loads as -1, and ToXML then
                                        // leaves the attribute out again.
                                        this.CancelDelay = delay;
                                    }
                                    else
                                    {
                                        if ((_Reader.Name == "CancelUserDefinedTimeIncludeOriginal"))
                                        {
                                            bool isIncludeOrg = false;
                                            global::Quest.Tuning.Oracle.Common.TOracleCommon.VagueParseBool(_Reader.Value, out isIncludeOrg, true);
                                            this.CancelUserDefinedTimeIncludeOriginal = isIncludeOrg;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Settings for how run times are gathered: a retrieval mode plus five optional integer
    /// thresholds. They are written and read as the RetrievalMethod element.
    /// </summary>
    public class TRunTimeRetrievalMethods
    {
        /// <summary>
        /// Starts at Unknown. ToXML writes the mode even when it is Unknown.
        /// </summary>
        private TestRunMethods FTestRunMethod = TestRunMethods.Unknown;

        /// <summary>
        /// Saved under the attribute name DynamicallyTwiceFasterSec. -1 means not set.
        /// </summary>
        private int FOrgFastThanValue = -1;

        private int FMultipleTimesValue = -1;

        /// <summary>
        /// Saved under the attribute name DynamicallyMultipleNFasterSec. -1 means not set.
        /// </summary>
        private int FMultipleOrgFasterThanValue = -1;

        /// <summary>
        /// Saved under the attribute name DynamicallyMultiple2FasterSec, not
        /// DynamicallyTwiceFasterSec. -1 means not set.
        /// </summary>
        private int FTwiceOrgFasterThanValue = -1;

        /// <summary>
        /// -1 means not set. Any value of 0 or more is written under its own name, RunMultiTimes.
        /// </summary>
        private int FRunMultiTimes = -1;

        public TestRunMethods TestRunMethod
        {
            get
            {
                return this.FTestRunMethod;
            }
            set
            {
                this.FTestRunMethod = value;
            }
        }

        public int OrgFastThanValue
        {
            get
            {
                return this.FOrgFastThanValue;
            }
            set
            {
                this.FOrgFastThanValue = value;
            }
        }

        public int MultipleTimesValue
        {
            get
            {
                return this.FMultipleTimesValue;
            }
            set
            {
                this.FMultipleTimesValue = value;
            }
        }

        public int MultipleOrgFasterThanValue
        {
            get
            {
                return this.FMultipleOrgFasterThanValue;
            }
            set
            {
                this.FMultipleOrgFasterThanValue = value;
            }
        }

        public int TwiceOrgFasterThanValue
        {
            get
            {
                return this.FTwiceOrgFasterThanValue;
            }
            set
            {
                this.FTwiceOrgFasterThanValue = value;
            }
        }

        public int RunMultiTimes
        {
            get
            {
                return this.FRunMultiTimes;
            }
            set
            {
                this.FRunMultiTimes = value;
            }
        }

        /// <summary>
        /// Writes the RetrievalMethod element. RetrievalMode is always written, and each integer
        /// attribute is written only when its value is 0 or more. Attribute names do not follow
        /// property names, and FillRetrievalMethodInXML uses the same pairing, so renaming an
        /// attribute needs a change in both methods.
        /// </summary>
        internal void ToXML(global::System.Xml.XmlWriter _Writer)
        {
            _Writer.WriteStartElement("RetrievalMethod");
            _Writer.WriteAttributeString("RetrievalMode", this.TestRunMethod.ToString());
            if (this.TwiceOrgFasterThanValue > -1)
            {
                _Writer.WriteAttributeString("DynamicallyMultiple2FasterSec", this.TwiceOrgFasterThanValue.ToString());
            }
            if (this.MultipleOrgFasterThanValue > -1)
            {
                _Writer.WriteAttributeString("DynamicallyMultipleNFasterSec", this.MultipleOrgFasterThanValue.ToString());
            }
            if (this.MultipleTimesValue > -1)
            {
                _Writer.WriteAttributeString("DynamicallyMultipleTimes", this.MultipleTimesValue.ToString());
            }
            if (this.OrgFastThanValue > -1)
            {
                _Writer.WriteAttributeString("DynamicallyTwiceFasterSec", this.OrgFastThanValue.ToString());
            }
            if (this.RunMultiTimes > -1)
            {
                _Writer.WriteAttributeString("RunMultiTimes", this.RunMultiTimes.ToString());
            }
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Finds the first RetrievalMethod element after gotoNode and passes each of its attributes
        /// to FillRetrievalMethodInXML. If no such element is found, all properties are left as
        /// they are.
        /// </summary>
        internal void FillDataFromXML(global::System.Xml.XmlReader _Reader)
        {
            if (global::Quest.Tuning.Common.TXMLOperator.gotoNode(_Reader, "RetrievalMethod"))
            {
                do
                {
                    _Reader.MoveToContent();
                    if ((_Reader.NodeType == global::System.Xml.XmlNodeType.Element))
                    {
                        if ((_Reader.Name.Equals("RetrievalMethod") == true))
                        {
                            while ((_Reader.MoveToNextAttribute() == true))
                            {
                                this.FillRetrievalMethodInXML(_Reader);
                            }
                            return;
                        }
                    }
                } 
                while ((_Reader.Read() == true));
            }
        }

        /// <summary>
        /// Maps each attribute name written by ToXML back to its property. Integers that fail to
        /// parse become 0, and an unparsable RetrievalMode becomes the enum's zero value.
        /// </summary>
        private void FillRetrievalMethodInXML(XmlReader _Reader)
        {
            if ((_Reader.Name == "RetrievalMode"))
            {
                TestRunMethods input;
                global::System.Enum.TryParse<TestRunMethods>(_Reader.Value, out input);
                this.TestRunMethod = input;
            }
            else
            {
                // This attribute loads into OrgFastThanValue, which is the reverse of the pairing
                // used in ToXML.
                if ((_Reader.Name == "DynamicallyTwiceFasterSec"))
                {
                    int orgFasterThanSec = -1;
                    int.TryParse(_Reader.Value, out orgFasterThanSec);
                    this.OrgFastThanValue = orgFasterThanSec;
                }
                else
                {
                    if ((_Reader.Name == "DynamicallyMultipleTimes"))
                    {
                        int multipleTimes = -1;
                        int.TryParse(_Reader.Value, out multipleTimes);
                        this.MultipleTimesValue = multipleTimes;
                    }
                    else
                    {
                        if ((_Reader.Name == "DynamicallyMultipleNFasterSec"))
                        {
                            int multipleOrgFasterThanValue = -1;
                            int.TryParse(_Reader.Value, out multipleOrgFasterThanValue);
                            this.MultipleOrgFasterThanValue = multipleOrgFasterThanValue;
                        }
                        else
                        {
                            // DynamicallyMultiple2FasterSec loads into TwiceOrgFasterThanValue.
                            // The local variable name is reused from the branch above and refers
                            // to nothing else.
                            if ((_Reader.Name == "DynamicallyMultiple2FasterSec"))
                            {
                                int multipleOrgFasterThanValue = -1;
                                int.TryParse(_Reader.Value, out multipleOrgFasterThanValue);
                                this.TwiceOrgFasterThanValue = multipleOrgFasterThanValue;
                            }
                            else
                            {
                                if ((_Reader.Name == "RunMultiTimes"))
                                {
                                    int multiTimes = -1;
                                    int.TryParse(_Reader.Value, out multiTimes);
                                    this.RunMultiTimes = multiTimes;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Settings for choosing which alternative statements are executed: a selection method,
    /// percentage and count thresholds, minimum and maximum executions, and a Hidden flag. They are
    /// written and read as the SQLToExecute element.
    /// </summary>
    public class TSQLToTestRun
    {
        /// <summary>
        /// Has no initialiser, so it starts at the zero value of SQLToTestRunMethods.
        /// </summary>
        private SQLToTestRunMethods FSQLToTestRunMethods;

        private int FPercentageCostLessOrgValue = -1;

        /// <summary>
        /// -1 means no minimum is set. Each of the integer thresholds below uses -1 in the same
        /// way.
        /// </summary>
        private int FMinExecuted = -1;

        private int FMaxExecuted = -1;

        private int FNumAltLowestCostValue = -1;

        private int FAltCostLessOriginalByPercentageValue = -1;

        private int FAltCostLessOriginalByNTimeValue = -1;

        /// <summary>
        /// A plain bool that starts as false. Unlike the nullable flags in the other classes, it
        /// has no null state.
        /// </summary>
        public bool Hidden { get; set; }

        public SQLToTestRunMethods SQLToTestRunMethod
        {
            get { return FSQLToTestRunMethods; }
            set { FSQLToTestRunMethods = value; }
        }

        public int PercentageCostLessOrgValue
        {
            get
            {
                return this.FPercentageCostLessOrgValue;
            }
            set
            {
                this.FPercentageCostLessOrgValue = value;
            }
        }

        public int MinExecuted
        {
            get
            {
                return this.FMinExecuted;
            }
            set
            {
                this.FMinExecuted = value;
            }
        }

        public int MaxExecuted
        {
            get
            {
                return this.FMaxExecuted;
            }
            set
            {
                this.FMaxExecuted = value;
            }
        }

        public int NumAltLowestCostValue
        {
            get
            {
                return this.FNumAltLowestCostValue;
            }
            set
            {
                this.FNumAltLowestCostValue = value;
            }
        }

        public int AltCostLessOriginalByPercentageValue
        {
            get
            {
                return this.FAltCostLessOriginalByPercentageValue;
            }
            set
            {
                this.FAltCostLessOriginalByPercentageValue = value;
            }
        }

        public int AltCostLessOriginalByNTimeValue
        {
            get
            {
                return this.FAltCostLessOriginalByNTimeValue;
            }
            set
            {
                this.FAltCostLessOriginalByNTimeValue = value;
            }
        }

        internal void ToXML(global::System.Xml.XmlWriter _Writer)
        {
            _Writer.WriteStartElement("SQLToExecute");
            // bool.ToString gives "True" or "False", which bool.TryParse reads back in
            // FillSelectSQLInXML.
            _Writer.WriteAttributeString("Hidden", Hidden.ToString());
            // The Unknown method is left out. A later load then keeps whatever SQLToTestRunMethod
            // the receiving object already holds.
            if (this.SQLToTestRunMethod != SQLToTestRunMethods.Unknown)
            {
                _Writer.WriteAttributeString("ExecuteAlternative", this.SQLToTestRunMethod.ToString());
            }
            // Written under the attribute name PercentageCostLessOriginalValues, with a trailing
            // "s". FillSelectSQLInXML matches the same spelling.
            if (this.PercentageCostLessOrgValue > -1)
            {
                _Writer.WriteAttributeString("PercentageCostLessOriginalValues", this.PercentageCostLessOrgValue.ToString());
            }
            if (this.MinExecuted > -1)
            {
                _Writer.WriteAttributeString("MinExecuted", this.MinExecuted.ToString());
            }
            if (this.MaxExecuted > -1)
            {
                _Writer.WriteAttributeString("MaxExecuted", this.MaxExecuted.ToString());
            }
            if (this.NumAltLowestCostValue > -1)
            {
                _Writer.WriteAttributeString("NumAltLowestCostValues", this.NumAltLowestCostValue.ToString());
            }
            if (this.AltCostLessOriginalByPercentageValue > -1)
            {
                _Writer.WriteAttributeString("AltCostLessOriginalByPercentageValues", this.AltCostLessOriginalByPercentageValue.ToString());
            }
            if (this.AltCostLessOriginalByNTimeValue > -1)
            {
                _Writer.WriteAttributeString("AltCostLessOriginalByNTimeValues", this.AltCostLessOriginalByNTimeValue.ToString());
            }
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Scans for the first SQLToExecute element, passes each of its attributes to
        /// FillSelectSQLInXML and then returns.
        /// </summary>
        internal void FillDataFromXML(global::System.Xml.XmlReader _Reader)
        {
            if (global::Quest.Tuning.Common.TXMLOperator.gotoNode(_Reader, "SQLToExecute"))
            {
                do
                {
                    _Reader.MoveToContent();
                    if ((_Reader.NodeType == global::System.Xml.XmlNodeType.Element))
                    {
                        if ((_Reader.Name.Equals("SQLToExecute") == true))
                        {
                            while ((_Reader.MoveToNextAttribute() == true))
                            {
                                this.FillSelectSQLInXML(_Reader);
                            }
                            return;
                        }
                    }
                } 
                while ((_Reader.Read() == true));
            }
        }

        /// <summary>
        /// Dispatches on the exact attribute name. Hidden is checked last, and names that are not
        /// listed are ignored.
        /// </summary>
        private void FillSelectSQLInXML(XmlReader _Reader)
        {
            if ((_Reader.Name == "ExecuteAlternative"))
            {
                SQLToTestRunMethods outSQLToTestRunMethods;
                global::System.Enum.TryParse<SQLToTestRunMethods>(_Reader.Value, out outSQLToTestRunMethods);
                this.SQLToTestRunMethod = outSQLToTestRunMethods;
            }
            else
            {
                if ((_Reader.Name == "PercentageCostLessOriginalValues"))
                {
                    // The local variable name does not match the property it fills. The parsed
                    // number goes to PercentageCostLessOrgValue, and text that is not a number
                    // stores 0.
                    int multipleTimes = -1;
                    int.TryParse(_Reader.Value, out multipleTimes);
                    this.PercentageCostLessOrgValue = multipleTimes;
                }
                else
                {
                    if ((_Reader.Name == "MinExecuted"))
                    {
                        int minExecuted = -1;
                        int.TryParse(_Reader.Value, out minExecuted);
                        this.MinExecuted = minExecuted;
                    }
                    else
                    {
                        if ((_Reader.Name == "MaxExecuted"))
                        {
                            int maxExecuted = -1;
                            int.TryParse(_Reader.Value, out maxExecuted);
                            this.MaxExecuted = maxExecuted;
                        }
                        else
                        {
                            if ((_Reader.Name == "NumAltLowestCostValues"))
                            {
                                int numAltLowestCostValue = -1;
                                int.TryParse(_Reader.Value, out numAltLowestCostValue);
                                this.NumAltLowestCostValue = numAltLowestCostValue;
                            }
                            else
                            {
                                if ((_Reader.Name == "AltCostLessOriginalByPercentageValues"))
                                {
                                    int altCostLessOriginalByPercentageValue = -1;
                                    int.TryParse(_Reader.Value, out altCostLessOriginalByPercentageValue);
                                    this.AltCostLessOriginalByPercentageValue = altCostLessOriginalByPercentageValue;
                                }
                                else
                                {
                                    if ((_Reader.Name == "AltCostLessOriginalByNTimeValues"))
                                    {
                                        int altCostLessOriginalByNTimeValue = -1;
                                        int.TryParse(_Reader.Value, out altCostLessOriginalByNTimeValue);
                                        this.AltCostLessOriginalByNTimeValue = altCostLessOriginalByNTimeValue;
                                    }
                                    else if ((_Reader.Name == "Hidden"))
                                    {
                                        bool isHidden = false;
                                        // bool.TryParse ignores letter case and surrounding
                                        // whitespace. Any other text gives false, so Hidden
                                        // becomes false.
                                        bool.TryParse(_Reader.Value, out isHidden);
                                        this.Hidden = isHidden;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Holds the criterion used to pick the best alternative, written as the
    /// BestAlternativeCriteria element. Also maps each criterion to an optimization goal.
    /// </summary>
    public class TBestAlternativeCriterias
    {
        /// <summary>
        /// Starts at ElapsedTime. ToOptGoal maps that value to TotalElapsedTime.
        /// </summary>
        private BestAlternativeCriterias FBestAltCriteria = BestAlternativeCriterias.ElapsedTime;

        public BestAlternativeCriterias BestAltCriteria
        {
            get
            {
                return this.FBestAltCriteria;
            }
            set
            {
                this.FBestAltCriteria = value;
            }
        }

        internal void ToXML(global::System.Xml.XmlWriter _Writer)
        {
            _Writer.WriteStartElement("BestAlternativeCriteria");
            // The element and its only attribute share the name BestAlternativeCriteria.
            // FillPropInXML matches that attribute name.
            _Writer.WriteAttributeString("BestAlternativeCriteria", this.BestAltCriteria.ToString());
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Uses the same scan as the other classes. It finds the first BestAlternativeCriteria
        /// element and reads its attributes through FillPropInXML.
        /// </summary>
        internal void FillDataFromXML(global::System.Xml.XmlReader _Reader)
        {
            if (global::Quest.Tuning.Common.TXMLOperator.gotoNode(_Reader, "BestAlternativeCriteria"))
            {
                do
                {
                    _Reader.MoveToContent();
                    if ((_Reader.NodeType == global::System.Xml.XmlNodeType.Element))
                    {
                        if ((_Reader.Name.Equals("BestAlternativeCriteria") == true))
                        {
                            while ((_Reader.MoveToNextAttribute() == true))
                            {
                                this.FillPropInXML(_Reader);
                            }
                            return;
                        }
                    }
                } 
                while ((_Reader.Read() == true));
            }
        }

        private void FillPropInXML(XmlReader _Reader)
        {
            if ((_Reader.Name == "BestAlternativeCriteria"))
            {
                BestAlternativeCriterias input;
                // Text that is not a member name or number leaves the zero value of
                // BestAlternativeCriterias in the property.
                global::System.Enum.TryParse<BestAlternativeCriterias>(_Reader.Value, out input);
                this.BestAltCriteria = input;
            }
        }

        /// <summary>
        /// Maps each criterion and its averaged form to the same goal. For example, AvgLogicalReads
        /// and LogicalReads both return LogicalRead. Any value not listed returns None. The method
        /// is static, so it reads only its argument and not BestAltCriteria.
        /// </summary>
        public static TOptimizationGoal ToOptGoal(BestAlternativeCriterias arg)
        {
            switch (arg)
            {
                case BestAlternativeCriterias.ElapsedTime:
                case BestAlternativeCriterias.AvgElapsedTime:
                    return TOptimizationGoal.TotalElapsedTime;
                case BestAlternativeCriterias.FirstRowTime:
                case BestAlternativeCriterias.AvgFirstRowTime:
                    return TOptimizationGoal.FirstRowElapsed;
                case BestAlternativeCriterias.PhysicalReads:
                case BestAlternativeCriterias.AvgPhysicalReads:
                    return TOptimizationGoal.PhysicalRead;
                case BestAlternativeCriterias.LogicalReads:
                case BestAlternativeCriterias.AvgLogicalReads:
                    return TOptimizationGoal.LogicalRead;
                case BestAlternativeCriterias.CPUUsedBySession:
                case BestAlternativeCriterias.AvgCPUUsedBySession:
                    return TOptimizationGoal.TotalCPU;
                default:
                    return TOptimizationGoal.None;
            }
        }
    }
}
