using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A list of tuning-lab sessions, as the engine answers a list request: every Group element of
    /// the XML (usually under a Groups element) is one session.
    /// </summary>
    public partial class TuningSessions
    {
        public List<TuningSession> Sessions { get; private set; }

        public TuningSessions()
        {
            Sessions = new List<TuningSession>();
            CategoryList = new List<string>();
            DeployScript = string.Empty;
        }

        /// <summary>The stored-outline categories a LabGetOutlineCategory reply lists (its OutlineCategory / Category elements).</summary>
        public List<string> CategoryList { get; private set; }

        /// <summary>The script a LabBaselineScript reply carries (its DeployScript or script element); empty for none.</summary>
        public string DeployScript { get; private set; }

        /// <summary>Reads every Group element of the XML.</summary>
        public TuningSessions(string aXML)
            : this()
        {
            Add(aXML);
        }

        /// <summary>Reads every Group element of each XML.</summary>
        public TuningSessions(List<string> aXMLs)
            : this()
        {
            if (aXMLs == null) return;
            foreach (string xml in aXMLs) Add(xml);
        }

        public int Count
        {
            get { return Sessions.Count; }
        }

        public TuningSession this[int aIndex]
        {
            get { return Sessions[aIndex]; }
        }

        private void Add(string aXML)
        {
            if (string.IsNullOrEmpty(aXML)) return;
            ReadRepliesOtherThanSessions(aXML);
            using (XmlReader reader = XmlReader.Create(new StringReader(aXML), LabXML.ReaderSettings))
            {
                while (TXMLOperator.gotoNode(reader, TuningSession.XML_Group))
                {
                    TuningSession s = new TuningSession();
                    s.FillDataFromXML(reader);
                    Sessions.Add(s);
                    if (!reader.Read()) break;
                }
            }
        }

        private void ReadRepliesOtherThanSessions(string aXML)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(aXML), LabXML.ReaderSettings))
            {
                while (reader.Read())
                {
                    if (reader.NodeType != XmlNodeType.Element) continue;
                    switch (reader.Name)
                    {
                        case LabXML.C_XMLTAG_OutlineCategory:
                        case LabXML.C_XMLTAG_Category:
                        case LabXML.C_XMLTAG_category:
                            {
                                string c = TXMLOperator.readNodeValue(reader);
                                if (!string.IsNullOrEmpty(c) && !CategoryList.Contains(c)) CategoryList.Add(c);
                            }
                            break;
                        case LabXML.C_XMLTAG_DeployScript:
                        case LabXML.C_XMLTAG_script:
                            if (string.IsNullOrEmpty(DeployScript)) DeployScript = TXMLOperator.readNodeValue(reader);
                            break;
                    }
                }
            }
        }

        public void Add(TuningSession aSession)
        {
            if (aSession != null) Sessions.Add(aSession);
        }

        /// <summary>The stored session with the session's ID; null when there is none.</summary>
        public TuningSession GetSession(TuningSession aSession)
        {
            return aSession == null ? null : GetSession(aSession.SessionID);
        }

        /// <summary>
        /// Merges the session into the stored one with its ID (TuningSession.UpdateTunSession) and
        /// returns the stored one, or stores and returns the session when there is none.
        /// </summary>
        public TuningSession UpdateOrAddSession(TuningSession aSession)
        {
            if (aSession == null) return null;
            TuningSession stored = GetSession(aSession.SessionID);
            if (stored == null)
            {
                Sessions.Add(aSession);
                return aSession;
            }
            stored.UpdateTunSession(aSession);
            return stored;
        }

        /// <summary>
        /// Takes the statuses a status reply carries into the stored session with its ID: the
        /// session status when set, each listed scenario's status (by scenario ID) and the custom
        /// test run's bind set statuses. Returns the stored session; null when there is none.
        /// </summary>
        public TuningSession SetStatus(TuningSession aSession)
        {
            TuningSession stored = GetSession(aSession);
            if (stored == null) return null;
            if (aSession.LabSessionStatus != Quest.Tuning.Oracle.Queue.TLabSessionStatus.Default) stored.LabSessionStatus = aSession.LabSessionStatus;
            foreach (Scenario s in aSession.ScenarioList)
            {
                Scenario target = stored.GetScenarioById(s.ScenarioID);
                if (target != null) target.Status = s.Status;
            }
            if (aSession.CustomTestRun != null && stored.CustomTestRun != null) stored.CustomTestRun.SetStatus(aSession.CustomTestRun);
            return stored;
        }

        /// <summary>
        /// A copy of the stored session carrying only the stored scenarios whose IDs the session
        /// lists (in its order); the session itself when none with its ID is stored.
        /// </summary>
        public TuningSession GetCloneSessionWithSpecifiedScenarioOnly(TuningSession aSession)
        {
            TuningSession stored = GetSession(aSession);
            if (stored == null) return aSession;
            TuningSession clone = stored.CloneWithoutScenario();
            foreach (Scenario s in aSession.ScenarioList)
            {
                Scenario target = stored.GetScenarioById(s.ScenarioID);
                if (target != null) clone.ScenarioList.Add(target);
            }
            return clone;
        }

        /// <summary>Removes the stored session with the ID; false when there is none.</summary>
        public bool RemoveSession(string aSessionID)
        {
            TuningSession stored = GetSession(aSessionID);
            return stored != null && Sessions.Remove(stored);
        }

        public bool RemoveSession(TuningSession aSession)
        {
            return aSession != null && RemoveSession(aSession.SessionID);
        }

        /// <summary>The session with the ID; null when there is none.</summary>
        public TuningSession GetSession(string aSessionID)
        {
            foreach (TuningSession s in Sessions)
            {
                if (string.Equals(s.SessionID, aSessionID, StringComparison.Ordinal)) return s;
            }
            return null;
        }
    }
}
