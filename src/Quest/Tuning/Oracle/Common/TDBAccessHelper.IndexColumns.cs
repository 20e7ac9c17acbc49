using System;
using System.Data;
using System.Data.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// This part: the columns of a table's indexes (ALL_IND_COLUMNS) and the expression behind a
    /// function-based index column (ALL_IND_EXPRESSIONS).
    /// </summary>
    public partial class TDBAccessHelper
    {
        /// <summary>
        /// The indexed columns of a table of aSchema (over aDBLink when given), by index and
        /// position: INDEX_OWNER, INDEX_NAME, COLUMN_NAME and COLUMN_POSITION (a decimal, as Oracle
        /// numbers come); no rows when the database cannot be reached.
        /// </summary>
        public DataTable GetTableColumnsOfIndex(string aTableName, string aSchema, string aDBLink)
        {
            DataTable table = new DataTable("IndexColumns");
            table.Columns.Add("INDEX_OWNER", typeof(string));
            table.Columns.Add("INDEX_NAME", typeof(string));
            table.Columns.Add("COLUMN_NAME", typeof(string));
            table.Columns.Add("COLUMN_POSITION", typeof(decimal));
            string sql = "SELECT INDEX_OWNER, INDEX_NAME, COLUMN_NAME, COLUMN_POSITION FROM ALL_IND_COLUMNS" + DBLinkSuffix(aDBLink) +
                " WHERE TABLE_OWNER = :owner AND TABLE_NAME = :tab ORDER BY INDEX_NAME, COLUMN_POSITION";
            return LoadIndexRows(table, sql, "owner", DBObjConvert(aSchema ?? string.Empty), "tab", DBObjConvert(aTableName ?? string.Empty), null, null);
        }

        /// <summary>
        /// The expression (COLUMN_EXPRESSION) of column aPosition of the function-based index
        /// aOwner.aIndexName; no rows when there is none.
        /// </summary>
        public DataTable GetFunctionalIndexExpression(string aOwner, string aIndexName, int aPosition)
        {
            DataTable table = new DataTable("IndexExpression");
            table.Columns.Add("COLUMN_EXPRESSION", typeof(string));
            string sql = "SELECT COLUMN_EXPRESSION FROM ALL_IND_EXPRESSIONS WHERE INDEX_OWNER = :owner AND INDEX_NAME = :idx AND COLUMN_POSITION = :pos";
            return LoadIndexRows(table, sql, "owner", aOwner, "idx", aIndexName, "pos", aPosition);
        }

        private DataTable LoadIndexRows(DataTable aTable, string aSQL, string aName1, object aValue1, string aName2, object aValue2, string aName3, object aValue3)
        {
            DbConnection conn = Connection;
            if (conn == null)
                return aTable;
            try
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = aSQL;
                    AddTableColumnsParameter(cmd, aName1, aValue1);
                    AddTableColumnsParameter(cmd, aName2, aValue2);
                    if (aName3 != null)
                        AddTableColumnsParameter(cmd, aName3, aValue3);
                    using (DbDataReader r = cmd.ExecuteReader())
                    {
                        object[] values = new object[aTable.Columns.Count];
                        while (r.Read())
                        {
                            for (int i = 0; i < values.Length; i++)
                            {
                                object v = r.GetValue(i);
                                values[i] = v == DBNull.Value ? v : Convert.ChangeType(v, aTable.Columns[i].DataType);
                            }
                            aTable.Rows.Add(values);
                        }
                    }
                }
            }
            catch (DbException)
            {
                aTable.Clear();
            }
            return aTable;
        }
    }
}
