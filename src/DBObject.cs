/*
 * Holds the identity of a database object (schema, name, type, database link) and, in a subclass,
 * builds display tables of its columns, indexes and statistics. Identity comes from constructor
 * values or from an XML fragment. The subclass copies caller-supplied DataTables and appends
 * derived SELECTIVITY, CARDINALITY, INDEX_PARTICIPATION and COLUMN_NAMES cells, computed against
 * Num_Rows from the stored table statistics. FillTableStatisticByTable must therefore run before
 * FillColumnsByTable and FillIndexesByTable. Dispose releases the tables and recursively disposes
 * the dependent objects.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Data;


using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common.Foundation;
using System.Numerics;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Names one database object; Script is carried along but is not read from XML or copied by
    /// Clone.
    /// </summary>
    public class TSQLRelatedDBObject
    {
        private string FSchema;
        private string FName;
        private string FDBLink;
        private string FObject_Type;
        private string FScript;

        /// <summary>
        /// Leaves Object_Type null, so the type checks in the subclass match neither TABLE nor
        /// MATERIALIZED VIEW until a type is set.
        /// </summary>
        public TSQLRelatedDBObject(string aSchema, string aName, string aDBLink)
        {
            Schema = aSchema;
            Name = aName;
            DBLink = aDBLink;
        }

        public TSQLRelatedDBObject(string aSchema, string aName, string aType, string aDBLink)
        {
            Schema = aSchema;
            Name = aName;
            // Assigns the field directly rather than through the property, so the given type keeps
            // its case, and a null or empty value is stored as is.
            FObject_Type = aType;
            DBLink = aDBLink;
        }

        //for read from XML
        public TSQLRelatedDBObject(XmlReader aXML)
        {
            // Any of the Objects type attribute or the Schema, Name or DBLink elements that the
            // reader never reaches leaves its field null.
            FillDatafromXML(aXML);
        }

        public string Name
        {
            get { return FName; }
            set { FName = value; }
        }

        public string Schema
        {
            get { return FSchema; }
            set { FSchema = value; }
        }

        /// <summary>
        /// The setter upper-cases the value, so a type such as "table" still matches the subclass's
        /// TABLE constant; a null or empty value is ignored and the previous type is kept.
        /// </summary>
        public string Object_Type
        {
            get { return FObject_Type; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    FObject_Type = value.ToUpper();
                }
            }
        }

        public string DBLink
        {
            get { return FDBLink; }
            set { FDBLink = value; }
        }

        public string Script
        {
            get { return FScript; }
            set { FScript = value; }
        }

        /// <summary>
        /// Moves the reader to the Objects element with TXMLOperator.gotoNode and then visits every
        /// following node until Read returns false. Along the way it picks up the type attribute of
        /// Objects and the values of Schema, Name and DBLink elements. A later element with the
        /// same name overwrites an earlier one.
        /// </summary>
        public void FillDatafromXML(System.Xml.XmlReader _Reader)
        {
            if (TXMLOperator.gotoNode(_Reader, "Objects"))
            {
                do
                {
                    // MoveToContent skips whitespace, comments and processing instructions, so the
                    // element checks below see real content nodes.
                    _Reader.MoveToContent();
                    if (_Reader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (_Reader.Name.Equals("Objects"))
                        {
                            while (_Reader.MoveToNextAttribute())
                            {
                                if (_Reader.Name == "type")
                                {
                                    Object_Type = _Reader.Value;
                                }
                            }
                        }
                        else
                            if (_Reader.Name.Equals("Schema"))
                            {
                                Schema = TXMLOperator.readNodeValue(_Reader);
                            }
                            else
                                if (_Reader.Name.Equals("Name"))
                                {
                                    Name = TXMLOperator.readNodeValue(_Reader);
                                }
                                else
                                    if (_Reader.Name.Equals("DBLink"))
                                    {
                                        DBLink = TXMLOperator.readNodeValue(_Reader);
                                    }
                    }
                } while (_Reader.Read());
            }
        }

        /// <summary>
        /// Only the four identifying values are copied; Script is left null in the copy.
        /// </summary>
        public TSQLRelatedDBObject Clone()
        {
            TSQLRelatedDBObject aTSQLRelatedDBObject = new TSQLRelatedDBObject(this.Schema, this.Name, this.Object_Type, this.DBLink);
            return aTSQLRelatedDBObject;
        }

    }

    /// <summary>
    /// Adds display tables and typed statistic objects to an object's identity, flags that record
    /// which tables were filled, and a list of dependent objects of the same kind.
    /// </summary>
    public class TSQLRelatedDBObjectSchemaInfo : TSQLRelatedDBObject, IDisposable
    {
        /// <summary>
        /// Names of the columns this class appends to the display tables; the same names are used
        /// when writing the derived cells.
        /// </summary>
        public const string C_Index_Participation = "INDEX_PARTICIPATION";
        public const string C_Oracle_DataType = "ORACLE_DATATYPE";
        public const string C_Selectivity = "SELECTIVITY";
        public const string C_Cardinality = "CARDINALITY";
        public const string C_Percent_Used = "PERCENT_USED";
        public const string C_Column_Names = "COLUMN_NAMES";
        /// <summary>
        /// Compared with Object_Type, which the property stores upper-cased; only these two types
        /// get INDEX_PARTICIPATION and COLUMN_NAMES.
        /// </summary>
        private const string C_TABLE = "TABLE";
        private const string C_MATERIALIZED_VIEW = "MATERIALIZED VIEW";

        /// <summary>
        /// Created empty by the statistic fill methods when still null.
        /// </summary>
        TTableStatistic FTableStatistic;
        TMaterializedViewStatistic FMViewStatistic;
        BindingList<TColumnInfo> FColumns;
        BindingList<TIndexInfo> FIndexes;
        DataTable FTabColumns;
        DataTable FTabIndexes;
        DataTable FTabTableStatistic;
        DataTable FTabMVStatistic;

        /// <summary>
        /// Set to true at the end of the corresponding fill method; the dependence flag changes
        /// only through its property.
        /// </summary>
        bool FIsUpdatedIndexes;
        bool FIsUpdatedColumns;
        bool FIsUpdateDependence;
        TSQLRelatedDBObjectSchemaInfoList FDependence;

        /// <summary>
        /// Disposes dependents first, then the four display tables, nulling each field so that a
        /// second call finds nothing left to release.
        /// </summary>
        public void Dispose()
        {
            //it maybe a SQL+, SQL has no Dependence          
            if (this.FDependence != null
                && this.FDependence.Count > 0)
            {
                for (int i = 0; i < Dependence.Count; i++)
                {
                    Dependence[i].Dispose();
                }
                // Only a non-empty list is released; an empty one stays in place.
                this.FDependence = null;
            }

            if (FTabColumns != null)
            {
                FTabColumns.Dispose();
                FTabColumns = null;
            }
            if (FTabIndexes != null)
            {
                FTabIndexes.Dispose();
                FTabIndexes = null;
            }
            if (FTabTableStatistic != null)
            {
                FTabTableStatistic.Dispose();
                FTabTableStatistic = null;
            }
            if (FTabMVStatistic != null)
            {
                FTabMVStatistic.Dispose();
                FTabMVStatistic = null;
            }
        }

        public TSQLRelatedDBObjectSchemaInfoList Dependence
        {
            get
            {
                // Lazily creates the list so the getter never returns null.
                FDependence = FDependence == null ? new TSQLRelatedDBObjectSchemaInfoList() : FDependence;
                return this.FDependence;
            }
            set { this.FDependence = value; }
        }

        public TTableStatistic TableStatisticInfo
        {
            get { return this.FTableStatistic; }
            set { this.FTableStatistic = value; }
        }

        public TMaterializedViewStatistic MViewStatisticInfo
        {
            get { return this.FMViewStatistic; }
            set { this.FMViewStatistic = value; }
        }

        public BindingList<TIndexInfo> Indexes
        {
            get { return this.FIndexes; }
        }

        public BindingList<TColumnInfo> Columns
        {
            get { return this.FColumns; }
        }

        public bool IsUpdateDependence
        {
            get { return FIsUpdateDependence; }
            set { this.FIsUpdateDependence = value; }
        }

        public bool IsUpdatedColumns
        {
            get { return this.FIsUpdatedColumns; }
            set { this.FIsUpdatedColumns = value; }
        }

        public bool IsUpdatedIndexes
        {
            get { return this.FIsUpdatedIndexes; }
            set { this.FIsUpdatedIndexes = value; }
        }

              public DataTable TabColumns 
        {
            get { return FTabColumns; }
            set { FTabColumns = value; }
        }

        public DataTable TabIndexes
        {
            get { return FTabIndexes; }
            set { FTabIndexes = value; }
        }

        public DataTable TabTableStatistic
        {
            get { return FTabTableStatistic; }
            set { FTabTableStatistic = value; }
        }

        public DataTable TabMVStatistic
        {
            get { return this.FTabMVStatistic; }
            set { this.FTabMVStatistic = value; }
        }

        public TSQLRelatedDBObjectSchemaInfo(string aSchema, string aName, string aType, string aDBLink)
            : base(aSchema, aName, aType, aDBLink)
        { }

        public TSQLRelatedDBObjectSchemaInfo(XmlReader aXML) : base(aXML) { }

        /// <summary>
        /// Must run right after FTabColumns is cloned from the source schema. A source column
        /// already named INDEX_PARTICIPATION or SELECTIVITY would make Columns.Add throw
        /// DuplicateNameException.
        /// </summary>
        private void UpdateColumnTabStruct()
        {
            if (Object_Type == C_TABLE || Object_Type == C_MATERIALIZED_VIEW)
            {
                FTabColumns.Columns.Add(C_Index_Participation);
            }
            FTabColumns.Columns.Add(C_Selectivity, typeof(decimal));
        }

        /// <summary>
        /// Adds a text COLUMN_NAMES column only for tables and materialized views; every type gets
        /// a decimal SELECTIVITY column and an int CARDINALITY column.
        /// </summary>
        private void UpdateIndexesTabStruct()
        {
            if (Object_Type == C_TABLE || Object_Type == C_MATERIALIZED_VIEW)
            {
                FTabIndexes.Columns.Add(C_Column_Names);
            }
            FTabIndexes.Columns.Add(C_Selectivity, typeof(decimal));
            FTabIndexes.Columns.Add(C_Cardinality, typeof(int));
        }

        /// <summary>
        /// Replaces FTabColumns with adt's schema plus the derived columns, then copies each row
        /// and fills its derived cells. adt needs Num_Distinct and Column_Name columns.
        /// adtIndexColumns, with COLUMN_NAME and Index_Name, may be null. Without table statistics,
        /// selectivity stays DBNull.
        /// </summary>
        public void FillColumnsByTable(DataTable adt, DataTable adtIndexColumns)
        {
            string aStr;
            // Clone copies only the schema, so the rows are added one by one below.
            FTabColumns = adt.Clone();
            this.UpdateColumnTabStruct();

            foreach (DataRow dr in adt.Rows)
            {
                // ItemArray supplies only adt's columns; the appended columns start as DBNull
                // until filled below.
                FTabColumns.Rows.Add(dr.ItemArray);
                double aCurrentTableRowCount = 0;
                double adistinct = 0;

                // Num_Rows is read with "as string", so a value stored as a non-string type counts
                // as missing and the row count stays 0.
                if (FTabTableStatistic != null
                    && FTabTableStatistic.Rows.Count > 0
                    && !string.IsNullOrEmpty(FTabTableStatistic.Rows[0]["Num_Rows"] as string))
                {
                    DisplayFormat.TryParse(FTabTableStatistic.Rows[0]["Num_Rows"] as string, out aCurrentTableRowCount);
                }
                // Selectivity is Num_Distinct / Num_Rows, rounded to two places; for example 250
                // distinct values in 1000 rows gives 0.25, and 1 in 1000 gives 0.00. A DBNull
                // Num_Distinct becomes "" and is skipped.
                if (!string.IsNullOrEmpty("" + dr["Num_Distinct"]) && aCurrentTableRowCount > 0)
                {
                    DisplayFormat.TryParse("" + dr["Num_Distinct"], out adistinct);
                    decimal aTmp;
                    // The ratio passes through double-to-string parsing; a ratio small enough to
                    // print in exponent form fails to parse and leaves 0.
                    decimal.TryParse("" + (adistinct / aCurrentTableRowCount), out aTmp);
                    // The last row is the copy of dr just added, so each derived cell lands on its
                    // own source row.
                    FTabColumns.Rows[FTabColumns.Rows.Count - 1][C_Selectivity] = decimal.Round(aTmp, 2);
                }

                aStr = "";
                if (Object_Type == C_TABLE || Object_Type == C_MATERIALIZED_VIEW)
                {
                    // The column name is quoted with TDBAccessHelper.QuoteString to form the
                    // literal in the filter expression.
                    DataRow[] adra = adtIndexColumns == null ? null : adtIndexColumns.Select(string.Format("COLUMN_NAME = {0}", TDBAccessHelper.QuoteString((string)dr["Column_Name"], "'")));
                    if (adra == null || adra.Length == 0)
                    {
                        // Shown when adtIndexColumns is null or no index uses this column.
                        aStr = "None";
                    }
                    else
                    {
                        StringBuilder asb = new StringBuilder();
                        for (int i = 0; i < adra.Length; i++)
                        {
                            asb.Append(adra[i]["Index_Name"] + ",");
                        }
                        // Joins the index names of the matching rows, for example "IDX_A,IDX_B";
                        // TrimEnd drops the final comma.
                        aStr = asb.ToString().TrimEnd(',');
                    }
                    FTabColumns.Rows[FTabColumns.Rows.Count - 1][C_Index_Participation] = aStr;
                }
            }
            FIsUpdatedColumns = true;
        }

        /// <summary>
        /// Builds FTabIndexes the same way from adt, which needs Distinct_Keys and Index_Name
        /// columns. For tables and materialized views, adtIndexColumns must be non-null, because
        /// Select is called on it without a null check.
        /// </summary>
        public void FillIndexesByTable(DataTable adt, DataTable adtIndexColumns)
        {
            string aStr = "";
            FTabIndexes = adt.Clone();
            this.UpdateIndexesTabStruct();

            foreach (DataRow dr in adt.Rows)
            {
                FTabIndexes.Rows.Add(dr.ItemArray);
                // Both selectivity and cardinality are skipped when Distinct_Keys is DBNull or
                // empty.
                if (!string.IsNullOrEmpty("" + dr["Distinct_Keys"]))
                {
                    double aCurrentTableRowCount = 0;
                    if (FTabTableStatistic != null
                        && FTabTableStatistic.Rows.Count > 0
                        && !string.IsNullOrEmpty(FTabTableStatistic.Rows[0]["Num_Rows"] as string))
                    {
                        DisplayFormat.TryParse(FTabTableStatistic.Rows[0]["Num_Rows"] as string, out aCurrentTableRowCount);
                    }

                    double distinctRows = 0;
                    DisplayFormat.TryParse("" + dr["Distinct_Keys"], out distinctRows);
                    if (aCurrentTableRowCount > 0)
                    {
                        decimal aTmp;
                        // Selectivity is Distinct_Keys / Num_Rows; 50 keys over 1000 rows gives
                        // 0.05.
                        decimal.TryParse("" + (distinctRows / aCurrentTableRowCount), out aTmp);
                        FTabIndexes.Rows[FTabIndexes.Rows.Count - 1][C_Selectivity] = decimal.Round(aTmp, 2);
                    }
                    // When Num_Rows is missing the row count is 0, so cardinality stores 0 instead
                    // of staying DBNull.
                    if (distinctRows > 0)
                    {
                        int aTmp;
                        // Cardinality is the average number of rows per distinct key, Num_Rows /
                        // Distinct_Keys; with 1000 rows and 50 keys it is 20. It is rounded to a
                        // whole number, so a fractional result such as 1000/3 stores
                        // 333.
                        int.TryParse("" + Math.Round((1.0 / distinctRows) * aCurrentTableRowCount), out aTmp);
                        FTabIndexes.Rows[FTabIndexes.Rows.Count - 1][C_Cardinality] = aTmp;
                    }
                }
                aStr = "";
                if (Object_Type == C_TABLE || Object_Type == C_MATERIALIZED_VIEW)
                {
                    // Single quotes in the index name are doubled for the filter literal; an index
                    // named O'X gives the filter INDEX_NAME ='O''X'.
                    DataRow[] adra = adtIndexColumns.Select(string.Format("INDEX_NAME ='{0}'", ("" + dr["Index_Name"]).Replace("'", "''")));
                    if (adra == null || adra.Length == 0)
                    {
                        // An index with no matching column rows gets an empty string, unlike the
                        // "None" used in the column fill.
                        aStr = "";
                    }
                    else
                    {
                        StringBuilder asb = new StringBuilder();
                        for (int i = 0; i < adra.Length; i++)
                        {
                            asb.Append(adra[i]["Column_Name"] + ",");
                        }
                        // Column names appear in the order Select returns the matching rows,
                        // joined by commas.
                        aStr = asb.ToString().TrimEnd(',');
                    }
                    FTabIndexes.Rows[FTabIndexes.Rows.Count - 1][C_Column_Names] = aStr;
                }
            }
            FIsUpdatedIndexes = true;
        }

        /// <summary>
        /// Clones adt's schema the first time, or when the stored table has no columns, and appends
        /// adt's first row on every call. The column and index fills read only row 0, so only the
        /// first call's row affects selectivity. adt must be non-null on the first call, because
        /// Clone is called before the null check.
        /// </summary>
        public void FillTableStatisticByTable(DataTable adt)
        {
            if (FTabTableStatistic == null || FTabTableStatistic.Columns.Count <= 0)
            {
                FTabTableStatistic = adt.Clone();
            }
            if (FTableStatistic == null)
            {
                // Creates an empty TTableStatistic if none is set; no values are copied into it
                // here.
                FTableStatistic = new TTableStatistic();
            }
            if (adt != null && adt.Rows.Count > 0)
            {
                DataRow dr = adt.Rows[0];
                FTabTableStatistic.Rows.Add(dr.ItemArray);
            }
        }

        /// <summary>
        /// Mirrors FillTableStatisticByTable for materialized view statistics, filling
        /// FTabMVStatistic and creating an empty TMaterializedViewStatistic when none is set.
        /// </summary>
        public void FIllMViewStatisticByTable(DataTable adt)
        {
            if (FTabMVStatistic == null || FTabMVStatistic.Columns.Count <= 0)
            {
                FTabMVStatistic = adt.Clone();
            }
            if (FMViewStatistic == null)
            {
                FMViewStatistic = new TMaterializedViewStatistic();
            }
            if (adt != null && adt.Rows.Count > 0)
            {
                DataRow dr = adt.Rows[0];
                FTabMVStatistic.Rows.Add(dr.ItemArray);
            }

        }
    }
}
