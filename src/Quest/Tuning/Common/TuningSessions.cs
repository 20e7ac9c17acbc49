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
        }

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

        public void Add(TuningSession aSession)
        {
            if (aSession != null) Sessions.Add(aSession);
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
