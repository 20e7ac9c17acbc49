using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// This part opens the database of a connection profile ("user[/password]@database") through
    /// the Oracle client's ADO.NET provider ("Devart.Data.Oracle": a registered provider factory or
    /// the client's OracleConnection) and reads the facts the lab checks. Where the provider is not installed or the database cannot be reached, the answers
    /// are null (nothing known).
    /// </summary>
    public partial class TDBAccessHelper : IDisposable
    {
        public const string ProviderName = "Devart.Data.Oracle";

        /// <summary>The connection profile this helper works on. Setting another profile closes the old profile's connection.</summary>
        public string ConnProfileStr
        {
            get { return FConnProfileStr; }
            set
            {
                string profile = value ?? string.Empty;
                if (string.Equals(profile, FConnProfileStr, StringComparison.Ordinal)) return;
                if (FConnection != null) Dispose();
                FConnProfileStr = profile;
            }
        }
        private string FConnProfileStr = string.Empty;

        private DbConnection FConnection;

        public TDBAccessHelper(string aConnProfile)
        {
            ConnProfileStr = aConnProfile ?? string.Empty;
        }

        /// <summary>The provider's connection string for a profile; null when the profile names no database.</summary>
        public static string ToConnectionString(string aProfile)
        {
            if (string.IsNullOrEmpty(aProfile)) return null;
            string profile = aProfile.Trim();
            string mode = null;
            int asPos = profile.LastIndexOf(" AS ", StringComparison.OrdinalIgnoreCase);
            if (asPos > 0)
            {
                mode = profile.Substring(asPos + 4).Trim();
                profile = profile.Substring(0, asPos);
            }
            int at = profile.LastIndexOf('@');
            if (at <= 0) return null;
            string user = profile.Substring(0, at);
            string password = string.Empty;
            int slash = user.IndexOf('/');
            if (slash >= 0)
            {
                password = user.Substring(slash + 1);
                user = user.Substring(0, slash);
            }
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b["User Id"] = user;
            b["Password"] = password;
            b["Server"] = profile.Substring(at + 1);
            if (!string.IsNullOrEmpty(mode)) b["Connect Mode"] = mode;
            return b.ConnectionString;
        }

        /// <summary>The open connection of the profile; null when it cannot be opened.</summary>
        protected DbConnection Connection
        {
            get
            {
                if (FConnection != null && FConnection.State == ConnectionState.Open) return FConnection;
                string cs = ToConnectionString(ConnProfileStr);
                if (cs == null) return null;
                DbConnection conn = null;
                try
                {
                    conn = CreateProviderConnection();
                    if (conn == null) return null;
                    conn.ConnectionString = cs;
                    conn.Open();
                    FConnection = conn;
                }
                catch (Exception)
                {
                    if (conn != null) conn.Dispose();
                    FConnection = null;
                }
                return FConnection;
            }
        }

        /// <summary>
        /// A new connection of the Oracle client: from the provider factory registered under
        /// ProviderName, else the client's OracleConnection class (Devart.Data.Oracle.OracleConnection
        /// in the Devart assembly) when it is a DbConnection; null when neither is there.
        /// </summary>
        private static DbConnection CreateProviderConnection()
        {
            try
            {
                return DbProviderFactories.GetFactory(ProviderName).CreateConnection();
            }
            catch (ArgumentException)
            {
            }
            catch (System.Configuration.ConfigurationException)
            {
            }
            Type t = Type.GetType("Devart.Data.Oracle.OracleConnection, Devart", false);
            if (t == null || !typeof(DbConnection).IsAssignableFrom(t)) return null;
            return (DbConnection)Activator.CreateInstance(t);
        }

        /// <summary>
        /// The server version and the session's privileges and roles for the profile; null when
        /// the database cannot be reached.
        /// </summary>
        public ConnectionPrivilege GetDatabasePrivilege(string aConnProfile)
        {
            if (!string.Equals(aConnProfile ?? string.Empty, ConnProfileStr, StringComparison.Ordinal))
            {
                Dispose();
                ConnProfileStr = aConnProfile ?? string.Empty;
            }
            DbConnection conn = Connection;
            if (conn == null) return null;
            int version = 0;
            string sv = conn.ServerVersion ?? string.Empty;
            int dot = sv.IndexOf('.');
            int.TryParse(dot > 0 ? sv.Substring(0, dot) : sv, out version);
            List<string> privs = new List<string>();
            try
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT PRIVILEGE FROM SESSION_PRIVS UNION ALL SELECT ROLE FROM SESSION_ROLES";
                    using (DbDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read()) privs.Add(Convert.ToString(r.GetValue(0)));
                    }
                }
            }
            catch (DbException)
            {
                // A database without the views tells no privileges; the version still counts.
            }
            return new ConnectionPrivilege(version, privs);
        }

        public void Dispose()
        {
            if (FConnection != null)
            {
                FConnection.Dispose();
                FConnection = null;
            }
        }
    }
}
