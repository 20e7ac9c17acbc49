/*
 * Holds the statistics of an optimization run and of a baseline run in two parallel record
 * classes. Each record can be filled from an XML element, merged with a newer record, copied and
 * compared. Integer counts and quota limits start at -1, dates start at LabXML.DefaultDateTime and
 * status text starts empty, and these act as "not set" markers throughout. The XML readers replace
 * a value only when its attribute is present and non-empty, and Update takes a value from the
 * other record only when it is not the marker. Derived properties compute averages, eliminated
 * counts and a display string for the intelligence level from the stored numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;

using Devart.Data.Oracle;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Data;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.ConnectionPool;

namespace Quest.Tuning.Oracle.Queue {
    /// <summary>
    /// Record of one optimization run: start and end stamps, counts of generated and remaining SQL,
    /// and for each quota category a reached flag plus its limit. Compared with TBaselineDetail it
    /// also stores the accumulated time directly, keeps split-rule and hint counts, and carries an
    /// OptimizeState.
    /// </summary>
    public class TOptimizationDetail {
        #region --- Members ---

        /// <summary>
        /// Start and end stamps; LabXML.DefaultDateTime means the value is not yet known, and
        /// Update skips it in that case.
        /// </summary>
        private DateTime FStartOptimize;
        private DateTime FEndOptimize;
        /// <summary>
        /// Counts and quota limits from here on use -1 for unset. The paired bool fields default to
        /// false and have no unset marker.
        /// </summary>
        private int FTotalSQLGenerated;
        private int FTotalSQLRemain;
        private bool FSQLRulesQuota;
        private int FintTotalSQLRulesQuota;
        private bool FHintsQuota;
        private int FintTotalHintsQuota;
        /// <summary>
        /// -1 means unset; OptIntelligenceLvString shows any negative value as the custom label.
        /// </summary>
        private int FOptIntelligenceLv;
        private bool FJoinPathQuota;
        private int FintTotalJoinPathQuota;
        private bool FParallelQuota;
        private int FintTotalParallelQuota;
        /// <summary>
        /// Empty string means unset, which Update relies on to keep the current text.
        /// </summary>
        private string FOptimizationStatus;
        /// <summary>
        /// Starts at NA; Update copies it unconditionally.
        /// </summary>
        private SELastOptimizeState FOptimizeState;

        #endregion

        #region --- Properties ---

        public DateTime StartOptimize {
            get { return FStartOptimize; }
            set { FStartOptimize = value; }
        }

        public DateTime EndOptimize {
            get { return FEndOptimize; }
            set { FEndOptimize = value; }
        }


        public int TotalSQLGenerated {
            get { return FTotalSQLGenerated; }
            set { FTotalSQLGenerated = value; }
        }

        /// <summary>
        /// SplitRuleSQLGenerated and HintSQLGenerated are auto-properties with no backing field.
        /// The constructor still sets them to -1 like the other counts.
        /// </summary>
        public int SplitRuleSQLGenerated { get; set; }

        public int HintSQLGenerated { get; set; }

        public int TotalSQLRemain {
            get { return FTotalSQLRemain; }
            set { FTotalSQLRemain = value; }
        }

        public bool SQLRulesQuota {
            get { return FSQLRulesQuota; }
            set { FSQLRulesQuota = value; }
        }

        public int intTotalSQLRulesQuota {
            get { return FintTotalSQLRulesQuota; }
            set { FintTotalSQLRulesQuota = value; }
        }

        public bool HintsQuota {
            get { return FHintsQuota; }
            set { FHintsQuota = value; }
        }

        public int intTotalHintsQuota {
            get { return FintTotalHintsQuota; }
            set { FintTotalHintsQuota = value; }
        }

        public int OptIntelligenceLv {
            get { return FOptIntelligenceLv; }
            set { FOptIntelligenceLv = value; }
        }

        public bool JoinPathQuota {
            get { return FJoinPathQuota; }
            set { FJoinPathQuota = value; }
        }

        public int intTotalJoinPathQuota {
            get { return FintTotalJoinPathQuota; }
            set { FintTotalJoinPathQuota = value; }
        }

        public bool ParallelQuota {
            get { return FParallelQuota; }
            set { FParallelQuota = value; }
        }

        public int intTotalParallelQuota {
            get { return FintTotalParallelQuota; }
            set { FintTotalParallelQuota = value; }
        }

        public string OptimizationStatus {
            get { return FOptimizationStatus; }
            set { FOptimizationStatus = value; }
        }

        public SELastOptimizeState OptimizeState {
            get { return FOptimizeState; }
            set { FOptimizeState = value; }
        }

        /// <summary>
        /// A non-negative level is formatted into the resource string. Any negative value,
        /// including the unset -1, returns the custom label instead.
        /// </summary>
        public string OptIntelligenceLvString {
            get {
                if (OptIntelligenceLv >= 0) {
                    return String.Format(TuningLab.rcPreferenceLab.Level0, OptIntelligenceLv.ToString());
                }
                else {
                    return C_HtmlCommon.C_Custom;
                }
            }
        }

        /// <summary>
        /// Filled from the Accumulated attribute as raw ticks rather than computed from the start
        /// and end stamps. The constructor does not assign it, so it starts as a zero span.
        /// </summary>
        public TimeSpan TotalOptimizationTime { get; set; }

        /// <summary>
        /// Uses integer tick division, so 10 seconds over 4 statements gives 2.5 seconds and any
        /// remainder tick is dropped. A count of 0 or the unset -1 returns a zero span instead of
        /// dividing.
        /// </summary>
        public TimeSpan AverageOptimizationTime {
            get { return TotalSQLGenerated > 0 ? new TimeSpan(TotalOptimizationTime.Ticks / TotalSQLGenerated) : default(TimeSpan); }
        }

        /// <summary>
        /// Only meaningful once both counts are set. For example, 50 generated and 12 remaining
        /// gives 38, but with the remaining count still at -1 the same 50 would give 51.
        /// </summary>
        public int TotalSQLEliminated {
            get { return TotalSQLGenerated - TotalSQLRemain; }
        }
        #endregion

        /// <summary>
        /// Puts every value at its unset marker so FillfromXML and Update can tell supplied values
        /// from absent ones.
        /// </summary>
        public TOptimizationDetail() {
            StartOptimize = LabXML.DefaultDateTime;
            FEndOptimize = LabXML.DefaultDateTime;
            FTotalSQLGenerated = -1;
            SplitRuleSQLGenerated = -1;
            HintSQLGenerated = -1;
            FTotalSQLRemain = -1;
            FSQLRulesQuota = false;
            FintTotalSQLRulesQuota = -1;
            FHintsQuota = false;
            FintTotalHintsQuota = -1;
            FOptIntelligenceLv = -1;
            FJoinPathQuota = false;
            FintTotalJoinPathQuota = -1;
            FParallelQuota = false;
            FintTotalParallelQuota = -1;
            FOptimizationStatus = "";
            FOptimizeState = SELastOptimizeState.NA;
        }

        /// <summary>
        /// Starts from the unset markers and then overwrites whatever the reader supplies;
        /// FillfromXML advances the reader.
        /// </summary>
        public TOptimizationDetail(XmlReader aXML)
           : this() {
            FillfromXML(aXML);
        }

        /// <summary>
        /// Positions the reader on the first OptimizationDetail node through TXMLOperator.gotoNode
        /// and does nothing if none is found. It then reads node after node until Read returns
        /// false, so the rest of the stream is consumed. Each later OptimizationDetail element
        /// overwrites values set by an earlier one.
        /// </summary>
        public void FillfromXML(XmlReader _Reader) {
            if (TXMLOperator.gotoNode(_Reader, "OptimizationDetail")) {
                do {
                    // MoveToContent skips whitespace, comments and processing instructions, so the
                    // element test sees a content node.
                    _Reader.MoveToContent();
                    if ((_Reader.NodeType == XmlNodeType.Element) && (_Reader.Name.Equals("OptimizationDetail"))) {
                        // Start and End are read through the helper. The loop below walks the
                        // attributes and matches the remaining ones by name, ignoring any unknown
                        // name.
                        this.StartOptimize = TXMLOperator.readAttributeToDateTime(_Reader, "Start");
                        this.EndOptimize = TXMLOperator.readAttributeToDateTime(_Reader, "End");
                        // Attribute order does not matter, because each name matches at most one
                        // branch.
                        while (_Reader.MoveToNextAttribute()) {
                            string strAttrValue;
                            if (_Reader.Name == "Accumulated") {
                                strAttrValue = _Reader.Value;
                                // An empty value leaves the field as it was, so a blank attribute
                                // behaves like a missing one.
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    long ticks;
                                    // TryParse sets ticks to 0 on failure, so non-numeric text
                                    // yields a zero span. Numeric text is taken as ticks, so
                                    // 600000000 gives 60 seconds.
                                    long.TryParse(strAttrValue, out ticks);
                                    this.TotalOptimizationTime = TimeSpan.FromTicks(ticks);
                                }
                            }
                            else if (_Reader.Name == "SQLGenerated") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    // Non-numeric text parses to 0, not to the -1 marker, so
                                    // Update would later treat it as a real count. The same holds
                                    // for every integer attribute below.
                                    int.TryParse(strAttrValue, out intValue);
                                    this.TotalSQLGenerated = intValue;
                                }
                            }
                            else if (_Reader.Name == "SplitRuleSQLGenerated") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.SplitRuleSQLGenerated = intValue;
                                }
                            }
                            else if (_Reader.Name == "HintSQLGenerated") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.HintSQLGenerated = intValue;
                                }
                            }
                            else if (_Reader.Name == "SQLRemained") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.TotalSQLRemain = intValue;
                                }
                            }
                            else if (_Reader.Name == "RuleQuotaReached") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    bool blnValue;
                                    TOracleCommon.VagueParseBool(strAttrValue, out blnValue, false);
                                    this.SQLRulesQuota = blnValue;
                                }
                            }
                            else if (_Reader.Name == "RuleQuota") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.intTotalSQLRulesQuota = intValue;
                                }
                            }
                            else if (_Reader.Name == "HintQuotaReached") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    bool blnValue;
                                    TOracleCommon.VagueParseBool(strAttrValue, out blnValue, false);
                                    this.HintsQuota = blnValue;
                                }
                            }
                            else if (_Reader.Name == "HintQuota") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.intTotalHintsQuota = intValue;
                                }
                            }
                            else if (_Reader.Name == "OptIntelligenceLv") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.OptIntelligenceLv = intValue;
                                }
                            }
                            else if (_Reader.Name == "JoinPathQuotaReached") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    bool blnValue;
                                    TOracleCommon.VagueParseBool(strAttrValue, out blnValue, false);
                                    this.JoinPathQuota = blnValue;
                                }
                            }
                            else if (_Reader.Name == "JoinPathQuota") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.intTotalJoinPathQuota = intValue;
                                }
                            }
                            else if (_Reader.Name == "ParallelQuotaReached") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    bool blnValue;
                                    TOracleCommon.VagueParseBool(strAttrValue, out blnValue, false);
                                    this.ParallelQuota = blnValue;
                                }
                            }
                            else if (_Reader.Name == "ParallelQuota") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.intTotalParallelQuota = intValue;
                                }
                            }
                        }
                    }
                } while (_Reader.Read());
            }
        }

        /// <summary>
        /// Merges a newer, possibly partial record into this one. Dates, counts, quota limits and
        /// the level are taken only when they differ from their unset marker, and the status only
        /// when it is non-empty. For example, if this record has TotalSQLGenerated 40 and aDetail
        /// has -1, then 40 is kept. aDetail is dereferenced without a null check.
        /// </summary>
        public void Update(TOptimizationDetail aDetail) {
            if (aDetail.StartOptimize != LabXML.DefaultDateTime) {
                this.StartOptimize = aDetail.StartOptimize;
            }
            if (aDetail.EndOptimize != LabXML.DefaultDateTime) {
                this.EndOptimize = aDetail.EndOptimize;
            }
            // A span is compared against LabXML.DefaultTimeSpan rather than against -1.
            if (aDetail.TotalOptimizationTime != LabXML.DefaultTimeSpan) {
                this.TotalOptimizationTime = aDetail.TotalOptimizationTime;
            }
            if (aDetail.TotalSQLGenerated != -1) {
                this.TotalSQLGenerated = aDetail.TotalSQLGenerated;
            }
            if (aDetail.SplitRuleSQLGenerated != -1) {
                this.SplitRuleSQLGenerated = aDetail.SplitRuleSQLGenerated;
            }
            if (aDetail.HintSQLGenerated != -1) {
                this.HintSQLGenerated = aDetail.HintSQLGenerated;
            }
            if (aDetail.TotalSQLRemain != -1) {
                this.TotalSQLRemain = aDetail.TotalSQLRemain;
            }
            // The reached flags have no marker and are copied unconditionally. A true flag here
            // becomes false when aDetail was built without that attribute.
            this.SQLRulesQuota = aDetail.SQLRulesQuota;
            if (aDetail.intTotalSQLRulesQuota != -1) {
                this.intTotalSQLRulesQuota = aDetail.intTotalSQLRulesQuota;
            }
            this.HintsQuota = aDetail.HintsQuota;
            if (aDetail.intTotalHintsQuota != -1) {
                this.intTotalHintsQuota = aDetail.intTotalHintsQuota;
            }
            if (aDetail.OptIntelligenceLv != -1) {
                this.OptIntelligenceLv = aDetail.OptIntelligenceLv;
            }
            this.JoinPathQuota = aDetail.JoinPathQuota;
            if (aDetail.intTotalJoinPathQuota != -1) {
                this.intTotalJoinPathQuota = aDetail.intTotalJoinPathQuota;
            }
            this.ParallelQuota = aDetail.ParallelQuota;
            if (aDetail.intTotalParallelQuota != -1) {
                this.intTotalParallelQuota = aDetail.intTotalParallelQuota;
            }
            // An empty status means the newer record did not report one, so the current text
            // stays.
            if (aDetail.OptimizationStatus != "") {
                this.OptimizationStatus = aDetail.OptimizationStatus;
            }
            // Copied unconditionally, so an NA state in aDetail replaces an earlier state.
            this.OptimizeState = aDetail.OptimizeState;
        }

        /// <summary>
        /// Unlike Update, this overwrites every stored value, unset markers included. A null source
        /// leaves this record unchanged.
        /// </summary>
        public void Copy(TOptimizationDetail aFrom) {
            if (aFrom != null) {
                StartOptimize = aFrom.StartOptimize;
                EndOptimize = aFrom.EndOptimize;
                TotalOptimizationTime = aFrom.TotalOptimizationTime;
                TotalSQLGenerated = aFrom.TotalSQLGenerated;
                SplitRuleSQLGenerated = aFrom.SplitRuleSQLGenerated;
                HintSQLGenerated = aFrom.HintSQLGenerated;
                TotalSQLRemain = aFrom.TotalSQLRemain;
                SQLRulesQuota = aFrom.SQLRulesQuota;
                intTotalSQLRulesQuota = aFrom.intTotalSQLRulesQuota;
                HintsQuota = aFrom.HintsQuota;
                intTotalHintsQuota = aFrom.intTotalHintsQuota;
                OptIntelligenceLv = aFrom.OptIntelligenceLv;
                JoinPathQuota = aFrom.JoinPathQuota;
                intTotalJoinPathQuota = aFrom.intTotalJoinPathQuota;
                ParallelQuota = aFrom.ParallelQuota;
                intTotalParallelQuota = aFrom.intTotalParallelQuota;
                OptimizationStatus = aFrom.OptimizationStatus;
                OptimizeState = aFrom.OptimizeState;
            }
        }

        /// <summary>
        /// Returns true only when aCompared is non-null and every listed value matches.
        /// OptimizationStatus and OptimizeState are not compared, so two records that differ only
        /// there count as the same.
        /// </summary>
        public bool IsSameData(TOptimizationDetail aCompared) {
            bool fIsSameData = false;
            if (aCompared != null &&
                aCompared.EndOptimize == this.EndOptimize &&
                aCompared.TotalOptimizationTime == this.TotalOptimizationTime &&
                aCompared.HintsQuota == this.HintsQuota &&
                aCompared.intTotalHintsQuota == this.intTotalHintsQuota &&
                aCompared.intTotalJoinPathQuota == this.intTotalJoinPathQuota &&
                aCompared.intTotalParallelQuota == this.intTotalParallelQuota &&
                aCompared.intTotalSQLRulesQuota == this.intTotalSQLRulesQuota &&
                aCompared.JoinPathQuota == this.JoinPathQuota &&
                aCompared.OptIntelligenceLv == this.OptIntelligenceLv &&
                aCompared.ParallelQuota == this.ParallelQuota &&
                aCompared.SplitRuleSQLGenerated == this.SplitRuleSQLGenerated &&
                aCompared.HintSQLGenerated == this.HintSQLGenerated &&
                aCompared.SQLRulesQuota == this.SQLRulesQuota &&
                aCompared.StartOptimize == this.StartOptimize &&
                aCompared.TotalSQLGenerated == this.TotalSQLGenerated &&
                aCompared.TotalSQLRemain == this.TotalSQLRemain) {
                fIsSameData = true;
            }
            return fIsSameData;
        }

    }

    /// <summary>
    /// Record of one baseline run, with the same counts, quota flags and limits as
    /// TOptimizationDetail. It has no split-rule or hint counts, no stored accumulated time and no
    /// state value.
    /// </summary>
    public class TBaselineDetail {
        #region --- Member ---

        /// <summary>
        /// Stamps from which TotalBaselineTime is derived; both start at LabXML.DefaultDateTime.
        /// </summary>
        private DateTime FStartBaseline;
        private DateTime FEndBaseline;
        private int FTotalSQLGenerated;
        private int FTotalSQLRemain;
        private bool FSQLRulesQuota;
        private int FintTotalSQLRulesQuota;
        private bool FHintsQuota;
        private int FintTotalHintsQuota;
        private int FOptIntelligenceLv;
        private bool FJoinPathQuota;
        private int FintTotalJoinPathQuota;
        private bool FParallelQuota;
        private int FintTotalParallelQuota;
        /// <summary>
        /// Empty means unset; Update copies it only when the other record has non-empty text.
        /// </summary>
        private string FBaselineStatus;

        #endregion

        #region --- Properties ---

        public DateTime StartBaseline {
            get { return FStartBaseline; }
            set { FStartBaseline = value; }
        }

        public DateTime EndBaseline {
            get { return FEndBaseline; }
            set { FEndBaseline = value; }
        }

        public int TotalSQLGenerated {
            get { return FTotalSQLGenerated; }
            set { FTotalSQLGenerated = value; }
        }

        public int TotalSQLRemain {
            get { return FTotalSQLRemain; }
            set { FTotalSQLRemain = value; }
        }

        public bool SQLRulesQuota {
            get { return FSQLRulesQuota; }
            set { FSQLRulesQuota = value; }
        }

        public int intTotalSQLRulesQuota {
            get { return FintTotalSQLRulesQuota; }
            set { FintTotalSQLRulesQuota = value; }
        }

        public bool HintsQuota {
            get { return FHintsQuota; }
            set { FHintsQuota = value; }
        }

        public int intTotalHintsQuota {
            get { return FintTotalHintsQuota; }
            set { FintTotalHintsQuota = value; }
        }

        public int OptIntelligenceLv {
            get { return FOptIntelligenceLv; }
            set { FOptIntelligenceLv = value; }
        }

        public bool JoinPathQuota {
            get { return FJoinPathQuota; }
            set { FJoinPathQuota = value; }
        }

        public int intTotalJoinPathQuota {
            get { return FintTotalJoinPathQuota; }
            set { FintTotalJoinPathQuota = value; }
        }

        public bool ParallelQuota {
            get { return FParallelQuota; }
            set { FParallelQuota = value; }
        }

        public int intTotalParallelQuota {
            get { return FintTotalParallelQuota; }
            set { FintTotalParallelQuota = value; }
        }

        public string BaselineStatus {
            get { return FBaselineStatus; }
            set { FBaselineStatus = value; }
        }
        #endregion

        /// <summary>
        /// Follows the same rule as the optimization record: a negative level, including the unset
        /// -1, shows the custom label.
        /// </summary>
        public string OptIntelligenceLvString {
            get {
                if (OptIntelligenceLv >= 0) {
                    return String.Format(TuningLab.rcPreferenceLab.Level0, OptIntelligenceLv.ToString());
                }
                else {
                    return C_HtmlCommon.C_Custom;
                }
            }
        }

        /// <summary>
        /// Computed from the stamps rather than stored, so a start of 10:00:00 and an end of
        /// 10:05:00 give 5 minutes. With both stamps still at the default marker the result is
        /// zero.
        /// </summary>
        public TimeSpan TotalBaselineTime {
            get { return EndBaseline - StartBaseline; }
        }

        public TimeSpan AverageBaselineTime {
            get {
                // Only a positive count is used as the divisor. A count of 0 or the unset marker -1
                // gives a zero span instead of dividing.
                return TotalSQLGenerated > 0 ? new TimeSpan(TotalBaselineTime.Ticks / TotalSQLGenerated) : default(TimeSpan);
            }
        }

        /// <summary>
        /// Needs both counts set. With 30 generated and 30 remaining, nothing was eliminated and
        /// the result is 0.
        /// </summary>
        public int TotalSQLEliminated {
            get { return TotalSQLGenerated - TotalSQLRemain; }
        }

        /// <summary>
        /// Uses the same unset markers as the optimization record, so the merge rules carry over
        /// unchanged.
        /// </summary>
        public TBaselineDetail() {
            StartBaseline = LabXML.DefaultDateTime;
            FEndBaseline = LabXML.DefaultDateTime;
            FTotalSQLGenerated = -1;
            FTotalSQLRemain = -1;
            FSQLRulesQuota = false;
            FintTotalSQLRulesQuota = -1;
            FHintsQuota = false;
            FintTotalHintsQuota = -1;
            FOptIntelligenceLv = -1;
            FJoinPathQuota = false;
            FintTotalJoinPathQuota = -1;
            FParallelQuota = false;
            FintTotalParallelQuota = -1;
            FBaselineStatus = "";
        }

        public TBaselineDetail(XmlReader aXML)
           : this() {
            FillfromXML(aXML);
        }

        /// <summary>
        /// Uses the same scan as TOptimizationDetail.FillfromXML, but for BaselineDetail elements.
        /// The Accumulated, SplitRuleSQLGenerated and HintSQLGenerated names fall through to no
        /// branch here and are ignored. The reader is read to its end.
        /// </summary>
        public void FillfromXML(XmlReader _Reader) {
            if (TXMLOperator.gotoNode(_Reader, "BaselineDetail")) {
                do {
                    _Reader.MoveToContent();
                    if ((_Reader.NodeType == XmlNodeType.Element) && (_Reader.Name.Equals("BaselineDetail"))) {
                        this.StartBaseline = TXMLOperator.readAttributeToDateTime(_Reader, "Start");
                        this.EndBaseline = TXMLOperator.readAttributeToDateTime(_Reader, "End");
                        while (_Reader.MoveToNextAttribute()) {
                            string strAttrValue;
                            if (_Reader.Name == "SQLGenerated") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    // Non-numeric text becomes 0 rather than the -1 marker; the
                                    // same holds for the integer attributes below.
                                    int.TryParse(strAttrValue, out intValue);
                                    this.TotalSQLGenerated = intValue;
                                }
                            }
                            else if (_Reader.Name == "SQLRemained") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.TotalSQLRemain = intValue;
                                }
                            }
                            else if (_Reader.Name == "RuleQuotaReached") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    bool blnValue;
                                    TOracleCommon.VagueParseBool(strAttrValue, out blnValue, false);
                                    this.SQLRulesQuota = blnValue;
                                }
                            }
                            else if (_Reader.Name == "RuleQuota") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.intTotalSQLRulesQuota = intValue;
                                }
                            }
                            else if (_Reader.Name == "HintQuotaReached") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    bool blnValue;
                                    TOracleCommon.VagueParseBool(strAttrValue, out blnValue, false);
                                    this.HintsQuota = blnValue;
                                }
                            }
                            else if (_Reader.Name == "HintQuota") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.intTotalHintsQuota = intValue;
                                }
                            }
                            else if (_Reader.Name == "OptIntelligenceLv") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.OptIntelligenceLv = intValue;
                                }
                            }
                            else if (_Reader.Name == "JoinPathQuotaReached") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    bool blnValue;
                                    TOracleCommon.VagueParseBool(strAttrValue, out blnValue, false);
                                    this.JoinPathQuota = blnValue;
                                }
                            }
                            else if (_Reader.Name == "JoinPathQuota") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.intTotalJoinPathQuota = intValue;
                                }
                            }
                            else if (_Reader.Name == "ParallelQuotaReached") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    bool blnValue;
                                    TOracleCommon.VagueParseBool(strAttrValue, out blnValue, false);
                                    this.ParallelQuota = blnValue;
                                }
                            }
                            else if (_Reader.Name == "ParallelQuota") {
                                strAttrValue = _Reader.Value;
                                if (!string.IsNullOrEmpty(strAttrValue)) {
                                    int intValue;
                                    int.TryParse(strAttrValue, out intValue);
                                    this.intTotalParallelQuota = intValue;
                                }
                            }
                        }
                    }
                } while (_Reader.Read());
            }
        }

        /// <summary>
        /// Follows the same merge rules as the optimization Update. There is no stored time to
        /// merge, because TotalBaselineTime is derived from the two stamps. aDetail must not be
        /// null.
        /// </summary>
        public void Update(TBaselineDetail aDetail) {
            if (aDetail.StartBaseline != LabXML.DefaultDateTime) {
                this.StartBaseline = aDetail.StartBaseline;
            }
            if (aDetail.EndBaseline != LabXML.DefaultDateTime) {
                this.EndBaseline = aDetail.EndBaseline;
            }
            if (aDetail.TotalSQLGenerated != -1) {
                this.TotalSQLGenerated = aDetail.TotalSQLGenerated;
            }
            if (aDetail.TotalSQLRemain != -1) {
                this.TotalSQLRemain = aDetail.TotalSQLRemain;
            }
            // The flag is copied unconditionally, as are the other three reached flags below.
            this.SQLRulesQuota = aDetail.SQLRulesQuota;
            if (aDetail.intTotalSQLRulesQuota != -1) {
                this.intTotalSQLRulesQuota = aDetail.intTotalSQLRulesQuota;
            }
            this.HintsQuota = aDetail.HintsQuota;
            if (aDetail.intTotalHintsQuota != -1) {
                this.intTotalHintsQuota = aDetail.intTotalHintsQuota;
            }
            if (aDetail.OptIntelligenceLv != -1) {
                this.OptIntelligenceLv = aDetail.OptIntelligenceLv;
            }
            this.JoinPathQuota = aDetail.JoinPathQuota;
            if (aDetail.intTotalJoinPathQuota != -1) {
                this.intTotalJoinPathQuota = aDetail.intTotalJoinPathQuota;
            }
            this.ParallelQuota = aDetail.ParallelQuota;
            if (aDetail.intTotalParallelQuota != -1) {
                this.intTotalParallelQuota = aDetail.intTotalParallelQuota;
            }
            // Reads the other instance's backing field directly, which a class may do for its own
            // type; the effect is the same as going through BaselineStatus.
            if (aDetail.FBaselineStatus != "") {
                this.FBaselineStatus = aDetail.FBaselineStatus;
            }
        }

        /// <summary>
        /// Overwrites every stored value, markers included. A null source is ignored.
        /// </summary>
        public void Copy(TBaselineDetail aFrom) {
            if (aFrom != null) {
                StartBaseline = aFrom.StartBaseline;
                EndBaseline = aFrom.EndBaseline;
                TotalSQLGenerated = aFrom.TotalSQLGenerated;
                TotalSQLRemain = aFrom.TotalSQLRemain;
                SQLRulesQuota = aFrom.SQLRulesQuota;
                intTotalSQLRulesQuota = aFrom.intTotalSQLRulesQuota;
                HintsQuota = aFrom.HintsQuota;
                intTotalHintsQuota = aFrom.intTotalHintsQuota;
                OptIntelligenceLv = aFrom.OptIntelligenceLv;
                JoinPathQuota = aFrom.JoinPathQuota;
                intTotalJoinPathQuota = aFrom.intTotalJoinPathQuota;
                ParallelQuota = aFrom.ParallelQuota;
                intTotalParallelQuota = aFrom.intTotalParallelQuota;
                BaselineStatus = aFrom.BaselineStatus;
            }
        }

        /// <summary>
        /// BaselineStatus is the only stored value not compared, and a null argument gives false.
        /// </summary>
        public bool IsSameData(TBaselineDetail aCompared) {
            bool fIsSameData = false;
            if (aCompared != null &&
                aCompared.EndBaseline == this.EndBaseline &&
                aCompared.HintsQuota == this.HintsQuota &&
                aCompared.intTotalHintsQuota == this.intTotalHintsQuota &&
                aCompared.intTotalJoinPathQuota == this.intTotalJoinPathQuota &&
                aCompared.intTotalParallelQuota == this.intTotalParallelQuota &&
                aCompared.intTotalSQLRulesQuota == this.intTotalSQLRulesQuota &&
                aCompared.JoinPathQuota == this.JoinPathQuota &&
                aCompared.OptIntelligenceLv == this.OptIntelligenceLv &&
                aCompared.ParallelQuota == this.ParallelQuota &&
                aCompared.SQLRulesQuota == this.SQLRulesQuota &&
                aCompared.StartBaseline == this.StartBaseline &&
                aCompared.TotalSQLGenerated == this.TotalSQLGenerated &&
                aCompared.TotalSQLRemain == this.TotalSQLRemain) {
                fIsSameData = true;
            }
            return fIsSameData;
        }
    }
}
