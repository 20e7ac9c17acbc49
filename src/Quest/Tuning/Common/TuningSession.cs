// Some lab files use TuningSession without importing Quest.Tuning.Common; the global alias makes
// the unqualified name reach the same type.
global using TuningSession = Quest.Tuning.Common.TuningSession;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// One tuning-lab session: its SQL scenarios (scenario 0 is the original), connection and
    /// schema, mode, optimization goal and status. The engine and the controller exchange it as a
    /// Group element (see toXML and FillDataFromXML):
    /// <code>
    /// &lt;Group id="S1" mode="Rewrite|Baseline|PlanExplorer" status="New|Saved|Modified|FileCorrupted"
    ///        UIaction=".." isplsql="IsPLSQL|NotPLSQL" isExaData="true|false"&gt;
    ///   &lt;Name&gt;..&lt;/Name&gt; &lt;ConnectionProfile&gt;..&lt;/ConnectionProfile&gt; &lt;ParsingSchema&gt;..&lt;/ParsingSchema&gt;
    ///   &lt;OptGoal&gt;TotalElaps|FirstRowElaps|PhyRead|LogRead|CPUTime&lt;/OptGoal&gt;
    ///   &lt;LastModifiedDate&gt;..&lt;/LastModifiedDate&gt; &lt;SQLHandle&gt;..&lt;/SQLHandle&gt; &lt;PlanBaseline&gt;..&lt;/PlanBaseline&gt;
    ///   &lt;UserDefinedBestAlt&gt;id&lt;/UserDefinedBestAlt&gt; &lt;Messages&gt;..&lt;/Messages&gt; &lt;UserData&gt;..&lt;/UserData&gt;
    ///   &lt;ClearScenarioTypes&gt;&lt;ClearScenarioType&gt;..&lt;/ClearScenarioType&gt;&lt;/ClearScenarioTypes&gt;
    ///   &lt;Scenarios&gt;&lt;Scenario id="0" type="Original" ..&gt;..&lt;/Scenario&gt;..&lt;/Scenarios&gt;
    ///   &lt;CustomTestRun&gt;..&lt;/CustomTestRun&gt; &lt;TestRunSettings ..&gt;..&lt;/TestRunSettings&gt;
    ///   &lt;SQLTranslations&gt;&lt;TranslationProfile&gt;..&lt;/TranslationProfile&gt;..&lt;SQLTranslation&gt;..&lt;/SQLTranslation&gt;&lt;/SQLTranslations&gt;
    ///   &lt;Tablespaces&gt;&lt;Tablespace&gt;..&lt;/Tablespace&gt;..&lt;/Tablespaces&gt;
    /// &lt;/Group&gt;
    /// </code>
    /// </summary>
    public partial class TuningSession
    {
        public const string XML_Group = "Group";

        public TuningSession()
        {
            SessionID = string.Empty;
            Name = string.Empty;
            ConnectionProfile = string.Empty;
            ParsingSchema = string.Empty;
            SQLHandle = string.Empty;
            PlanBaselineInUse = string.Empty;
            Message = string.Empty;
            ClearScenarioType = string.Empty;
            // A copy made to send a command carries no goal unless it is given one (None is not
            // written); a session read from the engine has the default goal (FillDataFromXML).
            OptimizationGoal = TOptimizationGoal.None;
            UserDefinedBestAltID = -1;
            ScenarioList = new BindingListWithOnRemove<Scenario>();
            AvailableIndex = new List<TIndexObject>();
            Tags = new List<object>();
            OptQInfoToLab = new WFSImportOptQAltToLab();
            IsOptQInfoImported = true;
            OmitScenarioInXML = false;
        }

        /// <summary>Reads the session from its XML (the first Group element in it).</summary>
        public TuningSession(string aXML)
            : this()
        {
            FillDataFromXML(aXML);
        }

        /// <summary>
        /// A session is the same session as one with its ID (the copy sent with a command and the
        /// one its answer comes back as); a session without an ID is only itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            TuningSession other = obj as TuningSession;
            return ReferenceEquals(other, this) || other != null && !string.IsNullOrEmpty(SessionID) && string.Equals(SessionID, other.SessionID, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return string.IsNullOrEmpty(SessionID) ? base.GetHashCode() : SessionID.GetHashCode();
        }

        #region Data
        public string SessionID { get; set; }
        /// <summary>The session's ID under the name of its XML element (a session is a Group): the same value as SessionID.</summary>
        public string GroupID
        {
            get { return SessionID; }
            set { SessionID = value; }
        }
        public string Name { get; set; }
        public LabMode Mode { get; set; }
        public string ConnectionProfile { get; set; }
        public string ParsingSchema { get; set; }
        public TLabSessionStatus LabSessionStatus { get; set; }
        /// <summary>What the engine did to the session in the reply it came in.</summary>
        public TLabSessionAndScenarioUIAction LabSessionUIAction { get; set; }
        /// <summary>The chain of work the session's current command belongs to.</summary>
        public TLabChainCommandType ChainCommandType { get; set; }
        public TOptimizationGoal OptimizationGoal { get; set; }
        public TIsPLSQL IsPLSQL { get; set; }
        /// <summary>Whether the database is an Exadata; null when not known.</summary>
        public bool? IsExaData { get; set; }
        public string SQLHandle { get; set; }
        /// <summary>The name of the SQL plan baseline the original SQL runs with; empty for none.</summary>
        public string PlanBaselineInUse { get; set; }
        public DateTime ModifyDT { get; set; }
        /// <summary>A message of the engine for the user (a resource code or text); empty for none.</summary>
        public string Message { get; set; }
        public TUserData UserData { get; set; } = new TUserData();
        /// <summary>The scenario types (engine names, comma separated) the command clears.</summary>
        public string ClearScenarioType { get; set; }
        /// <summary>The alternative the user chose as the best; -1 for none.</summary>
        public int UserDefinedBestAltID { get; set; }
        public TClassification OriginalClassification { get; set; }
        public CTRSessionData CustomTestRun { get; set; }
        /// <summary>Where the session came from in the optimization queue (empty IDs when it did not).</summary>
        public WFSImportOptQAltToLab OptQInfoToLab { get; set; }
        /// <summary>False until the queue's data of a session opened from the queue has been imported.</summary>
        public bool IsOptQInfoImported { get; set; }
        /// <summary>The module that sent the SQL to the lab.</summary>
        public TBaseCommon.ProductModule FromProductModule { get; set; }
        /// <summary>Objects a caller hangs on the session for the way back.</summary>
        public List<object> Tags { get; set; }
        /// <summary>When true, toXML leaves the scenarios out (a command about the session only).</summary>
        public bool OmitScenarioInXML { get; set; }
        public BindingListWithOnRemove<Scenario> ScenarioList { get; set; }
        /// <summary>The indexes of the session (AvaiableIdxList_Disp); scenarios refer to them by ID.</summary>
        public List<TIndexObject> AvailableIndex { get; set; }
        #endregion

        #region Scenarios
        /// <summary>Scenario 0, the SQL the session was made with; null when the session has none.</summary>
        public Scenario OriginalScenario
        {
            get { return GetScenarioById(0); }
        }

        public Scenario GetScenarioById(int aID)
        {
            foreach (Scenario s in ScenarioList)
            {
                if (s.ScenarioID == aID) return s;
            }
            return null;
        }

        public List<Scenario> GetScenarioByType(TScenarioType aType)
        {
            return ScenarioList.Where(s => s.GeneratedType == aType).ToList();
        }

        public int CountScenarioByType(TScenarioType aType)
        {
            return ScenarioList.Count(s => s.GeneratedType == aType);
        }

        public bool HasAnyScenarioWith(TScenarioType aType)
        {
            return ScenarioList.Any(s => s.GeneratedType == aType);
        }

        public bool HasAnyScenarioWith(TLabSessionAndScenarioUIAction aAction)
        {
            return ScenarioList.Any(s => s.LabScenarioUIAction == aAction);
        }

        /// <summary>True when any scenario of the reply says data of it is to be cleared.</summary>
        public bool HasAnyScenarioWithClearData()
        {
            return ScenarioList.Any(s => s.ClearData != ClearData.None);
        }

        /// <summary>Adds the scenario, or replaces the one with its ID.</summary>
        public void AddScenario(Scenario aScenario)
        {
            if (aScenario == null) return;
            for (int i = 0; i < ScenarioList.Count; i++)
            {
                if (ScenarioList[i].ScenarioID == aScenario.ScenarioID)
                {
                    ScenarioList[i] = aScenario;
                    return;
                }
            }
            ScenarioList.Add(aScenario);
        }

        /// <summary>
        /// Merges the scenario into the one with its ID (Scenario.Assign), or adds it when there is none.
        /// Assign leaves the SQL texts and plans alone: those an update carries (the answer to an SQL
        /// edit or a plan request) are taken too.
        /// </summary>
        public void UpdateScenario(Scenario aScenario)
        {
            if (aScenario == null) return;
            Scenario s = GetScenarioById(aScenario.ScenarioID);
            // A scenario the engine answers as deleted (UIaction Delete) is taken out, not merged.
            if (aScenario.LabScenarioUIAction == TLabSessionAndScenarioUIAction.Delete) { if (s != null) ScenarioList.Remove(s); return; }
            if (s == null) { ScenarioList.Add(aScenario); return; }
            s.Assign(aScenario);
            if (!string.IsNullOrEmpty(aScenario.FormattedSQLText)) s.FormattedSQLText = aScenario.FormattedSQLText;
            if (!string.IsNullOrEmpty(aScenario.UnformattedSQLText)) s.UnformattedSQLText = aScenario.UnformattedSQLText;
            if (!string.IsNullOrEmpty(aScenario.ExplainPlan)) s.ExplainPlan = aScenario.ExplainPlan;
            if (!string.IsNullOrEmpty(aScenario.SGAPlan)) s.SGAPlan = aScenario.SGAPlan;
            if (!string.IsNullOrEmpty(aScenario.VirtualPlan)) s.VirtualPlan = aScenario.VirtualPlan;
        }

        /// <summary>
        /// Merges an update of the same session: the session's data that the update carries
        /// (non-empty texts, set status and mode) replaces this session's, and its scenarios are
        /// merged with UpdateScenario, so the scenario objects (and a screen's selection) stay.
        /// </summary>
        public void UpdateTunSession(TuningSession aSession)
        {
            if (aSession == null || ReferenceEquals(aSession, this)) return;
            if (!string.IsNullOrEmpty(aSession.Name)) Name = aSession.Name;
            if (aSession.Mode != LabMode.unknown) Mode = aSession.Mode;
            if (!string.IsNullOrEmpty(aSession.ConnectionProfile)) ConnectionProfile = aSession.ConnectionProfile;
            if (!string.IsNullOrEmpty(aSession.ParsingSchema)) ParsingSchema = aSession.ParsingSchema;
            if (aSession.LabSessionStatus != TLabSessionStatus.Default) LabSessionStatus = aSession.LabSessionStatus;
            if (aSession.OptimizationGoal != TOptimizationGoal.None) OptimizationGoal = aSession.OptimizationGoal;
            if (aSession.IsPLSQL != TIsPLSQL.None) IsPLSQL = aSession.IsPLSQL;
            if (aSession.IsExaData.HasValue) IsExaData = aSession.IsExaData;
            if (!string.IsNullOrEmpty(aSession.SQLHandle)) SQLHandle = aSession.SQLHandle;
            if (!string.IsNullOrEmpty(aSession.PlanBaselineInUse)) PlanBaselineInUse = aSession.PlanBaselineInUse;
            if (aSession.ModifyDT != default(DateTime)) ModifyDT = aSession.ModifyDT;
            if (aSession.UserDefinedBestAltID != -1) UserDefinedBestAltID = aSession.UserDefinedBestAltID;
            if (aSession.OriginalClassification != null) OriginalClassification = aSession.OriginalClassification;
            if (aSession.OptimizationDetail != null) OptimizationDetail = aSession.OptimizationDetail;
            if (aSession.AvailableIndex.Count > 0) AvailableIndex = new List<TIndexObject>(aSession.AvailableIndex);
            if (aSession.Tablespaces.Count > 0) Tablespaces = new List<string>(aSession.Tablespaces);
            // A clone shares its custom test run with this session: there is nothing to take then.
            if (aSession.CustomTestRun != null && !ReferenceEquals(aSession.CustomTestRun, CustomTestRun))
            {
                if (CustomTestRun == null) CustomTestRun = aSession.CustomTestRun;
                else CustomTestRun.Assign(aSession.CustomTestRun);
            }
            foreach (Scenario s in aSession.ScenarioList) UpdateScenario(s);
        }

        /// <summary>Sets the status of every scenario.</summary>
        public void SetStatus(TLabScenarioStatus aStatus)
        {
            foreach (Scenario s in ScenarioList) s.Status = aStatus;
        }

        /// <summary>True when the custom test run carries the scenario / bind set IDs to run.</summary>
        public bool HasCTRTestRunArguments()
        {
            return CustomTestRun != null && CustomTestRun.HasTestRunArguments();
        }

        /// <summary>The session's indexes the scenario refers to, in the order of its references.</summary>
        public List<TIndexObject> GetIndexes(Scenario aScenario)
        {
            List<TIndexObject> result = new List<TIndexObject>();
            if (aScenario == null || aScenario.IndexReferences == null) return result;
            foreach (TIndexReference r in aScenario.IndexReferences)
            {
                TIndexObject io = AvailableIndex.Find(x => x.ID == r.ID);
                if (io != null) result.Add(io);
            }
            return result;
        }

        /// <summary>The names of the scenarios with the IDs, comma separated, in the order given; unknown IDs are left out.</summary>
        public string ScenarioIDsToNameList(IEnumerable<int> aIDs)
        {
            if (aIDs == null) return string.Empty;
            List<string> names = new List<string>();
            foreach (int id in aIDs)
            {
                Scenario s = GetScenarioById(id);
                if (s != null) names.Add(s.ScenarioName);
            }
            return string.Join(", ", names);
        }

        /// <summary>The same as ScenarioIDsToNameList; an empty or null list gives "".</summary>
        public string GetIDsNameString(IEnumerable<int> aIDs)
        {
            return ScenarioIDsToNameList(aIDs);
        }
        #endregion

        #region Copies
        /// <summary>A copy of the session's own data, without scenarios (the custom test run is shared).</summary>
        public TuningSession CloneWithoutScenario()
        {
            TuningSession t = (TuningSession)MemberwiseClone();
            t.ScenarioList = new BindingListWithOnRemove<Scenario>();
            t.Tags = new List<object>(Tags);
            t.AvailableIndex = new List<TIndexObject>(AvailableIndex);
            return t;
        }

        /// <summary>A copy of the session's own data carrying only the given scenario (a command about that scenario).</summary>
        public TuningSession CloneWithoutScenario(Scenario aScenario)
        {
            TuningSession t = CloneWithoutScenario();
            if (aScenario != null) t.ScenarioList.Add(aScenario);
            return t;
        }

        /// <summary>A copy with copies of the scenarios.</summary>
        public TuningSession Clone()
        {
            TuningSession t = CloneWithoutScenario();
            foreach (Scenario s in ScenarioList) t.ScenarioList.Add(s.Clone());
            return t;
        }
        #endregion

        #region XML
        /// <summary>Reads the first Group element of the XML into this session; scenarios are added (or replace those with their ID).</summary>
        public void FillDataFromXML(string aXML)
        {
            if (string.IsNullOrEmpty(aXML)) return;
            using (XmlReader reader = XmlReader.Create(new StringReader(aXML), LabXML.ReaderSettings))
            {
                if (!TXMLOperator.gotoNode(reader, XML_Group)) return;
                FillDataFromXML(reader);
            }
        }

        /// <summary>Reads the Group element the reader is on; the reader is left on its end.</summary>
        public void FillDataFromXML(XmlReader reader)
        {
            string v;
            // A Group without an OptGoal is of the default goal.
            OptimizationGoal = TOptimizationGoal.TotalElapsedTime;
            if ((v = reader.GetAttribute(LabXML.C_XMLTAG_id)) != null) SessionID = v;
            if ((v = reader.GetAttribute(LabXML.C_XMLTAG_mode)) != null) Mode = LabXML.ToLabMode(v);
            if ((v = reader.GetAttribute(LabXML.C_XMLTAG_status)) != null) LabSessionStatus = LabXML.ToTLabSessionStatus(v);
            if ((v = reader.GetAttribute(LabXML.C_XMLTAG_UIaction)) != null) LabSessionUIAction = LabXML.ToTLabSessionAndScenarioUIAction(v);
            if ((v = reader.GetAttribute(LabXML.C_XMLTAG_isplsql)) != null) IsPLSQL = LabXML.ToTIsPLSQL(v);
            if ((v = reader.GetAttribute(LabXML.C_XMLTAG_isExaData)) != null)
            {
                bool b;
                if (TOracleCommon.VagueParseBool(v, out b)) IsExaData = b;
            }
            if (reader.IsEmptyElement) return;
            int depth = reader.Depth;
            while (reader.Read() && reader.Depth > depth)
            {
                if (reader.NodeType != XmlNodeType.Element || reader.Depth != depth + 1) continue;
                switch (reader.Name)
                {
                    case LabXML.C_XMLTAG_Name:
                    case LabXML.C_XMLTAG_SessionName:
                        Name = TXMLOperator.readNodeValue(reader);
                        break;
                    case LabXML.C_XMLTAG_ConnectionProfile:
                        ConnectionProfile = TXMLOperator.readNodeValue(reader);
                        break;
                    case LabXML.C_XMLTAG_ParsingSchema:
                        ParsingSchema = TXMLOperator.readNodeValue(reader);
                        break;
                    case LabXML.C_XMLTAG_OptGoal:
                        OptimizationGoal = LabXML.ToTOptimizationGoal(TXMLOperator.readNodeValue(reader));
                        break;
                    case LabXML.C_XMLTAG_LastModifiedDate:
                        ModifyDT = LabXML.readNodeValueToDateTime(reader);
                        break;
                    case LabXML.C_XMLTAG_SQLHandle:
                        SQLHandle = TXMLOperator.readNodeValue(reader);
                        break;
                    case LabXML.C_XMLTAG_PlanBaseline:
                        PlanBaselineInUse = TXMLOperator.readNodeValue(reader);
                        break;
                    case LabXML.C_XMLTAG_UserDefinedBestAlt:
                        {
                            int id;
                            UserDefinedBestAltID = int.TryParse(TXMLOperator.readNodeValue(reader), NumberStyles.Integer, CultureInfo.InvariantCulture, out id) ? id : -1;
                        }
                        break;
                    case LabXML.C_XMLTAG_DataType:
                        DataTypes.Add(TXMLOperator.readNodeValue(reader));
                        break;
                    case LabXML.C_XMLTAG_Messages:
                        Message = TXMLOperator.readNodeValue(reader);
                        break;
                    case LabXML.C_XMLTAG_Progress:
                        {
                            int percent;
                            if (int.TryParse(reader.GetAttribute(LabXML.C_XMLTAG_Percentage), NumberStyles.Integer, CultureInfo.InvariantCulture, out percent)) ProgressPercentage = percent;
                        }
                        break;
                    case LabXML.C_XMLTAG_UserData:
                        UserData = ParseUserData(TXMLOperator.readNodeValue(reader));
                        break;
                    case LabXML.C_XMLTAG_ClearScenarioTypes:
                        ClearScenarioType = ReadClearScenarioTypes(reader);
                        break;
                    case LabXML.C_XMLTAG_Scenarios:
                        ReadScenarios(reader);
                        break;
                    case LabXML.C_XMLTAG_AvaiableIdxList_Disp:
                        ReadIndexes(reader);
                        break;
                    case LabXML.C_XMLTAG_OptimizationDetail:
                        using (XmlReader r = XmlReader.Create(new StringReader(LabXML.ReadOuterNodeAsXML(reader)), LabXML.ReaderSettings))
                            OptimizationDetail = new TOptimizationDetail(r);
                        break;
                    case "TestRunSettings":
                        TestRunCriteriaXML = LabXML.ReadOuterNodeAsXML(reader);
                        break;
                    case "SQLTranslations":
                        ReadSQLTranslations(reader);
                        break;
                    case "Tablespaces":
                        Tablespaces = new List<string>();
                        if (!reader.IsEmptyElement)
                        {
                            int at = reader.Depth;
                            while (reader.Read() && reader.Depth > at)
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == "Tablespace")
                                    Tablespaces.Add(TXMLOperator.readNodeValue(reader));
                        }
                        break;
                    case "CustomTestRun":
                        {
                            string ctrXML = LabXML.ReadOuterNodeAsXML(reader);
                            CTRSessionData ctr = new CTRSessionData();
                            using (XmlReader r = XmlReader.Create(new StringReader(ctrXML), LabXML.ReaderSettings))
                            {
                                ctr.FromXML(r, ctrXML);
                            }
                            if (CustomTestRun == null) CustomTestRun = ctr;
                            else CustomTestRun.Assign(ctr);
                        }
                        break;
                }
            }
        }

        private static string ReadClearScenarioTypes(XmlReader reader)
        {
            List<string> types = new List<string>();
            if (reader.IsEmptyElement) return string.Empty;
            int depth = reader.Depth;
            while (reader.Read() && reader.Depth > depth)
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == LabXML.C_XMLTAG_ClearScenarioType)
                {
                    string t = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(t)) types.Add(t);
                }
            }
            return string.Join(",", types);
        }

        private void ReadIndexes(XmlReader reader)
        {
            AvailableIndex = new List<TIndexObject>();
            if (reader.IsEmptyElement) return;
            int depth = reader.Depth;
            while (reader.Read() && reader.Depth > depth)
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == LabXML.C_XMLTAG_IndexObj)
                    AvailableIndex.Add(TIndexObject.FromXML(reader));
            }
        }

        /// <summary>Reads SQLTranslations: its TranslationProfile names and the SQLTranslation registered.</summary>
        private void ReadSQLTranslations(XmlReader reader)
        {
            SQLTranslations = new TSQLTranslations();
            if (reader.IsEmptyElement) return;
            int depth = reader.Depth;
            while (reader.Read() && reader.Depth > depth)
            {
                if (reader.NodeType != XmlNodeType.Element) continue;
                if (reader.Name == "TranslationProfile")
                    SQLTranslations.TranslationProfiles.Add(TXMLOperator.readNodeValue(reader));
                else if (reader.Name == "SQLTranslation")
                    using (XmlReader r = reader.ReadSubtree())
                        SQLTranslations.SQLTranslation = new TSQLTranslation(r);
            }
        }

        private void ReadScenarios(XmlReader reader)
        {
            if (reader.IsEmptyElement) return;
            int depth = reader.Depth;
            while (reader.Read() && reader.Depth > depth)
            {
                if (reader.NodeType != XmlNodeType.Element || reader.Name != LabXML.C_XMLTAG_Scenario) continue;
                string scenXML = LabXML.ReadOuterNodeAsXML(reader);
                Scenario scen;
                TClassification classification;
                using (XmlReader r = XmlReader.Create(new StringReader(scenXML), LabXML.ReaderSettings))
                {
                    Scenario.FillDatafromXML(r, scenXML, out scen, out classification);
                }
                if (scen == null) continue;
                if (classification != null) OriginalClassification = classification;
                AddScenario(scen);
            }
        }

        /// <summary>The session as the command's XML (a Group element); the scenarios write what the command needs.</summary>
        public string toXML(TLabUIActions aCommand)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                WriteXML(w, aCommand);
            }
            return sb.ToString();
        }

        /// <summary>The session as plain XML, every scenario included (as the Default action writes them).</summary>
        public string toXML()
        {
            return toXML(TLabUIActions.Default);
        }

        public void WriteXML(XmlWriter w, TLabUIActions aCommand)
        {
            w.WriteStartElement(XML_Group);
            w.WriteAttributeString(LabXML.C_XMLTAG_id, SessionID ?? string.Empty);
            string mode = LabXML.LabModeToText(Mode);
            if (mode.Length > 0) w.WriteAttributeString(LabXML.C_XMLTAG_mode, mode);
            if (LabSessionStatus != TLabSessionStatus.Default) w.WriteAttributeString(LabXML.C_XMLTAG_status, LabSessionStatus.ToString());
            string plsql = LabXML.TIsPLSQLToText(IsPLSQL);
            if (plsql.Length > 0) w.WriteAttributeString(LabXML.C_XMLTAG_isplsql, plsql);
            if (IsExaData.HasValue) w.WriteAttributeString(LabXML.C_XMLTAG_isExaData, IsExaData.Value ? "true" : "false");
            LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(w, LabXML.C_XMLTAG_Name, Name);
            LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(w, LabXML.C_XMLTAG_ConnectionProfile, ConnectionProfile);
            LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(w, LabXML.C_XMLTAG_ParsingSchema, ParsingSchema);
            if (OptimizationGoal != TOptimizationGoal.None)
                w.WriteElementString(LabXML.C_XMLTAG_OptGoal, LabXML.TOptimizationGoalToText(OptimizationGoal));
            LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(w, LabXML.C_XMLTAG_SQLHandle, SQLHandle);
            LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(w, LabXML.C_XMLTAG_PlanBaseline, PlanBaselineInUse);
            if (UserDefinedBestAltID != -1)
                w.WriteElementString(LabXML.C_XMLTAG_UserDefinedBestAlt, UserDefinedBestAltID.ToString(CultureInfo.InvariantCulture));
            if (!string.IsNullOrEmpty(ClearScenarioType))
            {
                w.WriteStartElement(LabXML.C_XMLTAG_ClearScenarioTypes);
                foreach (string t in ClearScenarioType.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    w.WriteElementString(LabXML.C_XMLTAG_ClearScenarioType, t.Trim());
                w.WriteEndElement();
            }
            if (CreateUserDefinedArgument != null && aCommand == TLabUIActions.LabCreateUserDefinedAlternative)
            {
                // The scenario the user-defined alternative is made from, and the SQL it is given when the user wrote one.
                w.WriteStartElement("CreateUserDefined");
                w.WriteAttributeString("ReferenceScenarioID", CreateUserDefinedArgument.ReferenceScenarioID.ToString(CultureInfo.InvariantCulture));
                LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(w, "SQL", CreateUserDefinedArgument.UDUnformattedSQLText);
                w.WriteEndElement();
            }
            if (UserData != null && aCommand == TLabUIActions.LabCTRSaveUserData)
                LabXML.WriteAsCDataWithHTMLEncodeInElement(w, LabXML.C_XMLTAG_UserData, UserDataToXML(UserData));
            if (AvailableIndex.Count > 0 && (aCommand == TLabUIActions.LabNewIndex || aCommand == TLabUIActions.LabModifyIndex
                || aCommand == TLabUIActions.LabModifyIndexStatus || aCommand == TLabUIActions.LabSaveIndexToAIM || aCommand == TLabUIActions.Default))
            {
                w.WriteStartElement(LabXML.C_XMLTAG_AvaiableIdxList_Disp);
                foreach (TIndexObject io in AvailableIndex) io.ToXML(w);
                w.WriteEndElement();
            }
            if (aCommand == TLabUIActions.LabNewIndex && SessionUIData != null && SessionUIData.NewIndex != null)
            {
                // The index the user put together in the index editor, for the engine to add.
                w.WriteStartElement("NewIndex");
                SessionUIData.NewIndex.ToXML(w);
                w.WriteEndElement();
            }
            if (!OmitScenarioInXML && ScenarioList.Count > 0)
            {
                w.WriteStartElement(LabXML.C_XMLTAG_Scenarios);
                foreach (Scenario s in ScenarioList) s.toXML(w, aCommand);
                w.WriteEndElement();
            }
            if (CustomTestRun != null) CustomTestRun.ToXML(w, aCommand);
            if (SQLTranslations != null && SQLTranslations.SQLTranslation != null && (aCommand == TLabUIActions.LabSQLTranslationDeploy
                || aCommand == TLabUIActions.LabSQLTranslationCreateProfile || aCommand == TLabUIActions.LabSQLTranslationMatchExistingTranslation))
                SQLTranslations.SQLTranslation.toXML(w, aCommand);
            if (!string.IsNullOrEmpty(TestRunCriteriaXML) && aCommand.ToString().StartsWith("LabModify", StringComparison.Ordinal) && aCommand.ToString().EndsWith("Criteria", StringComparison.Ordinal))
            {
                using (XmlReader r = XmlReader.Create(new StringReader(TestRunCriteriaXML)))
                {
                    r.MoveToContent();
                    w.WriteNode(r, false);
                }
            }
            w.WriteEndElement();
        }
        #endregion

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? SessionID : Name;
        }
    }
}
