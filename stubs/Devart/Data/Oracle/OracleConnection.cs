// Stands in for Devart.Data.Oracle.OracleConnection: a connection to the Oracle server, here handed
// on to PostgreSQL through Npgsql. The connection string's User Id, Password and Server (the
// database of the profile) become the PostgreSQL login and database (an unquoted Oracle name in
// lower case, as PostgreSQL folds it); the host and port come from PGHOST and PGPORT (default
// localhost:5432). The database holds the Oracle dictionary of oracle-dictionary.sql.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.Oracle
{
    public class OracleConnection : DbConnection
    {
        private readonly NpgsqlConnection FConnection = new NpgsqlConnection();
        private string FConnectionString = string.Empty;

        public OracleConnection()
        {
        }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return FConnectionString; }
            set
            {
                FConnectionString = value ?? string.Empty;
                FConnection.ConnectionString = ToPostgreSql(FConnectionString);
            }
        }

        /// <summary>The Npgsql connection string of an Oracle one (User Id, Password, Server).</summary>
        public static string ToPostgreSql(string aConnectionString)
        {
            DbConnectionStringBuilder oracle = new DbConnectionStringBuilder { ConnectionString = aConnectionString ?? string.Empty };
            object user, password, server;
            oracle.TryGetValue("User Id", out user);
            oracle.TryGetValue("Password", out password);
            oracle.TryGetValue("Server", out server);
            string host = Environment.GetEnvironmentVariable("PGHOST");
            string port = Environment.GetEnvironmentVariable("PGPORT");
            int portNumber;
            NpgsqlConnectionStringBuilder pg = new NpgsqlConnectionStringBuilder
            {
                Host = string.IsNullOrEmpty(host) ? "localhost" : host,
                Port = int.TryParse(port, out portNumber) ? portNumber : 5432,
                Username = OracleCommand.ToPostgreSqlName(Convert.ToString(user)),
                Password = Convert.ToString(password),
                Database = OracleCommand.ToPostgreSqlName(Convert.ToString(server)),
                Timeout = 5,
            };
            return pg.ConnectionString;
        }

        public override string Database
        {
            get { return FConnection.Database; }
        }

        public override string DataSource
        {
            get { return FConnection.Host; }
        }

        /// <summary>The server's version, e.g. "15.4".</summary>
        public override string ServerVersion
        {
            get { return FConnection.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return FConnection.State; }
        }

        internal NpgsqlConnection Inner
        {
            get { return FConnection; }
        }

        public override void Open()
        {
            try
            {
                FConnection.Open();
            }
            catch (Exception ex) when (ex is NpgsqlException || ex is InvalidOperationException)
            {
                throw OracleCommand.ToOracleException(ex);
            }
        }

        public override void Close()
        {
            FConnection.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            FConnection.ChangeDatabase(OracleCommand.ToPostgreSqlName(databaseName));
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return FConnection.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OracleCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                FConnection.Dispose();
            base.Dispose(disposing);
        }
    }
}
