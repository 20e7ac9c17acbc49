using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// What deploying a scenario's plan as a SQL plan baseline asks for: the SQL handle, the
    /// plan's name and description, whether the baseline is enabled, fixed and auto-purged, and
    /// whether only the script is wanted.
    /// </summary>
    public partial class DeployBaselineArgument
    {
        public string SQLHandle { get; set; }
        public bool Enabled { get; set; }
        public bool Fixed { get; set; }
        public bool AutoPurge { get; set; }
        public string PlanName { get; set; }
        public string Description { get; set; }
        public bool ScriptOnly { get; set; }

        public DeployBaselineArgument(string aSQLHandle, bool aEnabled, bool aFixed, bool aAutoPurge, string aPlanName, string aDescription, bool aScriptOnly)
        {
            SQLHandle = aSQLHandle;
            Enabled = aEnabled;
            Fixed = aFixed;
            AutoPurge = aAutoPurge;
            PlanName = aPlanName;
            Description = aDescription;
            ScriptOnly = aScriptOnly;
        }

        public DeployBaselineArgument Clone()
        {
            return (DeployBaselineArgument)MemberwiseClone();
        }

        /// <summary>
        /// Writes &lt;DeployBaselineArgument SQLHandle=".." PlanName=".." Enabled=".." Fixed=".."
        /// AutoPurge=".." ScriptOnly=".."&gt;&lt;Description&gt;..&lt;/Description&gt;&lt;/DeployBaselineArgument&gt;.
        /// </summary>
        public void ToXML(XmlWriter aWriter)
        {
            aWriter.WriteStartElement("DeployBaselineArgument");
            aWriter.WriteAttributeString("SQLHandle", SQLHandle ?? string.Empty);
            aWriter.WriteAttributeString("PlanName", PlanName ?? string.Empty);
            aWriter.WriteAttributeString("Enabled", Enabled ? "true" : "false");
            aWriter.WriteAttributeString("Fixed", Fixed ? "true" : "false");
            aWriter.WriteAttributeString("AutoPurge", AutoPurge ? "true" : "false");
            aWriter.WriteAttributeString("ScriptOnly", ScriptOnly ? "true" : "false");
            aWriter.WriteStartElement("Description");
            aWriter.WriteCData(TXMLOperator.HtmlEncode(Description ?? string.Empty));
            aWriter.WriteEndElement();
            aWriter.WriteEndElement();
        }
    }
}
