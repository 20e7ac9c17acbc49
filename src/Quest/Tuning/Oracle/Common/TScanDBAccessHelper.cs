using System;
using System.Data;
using System.Data.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The scan side of TDBAccessHelper: what the schema information of a scanned statement shows
    /// of its objects, read from the Oracle dictionary (ALL_ALL_TABLES, ALL_SNAPSHOTS with
    /// ALL_OBJECTS, ALL_VIEWS, ALL_INDEXES) of the owner aSchema, over the database link aDBLink
    /// when one is given. Every answer is empty (no rows, empty text) when the database cannot be
    /// reached or the object is not found.
    /// </summary>
    public class TScanDBAccessHelper : TDBAccessHelper
    {
        /// <summary>The table statistics columns, as ALL_ALL_TABLES names them, in the order shown (owner first, then the table name).</summary>
        private static readonly string[] FTableColumns =
        {
            "Owner", "Table_Name", "Tablespace_Name", "Cluster_Name", "Iot_Name", "Pct_Free", "Pct_Used",
            "Ini_Trans", "Max_Trans", "Initial_Extent", "Next_Extent", "Min_Extents", "Max_Extents",
            "Pct_Increase", "FreeLists", "FreeList_Groups", "Logging", "Backed_Up", "Num_Rows", "Blocks",
            "Empty_Blocks", "Avg_Space", "Chain_Cnt", "Avg_Row_Len", "Avg_Space_Freelist_Blocks",
            "Num_Freelist_Blocks", "Degree", "Instances", "Cache", "Table_Lock", "Sample_Size",
            "Last_Analyzed", "Partitioned", "Iot_Type", "Object_Id_Type", "Table_Type_owner", "Table_Type",
            "Temporary", "Secondary", "Nested", "Buffer_Pool", "Row_Movement", "Global_Stats", "User_Stats",
            "Duration", "Skip_Corrupt", "Monitoring", "Cluster_Owner", "Dependencies"
        };

        /// <summary>The materialized view columns of ALL_SNAPSHOTS (owner first, then the name).</summary>
        private static readonly string[] FMViewColumns =
        {
            "Owner", "Name", "Table_Name", "Master_View", "Master_Owner", "Master", "Master_Link",
            "Can_Use_Log", "Updatable", "Refresh_Method", "Last_Refresh", "Error", "Fr_Operations",
            "Cr_Operations", "Type", "Next", "Start_With", "Refresh_Group", "Update_Trig", "Update_Log",
            "Query", "Master_Rollback_Seg", "Refresh_Mode", "Prebuilt"
        };

        /// <summary>The columns of ALL_OBJECTS added to a materialized view's.</summary>
        private static readonly string[] FObjectColumns = { "Object_Type", "Created", "Last_DDL_Time", "TimeStamp", "Status" };

        /// <summary>The index columns of ALL_INDEXES.</summary>
        private static readonly string[] FIndexColumns =
        {
            "Owner", "Index_Name", "Index_Type", "Uniqueness", "Tablespace_Name", "Status", "BLevel",
            "Leaf_Blocks", "Distinct_Keys", "Avg_Leaf_Blocks_Per_Key", "Avg_Data_Blocks_Per_Key",
            "Clustering_Factor", "Num_Rows", "Last_Analyzed"
        };

        /// <summary>The object types the schema information shows.</summary>
        private static readonly string[] FSchemaObjectTypes = { "TABLE", "VIEW", "MATERIALIZED VIEW", "SYNONYM" };

        public TScanDBAccessHelper(string aConnProfile)
            : base(aConnProfile)
        {
        }

        /// <summary>
        /// The storage settings and statistics of a table, one row (no row when not found), every
        /// value as text as TTableStatistic keeps it.
        /// </summary>
        public DataTable GetTableStatisticInfo(string aTableName, string aSchema, string aDBLink)
        {
            string sql = "SELECT " + SelectList(null, FTableColumns) + " FROM ALL_ALL_TABLES" + LinkSuffix(aDBLink) +
                " WHERE OWNER = :owner AND TABLE_NAME = :tab";
            return Read("TableStatistic", sql, true, aSchema, aTableName);
        }

        /// <summary>
        /// The refresh settings, query and object dates of a materialized view, one row (no row when
        /// not found), every value as text as TMaterializedViewStatistic keeps it.
        /// </summary>
        public DataTable GetMaterializedViewStatisticInfo(string aMViewName, string aSchema, string aDBLink)
        {
            string link = LinkSuffix(aDBLink);
            string sql = "SELECT " + SelectList("s.", FMViewColumns) + ", " + SelectList("o.", FObjectColumns) +
                " FROM ALL_SNAPSHOTS" + link + " s, ALL_OBJECTS" + link + " o" +
                " WHERE s.OWNER = :owner AND s.NAME = :tab AND o.OWNER = s.OWNER AND o.OBJECT_NAME = s.NAME AND o.OBJECT_TYPE = :objtype";
            return Read("MViewStatistic", sql, true, aSchema, aMViewName, "MATERIALIZED VIEW");
        }

        /// <summary>The query text of a view; empty when not found.</summary>
        public string GetViewText(string aViewName, string aSchema, string aDBLink)
        {
            string sql = "SELECT TEXT FROM ALL_VIEWS" + LinkSuffix(aDBLink) + " WHERE OWNER = :owner AND VIEW_NAME = :tab";
            DataTable table = Read("ViewText", sql, false, aSchema, aViewName);
            return table.Rows.Count > 0 ? Convert.ToString(table.Rows[0][0]) : string.Empty;
        }

        /// <summary>The indexes on a table (or materialized view), one row each, by index name.</summary>
        public DataTable GetTableAllIndexes(string aTableName, string aSchema, string aDBLink)
        {
            string sql = "SELECT " + SelectList(null, FIndexColumns) + " FROM ALL_INDEXES" + LinkSuffix(aDBLink) +
                " WHERE TABLE_OWNER = :owner AND TABLE_NAME = :tab ORDER BY INDEX_NAME";
            return Read("Indexes", sql, false, aSchema, aTableName);
        }

        /// <summary>
        /// The tables, views, materialized views and synonyms an object stands on, one row each as
        /// OWNER, OBJECT_NAME, OBJECT_TYPE, DB_LINK: for a synonym (aObjectType "SYNONYM") the
        /// object it names (ALL_SYNONYMS, its type from ALL_OBJECTS; a materialized view also shows
        /// there as its container table), for a view or materialized view the objects its query
        /// reads (ALL_DEPENDENCIES).
        /// </summary>
        public DataTable GetDependentObjects(string aName, string aSchema, string aDBLink, string aObjectType)
        {
            string link = LinkSuffix(aDBLink);
            string sql;
            if (string.Equals(aObjectType, "SYNONYM", StringComparison.OrdinalIgnoreCase))
                sql = "SELECT s.TABLE_OWNER AS OWNER, s.TABLE_NAME AS OBJECT_NAME, o.OBJECT_TYPE, s.DB_LINK FROM ALL_SYNONYMS" + link + " s, ALL_OBJECTS" + link + " o" +
                    " WHERE s.OWNER = :owner AND s.SYNONYM_NAME = :tab AND o.OWNER = s.TABLE_OWNER AND o.OBJECT_NAME = s.TABLE_NAME" +
                    " AND o.OBJECT_TYPE IN (:t1, :t2, :t3, :t4) ORDER BY o.OBJECT_TYPE";
            else
                sql = "SELECT REFERENCED_OWNER AS OWNER, REFERENCED_NAME AS OBJECT_NAME, REFERENCED_TYPE AS OBJECT_TYPE, REFERENCED_LINK_NAME AS DB_LINK FROM ALL_DEPENDENCIES" + link +
                    " WHERE OWNER = :owner AND NAME = :tab AND TYPE = :objtype AND REFERENCED_TYPE IN (:t1, :t2, :t3, :t4) ORDER BY REFERENCED_OWNER, REFERENCED_NAME";
            return Read("Dependence", sql, false, aSchema, aName, (aObjectType ?? string.Empty).ToUpperInvariant(), true);
        }

        /// <summary>"PREFIX.COLUMN AS "Column"" for each name, the dictionary column being the name upper-cased.</summary>
        private static string SelectList(string aPrefix, string[] aNames)
        {
            string[] items = new string[aNames.Length];
            for (int i = 0; i < aNames.Length; i++)
                items[i] = aPrefix + aNames[i].ToUpperInvariant() + " AS \"" + aNames[i] + "\"";
            return string.Join(", ", items);
        }

        private static string LinkSuffix(string aDBLink)
        {
            // A database link cannot be a bind value: it goes in as a quoted identifier.
            return string.IsNullOrEmpty(aDBLink) ? string.Empty : "@" + QuoteString(aDBLink, "\"");
        }

        /// <summary>
        /// The rows of aSQL with :owner and :tab bound to the stored forms of aSchema and aName (and
        /// :objtype to aObjectType when the SQL has it, :t1 to :t4 to the schema object types when
        /// aSchemaObjectTypes); with aAsText every column holds text (null stays DBNull).
        /// </summary>
        private DataTable Read(string aTableName, string aSQL, bool aAsText, string aSchema, string aName, string aObjectType = null, bool aSchemaObjectTypes = false)
        {
            DataTable table = new DataTable(aTableName);
            DbConnection conn = Connection;
            if (conn == null || string.IsNullOrEmpty(aName))
                return table;
            try
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = aSQL;
                    AddParameter(cmd, "owner", DBObjConvert(aSchema ?? string.Empty));
                    AddParameter(cmd, "tab", DBObjConvert(aName));
                    if (aObjectType != null && aSQL.Contains(":objtype"))
                        AddParameter(cmd, "objtype", aObjectType);
                    if (aSchemaObjectTypes)
                        for (int i = 0; i < FSchemaObjectTypes.Length; i++)
                            AddParameter(cmd, "t" + (i + 1), FSchemaObjectTypes[i]);
                    using (DbDataReader r = cmd.ExecuteReader())
                    {
                        if (!aAsText)
                        {
                            table.Load(r);
                            return table;
                        }
                        for (int i = 0; i < r.FieldCount; i++)
                            table.Columns.Add(r.GetName(i), typeof(string));
                        object[] values = new object[r.FieldCount];
                        while (r.Read())
                        {
                            r.GetValues(values);
                            for (int i = 0; i < values.Length; i++)
                                if (values[i] != DBNull.Value) values[i] = Convert.ToString(values[i]);
                            table.Rows.Add(values);
                        }
                    }
                }
            }
            catch (DbException)
            {
                table.Clear();
            }
            return table;
        }

        private static void AddParameter(DbCommand aCommand, string aName, object aValue)
        {
            DbParameter p = aCommand.CreateParameter();
            p.ParameterName = aName;
            p.Value = aValue ?? DBNull.Value;
            aCommand.Parameters.Add(p);
        }
    }
}
