namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>This part: what the database's SQL plan baselines setting allows.</summary>
    public partial class ConnectionPrivilege
    {
        /// <summary>The database's use of SQL plan baselines.</summary>
        public sealed class Baseline
        {
            /// <summary>True when the optimizer uses the SQL plan baselines (OPTIMIZER_USE_SQL_PLAN_BASELINES, TRUE by default).</summary>
            public bool OptUseSQLPlanBLs = true;
        }

        private Baseline FPrivBaseline;

        /// <summary>What the database says of plan baselines; the database's defaults until the helper has read them.</summary>
        public Baseline PrivBaseline
        {
            get
            {
                if (FPrivBaseline == null) FPrivBaseline = new Baseline();
                return FPrivBaseline;
            }
            set { FPrivBaseline = value; }
        }
    }
}
