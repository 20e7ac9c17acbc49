using System;
using System.Data;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The deploy page's link to the SQL plan baselines of one connection profile: the database
    /// helper it asks, and the table that holds the baselined plan shown (a row of
    /// DBA_SQL_PLAN_BASELINES), kept and reused while the page lives.
    /// </summary>
    public partial class BaselineSession : IDisposable
    {
        public BaselineSession(string aConnProfile)
        {
            ConnectionProfile = aConnProfile ?? string.Empty;
            DBAccessHelper = new TDBAccessHelper(ConnectionProfile);
            BaselineTable = new DataTable("Baseline");
        }

        public string ConnectionProfile { get; private set; }

        public TDBAccessHelper DBAccessHelper { get; private set; }

        /// <summary>The baselined plans shown; filled by FillBaselineDataTable.</summary>
        public DataTable BaselineTable { get; private set; }

        /// <summary>
        /// Copies the rows of aSource from row aFromRow on into aTarget (a new table when it is
        /// null), matching the columns by name; columns aTarget lacks are added with aSource's type.
        /// </summary>
        public static void FillBaselineDataTable(ref DataTable aTarget, ref DataTable aSource, int aFromRow)
        {
            if (aTarget == null)
                aTarget = new DataTable("Baseline");
            if (aSource == null)
                return;
            foreach (DataColumn c in aSource.Columns)
            {
                if (!aTarget.Columns.Contains(c.ColumnName))
                    aTarget.Columns.Add(c.ColumnName, c.DataType);
            }
            aTarget.BeginLoadData();
            for (int i = Math.Max(0, aFromRow); i < aSource.Rows.Count; i++)
            {
                DataRow from = aSource.Rows[i];
                DataRow to = aTarget.NewRow();
                foreach (DataColumn c in aSource.Columns)
                    to[c.ColumnName] = from[c];
                aTarget.Rows.Add(to);
            }
            aTarget.EndLoadData();
        }

        public void Dispose()
        {
            DBAccessHelper.Dispose();
        }
    }
}
