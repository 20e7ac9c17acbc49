/*
 * Exception that is filled from an error document rather than built with a message. loadXML parses
 * the XML and, if it holds an Error element, keeps its type attribute and the Class, Method,
 * Module and Message values. Message is overridden to return the parsed text, and Source is
 * rebuilt from class, module and method.
 */
using System;
using System.Collections.Generic;

using Quest.Tuning.Common;
using System.Xml;

namespace Quest.Tuning.Oracle.Queue
{
    public class TQueueCOMError : Exception
    {

        protected const string C_Error         = "Error";
        protected const string StartOfErrorNode = "<Error";
        protected const string C_Errtype       = "type";
        protected const string C_ErrModule     = "Module";
        protected const string C_ErrClass      = "Class";
        protected const string C_ErrMethod     = "Method";
        protected const string C_ErrMessage    = "Message";

        private string FType;
        private string FClass;
        private string FMethod;
        private string FModule;
        private string FMessage;

        public TQueueCOMError()
            : base()
        {

        }
        
        public string Type
        {
            get
            {
                return FType;
            }
        }

        /// <summary>
        /// Does not fall back to the base Exception message, so it is null until loadXML reads a
        /// Message element.
        /// </summary>
        public override string Message
        {
            get
            {
                return FMessage;
            }
        }

        /// <summary>
        /// The substring test on "&lt;Error" skips parsing for documents without one, returning
        /// false and leaving every field untouched. Once an Error element is met bIsError stays
        /// true, so matching elements anywhere after it are read and ones before it are ignored.
        /// For example &lt;Error type="db"&gt; sets Type to "db" and returns true.
        /// </summary>
        public bool loadXML(string aXML)
        {
            bool bIsError = false;
            if (aXML.Contains(StartOfErrorNode))
            {
                using (XmlReader lInputTextReader = XmlReader.Create(new System.IO.StringReader(aXML)))
                {
                    lInputTextReader.MoveToContent();

                    do
                    {
                        if (lInputTextReader.NodeType == XmlNodeType.Element)
                        {
                            if (lInputTextReader.Name == C_Error)
                            {
                                bIsError = true;
                                FType = lInputTextReader.GetAttribute(C_Errtype);
                            }

                            if(bIsError)
                            {
                                if (lInputTextReader.Name == C_ErrClass)
                                {
                                    FClass = TXMLOperator.readNodeValue(lInputTextReader);
                                }
                                else if (lInputTextReader.Name == C_ErrMethod)
                                {
                                    FMethod = TXMLOperator.readNodeValue(lInputTextReader);
                                }
                                else if (lInputTextReader.Name == C_ErrModule)
                                {
                                    FModule = TXMLOperator.readNodeValue(lInputTextReader);
                                }
                                else if (lInputTextReader.Name == C_ErrMessage)
                                {
                                    FMessage = TXMLOperator.readNodeValue(lInputTextReader);
                                }
                            }
                        }
                    } while (lInputTextReader.Read());

                    // Set whenever parsing ran, even if no element was named Error; missing parts
                    // become empty text, so nothing read at all gives "..".
                    Source = FClass + "." + FModule + "." + FMethod;
                }
            }
            return bIsError;
        }
    }
}
