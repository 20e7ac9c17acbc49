namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>Connection helpers under the name the custom test run pages use; they are the connection manager's.</summary>
    public static partial class TConnUtil
    {
        /// <summary>The connection profile as the user reads it (user@database); see TConnectionManager.ReverseConnectionString.</summary>
        public static string ReverseConnectionString(string aProfile)
        {
            return TConnectionManager.ReverseConnectionString(aProfile);
        }
    }
}
