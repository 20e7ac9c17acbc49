using System.Globalization;
using System.Xml;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// A scenario's use of one of the session's indexes (an IndexObj element: idx_id, and the
    /// tablespace it is to be built in).
    /// </summary>
    public partial class TIndexReference
    {
        /// <summary>The ID of the index among the session's indexes; -1 when not set.</summary>
        public int ID { get; set; }
        public string Tablespace { get; set; }

        public TIndexReference()
        {
            ID = -1;
            Tablespace = string.Empty;
        }

        public TIndexReference(int aID, string aTablespace)
        {
            ID = aID;
            Tablespace = aTablespace ?? string.Empty;
        }

        /// <summary>Reads the IndexObj element the reader is on (its attributes only; the reader does not move on).</summary>
        public TIndexReference(XmlReader aReader)
            : this()
        {
            string id = aReader.GetAttribute("idx_id") ?? aReader.GetAttribute("id");
            int i;
            if (id != null && int.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) ID = i;
            string ts = aReader.GetAttribute("Tablespace");
            if (ts != null) Tablespace = ts;
        }

        /// <summary>Writes &lt;IndexObj idx_id=".." [Tablespace=".."]/&gt;.</summary>
        public void ToXML(XmlWriter aWriter)
        {
            aWriter.WriteStartElement("IndexObj");
            aWriter.WriteAttributeString("idx_id", ID.ToString(CultureInfo.InvariantCulture));
            if (!string.IsNullOrEmpty(Tablespace)) aWriter.WriteAttributeString("Tablespace", Tablespace);
            aWriter.WriteEndElement();
        }

        public TIndexReference Clone()
        {
            return new TIndexReference(ID, Tablespace);
        }
    }
}
