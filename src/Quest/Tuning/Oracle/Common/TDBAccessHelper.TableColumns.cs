/*
 * Lists a table's column names from the Oracle dictionary view ALL_TAB_COLUMNS in COLUMN_ID order.
 * Owner and table name are bound as command parameters after DBObjConvert, so a name in double
 * quotes keeps its case and any other is upper-cased. A DbException gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Quest.Tuning.Oracle.Common
{
    public partial class TDBAccessHelper
    {
        /// <summary>
        /// The columns of a table in their order (ALL_TAB_COLUMNS); empty when the database
        /// cannot be reached or the table is not found. The names are taken as the database
        /// stores them.
        /// </summary>
        public List<string> GetTableColumns(string aSchema, string aTableName)
        {
            List<string> columns = new List<string>();
            DbConnection conn = Connection;
            if (conn == null || string.IsNullOrEmpty(aTableName))
                return columns;
            try
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT COLUMN_NAME FROM ALL_TAB_COLUMNS WHERE OWNER = :owner AND TABLE_NAME = :tab ORDER BY COLUMN_ID";
                    AddTableColumnsParameter(cmd, "owner", DBObjConvert(aSchema ?? string.Empty));
                    AddTableColumnsParameter(cmd, "tab", DBObjConvert(aTableName));
                    using (DbDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                            columns.Add(Convert.ToString(r.GetValue(0)));
                    }
                }
            }
            catch (DbException)
            {
                // Rows read before the failure are dropped, so a caller gets either the full
                // column list or none.
                columns.Clear();
            }
            return columns;
        }

        private static void AddTableColumnsParameter(DbCommand aCommand, string aName, object aValue)
        {
            DbParameter p = aCommand.CreateParameter();
            p.ParameterName = aName;
            // DBObjConvert returns null only for a null name, and such a value is bound as DBNull.
            p.Value = aValue ?? DBNull.Value;
            aCommand.Parameters.Add(p);
        }
    }
}
