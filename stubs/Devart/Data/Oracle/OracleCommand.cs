// Stands in for Devart.Data.Oracle.OracleCommand: a statement run on the Oracle server, here handed
// on to PostgreSQL through Npgsql. Oracle's SQL is turned into PostgreSQL's: ":name" binds become
// Npgsql parameters, quoted upper-case names ("SCOTT") the lower-case names PostgreSQL stores, names
// with $ or # (V$PARAMETER) quoted, FROM TABLE(f(...)) plain FROM f(...), and the Oracle-only
// statements ALTER SESSION SET CURRENT_SCHEMA, ANALYZE TABLE and ALTER INDEX ... REBUILD their
// PostgreSQL counterparts. The server's errors come back as OracleException.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace Devart.Data.Oracle
{
    public class OracleCommand : DbCommand
    {
        private const string C_Name = @"(?:""[^""]+""|[A-Za-z_][\w$#]*)(?:\s*\.\s*(?:""[^""]+""|[A-Za-z_][\w$#]*))*";
        private static readonly Regex FAlterSession = new Regex(@"^\s*ALTER\s+SESSION\s+SET\s+CURRENT_SCHEMA\s*=\s*(" + C_Name + @")\s*;?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex FAnalyze = new Regex(@"^\s*ANALYZE\s+TABLE\s+(" + C_Name + @")\s+(?:COMPUTE|ESTIMATE)\s+STATISTICS\b[^;]*;?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex FRebuild = new Regex(@"^\s*ALTER\s+INDEX\s+(" + C_Name + @")\s+REBUILD(?:\s+TABLESPACE\s+(" + C_Name + @"))?\s*;?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex FUpperName = new Regex(@"^[A-Z][A-Z0-9_$#]*$");
        private static readonly Dictionary<string, int> FOracleCodes = new Dictionary<string, int>
        {
            { "28P01", 1017 }, { "28000", 1017 }, { "3D000", 12514 }, { "42P01", 942 }, { "42703", 904 }, { "42883", 904 },
            { "42601", 900 }, { "42501", 1031 }, { "23505", 1 }, { "23502", 1400 }, { "22012", 1476 }, { "3F000", 1435 }, { "57014", 1013 },
        };

        private readonly OracleParameterCollection FParameters = new OracleParameterCollection();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }

        public new OracleParameterCollection Parameters
        {
            get { return FParameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return FParameters; }
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OracleParameter();
        }

        /// <summary>
        /// Does nothing in this stub, so a running statement goes on to its end; Devart's
        /// OracleCommand.Cancel asks the server to stop the command being executed.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing in this stub; Devart's OracleCommand.Prepare prepares the statement on the
        /// server before it is run.
        /// </summary>
        public override void Prepare()
        {
        }

        public override int ExecuteNonQuery()
        {
            using (NpgsqlCommand cmd = ToNpgsql())
                return Run(() => cmd.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            using (NpgsqlCommand cmd = ToNpgsql())
                return Run(() => cmd.ExecuteScalar());
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            NpgsqlCommand cmd = ToNpgsql();
            try
            {
                return new OracleDataReader(cmd, Run(() => cmd.ExecuteReader(behavior)));
            }
            catch
            {
                cmd.Dispose();
                throw;
            }
        }

        private static T Run<T>(Func<T> aCall)
        {
            try
            {
                return aCall();
            }
            catch (Exception ex) when (ex is NpgsqlException || ex is InvalidOperationException)
            {
                throw ToOracleException(ex);
            }
        }

        /// <summary>The Npgsql command of this statement on the open PostgreSQL connection, with its parameters.</summary>
        private NpgsqlCommand ToNpgsql()
        {
            OracleConnection conn = DbConnection as OracleConnection;
            if (conn == null || conn.State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");
            // CommandType is not read here, so a StoredProcedure command is sent as plain SQL
            // text; Devart's OracleCommand calls the named procedure in that case.
            NpgsqlCommand cmd = new NpgsqlCommand(ToPostgreSql(CommandText), conn.Inner) { CommandTimeout = CommandTimeout };
            // Only each parameter's name and value are sent; Direction is not read, so output and
            // return-value parameters are never filled in after the call, unlike in Devart's
            // OracleCommand.
            foreach (OracleParameter p in FParameters)
            {
                NpgsqlParameter np = new NpgsqlParameter(ParameterName(p.ParameterName), p.Value ?? DBNull.Value);
                // Text is left for the server to read as the column's type, as Oracle converts it.
                if (p.Value is string)
                    np.NpgsqlDbType = NpgsqlDbType.Unknown;
                cmd.Parameters.Add(np);
            }
            return cmd;
        }

        private static string ParameterName(string aName)
        {
            return "p_" + (aName ?? string.Empty).TrimStart(':').ToLowerInvariant();
        }

        /// <summary>A login or database name as PostgreSQL stores it: unquoted in lower case, quoted as it is.</summary>
        public static string ToPostgreSqlName(string aName)
        {
            string s = (aName ?? string.Empty).Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
                return s.Substring(1, s.Length - 2);
            return s.ToLowerInvariant();
        }

        /// <summary>The PostgreSQL statement of an Oracle one (see the file's comment).</summary>
        public static string ToPostgreSql(string aSQL)
        {
            string sql = aSQL ?? string.Empty;
            Match m = FAlterSession.Match(sql);
            if (m.Success)
                sql = "SELECT sys.set_current_schema(" + QuoteLiteral(IdentifierName(m.Groups[1].Value)) + ")";
            else if ((m = FAnalyze.Match(sql)).Success)
                sql = "ANALYZE " + m.Groups[1].Value;
            else if ((m = FRebuild.Match(sql)).Success)
                sql = "REINDEX " + (m.Groups[2].Success ? "(TABLESPACE " + m.Groups[2].Value + ") " : string.Empty) + "INDEX " + m.Groups[1].Value;
            return RewriteTokens(sql);
        }

        /// <summary>The name PostgreSQL stores for an Oracle identifier: unquoted or quoted upper-case in lower case, else as quoted.</summary>
        private static string IdentifierName(string aName)
        {
            string s = aName.Trim();
            if (s.Length < 2 || s[0] != '"') return s.ToLowerInvariant();
            string inner = s.Substring(1, s.Length - 2).Replace("\"\"", "\"");
            return FUpperName.IsMatch(inner) ? inner.ToLowerInvariant() : inner;
        }

        private static string QuoteLiteral(string aText)
        {
            return "'" + aText.Replace("'", "''") + "'";
        }

        private static string RewriteTokens(string aSQL)
        {
            StringBuilder sb = new StringBuilder(aSQL.Length);
            Stack<bool> parens = new Stack<bool>();
            string lastWord = string.Empty;
            bool dropNextParen = false;
            int i = 0;
            while (i < aSQL.Length)
            {
                char c = aSQL[i];
                char next = i + 1 < aSQL.Length ? aSQL[i + 1] : '\0';
                int end;
                if (c == '\'' || c == '"')
                {
                    end = i + 1;
                    while (end < aSQL.Length && !(aSQL[end] == c && (end + 1 >= aSQL.Length || aSQL[end + 1] != c)))
                        end += aSQL[end] == c ? 2 : 1;
                    end = Math.Min(end + 1, aSQL.Length);
                    string token = aSQL.Substring(i, end - i);
                    string inner = token.Length >= 2 ? token.Substring(1, token.Length - 2) : string.Empty;
                    sb.Append(c == '"' && FUpperName.IsMatch(inner) ? token.ToLowerInvariant() : token);
                    lastWord = string.Empty;
                }
                else if ((c == '-' && next == '-') || (c == '/' && next == '*'))
                {
                    end = c == '-' ? aSQL.IndexOf('\n', i) : aSQL.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? aSQL.Length : end + (c == '-' ? 0 : 2);
                    sb.Append(aSQL, i, end - i);
                }
                else if (c == '$' && Regex.IsMatch(aSQL.Substring(i), @"^\$\w*\$"))
                {
                    string tag = Regex.Match(aSQL.Substring(i), @"^\$\w*\$").Value;
                    end = aSQL.IndexOf(tag, i + tag.Length, StringComparison.Ordinal);
                    end = end < 0 ? aSQL.Length : end + tag.Length;
                    sb.Append(aSQL, i, end - i);
                }
                else if (c == ':' && (next == ':' || next == '='))
                {
                    end = i + 2;
                    sb.Append(c).Append(next);
                }
                else if (c == ':' && (char.IsLetterOrDigit(next) || next == '_'))
                {
                    end = i + 1;
                    while (end < aSQL.Length && (char.IsLetterOrDigit(aSQL[end]) || aSQL[end] == '_' || aSQL[end] == '$' || aSQL[end] == '#'))
                        end++;
                    sb.Append('@').Append(ParameterName(aSQL.Substring(i + 1, end - i - 1)));
                    lastWord = string.Empty;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    end = i;
                    while (end < aSQL.Length && (char.IsLetterOrDigit(aSQL[end]) || aSQL[end] == '_' || aSQL[end] == '$' || aSQL[end] == '#'))
                        end++;
                    string word = aSQL.Substring(i, end - i);
                    int after = end;
                    while (after < aSQL.Length && char.IsWhiteSpace(aSQL[after])) after++;
                    bool tableFunction = string.Equals(word, "TABLE", StringComparison.OrdinalIgnoreCase) && after < aSQL.Length && aSQL[after] == '('
                        && (lastWord == "FROM" || lastWord == "JOIN" || lastWord == ",");
                    if (tableFunction)
                    {
                        dropNextParen = true;
                        end = after;
                    }
                    else if (word.IndexOf('$') >= 0 || word.IndexOf('#') >= 0)
                        sb.Append('"').Append(word.ToLowerInvariant()).Append('"');
                    else
                        sb.Append(word);
                    lastWord = word.ToUpperInvariant();
                }
                else
                {
                    end = i + 1;
                    if (c == '(')
                    {
                        parens.Push(dropNextParen);
                        if (!dropNextParen) sb.Append(c);
                        dropNextParen = false;
                    }
                    else if (c == ')')
                    {
                        if (parens.Count == 0 || !parens.Pop()) sb.Append(c);
                    }
                    else
                        sb.Append(c);
                    if (!char.IsWhiteSpace(c)) lastWord = c.ToString();
                }
                i = end;
            }
            return sb.ToString();
        }

        /// <summary>The OracleException of an Npgsql error: the server's message, with the Oracle error number of its SQLSTATE.</summary>
        internal static OracleException ToOracleException(Exception aError)
        {
            PostgresException pg = aError as PostgresException;
            if (pg == null)
                return new OracleException(aError is NpgsqlException ? 12541 : 0, aError.Message, aError);
            int code;
            FOracleCodes.TryGetValue(pg.SqlState, out code);
            return new OracleException(code, pg.MessageText, aError);
        }
    }
}
