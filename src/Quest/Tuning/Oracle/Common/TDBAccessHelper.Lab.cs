using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>This part: what the tuning lab asks of its session's database.</summary>
    public partial class TDBAccessHelper
    {
        private string FExecuteUsingSchema;

        /// <summary>
        /// The schema statements run in (the session's parsing schema); set on an open connection,
        /// it becomes the connection's current schema. Empty for the connecting user's own.
        /// </summary>
        public string ExecuteUsingSchema
        {
            get { return FExecuteUsingSchema ?? string.Empty; }
            set
            {
                FExecuteUsingSchema = value;
                ApplyExecuteUsingSchema();
            }
        }

        /// <summary>The major version of the database server (11 for 11.2); 0 when it cannot be reached.</summary>
        public int OraSvrMajorVersion
        {
            get
            {
                ConnectionPrivilege p = GetDatabasePrivilege(ConnProfileStr);
                return p == null ? 0 : p.PrivAllModules.Version;
            }
        }

        /// <summary>True when the connecting user may create stored outlines (CREATE ANY OUTLINE, or a DBA).</summary>
        public bool UserHasOutlinePrivilege
        {
            get
            {
                ConnectionPrivilege p = GetDatabasePrivilege(ConnProfileStr);
                return p != null && p.Has("CREATE ANY OUTLINE");
            }
        }

        /// <summary>
        /// Runs one statement on the profile's database with the bind variables as parameters (by
        /// name, without the colon; a null variable is passed as NULL). A query's rows come back as
        /// a table and aRowsAffected is their count; any other statement gives null and the rows it
        /// changed. Throws InvalidOperationException when the database cannot be reached; the
        /// database's own errors come through as they are.
        /// </summary>
        public DataTable ExecuteStatement(string aSQL, IList<TBindVar> aBindVars, out int aRowsAffected)
        {
            DbConnection conn = Connection;
            if (conn == null)
                throw new InvalidOperationException("The database of the connection profile cannot be reached.");
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = aSQL;
                if (aBindVars != null)
                {
                    foreach (TBindVar bv in aBindVars)
                    {
                        if (bv == null || string.IsNullOrEmpty(bv.Name)) continue;
                        DbParameter p = cmd.CreateParameter();
                        p.ParameterName = bv.Name.TrimStart(':');
                        p.Value = bv.IsNull || bv.Value == null ? (object)DBNull.Value : bv.Value;
                        cmd.Parameters.Add(p);
                    }
                }
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.FieldCount > 0)
                    {
                        DataTable table = new DataTable();
                        table.Load(reader);
                        aRowsAffected = table.Rows.Count;
                        return table;
                    }
                    aRowsAffected = reader.RecordsAffected;
                    return null;
                }
            }
        }

        private void ApplyExecuteUsingSchema()
        {
            if (string.IsNullOrWhiteSpace(FExecuteUsingSchema))
                return;
            DbConnection conn = Connection;
            if (conn == null)
                return;
            try
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    // An identifier cannot be a bind parameter: the name goes in quoted as the database stores it.
                    cmd.CommandText = "ALTER SESSION SET CURRENT_SCHEMA = " + DBObjReverse(DBObjConvert(FExecuteUsingSchema.Trim()));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex) when (ex is DbException || ex is InvalidOperationException)
            {
                // A schema the database does not know leaves the connection in the user's own schema.
            }
        }
    }
}
