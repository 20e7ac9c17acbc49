/*
 * Models one SQL translation entry, a mapping from source text to target text tied to a
 * translation profile, scenario and connection settings, and moves it in and out of XML. Every
 * constructor resets all fields through Init, and the reader constructors then populate them via
 * FillfromXML, which matches elements by name anywhere in the stream. toXML emits only the subset
 * of elements that the given UI command needs, optionally wrapped in SQLTranslations. Copy and
 * Clone duplicate all eight values, while Equals compares just the connection profile and parsing
 * schema.
 */
namespace Quest.Tuning.Oracle.Queue
{
    using System;
    using System.Xml;
    using System.Text;
    using System.Collections.Generic;
    using System.Collections;
    using System.CodeDom;
    using System.CodeDom.Compiler;

    using Quest.Tuning.Common;
    using Quest.Tuning.Common.Business;

    public class TSQLTranslation
    {
        private string FConnProfile;
        private string FParsingSchema;
        private string FTranslationProfile;
        /// <summary>
        /// Minus one, set in Init, marks a scenario that was never read or assigned.
        /// </summary>
        private int FToScenarioID;
        private string FFromText;
        private string FToText;
        private DateTime FDeployDateTime;
        private string FToScenarioName;

        public TSQLTranslation()
        {
            Init();
        }

        /// <summary>
        /// Chaining to this() runs Init first, so elements absent from the XML keep their defaults
        /// rather than the type's zero values.
        /// </summary>
        public TSQLTranslation(XmlReader aXML, string rawXML) : this()
        {
            FillfromXML(aXML);
        }

        public TSQLTranslation(XmlReader aReader) : this()
        {
            FillfromXML(aReader);
        }

        public string ConnProfile
        {
            get
            {
                return FConnProfile;
            }
            set
            {
                FConnProfile = value;
            }
        }

        public string ParsingSchema
        {
            get
            {
                return FParsingSchema;
            }
            set
            {
                FParsingSchema = value;
            }
        }

        public string TranslationProfile
        {
            get
            {
                return FTranslationProfile;
            }
            set
            {
                FTranslationProfile = value;
            }
        }

        public int ToScenarioID
        {
            get
            {
                return FToScenarioID;
            }
            set
            {
                FToScenarioID = value;
            }
        }

        public string FromText
        {
            get
            {
                return FFromText;
            }
            set
            {
                FFromText = value;
            }
        }

        public string ToText
        {
            get
            {
                return FToText;
            }
            set
            {
                FToText = value;
            }
        }

        public DateTime DeployDateTime
        {
            get
            {
                return FDeployDateTime;
            }
            set
            {
                FDeployDateTime = value;
            }
        }

        public string ToScenarioName
        {
            get
            {
                return FToScenarioName;
            }
            set
            {
                FToScenarioName = value;
            }
        }

        protected void Init()
        {
            FConnProfile = string.Empty;
            FParsingSchema = string.Empty;
            FTranslationProfile = string.Empty;
            FToScenarioID = -1;
            FFromText = string.Empty;
            FToText = string.Empty;
            // Deploy time starts at LabXML.DefaultDateTime until a CurrentDateTime element is
            // read.
            FDeployDateTime = LabXML.DefaultDateTime;
            FToScenarioName = string.Empty;
        }

        /// <summary>
        /// Both arguments must be non-null, since each property is read from one and assigned to
        /// the other.
        /// </summary>
        public static void Copy(TSQLTranslation from, TSQLTranslation to)
        {
            to.ConnProfile = from.ConnProfile;
            to.ParsingSchema = from.ParsingSchema;
            to.TranslationProfile = from.TranslationProfile;
            to.ToScenarioID = from.ToScenarioID;
            to.FromText = from.FromText;
            to.ToText = from.ToText;
            to.DeployDateTime = from.DeployDateTime;
            to.ToScenarioName = from.ToScenarioName;
        }

        /// <summary>
        /// Init runs first in the new instance, then Copy overwrites every field, so the clone is
        /// independent of this object.
        /// </summary>
        public TSQLTranslation Clone()
        {
            TSQLTranslation ATranslation = new TSQLTranslation();
            Copy(this, ATranslation);
            return ATranslation;
        }

        public string toXML(XmlWriter aWriter, TLabUIActions aCommand)
        {
            return toXML(aWriter, true, aCommand);
        }

        /// <summary>
        /// The writer must already be at a point where an element may be written; the element order
        /// per command is fixed, for example Deploy yields CurrentScenario, FromText, ToText, then
        /// CurrentProfile.
        /// </summary>
        public string toXML(XmlWriter aWriter, bool aHasSQLTranslationsNode, TLabUIActions aCommand)
        {
            StringBuilder sb = new StringBuilder();

            // Passing false lets a caller write several SQLTranslation elements inside one
            // SQLTranslations wrapper it opens itself.
            if (aHasSQLTranslationsNode)
            {
                aWriter.WriteStartElement("SQLTranslations");
            }
            aWriter.WriteStartElement("SQLTranslation");
            if (aCommand == TLabUIActions.LabSQLTranslationDeploy)
            {
                aWriter.WriteStartElement("CurrentScenario");
                // An unset scenario serializes as the text -1.
                aWriter.WriteCData(FToScenarioID.ToString());
                aWriter.WriteEndElement();

                aWriter.WriteStartElement("FromText");
                aWriter.WriteCData(FFromText);
                aWriter.WriteEndElement();

                aWriter.WriteStartElement("ToText");
                aWriter.WriteCData(FToText);
                aWriter.WriteEndElement();
            }
            if (aCommand == TLabUIActions.LabSQLTranslationMatchExistingTranslation)
            {
                aWriter.WriteStartElement("FromText");
                aWriter.WriteCData(FFromText);
                aWriter.WriteEndElement();
            }
            // CreateProfile writes only CurrentProfile; any command not listed here yields an
            // empty SQLTranslation element.
            if (aCommand == TLabUIActions.LabSQLTranslationDeploy || aCommand == TLabUIActions.LabSQLTranslationCreateProfile || aCommand == TLabUIActions.LabSQLTranslationMatchExistingTranslation)
            {
                aWriter.WriteStartElement("CurrentProfile");
                aWriter.WriteCData(FTranslationProfile);
                aWriter.WriteEndElement();
            }
            aWriter.WriteEndElement();

            // Closes the wrapper only if it was opened above, keeping start and end elements
            // balanced.
            if (aHasSQLTranslationsNode)
            {
                aWriter.WriteEndElement();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Scans from the current position until the reader is exhausted, not just the current
        /// subtree, matching element names at any depth; names not listed are ignored and a
        /// repeated name overwrites the earlier value.
        /// </summary>
        public void FillfromXML(XmlReader _Reader)
        {
            do
            {
                // MoveToContent skips whitespace, comments and processing instructions so Name
                // refers to a content node.
                _Reader.MoveToContent();
                // ConnectionProfile fills ConnProfile, whereas CurrentProfile below fills
                // TranslationProfile.
                if (_Reader.Name == "ConnectionProfile")
                {
                    ConnProfile = TXMLOperator.readNodeValue(_Reader);
                }
                else if (_Reader.Name == "ParsingSchema")
                {
                    ParsingSchema = TXMLOperator.readNodeValue(_Reader);
                }
                else if (_Reader.Name == "CurrentProfile")
                {
                    TranslationProfile = TXMLOperator.readNodeValue(_Reader);
                }
                else if (_Reader.Name == "CurrentScenario")
                {
                    string tempText = TXMLOperator.readNodeValue(_Reader);
                    // An empty value keeps the current ID (-1 after Init); a non-numeric value
                    // such as abc makes TryParse store 0.
                    if (!string.IsNullOrEmpty(tempText))
                    {
                        int.TryParse(tempText, out FToScenarioID);
                    }
                }
                else if (_Reader.Name == "CurrentScenarioName")
                {
                    FToScenarioName = TXMLOperator.readNodeValue(_Reader);
                }
                else if (_Reader.Name == "FromText")
                {
                    FromText = TXMLOperator.readNodeValue(_Reader);
                }
                else if (_Reader.Name == "ToText")
                {
                    ToText = TXMLOperator.readNodeValue(_Reader);
                }
                else if (_Reader.Name == "CurrentDateTime")
                {
                    DeployDateTime = TCommon.StrToDateTimeWithConversion(TXMLOperator.readNodeValue(_Reader));
                }
            } while (_Reader.Read());
        }

        /// <summary>
        /// Two translations are equal when connection profile and parsing schema match with ordinal
        /// ==, whatever their texts, profile or scenario; null gives false. As an overload, it is
        /// picked only for arguments typed TSQLTranslation, not object.
        /// </summary>
        public bool Equals(TSQLTranslation obj)
        {
            bool result = false;

            if (obj != null)
            {
                TSQLTranslation p = obj as TSQLTranslation;
                if (p != null)
                {
                    if (p.ConnProfile == this.ConnProfile
                        && p.ParsingSchema == this.ParsingSchema)
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

    }
}
