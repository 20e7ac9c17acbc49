using System;
using System.Data;
using System.Data.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// This part: the columns of a table or synonym (ALL_TAB_COLS, hidden columns included) and the
    /// browsing of a query's rows page by page on one open data reader (GetTableData, CloseDataReader).
    /// </summary>
    public partial class TDBAccessHelper
    {
        private DbCommand FBrowseCommand;
        private DbDataReader FBrowseReader;
        private string FBrowseSQL;
        private int FBrowseRowIndex;

        private const string C_ColumnsSelect =
            "SELECT COLUMN_NAME AS \"Column_Name\", DATA_TYPE AS \"Data_Type\", DATA_LENGTH AS \"Data_Length\", NULLABLE AS \"Nullable\", " +
            "NUM_DISTINCT AS \"Num_Distinct\", HIDDEN_COLUMN AS \"HIDDEN_COLUMN\", COLUMN_NAME AS \"COLUMN_NAME\" FROM ";

        /// <summary>
        /// The columns of a table (view) of aSchema, reached over the database link aDBLink when one
        /// is given: name, type, length, nullability, distinct values and whether the column is
        /// hidden; no rows when the database cannot be reached or the table is not found.
        /// </summary>
        public DataTable GetTableAllColumn(string aTableName, string aSchema, string aDBLink)
        {
            string source = "ALL_TAB_COLS" + DBLinkSuffix(aDBLink);
            return ReadColumns(C_ColumnsSelect + source + " WHERE OWNER = :owner AND TABLE_NAME = :tab ORDER BY COLUMN_ID", aSchema, aTableName);
        }

        /// <summary>The columns of the table a synonym of aSchema (e.g. PUBLIC) stands for, as GetTableAllColumn gives them.</summary>
        public DataTable GetSynonymAllColumn(string aSynonymName, string aSchema, string aDBLink)
        {
            string link = DBLinkSuffix(aDBLink);
            string sql = C_ColumnsSelect + "ALL_TAB_COLS" + link + " c WHERE (c.OWNER, c.TABLE_NAME) IN " +
                "(SELECT s.TABLE_OWNER, s.TABLE_NAME FROM ALL_SYNONYMS" + link + " s WHERE s.OWNER = :owner AND s.SYNONYM_NAME = :tab) ORDER BY c.COLUMN_ID";
            return ReadColumns(sql, aSchema, aSynonymName);
        }

        private static string DBLinkSuffix(string aDBLink)
        {
            // A database link cannot be a bind value: it goes in as a quoted identifier.
            return string.IsNullOrEmpty(aDBLink) ? string.Empty : "@" + QuoteString(aDBLink, "\"");
        }

        private DataTable ReadColumns(string aSQL, string aSchema, string aName)
        {
            DataTable table = new DataTable("Columns");
            DbConnection conn = Connection;
            if (conn == null || string.IsNullOrEmpty(aName))
                return table;
            try
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = aSQL;
                    AddTableColumnsParameter(cmd, "owner", DBObjConvert(aSchema ?? string.Empty));
                    AddTableColumnsParameter(cmd, "tab", DBObjConvert(aName));
                    using (DbDataReader r = cmd.ExecuteReader())
                        table.Load(r);
                }
            }
            catch (DbException)
            {
                table.Clear();
            }
            return table;
        }

        /// <summary>Closes the reader a browse keeps open; the next GetTableData runs its query again.</summary>
        public void CloseDataReader()
        {
            if (FBrowseReader != null)
                FBrowseReader.Dispose();
            if (FBrowseCommand != null)
                FBrowseCommand.Dispose();
            FBrowseReader = null;
            FBrowseCommand = null;
            FBrowseSQL = null;
            FBrowseRowIndex = 0;
        }

        /// <summary>
        /// Adds the rows aStartIndex..aEndIndex (from 0) of the query aSQL to aOutput. The query runs
        /// once (in ExecuteUsingSchema when set) and its reader stays open for the next page, so pages
        /// are asked for in order; a page before the reader's position, another query, or
        /// aRestart runs it again. aOutput gets the query's columns the first time.
        /// </summary>
        public void GetTableData(string aSQL, int aStartIndex, int aEndIndex, bool aRestart, DataTable aOutput)
        {
            DataTable columns = null;
            ReadPage(aSQL, aStartIndex, aEndIndex, aRestart, aOutput, ref columns);
        }

        /// <summary>As GetTableData; aColumnInfo also gets one row per column of the query ("ColumnName", "TypeName").</summary>
        public void GetTableData(string aSQL, int aStartIndex, int aEndIndex, bool aRestart, DataTable aOutput, ref DataTable aColumnInfo)
        {
            if (aColumnInfo == null)
                aColumnInfo = new DataTable();
            ReadPage(aSQL, aStartIndex, aEndIndex, aRestart, aOutput, ref aColumnInfo);
        }

        private void ReadPage(string aSQL, int aStartIndex, int aEndIndex, bool aRestart, DataTable aOutput, ref DataTable aColumnInfo)
        {
            if (aOutput == null)
                throw new ArgumentNullException("aOutput");
            if (aRestart || FBrowseReader == null || FBrowseReader.IsClosed || !string.Equals(aSQL, FBrowseSQL, StringComparison.Ordinal) || aStartIndex < FBrowseRowIndex)
            {
                CloseDataReader();
                DbConnection conn = Connection;
                if (conn == null)
                    throw new InvalidOperationException("The database of the connection profile cannot be reached.");
                if (!string.IsNullOrEmpty(ExecuteUsingSchema))
                {
                    using (DbCommand alter = conn.CreateCommand())
                    {
                        alter.CommandText = "ALTER SESSION SET CURRENT_SCHEMA = " + QuoteString(DBObjConvert(ExecuteUsingSchema), "\"");
                        alter.ExecuteNonQuery();
                    }
                }
                FBrowseCommand = conn.CreateCommand();
                FBrowseCommand.CommandText = aSQL;
                FBrowseReader = FBrowseCommand.ExecuteReader();
                FBrowseSQL = aSQL;
                FBrowseRowIndex = 0;
            }
            if (aOutput.Columns.Count == 0)
                for (int i = 0; i < FBrowseReader.FieldCount; i++)
                    aOutput.Columns.Add(FBrowseReader.GetName(i), FBrowseReader.GetFieldType(i) ?? typeof(object));
            if (aColumnInfo != null)
            {
                if (!aColumnInfo.Columns.Contains("ColumnName")) aColumnInfo.Columns.Add("ColumnName", typeof(string));
                if (!aColumnInfo.Columns.Contains("TypeName")) aColumnInfo.Columns.Add("TypeName", typeof(string));
                for (int i = 0; i < FBrowseReader.FieldCount; i++)
                    aColumnInfo.Rows.Add(FBrowseReader.GetName(i), FBrowseReader.GetDataTypeName(i));
            }
            object[] values = new object[FBrowseReader.FieldCount];
            while (FBrowseRowIndex <= aEndIndex && FBrowseReader.Read())
            {
                if (FBrowseRowIndex >= aStartIndex)
                {
                    FBrowseReader.GetValues(values);
                    aOutput.Rows.Add(values);
                }
                FBrowseRowIndex++;
            }
        }
    }
}
