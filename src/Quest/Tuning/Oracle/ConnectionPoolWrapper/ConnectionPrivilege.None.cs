namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    public partial class ConnectionPrivilege
    {
        /// <summary>The privileges of a connection not yet asked: no version known, no privileges.</summary>
        public ConnectionPrivilege() : this(0, null)
        {
        }
    }
}
