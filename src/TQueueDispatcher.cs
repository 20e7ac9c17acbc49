/*
 * Overrides GetAbortXML to build a Command element carrying the database type and the request id,
 * named Abort, or LabPauseSession when IsLabPause is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Queue
{
    public class TQueueDispatcher : TWinDispatcher
    {
        public bool IsLabPause { get; set; }
        protected override string GetAbortXML(string aRequestId)
        {
            SecurityXmlDocument doc = new SecurityXmlDocument();
            System.Xml.XmlNode xmlCommand = doc.CreateNode(System.Xml.XmlNodeType.Element, "Command", null);
            System.Xml.XmlAttribute xmlCommandName = doc.CreateAttribute("Name");
            // IsLabPause keeps its value across calls, so once true every request built here asks
            // for LabPauseSession until it is reset.
            xmlCommandName.Value = !IsLabPause ? "Abort" : "LabPauseSession";

            xmlCommand.Attributes.Append(xmlCommandName);
            System.Xml.XmlAttribute xmlCommandType = doc.CreateAttribute("Type");
            xmlCommandType.Value = TCommonTypeChange.DatabaseTypeToStr(DatabaseType);
            xmlCommand.Attributes.Append(xmlCommandType);

            System.Xml.XmlNode xmlReqId = doc.CreateNode(System.Xml.XmlNodeType.Element, "RequestId", null);

            // InnerText escapes markup characters, so any request id is stored as plain text.
            xmlReqId.InnerText = aRequestId;
            
            xmlCommand.AppendChild(xmlReqId);

            doc.AppendChild(xmlCommand);
            
            return doc.InnerXml;
        }
    }
}
