using System;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// One job to scan into SQL statements: what it reads (a file, a database object, or SQL
    /// text), where (path or schema), and the schemas to parse and to execute it with.
    /// Written as a Job element inside its group's XML (CommonScanGroup.toXML).
    /// </summary>
    public partial class CommonScanJob
    {
        public CommonScanJob()
        {
            Name = string.Empty;
            FromSQLText = string.Empty;
            PathORSchema = string.Empty;
            ParsingSchema = string.Empty;
            ParsingSchemaEXE = string.Empty;
        }

        public TCommonScanJobType JobType { get; set; }
        public TCommonScanJobSubType JobSubType { get; set; }
        public string Name { get; set; }
        /// <summary>The SQL text itself, for a job made from typed or pasted SQL.</summary>
        public string FromSQLText { get; set; }
        /// <summary>The file path, or the schema of a database object.</summary>
        public string PathORSchema { get; set; }
        public string ParsingSchema { get; set; }
        public string ParsingSchemaEXE { get; set; }

        internal void WriteXML(XmlWriter aWriter)
        {
            aWriter.WriteStartElement("Job");
            aWriter.WriteAttributeString("Type", JobType.ToString());
            aWriter.WriteAttributeString("SubType", JobSubType.ToString());
            TXMLOperator.WriteNode(aWriter, "Name", Name, true);
            TXMLOperator.WriteNode(aWriter, "PathORSchema", PathORSchema, true);
            TXMLOperator.WriteNode(aWriter, "ParsingSchema", ParsingSchema, true);
            TXMLOperator.WriteNode(aWriter, "ParsingSchemaEXE", ParsingSchemaEXE, true);
            TXMLOperator.WriteNode(aWriter, "SQLText", FromSQLText, true);
            aWriter.WriteEndElement();
        }

        /// <summary>Reads the Job element the reader is on; the reader is left on its end tag.</summary>
        internal static CommonScanJob ReadXML(XmlReader aReader)
        {
            CommonScanJob job = new CommonScanJob();
            TCommonScanJobType type;
            TCommonScanJobSubType subType;
            if (System.Enum.TryParse(aReader.GetAttribute("Type") ?? string.Empty, out type)) job.JobType = type;
            if (System.Enum.TryParse(aReader.GetAttribute("SubType") ?? string.Empty, out subType)) job.JobSubType = subType;
            if (aReader.IsEmptyElement) return job;
            int depth = aReader.Depth;
            while (aReader.Read())
            {
                if (aReader.NodeType == XmlNodeType.EndElement && aReader.Depth == depth) break;
                if (aReader.NodeType != XmlNodeType.Element) continue;
                switch (aReader.Name)
                {
                    case "Name": job.Name = TXMLOperator.readNodeValue(aReader); break;
                    case "PathORSchema": job.PathORSchema = TXMLOperator.readNodeValue(aReader); break;
                    case "ParsingSchema": job.ParsingSchema = TXMLOperator.readNodeValue(aReader); break;
                    case "ParsingSchemaEXE": job.ParsingSchemaEXE = TXMLOperator.readNodeValue(aReader); break;
                    case "SQLText": job.FromSQLText = TXMLOperator.readNodeValue(aReader); break;
                }
            }
            return job;
        }
    }
}
