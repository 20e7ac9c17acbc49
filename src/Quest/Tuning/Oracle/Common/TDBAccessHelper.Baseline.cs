using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// This part: the SQL plan baselines of a statement (DBA_SQL_PLAN_BASELINES), the plan of a
    /// baseline (DBMS_XPLAN) and the database facts the deploy page checks. The database's own
    /// errors come through as they are; where the database cannot be reached, the answers are
    /// empty (no rows, no plan) or null (nothing known).
    /// </summary>
    public partial class TDBAccessHelper
    {
        /// <summary>
        /// The server version (major and release) and privileges of the helper's profile, with
        /// whether the optimizer uses plan baselines; null when the database cannot be reached.
        /// </summary>
        public ConnectionPrivilege GetDatabasePrivilege()
        {
            ConnectionPrivilege p = GetDatabasePrivilege(ConnProfileStr);
            if (p == null) return null;
            DbConnection conn = Connection;
            if (conn == null) return p;
            string[] parts = (conn.ServerVersion ?? string.Empty).Split('.');
            int sub;
            if (parts.Length > 1 && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out sub))
                p.PrivAllModules.SubVersion = sub;
            try
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT VALUE FROM V$PARAMETER WHERE NAME = :name";
                    AddBaselineParameter(cmd, "name", "optimizer_use_sql_plan_baselines");
                    object value = cmd.ExecuteScalar();
                    if (value != null && !(value is DBNull))
                        p.PrivBaseline.OptUseSQLPlanBLs = !string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), "FALSE", StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (DbException)
            {
                // Without access to V$PARAMETER the database's default (baselines in use) stands.
            }
            return p;
        }

        /// <summary>
        /// The plans baselined for a statement with their ENABLED, ACCEPTED and FIXED flags
        /// (columns PLAN_NAME, ENABLED, ACCEPTED, FIXED, as YES/NO); no rows when the handle is
        /// empty or the database cannot be reached.
        /// </summary>
        public DataTable GetBaselineFixedColumn(string aSQLHandle)
        {
            DataTable table = new DataTable("Baselines");
            foreach (string c in new string[] { "PLAN_NAME", "ENABLED", "ACCEPTED", "FIXED" })
                table.Columns.Add(c, typeof(string));
            DbConnection conn = Connection;
            if (conn == null || string.IsNullOrEmpty(aSQLHandle)) return table;
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT PLAN_NAME, ENABLED, ACCEPTED, FIXED FROM DBA_SQL_PLAN_BASELINES WHERE SQL_HANDLE = :handle ORDER BY PLAN_NAME";
                AddBaselineParameter(cmd, "handle", aSQLHandle);
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                        table.Rows.Add(Text(r, 0), Text(r, 1), Text(r, 2), Text(r, 3));
                }
            }
            return table;
        }

        /// <summary>
        /// The row of DBA_SQL_PLAN_BASELINES of one baselined plan (every column); null when the
        /// database cannot be reached.
        /// </summary>
        public DataTable GetBaseline(string aSQLHandle, string aPlanName)
        {
            DbConnection conn = Connection;
            if (conn == null) return null;
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM DBA_SQL_PLAN_BASELINES WHERE SQL_HANDLE = :handle AND PLAN_NAME = :plan";
                AddBaselineParameter(cmd, "handle", aSQLHandle ?? string.Empty);
                AddBaselineParameter(cmd, "plan", aPlanName ?? string.Empty);
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    DataTable table = new DataTable("Baseline");
                    table.Load(r);
                    return table;
                }
            }
        }

        /// <summary>
        /// The plan of a baselined plan as DBMS_XPLAN shows it, one line of text a line; empty
        /// when the database cannot be reached.
        /// </summary>
        public string GetXPlan(string aSQLHandle, string aPlanName)
        {
            DbConnection conn = Connection;
            if (conn == null) return string.Empty;
            StringBuilder text = new StringBuilder();
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT PLAN_TABLE_OUTPUT FROM TABLE(DBMS_XPLAN.DISPLAY_SQL_PLAN_BASELINE(sql_handle => :handle, plan_name => :plan, format => 'TYPICAL'))";
                AddBaselineParameter(cmd, "handle", aSQLHandle ?? string.Empty);
                AddBaselineParameter(cmd, "plan", aPlanName ?? string.Empty);
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                        text.AppendLine(Text(r, 0));
                }
            }
            return text.ToString();
        }

        private static string Text(DbDataReader r, int i)
        {
            return r.IsDBNull(i) ? string.Empty : Convert.ToString(r.GetValue(i), CultureInfo.InvariantCulture);
        }

        private static void AddBaselineParameter(DbCommand cmd, string aName, string aValue)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = aName;
            p.Value = aValue;
            cmd.Parameters.Add(p);
        }
    }
}
