using System;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// The parts of the connection manager the tuning lab uses: writing a setting as a parameter
    /// node, and showing a connection profile the way the user knows it.
    /// </summary>
    public partial class TConnectionManager
    {
        /// <summary>
        /// Writes one setting as &lt;Parameter Name="key"&gt;&lt;Value&gt;value&lt;/Value&gt;&lt;/Parameter&gt;,
        /// the value HTML-encoded in CDATA (SessionBasedParam.FromParamsXML reads it back).
        /// </summary>
        public static void CreateParameterNode(TParaBase.ParameterKey key, string value, ref XmlWriter aWriter)
        {
            aWriter.WriteStartElement("Parameter");
            aWriter.WriteAttributeString("Name", key.ToString());
            aWriter.WriteStartElement("Value");
            aWriter.WriteCData(TXMLOperator.HtmlEncode(value ?? string.Empty));
            aWriter.WriteEndElement();
            aWriter.WriteEndElement();
        }

        /// <summary>
        /// A connection profile ("user[/password]@database[ AS SYSDBA|SYSOPER]") as it is shown:
        /// "user@database", with the connect mode when there is one and never the password. Text
        /// without "@" is shown as it is.
        /// </summary>
        public static string ReverseConnectionString(string aProfile)
        {
            if (string.IsNullOrEmpty(aProfile)) return string.Empty;
            string profile = aProfile.Trim();
            string mode = string.Empty;
            int asPos = profile.LastIndexOf(" AS ", StringComparison.OrdinalIgnoreCase);
            if (asPos > 0)
            {
                mode = profile.Substring(asPos);
                profile = profile.Substring(0, asPos);
            }
            int at = profile.LastIndexOf('@');
            if (at < 0) return aProfile;
            string user = profile.Substring(0, at);
            int slash = user.IndexOf('/');
            if (slash >= 0) user = user.Substring(0, slash);
            return user + "@" + profile.Substring(at + 1) + mode.ToUpperInvariant();
        }
    }
}
