// Stand-in for the lab engine's (TOptimizerEng) own connection to the session's database: it logs
// in with the session's connection profile (user/password@database) through the Oracle client and
// reads the dictionary, or writes what a deployment leaves there.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Devart.Data.Oracle;

namespace Quest.Tuning.Engine
{
    internal sealed partial class LabStore
    {
        /// <summary>The session's connection profile; null when it has none.</summary>
        private static string ProfileOf(XElement aSession)
        {
            string profile = EngineCommand.Value(aSession.Element("ConnectionProfile"));
            return string.IsNullOrWhiteSpace(profile) ? null : profile.Trim();
        }

        /// <summary>The session's parsing schema, else the profile's user, upper case.</summary>
        private static string SchemaOf(XElement aSession)
        {
            string schema = EngineCommand.Value(aSession.Element("ParsingSchema"));
            if (string.IsNullOrWhiteSpace(schema))
                schema = (ProfileOf(aSession) ?? string.Empty).Split('/')[0];
            return schema.Trim().ToUpperInvariant();
        }

        /// <summary>Runs aWork on a connection opened with the session's profile; database errors become engine errors.</summary>
        private static T OnDatabase<T>(XElement aSession, Func<DbConnection, T> aWork)
        {
            string profile = ProfileOf(aSession);
            if (profile == null)
                throw new EngineException("NoConnection", "Lab session " + IdOf(aSession) + " has no connection.");
            return QueueStore.OnDatabase(profile, aWork);
        }

        /// <summary>The rows of a query whose :name parameters take the values given in pairs (name, value).</summary>
        internal static List<object[]> Query(DbConnection aConnection, string aSQL, params object[] aParameters)
        {
            List<object[]> rows = new List<object[]>();
            using (DbCommand command = Command(aConnection, aSQL, aParameters))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static int Run(DbConnection aConnection, string aSQL, params object[] aParameters)
        {
            using (DbCommand command = Command(aConnection, aSQL, aParameters))
                return command.ExecuteNonQuery();
        }

        private static DbCommand Command(DbConnection aConnection, string aSQL, object[] aParameters)
        {
            DbCommand command = aConnection.CreateCommand();
            command.CommandText = aSQL;
            for (int i = 0; i + 1 < aParameters.Length; i += 2)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = (string)aParameters[i];
                parameter.Value = aParameters[i + 1] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
