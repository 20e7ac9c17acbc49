// Stand-in for the tuning-lab engine's keeping of saved sessions: a session is New when made, Saved
// once the program saves it (LabSaveScenarios), and one closed without ever being saved (LabCloseLab) is
// let go, so that the list of sessions to open (LabGetListOfLab) holds the saved ones.
using System.Collections.Generic;
using System.Linq;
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
            return aSession;
        }

        private static XElement MarkSaved(XElement aSession)
        {
            aSession.SetAttributeValue(C_Status, "Saved");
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
    }
}
