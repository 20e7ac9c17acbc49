using System.Collections.Generic;
using System.IO;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The engine's classification of the original SQL of a session: its class (the type
    /// attribute of SQLClassification) and the reasons it gives (the text of its Reason children,
    /// or its own text when it has none).
    /// </summary>
    public partial class TClassification
    {
        public TClassificationType ClassificationType { get; set; }
        public List<string> Reasons { get; private set; }
        /// <summary>The SQLClassification element as it was read.</summary>
        public string XML { get; private set; }

        public TClassification()
        {
            Reasons = new List<string>();
            XML = string.Empty;
        }

        /// <summary>The class named by the text; unknown text gives UNSET. Case is ignored, a "ct" prefix is allowed.</summary>
        public static TClassificationType ToClassificationType(string aText)
        {
            if (string.IsNullOrEmpty(aText)) return TClassificationType.UNSET;
            string s = aText.Trim();
            TClassificationType t;
            if (System.Enum.TryParse(s, true, out t) && System.Enum.IsDefined(typeof(TClassificationType), t)) return t;
            if (System.Enum.TryParse("ct" + s, true, out t) && System.Enum.IsDefined(typeof(TClassificationType), t)) return t;
            return TClassificationType.UNSET;
        }

        /// <summary>Reads the SQLClassification element in the XML; its type attribute sets the class when given.</summary>
        public void FillDataFromXML(string aXML)
        {
            XML = aXML ?? string.Empty;
            Reasons.Clear();
            if (string.IsNullOrEmpty(aXML)) return;
            using (XmlReader r = XmlReader.Create(new StringReader(aXML)))
            {
                if (!TXMLOperator.gotoNode(r, C_Classification.SQLClassification)) return;
                string type = r.GetAttribute(C_Classification.type);
                if (type != null) ClassificationType = ToClassificationType(type);
                if (r.IsEmptyElement) return;
                int depth = r.Depth;
                string ownText = string.Empty;
                while (r.Read() && r.Depth > depth)
                {
                    if (r.NodeType == XmlNodeType.Element && r.Name == C_Classification.Reason)
                    {
                        string reason = TXMLOperator.readNodeValue(r);
                        if (!string.IsNullOrEmpty(reason)) Reasons.Add(reason);
                    }
                    else if ((r.NodeType == XmlNodeType.Text || r.NodeType == XmlNodeType.CDATA) && r.Depth == depth + 1)
                    {
                        ownText += r.Value;
                    }
                }
                if (Reasons.Count == 0 && ownText.Trim().Length > 0) Reasons.Add(TXMLOperator.HtmlDecode(ownText.Trim()));
            }
        }
    }
}
