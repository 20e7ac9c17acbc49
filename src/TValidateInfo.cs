/*
 * Carries the validation result exchanged for a tuning session. It holds a mode string, the last
 * connection profile and parsing schema, and yes/no flags telling the client whether to ask the
 * user, clear alternatives, offer more hint, view, query or index options, or raise quotas.
 * FillfromXML reads Mode and the flags from attributes of a Validate element and the two strings
 * from child elements. Copy and Update overwrite every field from another instance, and ToXML
 * writes only Mode back. An absent or empty attribute leaves a flag as it was, so a fill only
 * changes what the XML carries.
 */
using System;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Plain fields behind pass-through properties; nothing checks combinations of flags, so any
    /// mix the XML carries is stored as given.
    /// </summary>
    public class TValidateInfo
    {
        #region Private variables
        /// <summary>
        /// Read from the Mode attribute as-is with no empty check, so an empty attribute clears it;
        /// it is the one field ToXML writes back.
        /// </summary>
        private string FMode;
        /// <summary>
        /// Filled only from a LastConnectionProfile child element, never from an attribute, and not
        /// written by ToXML.
        /// </summary>
        private string FLastConnectionProfile;
        private string FLastParsingSchema;

        /// <summary>
        /// Read from the NeedAskUser attribute; stays false when that attribute is missing.
        /// </summary>
        private bool FNeedAskUser;
        private bool FClearAlt_ConnectionChanged;
        private bool FClearAlt_DatadictChanged;
        private bool FSelectMoreHintOption;
        private bool FSelectViewOption;
        private bool FSelectQueryOption;
        private bool FSelectMoreIndexOption;
        private bool FIncreaseHintQuota;
        private bool FIncreaseRuleQuota;
        /// <summary>
        /// Not assigned in the constructor; it still starts false as a bool field default and
        /// changes only through its attribute, Copy or Update.
        /// </summary>
        private bool FAllPossibleAlternativesGenerated;
        private bool FClearAlt_OldSessionData;
        /// <summary>
        /// The IncreaseIndex flags are each read from an attribute of the same name.
        /// </summary>
        private bool FIncreaseIndexQuota;
        private bool FIncreaseIndexSetQuota;
        private bool FIncreaseIndexComposition;
        private bool FIncreaseIndexCombination;
        /// <summary>
        /// The SelectIndex flags are each read from an attribute of the same name.
        /// </summary>
        private bool FSelectIndexEvaluate;
        private bool FSelectIndexBTree;
        private bool FSelectIndexBitmap;
        private bool FSelectIndexParallel;
        private bool FSelectIndexKeyCompressed;

        #endregion

        #region Public properties
        public string Mode { get => this.FMode; set => this.FMode = value; }  // Q1S/Q2S/Q3S/I1S/I2S/I3S

        public string LastConnectionProfile { get => this.FLastConnectionProfile; set => this.FLastConnectionProfile = value; }
        public string LastParsingSchema { get => this.FLastParsingSchema; set => this.FLastParsingSchema = value; }

        public bool NeedAskUser { get => this.FNeedAskUser; set => this.FNeedAskUser = value; }
        public bool ClearAlt_ConnectionChanged { get => this.FClearAlt_ConnectionChanged; set => this.FClearAlt_ConnectionChanged = value; }
        public bool ClearAlt_DatadictChanged { get => this.FClearAlt_DatadictChanged; set => this.FClearAlt_DatadictChanged = value; }
        public bool SelectMoreHintOption { get => this.FSelectMoreHintOption; set => this.FSelectMoreHintOption = value; }
        public bool SelectViewOption { get => this.FSelectViewOption; set => this.FSelectViewOption = value; }
        public bool SelectQueryOption { get => this.FSelectQueryOption; set => this.FSelectQueryOption = value; }
        public bool SelectMoreIndexOption { get => this.FSelectMoreIndexOption; set => this.FSelectMoreIndexOption = value; }
        public bool IncreaseHintQuota { get => this.FIncreaseHintQuota; set => this.FIncreaseHintQuota = value; }
        public bool IncreaseRuleQuota { get => this.FIncreaseRuleQuota; set => this.FIncreaseRuleQuota = value; }
        /// <summary>
        /// Returned by SE Server, required by Load PopulateSessionAlwaysFromSEServer.
        /// If ture, all alternative generated, all hint/rule effort accomplished.
        /// If false, move to 2nd phase to confirm hint & rule source, and generate alternative
        /// </summary>
        public bool AllPossibleAlternativesGenerated { get => this.FAllPossibleAlternativesGenerated; set => this.FAllPossibleAlternativesGenerated = value; }
        public bool ClearAlt_OldSessionData { get => this.FClearAlt_OldSessionData; set => this.FClearAlt_OldSessionData = value; }

        public bool IncreaseIndexQuota { get => this.FIncreaseIndexQuota; set => this.FIncreaseIndexQuota = value; }
        public bool IncreaseIndexSetQuota { get => this.FIncreaseIndexSetQuota; set => this.FIncreaseIndexSetQuota = value; }
        public bool IncreaseIndexComposition { get => this.FIncreaseIndexComposition; set => this.FIncreaseIndexComposition = value; }
        public bool IncreaseIndexCombination { get => this.FIncreaseIndexCombination; set => this.FIncreaseIndexCombination = value; }
        /// <summary>
        /// If TMode.IndexRecomMode is irmFull, Total Quota, Set Quota, Index Composition, Index Combination may be required.
        /// User can be asked to enlarge the capability of index investigation
        /// </summary>
        public bool SelectIndexEvaluate { get => this.FSelectIndexEvaluate; set => this.FSelectIndexEvaluate = value; }
        /// <summary>
        /// If TMode.IndexRecomMode is irmFull, only IndexCombination index can be selected
        /// User can be asked to enlarge the capability of index investigation
        /// </summary>
        public bool SelectIndexBTree { get => this.FSelectIndexBTree; set => this.FSelectIndexBTree = value; }
        /// <summary>
        /// If TMode.IndexRecomMode is irmFull, only IndexCombination index can be selected
        /// User can be asked to enlarge the capability of index investigation
        /// </summary>
        public bool SelectIndexBitmap { get => this.FSelectIndexBitmap; set => this.FSelectIndexBitmap = value; }
        /// <summary>
        /// If TMode.IndexRecomMode is irmFull, only IndexCombination index can be selected
        /// User can be asked to enlarge the capability of index investigation
        /// </summary>
        public bool SelectIndexParallel { get => this.FSelectIndexParallel; set => this.FSelectIndexParallel = value; }
        /// <summary>
        /// If TMode.IndexRecomMode is irmFull, only IndexCombination index can be selected
        /// User can be asked to enlarge the capability of index investigation
        /// </summary>
        public bool SelectIndexKeyCompressed { get => this.FSelectIndexKeyCompressed; set => this.FSelectIndexKeyCompressed = value; }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Starts the strings empty and the flags false, with AllPossibleAlternativesGenerated
        /// false through its field default, so a Validate element missing some attributes still
        /// yields defined values.
        /// </summary>
        public TValidateInfo()
        {
            FMode = String.Empty;
            FLastParsingSchema = String.Empty;
            FLastConnectionProfile = String.Empty;
            FNeedAskUser = false;
            FClearAlt_ConnectionChanged = false;
            FClearAlt_DatadictChanged = false;
            FSelectMoreHintOption = false;
            FSelectViewOption = false;
            FSelectQueryOption = false;
            FSelectMoreIndexOption = false;
            FIncreaseHintQuota = false;
            FIncreaseRuleQuota = false;
            FIncreaseIndexQuota = false;
            FClearAlt_OldSessionData = false;
            FIncreaseIndexSetQuota = false;
            FIncreaseIndexComposition = false;
            FIncreaseIndexCombination = false;
            FSelectIndexEvaluate = false;
            FSelectIndexBTree = false;
            FSelectIndexBitmap = false;
            FSelectIndexParallel = false;
            FSelectIndexKeyCompressed = false;
        }
        /// <summary>
        /// Runs the parameterless constructor first, then parses, so missing attributes and
        /// elements keep those defaults.
        /// </summary>
        public TValidateInfo(string aXML)
            : this()
        {
            FillfromXML(aXML);
        }
        #endregion

        #region Persistent procedures

        /// <summary>
        /// Initialize Data from XML
        /// </summary>
        /// <param name="aXML">XML Content</param>
        public void FillfromXML(string aXML)
        {
            // Holds the current attribute's value for the empty check shared by every flag branch.
            string lStrTemp = string.Empty;
            // A null aXML throws ArgumentNullException from the StringReader constructor; both
            // readers are disposed on exit, even when parsing throws.
            using (var lReader = new System.IO.StringReader(aXML))
            using (XmlReader lXMLReader = XmlReader.Create(lReader))
            {
                // When gotoNode returns false nothing is read and every field keeps its current
                // value.
                if (lXMLReader.gotoNode("Validate"))
                {
                    // Walks the attributes of the node gotoNode left the reader on, in the order
                    // they appear in the XML rather than the order of these branches; names match
                    // exactly and case-sensitively, and unknown ones are skipped.
                    while (lXMLReader.MoveToNextAttribute())
                    {
                        // Mode is copied raw, so an empty attribute stores an empty string, unlike
                        // the flags below.
                        if (lXMLReader.Name == "Mode")
                            FMode = lXMLReader.Value;
                        else if (lXMLReader.Name == "NeedAskUser")
                        {
                            lStrTemp = lXMLReader.Value;
                            // Every flag follows one pattern: an empty value leaves the field
                            // untouched, otherwise TOracleCommon.VagueParseBool parses it with
                            // false as its last argument and its output is stored.
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FNeedAskUser = t;
                            }
                        }
                        else if (lXMLReader.Name == "ClearAlt_OldSessionData")
                        {
                            // Each attribute is visited once; XmlReader rejects an element
                            // carrying the same attribute twice as malformed XML, so a flag can't
                            // be set and then reset within one element.
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FClearAlt_OldSessionData = t;
                            }
                        }
                        else if (lXMLReader.Name == "ClearAlt_ConnectionChanged")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FClearAlt_ConnectionChanged = t;
                            }
                        }
                        else if (lXMLReader.Name == "DataDictChanged")
                        {
                            // The attribute is named DataDictChanged although it feeds the
                            // ClearAlt_DatadictChanged flag; the XML producer must use this
                            // shorter name.
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FClearAlt_DatadictChanged = t;
                            }
                        }
                        else if (lXMLReader.Name == "SelectMoreHintOption")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FSelectMoreHintOption = t;
                            }
                        }
                        else if (lXMLReader.Name == "SelectViewOption")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FSelectViewOption = t;
                            }
                        }
                        else if (lXMLReader.Name == "SelectQueryOption")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FSelectQueryOption = t;
                            }
                        }
                        else if (lXMLReader.Name == "SelectMoreIndexOption")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FSelectMoreIndexOption = t;
                            }
                        }
                        else if (lXMLReader.Name == "IncreaseHintQuota")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FIncreaseHintQuota = t;
                            }
                        }
                        else if (lXMLReader.Name == "IncreaseRuleQuota")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FIncreaseRuleQuota = t;
                            }
                        }
                        else if (lXMLReader.Name == "AllPossibleAlternativesGenerated")
                        {
                            // Read like any other flag, so if the attribute is missing, the value
                            // from an earlier fill or the false default remains.
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FAllPossibleAlternativesGenerated = t;
                            }
                        }
                        else if (lXMLReader.Name == "IncreaseIndexQuota")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FIncreaseIndexQuota = t;
                            }
                        }
                        else if (lXMLReader.Name == "IncreaseIndexSetQuota")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FIncreaseIndexSetQuota = t;
                            }
                        }
                        else if (lXMLReader.Name == "IncreaseIndexComposition")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FIncreaseIndexComposition = t;
                            }
                        }
                        else if (lXMLReader.Name == "IncreaseIndexCombination")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FIncreaseIndexCombination = t;
                            }
                        }
                        else if (lXMLReader.Name == "SelectIndexEvaluate")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FSelectIndexEvaluate = t;
                            }
                        }
                        else if (lXMLReader.Name == "SelectIndexBTree")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FSelectIndexBTree = t;
                            }
                        }
                        else if (lXMLReader.Name == "SelectIndexBitmap")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FSelectIndexBitmap = t;
                            }
                        }
                        else if (lXMLReader.Name == "SelectIndexParallel")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FSelectIndexParallel = t;
                            }
                        }
                        else if (lXMLReader.Name == "SelectIndexKeyCompressed")
                        {
                            lStrTemp = lXMLReader.Value;
                            if (!string.IsNullOrEmpty(lStrTemp))
                            {
                                bool t;
                                TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                FSelectIndexKeyCompressed = t;
                            }
                        }
                    }
                    // The second pass starts on the last attribute visited, or on the element if
                    // it had none; MoveToContent returns the reader to the Validate element before
                    // the first node type check.
                    do
                    {
                        lXMLReader.MoveToContent();

                        //  Process start tags
                        if (lXMLReader.NodeType == XmlNodeType.Element)
                        {
                            // Matching elements are taken anywhere up to the end of the document,
                            // not only as direct children of Validate, and a later match
                            // overwrites an earlier one.
                            if (lXMLReader.Name.Equals("LastConnectionProfile"))
                            {
                                FLastConnectionProfile = lXMLReader.readNodeValue();
                            }
                            else if (lXMLReader.Name.Equals("LastParsingSchema"))
                            {
                                FLastParsingSchema = lXMLReader.readNodeValue();
                            }
                        }
                    }
                    while (lXMLReader.Read());
                }
            }
        }

        /// <summary>
        /// Copy data from another TValidateInfo  
        /// </summary>
        /// <param name="aFrom"></param>
        public void Copy(TValidateInfo aFrom)
        {
            // A null aFrom is ignored; otherwise every string and flag, including
            // AllPossibleAlternativesGenerated, is overwritten with no unset checks.
            if (aFrom != null)
            {
                this.Mode = aFrom.Mode;
                this.LastParsingSchema = aFrom.LastParsingSchema;
                this.LastConnectionProfile = aFrom.LastConnectionProfile;
                this.NeedAskUser = aFrom.NeedAskUser;
                this.ClearAlt_ConnectionChanged = aFrom.ClearAlt_ConnectionChanged;
                this.ClearAlt_DatadictChanged = aFrom.ClearAlt_DatadictChanged;
                this.SelectMoreHintOption = aFrom.SelectMoreHintOption;
                this.SelectViewOption = aFrom.SelectViewOption;
                this.SelectQueryOption = aFrom.SelectQueryOption;
                this.SelectMoreIndexOption = aFrom.SelectMoreIndexOption;
                this.IncreaseHintQuota = aFrom.IncreaseHintQuota;
                this.IncreaseRuleQuota = aFrom.IncreaseRuleQuota;
                this.IncreaseIndexQuota = aFrom.IncreaseIndexQuota;
                this.ClearAlt_OldSessionData = aFrom.ClearAlt_OldSessionData;
                this.AllPossibleAlternativesGenerated = aFrom.AllPossibleAlternativesGenerated;
                this.IncreaseIndexSetQuota = aFrom.IncreaseIndexSetQuota;
                this.IncreaseIndexComposition = aFrom.IncreaseIndexComposition;
                this.IncreaseIndexCombination = aFrom.IncreaseIndexCombination;
                this.SelectIndexEvaluate = aFrom.SelectIndexEvaluate;
                this.SelectIndexBTree = aFrom.SelectIndexBTree;
                this.SelectIndexBitmap = aFrom.SelectIndexBitmap;
                this.SelectIndexParallel = aFrom.SelectIndexParallel;
                this.SelectIndexKeyCompressed = aFrom.SelectIndexKeyCompressed;
            }
        }

        /// <summary>
        /// Apply values from TValidateInfo server result to client
        /// </summary>
        /// <param name="aResult"></param>
        public void Update(TValidateInfo aResult)
        {
            // Every value is replaced, so empty strings and false flags in aResult replace local
            // values; unlike TIndexRecomDetail.Update there is no check that keeps what is already
            // here.
            this.Mode = aResult.Mode;
            this.LastConnectionProfile = aResult.LastConnectionProfile;
            this.LastParsingSchema = aResult.LastParsingSchema;
            this.NeedAskUser = aResult.NeedAskUser;
            this.ClearAlt_ConnectionChanged = aResult.ClearAlt_ConnectionChanged;
            this.ClearAlt_DatadictChanged = aResult.ClearAlt_DatadictChanged;
            this.SelectMoreHintOption = aResult.SelectMoreHintOption;
            this.SelectViewOption = aResult.SelectViewOption;
            this.SelectQueryOption = aResult.SelectQueryOption;
            this.SelectMoreIndexOption = aResult.SelectMoreIndexOption;
            this.IncreaseHintQuota = aResult.IncreaseHintQuota;
            this.IncreaseRuleQuota = aResult.IncreaseRuleQuota;
            this.IncreaseIndexQuota = aResult.IncreaseIndexQuota;
            this.ClearAlt_OldSessionData = aResult.ClearAlt_OldSessionData;
            this.AllPossibleAlternativesGenerated = aResult.AllPossibleAlternativesGenerated;
            this.IncreaseIndexSetQuota = aResult.IncreaseIndexSetQuota;
            this.IncreaseIndexComposition = aResult.IncreaseIndexComposition;
            this.IncreaseIndexCombination = aResult.IncreaseIndexCombination;
            this.SelectIndexEvaluate = aResult.SelectIndexEvaluate;
            this.SelectIndexBTree = aResult.SelectIndexBTree;
            this.SelectIndexBitmap = aResult.SelectIndexBitmap;
            this.SelectIndexParallel = aResult.SelectIndexParallel;
            this.SelectIndexKeyCompressed = aResult.SelectIndexKeyCompressed;
        }

        /// <summary>
        /// Writes a Validate element whose only attribute is Mode, through
        /// WriteAttributeStringIfExist; a ToXML then FillfromXML round trip restores Mode alone,
        /// and the flags and two strings keep their defaults.
        /// </summary>
        public void ToXML(XmlWriter _Writer)
        {
            _Writer.WriteStartElement("Validate");
            _Writer.WriteAttributeStringIfExist("Mode", FMode);
            _Writer.WriteEndElement();
        }
        #endregion
    }
}
