// Stand-in for the message layer of the native queue/lab engine (OptQEngLib.dll): the engine's
// command parsing and the XML messages it answers with (a MessageType attribute on each root,
// values HTML-encoded in CDATA, errors as an Error element).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    /// <summary>One command as the engine received it.</summary>
    public sealed partial class EngineCommand
    {
        public string Name;
        public string Type;
        public string RequestId;
        public XElement Root;

        /// <summary>
        /// True for a queued command (the dispatcher names it by a RequestId). A request to abort one
        /// execution names the execution's request instead, and is answered at once.
        /// </summary>
        public bool IsDispatched
        {
            get { return !string.IsNullOrEmpty(RequestId) && !Name.EndsWith("AbortOneOfTheExecution", StringComparison.Ordinal); }
        }

        public static EngineCommand Parse(string aXML)
        {
            XElement root = XElement.Parse(aXML);
            if (root.Name.LocalName != "Command")
                throw new EngineException("BadCommand", "The engine takes a Command element, not " + root.Name.LocalName + ".");
            return new EngineCommand
            {
                Root = root,
                Name = (string)root.Attribute("Name") ?? string.Empty,
                Type = (string)root.Attribute("Type") ?? string.Empty,
                RequestId = Value(root.Element("RequestId")),
            };
        }

        /// <summary>The value of an element as the program writes it (HTML-encoded text or CDATA).</summary>
        public static string Value(XElement aElement)
        {
            return aElement == null ? null : WebUtility.HtmlDecode(aElement.Value);
        }

        /// <summary>All elements of the command with the local name aName, in document order.</summary>
        public IEnumerable<XElement> All(string aName)
        {
            return Root.Descendants().Where(e => e.Name.LocalName == aName);
        }
    }

    /// <summary>An error the engine answers with.</summary>
    public sealed class EngineException : Exception
    {
        public readonly string Kind;

        public EngineException(string aKind, string aMessage) : base(aMessage)
        {
            Kind = aKind;
        }
    }

    /// <summary>Builds the engine's messages.</summary>
    public static partial class EngineXml
    {
        /// <summary>A message with no content: &lt;Message MessageType="..."/&gt;.</summary>
        public static string State(string aMessageType)
        {
            return new XElement("Message", new XAttribute("MessageType", aMessageType)).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>aContent marked as a message of type aMessageType.</summary>
        public static string Content(XElement aContent, string aMessageType)
        {
            XElement copy = new XElement(aContent);
            copy.SetAttributeValue("MessageType", aMessageType);
            return copy.ToString(SaveOptions.DisableFormatting);
        }

        public static string Error(string aMessageType, string aKind, string aMethod, string aMessage)
        {
            XElement error = new XElement("Error",
                new XAttribute("MessageType", aMessageType),
                new XAttribute("type", aKind),
                Node("Module", "OptQEngLib"),
                Node("Class", "OptQEngine"),
                Node("Method", aMethod),
                Node("Message", aMessage));
            return error.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>&lt;aName&gt; with aValue HTML-encoded in CDATA, as the program's readers expect.</summary>
        public static XElement Node(string aName, object aValue)
        {
            return new XElement(aName, new XCData(WebUtility.HtmlEncode(Convert.ToString(aValue, System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty)));
        }

        public static string Number(double aValue)
        {
            return aValue.ToString("0.######", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
