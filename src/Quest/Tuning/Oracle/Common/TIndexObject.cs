/*
 * Holds one lab index's definition and moves it between three forms: the IndexObj XML element,
 * read by FromXML and written by ToXML, and Oracle DDL text built by CreationScript and
 * ConstructIndexCreationScript. FromXML walks the element with a depth-bounded loop and tracks
 * whether it is inside TableObj, because Name and Schema appear both for the index and for its
 * table. ToXML writes PARALLEL, COMPRESS and Tablespace only when they carry a value, and FromXML
 * keeps the constructor's defaults when they are absent. Names in the DDL go through DBObjReverse,
 * so stored names come back in a form that can be written in SQL.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// An index of a lab session (one IndexObj of the session's AvaiableIdxList_Disp):
    /// <code>
    /// &lt;IndexObj idx_id="1" type="UNIQUE|BITMAP|" ref_count="2" isFunction="false" REVERSE="false"&gt;
    ///   &lt;Name&gt;..&lt;/Name&gt; &lt;Schema&gt;..&lt;/Schema&gt;
    ///   &lt;TableObj&gt;&lt;Schema&gt;..&lt;/Schema&gt;&lt;Name&gt;..&lt;/Name&gt;&lt;/TableObj&gt;
    ///   &lt;Columns&gt;&lt;Column order="ASC|DESC"&gt;..&lt;/Column&gt;..&lt;/Columns&gt;
    ///   &lt;PARALLEL degree="4" instances="1"/&gt; &lt;COMPRESS key="1"/&gt; &lt;Tablespace&gt;..&lt;/Tablespace&gt;
    /// &lt;/IndexObj&gt;
    /// </code>
    /// </summary>
    public partial class TIndexObject
    {
        /// <summary>
        /// Stays -1 until read from idx_id; ConstructIndexCreationScript matches it against
        /// TIndexReference.ID to find the tablespace a scenario gives.
        /// </summary>
        public int ID { get; set; }
        public string Name { get; set; }
        public string Schema { get; set; }
        public string TableSchema { get; set; }
        public string TableName { get; set; }
        public List<TIndexColumn> Columns { get; set; }
        public TIndexType IndexType { get; set; }
        /// <summary>
        /// When true, CreationScript writes each column name exactly as given, since it holds an
        /// expression rather than a stored column name.
        /// </summary>
        public bool IsFunction { get; set; }
        public bool Reverse { get; set; }
        /// <summary>How many scenarios use the index.</summary>
        public int RefCount { get; set; }
        /// <summary>Degree of parallelism; 0 for none.</summary>
        public int ParallelDegree { get; set; }
        public int ParallelInstances { get; set; }
        /// <summary>The number of key columns to compress; 0 for none.</summary>
        public int CompressKey { get; set; }
        public string Tablespace { get; set; }
        public TIndexStatus Status { get; set; }

        /// <summary>
        /// Strings start empty and Columns starts as an empty list, so CreationScript, ToXML and
        /// Clone can use them without null checks on an object built in code.
        /// </summary>
        public TIndexObject()
        {
            ID = -1;
            Name = string.Empty;
            Schema = string.Empty;
            TableSchema = string.Empty;
            TableName = string.Empty;
            Tablespace = string.Empty;
            Columns = new List<TIndexColumn>();
        }

        /// <summary>
        /// MemberwiseClone copies every field, including UIAction and Status; the column list is
        /// rebuilt with new TIndexColumn objects, so changing the clone's columns, their names or
        /// their orders leaves the original untouched.
        /// </summary>
        public TIndexObject Clone()
        {
            TIndexObject o = (TIndexObject)MemberwiseClone();
            o.Columns = new List<TIndexColumn>();
            foreach (TIndexColumn c in Columns) o.Columns.Add(new TIndexColumn(c.Name, c.Order));
            return o;
        }

        /// <summary>
        /// NumberStyles.Integer accepts surrounding white space and a sign, so " 4 " gives 4, while
        /// a missing attribute or "four" gives aDefault.
        /// </summary>
        private static int ToInt(string s, int aDefault)
        {
            int i;
            return s != null && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : aDefault;
        }

        /// <summary>Reads the IndexObj element the reader is on; the reader is left on its end.</summary>
        public static TIndexObject FromXML(XmlReader aReader)
        {
            TIndexObject o = new TIndexObject();
            o.ID = ToInt(aReader.GetAttribute("idx_id"), -1);
            o.IndexType = Queue.LabXML.ParseTIndexType(aReader.GetAttribute("type") ?? string.Empty);
            o.RefCount = ToInt(aReader.GetAttribute("ref_count"), 0);
            bool b;
            // The flags are set only when VagueParseBool succeeds; otherwise they keep their
            // default of false.
            if (TOracleCommon.VagueParseBool(aReader.GetAttribute("isFunction"), out b)) o.IsFunction = b;
            if (TOracleCommon.VagueParseBool(aReader.GetAttribute("REVERSE"), out b)) o.Reverse = b;
            o.UIAction = Queue.LabXML.ToTLabSessionAndScenarioUIAction(aReader.GetAttribute("UIaction") ?? string.Empty);
            // A self-closing IndexObj has no children, and reading on would move the reader past
            // the element.
            if (aReader.IsEmptyElement) return o;
            // Children lie deeper than this depth; the loop stops at the first node back at it,
            // the IndexObj end tag.
            int depth = aReader.Depth;
            bool inTable = false;
            int tableDepth = -1;
            while (aReader.Read() && aReader.Depth > depth)
            {
                // The TableObj end tag sits at the depth of its start tag and closes the table
                // context, so a later Name or Schema belongs to the index again.
                if (aReader.NodeType == XmlNodeType.EndElement && aReader.Depth == tableDepth) { inTable = false; continue; }
                if (aReader.NodeType != XmlNodeType.Element) continue;
                switch (aReader.Name)
                {
                    case "TableObj":
                        // A self-closing TableObj produces no end tag, so the table context is not
                        // opened for it.
                        inTable = !aReader.IsEmptyElement;
                        tableDepth = aReader.Depth;
                        break;
                    case "Name":
                        // Example: in <Name>IX_EMP</Name><TableObj><Name>EMP</Name></TableObj> the
                        // first Name sets Name and the second sets TableName.
                        if (inTable) o.TableName = TXMLOperator.readNodeValue(aReader);
                        else o.Name = TXMLOperator.readNodeValue(aReader);
                        break;
                    case "Schema":
                        if (inTable) o.TableSchema = TXMLOperator.readNodeValue(aReader);
                        else o.Schema = TXMLOperator.readNodeValue(aReader);
                        break;
                    case "Column":
                        {
                            // A Column without an order attribute passes an empty string to
                            // ParseTColumnOrder.
                            TColumnOrder order = Queue.LabXML.ParseTColumnOrder(aReader.GetAttribute("order") ?? string.Empty);
                            o.Columns.Add(new TIndexColumn(TXMLOperator.readNodeValue(aReader), order));
                        }
                        break;
                    case "PARALLEL":
                        // A degree or instances value that is absent or cannot be parsed becomes
                        // 0, the value that means no parallel clause.
                        o.ParallelDegree = ToInt(aReader.GetAttribute("degree"), 0);
                        o.ParallelInstances = ToInt(aReader.GetAttribute("instances"), 0);
                        break;
                    case "COMPRESS":
                        o.CompressKey = ToInt(aReader.GetAttribute("key"), 0);
                        break;
                    case "Tablespace":
                        o.Tablespace = TXMLOperator.readNodeValue(aReader);
                        break;
                }
            }
            return o;
        }

        /// <summary>Writes the index as an IndexObj element (the form FromXML reads).</summary>
        public void ToXML(XmlWriter w)
        {
            w.WriteStartElement("IndexObj");
            w.WriteAttributeString("idx_id", ID.ToString(CultureInfo.InvariantCulture));
            w.WriteAttributeString("type", Queue.LabXML.TIndexTypeToText(IndexType));
            w.WriteAttributeString("ref_count", RefCount.ToString(CultureInfo.InvariantCulture));
            w.WriteAttributeString("isFunction", IsFunction ? "true" : "false");
            w.WriteAttributeString("REVERSE", Reverse ? "true" : "false");
            // The index's own Name and Schema are written before TableObj, so FromXML reads them
            // outside the table context.
            w.WriteElementString("Name", Name);
            w.WriteElementString("Schema", Schema);
            w.WriteStartElement("TableObj");
            w.WriteElementString("Schema", TableSchema);
            w.WriteElementString("Name", TableName);
            w.WriteEndElement();
            w.WriteStartElement("Columns");
            foreach (TIndexColumn c in Columns)
            {
                w.WriteStartElement("Column");
                string order = Queue.LabXML.TColumnOrderToText(c.Order);
                // An order whose text is empty is left off, and FromXML then reads the missing
                // attribute as an empty string.
                if (order.Length > 0) w.WriteAttributeString("order", order);
                w.WriteString(c.Name);
                w.WriteEndElement();
            }
            w.WriteEndElement();
            // Zero or negative values write no element, matching the 0 that FromXML keeps when the
            // element is absent.
            if (ParallelDegree > 0)
            {
                w.WriteStartElement("PARALLEL");
                w.WriteAttributeString("degree", ParallelDegree.ToString(CultureInfo.InvariantCulture));
                if (ParallelInstances > 0) w.WriteAttributeString("instances", ParallelInstances.ToString(CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
            if (CompressKey > 0)
            {
                w.WriteStartElement("COMPRESS");
                w.WriteAttributeString("key", CompressKey.ToString(CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
            if (!string.IsNullOrEmpty(Tablespace)) w.WriteElementString("Tablespace", Tablespace);
            w.WriteEndElement();
        }

        /// <summary>
        /// Each part goes through DBObjReverse: ("SCOTT", "IX_EMP") gives SCOTT.IX_EMP, and ("",
        /// "ix") gives "ix" in double quotes with no schema prefix.
        /// </summary>
        private static string Qualified(string aSchema, string aName)
        {
            string name = TDBAccessHelper.DBObjReverse(aName);
            return string.IsNullOrEmpty(aSchema) ? name : TDBAccessHelper.DBObjReverse(aSchema) + "." + name;
        }

        /// <summary>The CREATE INDEX statement of the index, in the given tablespace (the index's own when empty).</summary>
        public string CreationScript(string aTablespace)
        {
            // Clauses are appended in a fixed order: type keyword, names, column list, REVERSE,
            // TABLESPACE, COMPRESS, PARALLEL. Example: a unique index IX_EMP of SCOTT on SCOTT.EMP
            // with columns ENAME and descending hiredate, CompressKey 1 and no tablespace gives
            // CREATE UNIQUE INDEX SCOTT.IX_EMP ON SCOTT.EMP (ENAME, "hiredate" DESC) COMPRESS 1.
            StringBuilder sb = new StringBuilder("CREATE ");
            // Any index type other than Unique or Bitmap adds no keyword.
            if (IndexType == TIndexType.Unique) sb.Append("UNIQUE ");
            else if (IndexType == TIndexType.Bitmap) sb.Append("BITMAP ");
            sb.Append("INDEX ").Append(Qualified(Schema, Name)).Append(" ON ").Append(Qualified(TableSchema, TableName)).Append(" (");
            for (int i = 0; i < Columns.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                sb.Append(IsFunction ? Columns[i].Name : TDBAccessHelper.DBObjReverse(Columns[i].Name));
                if (Columns[i].Order == TColumnOrder.Descend) sb.Append(" DESC");
            }
            sb.Append(')');
            if (Reverse) sb.Append(" REVERSE");
            // A non-empty argument wins over the index's own Tablespace; when both are empty, no
            // TABLESPACE clause is written.
            string ts = string.IsNullOrEmpty(aTablespace) ? Tablespace : aTablespace;
            if (!string.IsNullOrEmpty(ts)) sb.Append(" TABLESPACE ").Append(TDBAccessHelper.DBObjReverse(ts));
            if (CompressKey > 0) sb.Append(" COMPRESS ").Append(CompressKey.ToString(CultureInfo.InvariantCulture));
            if (ParallelDegree > 0) sb.Append(" PARALLEL ").Append(ParallelDegree.ToString(CultureInfo.InvariantCulture));
            return sb.ToString();
        }

        /// <summary>
        /// The CREATE INDEX statements of the indexes, one a line, each preceded by its DROP INDEX
        /// when aWithDrop and ended with ";" when aWithTerminator. A reference of a scenario to an
        /// index gives the tablespace the index is built in.
        /// </summary>
        public static string ConstructIndexCreationScript(IEnumerable<TIndexObject> aIndexes, bool aWithDrop, bool aWithTerminator, List<TIndexReference> aReferences)
        {
            StringBuilder sb = new StringBuilder();
            // A null list gives an empty script, and a null aReferences leaves every index on its
            // own tablespace.
            if (aIndexes == null) return string.Empty;
            string end = aWithTerminator ? ";" : string.Empty;
            foreach (TIndexObject io in aIndexes)
            {
                string ts = null;
                if (aReferences != null)
                {
                    // Find returns the first reference with the index's ID; a reference with an
                    // empty Tablespace still falls back to the index's own through CreationScript.
                    TIndexReference r = aReferences.Find(x => x.ID == io.ID);
                    if (r != null) ts = r.Tablespace;
                }
                // The DROP line uses the same Qualified form as the CREATE, so both name the same
                // object, and every line, the last included, ends with NewLine. Example: two
                // indexes with aWithDrop and aWithTerminator give four lines, a DROP then a CREATE
                // for each, each ending in ";".
                if (aWithDrop) sb.Append("DROP INDEX ").Append(Qualified(io.Schema, io.Name)).Append(end).Append(System.Environment.NewLine);
                sb.Append(io.CreationScript(ts)).Append(end).Append(System.Environment.NewLine);
            }
            return sb.ToString();
        }
    }
}
