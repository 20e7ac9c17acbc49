/*
 * Reads an engine's Error reply into this exception so it can be thrown or shown like any other.
 * loadXML first does a cheap text check, then streams the XML and skips elements until the first
 * Error element, whose type attribute it keeps. Later elements named Class, Method, Module or
 * Message have their text read with TXMLOperator.readNodeValue. Source then joins module, class
 * and method.
 */
using System;
using System.IO;
using System.Xml;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// An error an engine answered with instead of a result: its reply holds an Error element
    /// (attribute type; children Module, Class, Method, Message). loadXML reads it.
    /// </summary>
    public partial class TNonDispatchCOMError : Exception
    {
        private string FType;
        private string FClass;
        private string FMethod;
        private string FModule;
        private string FMessage;

        public string Type { get { return FType; } }
        public string Class { get { return FClass; } }
        public string Method { get { return FMethod; } }
        public string Module { get { return FModule; } }

        public override string Message
        {
            // Overrides Exception.Message with the engine's text; it is empty, never null, until a
            // Message element has been read.
            get { return FMessage ?? string.Empty; }
        }

        /// <summary>True when aXML is (or holds) an Error element; its parts are then read.</summary>
        public bool loadXML(string aXML)
        {
            // The ordinal substring test skips parsing replies that cannot hold an Error element.
            if (string.IsNullOrEmpty(aXML) || aXML.IndexOf("<Error", StringComparison.Ordinal) < 0)
                return false;
            bool isError = false;
            try
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(aXML)))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType != XmlNodeType.Element)
                            continue;
                        // Elements before the first Error element, such as a wrapping root, are
                        // passed over.
                        if (!isError)
                        {
                            if (reader.Name == "Error")
                            {
                                isError = true;
                                FType = reader.GetAttribute("type");
                            }
                            continue;
                        }
                        switch (reader.Name)
                        {
                            case "Class": FClass = TXMLOperator.readNodeValue(reader); break;
                            case "Method": FMethod = TXMLOperator.readNodeValue(reader); break;
                            case "Module": FModule = TXMLOperator.readNodeValue(reader); break;
                            case "Message": FMessage = TXMLOperator.readNodeValue(reader); break;
                        }
                    }
                }
            }
            catch (XmlException)
            {
                // A reply that is not well-formed XML yields false.
                return false;
            }
            if (isError)
                Source = FModule + "." + FClass + "." + FMethod;
            return isError;
        }
    }
}
