/*
 * Converts a dictionary of parameter keys and string values to an XML fragment and back.
 * ToParamsXML writes one node per entry, via TConnectionManager.CreateParameterNode, inside an
 * element whose name the caller supplies. FromParamsXML scans for Parameter elements, remembers
 * their Name attribute, and stores the decoded text of the next Value element under the matching
 * enum key.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using static Quest.Tuning.Preferences.TParaBase;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// This static class is a light version of queue parameters, which is totally independent 
    /// from COM objects. It is used for basing the parameters on object, e.g. connection pool 
    /// </summary>
    static internal class SessionBasedParam
    {
        static internal string ToParamsXML(Dictionary<ParameterKey, string> dict, string outer)
        {
            var sb1 = new System.Text.StringBuilder();
            var xw = System.Xml.XmlWriter.Create(output: sb1, settings: TXMLOperator.InterWriteSettings);

            xw.WriteStartElement(localName: outer);

            foreach (var pair in dict)
            {
                TConnectionManager.CreateParameterNode(key: pair.Key, value: pair.Value, aWriter: ref xw);
            }

            xw.WriteEndElement();
            // Closing the writer flushes its buffered output into sb1, so it must come before
            // ToString or the returned text may be incomplete.
            xw.Close();
            return sb1.ToString();
        }

        static internal Dictionary<ParameterKey, string> FromParamsXML(string aXml)
        {
            var paras = new Dictionary<ParameterKey, string>();
            // Null, empty or whitespace input returns an empty dictionary without creating a
            // reader.
            if (!string.IsNullOrWhiteSpace(aXml))
            {
                XmlReader xmlElements = System.Xml.XmlReader.Create(input: new StringReader(s: aXml));

                // name persists across loop passes, linking each Parameter element to the Value
                // element read after it.
                string name = string.Empty;
                do
                {
                    xmlElements.MoveToContent();

                    if (xmlElements.IsStartElement(name: "Parameter"))
                    {
                        while (xmlElements.MoveToNextAttribute())
                        {
                            if (xmlElements.Name == "Name")
                            { name = xmlElements.Value; }
                        }
                    }

                    else if (xmlElements.IsStartElement(name: "Value"))
                    {
                        ParameterKey key;
                        // A name that is not a ParameterKey member drops the value and clears
                        // name. A repeated key overwrites the earlier value through the indexer.
                        if (System.Enum.TryParse<ParameterKey>(value: name, result: out key))
                        {
                            paras[key: key] = TXMLOperator.HtmlDecode(text: TXMLOperator.readNodeValue(xmlPortion: xmlElements));
                        }
                        else { name = string.Empty; }
                    }
                } while (xmlElements.Read());
            }
            return paras;
        }
    }
}
