// Stand-in for the tuning-lab engine's keeping of saved sessions: a session is New when made, Saved
// once the program saves it (LabSaveScenarios), and one closed without ever being saved (LabCloseLab) is
// let go, so that the list of sessions to open (LabGetListOfLab) holds the saved ones. A SQL tuning
// set file (LabRebarDataIntegration) is made into new sessions, one for each of its statements.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    internal sealed partial class LabStore
    {
        private const string C_Status = "status";

        private static XElement MarkNew(XElement aSession)
        {
            if (aSession.Attribute(C_Status) == null)
                aSession.SetAttributeValue(C_Status, "New");
            return Touched(aSession);
        }

        private static XElement MarkSaved(XElement aSession)
        {
            aSession.SetAttributeValue(C_Status, "Saved");
            return Touched(aSession);
        }

        /// <summary>The session, with now as its last change.</summary>
        private static XElement Touched(XElement aSession)
        {
            aSession.SetElementValue("LastModifiedDate", EngineXml.Date(DateTime.Now));
            return aSession;
        }

        /// <summary>Closes the sessions sent: one never saved is let go; the answer names them all.</summary>
        private List<XElement> Close(EngineCommand aCommand)
        {
            List<XElement> closed = SentSessions(aCommand).Select(Find).ToList();
            foreach (XElement session in closed)
                if ((string)session.Attribute(C_Status) == "New")
                    FSessions.Remove(session);
            return closed;
        }

        /// <summary>
        /// New sessions from the SQL tuning set file the command names (RebarFileLoc), its
        /// statements as the set's rows hold them: each SQL_TEXT element, with the
        /// PARSING_SCHEMA_NAME beside it, becomes a session named after the file.
        /// </summary>
        private List<XElement> Integrate(EngineCommand aCommand)
        {
            string path = EngineCommand.Value(aCommand.All("RebarFileLoc").FirstOrDefault()) ?? string.Empty;
            XDocument file;
            try
            {
                file = XDocument.Load(path);
            }
            catch (Exception ex) when (ex is IOException || ex is XmlException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                throw new EngineException("BadSTSFile", "The SQL tuning set " + path + " could not be read: " + ex.Message);
            }
            List<XElement> texts = file.Descendants().Where(e => IsNamed(e, "SQL_TEXT") && !string.IsNullOrWhiteSpace(e.Value)).ToList();
            if (texts.Count == 0)
                throw new EngineException("NoStatement", "The SQL tuning set " + path + " holds no statement.");
            List<XElement> sessions = new List<XElement>();
            foreach (XElement text in texts)
            {
                string name = Path.GetFileNameWithoutExtension(path) + (texts.Count == 1 ? string.Empty : " " + (sessions.Count + 1).ToString(CultureInfo.InvariantCulture));
                XElement session = new XElement("Group", new XAttribute("id", (FNextSessionID++).ToString(CultureInfo.InvariantCulture)), new XAttribute("mode", "Rewrite"),
                    EngineXml.Node("Name", name),
                    new XElement("Scenarios", new XElement("Scenario", new XAttribute("id", "0"), new XAttribute("type", "Original"),
                        EngineXml.Node("NonFormatted_SQL_Disp", text.Value.Trim()))));
                XElement schema = text.Parent.Elements().FirstOrDefault(e => IsNamed(e, "PARSING_SCHEMA_NAME"));
                if (schema != null && !string.IsNullOrWhiteSpace(schema.Value))
                    session.Add(EngineXml.Node("ParsingSchema", schema.Value.Trim()));
                NumberScenarios(session);
                FSessions.Add(MarkSaved(session));
                sessions.Add(session);
            }
            return sessions;
        }

        private static bool IsNamed(XElement aElement, string aName)
        {
            return string.Equals(aElement.Name.LocalName, aName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
