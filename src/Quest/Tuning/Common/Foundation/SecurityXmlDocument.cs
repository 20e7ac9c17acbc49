using System.Xml;

namespace Quest.Tuning.Common.Foundation
{
    /// <summary>
    /// An XmlDocument that never resolves external entities or DTDs, for XML that comes from
    /// engines, files or the user.
    /// </summary>
    public partial class SecurityXmlDocument : XmlDocument
    {
        public SecurityXmlDocument()
        {
            XmlResolver = null;
        }

        public override void LoadXml(string xml)
        {
            using (var sr = new System.IO.StringReader(xml))
            using (var reader = XmlReader.Create(sr, SafeSettings()))
            {
                Load(reader);
            }
        }

        public override void Load(string filename)
        {
            using (var reader = XmlReader.Create(filename, SafeSettings()))
            {
                Load(reader);
            }
        }

        private static XmlReaderSettings SafeSettings()
        {
            return new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
        }
    }
}
