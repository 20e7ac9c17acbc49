/*
 * Holds one user setting, the scenario mode layout text, and converts it to and from a UserData
 * XML fragment: FillfromXML parses a string and ToXML writes to a writer the caller supplies.
 */
using System;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public class TUserData
    {
        #region Private variables
        /// <summary>
        /// Empty string until a ScenarioModeLayout element is read or the property is set.
        /// </summary>
        private string FScenarioModeLayout;
        #endregion

        #region Public properties
        public string ScenarioModeLayout { get => this.FScenarioModeLayout; set => this.FScenarioModeLayout = value; }
        #endregion

        #region Constructor/Destructor
        public TUserData()
        {
            FScenarioModeLayout = string.Empty;
        }
        public TUserData(string aXML)
            : this()
        {
            FillfromXML(aXML);
        }
        #endregion

        #region Persistent procedures

        /// <summary>
        /// Initialize Data from XML
        /// </summary>
        /// <param name="aXML">XML Content</param>
        public void FillfromXML(string aXML)
        {
            // A null aXML makes the StringReader constructor throw ArgumentNullException; both
            // readers are disposed when parsing ends.
            using (System.IO.StringReader lReader = new System.IO.StringReader(aXML))
            using (XmlReader lXMLReader = XmlReader.Create(lReader))
            {
                if (lXMLReader.gotoNode("UserData"))
                {
                    do
                    {
                        lXMLReader.MoveToContent();

                        //  Process start tags
                        if (lXMLReader.NodeType == XmlNodeType.Element)
                        {
                            // Any ScenarioModeLayout element reached after UserData is taken, and
                            // a later one overwrites an earlier one; if none appears the current
                            // value stays.
                            if (lXMLReader.Name.Equals("ScenarioModeLayout"))
                            {
                                FScenarioModeLayout = lXMLReader.readNodeValue();
                            }
                        }
                    }
                    while (lXMLReader.Read());
                }
            }
        }

        public void ToXML(XmlWriter _Writer)
        {
            _Writer.WriteStartElement("UserData");
            // The layout is written through the WriteAsCDataWithHTMLEncodeInElementIfExist
            // extension inside the UserData element; the caller owns and closes the writer.
            _Writer.WriteAsCDataWithHTMLEncodeInElementIfExist("ScenarioModeLayout", FScenarioModeLayout);
            _Writer.WriteEndElement();
        }
        #endregion
    }
}
