/*
 * Holds the index-recommendation results reported for one tuning session and moves them between
 * XML, other instances and display strings. The results are start and end times, accumulated time,
 * intelligence level, counts of indexes and index sets investigated, investigation quotas and a
 * status. FillfromXML reads them from the attributes of a GenIdxResult element. Update merges
 * another instance in, overwriting only the fields the source has set, while Copy overwrites
 * everything and IsSameData compares them. Integer fields use -1 and the dates use
 * LabXML.DefaultDateTime to mean "not set", and both Update and the derived properties depend on
 * those markers.
 */
using System;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Values change through the properties and also by direct field access from other instances:
    /// Update, Copy and IsSameData read the other object's private fields.
    /// </summary>
    public class TIndexRecomDetail
    {
        #region Private variables
        //Recommendation results from new SE
        private DateTime FStartIndexing;
        private DateTime FEndIndexing;
        /// <summary>
        /// -1 means no level was reported; IdxIntelligenceLvString shows the custom text for it and
        /// for any other negative value.
        /// </summary>
        private int FIdxIntelligenceLv;
        /// <summary>
        /// Also the divisor in AverageIndexTime; 0 or below, including the -1 default, gives a zero
        /// average.
        /// </summary>
        private int FNoofIdxInvestigate;
        private int FNoofIdxSetwithAltPlan; // SE V1.0 include the index set which Oracle can uses them to generate mulitple alternative execution plans but has no SE optimal result
        /// <summary>
        /// Subtracted from NoofIdxSetwithAltPlan in CorrectNoofIdxSetwithAltPlan.
        /// </summary>
        private int FNoofIdxSetUniquePlan;	// SE V1.0 include the index set which Oracle can uses them to generate mulitple alternative execution plans but has no SE optimal result
        private int FNoofIdxUsedforAltPlan;	// No. of indexes used to generate mulitiple alternative execution plans
        /// <summary>
        /// Like the other counters, stays -1 until a TotalIdxInvestageQuota attribute is read or a
        /// set value is merged in.
        /// </summary>
        private int FTotalIdxInvestageQuota;
        private int FTotalIdxSetInvestageQuota;
        /// <summary>
        /// The two quota flags have no unset marker, since false is both the default and a real
        /// value, which is why Update copies them without a check.
        /// </summary>
        private bool FIdxInvestageQuota;
        private bool FIdxSetInvestageQuota;

        /// <summary>
        /// Empty string is the unset marker here; FillfromXML never sets it, so it changes only
        /// through the property, Update or Copy.
        /// </summary>
        private string FIndexStatus;
        /// <summary>
        /// Starts at SEIndexState.NA; Update and Copy always take the source's value, even NA.
        /// </summary>
        private SEIndexState FIndexState;

        #endregion

        #region Public properties

        //Recommendation results from new SE
        public DateTime StartIndexing { get => this.FStartIndexing; set => this.FStartIndexing = value; }    // The time when SE Start Index Recommendation
        public DateTime EndIndexing { get => this.FEndIndexing; set => this.FEndIndexing = value; }  // The Time when SE finished the Index Recommendation
        /// <summary>
        /// Not set by the constructor, so it starts at the TimeSpan default of zero; FillfromXML
        /// fills it from the Accumulated attribute read as a tick count.
        /// </summary>
        public TimeSpan TotalIndexTime { get; set; }    // SE session time used so far
        public int IdxIntelligenceLv { get => this.FIdxIntelligenceLv; set => this.FIdxIntelligenceLv = value; }
        public int NoofIdxInvestigate { get => this.FNoofIdxInvestigate; set => this.FNoofIdxInvestigate = value; }
        public int NoofIdxSetwithAltPlan { get => this.FNoofIdxSetwithAltPlan; set => this.FNoofIdxSetwithAltPlan = value; }
        public int NoofIdxSetUniquePlan { get => this.FNoofIdxSetUniquePlan; set => this.FNoofIdxSetUniquePlan = value; }
        public int NoofIdxUsedforAltPlan { get => this.FNoofIdxUsedforAltPlan; set => this.FNoofIdxUsedforAltPlan = value; }
        public int TotalIdxInvestageQuota { get => this.FTotalIdxInvestageQuota; set => this.FTotalIdxInvestageQuota = value; }
        public int TotalIdxSetInvestageQuota { get => this.FTotalIdxSetInvestageQuota; set => this.FTotalIdxSetInvestageQuota = value; }
        public bool IdxInvestageQuota { get => this.FIdxInvestageQuota; set => this.FIdxInvestageQuota = value; }
        public bool IdxSetInvestageQuota { get => this.FIdxSetInvestageQuota; set => this.FIdxSetInvestageQuota = value; }

        public string IndexStatus { get => this.FIndexStatus; set => this.FIndexStatus = value; }
        public SEIndexState IndexState { get => this.FIndexState; set => this.FIndexState = value; }
        /// <summary>
        /// Deprecated
        /// </summary>
        public int CorrectNoofIdxSetwithAltPlan
        {
            get
            {
                // Both counters at -1 give 0. With 7 index sets having alternative plans and 3
                // with unique plans the result is 4. With 5 and the other still -1 the result is
                // 6.
                return (NoofIdxSetwithAltPlan - NoofIdxSetUniquePlan);
            }
        }
        /// <summary>
        /// Deprecated
        /// </summary>
        public string IdxIntelligenceLvString
        {
            get
            {
                // The constructor's -1, like any negative level, yields C_HtmlCommon.C_Custom;
                // level 2 is passed as the text "2" into the Level0 format string.
                if (IdxIntelligenceLv >= 0)
                    return String.Format(Quest.Tuning.Oracle.Queue.TuningLab.rcPreferenceLab.Level0, IdxIntelligenceLv.ToString());
                else
                    return C_HtmlCommon.C_Custom;
            }
        }
        /// <summary>
        /// Get the Average Time spent in investing each index
        /// </summary>
        public TimeSpan AverageIndexTime
        {
            get
            {
                // Integer division on ticks: 100,000,000 ticks (10 s) over 4 indexes gives
                // 25,000,000 ticks, 2.5 s, and any remainder ticks are dropped. A count of zero or
                // the -1 default returns a zero TimeSpan instead of dividing.
                if (NoofIdxInvestigate > 0)
                    return new TimeSpan(TotalIndexTime.Ticks / NoofIdxInvestigate);
                else
                    return new TimeSpan();
            }
        }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Puts the fields in their unset state so Update and the derived properties can tell
        /// reported values from defaults.
        /// </summary>
        public TIndexRecomDetail()
        {
            FStartIndexing = LabXML.DefaultDateTime;
            FEndIndexing = LabXML.DefaultDateTime;
            FIdxIntelligenceLv = -1;
            FNoofIdxInvestigate = -1;
            FNoofIdxSetwithAltPlan = -1;
            FNoofIdxSetUniquePlan = -1;
            FNoofIdxUsedforAltPlan = -1;
            FTotalIdxInvestageQuota = -1;
            FTotalIdxSetInvestageQuota = -1;
            FIdxInvestageQuota = false;
            FIdxSetInvestageQuota = false;

            FIndexStatus = "";
            FIndexState = SEIndexState.NA;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so attributes missing from the XML keep their
        /// unset markers.
        /// </summary>
        public TIndexRecomDetail(XmlReader aXML)
            : this()
        {
            FillfromXML(aXML);
        }
        #endregion

        #region Persistent procedures

        /// <summary>
        /// Initialize Data from XML
        /// </summary>
        /// <param name="_Reader">XMLReader</param>
        public void FillfromXML(XmlReader _Reader)
        {
            string lStrTemp;
            // When gotoNode returns false nothing is read and every field keeps its current value.
            if (_Reader.gotoNode("GenIdxResult"))
            {
                // The loop runs until Read returns false, so the caller's reader is consumed to
                // its end; if several GenIdxResult elements follow, the last one's attributes win.
                do
                {
                    // After an attribute walk the reader sits on an attribute; MoveToContent moves
                    // it back to the owning element, and also skips whitespace and comments,
                    // before the node type check.
                    _Reader.MoveToContent();

                    //  Process start tags
                    if (_Reader.NodeType == XmlNodeType.Element && (_Reader.Name.Equals("GenIdxResult")))
                    {
                        // Start and End are read by the extension helpers before the attribute
                        // walk; the walk passes over them again without effect.
                        FStartIndexing = _Reader.readAttributeToDateTime("Start");
                        FEndIndexing = _Reader.readAttributeToDateTime("End");

                        // Attributes are matched by exact, case-sensitive name and unknown ones
                        // are ignored; an empty attribute leaves its field unchanged.
                        while (_Reader.MoveToNextAttribute())
                        {
                            if (_Reader.Name == "Accumulated")
                            {
                                lStrTemp = _Reader.Value;
                                if (!string.IsNullOrEmpty(lStrTemp))
                                {
                                    long t;
                                    // Accumulated is a tick count, so "25000000" becomes 2.5
                                    // seconds; a non-numeric value makes TryParse yield 0, so
                                    // TotalIndexTime becomes zero.
                                    long.TryParse(lStrTemp, out t);
                                    TotalIndexTime = TimeSpan.FromTicks(t);
                                }
                            }
                            else if (_Reader.Name == "IdxIntelligenceLv")
                            {
                                lStrTemp = _Reader.Value;
                                if (!string.IsNullOrEmpty(lStrTemp))
                                {
                                    int t;
                                    // A non-numeric value stores 0 rather than -1, so the level
                                    // then displays as level 0 instead of the custom text.
                                    int.TryParse(lStrTemp, out t);
                                    FIdxIntelligenceLv = t;
                                }
                            }
                            else if (_Reader.Name == "NoofIdxInvestigate")
                            {
                                lStrTemp = _Reader.Value;
                                if (!string.IsNullOrEmpty(lStrTemp))
                                {
                                    int t;
                                    // Each counter below follows this pattern: a non-numeric value
                                    // stores 0, replacing the -1 unset marker.
                                    int.TryParse(lStrTemp, out t);
                                    FNoofIdxInvestigate = t;
                                }
                            }
                            else if (_Reader.Name == "NoofIdxSetwithAltPlan")
                            {
                                lStrTemp = _Reader.Value;
                                if (!string.IsNullOrEmpty(lStrTemp))
                                {
                                    int t;
                                    int.TryParse(lStrTemp, out t);
                                    FNoofIdxSetwithAltPlan = t;
                                }
                            }
                            else if (_Reader.Name == "NoofIdxSetUniquePlan")
                            {
                                lStrTemp = _Reader.Value;
                                if (!string.IsNullOrEmpty(lStrTemp))
                                {
                                    int t;
                                    int.TryParse(lStrTemp, out t);
                                    FNoofIdxSetUniquePlan = t;
                                }
                            }
                            else if (_Reader.Name == "NoofIdxUsedforAltPlan")
                            {
                                lStrTemp = _Reader.Value;
                                if (!string.IsNullOrEmpty(lStrTemp))
                                {
                                    int t;
                                    int.TryParse(lStrTemp, out t);
                                    FNoofIdxUsedforAltPlan = t;
                                }
                            }
                            else if (_Reader.Name == "TotalIdxInvestageQuota")
                            {
                                lStrTemp = _Reader.Value;
                                if (!string.IsNullOrEmpty(lStrTemp))
                                {
                                    int t;
                                    int.TryParse(lStrTemp, out t);
                                    FTotalIdxInvestageQuota = t;
                                }
                            }
                            else if (_Reader.Name == "TotalIdxSetInvestageQuota")
                            {
                                lStrTemp = _Reader.Value;
                                if (!string.IsNullOrEmpty(lStrTemp))
                                {
                                    int t;
                                    int.TryParse(lStrTemp, out t);
                                    FTotalIdxSetInvestageQuota = t;
                                }
                            }
                            else if (_Reader.Name == "IdxInvestageQuota")
                            {
                                lStrTemp = _Reader.Value;
                                if (!string.IsNullOrEmpty(lStrTemp))
                                {
                                    bool t;
                                    // Parsing is delegated to TOracleCommon.VagueParseBool with
                                    // false as its last argument; its output is stored through the
                                    // property.
                                    TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                    IdxInvestageQuota = t;
                                }
                            }
                            else if (_Reader.Name == "IdxSetInvestageQuota")
                            {
                                lStrTemp = _Reader.Value;
                                if (!string.IsNullOrEmpty(lStrTemp))
                                {
                                    bool t;
                                    TOracleCommon.VagueParseBool(lStrTemp, out t, false);
                                    IdxSetInvestageQuota = t;
                                }
                            }
                        }
                    }
                }
                while (_Reader.Read());
            }
        }

        /// <summary>
        /// Copy data from another TIndexRecomDetail
        /// </summary>
        /// <param name="aDetail">From</param>
        public void Update(TIndexRecomDetail aDetail)
        {
            // Merge rule: a field is taken from aDetail only when aDetail holds something other
            // than its unset marker, so a partial result keeps what is already here; local
            // NoofIdxInvestigate 12 with incoming -1 stays 12.
            if (aDetail.FStartIndexing != LabXML.DefaultDateTime)
                FStartIndexing = aDetail.StartIndexing;
            if (aDetail.FEndIndexing != LabXML.DefaultDateTime)
                FEndIndexing = aDetail.FEndIndexing;
            // TotalIndexTime is tested against LabXML.DefaultTimeSpan rather than against -1.
            if (aDetail.TotalIndexTime != LabXML.DefaultTimeSpan)
                TotalIndexTime = aDetail.TotalIndexTime;
            if (aDetail.FIdxIntelligenceLv != -1)
                FIdxIntelligenceLv = aDetail.FIdxIntelligenceLv;

            //IdxInvestageQuota is important. it prohibits you from user the AP result
            //Update to always reflect the server setting
            IdxInvestageQuota = aDetail.IdxInvestageQuota;
            IdxSetInvestageQuota = aDetail.IdxSetInvestageQuota;
            if (aDetail.FNoofIdxInvestigate != -1)
                FNoofIdxInvestigate = aDetail.FNoofIdxInvestigate;
            if (aDetail.FNoofIdxSetUniquePlan != -1)
                FNoofIdxSetUniquePlan = aDetail.FNoofIdxSetUniquePlan;
            if (aDetail.FNoofIdxSetwithAltPlan != -1)
                FNoofIdxSetwithAltPlan = aDetail.FNoofIdxSetwithAltPlan;
            if (aDetail.FNoofIdxUsedforAltPlan != -1)
                FNoofIdxUsedforAltPlan = aDetail.FNoofIdxUsedforAltPlan;
            if (aDetail.FTotalIdxInvestageQuota != -1)
                FTotalIdxInvestageQuota = aDetail.FTotalIdxInvestageQuota;
            if (aDetail.FTotalIdxSetInvestageQuota != -1)
                FTotalIdxSetInvestageQuota = aDetail.FTotalIdxSetInvestageQuota;

            // An empty incoming status keeps the current one.
            if (aDetail.IndexStatus != "")
                FIndexStatus = aDetail.IndexStatus;

            // No unset check here, so an incoming NA replaces whatever state was held.
            FIndexState = aDetail.IndexState;
        }

        /// <summary>
        /// Unlike Update, copies every value including unset markers, so a -1 in aFrom overwrites a
        /// real count here; a null aFrom leaves this instance unchanged.
        /// </summary>
        public void Copy(TIndexRecomDetail aFrom)
        {
            if (aFrom != null)
            {
                FStartIndexing = aFrom.StartIndexing;
                FEndIndexing = aFrom.FEndIndexing;
                TotalIndexTime = aFrom.TotalIndexTime;
                FIdxIntelligenceLv = aFrom.FIdxIntelligenceLv;
                FIdxInvestageQuota = aFrom.IdxInvestageQuota;
                FIdxSetInvestageQuota = aFrom.IdxSetInvestageQuota;
                FNoofIdxInvestigate = aFrom.FNoofIdxInvestigate;
                FNoofIdxSetUniquePlan = aFrom.FNoofIdxSetUniquePlan;
                FNoofIdxSetwithAltPlan = aFrom.FNoofIdxSetwithAltPlan;
                FNoofIdxUsedforAltPlan = aFrom.FNoofIdxUsedforAltPlan;
                FTotalIdxInvestageQuota = aFrom.FTotalIdxInvestageQuota;
                FTotalIdxSetInvestageQuota = aFrom.FTotalIdxSetInvestageQuota;
                FIndexStatus = aFrom.IndexStatus;
                FIndexState = aFrom.IndexState;
            }
        }

        /// <summary>
        /// Compares the timing, count and quota fields; IndexStatus and IndexState take no part, so
        /// two instances differing only there count as the same. A null argument gives false.
        /// </summary>
        public bool IsSameData(TIndexRecomDetail aCompared)
        {
            bool result = false;
            if (aCompared != null)
            {
                // DateTime equality compares ticks only, so dates differing only in Kind still
                // match.
                if (aCompared.FEndIndexing == FEndIndexing
                    && aCompared.TotalIndexTime == TotalIndexTime
                     && aCompared.FIdxIntelligenceLv == FIdxIntelligenceLv
                     && aCompared.FIdxInvestageQuota == FIdxInvestageQuota
                     && aCompared.FIdxSetInvestageQuota == FIdxSetInvestageQuota
                     && aCompared.FNoofIdxInvestigate == FNoofIdxInvestigate
                     && aCompared.FNoofIdxSetUniquePlan == FNoofIdxSetUniquePlan
                     && aCompared.FNoofIdxSetwithAltPlan == FNoofIdxSetwithAltPlan
                     && aCompared.FNoofIdxUsedforAltPlan == FNoofIdxUsedforAltPlan
                     && aCompared.FStartIndexing == FStartIndexing
                     && aCompared.FTotalIdxInvestageQuota == FTotalIdxInvestageQuota
                     && aCompared.FTotalIdxSetInvestageQuota == FTotalIdxSetInvestageQuota)
                {
                    result = true;
                }
            }
            return result;
        }
        #endregion
    }
}
