using System.Xml;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The dispatcher of the Windows program: its abort request is the engine's Abort command for
    /// the request, in the database type of the dispatcher.
    /// </summary>
    public partial class TWinDispatcher : Dispatcher
    {
        protected override string GetAbortXML(string aRequestId)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement command = doc.CreateElement("Command");
            command.SetAttribute("Name", "Abort");
            command.SetAttribute("Type", TCommonTypeChange.DatabaseTypeToStr(DatabaseType));
            XmlElement requestId = doc.CreateElement("RequestId");
            requestId.InnerText = aRequestId;
            command.AppendChild(requestId);
            doc.AppendChild(command);
            return doc.InnerXml;
        }
    }
}
