using System;
using System.Data;
using System.Data.Common;

namespace Quest.Tuning.Oracle.Common
{
    public partial class TDBAccessHelper
    {
        /// <summary>True when the database of the helper's connection profile can be opened.</summary>
        public bool CheckConnection()
        {
            return CanConnect();
        }

        /// <summary>
        /// The schemas (users) of the database a statement can be parsed or executed in, by name, in
        /// one column "ParsingUser"; null when the database cannot be reached or read.
        /// </summary>
        public DataTable Schemas
        {
            get
            {
                DbConnection conn = Connection;
                if (conn == null)
                    return null;
                DataTable table = new DataTable("Schemas");
                table.Columns.Add("ParsingUser", typeof(string));
                try
                {
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT USERNAME FROM ALL_USERS ORDER BY USERNAME";
                        using (DbDataReader r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                                table.Rows.Add(Convert.ToString(r.GetValue(0)));
                        }
                    }
                }
                catch (DbException)
                {
                    return null;
                }
                return table;
            }
        }
    }
}
