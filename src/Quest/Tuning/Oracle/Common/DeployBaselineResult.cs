/*
 * Holds the outcome of deploying a plan as a baseline on one connection profile and can build it
 * from a ConnProfile element. The reader constructor starts from the blank defaults, takes the
 * attributes, then walks the element's children for the error message and the profile name. It
 * falls back to the element's own text for the profile.
 */
using System;
using System.Globalization;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The outcome of deploying a scenario's plan as a baseline on one connection (a ConnProfile
    /// element: the profile as its name attribute or text, DeployErrorType, deploy_date, PlanName,
    /// SQLHandle and an ErrorMessage child).
    /// </summary>
    public partial class DeployBaselineResult
    {
        public string Profile { get; set; }
        public DeployBaselineStatus Status { get; set; }
        public string ErrorMessage { get; set; }
        public DateTime DeployDateTime { get; set; }
        public string PlanName { get; set; }
        public string SQLHandle { get; set; }

        /// <summary>
        /// Empty strings rather than nulls, so callers and the reader constructor's "?? field"
        /// fallbacks always get a non-null string.
        /// </summary>
        public DeployBaselineResult()
        {
            Profile = string.Empty;
            ErrorMessage = string.Empty;
            PlanName = string.Empty;
            SQLHandle = string.Empty;
        }

        /// <summary>Reads the ConnProfile element the reader (a subtree reader) starts at.</summary>
        public DeployBaselineResult(XmlReader aReader)
            : this()
        {
            // MoveToContent skips a declaration, comments or whitespace; if no element follows,
            // the object keeps its defaults.
            aReader.MoveToContent();
            if (aReader.NodeType != XmlNodeType.Element) return;
            Profile = aReader.GetAttribute("name") ?? Profile;
            Status = Queue.LabXML.ParseDeployBaselineStatus(aReader.GetAttribute("DeployErrorType"));
            string date = aReader.GetAttribute("deploy_date");
            DateTime dt;
            // The date is parsed with the invariant culture; a missing or unparseable value leaves
            // DeployDateTime at default(DateTime).
            if (!string.IsNullOrEmpty(date) && DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) DeployDateTime = dt;
            PlanName = aReader.GetAttribute("PlanName") ?? PlanName;
            SQLHandle = aReader.GetAttribute("SQLHandle") ?? SQLHandle;
            // An empty element has no children, and reading on would move past it into whatever
            // follows.
            if (aReader.IsEmptyElement) return;
            int depth = aReader.Depth;
            string text = string.Empty;
            // Depth returns to the element's own depth at its end tag, which stops the loop.
            while (aReader.Read() && aReader.Depth > depth)
            {
                if (aReader.NodeType == XmlNodeType.Element && aReader.Name == "ErrorMessage")
                    ErrorMessage = TXMLOperator.readNodeValue(aReader);
                else if (aReader.NodeType == XmlNodeType.Element && aReader.Name == "Name")
                    Profile = TXMLOperator.readNodeValue(aReader);
                else if ((aReader.NodeType == XmlNodeType.Text || aReader.NodeType == XmlNodeType.CDATA) && aReader.Depth == depth + 1)
                    text += aReader.Value;
            }
            // The element's text names the profile only when neither the name attribute nor a Name
            // child gave a non-empty one.
            if (string.IsNullOrEmpty(Profile)) Profile = TXMLOperator.HtmlDecode(text.Trim());
        }

        /// <summary>
        /// Every field is a string, enum or DateTime, so the memberwise copy shares nothing that
        /// can change.
        /// </summary>
        public DeployBaselineResult Clone()
        {
            return (DeployBaselineResult)MemberwiseClone();
        }
    }
}
